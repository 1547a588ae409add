/*
 * Starts NSISPublisher.exe as a separate process and judges the result by its windows, dialogs and
 * files. Start gives each run its own MONO_REGISTRY_PATH, HOME and TMPDIR under a folder from
 * SampleGame.Make, so registry entries, saved settings and logs land there. The arguments tested
 * are none, a quoted script path, and a quoted game folder ending in "*". Each test stops the
 * publisher before asserting, so a failed assertion leaves no process running.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NSISPublisher.Tests
{
    /// <summary>The publisher started as a user starts it, each run with its own registry, home and temp folders.</summary>
    public class ProgramStartTests
    {
        static readonly string exe = Path.Combine(SampleGame.ProgramFolder, "NSISPublisher.exe");
        static readonly string registerNSIS = Path.Combine(SampleGame.Stubs, "makensis", "register-nsis.sh");

        static Process Start(string argument, string machine)
        {
            return Processes.Start(exe, argument, "MONO_REGISTRY_PATH", Path.Combine(machine, "registry"), "HOME", machine, "TMPDIR", machine);
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            // Counting first means a window with the same title from another run cannot pass the
            // test.
            int before = Processes.WindowCount(MainFrm.appTitle);
            Process publisher = Start("", SampleGame.Make());
            bool shown = Processes.WaitFor(() => Processes.WindowCount(MainFrm.appTitle) > before);
            Processes.Stop(publisher);
            Assert.True(shown);
        }

        [Fact]
        public void ScriptArgumentOpensTheScriptInTheEditor()
        {
            string game = SampleGame.Make("Setup Script.nsi");
            string script = Path.Combine(game, "Setup Script.nsi");
            Process publisher = Start("\"" + script + "\"", game);
            // The editor's title is the script path, " - ", then the application title, and
            // exactly one such window must appear.
            bool shown = Processes.WaitFor(() => Processes.WindowCount(script + " - " + MainFrm.appTitle) == 1);
            Processes.Stop(publisher);
            Assert.True(shown);
        }

        [Fact]
        public void ProjectArgumentFindsNSISAndSetsItUp()
        {
            string machine = SampleGame.Make();
            string nsis = Path.Combine(machine, "NSIS");
            // register-nsis.sh runs with the same MONO_REGISTRY_PATH that Start later gives the
            // publisher, so both use one registry.
            ProcessStartInfo register = new ProcessStartInfo("sh", "\"" + registerNSIS + "\" \"" + nsis + "\"") { UseShellExecute = false };
            register.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(machine, "registry");
            Process.Start(register).WaitForExit();
            string game = SampleGame.Make("SCIV.EXE");
            Process publisher = Start("\"" + game + "*\"", machine);
            // The window opens with the project's path in its path input.
            bool shown = Processes.WaitFor(() => Processes.WindowCount(game) == 1);
            Processes.Stop(publisher);

            Assert.True(shown);
            // The header and the Aero plugin must appear inside the registered NSIS folder, in
            // both the x86-ansi and x86-unicode plugin folders.
            Assert.True(File.Exists(Path.Combine(nsis, "Include", "un.MoveFileFolder.nsh")));
            Assert.True(File.Exists(Path.Combine(nsis, "Plugins", "x86-ansi", "Aero.dll")));
            Assert.True(File.Exists(Path.Combine(nsis, "Plugins", "x86-unicode", "Aero.dll")));
            string[] saved = Directory.GetFiles(Path.Combine(machine, ".local", "share", "NSISPublisher"), "user.config", SearchOption.AllDirectories);
            // The saved makensis path joins the NSIS folder and makensis.exe with a backslash.
            Assert.Contains("<value>" + nsis + "\\makensis.exe</value>", File.ReadAllText(saved[0]));
        }

        [Fact]
        public void ProjectArgumentWithoutNSISWarnsAndLogs()
        {
            string machine = SampleGame.Make();
            string log = Path.Combine(machine, "NSISPublisher_ERR.LOG");
            int before = Processes.WindowCount("Error");
            Process publisher = Start("\"" + SampleGame.Make("SCIV.EXE") + "*\"", machine);
            bool warned = Processes.WaitFor(() => Processes.WindowCount("Error") > before);
            // OK is clicked on every check before the log is read, and the check repeats until the
            // log holds "Error:".
            bool logged = Processes.WaitFor(() =>
            {
                Processes.Click("OK");
                return Processes.Read(log).Contains("Error:");
            });
            // HasExited is read before Stop, so it records that the publisher outlived the
            // warning.
            bool running = !publisher.HasExited;
            Processes.Stop(publisher);
            Assert.True(warned);
            Assert.True(logged);
            Assert.True(running);
        }
    }
}
