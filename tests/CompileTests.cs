/*
 * Checks that published setup scripts compile into installer programs, and that compiling picks
 * makensis from the folder given on the command line. The first test goes through four interpreter
 * families. For each one it builds a sample game from the family's file list, fills the main
 * window and publishes with runNSIS set. It then checks the setup program and the shortcut lines
 * in the script. Afterwards it edits the script box and compiles again. The second test writes two
 * shell-script makensis programs that echo their name and argument, so the output box shows which
 * one ran.
 */
using System;
using System.IO;
using System.Linq;
using NSISPublisher.Properties;
using Xunit;

namespace NSISPublisher.Tests
{
    /// <summary>
    /// Compiling needs NSIS registered in Mono's registry, as the setup step does.
    /// </summary>
    public class CompileTests
    {
        [Fact]
        public void PublishedScriptsCompileIntoSetupPrograms()
        {
            // Each row holds the interface name, the interpreter, then the game's files. The
            // interpreter appears twice because family.Skip(2) must keep it among the files: the
            // AGI row makes a game with AGI, AGI.COM, LOGDIR, VOL.0, WORDS.TOK and OBJECT.
            string[][] families =
            {
                new[] { "AGI", "AGI.COM", "AGI", "AGI.COM", "LOGDIR", "VOL.0", "WORDS.TOK", "OBJECT" },
                new[] { "SCI0 Point and Click interface with sciAudio", "SCIV.EXE", "SCIV.EXE", "RESOURCE.000", "sciAudio\\sciAudio.exe",
                    "sciAudio\\effects\\door.wav", "sciAudio\\music\\theme.mp3", "sciAudio\\speech\\hello.wav" },
                new[] { "SCI1", "SCIDHUV.EXE", "SCIDHUV.EXE", "RESOURCE.000", "game.ini", "SRC\\main.sc", "Publish_Include\\Maps\\Town\\town.txt" },
                new[] { "SCI1.1", "SIERRA.EXE", "SIERRA.EXE", "RESOURCE.000", "game.ini", "SRC\\main.sc", "lipsync\\1.lip", "msg\\1.msg", "poly\\1.pol" },
            };
            Ui.Run(window =>
            {
                foreach (string[] family in families)
                {
                    string game = SampleGame.Make(family.Skip(2).ToArray());
                    SampleGame.Fill(window, game, family[0], family[1]);
                    // With runNSIS on, the publish click is expected to leave SQUEST_Setup.exe in
                    // the game folder, as the first assertion checks.
                    Settings.Default.runNSIS = true;
                    // Compile looks NSIS up again, which puts the header and plugin in its folders.
                    Settings.Default.makeNSIS = "";
                    window.publishBtn.PerformClick();
                    Ui.WaitFor(() => window.statusbarMainMessage.Text.StartsWith("Compile"));

                    // The failure message carries the family name and the whole output box, so a
                    // failed compile shows makensis's log.
                    Assert.True(File.Exists(Path.Combine(game, "SQUEST_Setup.exe")), family[0] + ":\n" + window.outputTxtBox.Text);
                    Assert.Contains("Output: \"" + game + "/SQUEST_Setup.exe\"", window.outputTxtBox.Text);
                    // The uninstaller deletes the desktop shortcut by the name the installer gives it.
                    string script = SampleGame.Script(game);
                    Assert.Contains("CreateShortCut \"$DESKTOP\\${GAME_FILE_NAME}.lnk\"", script);
                    Assert.Contains("Delete \"$DESKTOP\\${GAME_FILE_NAME}.lnk\"", script);
                }

                // The edit exists only in the script box, so the file ending with "; edited" shows
                // that compiling saved the box to MainFrm.scriptFile first.
                window.scriptbox.AppendText("\r\n; edited");
                window.compileBtn.PerformClick();
                Ui.WaitFor(() => window.statusbarMainMessage.Text.StartsWith("Compile"));
                Assert.EndsWith("; edited", File.ReadAllText(MainFrm.scriptFile));
                Assert.Equal("Compiled " + MainFrm.scriptFile, window.statusbarMainMessage.Text);
            });
        }

        [Fact]
        public void CompileRunsMakensisFromTheNSISFolderGivenOnTheCommandLine()
        {
            // Two folders each hold their own makensis. The saved one is also put in the setting,
            // so the output tells which of the two ran.
            string given = FakeMakensis("given folder");
            string saved = FakeMakensis("saved setting");
            string script = Path.Combine(SampleGame.Make(), "Setup Script.nsi");
            File.WriteAllText(script, "; script");
            Ui.Run(window =>
            {
                Program.passedPath = given;
                Settings.Default.makeNSIS = Path.Combine(saved, "makensis.exe");
                MainFrm.scriptFile = script;
                MainFrm.altered = false;
                window.Compile();
                Ui.WaitFor(() => window.statusbarMainMessage.Text.StartsWith("Compile"));
                // Program.passedPath is static, and it is reset before the assertion so a failure
                // cannot leave it set for later tests.
                Program.passedPath = null;
                // The first line names the makensis that ran, and the second is the script path it
                // received as $1.
                Assert.Equal("given folder" + Environment.NewLine + script + Environment.NewLine, window.outputTxtBox.Text);
            });
        }

        /// <summary>A folder whose makensis.exe prints what it is and the script it got.</summary>
        static string FakeMakensis(string name)
        {
            string folder = SampleGame.Make();
            string makensis = Path.Combine(folder, "makensis.exe");
            // The script prints its name, then its first argument, one per line.
            File.WriteAllText(makensis, "#!/bin/sh\necho '" + name + "'\necho \"$1\"\n");
            // Without the execute bit the written file could not be started as a program.
            System.Diagnostics.Process.Start("chmod", "+x \"" + makensis + "\"").WaitForExit();
            return folder;
        }
    }
}
