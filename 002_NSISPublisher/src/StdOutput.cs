using System;

namespace NSISPublisher
{
    public class StdOutput
    {
        public delegate void SetTextCallback(string value);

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
        
        public void SetText(string value) {
        }

    }
}
