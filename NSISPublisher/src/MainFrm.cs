using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace NSISPublisher
{
	/// <summary>
	/// The main window: the project's inputs, the script editor and the compiler's output. The
	/// other classes find it by its name, "MainFrm", in Application.OpenForms.
	/// </summary>
	public partial class MainFrm
	{
		public static string scriptFile = null;
		public static string scriptContent = null;
		public static string appTitle = "NSIS Publisher";
		/// <summary>
		/// Set when the editor's text is changed by hand; Compile saves the script first then.
		/// </summary>
		public static bool altered = false;
		/// <summary>
		/// Set by MissingIncludeMsgbox when its Cancel button stops the publishing.
		/// </summary>
		public bool cancel = false;
		
		public MainFrm ()
		{
			InitializeComponent ();
			Text = appTitle;
			projPathTxtBox.Text = Props.projPath;
			includeSRCChkBox.Checked = Props.includeSRC;
			projAspectChkBox.Checked = Props.projAspect;
			loggingInstChkBox.Checked = Props.loggingInst;
			unicodeInstChkBox.Checked = Props.unicodeInst;
		}
		
		void Form_Load (object sender, EventArgs e)
		{
			// A script given on the command line is shown once the window is up.
			if (!String.IsNullOrEmpty (scriptFile)) {
				OpenScript ();
			}
		}
		
		void Form_Closed (object sender, FormClosedEventArgs e)
		{
			// Keeps the answers given in the dialogs for the next run.
			global::NSISPublisher.Properties.Settings.Default.Save ();
		}
		
		void publishBtn_Click (object sender, EventArgs e)
		{
			Props.projPath = projPathTxtBox.Text;
			Props.projName = projNameTxtBox.Text;
			Props.projVer = projVerTxtBox.Text;
			Props.projPub = projPubTxtBox.Text;
			Props.projEngine = projEngCmboBox.Text;
			Props.projFileName = projFileNameTxtBox.Text;
			Props.projShortName = projShortNameTxtBox.Text;
			Props.projDOSName = projDOSNameTxtBox.Text;
			Props.projSaveName = projSaveNameTxtBox.Text;
			Props.projMainEXE = projMainEXETxtBox.Text;
			Props.projInterpEXE = projInterpCmboBox.Text;
			Props.projURL = projURLTxtBox.Text;
			Props.projOutPath = projOutPathTxtBox.Text;
			Props.projNotes = projNotesTxtBox.Text;
			Props.includeSRC = includeSRCChkBox.Checked;
			Props.projAspect = projAspectChkBox.Checked;
			Props.loggingInst = loggingInstChkBox.Checked;
			Props.unicodeInst = unicodeInstChkBox.Checked;
			
			if (!Directory.Exists (Props.projPath + "\\Publish_Include")) {
				MissingIncludeMsgbox missingIncludeMsgbox = new MissingIncludeMsgbox ();
				// With its warning turned off, the dialog makes the folder and closes in its
				// constructor, and is not shown.
				if (!missingIncludeMsgbox.IsDisposed) {
					missingIncludeMsgbox.ShowDialog ();
				}
				if (cancel) {
					return;
				}
			}
			Publish.PublishNSI ();
		}
		
		void compileBtn_Click (object sender, EventArgs e)
		{
			Compile ();
		}
		
		void scriptbox_TextChanged (object sender, EventArgs e)
		{
			altered = true;
		}
		
		/// <summary>
		/// Loads scriptFile into the editor. While a project given on the command line is being
		/// published (Program.passedArgs), it returns at once and the editor keeps what Publish
		/// put there.
		/// </summary>
		public void OpenScript ()
		{
			if (Program.passedArgs == true) {
				return;
			}
			try {
				scriptbox.Text = File.ReadAllText (scriptFile);
			} catch (Exception ex) {
				ShowError (ex);
				return;
			}
			scriptContent = scriptbox.Text;
			Text = scriptFile + " - " + appTitle;
			altered = false;
			SetScriptTab ();
		}
		
		public void SetScriptTab ()
		{
			tabControl.SelectedTab = scriptTab;
		}
		
		/// <summary>
		/// Runs makensis on scriptFile, saving the editor's text first when it was changed. The
		/// compiler's lines reach outputTxtBox through StdOutput as they come.
		/// </summary>
		public void Compile ()
		{
			if (String.IsNullOrEmpty (scriptFile)) {
				statusbarMainMessage.Text = "No script to compile: publish a project or open a script first.";
				return;
			}
			if (altered == true) {
				File.WriteAllText (scriptFile, scriptbox.Text);
				scriptContent = scriptbox.Text;
				altered = false;
			}
			
			// An NSIS folder given on the command line comes first, then the one saved by
			// NSIS.GetNSIS, which is looked up again when it is not there.
			string makeNSIS;
			if (!String.IsNullOrEmpty (Program.passedPath)) {
				makeNSIS = Program.passedPath + "\\makensis.exe";
			} else {
				if (!File.Exists (global::NSISPublisher.Properties.Settings.Default.makeNSIS)) {
					NSIS.GetNSIS ();
				}
				makeNSIS = global::NSISPublisher.Properties.Settings.Default.makeNSIS;
				if (!File.Exists (makeNSIS)) {
					return;
				}
			}
			
			outputTxtBox.Clear ();
			StdOutput stdOutput = new StdOutput ();
			Process makensis = new Process ();
			makensis.StartInfo.FileName = makeNSIS;
			makensis.StartInfo.Arguments = "\"" + Path.GetFullPath (scriptFile) + "\"";
			makensis.StartInfo.UseShellExecute = false;
			makensis.StartInfo.CreateNoWindow = true;
			makensis.StartInfo.RedirectStandardOutput = true;
			makensis.StartInfo.RedirectStandardError = true;
			makensis.OutputDataReceived += stdOutput.GotData;
			makensis.ErrorDataReceived += stdOutput.GotData;
			makensis.EnableRaisingEvents = true;
			makensis.Exited += makensis_Exited;
			try {
				makensis.Start ();
			} catch (Exception ex) {
				ShowError (ex);
				return;
			}
			statusbarMainMessage.Text = "Compiling " + scriptFile;
			makensis.BeginOutputReadLine ();
			makensis.BeginErrorReadLine ();
		}
		
		/// <summary>
		/// Shows a failure in the status bar and writes it to the error log.
		/// </summary>
		void ShowError (Exception ex)
		{
			string message = "Error: " + ex.Message;
			statusbarMainMessage.Text = message;
			ErrorLogging.WriteLog ("Error: " + DateTime.Now.ToString ("MM/dd/yyyy, h:mm:ss tt") + " " + message);
		}
		
		void makensis_Exited (object sender, EventArgs e)
		{
			Process makensis = (Process)sender;
			// Waits for the last redirected lines, so the message comes after all of them.
			makensis.WaitForExit ();
			string message = makensis.ExitCode == 0 ? "Compiled " + scriptFile : "Compile failed: makensis exit code " + makensis.ExitCode;
			BeginInvoke (new MethodInvoker (delegate {
				statusbarMainMessage.Text = message;
			}));
		}
	}
}
