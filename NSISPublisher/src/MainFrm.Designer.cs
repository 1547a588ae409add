namespace NSISPublisher
{
	public partial class MainFrm : global::System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
		
		//Required by the Windows Form Designer
		private global::System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		void InitializeComponent ()
		{
			tabControl = new global::System.Windows.Forms.TabControl ();
			projectTab = new global::System.Windows.Forms.TabPage ();
			scriptTab = new global::System.Windows.Forms.TabPage ();
			projPathLbl = new global::System.Windows.Forms.Label ();
			projPathTxtBox = new global::System.Windows.Forms.TextBox ();
			projNameLbl = new global::System.Windows.Forms.Label ();
			projNameTxtBox = new global::System.Windows.Forms.TextBox ();
			projVerLbl = new global::System.Windows.Forms.Label ();
			projVerTxtBox = new global::System.Windows.Forms.TextBox ();
			projPubLbl = new global::System.Windows.Forms.Label ();
			projPubTxtBox = new global::System.Windows.Forms.TextBox ();
			projEngLbl = new global::System.Windows.Forms.Label ();
			projEngCmboBox = new global::System.Windows.Forms.ComboBox ();
			projFileNameLbl = new global::System.Windows.Forms.Label ();
			projFileNameTxtBox = new global::System.Windows.Forms.TextBox ();
			projShortNameLbl = new global::System.Windows.Forms.Label ();
			projShortNameTxtBox = new global::System.Windows.Forms.TextBox ();
			projDOSNameLbl = new global::System.Windows.Forms.Label ();
			projDOSNameTxtBox = new global::System.Windows.Forms.TextBox ();
			projSaveNameLbl = new global::System.Windows.Forms.Label ();
			projSaveNameTxtBox = new global::System.Windows.Forms.TextBox ();
			projMainEXELbl = new global::System.Windows.Forms.Label ();
			projMainEXETxtBox = new global::System.Windows.Forms.TextBox ();
			projInterpLbl = new global::System.Windows.Forms.Label ();
			projInterpCmboBox = new global::System.Windows.Forms.ComboBox ();
			projURLLbl = new global::System.Windows.Forms.Label ();
			projURLTxtBox = new global::System.Windows.Forms.TextBox ();
			projOutPathLbl = new global::System.Windows.Forms.Label ();
			projOutPathTxtBox = new global::System.Windows.Forms.TextBox ();
			projNotesLbl = new global::System.Windows.Forms.Label ();
			projNotesTxtBox = new global::System.Windows.Forms.TextBox ();
			includeSRCChkBox = new global::System.Windows.Forms.CheckBox ();
			projAspectChkBox = new global::System.Windows.Forms.CheckBox ();
			loggingInstChkBox = new global::System.Windows.Forms.CheckBox ();
			unicodeInstChkBox = new global::System.Windows.Forms.CheckBox ();
			includeListLbl = new global::System.Windows.Forms.Label ();
			includeListBox = new global::System.Windows.Forms.ListBox ();
			publishBtn = new global::System.Windows.Forms.Button ();
			scriptbox = new global::System.Windows.Forms.TextBox ();
			outputTxtBox = new global::System.Windows.Forms.TextBox ();
			compileBtn = new global::System.Windows.Forms.Button ();
			statusStrip = new global::System.Windows.Forms.StatusStrip ();
			statusbarMainMessage = new global::System.Windows.Forms.ToolStripStatusLabel ();
			tabControl.SuspendLayout ();
			projectTab.SuspendLayout ();
			scriptTab.SuspendLayout ();
			statusStrip.SuspendLayout ();
			SuspendLayout ();
			//
			//tabControl
			//
			tabControl.Controls.Add (projectTab);
			tabControl.Controls.Add (scriptTab);
			tabControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new global::System.Drawing.Point (0, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new global::System.Drawing.Size (640, 458);
			tabControl.TabIndex = 0;
			//
			//projectTab
			//
			projectTab.Controls.Add (projPathLbl);
			projectTab.Controls.Add (projPathTxtBox);
			projectTab.Controls.Add (projNameLbl);
			projectTab.Controls.Add (projNameTxtBox);
			projectTab.Controls.Add (projVerLbl);
			projectTab.Controls.Add (projVerTxtBox);
			projectTab.Controls.Add (projPubLbl);
			projectTab.Controls.Add (projPubTxtBox);
			projectTab.Controls.Add (projEngLbl);
			projectTab.Controls.Add (projEngCmboBox);
			projectTab.Controls.Add (projFileNameLbl);
			projectTab.Controls.Add (projFileNameTxtBox);
			projectTab.Controls.Add (projShortNameLbl);
			projectTab.Controls.Add (projShortNameTxtBox);
			projectTab.Controls.Add (projDOSNameLbl);
			projectTab.Controls.Add (projDOSNameTxtBox);
			projectTab.Controls.Add (projSaveNameLbl);
			projectTab.Controls.Add (projSaveNameTxtBox);
			projectTab.Controls.Add (projMainEXELbl);
			projectTab.Controls.Add (projMainEXETxtBox);
			projectTab.Controls.Add (projInterpLbl);
			projectTab.Controls.Add (projInterpCmboBox);
			projectTab.Controls.Add (projURLLbl);
			projectTab.Controls.Add (projURLTxtBox);
			projectTab.Controls.Add (projOutPathLbl);
			projectTab.Controls.Add (projOutPathTxtBox);
			projectTab.Controls.Add (projNotesLbl);
			projectTab.Controls.Add (projNotesTxtBox);
			projectTab.Controls.Add (includeSRCChkBox);
			projectTab.Controls.Add (projAspectChkBox);
			projectTab.Controls.Add (loggingInstChkBox);
			projectTab.Controls.Add (unicodeInstChkBox);
			projectTab.Controls.Add (includeListLbl);
			projectTab.Controls.Add (includeListBox);
			projectTab.Controls.Add (publishBtn);
			projectTab.Location = new global::System.Drawing.Point (4, 22);
			projectTab.Name = "projectTab";
			projectTab.Padding = new global::System.Windows.Forms.Padding (3);
			projectTab.Size = new global::System.Drawing.Size (632, 432);
			projectTab.TabIndex = 0;
			projectTab.Text = "Project";
			projectTab.UseVisualStyleBackColor = true;
			// The labels sit in one column and the inputs in the next, a row every 27 pixels.
			//
			//projPathLbl
			//
			projPathLbl.AutoSize = true;
			projPathLbl.Location = new global::System.Drawing.Point (8, 13);
			projPathLbl.Name = "projPathLbl";
			projPathLbl.TabIndex = 0;
			projPathLbl.Text = "Project path:";
			//
			//projPathTxtBox
			//
			projPathTxtBox.Location = new global::System.Drawing.Point (120, 10);
			projPathTxtBox.Name = "projPathTxtBox";
			projPathTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projPathTxtBox.TabIndex = 1;
			//
			//projNameLbl
			//
			projNameLbl.AutoSize = true;
			projNameLbl.Location = new global::System.Drawing.Point (8, 40);
			projNameLbl.Name = "projNameLbl";
			projNameLbl.TabIndex = 2;
			projNameLbl.Text = "Game name:";
			//
			//projNameTxtBox
			//
			projNameTxtBox.Location = new global::System.Drawing.Point (120, 37);
			projNameTxtBox.Name = "projNameTxtBox";
			projNameTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projNameTxtBox.TabIndex = 3;
			//
			//projVerLbl
			//
			projVerLbl.AutoSize = true;
			projVerLbl.Location = new global::System.Drawing.Point (8, 67);
			projVerLbl.Name = "projVerLbl";
			projVerLbl.TabIndex = 4;
			projVerLbl.Text = "Version:";
			//
			//projVerTxtBox
			//
			projVerTxtBox.Location = new global::System.Drawing.Point (120, 64);
			projVerTxtBox.Name = "projVerTxtBox";
			projVerTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projVerTxtBox.TabIndex = 5;
			//
			//projPubLbl
			//
			projPubLbl.AutoSize = true;
			projPubLbl.Location = new global::System.Drawing.Point (8, 94);
			projPubLbl.Name = "projPubLbl";
			projPubLbl.TabIndex = 6;
			projPubLbl.Text = "Publisher:";
			//
			//projPubTxtBox
			//
			projPubTxtBox.Location = new global::System.Drawing.Point (120, 91);
			projPubTxtBox.Name = "projPubTxtBox";
			projPubTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projPubTxtBox.TabIndex = 7;
			//
			//projEngLbl
			//
			projEngLbl.AutoSize = true;
			projEngLbl.Location = new global::System.Drawing.Point (8, 121);
			projEngLbl.Name = "projEngLbl";
			projEngLbl.TabIndex = 8;
			projEngLbl.Text = "Engine:";
			//
			//projEngCmboBox
			//
			projEngCmboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			projEngCmboBox.Items.AddRange (new object[] {
				"AGI",
				"SCI0 Parser Interface",
				"SCI0 Parser Interface with sciAudio",
				"SCI0 Point and Click interface",
				"SCI0 Point and Click interface with sciAudio",
				"SCI1",
				"SCI1.1"});
			projEngCmboBox.Location = new global::System.Drawing.Point (120, 118);
			projEngCmboBox.Name = "projEngCmboBox";
			projEngCmboBox.Size = new global::System.Drawing.Size (300, 21);
			projEngCmboBox.TabIndex = 9;
			//
			//projFileNameLbl
			//
			projFileNameLbl.AutoSize = true;
			projFileNameLbl.Location = new global::System.Drawing.Point (8, 148);
			projFileNameLbl.Name = "projFileNameLbl";
			projFileNameLbl.TabIndex = 10;
			projFileNameLbl.Text = "File name:";
			//
			//projFileNameTxtBox
			//
			projFileNameTxtBox.Location = new global::System.Drawing.Point (120, 145);
			projFileNameTxtBox.Name = "projFileNameTxtBox";
			projFileNameTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projFileNameTxtBox.TabIndex = 11;
			//
			//projShortNameLbl
			//
			projShortNameLbl.AutoSize = true;
			projShortNameLbl.Location = new global::System.Drawing.Point (8, 175);
			projShortNameLbl.Name = "projShortNameLbl";
			projShortNameLbl.TabIndex = 12;
			projShortNameLbl.Text = "Short name:";
			//
			//projShortNameTxtBox
			//
			projShortNameTxtBox.Location = new global::System.Drawing.Point (120, 172);
			projShortNameTxtBox.Name = "projShortNameTxtBox";
			projShortNameTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projShortNameTxtBox.TabIndex = 13;
			//
			//projDOSNameLbl
			//
			projDOSNameLbl.AutoSize = true;
			projDOSNameLbl.Location = new global::System.Drawing.Point (8, 202);
			projDOSNameLbl.Name = "projDOSNameLbl";
			projDOSNameLbl.TabIndex = 14;
			projDOSNameLbl.Text = "DOS name (8.3):";
			//
			//projDOSNameTxtBox
			//
			projDOSNameTxtBox.Location = new global::System.Drawing.Point (120, 199);
			projDOSNameTxtBox.Name = "projDOSNameTxtBox";
			projDOSNameTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projDOSNameTxtBox.TabIndex = 15;
			//
			//projSaveNameLbl
			//
			projSaveNameLbl.AutoSize = true;
			projSaveNameLbl.Location = new global::System.Drawing.Point (8, 229);
			projSaveNameLbl.Name = "projSaveNameLbl";
			projSaveNameLbl.TabIndex = 16;
			projSaveNameLbl.Text = "Save game name:";
			//
			//projSaveNameTxtBox
			//
			projSaveNameTxtBox.Location = new global::System.Drawing.Point (120, 226);
			projSaveNameTxtBox.Name = "projSaveNameTxtBox";
			projSaveNameTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projSaveNameTxtBox.TabIndex = 17;
			//
			//projMainEXELbl
			//
			projMainEXELbl.AutoSize = true;
			projMainEXELbl.Location = new global::System.Drawing.Point (8, 256);
			projMainEXELbl.Name = "projMainEXELbl";
			projMainEXELbl.TabIndex = 18;
			projMainEXELbl.Text = "Main exe:";
			//
			//projMainEXETxtBox
			//
			projMainEXETxtBox.Location = new global::System.Drawing.Point (120, 253);
			projMainEXETxtBox.Name = "projMainEXETxtBox";
			projMainEXETxtBox.Size = new global::System.Drawing.Size (300, 21);
			projMainEXETxtBox.TabIndex = 19;
			//
			//projInterpLbl
			//
			projInterpLbl.AutoSize = true;
			projInterpLbl.Location = new global::System.Drawing.Point (8, 283);
			projInterpLbl.Name = "projInterpLbl";
			projInterpLbl.TabIndex = 20;
			projInterpLbl.Text = "Interpreter exe:";
			//
			//projInterpCmboBox
			//
			projInterpCmboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			projInterpCmboBox.Items.AddRange (new object[] {
				"AGI.COM",
				"SIERRA.COM",
				"SCIV.EXE",
				"SCIDHUV.EXE",
				"SIERRA.EXE"});
			projInterpCmboBox.Location = new global::System.Drawing.Point (120, 280);
			projInterpCmboBox.Name = "projInterpCmboBox";
			projInterpCmboBox.Size = new global::System.Drawing.Size (300, 21);
			projInterpCmboBox.TabIndex = 21;
			//
			//projURLLbl
			//
			projURLLbl.AutoSize = true;
			projURLLbl.Location = new global::System.Drawing.Point (8, 310);
			projURLLbl.Name = "projURLLbl";
			projURLLbl.TabIndex = 22;
			projURLLbl.Text = "Web site:";
			//
			//projURLTxtBox
			//
			projURLTxtBox.Location = new global::System.Drawing.Point (120, 307);
			projURLTxtBox.Name = "projURLTxtBox";
			projURLTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projURLTxtBox.TabIndex = 23;
			//
			//projOutPathLbl
			//
			projOutPathLbl.AutoSize = true;
			projOutPathLbl.Location = new global::System.Drawing.Point (8, 337);
			projOutPathLbl.Name = "projOutPathLbl";
			projOutPathLbl.TabIndex = 24;
			projOutPathLbl.Text = "Output path:";
			//
			//projOutPathTxtBox
			//
			projOutPathTxtBox.Location = new global::System.Drawing.Point (120, 334);
			projOutPathTxtBox.Name = "projOutPathTxtBox";
			projOutPathTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projOutPathTxtBox.TabIndex = 25;
			//
			//projNotesLbl
			//
			projNotesLbl.AutoSize = true;
			projNotesLbl.Location = new global::System.Drawing.Point (8, 364);
			projNotesLbl.Name = "projNotesLbl";
			projNotesLbl.TabIndex = 26;
			projNotesLbl.Text = "Installer notes:";
			//
			//projNotesTxtBox
			//
			projNotesTxtBox.Location = new global::System.Drawing.Point (120, 361);
			projNotesTxtBox.Name = "projNotesTxtBox";
			projNotesTxtBox.Size = new global::System.Drawing.Size (300, 21);
			projNotesTxtBox.TabIndex = 27;
			//
			//includeSRCChkBox
			//
			includeSRCChkBox.AutoSize = true;
			includeSRCChkBox.Location = new global::System.Drawing.Point (120, 391);
			includeSRCChkBox.Name = "includeSRCChkBox";
			includeSRCChkBox.TabIndex = 28;
			includeSRCChkBox.Text = "Include source files";
			includeSRCChkBox.UseVisualStyleBackColor = true;
			//
			//projAspectChkBox
			//
			projAspectChkBox.AutoSize = true;
			projAspectChkBox.Location = new global::System.Drawing.Point (270, 391);
			projAspectChkBox.Name = "projAspectChkBox";
			projAspectChkBox.TabIndex = 29;
			projAspectChkBox.Text = "Aspect correction";
			projAspectChkBox.UseVisualStyleBackColor = true;
			//
			//loggingInstChkBox
			//
			loggingInstChkBox.AutoSize = true;
			loggingInstChkBox.Location = new global::System.Drawing.Point (120, 413);
			loggingInstChkBox.Name = "loggingInstChkBox";
			loggingInstChkBox.TabIndex = 30;
			loggingInstChkBox.Text = "Install log";
			loggingInstChkBox.UseVisualStyleBackColor = true;
			//
			//unicodeInstChkBox
			//
			unicodeInstChkBox.AutoSize = true;
			unicodeInstChkBox.Location = new global::System.Drawing.Point (270, 413);
			unicodeInstChkBox.Name = "unicodeInstChkBox";
			unicodeInstChkBox.TabIndex = 31;
			unicodeInstChkBox.Text = "Unicode installer";
			unicodeInstChkBox.UseVisualStyleBackColor = true;
			//
			//includeListLbl
			//
			includeListLbl.AutoSize = true;
			includeListLbl.Location = new global::System.Drawing.Point (436, 13);
			includeListLbl.Name = "includeListLbl";
			includeListLbl.TabIndex = 32;
			includeListLbl.Text = "Files to include:";
			//
			//includeListBox
			//
			// Filled by Add.Items () when the project is published.
			includeListBox.Location = new global::System.Drawing.Point (436, 37);
			includeListBox.Name = "includeListBox";
			includeListBox.Size = new global::System.Drawing.Size (186, 342);
			includeListBox.TabIndex = 33;
			//
			//publishBtn
			//
			publishBtn.Location = new global::System.Drawing.Point (547, 398);
			publishBtn.Name = "publishBtn";
			publishBtn.Size = new global::System.Drawing.Size (75, 23);
			publishBtn.TabIndex = 34;
			publishBtn.Text = "Publish";
			publishBtn.UseVisualStyleBackColor = true;
			publishBtn.Click += new global::System.EventHandler (publishBtn_Click);
			//
			//scriptTab
			//
			scriptTab.Controls.Add (scriptbox);
			scriptTab.Controls.Add (outputTxtBox);
			scriptTab.Controls.Add (compileBtn);
			scriptTab.Location = new global::System.Drawing.Point (4, 22);
			scriptTab.Name = "scriptTab";
			scriptTab.Padding = new global::System.Windows.Forms.Padding (3);
			scriptTab.Size = new global::System.Drawing.Size (632, 432);
			scriptTab.TabIndex = 1;
			scriptTab.Text = "Script";
			scriptTab.UseVisualStyleBackColor = true;
			//
			//scriptbox
			//
			scriptbox.AcceptsTab = true;
			scriptbox.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			scriptbox.Font = new global::System.Drawing.Font ("Courier New", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)0);
			scriptbox.Location = new global::System.Drawing.Point (6, 6);
			// No limit on what is typed: a published script runs past the default 32767 characters.
			scriptbox.MaxLength = 0;
			scriptbox.Multiline = true;
			scriptbox.Name = "scriptbox";
			scriptbox.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
			scriptbox.Size = new global::System.Drawing.Size (620, 270);
			scriptbox.TabIndex = 0;
			scriptbox.WordWrap = false;
			scriptbox.TextChanged += new global::System.EventHandler (scriptbox_TextChanged);
			//
			//outputTxtBox
			//
			outputTxtBox.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			outputTxtBox.Location = new global::System.Drawing.Point (6, 282);
			outputTxtBox.Multiline = true;
			outputTxtBox.Name = "outputTxtBox";
			// The compiler's output is shown here as it comes, and is not edited.
			outputTxtBox.ReadOnly = true;
			outputTxtBox.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
			outputTxtBox.Size = new global::System.Drawing.Size (620, 110);
			outputTxtBox.TabIndex = 1;
			//
			//compileBtn
			//
			compileBtn.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
			compileBtn.Location = new global::System.Drawing.Point (551, 398);
			compileBtn.Name = "compileBtn";
			compileBtn.Size = new global::System.Drawing.Size (75, 23);
			compileBtn.TabIndex = 2;
			compileBtn.Text = "Compile";
			compileBtn.UseVisualStyleBackColor = true;
			compileBtn.Click += new global::System.EventHandler (compileBtn_Click);
			//
			//statusStrip
			//
			statusStrip.Items.AddRange (new global::System.Windows.Forms.ToolStripItem[] {
				statusbarMainMessage});
			statusStrip.Location = new global::System.Drawing.Point (0, 458);
			statusStrip.Name = "statusStrip";
			statusStrip.Size = new global::System.Drawing.Size (640, 22);
			statusStrip.TabIndex = 1;
			//
			//statusbarMainMessage
			//
			statusbarMainMessage.Name = "statusbarMainMessage";
			statusbarMainMessage.Size = new global::System.Drawing.Size (39, 17);
			statusbarMainMessage.Text = "Ready";
			//
			//MainFrm
			//
			AutoScaleDimensions = new global::System.Drawing.SizeF (6F, 13F);
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new global::System.Drawing.Size (640, 480);
			Controls.Add (tabControl);
			Controls.Add (statusStrip);
			MinimumSize = new global::System.Drawing.Size (656, 518);
			Name = "MainFrm";
			StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "NSIS Publisher";
			Load += new global::System.EventHandler (Form_Load);
			FormClosed += new global::System.Windows.Forms.FormClosedEventHandler (Form_Closed);
			tabControl.ResumeLayout (false);
			projectTab.ResumeLayout (false);
			projectTab.PerformLayout ();
			scriptTab.ResumeLayout (false);
			scriptTab.PerformLayout ();
			statusStrip.ResumeLayout (false);
			statusStrip.PerformLayout ();
			ResumeLayout (false);
			PerformLayout ();
		}
		internal global::System.Windows.Forms.TabControl tabControl;
		internal global::System.Windows.Forms.TabPage projectTab;
		internal global::System.Windows.Forms.TabPage scriptTab;
		internal global::System.Windows.Forms.Label projPathLbl;
		internal global::System.Windows.Forms.TextBox projPathTxtBox;
		internal global::System.Windows.Forms.Label projNameLbl;
		internal global::System.Windows.Forms.TextBox projNameTxtBox;
		internal global::System.Windows.Forms.Label projVerLbl;
		internal global::System.Windows.Forms.TextBox projVerTxtBox;
		internal global::System.Windows.Forms.Label projPubLbl;
		internal global::System.Windows.Forms.TextBox projPubTxtBox;
		internal global::System.Windows.Forms.Label projEngLbl;
		internal global::System.Windows.Forms.ComboBox projEngCmboBox;
		internal global::System.Windows.Forms.Label projFileNameLbl;
		internal global::System.Windows.Forms.TextBox projFileNameTxtBox;
		internal global::System.Windows.Forms.Label projShortNameLbl;
		internal global::System.Windows.Forms.TextBox projShortNameTxtBox;
		internal global::System.Windows.Forms.Label projDOSNameLbl;
		internal global::System.Windows.Forms.TextBox projDOSNameTxtBox;
		internal global::System.Windows.Forms.Label projSaveNameLbl;
		internal global::System.Windows.Forms.TextBox projSaveNameTxtBox;
		internal global::System.Windows.Forms.Label projMainEXELbl;
		internal global::System.Windows.Forms.TextBox projMainEXETxtBox;
		internal global::System.Windows.Forms.Label projInterpLbl;
		internal global::System.Windows.Forms.ComboBox projInterpCmboBox;
		internal global::System.Windows.Forms.Label projURLLbl;
		internal global::System.Windows.Forms.TextBox projURLTxtBox;
		internal global::System.Windows.Forms.Label projOutPathLbl;
		internal global::System.Windows.Forms.TextBox projOutPathTxtBox;
		internal global::System.Windows.Forms.Label projNotesLbl;
		internal global::System.Windows.Forms.TextBox projNotesTxtBox;
		internal global::System.Windows.Forms.CheckBox includeSRCChkBox;
		internal global::System.Windows.Forms.CheckBox projAspectChkBox;
		internal global::System.Windows.Forms.CheckBox loggingInstChkBox;
		internal global::System.Windows.Forms.CheckBox unicodeInstChkBox;
		internal global::System.Windows.Forms.Label includeListLbl;
		internal global::System.Windows.Forms.ListBox includeListBox;
		internal global::System.Windows.Forms.Button publishBtn;
		internal global::System.Windows.Forms.TextBox scriptbox;
		internal global::System.Windows.Forms.TextBox outputTxtBox;
		internal global::System.Windows.Forms.Button compileBtn;
		internal global::System.Windows.Forms.StatusStrip statusStrip;
		internal global::System.Windows.Forms.ToolStripStatusLabel statusbarMainMessage;
	}
}
