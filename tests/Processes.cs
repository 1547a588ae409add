using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace NSISPublisher.Tests
{
    /// <summary>Starts the programs as a user does, under mono, and looks at what they leave.</summary>
    static class Processes
    {
        public static Process Start(string exe, string arguments, params string[] environment)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            info.UseShellExecute = false;
            info.WorkingDirectory = Path.GetDirectoryName(exe);
            for (int i = 0; i < environment.Length; i += 2)
                info.EnvironmentVariables[environment[i]] = environment[i + 1];
            return Process.Start(info);
        }

        /// <summary>Waits up to 60 seconds for condition; false if it did not come.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>How many windows with this title (or text) are on the display.</summary>
        public static int WindowCount(string title)
        {
            string windows = Output("xwininfo", "-root -tree");
            return windows.Split('\n').Count(line => line.Contains("\"" + title + "\""));
        }

        /// <summary>Clicks the button with this text, as a user answers a message box.</summary>
        public static void Click(string button)
        {
            Output("xdotool", "search --name \"^" + button + "$\" mousemove --window %1 5 5 click 1");
        }

        static string Output(string command, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        public static string Read(string file)
        {
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        public static void Stop(Process process)
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
