/*
 * Runs the DOSBoxLauncher.exe shipped in the program folder inside a sample installed-game folder
 * and checks what it starts. InstalledGame copies the launcher, dosbox.exe and sciAudio.exe from
 * SampleGame.Stubs into the layout beside dosbox.conf. Launch requires the launcher to exit within
 * 60 seconds, then waits for sciAudio's log to say "exited". One test wraps dosbox.exe in a shell
 * script so the log records the order of events. The other removes the execute bit so DOSBox
 * cannot start.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NSISPublisher.Tests
{
    public class DOSBoxLauncherTests
    {
        /// <summary>An installed game's folder: the launcher, dosbox.conf and the DOSBox and sciAudio stand-ins.</summary>
        static string InstalledGame()
        {
            string game = SampleGame.Make("dosbox.conf");
            Directory.CreateDirectory(Path.Combine(game, "DOSBox"));
            Directory.CreateDirectory(Path.Combine(game, "sciAudio"));
            File.Copy(Path.Combine(SampleGame.ProgramFolder, "DOSBoxLauncher.exe"), Path.Combine(game, "DOSBoxLauncher.exe"));
            File.Copy(Path.Combine(SampleGame.Stubs, "DOSBox", "DOSBox.exe"), Path.Combine(game, "DOSBox", "dosbox.exe"));
            File.Copy(Path.Combine(SampleGame.Stubs, "sciAudio", "sciAudio.exe"), Path.Combine(game, "sciAudio", "sciAudio.exe"));
            // Both copies need the execute bit to be started as programs here.
            Process.Start("chmod", "+x \"" + game + "/DOSBox/dosbox.exe\" \"" + game + "/sciAudio/sciAudio.exe\"").WaitForExit();
            return game;
        }

        static void Launch(string game)
        {
            Process launcher = Processes.Start(Path.Combine(game, "DOSBoxLauncher.exe"), "");
            Assert.True(launcher.WaitForExit(60000));
            Assert.True(Processes.WaitFor(() => Processes.Read(Path.Combine(game, "sciAudio", "sciAudio.log")).Contains("exited")));
        }

        [Fact]
        public void RunsDOSBoxWithTheGameConfWhileSciAudioRuns()
        {
            string game = InstalledGame();
            // DOSBox waits up to 5 seconds for sciAudio to start, then notes in sciAudio's log
            // that it ran.
            string dosbox = Path.Combine(game, "DOSBox", "dosbox.exe");
            File.Move(dosbox, dosbox + ".standin");
            // The script changes to its own folder so the relative ../sciAudio path resolves from
            // any working directory. exec passes the launcher's arguments on unchanged, so the
            // moved program still writes dosbox-args.txt.
            File.WriteAllText(dosbox, "#!/bin/sh\ncd \"$(dirname \"$0\")\"\nfor i in $(seq 50); do grep -q started ../sciAudio/sciAudio.log && break; sleep 0.1; done\n"
                + "echo dosbox >> ../sciAudio/sciAudio.log\nexec ./dosbox.exe.standin \"$@\"\n");
            Process.Start("chmod", "+x \"" + dosbox + "\"").WaitForExit();
            Launch(game);
            // The arguments arrive as -conf and the absolute path of the game's dosbox.conf, one
            // per line.
            Assert.Equal("-conf\n" + game + "/dosbox.conf\n", File.ReadAllText(Path.Combine(game, "DOSBox", "dosbox-args.txt")));
            // This exact order proves sciAudio started before DOSBox ran and exited only after it.
            Assert.Equal("started\ndosbox\nexited\n", File.ReadAllText(Path.Combine(game, "sciAudio", "sciAudio.log")));
        }

        [Fact]
        public void DOSBoxStartFailureIsLoggedBesideTheGame()
        {
            string game = InstalledGame();
            // Clearing the execute bit makes starting dosbox.exe fail.
            Process.Start("chmod", "-x \"" + game + "/DOSBox/dosbox.exe\"").WaitForExit();
            Launch(game);
            Assert.StartsWith("Error: ", File.ReadAllText(Path.Combine(game, "error.log")));
            // A missing dosbox-args.txt shows DOSBox never ran.
            Assert.False(File.Exists(Path.Combine(game, "DOSBox", "dosbox-args.txt")));
        }
    }
}
