/*
 * Finds the NSIS install folder in the machine registry and saves it, with its makensis.exe path,
 * to the application settings. It then copies an include file and the Aero plugin from the
 * application's own NSIS folder into that install, but only where they are missing. A registry
 * failure is reported on the main form's status bar (when that form is open), in a message box and
 * in the error log. If makensis.exe is not on disk, the method returns before copying anything.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace NSISPublisher
{
	class NSIS
    {

        static public void GetNSIS()
        {
            // Get executing assembly folder
            string SourcePath = new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
            // CodeBase is a file URI, so its AbsolutePath is escaped; the escapes are turned back.
            string AppPath = System.Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(SourcePath));

            string nsisPath = null;
            string makeNSIS;
            
            try
            {
                // The install folder is the key's default (unnamed) value, which GetValue(null)
                // reads. If the key is absent, OpenSubKey returns null and the next line throws,
                // so the catch below runs.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NSIS");
                nsisPath = key.GetValue(null).ToString();
            }
            catch (Exception err)
            {
                string ErrTxt = "Error: " + err.Message;

                // Finds the open form by its name; the cast assumes that form is a MainFrm.
                MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];
                // Program calls this before the window exists.
                if (mainFrm != null)
                    mainFrm.statusbarMainMessage.Text = ErrTxt;

                MessageBox.Show(ErrTxt + Environment.NewLine + Environment.NewLine + "NSIS not found. You must download and install NSIS to use the Publish function." + Environment.NewLine + Environment.NewLine + "See http://nsis.sourceforge.net/ for details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ErrorLogging.WriteLog("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + ErrTxt);
            }

			makeNSIS = nsisPath + "\\makensis.exe";

			// Settings are written only after makensis.exe is confirmed, so a failed lookup leaves
			// the paths saved earlier in place.
			if (System.IO.File.Exists(makeNSIS))
			{
				NSISPublisher.Properties.Settings.Default.nsisPath = nsisPath;
				NSISPublisher.Properties.Settings.Default.makeNSIS = makeNSIS;
				NSISPublisher.Properties.Settings.Default.Save();
			}
			else
			{
				MessageBox.Show("NSIS not found. NSIS is required to compile the setup file. Please downlaod and install NSIS from http://nsis.sourceforge.net/");
				return;
			}

			//Copy Publish_Include 
			string nsiPublish = nsisPath + "\\Include\\un.MoveFileFolder.nsh";
			string sourcePublish = AppPath + "\\NSIS\\Publish_Include\\un.MoveFileFolder.nsh";

			// An include file that is already there is not overwritten.
			if (!System.IO.File.Exists(nsiPublish))
			{
				try
				{
					System.IO.File.Copy(sourcePublish, nsiPublish);
				}
				catch
				{
				}
			}

			string source1 = AppPath + "\\NSIS\\Plugins\\x86-ansi\\Aero.dll";
			string source2 = AppPath + "\\NSIS\\Plugins\\x86-unicode\\Aero.dll";

			string destFile1 = nsisPath + "\\Plugins\\Aero.dll";
			string destFile2 = nsisPath + "\\Plugins\\x86-ansi\\Aero.dll";
			string destFile3 = nsisPath + "\\Plugins\\x86-unicode\\Aero.dll";

			// Without an x86-ansi subfolder, the ANSI build goes straight into Plugins. Otherwise
			// each build goes to its own subfolder, and only the ANSI target is checked for
			// existence.
			if (!System.IO.Directory.Exists(nsisPath + "\\Plugins\\x86-ansi"))
			{
				if (!System.IO.File.Exists(destFile1))
				{
					try
					{
						System.IO.File.Copy(source1, destFile1);
					}
					catch
					{
					}
				}
			}
			else if (System.IO.Directory.Exists(nsisPath + "\\Plugins\\x86-ansi") && !System.IO.File.Exists(destFile2))
			{
				try
				{
					System.IO.File.Copy(source1, destFile2);
					// Both copies share one try, so if the first copy fails, this one is skipped
					// too.
					System.IO.File.Copy(source2, destFile3);
				}
				catch
				{
				}
			}
		}
    }
}
