using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MART.Tests
{
    // MART_PDA_CE50 from its start: the login screen, and the settings password on it.
    public class PdaStartTests
    {
        // Names of the visible windows whose title matches the pattern ("" when none).
        static string Windows(string pattern)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", "search --onlyvisible --name \"" + pattern + "\" getwindowname %@");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string names = p.StandardOutput.ReadToEnd();
                p.WaitForExit(5000);
                return names;
            }
        }

        static bool WaitWindow(string pattern, int seconds)
        {
            for (int i = 0; i < seconds * 2; i++, Thread.Sleep(500))
                if (Windows(pattern) != "") return true;
            return false;
        }

        [Fact]
        public void Starts_to_login_and_the_settings_password_opens_the_settings_screen()
        {
            string pda = Path.Combine(Run.TempDir("pda-start"), "Flash Disk", "MART_PDA_CE50");
            Directory.CreateDirectory(pda);
            // the program's build output, as the install script copies it
            foreach (string f in Directory.GetFiles(Path.Combine(Run.Root, "002_MARTPDACE50/bin/Debug")))
                if (!f.EndsWith(".pdb")) File.Copy(f, Path.Combine(pda, Path.GetFileName(f)));
            File.Copy(Path.Combine(Run.Root, "002_MARTPDACE50/Configure.xml"), Path.Combine(pda, "Configure.xml"));
            // the device's M3.ini, as the install script lays it (else the program rewrites it and reboots)
            Directory.CreateDirectory("/Flash Disk/Startup");
            if (!File.Exists("/Flash Disk/Startup/M3.ini"))
                File.Copy(Path.Combine(Run.Root, "stubs/device/Flash Disk/Startup/M3.ini"), "/Flash Disk/Startup/M3.ini");

            Process p = Run.Start(pda, "MART_PDA_CE50.exe", Path.Combine(pda, "stub.log"));
            try
            {
                Assert.True(WaitWindow("PDA$", 30));     // MainForm "마트PDA" (xdotool matches its Latin-1 WM_NAME)

                // a wrong settings password: a message, no settings screen
                Run.Xdo("mousemove 150 205 click 1");
                Run.Xdo("type 1234");
                Run.Xdo("mousemove 170 32 click 1");
                Thread.Sleep(3000);
                Assert.Equal("", Windows("^ConfigureForm$"));
                Run.Xdo("key Return");
                Thread.Sleep(1000);

                Run.Xdo("mousemove 150 205 click 1");
                Run.Xdo("key ctrl+a BackSpace");
                Run.Xdo("type 4171");
                Run.Xdo("mousemove 170 32 click 1");
                Assert.True(WaitWindow("^ConfigureForm$", 15));
                Assert.False(p.HasExited);
            }
            finally
            {
                Run.Stop(p);
            }
        }
    }
}
