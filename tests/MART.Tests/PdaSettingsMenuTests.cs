/*
 * Drives the PDA program's forms in-process through the Device helpers. Each test starts the
 * device with chosen Configure.xml settings and data files, opens a screen from the login screen
 * or the menu, sets controls and answers message boxes. It then checks the screen, Configure.xml,
 * the data directory or the log named by STUB_LOG. OpenSettings, Login and Open return the screen
 * that came up, Set and Value write and read controls on the UI thread, and WaitClosed waits until
 * a screen hides. Every test ends with Device.Stop, some in finally blocks that also restore the
 * environment variables they changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    // MART_PDA_CE50's settings screen (password 4171), the menu and its screens without entry work:
    // sales report, pending work counts, transfer request (local-file modes 0/1).
    public class PdaSettingsMenuTests
    {
        /// <summary>
        /// Read anew on each use, so a check made after a save sees what the program wrote.
        /// </summary>
        static string Xml { get { return File.ReadAllText(Path.Combine(Device.Dir, "Configure.xml")); } }

        /// <summary>
        /// Pairs the arguments as key, value, key, value. A later duplicate key overwrites the
        /// earlier one, and an odd count throws IndexOutOfRangeException on the last key. For
        /// example, Settings("NETWORK", "0") gives one entry.
        /// </summary>
        static Dictionary<string, string> Settings(params string[] keyValues)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i < keyValues.Length; i += 2) d[keyValues[i]] = keyValues[i + 1];
            return d;
        }

        // the settings screen from the login screen (password 4171 and the settings button)
        static Form OpenSettings()
        {
            MainForm main = Device.Screen<MainForm>();
            Device.Type(main, "passwordTextBox", "4171");
            Device.Click(main, "configurePictureBox");
            return Device.Screen<ConfigureForm>();
        }

        // sets a control as the user does (a combo's index or item, a check box, a text); posted,
        // since some changes ask a question
        static void Set(Form form, string control, object value)
        {
            Device.Post(() =>
            {
                Control c = Device.Control(form, control);
                // The order of the tests matters. A check box takes a bool, and an int on a combo
                // is an index. Any other combo value is matched as an item, such as "95" for the
                // PDA number. Every other control gets its text, so a non-string value for a text
                // box throws InvalidCastException.
                if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
                else if (c is ComboBox && value is int) ((ComboBox)c).SelectedIndex = (int)value;
                else if (c is ComboBox) ((ComboBox)c).SelectedItem = value;
                else c.Text = (string)value;
            });
        }

        /// <summary>
        /// Gives back what Set takes for check boxes and text. A combo, however, reads as its
        /// index, never its item, which is why the first test reads the PDA-number combo's
        /// SelectedItem separately.
        /// </summary>
        static object Value(Form form, string control)
        {
            return Device.Ui(() =>
            {
                Control c = Device.Control(form, control);
                if (c is CheckBox) return (object)((CheckBox)c).Checked;
                if (c is ComboBox) return ((ComboBox)c).SelectedIndex;
                return c.Text;
            });
        }

        static void WaitClosed(Form form)
        {
            // Polls until the form is no longer visible. The extra 300 ms gives the program a
            // margin before files are read or another screen is opened.
            Device.Until(() => !Device.Ui(() => form.Visible));
            Thread.Sleep(300);
        }

        [Fact]
        public void Settings_save_each_setting_to_Configure_xml_and_read_it_back()
        {
            // the sale settings are shown to certified sale PDAs only: they keep what Configure.xml holds
            Device.Start(Settings("SALE_GOODS_DUP", "2", "SALE_SIGN", "1", "SALE_BILL_MODIFY", "1", "SALE_MEMBER", "1"));
            Form form = OpenSettings();
            // Pairs of PDA number and expected port: picking 83 must show 4013, 75 must show 4025,
            // and 95 must show 4005. The last pick, 95, is the one saved.
            string[] pdaPorts = { "83", "4013", "75", "4025", "95", "4005" };
            for (int i = 0; i < pdaPorts.Length; i += 2)
            {
                Set(form, "pdaNoComboBox", pdaPorts[i]);
                Assert.Equal(pdaPorts[i + 1], Device.Text(form, "portTextBox"));
            }
            // The value types follow Set: strings for text boxes, ints for combo indexes, bools
            // for check boxes.
            var values = new Dictionary<string, object> {
                { "cdStoreTextBox", "0002" }, { "ipTextBox", "localhost" }, { "loginOptionCheckBox", true },
                { "powerComboBox", 0 }, { "brightComboBox", 5 }, { "alertQtyTextBox", "500" }, { "intervalDayFullComboBox", 3 },
                { "orderBuyGoodsAddComboBox", 1 }, { "zeroAllowComboBox", 0 }, { "scannerBooklandCheckBox", true }, { "scannerUpcAEan13CheckBox", true } };
            foreach (var kv in values) Set(form, kv.Key, kv.Value);
            // Storage and network each raise a warning when changed. Each is answered Yes right
            // away, before the next change is made.
            Set(form, "storageComboBox", 1);
            Assert.Contains("PDA작동에 문제", Device.Answer(DialogResult.Yes));
            Set(form, "networkComboBox", 1);
            Assert.Contains("PDA작동에 문제", Device.Answer(DialogResult.Yes));
            // Saving asks first and then confirms, and both boxes are answered before the form is
            // expected to close.
            Device.Click(form, "savePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));
            Assert.Contains("저장되었습니다", Device.Answer(DialogResult.Yes));
            WaitClosed(form);

            string xml = Xml;
            // Each pair must appear as "<TAG>value<", which pins both the element and its exact
            // value. POS_NO 95 and SOCKET_PORT 4005 come from the last PDA pick above.
            foreach (string kv in new[] { "CD_STORE>0002", "POS_NO>95", "SOCKET_IP>localhost", "SOCKET_PORT>4005", "LOGIN_OPTION>1",
                "PDA_POWER>0", "PDA_LIGHT>5", "STORAGE>1", "NETWORK>1", "ALERT_QTY>500", "INTERVAL_DAY_FULL>3", "ORDER_BUY_GOODS_ADD>1",
                "ZERO_ALLOW>0", "SCANNER_BOOKLAND>1", "SCANNER_UPCAEAN13>1", "SALE_GOODS_DUP>2", "SALE_SIGN>1", "SALE_BILL_MODIFY>1", "SALE_MEMBER>1" })
                Assert.Contains("<" + kv + "<", xml);

            // opened again, the screen shows what was saved, and closing it unchanged asks nothing
            form = OpenSettings();
            // The expected screen values are those set above plus storage and network at index 1.
            // The sale combos show indexes equal to the Configure.xml values the device started
            // with (2, 1, 1, 1).
            values["storageComboBox"] = 1;
            values["networkComboBox"] = 1;
            values["saleGoodsDupComboBox"] = 2;
            values["saleSignComboBox"] = values["saleModifyComboBox"] = values["saleMemberComboBox"] = 1;
            foreach (var kv in values) Assert.Equal(kv.Value, Value(form, kv.Key));
            Assert.Equal("95", Device.Ui(() => ((ComboBox)Device.Control(form, "pdaNoComboBox")).SelectedItem));
            // No Answer follows, so a question box here would keep the form from closing and the
            // wait below would not succeed.
            Device.Click(form, "closePictureBox");
            WaitClosed(form);
            Device.Stop();
        }

        [Fact]
        public void Settings_close_asks_only_when_something_changed()
        {
            // a device without a PDA number yet: closing unchanged just closes
            Device.Start(Settings("POS_NO", ""));
            Form form = OpenSettings();
            // Cancel on an unchanged screen closes it without a question.
            Device.Click(form, "cancelPictureBox");
            WaitClosed(form);

            form = OpenSettings();
            Device.Type(form, "alertQtyTextBox", "900");
            Device.Click(form, "closePictureBox");
            // After a change, closing asks; answering No keeps the screen open, as the next line
            // checks.
            Assert.Contains("변경사항이 있습니다", Device.Answer(DialogResult.No));
            Assert.True(Device.Ui(() => form.Visible));
            Device.Click(form, "closePictureBox");
            // Yes closes the screen. The check below shows ALERT_QTY at 1000, so the typed 900 did
            // not reach Configure.xml.
            Device.Answer(DialogResult.Yes);
            WaitClosed(form);
            Assert.Contains("<ALERT_QTY>1000<", Xml);
            Device.Stop();
        }

        [Fact]
        public void Settings_update_button_books_a_full_download_and_starts_the_Updater()
        {
            // The log file goes in the temp directory named for this test.
            string log = Path.Combine(Run.TempDir("pda-update-button"), "stub.log");
            // aside is where any Updater.exe in the device directory is kept during the test; the
            // finally block moves it back.
            string updater = Path.Combine(Device.Dir, "Updater.exe"), aside = log + ".Updater.exe";
            // no Updater installed here: the stand-in records the start without running a second program
            if (File.Exists(updater)) File.Move(updater, aside);
            // The previous values are kept so the finally block can restore them. Setting a
            // variable to null removes it again.
            string oldLog = Environment.GetEnvironmentVariable("STUB_LOG"), oldRadio = Environment.GetEnvironmentVariable("WLAN_STATE");
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            Environment.SetEnvironmentVariable("WLAN_STATE", log + ".radio");
            // A power=1 line in the WLAN_STATE file stands for a radio already on, so the
            // network-1 pass needs no switching.
            File.WriteAllText(log + ".radio", "power=1\n");
            try
            {
                // over the cradle, and over the radio when it is on already
                foreach (string network in new[] { "0", "1" })
                {
                    // Each pass calls Device.Start again, because the previous pass ended with the
                    // program closing for the Updater.
                    Device.Start(Settings("NETWORK", network));
                    MainForm main = Device.Screen<MainForm>();
                    Form form = OpenSettings();
                    Device.Click(form, "updateButton");
                    Assert.Contains("업데이트를 진행", Device.Answer(DialogResult.Yes));
                    Device.Until(() => main.IsDisposed);    // the program ends for the Updater
                    // The booked full download shows as a STATISTICS.txt line that starts with
                    // that key and the † field separator.
                    Assert.Contains(Device.DbFile("STATISTICS.txt"), l => l.StartsWith("전체받기최종일시†"));
                }
                // One CreateProcess record per pass, two in all, each naming the device path of
                // Updater.exe.
                Assert.Equal(2, File.ReadAllLines(log).Count(l => l.StartsWith("CreateProcess /Flash Disk/MART_PDA_CE50/Updater.exe")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("STUB_LOG", oldLog);
                Environment.SetEnvironmentVariable("WLAN_STATE", oldRadio);
                if (File.Exists(aside)) File.Move(aside, updater);
                Device.Stop();
            }
        }

        [Fact]
        public void Settings_backup_and_remote_buttons_start_their_device_programs()
        {
            string log = Path.Combine(Run.TempDir("pda-backup-remote"), "stub.log");
            string oldLog = Environment.GetEnvironmentVariable("STUB_LOG");
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            try
            {
                // Default settings are enough here.
                Device.Start();
                Form form = OpenSettings();
                Device.Click(form, "backupButton");
                Assert.Contains("백업관리 프로그램", Device.Answer(DialogResult.Yes));
                Device.Click(form, "remoteButton");
                Assert.Contains("원격 연결프로그램", Device.Answer(DialogResult.Yes));
                // The Remote.exe record may reach the log after the answer returns, so the log is
                // polled for it.
                Device.Until(() => Run.Read(log).Contains("Remote.exe"));
                // The order is checked: backup first, then remote. Each record carries a trailing
                // space after the path.
                Assert.Equal(new[] { "CreateProcess /Flash Disk/xPIMS/MS-BACKUP.exe ", "CreateProcess /Flash Disk/MART_PDA_CE50/Remote.exe " },
                    File.ReadAllLines(log).Where(l => l.StartsWith("CreateProcess")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("STUB_LOG", oldLog);
                Device.Stop();
            }
        }

        [Fact]
        public void Settings_unity_download_fetches_the_unity_goods_files_over_FTP()
        {
            // root acts as the FTP server's top directory, and the goods files sit under
            // Update/Mart/Pda/UNITY_FILE_DB.
            string root = Run.TempDir("pda-unity-ftp");
            string remote = Path.Combine(root, "Update/Mart/Pda/UNITY_FILE_DB");
            Directory.CreateDirectory(remote);
            File.WriteAllText(Path.Combine(remote, "UNITY_GOODS_1.txt"), "8801234567890†사과\n");
            File.WriteAllText(Path.Combine(remote, "UNITY_GOODS_2.txt"), "8809876543210†배\n");
            // OTHER.txt must not be fetched; only the two UNITY_GOODS files are expected locally.
            File.WriteAllText(Path.Combine(remote, "OTHER.txt"), "x");
            Device.Start(Settings("NETWORK", "0"));
            Form form = OpenSettings();

            // no FTP server: the screen says so and the date stays unwritten
            Device.Click(form, "downloadButton");
            // The failure shows in the information label, which is polled because no box is
            // answered here.
            Device.Until(() => Device.Text(form, "informationLabel") == "FTP세팅 실패!!");

            // Serves root on port 21 with the Python script under stubs/ftp.
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "\"" + Path.Combine(Run.Root, "stubs/ftp/ftpserver.py") + "\" \"" + root + "\" 21") { UseShellExecute = false });
            string oldRadio = Environment.GetEnvironmentVariable("WLAN_STATE");
            try
            {
                // Gives the server time to start listening before the download is tried.
                Thread.Sleep(1500);
                Device.Click(form, "downloadButton");
                Assert.Contains("통합상품 내려받기가 완료되었습니다", Device.Answer(DialogResult.OK, 60));

                // once more over the radio, which is off: it is switched on, and 20 s later the download runs
                Environment.SetEnvironmentVariable("WLAN_STATE", Path.Combine(root, "radio.txt"));
                // power=0 marks the radio as off for the network-1 download.
                File.WriteAllText(Path.Combine(root, "radio.txt"), "power=0\n");
                Set(form, "networkComboBox", 1);
                // Switching network to 1 raises the warning, which is answered Yes.
                Device.Answer(DialogResult.Yes);
                Device.Click(form, "downloadButton");
                Assert.Contains("통합상품 내려받기가 완료되었습니다", Device.Answer(DialogResult.OK, 60));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WLAN_STATE", oldRadio);
                // Stopped in finally so the server process ends even when an assertion fails.
                Run.Stop(ftp);
            }
            string local = Path.Combine(Device.Db, "UNITY_FILE_DB");
            // Only the two UNITY_GOODS files are present locally, compared in name order.
            Assert.Equal(new[] { "UNITY_GOODS_1.txt", "UNITY_GOODS_2.txt" }, Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(f => f));
            // The content must match exactly, including the trailing newline.
            Assert.Equal("8809876543210†배\n", File.ReadAllText(Path.Combine(local, "UNITY_GOODS_2.txt")));
            // The date is written as yyyy.MM.dd HH:mm only after a successful download; the failed
            // first try left it unwritten.
            Assert.Matches("<UNITY_DATE>\\d{4}\\.\\d\\d\\.\\d\\d \\d\\d:\\d\\d</UNITY_DATE>", Xml);
            Device.Stop();
        }

        static string Sawon(string empWork)
        {
            // Staff 000001 with password 1234, stored through Device.Encrypt; empWork is the
            // permission string placed among the row's fields.
            return Device.Row("001", "000001", "홍길동", Device.Encrypt("1234"), "", "", "", "Y", "", "", "", "", "", "", "", "", empWork, "Y", "0");
        }

        // logs staff 000001 (with the given permission flags) in on a sale PDA (PDA_GUBUN 3)
        static Form Login(string empWork, params string[][] files)
        {
            // The staff file is added after any files passed in, so every login has this staff
            // row.
            Device.Start(Settings("PDA_GUBUN", "3"), files.Concat(new[] { new[] { "MS_SAWON.txt", Sawon(empWork) } }).ToArray());
            return Device.Login("000001", "1234");
        }

        // the menu's group button, then the entry; returns the screen that opened
        static Form Open(Form menu, string group, string entry, string screen)
        {
            // The group button name is built from its number, so "4" becomes menu4PictureBox.
            Device.Click(menu, "menu" + group + "PictureBox");
            Device.Click(menu, entry);
            // Polls up to 200 times at 100 ms, about 20 s, for a visible form with that type name.
            // The 300 ms pause lets it finish appearing before the test reads it.
            for (int i = 0; i < 200; i++, Thread.Sleep(100))
            {
                Form form = Device.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == screen));
                if (form != null) { Thread.Sleep(300); return form; }
            }
            throw new TimeoutException(screen + " did not open");
        }

        [Fact]
        public void Menu_entries_open_their_screens_and_the_permission_flags_refuse()
        {
            // MS_CODE kind 01: this PDA (90) is a registered POS, as the sale screen needs
            string[] pos = new[] { "001", "01", "01", "90" }.Concat(Enumerable.Repeat("", 30)).ToArray();
            // With permission string 1111111114, every entry listed below is expected to open.
            Form menu = Login("1111111114", new[] { "MS_CODE.txt", Device.Row(pos) });
            // Each entry reads as "group control form-type" and is split on spaces.
            string[] entries = { "1 orderPictureBox OrderForm", "1 transRequestPictureBox TransRequestForm", "2 notOrderBuyPictureBox BuyForm",
                "3 unitamtPictureBox UnitamtForm", "3 boxGoodsPictureBox BoxGoodsForm", "3 inputGoodsPictureBox InputGoodsForm",
                "4 silsaPictureBox SilsaForm", "4 quickReportPictureBox QuickReportForm", "4 salePictureBox SaleForm",
                "5 spcPictureBox SpcRequestForm", "5 spcOkPictureBox SpcOkForm", "5 barcodePictureBox BarcodeForm",
                "6 statisticsPictureBox StatisticsForm", "6 transDataPictureBox TransDataForm" };
            foreach (string[] e in entries.Select(s => s.Split(' ')))
            {
                Form screen = Open(menu, e[0], e[1], e[2]);
                // the transfer request screen closes with its button; the work screens are left as the harness does
                if (e[2] == "TransRequestForm") Device.Click(screen, "closePictureBox");
                else Device.Ui(() => screen.DialogResult = DialogResult.Cancel);
                WaitClosed(screen);
                // Once the screen closes, the menu's main panel must be visible again.
                Assert.True(Device.Ui(() => ((Control)Device.Get(menu, "mainPanel")).Visible));
            }

            // positions 1, 2 and 4 "0", position 10 "6": purchase, product change, sales report and sale refused
            menu = Login("10010111146");
            // Each refused entry gives the group, the entry's control and part of the refusal
            // message.
            string[][] refused = { new[] { "2", "notOrderBuyPictureBox", "매입권한이 없습니다" }, new[] { "3", "unitamtPictureBox", "상품변경 권한이 없습니다" },
                new[] { "3", "boxGoodsPictureBox", "상품변경 권한이 없습니다" }, new[] { "3", "inputGoodsPictureBox", "상품등록 권한이 없습니다" },
                new[] { "4", "quickReportPictureBox", "매출조회 권한이 없습니다" }, new[] { "4", "salePictureBox", "판매(POS) 권한이 없습니다" } };
            foreach (string[] r in refused)
            {
                Device.Click(menu, "menu" + r[0] + "PictureBox");
                Device.Click(menu, r[1]);
                Assert.Contains(r[2], Device.Answer());
                // The last visible form is still the menu, so no work screen opened.
                Assert.Same(menu, Device.Ui(() => Application.OpenForms.Cast<Form>().Last(f => f.Visible)));
                // Leaves the group so that the next group button can be clicked.
                Device.Click(menu, "previousPictureBox");
            }
            Device.Stop();
        }

        [Fact]
        public void Sales_report_shows_QUICK_REPORT()
        {
            // gubun 00 report time; 01 day: date, sales, customers, profit %; 02 best goods; 03 hours; 04 payments today/yesterday; 05 classes
            Form menu = Login("1111111114", new[] { "QUICK_REPORT.txt",
                Device.Row("00", "20240105 1530", "", "", "", "", ""),
                Device.Row("01", "20240105", "1500000", "120", "25", "", ""), Device.Row("01", "20240104", "3000000", "200", "20", "", ""),
                Device.Row("02", "8801234567890", "사과", "50000", "30", "", ""), Device.Row("02", "8809876543210", "배", "40000", "10", "", ""),
                Device.Row("03", "10", "100000", "5", "200000", "8", "25000"),
                Device.Row("04", "", "700000", "800000", "0", "0", "0"), Device.Row("04", "", "1000000", "2000000", "0", "0", "0"),
                Device.Row("05", "01", "식품", "900000", "22", "60", "") });
            // The label helper reads a custom label's UserText on the UI thread. The table helper
            // fetches a DataTable field, whose rows are then read inside Device.Ui.
            Form report = Open(menu, "4", "quickReportPictureBox", "QuickReportForm");
            Func<string, string> label = name => Device.Ui(() => ((DataGridCustomColumns.UserControlLabel)Device.Get(report, name)).UserText);
            Func<string, System.Data.DataTable> table = name => (System.Data.DataTable)Device.Get(report, name);
            // The 00 row's "20240105 1530" is shown as "2024.01.05 15:30".
            Assert.Equal("2024.01.05 15:30", label("todayUserControlLabel"));
            // Amounts get thousands separators, and the profit field gains a % sign.
            Assert.Equal("1,500,000", label("basicSale01UserControlLabel"));
            Assert.Equal("120", label("basicPerson01UserControlLabel"));
            Assert.Equal("25%", label("basicProfit01UserControlLabel"));
            Assert.Equal("3,000,000", label("basicSale02UserControlLabel"));
            // There is no third 01 row, so the third day's label stays empty.
            Assert.Equal("", label("basicSale03UserControlLabel"));
            // The bar is measured for the 1,500,000 day against the 3,000,000 day.
            Assert.Equal(30, Device.Ui(() => ((Control)Device.Get(report, "bar08UserControlLabel")).Height));    // half the best day
            // The first 02 row gets rank 1, with its name and its amount as a number.
            Assert.Equal(new object[] { 1, "사과", 50000 }, Device.Ui(() => { var r = table("rankDataTable").Rows[0]; return new[] { r["rank"], r["nmGoods"], r["amtSale"] }; }));
            // The first 04 row's today and yesterday amounts, 700000 and 1000000, become numbers
            // after the payment-kind name.
            Assert.Equal(new object[] { "신용카드", 700000, 1000000 }, Device.Ui(() => table("payKindDataTable").Rows[0].ItemArray));
            // 25000, the 03 row's last field, is today's amount per customer for that hour.
            Assert.Equal(25000, Device.Ui(() => table("hourDataTable").Rows[0]["todayUnitamtPerson"]));
            // The class code is put in brackets before the class name.
            Assert.Equal("[01]식품", Device.Ui(() => table("classDataTable").Rows[0]["nmClass"]));
            Device.Click(report, "closePictureBox");
            WaitClosed(report);

            // a line short of fields: the screen says the file can't be read and closes
            File.WriteAllText(Path.Combine(Device.Db, "QUICK_REPORT.txt"), Device.Row("00", "20240105 1530") + "\n");
            Device.Click(menu, "menu4PictureBox");
            Device.Click(menu, "quickReportPictureBox");
            Assert.Contains("속보 txt파일을 읽어올 수 없습니다", Device.Answer());
            // After the message, the report screen closes by itself.
            Device.Until(() => !Device.IsOpen<QuickReportForm>());
            Device.Stop();
        }

        [Fact]
        public void Pending_work_counts_and_delete()
        {
            // STATISTICS.txt gives each kind of pending work its time, and the NEW_ files hold the
            // pending lines that are counted.
            Form menu = Login("1111111114",
                new[] { "STATISTICS.txt", Device.Row("신규상품", "", "1", "2024.01.05 09:00"), Device.Row("발주요청", "", "2", "2024.01.05 10:00"),
                    Device.Row("매입등록", "1", "3", "2024.01.05 11:00") },
                new[] { "NEW_INPUTGOODS.txt", "1" }, new[] { "NEW_ORDER_REQUEST.txt", "1", "2" }, new[] { "NEW_BUY_H.0001.txt", "1" }, new[] { "NEW_BUY_D.0001.txt", "1", "2", "3" });
            Form form = Open(menu, "6", "statisticsPictureBox", "StatisticsForm");
            Func<string, string> label = name => Device.Ui(() => ((DataGridCustomColumns.UserControlLabel)Device.Get(form, name)).UserText);
            Assert.Equal("1건", label("inputGoodsUserControlLabel"));
            Assert.Equal("2건", label("orderUserControlLabel"));
            // 1/3 matches one NEW_BUY_H line against three NEW_BUY_D lines.
            Assert.Equal("1/3건", label("buyUserControlLabel"));
            // The order time 2024.01.05 10:00 is shown as MM.dd HH:mm.
            Assert.Equal("01.05 10:00 이후", Device.Text(form, "orderLabel"));

            // nothing ticked; new goods alone while other work that may use them is pending
            Device.Click(form, "deletePictureBox");
            // Delete with nothing ticked only warns.
            Assert.Contains("체크된 자료가 없습니다", Device.Answer());
            Set(form, "inputGoodsCheckBox", true);
            Device.Click(form, "deletePictureBox");
            Device.Answer(DialogResult.Yes);
            // After the Yes, new goods are refused while order and purchase work is pending, and
            // the file keeps its one line.
            Assert.Contains("신규상품을 삭제하려면", Device.Answer());
            Assert.Single(Device.DbFile("NEW_INPUTGOODS.txt"));

            Set(form, "inputGoodsCheckBox", false);
            Set(form, "orderCheckBox", true);
            // Ticking both order and purchase, with new goods unticked, lets the delete go
            // through.
            Set(form, "buyCheckBox", true);
            Device.Click(form, "deletePictureBox");
            Assert.Contains("삭제 하시겠습니까", Device.Answer(DialogResult.Yes));
            Assert.Contains("정상적으로 삭제", Device.Answer(DialogResult.Yes));
            WaitClosed(form);
            // The purchase files are removed, the order request file is left empty, and new goods
            // are untouched.
            Assert.Empty(Directory.GetFiles(Device.Db, "NEW_BUY_*"));
            Assert.Empty(Device.DbFile("NEW_ORDER_REQUEST.txt"));
            Assert.Single(Device.DbFile("NEW_INPUTGOODS.txt"));

            // Reopened, the counts show what remains: one new-goods line and nothing for orders or
            // purchases.
            form = Open(menu, "6", "statisticsPictureBox", "StatisticsForm");
            Assert.Equal("1건", label("inputGoodsUserControlLabel"));
            Assert.Equal("0건", label("orderUserControlLabel"));
            Assert.Equal("0/0건", label("buyUserControlLabel"));
            Device.Stop();
        }
    }
}
