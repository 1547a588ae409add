using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace NSISPublisher
{
    static class Program
    {

        /// <summary>
        /// CodeBase is a URI, so AbsolutePath leaves characters such as spaces escaped; they are
        /// undone here.
        /// </summary>
        private static String exe = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        private static String exePath = Uri.UnescapeDataString(Path.GetDirectoryName(exe));
        public static Boolean passedArgs = false;
        public static String passedPath = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            string[] cArgs = Environment.GetCommandLineArgs();
            int argNum = 0;

            // Index 0 of GetCommandLineArgs is the executable itself, so only the second entry,
            // the first user argument, is acted on; later ones are ignored.
            foreach ( string s in cArgs )
            {
                // A trailing or embedded * marks a project folder; it is stripped before any path
                // check but still tested on the raw argument.
                string sReplaced = s.Replace("*", null);

                argNum++;

                if (argNum == 2)
                {
                    // Contains, not an extension test, so any path with .nsi or .nsh anywhere in
                    // it counts as a script.
                    if (sReplaced.ToLower().Contains(".nsi") || sReplaced.ToLower().Contains(".nsh"))
                    {
                        MainFrm.scriptFile = Path.GetFullPath(sReplaced);
                    }
                    else
                        if (Directory.Exists(sReplaced) && s.Contains("*"))
                        {
                            // If passed an NSIS project arg with *, populate globals
                            Props.projPath = sReplaced;
                            passedArgs = true;
                            // Pass NSIS bin to verify compile works and not
                            // not open NSIS Publisher at all
                            NSIS.GetNSIS();
                        }
                        else
                        {
                            // A folder without * is taken as the compiler folder and clears any
                            // project state.
                            Props.projPath = null;
                            passedArgs = false;

                            // If passed an NSIS SDK/Bin path arg (Doesn't contain
                            // the * character) then store this arg in a global
                            if (Directory.Exists(sReplaced))
                                passedPath = sReplaced;
                        }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs after argument handling so the form sees scriptFile, passedArgs and passedPath
            // already set.
            Application.Run(new MainFrm());
            
        }
    }
}
