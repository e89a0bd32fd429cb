using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MART.Tests
{
    /// <summary>
    /// Starts the programs as a user does (mono X.exe from their folder, MONO_IOMAP=all, on the
    /// test's X display) and answers their dialogs with keys sent through xdotool.
    /// </summary>
    public static class Run
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Run).Assembly.Location);

        public static string Root
        {
            get
            {
                string dir = Bin;
                while (!File.Exists(Path.Combine(dir, "MART.sln"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>A fresh folder under /tmp for one test.</summary>
        public static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mart-tests", name);
            try { if (Directory.Exists(dir)) Directory.Delete(dir, true); }
            catch (IOException) { dir += "-" + Guid.NewGuid().ToString("N"); }    // still written by a program of an earlier test
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Copies the named files of the test's output (programs, .so stand-ins) into dir.</summary>
        public static void Install(string dir, params string[] files)
        {
            Directory.CreateDirectory(dir);
            foreach (string f in files) File.Copy(Path.Combine(Bin, f), Path.Combine(dir, f), true);
            foreach (string so in Directory.GetFiles(Bin, "*.so")) File.Copy(so, Path.Combine(dir, Path.GetFileName(so)), true);
        }

        public static Process Start(string dir, string exe, string stubLog)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\"");
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["STUB_LOG"] = stubLog;
            return Process.Start(psi);
        }

        /// <summary>xdotool against the test's display (key Return, type text, ...).</summary>
        public static void Xdo(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                p.WaitForExit(5000);
        }

        /// <summary>Presses Return every second until the process ends (answers its message boxes); the pointer goes to
        /// the screen's centre, onto the box, since the window manager gives the keys to the window under it.</summary>
        public static bool WaitAnswering(Process p, int seconds)
        {
            for (int i = 0; i < seconds; i++)
            {
                if (p.WaitForExit(1000)) return true;
                Xdo("mousemove --polar 0 0 key Return");
            }
            Stop(p);
            return false;
        }

        /// <summary>Answers the program's first-start boxes with Return until it accepts a connection on port.</summary>
        public static void WaitListening(Process p, int port)
        {
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { if (i >= 60 || p.HasExited) throw; }
                Xdo("mousemove --polar 0 0 key Return");
                Thread.Sleep(1000);
            }
        }

        /// <summary>Ends the program and waits until it has ended (its ports and files are free again).</summary>
        public static void Stop(Process p)
        {
            if (!p.HasExited) p.Kill();
            p.WaitForExit();
        }

        public static string Read(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}
