/*
 * Drives the main window through publishing and checks the "Setup Script.nsi" written in the game
 * folder, the dialogs raised and the settings changed. Each test builds its own game with
 * SampleGame.Make. It fills the window with a project path, an interface name and an interpreter,
 * then publishes from the project tab. The tests touch shared static state directly:
 * Settings.Default flags, Publish.overwrite, Props.projPath, and files under
 * SampleGame.ProgramFolder. Two tests move those files away and restore them in finally blocks.
 * One test copies the whole program folder to a path with an accent and publishes from a separate
 * application domain.
 */
using System;
using System.IO;
using NSISPublisher.Properties;
using Xunit;

namespace NSISPublisher.Tests
{
    public class PublishTests
    {
        /// <summary>
        /// Interface name used only by the first test, which needs the sciAudio files in its
        /// script.
        /// </summary>
        const string Sci0Audio = "SCI0 Parser Interface with sciAudio";

        [Fact]
        public void PublishWritesTheScriptForTheProjectAndShowsIt()
        {
            string game = SampleGame.Make("SCIV.EXE", "RESOURCE.000", "RESOURCE.MAP", "game.ini", "SRC\\main.sc",
                "sciAudio\\sciAudio.exe", "sciAudio\\effects\\door.wav", "sciAudio\\music\\theme.mp3", "sciAudio\\speech\\hello.wav",
                "Publish_Include\\README.TXT", "Publish_Include\\Extras\\map.txt");
            Ui.Run(window =>
            {
                SampleGame.Fill(window, game, Sci0Audio, "SCIV.EXE");
                Publish(window);

                string script = SampleGame.Script(game);
                Assert.Equal(script, window.scriptbox.Text);
                // Backslashes are turned into '/' so the title compares equal however its path was
                // joined.
                Assert.Equal(Path.Combine(game, "Setup Script.nsi") + " - " + MainFrm.appTitle, window.Text.Replace('\\', '/'));
                Assert.Same(window.scriptTab, window.tabControl.SelectedTab);
                Assert.Contains("!define PRODUCT_NAME \"Sample Quest\"", script);
                Assert.Contains("!define DOS_NAME \"SQUEST\"", script);
                Assert.Contains("!define INTERP_EXE \"SCIV.EXE\"", script);
                Assert.Contains("Unicode true", script);
                // For SCI0 with sciAudio the installer ships Template SCI0\ConfAspect.exe as
                // Conf.exe.
                Assert.Contains("File /oname=Conf.exe \"${TEMPLATE_PATH}\\Template SCI0\\ConfAspect.exe\"", script);
                Assert.Contains("RESOURCE.000\"", script);
                Assert.Contains("File \"Publish_Include/README.TXT\"", script);
                Assert.Contains("File \"Publish_Include/Extras/map.txt\"", script);
                // The sciAudio lines mix separators: the folder is joined with a backslash and the
                // rest of the path with '/'.
                Assert.Contains("File \"sciAudio\\effects/door.wav\"", script);
                Assert.Contains("File \"sciAudio\\speech/hello.wav\"", script);
                // /o makes the Source Files section optional and unselected by default in NSIS.
                Assert.Contains("Section /o \"Source Files\" SEC02", script);
                Assert.Contains("File \"SRC/main.sc\"", script);
                Assert.Contains("Save Games Readme.txt\"", script);
                Assert.DoesNotContain("LogSet on", script);
                // Sorted ordinally, so the check does not depend on the order the list box was
                // filled.
                Assert.Equal(new[] { "Extras/map.txt", "LICENSE.TXT", "README.TXT" }, Sorted(window.includeListBox.Items));
            });
        }

        [Fact]
        public void MissingIncludeFolderAnswersFollowTheCurrentProject()
        {
            string first = SampleGame.Make("SCIV.EXE", "RESOURCE.000");
            string second = SampleGame.Make("SCIV.EXE", "RESOURCE.000");
            string third = SampleGame.Make("SCIV.EXE", "RESOURCE.000");
            // Each game loses its Publish_Include folder, so every publish below meets a missing
            // include folder.
            Directory.Delete(Path.Combine(first, "Publish_Include"), true);
            Directory.Delete(Path.Combine(second, "Publish_Include"), true);
            Directory.Delete(Path.Combine(third, "Publish_Include"), true);
            Ui.Run(window =>
            {
                SampleGame.Fill(window, first, "SCI0 Parser Interface", "SCIV.EXE");
                Publish(window);
                // The first publish raises one "Missing Folder" dialog and writes no script.
                Assert.Equal(new[] { "Missing Folder" }, Ui.Dialogs.ToArray());
                Assert.False(File.Exists(Path.Combine(first, "Setup Script.nsi")));

                // The second publish writes the script but does not create the folder.
                Publish(window);
                Assert.True(File.Exists(Path.Combine(first, "Setup Script.nsi")));
                Assert.False(Directory.Exists(Path.Combine(first, "Publish_Include")));

                // Switching to another project brings the dialog back; this time the folder is
                // created, and the first project still has none.
                SampleGame.Fill(window, second, "SCI0 Parser Interface", "SCIV.EXE");
                Publish(window);
                Assert.True(Directory.Exists(Path.Combine(second, "Publish_Include")));
                Assert.False(Directory.Exists(Path.Combine(first, "Publish_Include")));

                SampleGame.Fill(window, third, "SCI0 Parser Interface", "SCIV.EXE");
                // With missingIncludeWarning off, the third project still raises the dialog,
                // giving three in all, and gets both folder and script.
                Settings.Default.missingIncludeWarning = false;
                Publish(window);
                Assert.True(Directory.Exists(Path.Combine(third, "Publish_Include")));
                Assert.True(File.Exists(Path.Combine(third, "Setup Script.nsi")));
                Assert.Equal(new[] { "Missing Folder", "Missing Folder", "Missing Folder" }, Ui.Dialogs.ToArray());
            }, "Cancel", "No", "Yes");
        }

        [Fact]
        public void ExistingScriptIsOverwrittenOrOpened()
        {
            string game = SampleGame.Make("SCIV.EXE", "RESOURCE.000");
            string nsi = Path.Combine(game, "Setup Script.nsi");
            Ui.Run(window =>
            {
                SampleGame.Fill(window, game, "SCI0 Point and Click interface", "SCIV.EXE");
                Publish(window);
                // The script is replaced with a marker so each later publish shows whether it was
                // overwritten.
                File.WriteAllText(nsi, "; kept");

                // The next publish keeps the file and opens it as is in the editor, with its path
                // in the title.
                Publish(window);
                Assert.Equal("; kept", File.ReadAllText(nsi));
                Assert.Equal("; kept", window.scriptbox.Text);
                Assert.Equal(nsi + " - " + MainFrm.appTitle, window.Text.Replace('\\', '/'));

                // A third publish overwrites the file and shows the new script. Each of the two
                // publishes raised one "Script Exists" dialog.
                Publish(window);
                Assert.NotEqual("; kept", File.ReadAllText(nsi));
                Assert.Equal(File.ReadAllText(nsi), window.scriptbox.Text);
                Assert.Equal(new[] { "Script Exists", "Script Exists" }, Ui.Dialogs.ToArray());

                File.WriteAllText(nsi, "; kept");
                Settings.Default.scriptOverwrite = "noOverWrite";
                Publish(window);
                Assert.Equal("; kept", File.ReadAllText(nsi));
                // Publish.overwrite is static and set back before the next case. global:: is
                // needed because the name Publish inside this class means the helper method.
                global::NSISPublisher.Publish.overwrite = false;
                Settings.Default.scriptOverwrite = "overWrite";
                Publish(window);
                Assert.NotEqual("; kept", File.ReadAllText(nsi));
                // Still two dialogs: neither setting-driven publish raised one.
                Assert.Equal(2, Ui.Dialogs.Count);
            }, "No", "Yes");
        }

        [Fact]
        public void MissingSaveGamesReadmeStopsOrGoesOnWithoutIt()
        {
            string readme = Path.Combine(SampleGame.ProgramFolder, "Publish", "Save Games Readme.txt");
            string game = SampleGame.Make("SIERRA.EXE", "RESOURCE.000");
            File.Move(readme, readme + ".away");
            try
            {
                Ui.Run(window =>
                {
                    SampleGame.Fill(window, game, "SCI1.1", "SIERRA.EXE");
                    Publish(window);
                    // The first publish without the readme writes no script and leaves the warning
                    // on.
                    Assert.False(File.Exists(Path.Combine(game, "Setup Script.nsi")));
                    Assert.True(Settings.Default.missingSVGReadMeWarning);

                    // The second publish turns the warning off and writes a script without the
                    // readme.
                    Publish(window);
                    Assert.False(Settings.Default.missingSVGReadMeWarning);
                    Assert.DoesNotContain("Save Games Readme.txt", SampleGame.Script(game));
                    Assert.Equal(new[] { "Missing File", "Missing File" }, Ui.Dialogs.ToArray());
                }, "No", "Yes");
            }
            finally
            {
                File.Move(readme + ".away", readme);
            }
        }

        [Fact]
        public void PublishStopsWithoutAProjectFolderOrAGame()
        {
            string noGame = SampleGame.Make("README.TXT");
            Ui.Run(window =>
            {
                // Adding "-missing" gives a path that does not exist. The second fill points at a
                // folder that has only a README.TXT.
                SampleGame.Fill(window, noGame + "-missing", "SCI1", "SCIDHUV.EXE");
                Publish(window);
                SampleGame.Fill(window, noGame, "SCI1", "SCIDHUV.EXE");
                Publish(window);
                Assert.Equal(new[] { "Missing Folder", "Project Path Not Found!", "No Game Found" }, Ui.Dialogs.ToArray());
                Assert.False(File.Exists(Path.Combine(noGame, "Setup Script.nsi")));
            }, "No");
        }

        [Fact]
        public void PublishingAgainInOneRunWritesTheProjectAsItIsNow()
        {
            // town.txt sits two folders deep, so the uninstaller must remove both Maps and
            // Maps/Town.
            string game = SampleGame.Make("AGI", "AGI.COM", "LOGDIR", "VOL.0", "WORDS.TOK", "OBJECT",
                "Publish_Include\\Maps\\Town\\town.txt");
            Ui.Run(window =>
            {
                SampleGame.Fill(window, game, "AGI", "AGI.COM");
                Publish(window);
                Settings.Default.scriptOverwrite = "overWrite";
                window.projAspectChkBox.Checked = false;
                Publish(window);

                string script = SampleGame.Script(game);
                // Publishing twice in one run must not repeat the Delete and RMDir lines.
                Assert.Single(Lines(script, "Delete \"$INSTDIR/Maps/Town/town.txt\""));
                Assert.Single(Lines(script, "RMDir /REBOOTOK \"$INSTDIR/Maps\""));
                Assert.Single(Lines(script, "RMDir /REBOOTOK \"$INSTDIR/Maps/Town\""));
                // Town is removed before Maps because RMDir without /r removes only empty folders.
                Assert.True(script.IndexOf("RMDir /REBOOTOK \"$INSTDIR/Maps/Town\"") < script.IndexOf("RMDir /REBOOTOK \"$INSTDIR/Maps\""));
                // Unchecking the aspect box before the second publish must reach the script:
                // aspect= False and ConfNoAspect.exe.
                Assert.Contains("FileWrite $9 'aspect= False$\\r$\\n'", script);
                Assert.Contains("Template AGI\\ConfNoAspect.exe\"", script);
            });
        }

        [Fact]
        public void InstallSizeCountsTheInstallFiles()
        {
            string game = SampleGame.Make();
            File.WriteAllBytes(Path.Combine(game, "RESOURCE.000"), new byte[1000]);
            File.WriteAllBytes(Path.Combine(game, "INSTALL.EXE"), new byte[500]);
            File.WriteAllBytes(Path.Combine(game, "NOTES.DOC"), new byte[200]);
            Props.projPath = game;
            // 1000 + 500 = 1500; the 200 bytes of NOTES.DOC are not counted.
            Assert.Equal(1500, GetSizes.GetInstallSize(game));
        }

        [Fact]
        public void PublisherInAFolderWithAnAccentPacksItsOwnFiles()
        {
            // Eight characters of a new GUID keep each run's copy apart.
            string copy = Path.Combine(Path.GetTempPath(), "Éditeur " + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (string file in Directory.GetFiles(SampleGame.ProgramFolder, "*", SearchOption.AllDirectories))
            {
                // Cutting the ProgramFolder prefix keeps each file's relative path under the copy.
                string target = copy + file.Substring(SampleGame.ProgramFolder.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string[] games = { SampleGame.Make("SCIV.EXE", "RESOURCE.000"), SampleGame.Make("SCIDHUV.EXE", "RESOURCE.000") };
            // The copy runs in its own application domain, so its classes take their paths from it.
            AppDomain domain = AppDomain.CreateDomain("copy", null, new AppDomainSetup { ApplicationBase = copy });
            // DoCallBack takes a static method without parameters, so the game folders reach it
            // through SetData and GetData.
            domain.SetData("games", games);
            domain.DoCallBack(PublishSci0AndSci1);
            foreach (string game in games)
            {
                string script = SampleGame.Script(game);
                // Both scripts must name the DOSBox folder and DOSBox Captures.txt inside the
                // copy, with its accented path intact.
                Assert.Contains("!define DB_SRC_PATH \"" + copy + "\\DOSBox\"", script);
                Assert.Contains("File \"" + copy + "\\Publish\\DOSBox Captures.txt\"", script);
            }
        }

        static void PublishSci0AndSci1()
        {
            string[] games = (string[])AppDomain.CurrentDomain.GetData("games");
            Ui.Run(window =>
            {
                SampleGame.Fill(window, games[0], "SCI0 Parser Interface", "SCIV.EXE");
                Publish(window);
                SampleGame.Fill(window, games[1], "SCI1", "SCIDHUV.EXE");
                Publish(window);
            });
        }

        /// <summary>Publishes from the project tab, as a user does.</summary>
        static void Publish(MainFrm window)
        {
            // The project tab is selected first, as a user would be there to publish.
            window.tabControl.SelectedTab = window.projectTab;
            window.publishBtn.PerformClick();
        }

        static string[] Lines(string script, string line)
        {
            // Carriage returns are stripped and each line trimmed, so line endings and indentation
            // do not affect the match.
            return System.Array.FindAll(script.Replace("\r", "").Split('\n'), l => l.Trim() == line);
        }

        static string[] Sorted(System.Collections.ICollection items)
        {
            string[] array = new string[items.Count];
            items.CopyTo(array, 0);
            // Ordinal sort gives the same order under any culture.
            System.Array.Sort(array, System.StringComparer.Ordinal);
            return array;
        }
    }
}
