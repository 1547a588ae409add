using System;

namespace NSISPublisher
{
	/// <summary>
	/// Asks whether an existing "Setup Script.nsi" is written again; the answer is left in
	/// Publish.overwrite.
	/// </summary>
	public partial class ScriptOverwriteMsgbox
	{
		
		public ScriptOverwriteMsgbox ()
		{
			InitializeComponent ();
		}
		
		void yesBtn_Click (object sender, EventArgs e)
		{
			Publish.overwrite = true;
			Close ();
		}
		
		void noBtn_Click (object sender, EventArgs e)
		{
			// The existing script is opened instead.
			Publish.overwrite = false;
			Close ();
		}
	}
	
}
