namespace NSISPublisher
{
	public partial class MissingIncludeMsgbox : global::System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose (bool disposing)
		{
			// components can be null when the form holds no container-owned components, so the
			// check avoids disposing a missing container.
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
			// Loads this form's resources by type; the form icon is read from it under the key
			// "$this.Icon".
			var resources = new global::System.ComponentModel.ComponentResourceManager (typeof (MissingIncludeMsgbox));
			checkBox = new global::System.Windows.Forms.CheckBox ();
			yesBtn = new global::System.Windows.Forms.Button ();
			Panel1 = new global::System.Windows.Forms.Panel ();
			includeMsgTxtBox = new global::System.Windows.Forms.TextBox ();
			PictureBox1 = new global::System.Windows.Forms.PictureBox ();
			Title = new global::System.Windows.Forms.Label ();
			noBtn = new global::System.Windows.Forms.Button ();
			cancelBtn = new global::System.Windows.Forms.Button ();
			// Layout is suspended while properties are set and resumed at the end, so the controls
			// are not laid out again after each change.
			Panel1.SuspendLayout ();
			(PictureBox1 as global::System.ComponentModel.ISupportInitialize).BeginInit ();
			SuspendLayout ();
			//checkBox
			//
			checkBox.AutoSize = true;
			// This position is relative to Panel1, because the check box is added to that panel.
			checkBox.Location = new global::System.Drawing.Point (8, 90);
			checkBox.Name = "checkBox";
			checkBox.Size = new global::System.Drawing.Size (179, 17);
			checkBox.TabIndex = 12;
			checkBox.Text = "Do not show this message again";
			checkBox.UseVisualStyleBackColor = true;
			checkBox.CheckedChanged += new global::System.EventHandler (checkBox_CheckedChanged);
			//
			//yesBtn
			//
			yesBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			yesBtn.Location = new global::System.Drawing.Point (173, 117);
			yesBtn.Name = "yesBtn";
			yesBtn.Size = new global::System.Drawing.Size (75, 23);
			yesBtn.TabIndex = 10;
			yesBtn.Text = "Yes";
			yesBtn.UseVisualStyleBackColor = true;
			// All three buttons set DialogResult.OK, so ShowDialog's result does not tell the
			// choice apart; the click handlers record it in mainFrm.cancel instead.
			yesBtn.Click += new global::System.EventHandler (yesBtn_Click);
			//
			//Panel1
			//
			Panel1.BackColor = global::System.Drawing.Color.White;
			Panel1.Controls.Add (checkBox);
			Panel1.Controls.Add (includeMsgTxtBox);
			Panel1.Controls.Add (PictureBox1);
			Panel1.Controls.Add (Title);
			// Docking to the top stretches the white panel across the form; its height of 111
			// leaves room for the buttons at y 117.
			Panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			Panel1.Location = new global::System.Drawing.Point (0, 0);
			Panel1.Name = "Panel1";
			Panel1.Size = new global::System.Drawing.Size (422, 111);
			Panel1.TabIndex = 11;
			//
			//includeMsgTxtBox
			//
			includeMsgTxtBox.BackColor = global::System.Drawing.SystemColors.Window;
			// A borderless, read-only, multiline text box shows the message like a label, but its
			// text can still be selected.
			includeMsgTxtBox.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			includeMsgTxtBox.Location = new global::System.Drawing.Point (8, 51);
			includeMsgTxtBox.Multiline = true;
			includeMsgTxtBox.Name = "includeMsgTxtBox";
			includeMsgTxtBox.ReadOnly = true;
			includeMsgTxtBox.Size = new global::System.Drawing.Size (411, 33);
			includeMsgTxtBox.TabIndex = 3;
			// This field is public, so callers can replace this text.
			includeMsgTxtBox.Text = "The Publish Include folder is missing. Would you like to create it now?\r\n";
			//
			//PictureBox1
			//
			PictureBox1.Image = global::NSISPublisher.Properties.Resources.Warning;
			PictureBox1.Location = new global::System.Drawing.Point (16, 14);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new global::System.Drawing.Size (31, 28);
			PictureBox1.TabIndex = 2;
			// The picture is skipped in the tab order.
			PictureBox1.TabStop = false;
			//
			//Title
			//
			Title.AutoSize = true;
			Title.Font = new global::System.Drawing.Font ("Microsoft Sans Serif", 14.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (byte)0);
			Title.Location = new global::System.Drawing.Point (53, 18);
			Title.Name = "Title";
			Title.Size = new global::System.Drawing.Size (94, 24);
			Title.TabIndex = 0;
			Title.Text = "Warning:";
			//
			//noBtn
			//
			noBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			noBtn.Location = new global::System.Drawing.Point (254, 117);
			noBtn.Name = "noBtn";
			noBtn.Size = new global::System.Drawing.Size (75, 23);
			noBtn.TabIndex = 13;
			noBtn.Text = "No";
			noBtn.UseVisualStyleBackColor = true;
			noBtn.Click += new global::System.EventHandler (noBtn_Click);
			//
			//cancelBtn
			//
			cancelBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			cancelBtn.Location = new global::System.Drawing.Point (335, 117);
			cancelBtn.Name = "cancelBtn";
			cancelBtn.Size = new global::System.Drawing.Size (75, 23);
			cancelBtn.TabIndex = 14;
			cancelBtn.Text = "Cancel";
			cancelBtn.UseVisualStyleBackColor = true;
			cancelBtn.Click += new global::System.EventHandler (cancelBtn_Click);
			//
			//MissingIncludeMsgbox
			//
			AutoScaleDimensions = new global::System.Drawing.SizeF (6F, 13F);
			// Font scaling resizes this 6x13 base layout when the system font differs.
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new global::System.Drawing.Size (422, 149);
			Controls.Add (cancelBtn);
			Controls.Add (noBtn);
			Controls.Add (yesBtn);
			Controls.Add (Panel1);
			Icon = (global::System.Drawing.Icon)resources.GetObject ("$this.Icon");
			MaximizeBox = false;
			// Equal minimum and maximum sizes fix the window size; 438x187 is the 422x149 client
			// area plus the window frame and caption.
			MaximumSize = new global::System.Drawing.Size (438, 187);
			MinimizeBox = false;
			MinimumSize = new global::System.Drawing.Size (438, 187);
			Name = "MissingIncludeMsgbox";
			ShowInTaskbar = false;
			SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Missing Folder";
			Load += new global::System.EventHandler (Form_Load);
			// The panel's pending layout is applied once here, after all its children are
			// configured.
			Panel1.ResumeLayout (false);
			Panel1.PerformLayout ();
			(PictureBox1 as global::System.ComponentModel.ISupportInitialize).EndInit ();
			ResumeLayout (false);
		}
		internal global::System.Windows.Forms.CheckBox checkBox;
		internal global::System.Windows.Forms.Button yesBtn;
		internal global::System.Windows.Forms.Panel Panel1;
		internal global::System.Windows.Forms.PictureBox PictureBox1;
		internal global::System.Windows.Forms.Label Title;
		public global::System.Windows.Forms.TextBox includeMsgTxtBox;
		internal global::System.Windows.Forms.Button noBtn;
		internal global::System.Windows.Forms.Button cancelBtn;
	}
}
