using System;
using System.IO;
using NSISPublisher.Properties;

namespace NSISPublisher.Tests
{
    /// <summary>Sample game folders, and the window filled in for one, as a user fills it.</summary>
    static class SampleGame
    {
        public static string ProgramFolder = Path.GetDirectoryName(new Uri(typeof(MainFrm).Assembly.CodeBase).LocalPath);
        public static string Stubs = Path.GetFullPath(Path.Combine(ProgramFolder, "..", "..", "..", "..", "stubs"));

        /// <summary>A new game folder holding the given files (and LICENSE.TXT, which the script's license page reads).</summary>
        public static string Make(params string[] files)
        {
            string game = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            foreach (string file in files)
            {
                string path = Path.Combine(game, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, file);
            }
            Directory.CreateDirectory(Path.Combine(game, "Publish_Include"));
            File.WriteAllText(Path.Combine(game, "Publish_Include", "LICENSE.TXT"), "License");
            return game;
        }

        public static string Script(string game)
        {
            return File.ReadAllText(Path.Combine(game, "Setup Script.nsi"));
        }

        /// <summary>Fills the project tab for game and sets the settings to their defaults, with no compile after publishing.</summary>
        public static void Fill(MainFrm window, string game, string engine, string interpreter)
        {
            Settings.Default.scriptOverwrite = "ask";
            Settings.Default.missingSVGReadMeWarning = true;
            Settings.Default.missingIncludeWarning = true;
            Settings.Default.unicodeInst = true;
            Settings.Default.runNSIS = false;
            Program.passedArgs = false;
            Program.passedPath = null;
            window.tabControl.SelectedTab = window.projectTab;
            window.projPathTxtBox.Text = game;
            window.projNameTxtBox.Text = "Sample Quest";
            window.projVerTxtBox.Text = "1.0";
            window.projPubTxtBox.Text = "Sample Games";
            window.projEngCmboBox.SelectedItem = engine;
            window.projFileNameTxtBox.Text = "Sample Quest";
            window.projShortNameTxtBox.Text = "SQ";
            window.projDOSNameTxtBox.Text = "SQUEST";
            window.projSaveNameTxtBox.Text = "SQSG";
            window.projMainEXETxtBox.Text = "DOSBoxLauncher.exe";
            window.projInterpCmboBox.SelectedItem = interpreter;
            window.projURLTxtBox.Text = "http://localhost/";
            window.projOutPathTxtBox.Text = game;
            window.projNotesTxtBox.Text = "Sample notes";
            window.includeSRCChkBox.Checked = true;
            window.projAspectChkBox.Checked = true;
            // makensis on this machine has no logging support.
            window.loggingInstChkBox.Checked = false;
            window.unicodeInstChkBox.Checked = true;
        }
    }
}
