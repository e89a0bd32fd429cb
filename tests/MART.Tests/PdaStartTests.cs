using System.Diagnostics;
using System.IO;
using System.Linq;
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

        // the program's build output and Configure.xml, as the install script copies them
        static string Install(string name)
        {
            string pda = Path.Combine(Run.TempDir(name), "Flash Disk", "MART_PDA_CE50");
            Directory.CreateDirectory(pda);
            foreach (string f in Directory.GetFiles(Path.Combine(Run.Root, "002_MARTPDACE50/bin/Debug")))
                if (!f.EndsWith(".pdb")) File.Copy(f, Path.Combine(pda, Path.GetFileName(f)));
            File.Copy(Path.Combine(Run.Root, "002_MARTPDACE50/Configure.xml"), Path.Combine(pda, "Configure.xml"));
            return pda;
        }

        [Fact]
        public void Starts_to_login_and_the_settings_password_opens_the_settings_screen()
        {
            string pda = Install("pda-start");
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

        [Fact]
        public void A_device_M3_ini_without_the_RESTORE_keys_gets_them_and_the_device_reboots()
        {
            string pda = Install("pda-m3ini"), m3 = "/Flash Disk/Startup/M3.ini", shipped = Path.Combine(Run.Root, "stubs/device/Flash Disk/Startup/M3.ini");
            string text = File.ReadAllText(shipped);
            File.WriteAllText(m3, text.Substring(0, text.IndexOf("[RESTORE]")));
            try
            {
                Process p = Run.Start(pda, "MART_PDA_CE50.exe", Path.Combine(pda, "stub.log"));
                Assert.True(Run.WaitAnswering(p, 40));    // the box that tells of the change, then the reboot ends the program
                Assert.Contains("SetSystemPowerState", Run.Read(Path.Combine(pda, "stub.log")));
                string[] lines = File.ReadAllLines(m3);
                Assert.Equal(new[] { "Install=1", "Reset=1" }, lines.SkipWhile(l => l != "[RESTORE]").Skip(1).Take(2).OrderBy(l => l));
            }
            finally
            {
                File.Copy(shipped, m3, true);
            }
        }
    }
}
