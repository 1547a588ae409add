using System;
using System.Linq;
using System.IO;

namespace NSISPublisher
{
    /// <summary>
    /// Builds File lines for the game data in the target folder only; subfolders are not walked.
    /// </summary>
    class GetFiles
    {
        public static string FileList(string target)
        {
            string txtReturn =
            "  \r\n  ; Add Game Files --------------------------------------------\r\n" +
            "  SetOutPath \"$INSTDIR\"\r\n";
            if (Directory.Exists(target))
            {
                // Ordering by extension groups related files together in the script; files that
                // share an extension keep the order the file system returns.
                foreach (string file in Directory.GetFiles(target, "*.*").OrderBy(f => new FileInfo(f).Extension))
                {
                    string fileIgnore = Path.GetFileName(file).ToUpper();
                    string fileExt = Path.GetExtension(file).ToUpper();

                    // Despite the name, a match here means the file is packed, not skipped;
                    // everything else in the folder is left out.
                    if ((fileIgnore == "AGI") || (fileIgnore == "HGC_FONT") || (fileIgnore.EndsWith("DIR")) || (fileIgnore == "OBJECT") || (fileIgnore.Contains("VOL.")) || (fileIgnore == Props.projInterpEXE) ||
                        (fileExt == ".OVL") || (fileIgnore == "WORDS.TOK") || (fileIgnore == "VERSION") || (fileIgnore.StartsWith("RESOURCE.")) || (fileExt == ".DRV") || (fileIgnore == "INTERP.ERR") ||
                        (fileIgnore.StartsWith("INSTALL.")) || (fileIgnore == "GMDRV_CHANGES") || (fileIgnore == "GMDRV_LICENSE") || (fileIgnore == "GMDRV_README.TXT") || (fileIgnore == "GUSDRV.COM") || // don't strip. needed for sound.
                        (fileIgnore == "INTERP.TXT") || (fileIgnore.StartsWith("VIEW.")) || (fileIgnore.StartsWith("PIC.")) || (fileIgnore.StartsWith("SCRIPT.")) || (fileIgnore.StartsWith("SOUND.")) || (fileIgnore.StartsWith("VOCAB.")) || (fileIgnore.StartsWith("FONT.")) || (fileIgnore.StartsWith("CURSOR.")) || (fileIgnore.StartsWith("PATCH.")) ||
                        (fileExt == ".V16") || (fileExt == ".P16") || (fileExt == ".V56") || (fileExt == ".P56") || (fileExt == ".SCR") || (fileExt == ".TEX") || (fileExt == ".SND") || (fileExt == ".VOC") || (fileExt == ".FON") || (fileExt == ".CUR") || (fileExt == ".PAT") || (fileExt == ".PAL") || (fileExt == ".AUD") || (fileExt == ".SYN") || (fileExt == ".MSG") || (fileExt == ".MAP") || (fileExt == ".HEP") || (fileExt == ".WAV"))
                    {
                        // Yields a name relative to target, so the generated script must be
                        // compiled with target as its working folder.
                        string file_name = file.Replace(target + "\\", "");
                        file_name = "  File \"" + file_name + "\"\r\n";
                        txtReturn = txtReturn + file_name;
                    }
                }
            }
            return txtReturn;
        }
    }
}
