namespace NSISPublisher
{
	public partial class MissingSVGMsgbox : global::System.Windows.Forms.Form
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
			yesBtn = new global::System.Windows.Forms.Button ();
			noBtn = new global::System.Windows.Forms.Button ();
			Panel1 = new global::System.Windows.Forms.Panel ();
			missingSVGMsgTxtBox = new global::System.Windows.Forms.TextBox ();
			PictureBox1 = new global::System.Windows.Forms.PictureBox ();
			Title = new global::System.Windows.Forms.Label ();
			Panel1.SuspendLayout ();
			(PictureBox1 as global::System.ComponentModel.ISupportInitialize).BeginInit ();
			SuspendLayout ();
			//
			//yesBtn
			//
			yesBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			yesBtn.Location = new global::System.Drawing.Point (254, 117);
			yesBtn.Name = "yesBtn";
			yesBtn.Size = new global::System.Drawing.Size (75, 23);
			yesBtn.TabIndex = 10;
			yesBtn.Text = "Yes";
			yesBtn.UseVisualStyleBackColor = true;
			// Publish reads the answer from the missingSVGReadMeWarning setting once the dialog
			// closes.
			yesBtn.Click += new global::System.EventHandler (yesBtn_Click);
			//
			//noBtn
			//
			noBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			noBtn.Location = new global::System.Drawing.Point (335, 117);
			noBtn.Name = "noBtn";
			noBtn.Size = new global::System.Drawing.Size (75, 23);
			noBtn.TabIndex = 11;
			noBtn.Text = "No";
			noBtn.UseVisualStyleBackColor = true;
			noBtn.Click += new global::System.EventHandler (noBtn_Click);
			//
			//Panel1
			//
			Panel1.BackColor = global::System.Drawing.Color.White;
			Panel1.Controls.Add (missingSVGMsgTxtBox);
			Panel1.Controls.Add (PictureBox1);
			Panel1.Controls.Add (Title);
			Panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			Panel1.Location = new global::System.Drawing.Point (0, 0);
			Panel1.Name = "Panel1";
			Panel1.Size = new global::System.Drawing.Size (422, 111);
			Panel1.TabIndex = 12;
			//
			//missingSVGMsgTxtBox
			//
			missingSVGMsgTxtBox.BackColor = global::System.Drawing.SystemColors.Window;
			missingSVGMsgTxtBox.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			missingSVGMsgTxtBox.Location = new global::System.Drawing.Point (8, 51);
			missingSVGMsgTxtBox.Multiline = true;
			missingSVGMsgTxtBox.Name = "missingSVGMsgTxtBox";
			missingSVGMsgTxtBox.ReadOnly = true;
			missingSVGMsgTxtBox.Size = new global::System.Drawing.Size (411, 50);
			missingSVGMsgTxtBox.TabIndex = 3;
			missingSVGMsgTxtBox.Text = "The \"Save Games Readme.txt\" is missing from the Publish folder. Would you like to publish without it?\r\n\r\nYes turns this warning off; No stops publishing.";
			//
			//PictureBox1
			//
			PictureBox1.Image = global::NSISPublisher.Properties.Resources.Warning;
			PictureBox1.Location = new global::System.Drawing.Point (16, 14);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new global::System.Drawing.Size (31, 28);
			PictureBox1.TabIndex = 2;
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
			//MissingSVGMsgbox
			//
			AutoScaleDimensions = new global::System.Drawing.SizeF (6F, 13F);
			AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new global::System.Drawing.Size (422, 149);
			Controls.Add (noBtn);
			Controls.Add (yesBtn);
			Controls.Add (Panel1);
			MaximizeBox = false;
			MaximumSize = new global::System.Drawing.Size (438, 187);
			MinimizeBox = false;
			MinimumSize = new global::System.Drawing.Size (438, 187);
			Name = "MissingSVGMsgbox";
			ShowInTaskbar = false;
			SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Missing File";
			Panel1.ResumeLayout (false);
			Panel1.PerformLayout ();
			(PictureBox1 as global::System.ComponentModel.ISupportInitialize).EndInit ();
			ResumeLayout (false);
		}
		internal global::System.Windows.Forms.Button yesBtn;
		internal global::System.Windows.Forms.Button noBtn;
		internal global::System.Windows.Forms.Panel Panel1;
		internal global::System.Windows.Forms.PictureBox PictureBox1;
		internal global::System.Windows.Forms.Label Title;
		internal global::System.Windows.Forms.TextBox missingSVGMsgTxtBox;
	}
}
