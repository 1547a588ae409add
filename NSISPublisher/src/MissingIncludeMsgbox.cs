/*
 * Asks what to do when the project has no Publish_Include folder, and reports the choice through
 * the main window's cancel field, which publishBtn_Click reads once ShowDialog returns. Yes
 * creates the folder, No goes on without it, and Cancel stops publishing.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Windows.Forms;

namespace NSISPublisher
{
	public partial class MissingIncludeMsgbox
	{
		
		/// <summary>
		/// Found by its form name when the dialog is built, so the main window must already be
		/// open.
		/// </summary>
		MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];
		/// <summary>
		/// Read from Props.projPath each time, so it follows the current project.
		/// </summary>
		public static string includePath => Props.projPath + "\\Publish_Include";
		
		public MissingIncludeMsgbox ()
		{
			InitializeComponent ();
			// With the warning turned off, the folder is created without asking.
			if (!global::NSISPublisher.Properties.Settings.Default.missingIncludeWarning) {
				CreateDir ();
				Close ();
			}
		}
		
		
		ErrorLogging errorLogging = new ErrorLogging();
		
		void Form_Load (object sender, EventArgs e)
		{
			System.Media.SystemSounds.Exclamation.Play ();
		}
		
		/// <summary>
		/// The check box is the reverse of missingIncludeWarning; MainFrm saves the settings when
		/// it closes.
		/// </summary>
		void checkBox_CheckedChanged (object sender, EventArgs e)
		{
			if (checkBox.Checked) {
				global::NSISPublisher.Properties.Settings.Default.missingIncludeWarning = false;
			}
			if (!checkBox.Checked) {
				global::NSISPublisher.Properties.Settings.Default.missingIncludeWarning = true;
			}
		}
		
		void yesBtn_Click (object sender, EventArgs e)
		{
			CreateDir ();
			Close ();
		}
		
		void noBtn_Click (object sender, EventArgs e)
		{
			// Publishing continues without the folder.
			mainFrm.cancel = false;
			Close ();
		}
		
		void cancelBtn_Click (object sender, EventArgs e)
		{
			mainFrm.cancel = true;
			Close ();
		}
		
		void CreateDir ()
		{
			// A failure to create the folder is ignored, and cancel is still cleared, so
			// publishing goes on.
			try {
				Directory.CreateDirectory (includePath);
			} catch {
			}
			mainFrm.cancel = false;
			
		}
	}
	
}
