using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;


namespace NSISPublisher {
	/// <summary>
	/// accessErr is shared by every method here, and nothing in this class resets it. Once set,
	/// DirSize stops early and GetSRCFolderSize returns 0.
	/// </summary>
	internal class GetSizes {
		public static string mkNSIEXE = new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath; // Executable Path for use in Publish
		public static string mkNSIPath = System.Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(mkNSIEXE)); // Stores the folder path to the executable
		public static bool accessErr = false;
		public static ErrorLogging errorLogging = new ErrorLogging();
		/// <summary>
		/// The form is looked up by name when the type initializes, so this is null if no open form
		/// is named MainFrm at that moment.
		/// </summary>
		public static MainFrm mainFrm = (MainFrm)Application.OpenForms["MainFrm"];

		/// <summary>
		/// The target argument is not used. Only the top level of Props.projPath is scanned, and
		/// subfolders are not included.
		/// </summary>
		public static long GetInstallSize(string target) {
			// add up all valid game files and return the total byte size
			long size = 0;

			if(Directory.Exists(Props.projPath)) {
				// List of game file extensions
				// Language Games: *.OVL, WORDS.TOK
				// VGA Only Games: *.V56, *.P56, *.SCR, *.TEX, *.FON, *.CUR, *.PAT, *.SND, *.VOC, *.AUD, *.SYN, *.MSG, *.MAP, *.HEP, *.WAV
				// Standard Games: AGI, HGC_FONT, *DIR, OBJECT, *VOL.*, *.V16, *.P16

				var files = Directory.GetFiles(Props.projPath, "*.*").OrderBy(f => new System.IO.FileInfo(f).Extension); // Order by file extension for easy skipping
				foreach (string fileIn in files) {
					string name = Path.GetFileName(fileIn).ToUpper();
					string ext = Path.GetExtension(fileIn).ToUpper();
					// Names are upper-cased before comparison, so Props.projInterpEXE only matches
					// if it is stored in upper case. EndsWith("DIR") matches any name ending that
					// way, such as LOGDIR or PICDIR. The sort order has no effect on the total.
					if (name == "AGI" || name == "HGC_FONT" || name.EndsWith("DIR") || name == "OBJECT" || name.Contains("VOL.") ||
					    name == Props.projInterpEXE || ext == ".OVL" || name == "WORDS.TOK" || name == "VERSION" || name.StartsWith("RESOURCE.") ||
					    ext == ".DRV" || name == "INTERP.ERR" || name.StartsWith("INSTALL.") || name == "GMDRV_CHANGES" || name == "GMDRV_LICENSE" ||
					    name == "GMDRV_README.TXT" || name == "GUSDRV.COM" || name == "INTERP.TXT" || name.StartsWith("VIEW.") ||
					    name.StartsWith("PIC.") || name.StartsWith("SCRIPT.") || name.StartsWith("SOUND.") || name.StartsWith("VOCAB.") ||
					    name.StartsWith("FONT.") || name.StartsWith("CURSOR.") || name.StartsWith("PATCH.") || ext == ".V16" || ext == ".P16" ||
					    ext == ".V56" || ext == ".P56" || ext == ".SCR" || ext == ".TEX" || ext == ".SND" || ext == ".VOC" || ext == ".FON" ||
					    ext == ".CUR" || ext == ".PAT" || ext == ".PAL" || ext == ".AUD" || ext == ".SYN" || ext == ".MSG" || ext == ".MAP" ||
					    ext == ".HEP" || ext == ".WAV") {
						size += new FileInfo(fileIn).Length;
					}
				}
			}
			return size;
		}

		/// <summary>
		/// This counts the files directly in target, then the files directly in each subfolder at
		/// every depth. Each folder is visited once, so nothing is counted twice. There is no try
		/// block, so an access error here is thrown to the caller.
		/// </summary>
		public static long GetIncludeSize(string target) {
			// Get files from include folder and their byte size, add to the total size
			long size = 0;
			if(Directory.Exists(target)) {
				var files = Directory.GetFiles(target, "*.*").OrderBy(f => new System.IO.FileInfo(f).Extension); // Get files and sort by extension
				foreach (string fileIn in files) {
					size += new FileInfo(fileIn).Length;
				}
				
				// Sort Subdirectory contents and add to file list
				var dirs = Directory.EnumerateDirectories(target, "*", SearchOption.AllDirectories).OrderBy(name => name.Replace(Path.DirectorySeparatorChar, '\0'),
				                                                                                            StringComparer.Ordinal);
				foreach (string dirIn in dirs) {
					var attr = File.GetAttributes(dirIn);
					if((attr & FileAttributes.Directory) == FileAttributes.Directory) {
						var dirFiles = Directory.GetFiles(dirIn, "*.*").OrderBy(f => new System.IO.FileInfo(f).Extension); // Get files and sort by extension
						foreach (string fileIn in dirFiles) {
							size += new FileInfo(fileIn).Length;
						}
					}
				}
			}
			return size;
		}

		/// <summary>
		/// Return the total size of the source folders
		/// </summary>
		/// <returns>size of the game's source files in bytes</returns>
		public static long GetSRCFolderSize(string target) {
			// Folders that do not exist add 0. If any folder hits an access error, the whole
			// result is 0 rather than a partial sum.
			long size = 0;
			var lipSyncDir = Props.projPath + "\\lipsync"; // Test to see if the lipsync folder exists, if it does, add it to the project
			var msgDirAltPath = Props.projPath + "\\msg"; // Dir for projects that use old method of the order.msg for the Orders Game Parser add-on
			var polyDir = Props.projPath + "\\poly"; // Test to see if the poly folder exists, if it does, add it to the project
			var srcDir = Props.projPath + "\\src";
			long gameINIsize = 0;
			if (File.Exists(Props.projPath + "\\game.ini")) {
				gameINIsize = new FileInfo(Props.projPath + "\\game.ini").Length;
			}
			
			var lipSyncDirInfo = new DirectoryInfo(lipSyncDir);
			var lipSyncSize = DirSize(lipSyncDirInfo);
			if(accessErr) return 0;
			
			var msgDirAltInfo = new DirectoryInfo(msgDirAltPath);
			var msgAltSize = DirSize(msgDirAltInfo);
			if(accessErr) return 0;
			
			var polyDirInfo = new DirectoryInfo(polyDir);
			var polySize = DirSize(polyDirInfo);
			if(accessErr) return 0;
			
			var srcDirInfo = new DirectoryInfo(srcDir);
			var srcSize = DirSize(srcDirInfo);
			if(accessErr) return 0;
			
			size = gameINIsize + lipSyncSize + msgAltSize + polySize + srcSize;
			return size;
		}
		
		/// <summary>
		/// Recursive total of all files under d. On an access error it shows a message, sets
		/// accessErr and returns whatever it had counted so far. Outer calls then stop their loops
		/// early, and only the flag tells the caller that the total is incomplete.
		/// </summary>
		public static long DirSize(DirectoryInfo d) {    
			long size = 0; // Size of the current folder
			
			// Check if directory exists (since the user can change the name of the folders)
			if(!Directory.Exists(d.FullName)) return 0;
			FileInfo[] fis;
			try {
				fis = d.GetFiles();
				if(fis != null) {
					foreach (FileInfo fi in fis) {
						if(accessErr == true) { break; }
						size += fi.Length;
					}
					// Add subdirectory sizes
					DirectoryInfo[] dis = d.GetDirectories();
					foreach (DirectoryInfo di in dis) {
						if(accessErr == true) { break; }
						size += DirSize(di);
					}
				}
			} catch (UnauthorizedAccessException) {
				string message = string.Format("Unable to access directory {0}", d.FullName);
				MessageBox.Show(message, MainFrm.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				accessErr = true;
			}
			return size;
		}
	}
}
