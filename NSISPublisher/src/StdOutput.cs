using System;
using System.Windows.Forms;

namespace NSISPublisher
{
    public class StdOutput
    {
        public delegate void SetTextCallback(string value);
        MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];

        /// <summary>
        /// Handler for redirected process output; null arrives when the stream ends and empty lines
        /// are dropped.
        /// </summary>
        public void GotData(object sendingProcess, System.Diagnostics.DataReceivedEventArgs outLine) {

            // Check if there is any output set by user
            if (!String.IsNullOrEmpty(outLine.Data))
            {
                SetText(outLine.Data);
            }
        }
        
        /// <summary>
        /// Appends one line to the window's output box; called from the reader thread, it hands
        /// the line on to the window's thread.
        /// </summary>
        public void SetText(string value) {
            if (mainFrm.outputTxtBox.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                mainFrm.Invoke(d, new object[] { value });
            }
            else
            {
                mainFrm.outputTxtBox.AppendText(value + Environment.NewLine);
            }
        }

    }
}
