using System.IO;
using System.Windows.Forms;

namespace NSISPublisher
{
    /// <summary>
    /// Fills the main window's list box with the files of the project's Publish_Include folder,
    /// subfolders included, named from that folder.
    /// </summary>
    class Add
    {
        public static void Items()
        {
            MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];
            string includePath = Props.projPath + "\\Publish_Include";

            mainFrm.includeListBox.Items.Clear();
            if (Directory.Exists(includePath))
            {
                foreach (string file in Directory.GetFiles(includePath, "*.*", SearchOption.AllDirectories))
                {
                    mainFrm.includeListBox.Items.Add(file.Substring(includePath.Length + 1));
                }
            }
        }
    }
}
