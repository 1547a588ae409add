/*
 * Builds an NSIS installer script for the game project in Props.projPath, writes it into that
 * folder, loads it into the main form's editor and can hand it to the compiler. PublishNSI first
 * checks that the folder holds a game and whether an existing script may be replaced. It then
 * builds separate strings: define lines, size comments, install and uninstall file lists, optional
 * sciAudio and source sections. These are joined in one fixed order with template text from the
 * engine's string class (nsiAGIStrings, nsiSCI0Strings, nsiSCI10Strings or nsiSCI11Strings), so
 * each piece must fit the template text around it. File lists come from GetIncludeFiles, GetFiles
 * and direct folder scans, and sizes from GetSizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace NSISPublisher
{
    /// <summary>
    /// Holds only static state, so values such as overwrite and the main-form reference persist
    /// between publishes in the same process.
    /// </summary>
    class Publish
    {
        /// <summary>
        /// Path of the running assembly, taken from its CodeBase file URI; it is still URI-escaped
        /// at this point.
        /// </summary>
        public static string mkNSIEXE = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// CodeBase gives a file URI, and AbsolutePath leaves characters such as spaces escaped,
        /// so the escapes are turned back before the folder name is used in script paths.
        /// </summary>
        public static string mkNSIPath = Uri.UnescapeDataString(Path.GetDirectoryName(mkNSIEXE));
        /// <summary>
        /// Folder named DOSBox next to the running executable; it is written into the script as the
        /// DB_SRC_PATH define.
        /// </summary>
        public static string dbSRC = mkNSIPath + "\\DOSBox";
        public static long includeSize = 0;
        /// <summary>
        /// Rebuilt on each publish before use; kept without a trailing newline so the optional
        /// SEC02 line can follow it.
        /// </summary>
        static string sec1Size = null;
        /// <summary>
        /// Either null or a line that begins with a newline, so concatenating it after sec1Size
        /// puts it on its own line.
        /// </summary>
        static string srcSecSize = null;
        /// <summary>
        /// Once set to true it is never reset in this class, so later publishes in the same session
        /// skip the overwrite prompt path that depends on it.
        /// </summary>
        public static bool overwrite = false;
        public static ErrorLogging errorLogging = new ErrorLogging();
        /// <summary>
        /// Looked up by form name when the static fields are initialized; Application.OpenForms
        /// returns null if no form named MainFrm is open then, and every use below dereferences it.
        /// </summary>
        public static MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];

        /// <summary>
        /// Runs the whole publish in one pass and stops early, without writing anything, when the
        /// folder is missing, no game is found, the existing script is kept, or the save-games
        /// readme is missing and the warning stays on.
        /// </summary>
        public static void PublishNSI()
        {
            // Used as the line break for almost every generated script line; the uninstall block
            // further down uses literal CRLF instead.
            string br = System.Environment.NewLine;
            // Taken from the combo box text rather than Props.projEngine; only the sciAudio check
            // below uses it.
            string engine = mainFrm.projEngCmboBox.Text;
            string nsiPath = Props.projPath + "\\Setup Script.nsi";
            // MainFrm.scriptFile is set before any check, so it names the script path even when
            // the method returns early.
            MainFrm.scriptFile = Props.projPath + "\\Setup Script.nsi";
            if (Directory.Exists(Props.projPath) == true)
            {
                // A game counts as present if any of four files exists: one named AGI with no
                // extension, SCIV.EXE, SCIDHUV.EXE or SIERRA.EXE.
                if (File.Exists(Props.projPath + "\\AGI") == false && File.Exists(Props.projPath + "\\SCIV.EXE") == false && File.Exists(Props.projPath + "\\SCIDHUV.EXE") == false && File.Exists(Props.projPath + "\\SIERRA.EXE") == false)
                {
                    MessageBox.Show("No AGI, SCI0, SCI1.0 or SCI1.1 game was found in " + Props.projPath, "No Game Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // An existing script is only questioned on a normal publish; when Props.rePublish
                // is true it is regenerated without asking.
                if (File.Exists(nsiPath) && Props.rePublish == false)
                {
                    // An unset setting is treated the same as "ask", so a fresh install always
                    // shows the dialog.
                    if (Properties.Settings.Default.scriptOverwrite == "ask" || String.IsNullOrEmpty(Properties.Settings.Default.scriptOverwrite))
                    {
                        ScriptOverwriteMsgbox msgbox = new ScriptOverwriteMsgbox();
                        msgbox.ShowDialog();
                    }
                    else if (Properties.Settings.Default.scriptOverwrite == "overWrite")
                    {
                        overwrite = true;
                    }
                    // After the dialog or setting check, generation continues only if overwrite is
                    // true and the setting is not "noOverWrite"; otherwise the existing script is
                    // opened in the editor instead.
                    if (overwrite == false || NSISPublisher.Properties.Settings.Default.scriptOverwrite == "noOverWrite")
                    {
                        Program.passedArgs = false;
                        mainFrm.OpenScript();
                        return;
                    }
                }
                // Cleared here, after the overwrite check, so the next publish checks an existing
                // script again unless something sets the flag once more.
                Props.rePublish = false;

                string gamePub = Props.projPub;
                // An empty project publisher falls back to the default publisher from settings;
                // that may also be empty.
                if (String.IsNullOrEmpty(gamePub))
                {
                    gamePub = Properties.Settings.Default.defaultPublisher;
                }
                string notes = Props.projNotes;
                // A double quote inside an NSIS string is written as $\", so a name such as Space
                // "Quest" becomes Space $\"Quest$\".
                string projName = Props.projName.Replace("\"", "$\\\"");

                // Only the quoted value and its comment are produced here; it is placed directly
                // after the engine's header text, which supplies whatever precedes it on that
                // line.
                string name = "\"" + projName + "\" ; Project Name" + br;
                string ver = "!define PRODUCT_VERSION \"" + Props.projVer + "\" ; Product version" + br;
                string pub = "!define PRODUCT_PUBLISHER \"" + gamePub + "\" ; Game Developer" + br;
                string icon = "!define PRODUCT_ICON \"$INSTDIR\\Game.ico\" ; Game Icon" + br;
                string fileName = "!define GAME_FILE_NAME \"" + Props.projFileName + "\" ; PRODUCT_NAME without Illegal File Name Characters" + br;
                string shortName = "!define SHORT_NAME \"" + Props.projShortName + "\" ; Common abbreviated game name" + br;
                string dosName = "!define DOS_NAME \"" + Props.projDOSName + "\" ; Name to Conform to 8.3 Naming Convention" + br;
                string projPath = "!define PROJECT_PATH \"" + Props.projPath + "\" ; Name of Folder for Resource Files" + br;
                string saveName = "!define SAVE_NAME \"" + Props.projSaveName + "\" ; Name of Save Game Files" + br;

                // The nine define lines in a fixed order, each ending with a line break, placed
                // after the header text.
                string namedef = name + ver + pub + icon + fileName + shortName + dosName + projPath + saveName;

                string templatePath = "\"" + mkNSIPath + "\\Templates\"" + br; // Recent fix of path for data scripts to be imported from templates folder correctly.
                string dbsrc = "!define DB_SRC_PATH \"" + dbSRC + "\"" + br;
                // The values for MAIN_EXE and INTERP_EXE come straight from Props, with no quote
                // escaping, unlike the project name.
                string mainExe = "!define MAIN_EXE \"" + Props.projMainEXE + "\" ; Name of Windows Launcher" + br;
                string interpExe = "!define INTERP_EXE \"" + Props.projInterpEXE + "\" ; AGI.COM, SIERRA.COM, SCIV.EXE, SCIDHUV.EXE, SIERRA.EXE" + br;

                // Install size is the project folder plus its Publish_Include folder plus a fixed
                // byte constant, kept as decimal so the divisions below are exact before rounding.
                decimal fullSizeInBytes = GetSizes.GetInstallSize(Props.projPath) + GetSizes.GetIncludeSize(Props.projPath + "\\Publish_Include") + 4504560;
                // Example: 10,485,760 bytes gives 10240 KB and 10.00 MB; Math.Round on decimal
                // rounds a midpoint to the even neighbour.
                decimal sizeInKB = Math.Round(fullSizeInBytes / 1024);
                decimal sizeInMB = Math.Round(fullSizeInBytes / 1048576, 2);
                // The leading semicolon makes the whole define a comment in the script, matching
                // the commented-out SectionSetSize lines the templates carry.
                sec1Size = ";!define SEC01_SIZE " + sizeInKB + " ; KB, " + sizeInMB + " MB (Size required for SEC01)";
                // Source size is only measured when source inclusion is on, and a folder that
                // rounds to 0 KB drops the SEC02 line entirely.
                if (Props.includeSRC == true)
                {
                    decimal sizeFolderInBytes = GetSizes.GetSRCFolderSize(Props.projPath);
                    decimal sizeFolderInKB = Math.Round(sizeFolderInBytes / 1024);
                    decimal sizeFolderInMB = Math.Round(sizeFolderInBytes / 1048576, 2);
                    srcSecSize = br + ";!define SEC02_SIZE " + sizeFolderInKB + " ; KB, " + sizeFolderInMB + " MB (Size required for SEC02)";
                    if (sizeFolderInKB == 0)
                    {
                        srcSecSize = null;
                    }
                }
                else
                {
                    srcSecSize = null;
                }
                // Joins the template path, DOSBox source define, launcher and interpreter defines,
                // then the size comment lines; the last piece may be null and is simply skipped by
                // concatenation.
                string secDef = templatePath + dbsrc + mainExe + interpExe + sec1Size + srcSecSize;

                // Only the URL and a closing quote are produced; the opening quote must come from
                // the gameInfo template text placed right before it.
                string projURL = Props.projURL + "\"" + br;
                string unicodeFlag = null;
                // Props.unicodeInst only controls this script directive; the file encoding further
                // down follows the saved setting of the same name instead.
                if (Props.unicodeInst == true)
                {
                    unicodeFlag = "Unicode true";
                }
                string logging = null;
                // When logging is on, this block is inserted right after postHeader, setting the
                // output path to $INSTDIR and starting an install log there; otherwise nothing is
                // inserted.
                if (Props.loggingInst == true)
                {
                    logging = br +
                              "  SetOutPath \"$INSTDIR\"" +
                               br + "  " + br +
                              "  ; Begin Logging ---------------------------------------------" +
                               br + "  LogSet on" +
                               br + "  LogText \"$INSTDIR\\install.log\"" + br;
                }

                #region AGI Conf Exe Selector
                // Populates Listbox when Publishing
                Add.Items();
                // The Publish_Include folder supplies extra files to install and is also counted
                // in the install size above.
                string rsrcFolder = Props.projPath + "\\Publish_Include";
                string confExe = null;
                string confExeLoc = null;
                // The aspect flag picks which configuration program is installed; whichever is
                // chosen is always renamed to Conf.exe by the File line below.
                if (Props.projAspect == false)
                {
                    confExe = "ConfNoAspect.exe";
                }
                else
                {
                    confExe = "ConfAspect.exe";
                }
                // The configuration program comes from the engine's template folder. An AGI
                // project with an interpreter other than AGI.COM or SIERRA.COM, or any unlisted
                // engine text, leaves confExeLoc null, giving an empty quoted path.
                if (Props.projEngine == "AGI"){
                    if (Props.projInterpEXE == "AGI.COM") {
                        confExeLoc = "${TEMPLATE_PATH}\\Template AGI\\" + confExe;
                    }
                    else if (Props.projInterpEXE == "SIERRA.COM") {
                        confExeLoc = "${TEMPLATE_PATH}\\Template AGI\\" + confExe;
                    }
                }
                if (Props.projEngine == "SCI0 Parser Interface" || Props.projEngine == "SCI0 Point and Click interface") {
                    confExeLoc = "${TEMPLATE_PATH}\\Template SCI0\\" + confExe;
                }
                if (Props.projEngine == "SCI0 Parser Interface with sciAudio" || Props.projEngine == "SCI0 Point and Click interface with sciAudio") {
                    confExeLoc = "${TEMPLATE_PATH}\\Template SCI0\\" + confExe;
                }
                if (Props.projEngine == "SCI1") {
                    confExeLoc = "${TEMPLATE_PATH}\\Template SCI10\\" + confExe;
                }
                if (Props.projEngine == "SCI1.1") {
                    confExeLoc = "${TEMPLATE_PATH}\\Template SCI11\\" + confExe;
                }
                // /oname renames the file on install, so the game always finds it as Conf.exe
                // whichever variant was chosen.
                string confExeFile = "  File /oname=Conf.exe \"" + confExeLoc + "\"" + br;
                #endregion
                #region Stray File Cleanup
                // A fixed list of uninstaller Delete lines for the emulator files copied into
                // $INSTDIR\DOSBox, added to the uninstall deletes before any directory removal.
                string uninstdelfiles = "\r\n  Delete \"$INSTDIR\\DOSBox\\DOSBox 0.74 Options.bat\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Reset KeyMapper.bat\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Reset Options.bat\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Screenshots & Recordings.bat\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\dosbox.conf\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\SDL.dll\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\SDL_net.dll\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\DOSBox.exe\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\DOSBox 0.74 Manual.txt\"" +
                                 "\r\n  " +

                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\AUTHORS.TXT\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\COPYING.TXT\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\INSTALL.TXT\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\NEWS.TXT\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\README.TXT\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Documentation\\THANKS.TXT\"" +
                                 "\r\n  " +

                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Video Codec\\zmbv.dll\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Video Codec\\zmbv.inf\"" +
                                 "\r\n  Delete \"$INSTDIR\\DOSBox\\Video Codec\\Video Instructions.txt\"" + br;
                #endregion
                #region Copies Contents of Publish_Include Folder
                // creates the list of includes
                string incFiles = GetIncludeFiles.FileList(rsrcFolder);
                // Static value read right after FileList has run on the same folder;
                // GetIncludeFiles.rmDir is read the same way further down.
                string unFiles = GetIncludeFiles.unFiles;

                string saveGamesReadme = null;
                // With the warning on, a present readme adds a File line. A missing one opens a
                // dialog; publishing goes on without the readme only if the warning setting is off
                // after the dialog, and stops otherwise.
                if (Properties.Settings.Default.missingSVGReadMeWarning == true)
                {
                    if (File.Exists(mkNSIPath + "\\Publish\\Save Games Readme.txt") == true)
                    {
                        saveGamesReadme = "File \"" + mkNSIPath + "\\Publish\\Save Games Readme.txt\"" + br;
                    }
                    else
                    {
                        MissingSVGMsgbox missingSVGMsgbox = new MissingSVGMsgbox();
                        missingSVGMsgbox.ShowDialog();
                        if (Properties.Settings.Default.missingSVGReadMeWarning == false)
                        {
                            saveGamesReadme = null;
                        }
                        else
                        {
                            saveGamesReadme = null;
                            // Returning here leaves no script written, and Props.rePublish has
                            // already been cleared.
                            return;
                        }
                    }
                }
                else
                {
                    saveGamesReadme = null;
                }
                string sfxInc = null;
                string sfxIncPublish = null;
                string sfxIncUnInst = null;
                string sfxIncRmDir = null;
                string sfxFolder = Props.projPath + "\\sciAudio";
                // sciAudio files are only packed when the folder exists and the combo box engine
                // is one of the two sciAudio variants; any other engine leaves the three sciAudio
                // strings null.
                if (Directory.Exists(sfxFolder))
                {
                    if (engine == "SCI0 Parser Interface with sciAudio" || engine == "SCI0 Point and Click interface with sciAudio") {
                        // Top-level files only, sorted by extension, so all files of one type sit
                        // together in the script.
                        var fullList = Directory.GetFiles(sfxFolder, "*.*").OrderBy(f => new FileInfo(f).Extension);
                        foreach (var file in fullList)
                        {
                            if (!String.IsNullOrEmpty(file))
                            {
                                // Any path containing the sciAudio.log text is skipped, in both
                                // the install and the uninstall list.
                                if(!file.Contains("sciAudio.log")) {
                                    sfxInc += "  File \"" + file + "\"" + br;
                                    // Stripping the project path leaves a path that starts with a
                                    // backslash, for example C:\Games\X\sciAudio\a.wav gives
                                    // Delete "$INSTDIR\sciAudio\a.wav".
                                    string sfxFileToCopy = file.Replace(Props.projPath, "");
                                    sfxIncUnInst += "  Delete \"$INSTDIR" + sfxFileToCopy + "\"" + br;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(sfxInc))
                        {
                            // Turns every absolute File path into one relative to the project
                            // folder, where the script itself is written.
                            sfxInc = sfxInc.Replace(Props.projPath + "\\", "");
                        }
                        // The comment and SetOutPath lines are added even when no files were
                        // found, so the section header always appears.
                        sfxInc = "  ; Add sciAudio Files ----------------------------------------" + br + "  SetOutPath \"$INSTDIR\\sciAudio\"" + br + sfxInc;

                        string sfxIncEffect = null;
                        string sfxIncEffectUnInst = null;
                        string sfxFolderEffects = Props.projPath + "\\sciAudio\\effects";
                        // Each subfolder is handled like the main sciAudio folder but without
                        // sorting or the log-file filter, and a missing subfolder contributes
                        // nothing.
                        if (Directory.Exists(sfxFolderEffects))
                        {
                            string[] sfxEffects = Directory.GetFiles(sfxFolderEffects);
                            foreach (string file in sfxEffects)
                            {
                                sfxIncEffect += "  File \"" + file + "\"" + br;
                                string sfxFileToCopy = file.Replace(Props.projPath, "");
                                sfxIncEffectUnInst += "  Delete \"$INSTDIR" + sfxFileToCopy + "\"" + br;
                            }
                            if (!String.IsNullOrEmpty(sfxIncEffect))
                            {
                                sfxIncEffect = sfxIncEffect.Replace(Props.projPath + "\\", "");
                            }
                            sfxIncEffect = "  ; Add sciAudio Effects Files" + br + "  SetOutPath \"$INSTDIR\\sciAudio\\effects\"" + br + sfxIncEffect;
                        }

                        string sfxIncMusic = null;
                        string sfxIncMusicUnInst = null;
                        string sfxFolderMusic = Props.projPath + "\\sciAudio\\music";
                        if (Directory.Exists(sfxFolderMusic))
                        {
                            string[] sfxMusic = Directory.GetFiles(sfxFolderMusic);
                            foreach (string file in sfxMusic)
                            {
                                sfxIncMusic += "  File \"" + file + "\"" + br;
                                string sfxFileToCopy = file.Replace(Props.projPath, "");
                                sfxIncMusicUnInst += "  Delete \"$INSTDIR" + sfxFileToCopy + "\"" + br;
                            }
                            if (!String.IsNullOrEmpty(sfxIncMusic))
                            {
                                sfxIncMusic = sfxIncMusic.Replace(Props.projPath + "\\", "");
                            }
                            sfxIncMusic = "  ; Add sciAudio Music Files" + br + "  SetOutPath \"$INSTDIR\\sciAudio\\music\"" + br + sfxIncMusic;
                        }

                        string sfxIncSpeech = null;
                        string sfxIncSpeechUnInst = null;
                        string sfxFolderSpeech = Props.projPath + "\\sciAudio\\speech";
                        if (Directory.Exists(sfxFolderSpeech))
                        {
                            string[] sfxSpeech = Directory.GetFiles(sfxFolderSpeech);
                            foreach (string file in sfxSpeech)
                            {
                                sfxIncSpeech += "  File \"" + file + "\"" + br;
                                string sfxFileToCopy = file.Replace(Props.projPath, "");
                                sfxIncSpeechUnInst += "  Delete \"$INSTDIR" + sfxFileToCopy + "\"" + br;
                            }
                            if (!String.IsNullOrEmpty(sfxIncSpeech))
                            {
                                sfxIncSpeech = sfxIncSpeech.Replace(Props.projPath + "\\", "");
                            }
                            sfxIncSpeech = "  ; Add sciAudio Speech Files" + br + "  SetOutPath \"$INSTDIR\\sciAudio\\speech\"" + br + sfxIncSpeech;
                        }

                        // Install order is main folder, effects, music, speech, each block
                        // starting with its own SetOutPath so files land in the matching
                        // subfolder.
                        sfxIncPublish = "  " + br + sfxInc + "  " + br + sfxIncEffect + "  " + br + sfxIncMusic + "  " + br + sfxIncSpeech;
                        // These per-file deletes go into the uninstall delete list, which is
                        // placed before the RMDir lines, so the folders are empty when removal is
                        // tried.
                        sfxIncUnInst = "  " + br + sfxIncUnInst + "  " + br + sfxIncEffectUnInst + "  " + br + sfxIncMusicUnInst + "  " + br + sfxIncSpeechUnInst;
                        // Subfolders are removed before their parent because RMDir without /r only
                        // removes empty directories.
                        sfxIncRmDir = "  RMDir \"$INSTDIR\\sciAudio\\effects\"" + br + "  RMDir \"$INSTDIR\\sciAudio\\music\"" + br + "  RMDir \"$INSTDIR\\sciAudio\\speech\"" + br + "  RMDir \"$INSTDIR\\sciAudio\"" + br;
                    }
                    else
                    {
                        sfxIncPublish = null;
                        sfxIncUnInst = null;
                        sfxIncRmDir = null;
                    }
                }
                #endregion
                #region Installation Section
                string pages = null;
                string include = null;
                string incSectionGroup = null;
                string incSection = null;
                string incRMDirs = null;
                string incRMDirsLip = null;
                string incRMDirsMsg = null;
                string incRMDirsPoly = null;

                string incLipPub = null;
                string incMsgPub = null;
                string incPolyPub = null;
                string incSrcPub = null;

                string incRmDirLip = null;
                string incRmDirMsg = null;
                string incRmDirPoly = null;
                string incRmDirSrc = null;

                // Default main section, read-only so it cannot be deselected; it is replaced below
                // when source files are packed.
                string section = "Section \"${PRODUCT_NAME}\" SEC01 ; Main Section" + br +
                            "  SectionIn RO ; Set Main Section as read only" + br +
                            "  SetOverwrite on" + br +
                            "  " + br +
                            "  ; Begin Game Installation -----------------------------------" + br +
                            "  SetOutPath \"$INSTDIR\"" + br +
                            "  " + br +
                            "  ; Add Resource Files ----------------------------------------" + br;
                // Source packing needs both the project flag and an SRC folder; when the folder is
                // missing every source-related string is cleared and the default main section
                // stays.
                if (Props.includeSRC == true)
                {
                    if (Directory.Exists(Props.projPath + "\\SRC"))
                    {
                        // The main section is wrapped in an expanded section group and given an
                        // empty name, which NSIS treats as a hidden section, so only the group
                        // name and the optional Source Files section show.
                        section = "SectionGroup /e \"${PRODUCT_NAME}\"" + br +
                            "Section \"\" SEC01 ; Main Section" + br +
                            "  SectionIn RO ; Set Main Section as read only" + br +
                            "  SetOverwrite on" + br +
                            "  " + br +
                            "  ; Begin Game Installation -----------------------------------" + br +
                            "  SetOutPath \"$INSTDIR\"" + br +
                            "  " + br +
                            "  ; Add Resource Files ----------------------------------------" + br;
                        // Appends a commented SEC02 size line to each engine's shared
                        // instFunctions text. The Contains check stops it being added twice, and
                        // the change stays in those static strings for later publishes in the same
                        // process.
                        if (!nsiAGIStrings.instFunctions.Contains("${SEC02}")){
                            nsiAGIStrings.instFunctions = nsiAGIStrings.instFunctions.Replace(";SectionSetSize ${SEC01} ${SEC01_SIZE}", ";SectionSetSize ${SEC01} ${SEC01_SIZE}" + br + "  ;SectionSetSize ${SEC02} ${SEC02_SIZE}");
                        }
                        if (!nsiSCI0Strings.instFunctions.Contains("${SEC02}")) {
                            nsiSCI0Strings.instFunctions = nsiSCI0Strings.instFunctions.Replace(";SectionSetSize ${SEC01} ${SEC01_SIZE}", ";SectionSetSize ${SEC01} ${SEC01_SIZE}" + br + "  ;SectionSetSize ${SEC02} ${SEC02_SIZE}");
                        }
                        if (!nsiSCI10Strings.instFunctions.Contains("${SEC02}")) {
                            nsiSCI10Strings.instFunctions = nsiSCI10Strings.instFunctions.Replace(";SectionSetSize ${SEC01} ${SEC01_SIZE}", ";SectionSetSize ${SEC01} ${SEC01_SIZE}" + br + "  ;SectionSetSize ${SEC02} ${SEC02_SIZE}");
                        }
                        if (!nsiSCI11Strings.instFunctions.Contains("${SEC02}")) {
                            nsiSCI11Strings.instFunctions = nsiSCI11Strings.instFunctions.Replace(";SectionSetSize ${SEC01} ${SEC01_SIZE}", ";SectionSetSize ${SEC01} ${SEC01_SIZE}" + br + "  ;SectionSetSize ${SEC02} ${SEC02_SIZE}");
                        }
                        
                        string rsrcPath = Props.projPath + "\\SRC";
                        if (Directory.Exists(rsrcPath))
                        {
                            // The extra installer pages are chosen only in this branch; with no
                            // source packing, pages stays null and nothing is inserted between
                            // compressor and pagesPt2.
                            if (Props.projEngine == "AGI")
                            {
                                pages = nsiAGIStrings.pages;
                            }
                            if ((Props.projEngine == "SCI0 Parser Interface") || (Props.projEngine == "SCI0 Parser Interface with sciAudio") || (Props.projEngine == "SCI0 Point and Click interface") || (Props.projEngine == "SCI0 Point and Click interface with sciAudio"))
                            {
                                pages = nsiSCI0Strings.pages;
                            }
                            if (Props.projEngine == "SCI1")
                            {
                                pages = nsiSCI10Strings.pages;
                            }
                            if (Props.projEngine == "SCI1.1")
                            {
                                pages = nsiSCI11Strings.pages;
                            }
                            // /o leaves Source Files unselected by default; it also installs
                            // game.ini from the project folder into $INSTDIR.
                            incSectionGroup = br + "Section /o \"Source Files\" SEC02" + br +
                                             "  SetOverwrite on" + br +
                             "  " + br +
                             "  SetOutPath \"$INSTDIR\"" + br +
                             "  File \"game.ini\"" + br +
                             "  " + br;
                            string[] rsFiles = Directory.GetFiles(rsrcPath);

                            foreach (string file in rsFiles)
                            {
                                if (!String.IsNullOrEmpty(file))
                                {
                                    string srcFileName = file.Replace(rsrcPath, string.Empty);
                                    // Files with a .bak extension are skipped; every other
                                    // top-level file in SRC is packed.
                                    if(System.IO.Path.GetExtension(srcFileName) == ".bak") { }
                                        else
                                        {
                                            incSrcPub += "  File \"" + file + "\"" + br;
                                            // Built from the full path, for example
                                            // $INSTDIR\C:\Games\X\SRC\a.sc. The replace below
                                            // strips C:\Games\X\ and leaves $INSTDIR\SRC\a.sc.
                                            incRmDirSrc += "  Delete \"$INSTDIR\\" + file + "\"" + br;
                                        }
                                }
                            }
                            if (!String.IsNullOrEmpty(incSrcPub))
                            {
                                incSrcPub = incSrcPub.Replace(Props.projPath + "\\", "");
                                incSrcPub = "  SetOutPath \"$INSTDIR\\SRC\"" + br + incSrcPub;
                            }
                            if (!String.IsNullOrEmpty(incRmDirSrc))
                            {
                                incRmDirSrc = incRmDirSrc.Replace(Props.projPath + "\\", "");
                            }
                            // The section description text comes from the SCI0 string class
                            // whatever the engine.
                            incSection = nsiSCI0Strings.secDscrpt;
                            incRMDirs = "  " + br + incRmDirSrc;
                            // incRmDirSrc is reused here: its per-file deletes were moved to
                            // incRMDirs, and it now holds only the RMDir line, which /REBOOTOK
                            // lets finish after a reboot if the folder is in use.
                            incRmDirSrc = "  RMDir /REBOOTOK \"$INSTDIR\\SRC\"" + br;
                        }
                        // For SCI1.1 the lipsync, msg and poly folders are packed in the same way
                        // as SRC, and all of them sit inside the optional Source Files section.
                        if (Props.projEngine == "SCI1.1")
                        {   // ADD LIPSYNC SECTION
                            string lipPath = Props.projPath + "\\lipsync";
                            if (Directory.Exists(lipPath))
                            {
                                string[] lipSync = Directory.GetFiles(lipPath);
                                foreach (string file in lipSync)
                                {
                                    if (!String.IsNullOrEmpty(file))
                                    {
                                        incLipPub += "  File \"" + file + "\"" + br;
                                        incRmDirLip += "  Delete \"$INSTDIR\\" + file + "\"" + br;
                                    }
                                }
                                if (!String.IsNullOrEmpty(incLipPub))
                                {
                                    incLipPub = incLipPub.Replace(Props.projPath + "\\", "");
                                    // A trailing blank line separates this block from the next
                                    // folder's SetOutPath.
                                    incLipPub = "  SetOutPath \"$INSTDIR\\lipsync\"" + br + incLipPub + "  " + br;
                                }
                                if (!String.IsNullOrEmpty(incRmDirLip))
                                {
                                    incRmDirLip = incRmDirLip.Replace(Props.projPath + "\\", "");
                                }
                                incRMDirsLip = "  " + br + incRmDirLip;
                                incRmDirLip = "  RMDir /REBOOTOK \"$INSTDIR\\lipsync\"" + br;
                            }

                            // ADD MSG SECTION
                            string msgPath = Props.projPath + "\\msg";
                            if (Directory.Exists(msgPath))
                            {
                                string[] msgFiles = Directory.GetFiles(msgPath);
                                foreach (string file in msgFiles)
                                {
                                    if (!String.IsNullOrEmpty(file))
                                    {
                                        incMsgPub += "  File \"" + file + "\"" + br;
                                        incRmDirMsg += "  Delete \"$INSTDIR\\" + file + "\"" + br;
                                    }
                                }
                                if (!String.IsNullOrEmpty(incMsgPub))
                                {
                                    incMsgPub = incMsgPub.Replace(Props.projPath + "\\", "");
                                    incMsgPub = "  SetOutPath \"$INSTDIR\\msg\"" + br + incMsgPub + "  " + br;
                                }

                                if (!String.IsNullOrEmpty(incRmDirMsg))
                                {
                                    incRmDirMsg = incRmDirMsg.Replace(Props.projPath + "\\", "");
                                }
                                incRMDirsMsg = "  " + br + incRmDirMsg;
                                incRmDirMsg = "  RMDir /REBOOTOK \"$INSTDIR\\msg\"" + br;
                            }

                            // ADD POLY SECTION
                            string polyPath = Props.projPath + "\\poly";
                            if (Directory.Exists(polyPath))
                            {
                                string[] polyFiles = Directory.GetFiles(polyPath);
                                foreach (string file in polyFiles)
                                {
                                    if (!String.IsNullOrEmpty(file))
                                    {
                                        incPolyPub += "  File \"" + file + "\"" + br;
                                        incRmDirPoly += "  Delete \"$INSTDIR\\" + file + "\"" + br;
                                    }
                                }
                                if (!String.IsNullOrEmpty(incPolyPub))
                                {
                                    incPolyPub = incPolyPub.Replace(Props.projPath + "\\", "");
                                    incPolyPub = "  SetOutPath \"$INSTDIR\\poly\"" + br + incPolyPub + "  " + br;
                                }
                                if (!String.IsNullOrEmpty(incRmDirPoly))
                                {
                                    incRmDirPoly = incRmDirPoly.Replace(Props.projPath + "\\", "");
                                }
                                incRMDirsPoly = "  " + br + incRmDirPoly;
                                incRmDirPoly = "  RMDir /REBOOTOK \"$INSTDIR\\poly\"" + br;
                            }
                        }
                        // Order inside SEC02 is the section header, then lipsync, msg, poly and
                        // SRC files, and then the closing SectionEnd and SectionGroupEnd that pair
                        // with the group opened in section.
                        include = incSectionGroup + incLipPub + incMsgPub + incPolyPub + incSrcPub + "SectionEnd" + br + "SectionGroupEnd" + br;
                    }
                    else
                    {
                        incSectionGroup = null;
                        pages = null;
                        include = null;
                        incSection = null;
                        incRmDirSrc = null;
                        incRMDirs = null;
                    }
                }
                #endregion
                #region Define Full Paths of Include Folder
                // Main game files from the project folder; addItems lists include files first,
                // then game files, then sciAudio files.
                string fileString = GetFiles.FileList(Props.projPath);
                string addItems = incFiles + fileString + sfxIncPublish;

                // All Delete lines for the uninstaller: include files, emulator files, SCI1.1
                // folders, sciAudio and source files.
                string uninstdeldir = unFiles + uninstdelfiles + incRMDirsLip + incRMDirsMsg + incRMDirsPoly + sfxIncUnInst + incRMDirs;

                // All RMDir lines, placed after the deletes in the assembled script so each folder
                // is already emptied.
                string uninstItems = GetIncludeFiles.rmDir + incRmDirLip + incRmDirMsg + incRmDirPoly + sfxIncRmDir + incRmDirSrc;
                #endregion
                #region Additional Section Fixes
                // ${DOS_NAME} is left for NSIS to expand at compile time from the define written
                // earlier; for example C:\Out becomes C:\Out\${DOS_NAME}_Setup.exe.
                string fullScriptDestination = Props.projOutPath + "\\${DOS_NAME}_Setup.exe";
                string nsiString = null;
                // Each engine joins the same sequence of template parts and generated pieces;
                // engine text that matches no branch leaves nsiString null.
                if (Props.projEngine == "AGI")
                {
                    nsiString = nsiAGIStrings.notes + notes +
                                nsiAGIStrings.header + namedef +
                                nsiAGIStrings.fileInfo + secDef +
                                nsiAGIStrings.gameInfo + projURL +
                                nsiAGIStrings.gameInfoPt2 + unicodeFlag + 
                                nsiAGIStrings.compressor + pages +
                                nsiAGIStrings.pagesPt2 +
                                fullScriptDestination + nsiAGIStrings.postHeader + 
                                logging + 
                              nsiAGIStrings.sections + section + confExeFile + addItems +
                                nsiAGIStrings.conf + include +
                                nsiAGIStrings.secPost + incSection +
                                nsiAGIStrings.instFunctions + saveGamesReadme +
                                nsiAGIStrings.unMoveFolder + uninstdeldir +
                                nsiAGIStrings.delShortcuts + uninstItems +
                              nsiAGIStrings.scriptEnd;
                }
                if (Props.projEngine == "SCI0 Parser Interface" || Props.projEngine == "SCI0 Parser Interface with sciAudio" || Props.projEngine == "SCI0 Point and Click interface" || Props.projEngine == "SCI0 Point and Click interface with sciAudio")
                {
                    nsiString = nsiSCI0Strings.notes + notes +
                              nsiSCI0Strings.header + namedef +
                              nsiSCI0Strings.fileInfo + secDef +
                              nsiSCI0Strings.gameInfo + projURL +
                              nsiSCI0Strings.gameInfoPt2 + unicodeFlag + 
                              nsiSCI0Strings.compressor + pages +
                              nsiSCI0Strings.pagesPt2 +
                              fullScriptDestination + nsiSCI0Strings.postHeader + 
                              logging +
                              nsiSCI0Strings.sections + section + confExeFile + addItems +
                              nsiSCI0Strings.conf + include +
                              nsiSCI0Strings.secPost + incSection +
                              nsiSCI0Strings.instFunctions + saveGamesReadme +
                              nsiSCI0Strings.unMoveFolder + uninstdeldir +
                              nsiSCI0Strings.delShortcuts + uninstItems +
                              nsiSCI0Strings.scriptEnd;
                }
                if (Props.projEngine == "SCI1")
                {
                    nsiString = nsiSCI10Strings.notes + notes +
                                nsiSCI10Strings.header + namedef +
                                nsiSCI10Strings.fileInfo + secDef +
                                nsiSCI10Strings.gameInfo + projURL +
                                nsiSCI10Strings.gameInfoPt2 + unicodeFlag + 
                                nsiSCI10Strings.compressor + pages +
                                nsiSCI10Strings.pagesPt2 +
                                fullScriptDestination + nsiSCI10Strings.postHeader + 
                                logging +
                                nsiSCI10Strings.sections + section + confExeFile + addItems +
                                nsiSCI10Strings.conf + include +
                                nsiSCI10Strings.secPost + incSection +
                                nsiSCI10Strings.instFunctions + saveGamesReadme +
                                nsiSCI10Strings.unMoveFolder + uninstdeldir +
                                nsiSCI10Strings.delShortcuts + uninstItems +
                              nsiSCI10Strings.scriptEnd;
                }
                if (Props.projEngine == "SCI1.1")
                {
                    // This branch takes its compressor text from nsiSCI0Strings while every other
                    // part comes from nsiSCI11Strings.
                    nsiString = nsiSCI11Strings.notes + notes +
                                nsiSCI11Strings.header + namedef +
                                nsiSCI11Strings.fileInfo + secDef +
                                nsiSCI11Strings.gameInfo + projURL +
                                nsiSCI11Strings.gameInfoPt2 + unicodeFlag + 
                                nsiSCI0Strings.compressor + pages +
                                nsiSCI11Strings.pagesPt2 +
                                fullScriptDestination + nsiSCI11Strings.postHeader + 
                                logging +
                                nsiSCI11Strings.sections + section + confExeFile + addItems +
                                nsiSCI11Strings.conf + include +
                                nsiSCI11Strings.secPost + incSection +
                                nsiSCI11Strings.instFunctions + saveGamesReadme +
                                nsiSCI11Strings.unMoveFolder + uninstdeldir +
                                nsiSCI11Strings.delShortcuts + uninstItems +
                              nsiSCI11Strings.scriptEnd;
                }
                #endregion
                if (!String.IsNullOrEmpty(nsiString))
                {
                    // Removes File lines whose path came out empty, and uninstall Delete lines
                    // that point at $INSTDIR itself with no file name.
                    nsiString = nsiString.Replace("File \"\"", "");
                    nsiString = nsiString.Replace("Delete \"$INSTDIR\\\"" + br, br);
                }
                try
                {
                    // The file encoding follows the saved setting, not Props.unicodeInst; when
                    // writing ASCII, each non-ASCII character becomes a question mark.
                    if (Properties.Settings.Default.unicodeInst == true)
                    {
                        StreamWriter sw = new StreamWriter(nsiPath, false, System.Text.Encoding.GetEncoding("UTF-8"));
                        sw.Write(nsiString);
                        sw.Dispose();
                        sw.Close();
                    }
                    else if (Properties.Settings.Default.unicodeInst == false)
                    {
                        StreamWriter sw = new StreamWriter(nsiPath, false, System.Text.Encoding.GetEncoding("ASCII"));
                        sw.Write(nsiString);
                        sw.Dispose();
                        sw.Close();
                    }
                }
                catch (Exception ex)
                {
                    // A write failure is shown and logged, and the build stops there: nothing is
                    // loaded into the editor or compiled.
                    string message = "Error: " + ex.Message;
                    MessageBox.Show(message);
                    // The log line carries the local time as month/day/year and 12-hour clock,
                    // followed by the same message shown to the user.
                    ErrorLogging.WriteLog("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + message);
                    return;
                }

                // The editor text, stored script content and window title are all set from the
                // same generated text, and the script is marked unaltered so it is not treated as
                // having unsaved edits.
                mainFrm.scriptbox.Text = nsiString;
                MainFrm.scriptContent = nsiString;
                mainFrm.Text = nsiPath + " - " + MainFrm.appTitle;
                MainFrm.altered = false;
                // When the program was started with arguments, publishing ends after writing and
                // loading; the tab switch and compile only happen in interactive use.
                if (Program.passedArgs == true)
                {
                    return;
                }
                mainFrm.SetScriptTab();
                // Compilation is started only when the runNSIS setting is on; otherwise the script
                // is just shown in the script tab.
                if (Properties.Settings.Default.runNSIS == true)
                {
                    mainFrm.Compile();
                }
            }
            else
            {
                // Reached when Props.projPath does not exist; nothing is generated or written.
                MessageBox.Show("Please check your project's path and try again.", "Project Path Not Found!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
