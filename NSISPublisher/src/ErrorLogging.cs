/*
 * ErrorLogging
 * 
 * This class writes error conditions to a log file
 * 
 */
using System.IO;
using System.Windows.Forms;

namespace NSISPublisher
{
    public class ErrorLogging
    {
        public static string ErrLog = Path.GetTempPath() + "\\NSISPublisher_ERR.LOG";
        public static FileStream fileStream;
        public static StreamWriter streamWriter;
        MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];

        /// <summary>
        /// Both branches open a write-only stream at the end of the log, creating the file when it
        /// is absent.
        /// </summary>
        public static void OpenFile()
        {
            if (File.Exists(ErrLog))
            {
                fileStream = new FileStream(ErrLog, FileMode.Append, FileAccess.Write);
            }
            else
            {
                fileStream = new FileStream(ErrLog, FileMode.Create, FileAccess.Write);
            }

            streamWriter = new StreamWriter(fileStream);
        }

        /// <summary>
        /// Each call opens and closes the file, so every line reaches disk immediately and no
        /// handle is held between calls.
        /// </summary>
        public static void WriteLog(string strComments)
        {
            OpenFile();
            streamWriter.WriteLine(strComments);
            CloseFile();
        }

        /// <summary>
        /// Closing the writer first flushes its buffered text; calling this before OpenFile finds
        /// both fields null.
        /// </summary>
        public static void CloseFile()
        {
            streamWriter.Close();
            fileStream.Close();
        }
    }
}
