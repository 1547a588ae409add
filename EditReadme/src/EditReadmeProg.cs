/*
 * Prepares a README.TXT in the game folder's Publish_Include subfolder and opens it with its
 * default shell handler. The first argument names the game folder. If no readme exists there yet,
 * it is filled from one of three sources, in this order of preference: the game folder's own
 * README.TXT, a template beside the executable, or a one-line placeholder.
 */
namespace NSISPublisher {
	using System;
	using System.IO;
	using System.Text;
	using System.Diagnostics;
	using System.Reflection;
	using System.Windows.Forms;

	class EditReadmeProg {

		/// <summary>
		/// CodeBase is a file URI, so AbsolutePath keeps characters such as spaces escaped; they are
		/// all turned back here.
		/// </summary>
		static string editEXE = Uri.UnescapeDataString(new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath);
		static string editEXEName = Path.GetFileName(editEXE);
		static string nsisPubPath = Path.GetDirectoryName(editEXE);
		/// <summary>
		/// The template is looked up in an Include folder next to the running executable.
		/// </summary>
		static string templateReadme = nsisPubPath + "\\Include\\README.TXT";

		static void Main(string[] args) {

			if (args.Length == 0) {
				MessageBox.Show("\"" + editEXEName + "\" is intended to be called from SCI Companion", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			int i = 0;

			foreach (string arg in args) {
				// An empty argument ends the loop, and no argument after it is handled.
				if (string.IsNullOrEmpty(arg)) {
					MessageBox.Show("No game has been opened. Please open a game in SCI Companion and try again", "No Game Opened", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				}
				string gamePath = arg;

				i++;
				// Only the first argument is acted on; i lets any later arguments pass through
				// without effect.
				if (i == 1) {

					if (Directory.Exists(gamePath)) {

						String includePath = gamePath + "\\Publish_Include";
						if (!Directory.Exists(includePath)) {
							try {
								Directory.CreateDirectory(includePath);
							} catch {
							}
						}

						String readmePath = includePath + "\\README.TXT";
						// A readme already in Publish_Include is never replaced.
						if (!File.Exists(readmePath)) {
							if (File.Exists(gamePath + "\\README.TXT")) {
								try {
									// This is a move, so the readme no longer stays in the game
									// folder itself.
									File.Move(gamePath + "\\README.TXT", readmePath);
								} catch {
								}
							} else if (File.Exists(templateReadme)) {
								try {
									File.Copy(templateReadme, readmePath);
								} catch {
								}
							} else {
								try {
									string sampleReadme = "README Place Holder - Type a description of your game here.";
									StreamWriter readmeFile = new StreamWriter(readmePath, false, Encoding.GetEncoding("UTF-8"));
									readmeFile.Write(sampleReadme);
									readmeFile.Dispose();
									readmeFile.Close();
								} catch {
								}
							}
						}

						// This is checked again because each step above swallows its own failure.
						if (File.Exists(readmePath)) {
							try {
								Process.Start(readmePath);
							} catch {
							}
						}
					}
				}
			}
		
		
		}

	}

}
