using System;

namespace NSISPublisher
{
	/// <summary>
	/// Asks whether to publish without "Save Games Readme.txt"; the answer is left in the
	/// missingSVGReadMeWarning setting.
	/// </summary>
	public partial class MissingSVGMsgbox
	{
		
		public MissingSVGMsgbox ()
		{
			InitializeComponent ();
		}
		
		void yesBtn_Click (object sender, EventArgs e)
		{
			// Publishing goes on without the readme, and the warning is not shown again.
			global::NSISPublisher.Properties.Settings.Default.missingSVGReadMeWarning = false;
			Close ();
		}
		
		void noBtn_Click (object sender, EventArgs e)
		{
			// The setting stays on, which stops the publishing.
			Close ();
		}
	}
	
}
