/*
 * Builds the NSIS script text that installs the top-level files of the target folder into
 * $INSTDIR. It writes a header and a SetOutPath line, then one File line for each file whose
 * upper-cased name or extension passes a fixed allow-list; subfolders are not scanned.
 */
using System;
using System.Linq;
using System.IO;

namespace NSISPublisher
{
    class GetFiles
    {
        /// <summary>
        /// Returns the header alone when target is missing or has no matching file, so the result
        /// is never null.
        /// </summary>
        public static string FileList(string target)
        {
            string txtReturn =
            "  \r\n  ; Add Game Files --------------------------------------------\r\n" +
            "  SetOutPath \"$INSTDIR\"\r\n";
            if (Directory.Exists(target))
            {
                // Files are grouped by extension, and OrderBy is stable, so files that share an
                // extension keep the order Directory.GetFiles gave them.
                foreach (string file in Directory.GetFiles(target, "*.*").OrderBy(f => new FileInfo(f).Extension))
                {
                    // Upper-casing makes each literal test case-insensitive: "view.001" becomes
                    // "VIEW.001" and passes StartsWith("VIEW."), while "readme.txt" matches no
                    // test and is skipped.
                    string name = Path.GetFileName(file).ToUpper();
                    string fileExt = Path.GetExtension(file).ToUpper();

                    // A match here means the file is packed; everything else in the folder is left
                    // out.
                    if ((name == "AGI") || (name == "HGC_FONT") || (name.EndsWith("DIR")) || (name == "OBJECT") || (name.Contains("VOL.")) || (name == Props.projInterpEXE) ||
                        (fileExt == ".OVL") || (name == "WORDS.TOK") || (name == "VERSION") || (name.StartsWith("RESOURCE.")) || (fileExt == ".DRV") || (name == "INTERP.ERR") ||
                        (name.StartsWith("INSTALL.")) || (name == "GMDRV_CHANGES") || (name == "GMDRV_LICENSE") || (name == "GMDRV_README.TXT") || (name == "GUSDRV.COM") || // don't strip. needed for sound.
                        (name == "INTERP.TXT") || (name.StartsWith("VIEW.")) || (name.StartsWith("PIC.")) || (name.StartsWith("SCRIPT.")) || (name.StartsWith("SOUND.")) || (name.StartsWith("VOCAB.")) || (name.StartsWith("FONT.")) || (name.StartsWith("CURSOR.")) || (name.StartsWith("PATCH.")) ||
                        (fileExt == ".V16") || (fileExt == ".P16") || (fileExt == ".V56") || (fileExt == ".P56") || (fileExt == ".SCR") || (fileExt == ".TEX") || (fileExt == ".SND") || (fileExt == ".VOC") || (fileExt == ".FON") || (fileExt == ".CUR") || (fileExt == ".PAT") || (fileExt == ".PAL") || (fileExt == ".AUD") || (fileExt == ".SYN") || (fileExt == ".MSG") || (fileExt == ".MAP") || (fileExt == ".HEP") || (fileExt == ".WAV"))
                    {
                        // Directory.GetFiles returns paths that begin with target, so stripping
                        // target plus a backslash leaves the bare name, e.g. "C:\out\WORDS.TOK"
                        // becomes "WORDS.TOK".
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
