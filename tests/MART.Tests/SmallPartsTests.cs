using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace MART.Tests
{
    // Updater, ReBoot, WLANNet and WlanUtilCF, each run from its start.
    public class SmallPartsTests
    {
        /// <summary>
        /// Folder under the FTP root where the Updater looks for UpdateFiles.xml and the files it
        /// lists.
        /// </summary>
        const string RemoteDir = "Update/Mart/Pda/MART_PDA_CE50";

        // An FTP root with UpdateFiles.xml listing the given files, and the store's FTP server on it.
        static Process FtpServer(string root, string password, params string[] files)
        {
            string dir = Path.Combine(root, RemoteDir);
            Directory.CreateDirectory(dir);
            StringBuilder xml = new StringBuilder("<SHEET DATE_COMPARE=\"false\" PASSWORD=\"" + password + "\">");
            foreach (string f in files)
            {
                // Updater.exe is listed as UPDATE_FILE and ends up in Update02 instead of
                // replacing the running Updater. Each file's content is "new <name>", so a test
                // can tell it from the old copy.
                xml.Append(f == "Updater.exe" ? "<UPDATE_FILE>" + f + "</UPDATE_FILE>" : "<FILE>" + f + "</FILE>");
                File.WriteAllText(Path.Combine(dir, f), "new " + f);
            }
            File.WriteAllText(Path.Combine(dir, "UpdateFiles.xml"), xml.Append("</SHEET>").ToString());
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "\"" + Path.Combine(Run.Root, "stubs/ftp/ftpserver.py") + "\" \"" + root + "\" 21") { UseShellExecute = false });
            // No readiness check: the sleep gives the FTP server time to bind port 21 before the
            // Updater connects.
            Thread.Sleep(1500);
            return p;
        }

        // /…/Flash Disk/MART_PDA_CE50 with Updater.exe, Configure.xml and an old NOTE.txt
        static string InstallUpdater(string name)
        {
            // The folder is named as on the device; the Updater looks for pending work in ..\DB
            // beside it.
            string pda = Path.Combine(Run.TempDir(name), "Flash Disk", "MART_PDA_CE50");
            Run.Install(pda, "Updater.exe");
            File.Copy(Path.Combine(Run.Root, "002_MARTPDACE50/Configure.xml"), Path.Combine(pda, "Configure.xml"));
            // "old" lets a test see whether the file was replaced and backed up to LastBackup.
            File.WriteAllText(Path.Combine(pda, "NOTE.txt"), "old");
            return pda;
        }

        [Fact]
        public void Updater_downloads_backs_up_moves_and_starts_the_PDA_program()
        {
            string pda = InstallUpdater("update");
            string log = Path.Combine(pda, "stub.log");
            // The FTP root sits two levels above the program folder, outside everything the
            // Updater touches.
            using (Process ftp = FtpServer(Path.Combine(pda, "../../ftp"), "", "NOTE.txt", "Updater.exe"))
            {
                try
                {
                    Process p = Run.Start(pda, "Updater.exe", log);
                    Assert.True(p.WaitForExit(30000));
                }
                finally { Run.Stop(ftp); }
            }
            Assert.Equal("new NOTE.txt", File.ReadAllText(Path.Combine(pda, "NOTE.txt")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(pda, "LastBackup/NOTE.txt")));
            Assert.Equal("new Updater.exe", File.ReadAllText(Path.Combine(pda, "Update02/Updater.exe")));
            Assert.Matches("<UPDATE_DATE>\\d{4}\\.\\d\\d\\.\\d\\d \\d\\d:\\d\\d:\\d\\d</UPDATE_DATE>", File.ReadAllText(Path.Combine(pda, "Configure.xml")));
            Assert.Contains("CreateProcess " + pda + "/MART_PDA_CE50.exe", Run.Read(log));
            // started once: closing the window after the start does not start it again
            Assert.Single(Run.Read(log).Split('\n'), l => l.Contains("CreateProcess"));
        }

        [Fact]
        public void Updater_checks_password_pending_work_and_failures_then_hands_over()
        {
            // a wrong update password is refused, the right one updates
            string pda = InstallUpdater("password");
            string log = Path.Combine(pda, "stub.log");
            using (Process ftp = FtpServer(Path.Combine(pda, "../../ftp"), "4321", "NOTE.txt"))
            {
                try
                {
                    Process p = Run.Start(pda, "Updater.exe", log);
                    // Gives the Updater time to reach the FTP server and show its password window
                    // before keys are sent.
                    Thread.Sleep(7000);
                    // the Updater's window ("라이브 업데이트 II") gets the pointer and the focus
                    Run.Xdo("search --onlyvisible --name \"II$\" windowraise %1 mousemove --window %1 100 20 windowfocus %1");
                    Run.Xdo("type 1111");
                    Run.Xdo("key Return");      // refused: the message box
                    Thread.Sleep(2000);
                    Run.Xdo("key Return");      // closes it
                    Thread.Sleep(2000);
                    Assert.Equal("old", File.ReadAllText(Path.Combine(pda, "NOTE.txt")));
                    // Clears the refused password before typing the right one.
                    Run.Xdo("key ctrl+a BackSpace");
                    Run.Xdo("type 4321");
                    Run.Xdo("key Return");
                    Assert.True(p.WaitForExit(20000));
                }
                finally { Run.Stop(ftp); }
            }
            Assert.Equal("new NOTE.txt", File.ReadAllText(Path.Combine(pda, "NOTE.txt")));

            // pending work in ..\DB\NEW_*.txt refuses the update; no FTP server: the login fails;
            // FTP without UpdateFiles.xml; each shows its message and starts MART_PDA_CE50
            pda = InstallUpdater("refused");
            log = Path.Combine(pda, "stub.log");
            Directory.CreateDirectory(Path.Combine(pda, "../DB"));
            File.WriteAllText(Path.Combine(pda, "../DB/NEW_ORDER_REQUEST.txt"), "row");
            HandsOver(pda);
            // With the pending file gone and no FTP server running, the second run fails at the
            // login instead.
            File.Delete(Path.Combine(pda, "../DB/NEW_ORDER_REQUEST.txt"));
            HandsOver(pda);
            using (Process ftp = FtpServer(Path.Combine(pda, "../../ftp"), "", "NOTE.txt"))
            {
                // Removed after the server has written it, so the login succeeds but there is
                // nothing to update.
                File.Delete(Path.Combine(pda, "../../ftp", RemoteDir, "UpdateFiles.xml"));
                try { HandsOver(pda); }
                finally { Run.Stop(ftp); }
            }
            // None of the three refused runs left a download folder or replaced NOTE.txt.
            Assert.False(Directory.Exists(Path.Combine(pda, "Update01")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(pda, "NOTE.txt")));
        }

        // the Updater shows its message (answered), updates nothing and starts MART_PDA_CE50
        static void HandsOver(string pda)
        {
            string log = Path.Combine(pda, "stub.log");
            // Deleted so the CreateProcess check sees only this run's log.
            File.Delete(log);
            Assert.True(Run.WaitAnswering(Run.Start(pda, "Updater.exe", log), 20));
            Assert.Contains("CreateProcess " + pda + "/MART_PDA_CE50.exe", Run.Read(log));
        }

        [Fact]
        public void ReBoot_shows_its_message_and_asks_the_device_to_reboot()
        {
            string dir = Run.TempDir("reboot");
            Run.Install(dir, "ReBoot.exe");
            Process p = Run.Start(dir, "ReBoot.exe", Path.Combine(dir, "stub.log"));
            Assert.True(p.WaitForExit(20000));
            Assert.Contains("SetSystemPowerState 0x00800000", Run.Read(Path.Combine(dir, "stub.log")));
        }

        // The simulated radio: one AP in range and connected, one stored config.
        static string Radio(string name)
        {
            string state = Path.Combine(Run.TempDir(name), "radio.txt");
            // "ap" is the connected AP: SSID, RSSI, channel, link speed, BSSID. Each "scan" line
            // has the SSID, a flag, then the same fields.
            File.WriteAllText(state, "power=1\nmac=02:00:00:00:00:01\nap=SHOP,-60,11,54,0a:1b:2c:3d:4e:5f\n" +
                "scan=SHOP,1,-60,11,54,0a:1b:2c:3d:4e:5f\nscan=BACKROOM,0,-70,1,11,0a:1b:2c:3d:4e:60\nconfig=SHOP\n");
            // Each WLAN test sets this before constructing its wrapper; it is process-wide.
            Environment.SetEnvironmentVariable("WLAN_STATE", state);
            return state;
        }

        [Fact]
        public void WLANNet_drives_the_radio()
        {
            string state = Radio("wlannet");
            WLANNet.WLANNet wlan = new WLANNet.WLANNet();
            Assert.True(wlan.Init() && wlan.GetPowerStatus());
            WLANNet.WLAN_STATUS status = new WLANNet.WLAN_STATUS();
            Assert.True(wlan.GetCurrentAPInfo(ref status));
            Assert.Equal(-60, status.Rssi);
            Assert.Equal("SHOP", new string(status.SSID).TrimEnd('\0'));

            WLANNet.WLAN_SSID[] aps = null;
            wlan.GetBssidList(ref aps);
            Assert.Equal(new[] { "SHOP", "BACKROOM" }, Array.ConvertAll(aps, a => a.SSIDName));
            Assert.Equal(-70, aps[1].Rssi);

            // Connecting to a scanned SSID also stores a config for it, which is why BACKROOM
            // shows up among the config names below. An SSID missing from the scan fails.
            Assert.True(wlan.ConnectAP("BACKROOM"));
            Assert.False(wlan.ConnectAP("ELSEWHERE", "", 0));
            WLANNet.WLAN_CONFIG_NAME[] configs = null;
            wlan.GetAllConfigName(ref configs);
            Assert.Equal(new[] { "SHOP", "BACKROOM" }, Array.ConvertAll(configs, c => c.ConfigName));

            string export = state + ".cfg";
            Assert.True(wlan.ExportConfig(export));
            // Once SHOP is deleted it cannot be activated until the exported file is imported
            // again.
            Assert.True(wlan.DeleteConfig("SHOP") && !wlan.ActivateConfig("SHOP"));
            Assert.True(wlan.ImportConfig(export) && wlan.ActivateConfig("SHOP"));
            Assert.True(wlan.GetCurrentAPInfo(ref status) && status.Channel == 11);

            Assert.True(wlan.PowerOff() && !wlan.GetPowerStatus() && !wlan.GetCurrentAPInfo(ref status));
            Assert.True(wlan.PowerOn());
            StringBuilder version = new StringBuilder(32), release = new StringBuilder(32);
            Assert.True(wlan.GetVersion(version, release) && version.Length > 0);
        }

        [Fact]
        public void WlanUtilCF_drives_the_radio()
        {
            Radio("wlanutil");
            WlanUtilCF.WlanControl wlan = new WlanUtilCF.WlanControl();
            Assert.Equal(1, wlan.GetWlanPwrStatus());
            Assert.Equal(-60, wlan.GetRssiValue());
            Assert.Equal(54, wlan.GetLinkSpeed());
            Assert.Equal(11, wlan.GetConfig_Channel());
            char[] name = new char[32];
            // 0 means success; the SSID is written into the 32-character buffer and padded with
            // '\0'.
            Assert.Equal(0, wlan.GetSsidName(name));
            Assert.Equal("SHOP", new string(name).TrimEnd('\0'));
            wlan.GetAdapterName(name);
            Assert.NotEqual('\0', name[0]);
            byte[] mac = new byte[6];
            wlan.GetBssid(mac);
            // Last byte of the connected AP's BSSID 0a:1b:2c:3d:4e:5f; the NIC MAC below ends in
            // 01.
            Assert.Equal(0x5f, mac[5]);
            wlan.GetNICMACAddress(mac);
            Assert.Equal(0x01, mac[5]);

            WlanUtilCF.McBssidList[] aps;
            int count;
            wlan.GetBssidList(out aps, out count);
            Assert.Equal(2, count);
            // MacAddress is text: upper-case hex bytes separated by spaces.
            Assert.Equal("0A 1B 2C 3D 4E 60", aps[1].MacAddress);
            Assert.Equal("BACKROOM", aps[1].Ssid.TrimEnd('\0'));

            Assert.Equal(0, wlan.SetAssociatedSsid("BACKROOM", ""));
            // After associating, RSSI and link speed are BACKROOM's scan values, -70 and 11.
            Assert.Equal(-70, wlan.GetRssiValue());
            Assert.Equal(11, wlan.GetLinkSpeed());
            Assert.True(wlan.SetWlanPwrOff());
            Assert.Equal(0, wlan.GetMediaConnStatus());
            Assert.True(wlan.SetWlanPwrOn());
        }
    }
}
