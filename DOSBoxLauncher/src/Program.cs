/*
 * Starts an audio helper and DOSBox from the folder of the running executable, then shuts the
 * helper down once the emulator exits. Main checks for the helper, the config file and the
 * emulator, in that order, and shows a message and stops at the first one missing. The helper is
 * started without waiting, DOSBox then runs with the config until it closes, and sciAudioClose
 * writes an exit command to COMMAND.CON and ends the helper. Every path is a static field built
 * once from the executable's folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DOSBoxLauncher
{
    class Program
    {
        /// <summary>
        /// Must stay above gamePath, because static initializers run in textual order and gamePath
        /// is derived from this value.
        /// </summary>
        private static string assembPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// CodeBase is a URI, so AbsolutePath keeps escapes; they are turned back here.
        /// </summary>
        private static string gamePath = Uri.UnescapeDataString(Path.GetDirectoryName(assembPath));
        private static string timeStamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
        /// <summary>
        /// Paths are joined with backslashes, so they assume Windows separators.
        /// </summary>
        private static string dbPath = gamePath + "\\DOSBox\\dosbox.exe";
        private static string confPath = gamePath + "\\dosbox.conf";
        private static string sciAudioPath = gamePath + "\\sciAudio\\sciAudio.exe";
        private static string commandCON = gamePath + "\\sciAudio\\COMMAND.CON";
        /// <summary>
        /// Set only by ExitString, which sciAudioClose calls before reading it.
        /// </summary>
        private static string exitString;

        static void Main(string[] args)
        {
            if (File.Exists(sciAudioPath))
            {
                if (File.Exists(confPath))
                {
                    if (File.Exists(dbPath))
                    {
                        // A failed start is logged and the launch goes on, so the game can still
                        // run without the helper.
                        Process sciAudio = new Process();
                        try
                        {
                            sciAudio.StartInfo.FileName = sciAudioPath;
                            sciAudio.Start();
                        }
                        catch (System.ComponentModel.Win32Exception error)
                        {
                            using (StreamWriter log = new StreamWriter(gamePath + "\\error.log", true))
                            {
                                // The log stamp is month/day/year with 12-hour time, unlike the
                                // sortable timeStamp field.
                                log.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + error.Message);
                            }
                        }

                        Process dosbox = new Process();
                        try
                        {
                            dosbox.StartInfo.FileName = dbPath;
                            // The quotes keep a config path that contains spaces as a single
                            // argument.
                            dosbox.StartInfo.Arguments = "-conf \"" + confPath + "\"";
                            dosbox.StartInfo.WorkingDirectory = gamePath;
                            // CreateNoWindow only takes effect when UseShellExecute is false.
                            dosbox.StartInfo.UseShellExecute = false;
                            dosbox.StartInfo.CreateNoWindow = true;
                            dosbox.Start();
                            // Blocks until the emulator closes; the audio helper started above runs
                            // alongside the game and is told to exit below.
                            dosbox.WaitForExit();
                        }
                        catch (System.ComponentModel.Win32Exception error)
                        {
                            // Appends to error.log beside the game, creating it when absent; only
                            // Win32Exception start failures are logged, and the audio helper is
                            // still closed.
                            using (StreamWriter log = new StreamWriter(gamePath + "\\error.log", true))
                            {
                                log.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + error.Message);
                            }
                        }

                        // Reached after DOSBox exits and also after a logged start failure.
                        sciAudioClose();
                    }
                    else
                    {
                        MessageBox.Show("DOSBox not found. Please reinstall.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("dosbox.conf not found. Please run configuration.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("sciAudio.exe not found. Please reinstall.");
            }
        }

        static void sciAudioClose()
        {
            ExitString();
            // COMMAND.CON must already exist, because this method never creates a missing one.
            if (File.Exists(commandCON))
            {
                //Create COMMAND.CON file
                string cmd = Environment.NewLine + exitString;
                // Truncates the file, so only the exit command written next remains in it.
                File.Create(commandCON).Close();

                //Write the exit command to COMMAND.CON
                StreamWriter cmdTxt = new StreamWriter(commandCON, true);
                cmdTxt.WriteLine(cmd);
                cmdTxt.Close();

                // Every process named sciAudio is killed, including any that this launcher did not
                // start.
                foreach (var process in Process.GetProcessesByName("sciAudio"))
                {
                    process.Kill();
                }
            }
            else
            {
                MessageBox.Show("COMMAND.CON not found");
            }
        }
        static void ExitString()
        {
            // The command spans three lines, with the exit word indented inside the parentheses.
            exitString = "(sciAudio\r\n   exit\r\n)";
        }
    }
}
