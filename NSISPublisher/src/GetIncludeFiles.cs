/*
 * Builds NSIS install text for every file and subfolder under target, and the matching uninstall
 * text. FileList returns File lines rewritten to start with "Publish_Include", with a SetOutPath
 * line before each subfolder's files. As side effects it fills unFiles with Delete lines and rmDir
 * with RMDir lines. The next call resets both fields, so callers must read them after each call.
 */
using System;
using System.Linq;
using System.IO;

namespace NSISPublisher
{
    class GetIncludeFiles
    {
        /// <summary>
        /// Both fields are filled afresh by each FileList call.
        /// </summary>
        public static string unFiles; //Files arrangement for uninstaller
        public static string rmDir; //RemoveDir Arrangement for uninstaller

        /// <summary>
        /// Returns null when target is missing. For an existing folder with no files or subfolders,
        /// the concatenated nulls give an empty string, and unFiles and rmDir stay null.
        /// </summary>
        public static string FileList(string target)
        {
            string textReturn = null;
            string shortFileName = null;
            long sizeEXEHack = 0;
            unFiles = null;
            rmDir = null;

            if (Directory.Exists(target))
            {
                string filesList = null;
                
                foreach (string file in Directory.GetFiles(target, "*.*").OrderBy(f => new FileInfo(f).Extension))
                {
                    long fileSize = new System.IO.FileInfo(file).Length;
                    sizeEXEHack = sizeEXEHack + fileSize;

                    // With target "C:\out", "C:\out\game.exe" becomes "Publish_Include\game.exe".
                    string file_name = file.Replace(target, "Publish_Include");
                    file_name = "  File \"" + file_name + "\"" + Environment.NewLine;
                    filesList = filesList + file_name;

                    shortFileName = System.IO.Path.GetFileName(file);

                    // The file named Props.projMainEXE still gets a File line but no Delete line,
                    // and this comparison is case-sensitive.
                    if (shortFileName != Props.projMainEXE)
                    {
                        unFiles = unFiles + "  Delete \"$INSTDIR\\" + shortFileName + "\"" + Environment.NewLine;
                    }
                }

                // Replacing the separator with '\0' makes each parent sort before its children, so
                // every SetOutPath precedes the files below it.
                foreach (string dir in Directory.EnumerateDirectories(target, "*", SearchOption.AllDirectories).OrderBy(name => name.Replace(Path.DirectorySeparatorChar, '\0'), StringComparer.Ordinal))
                {
                    unFiles = unFiles + Environment.NewLine;
                    FileAttributes attr = File.GetAttributes(dir);
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        // Leaves the path relative to target with its leading separator, so
                        // "C:\out\data\sfx" becomes "\data\sfx" and the line reads SetOutPath
                        // "$INSTDIR\data\sfx".
                        string dirReplace = dir.Replace(target, null);
                        string setOutPath = Environment.NewLine + "  SetOutPath \"$INSTDIR" + dirReplace + "\"" + Environment.NewLine;
                        filesList = filesList + setOutPath; // SetOutPath for directory needed

                        // Each RMDir line goes before the earlier ones, so children are removed
                        // before their parents; RMDir without /r removes only an empty folder.
                        rmDir = "  RMDir /REBOOTOK \"$INSTDIR" + dir.Replace(target, null) + "\"" + Environment.NewLine + rmDir;

                        foreach (string file in Directory.GetFiles(dir, "*.*").OrderBy(f => new FileInfo(f).Extension))
                        {
                            long fileSize = new System.IO.FileInfo(file).Length;
                            sizeEXEHack = sizeEXEHack + fileSize;

                            // This keeps the full source path; the Replace on textReturn after the
                            // loops turns it into a Publish_Include path, like the top-level
                            // lines.
                            string file_name = "  File \"" + file + "\"" + Environment.NewLine;
                            filesList = filesList + file_name;

                            //used for removing subdirectory
                            file_name = file.Replace(target, null);

                            shortFileName = Path.GetFileName(file_name);

                            if (shortFileName != Props.projMainEXE)
                            {
                                // file_name already starts with a separator, so no backslash is
                                // added after $INSTDIR, unlike the top-level Delete lines.
                                unFiles = unFiles + "  Delete \"$INSTDIR" + file_name + "\"" + Environment.NewLine;
                            }
                        }
                    }
                }
                textReturn = textReturn + filesList;
                textReturn = textReturn.Replace(target, "Publish_Include");
            }
            return textReturn;

        }
    }
}
