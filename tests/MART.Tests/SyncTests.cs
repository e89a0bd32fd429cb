/*
 * Drives the PDA transfer screen against a running store server and its database, checking both
 * upload and download. Each test seeds the DB with StoreServer.Query and the device's local files
 * through Device.Start, logs in with Open, and runs Transfer. Transfer sets the form's private
 * flags by reflection, then sends the start command over a new connection. Results are read from
 * the device's data files through Field and Device.DbFile and from the DB through queries. Each
 * test ends with Device.Stop, and the first test's second download relies on the timestamp its
 * first download wrote to STATISTICS.txt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    // TransDataForm (전송) against MART_PDA_SERVER started from its folder (window PDA_01, port 4000) and the store DB.
    public class SyncTests : IClassFixture<StoreServer>
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the server is reset before each one and
        /// the COUNT(*) checks never see rows left over from another test.
        /// </summary>
        public SyncTests() { StoreServer.Reset(); }

        static void Set(object o, string field, object value)
        {
            // Writes a private instance field by name. A misspelled or renamed field makes
            // GetField return null and SetValue throw, so a change to TransDataForm's field names
            // shows up here as an exception.
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        // Logs in (settings password 4171 needs no staff file), opens the transfer screen from the menu.
        static Form Open(string id = "000001", string pw = "4171", bool trans = true)
        {
            // With trans false, the menu form is returned without opening the transfer screen, so
            // a test can go on to a different screen.
            Form menu = Device.Login(id, pw);
            if (!trans) return menu;
            Device.Click(menu, "transDataPictureBox");
            return Device.Screen<TransDataForm>();
        }

        // What transStart does once past its device check (an uncertified PDA never passes it, as the
        // download test shows): every category on, sales and the two downloads as their boxes say,
        // then [START] on a new connection. Returns the first message shown.
        static string Transfer(Form f, string fixDateTime)
        {
            // All flags are set together before startConnect, because the transfer reads them only
            // once the start command arrives.
            Device.Ui(() =>
            {
                foreach (string flag in new[] { "upInputGoodsCheck", "upOrderCheck", "upUnitamtCheck", "upSilsaCheck", "upBuyCheck", "upBoxGoodsCheck", "upSpcRequestCheck", "upBarcodeCheck" })
                    Set(f, flag, true);
                // Each pair is a form flag and the checkbox whose current Checked value it copies,
                // so sales and the two downloads follow whatever the screen shows.
                foreach (string[] box in new[] { new[] { "upSaleCheck", "downSaleCheckBox" }, new[] { "downGoodsCheck", "downGoodsCheckBox" }, new[] { "downSilsaCheck", "downSilsaCheckBox" } })
                    Set(f, box[0], ((CheckBox)Device.Get(f, box[1])).Checked);
                Set(f, "transGubun", "[UPLOAD]");
                // The first test passes the timestamp saved after a full download, and only goods
                // changed since then come back.
                Set(f, "fixDateTime", fixDateTime);
                Set(f, "startDateTime", DateTime.Now);
            });
            Device.Call(f, "startConnect");
            // startConnect must run first, because sendData uses the connection it opens.
            Device.Call(f, "sendData", "[START][NOPDA]90");
            // Returns the text of the first dialog, answered OK; the tests read any later dialogs
            // with further Answer calls.
            return Device.Answer(DialogResult.OK, 60);
        }

        const string Snack = "8801043014809", Cola = "8801094013004";
        /// <summary>
        /// These timestamps are static, so they are fixed once for the class and shared by every
        /// test as the registration times in seeded rows.
        /// </summary>
        static readonly string Today = StoreServer.Today, Now12 = DateTime.Now.ToString("yyyyMMddHHmm"), Now14 = DateTime.Now.ToString("yyyyMMddHHmmss");

        /// <summary>
        /// Splits one line of a device data file on '†' and returns a zero-based field, e.g.
        /// Field("MS_SPC_H.txt", 0, 3) is the fourth field of the first line.
        /// </summary>
        static string Field(string file, int line, int field) { return Device.DbFile(file)[line].Split('†')[field]; }

        [Fact]
        public void Download_fills_the_local_files_then_only_changed_goods_and_a_DB_staff_member_finds_them()
        {
            string log = Path.Combine(Run.TempDir("sync-download"), "stub.log");
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            StoreServer.Query("INSERT INTO MS_SAWON (CD_STORE, CD_SAWON, NM_SAWON, NO_PASSWORD, YN_USE, EMP_WORK, YN_AUTHORITY) VALUES ('0001', '000007', '김직원', '3A363E2D', 'Y', '1111111114', 'Y');" +
                "UPDATE MS_STORE SET YMD_SILSA = '" + Today + "' WHERE CD_STORE = '0001';" +
                "INSERT INTO SL_SILSA (CD_STORE, YM_SILSA, CD_WAREHOUSE, CD_GOODS, QTY_STOCK, YN_SILSA) VALUES ('0001', '" + Today.Substring(0, 6) + "', '001', '" + Snack + "', 45, 'N')");
            StoreServer.ManyGoods();
            var settings = new Dictionary<string, string> { { "CD_STORE", "0001" }, { "PDA_GUBUN", "3" }, { "SALE_MEMBER", "0" } };
            Device.Start(settings);
            Form f = Open();
            Device.Click(f, "transPictureBox");
            // Clicking the transfer button stops at the device check, which is why Transfer calls
            // the private steps directly.
            Assert.Contains("인증되지 않은 PDA", Device.Answer(DialogResult.No));
            // a port setting that is no number: the connection failure message
            string xml = Path.Combine(Device.Dir, "Configure.xml");
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<SOCKET_PORT>4000<", "<SOCKET_PORT><"));
            Device.Call(f, "startConnect");
            Assert.Contains("통신연결 실패", Device.Answer());
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<SOCKET_PORT><", "<SOCKET_PORT>4000<"));
            Assert.Contains("전송이 완료되었습니다", Transfer(f, ""));
            Assert.Contains("SetSystemTime " + DateTime.UtcNow.ToString("yyyy-MM-dd HH"), File.ReadAllText(log));
            Assert.Equal("새우깡 특가", Field("MS_SPC_H.txt", 0, 3));
            // Each pair is a file and its expected line count; an empty count only requires more
            // than 30 lines. The failure message carries the file name and its actual count.
            foreach (string[] file in new[] { new[] { "MS_CODE", "7" }, new[] { "MS_STORE", "2" }, new[] { "MS_TRD", "2" }, new[] { "MS_MEMBER", "3" }, new[] { "MS_SAWON", "2" },
                new[] { "SL_ORDER_H", "1" }, new[] { "SL_ORDER_D", "1" }, new[] { "MS_SPC_D", "1" }, new[] { "MS_GOODSCLASS", "4" }, new[] { "MS_GOODSPOSITION", "2" }, new[] { "QUICK_REPORT", "" } })
                Assert.True(file[1] == "" ? Device.DbFile(file[0] + ".txt").Length > 30 : Device.DbFile(file[0] + ".txt").Length == int.Parse(file[1]), file[0] + Device.DbFile(file[0] + ".txt").Length);
            // The goods file is named after its first and last code; field 4 of its first line
            // holds Snack's price before the later update.
            Assert.Equal("1200", Field("MS_GOODS_" + Snack + "0-" + Cola + "0.txt", 0, 4));
            Assert.Equal(1000, Device.DbFile("MS_GOODS_" + Snack + "0-" + Cola + "0.txt").Length);
            // Field 4 here is the 45 that the SL_SILSA row above inserted as QTY_STOCK.
            Assert.Equal("45.00", Field("SILSA_GOODS_" + Snack + "0-" + Snack + "0.txt", 0, 4));

            // the next transfer the same day: only the goods changed since the full download
            StoreServer.Query("UPDATE MS_GOODS SET PR_SALE = 1300, DT_CHANGE = now() + interval '1 minute' WHERE CD_GOODS = '" + Snack + "'");
            // The full-download time is field 2 of the STATISTICS.txt line that starts with that
            // label.
            Assert.Contains("전송이 완료되었습니다", Transfer(f, Device.DbFile("STATISTICS.txt").First(l => l.StartsWith("전체받기최종일시")).Split('†')[2]));
            Assert.Single(Device.DbFile("MS_GOODS_SIMPLE_" + Snack + "0-" + Snack + "0.txt"));
            // the device started again on its downloaded files: a staff member of the DB logs in and finds the changed price
            Device.Start(settings, Directory.GetFiles(Device.Db).Select(p => new[] { Path.GetFileName(p) }.Concat(File.ReadAllLines(p)).ToArray()).ToArray());

            // Staff member 000007 exists only in the DB rows inserted at the start, so a
            // successful login shows the downloaded staff file is used.
            Form menu = Open("000007", "1234", false);
            Device.Click(menu, "menu3PictureBox");
            Device.Click(menu, "unitamtPictureBox");
            Form unitamt = Device.Screen<UnitamtForm>();
            Device.Scan(Snack);
            Assert.Equal("새우깡 1,300", Device.Text(unitamt, "goodsNameTextBox") + " " + Device.Text(unitamt, "prSaleTextBox"));
            Device.Stop();
        }

        static readonly string NowText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// The file name joins the store, the date and "0001", so BuyD's file with the same key
        /// pairs with this header.
        /// </summary>
        static string[] BuyH(string ymd) { return new[] { "NEW_BUY_H.0001" + ymd + "0001.txt", Device.Row("0001", ymd, "0001", "0", "000001", "001", "0", "909", "9091", "0", "8000", "10000", "0", "", "", "0001", NowText, "90", "0", "0", "150", "0") }; }
        static string[] BuyD(string ymd) { return new[] { "NEW_BUY_D.0001" + ymd + "0001.txt", Device.Row("0001", ymd, "0001", Snack, "새우깡", "N", "1000", "909.09", "10", "0", "909", "9091", "0", "10000", "1300", "봉", "1", "10", "800", "0", "150", "0", "0", "", ""),
            Device.Row("0001", ymd, "0001", Cola, "코카콜라", "N", "1500", "1363.64", "2", "0", "272", "2728", "0", "3000", "2500", "병", "1", "0", "0", "0", "0", "0", "0", "", "") }; }
        static string[] SaleH(string ymd) { return new[] { "NEW_SALE_H.txt", Device.Row("0001", ymd, "90", "0001", "S", "5100", "3200", "0", "0", "5100", "0", "0", "0", "0", "0", "0", "0", "0", "4636", "464", "0", "0000000001", "0001", NowText, NowText, "") }; }
        static string[] SaleD(string ymd) { return new[] { "NEW_SALE_D.0001" + ymd + "900001.txt",
            Device.Row("0001", ymd, "90", "0001", "1", "S", Snack, "새우깡", "", "2", "1300", "1300", "850", "850", "2600", "1700", "0", "0", "0", "0", "0", "0", "0", "봉", "1", "236", "0", "0", "0101", "", "0", "Y", "N", "N"),
            Device.Row("0001", ymd, "90", "0001", "2", "S", Cola, "코카콜라", "", "1", "2500", "2500", "1500", "1500", "2500", "1500", "0", "0", "0", "0", "0", "0", "0", "병", "1", "227", "0", "0", "0101", "", "0", "Y", "N", "N") }; }

        [Fact]
        public void Upload_sends_the_saved_work_to_the_DB_clears_the_local_files_and_shows_the_servers_notes()
        {
            string[] kinds = { "신규상품", "발주요청", "단가변경", "재고실사", "매입등록", "판매등록", "박스상품", "행사요청", "바코드택" };
            Device.Start(new Dictionary<string, string> { { "CD_STORE", "0001" } },
                new[] { "NEW_INPUTGOODS.txt", Device.Row("0001", "8809999000011", "신상품", "500g", "1000", "1500", "33.33", "1", "0001", Now12, "0101", "000001", "010101"),
                    Device.Row("0001", "8809999000028", "신상품2", "", "700", "1000", "30", "0", "0001", Now12, "", "000002", "02") },
                new[] { "NEW_ORDER_REQUEST.txt", Device.Row("0001", "1", Snack, "새우깡", "봉", "3", "800", "1200", "0001", Now14), Device.Row("0001", "1", Cola, "코카콜라", "병", "5", "1500", "2500", "0001", Now14) },
                new[] { "NEW_UNITAMT.txt", Device.Row("0001", Snack, "새우깡", "봉", "1300", "850", "34.62", "20", "1", "0001", Now12, "0101", "000001", "농심대리점", "010101", "N"),
                    Device.Row("0001", Cola, "코카콜라", "병", "2600", "1500", "42.31", "5", "1", "0001", Now12, "0101", "000002", "코카콜라", "02", "N") },
                new[] { "NEW_SILSA.txt", Device.Row("0001", Today.Substring(0, 6), "001", Snack, "새우깡", "봉", "1200", "800", "45", "40", "-5", "0001", Now14, Today) },
                BuyH(Today), BuyD(Today), SaleH(Today), SaleD(Today),
                new[] { "NEW_BOXGOODS.txt", Device.Row("0001", "8809999000011", "", Snack, "", "", "12", "0001", Now12), Device.Row("0001", "8809999000028", "", Cola, "", "", "6", "0001", Now12) },
                new[] { "NEW_SPC_REQUEST.txt", Device.Row("0001", "0", Snack, "새우깡", "1000", "0001", Now14, "90"), Device.Row("0001", "0", Cola, "코카콜라", "2000", "0001", Now14, "90") },
                new[] { "NEW_BARCODE_REQUEST.txt", Device.Row("0001", "1", "001", "0001", Today, Snack, "새우깡", "3", Now14, "90"), Device.Row("0001", "1", "001", "0001", Today, Cola, "코카콜라", "1", Now14, "90") },
                new[] { "STATISTICS.txt" }.Concat(kinds.Select(k => Device.Row(k, "1", "2", ""))).ToArray());
            // The sign image is named after the sale's key. The upload stores it in
            // SL_SALE_H.TRUST_SIGN_IMAGE, which is checked through the "GIF8" header bytes, and
            // removes the file.
            Directory.CreateDirectory(Device.Db + "/SignImages");
            using (var sign = new System.Drawing.Bitmap(120, 60))
            {
                System.Drawing.Graphics.FromImage(sign).DrawLine(System.Drawing.Pens.Black, 5, 5, 110, 50);
                sign.Save(Device.Db + "/SignImages/0001" + Today + "900001.gif", System.Drawing.Imaging.ImageFormat.Gif);
            }
            Form f = Open();
            string notes = Transfer(f, "");
            // The server's notes come before the completion message, and the next Answer call
            // reads that message.
            Assert.Contains("실사 준비가 안되었습니다", notes);
            Assert.Contains("전송이 완료되었습니다", Device.Answer(DialogResult.OK, 60));
            // In order: 2 new goods, Cola's price 2600 from the unitamt row, QTY_NEPUM 6 from the
            // second box row, 2 order requests, 0 stock-taking temp rows, 2 buy details, 2 sale
            // details, 2 special-sale requests, and print quantity 3 + 1 = 4 from the barcode
            // rows.
            Assert.Equal("2 2600 6 2 0 2 2 2 4", string.Join(" ", StoreServer.Query("SELECT (SELECT COUNT(*) FROM MS_GOODS WHERE CD_GOODS LIKE '880999900%'), " +
                "(SELECT PR_SALE FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '" + Cola + "'), (SELECT QTY_NEPUM FROM MS_GOODS WHERE CD_GOODS = '8809999000028'), " +
                "(SELECT COUNT(*) FROM SL_ORDER_REQUEST), (SELECT COUNT(*) FROM SL_SILSA_TEMP), (SELECT COUNT(*) FROM SL_BUY_D), (SELECT COUNT(*) FROM SL_SALE_D), " +
                "(SELECT COUNT(*) FROM MS_SPC_TEMP), (SELECT SUM(QTY_PRINT) FROM MS_PRINT_TEMP)").Rows[0].ItemArray));
            Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString((byte[])StoreServer.Query("SELECT TRUST_SIGN_IMAGE FROM SL_SALE_H").Rows[0][0], 0, 4));
            // Every NEW_ file and every sign image must be gone once the upload succeeds.
            Assert.Empty(Directory.GetFiles(Device.Db, "NEW_*").Concat(Directory.GetFiles(Device.Db + "/SignImages")));
            Assert.All(kinds, k => Assert.Contains(Device.Row(k, "", "0"), string.Join("\n", Device.DbFile("STATISTICS.txt"))));
            Device.Stop();
        }

        [Fact]
        public void Purchases_and_sales_in_closed_months_reopen_them_and_warn_of_both()
        {
            // m1 and m2 are one and two months before today, and both are closed for Snack.
            // Purchases are dated the 15th of m1 and sales the 15th of m2.
            string m1 = DateTime.Today.AddMonths(-1).ToString("yyyyMM"), m2 = DateTime.Today.AddMonths(-2).ToString("yyyyMM");
            StoreServer.Query("INSERT INTO SL_STOCK_MONTH (CD_STORE, YM_STOCK, CD_GOODS, QTY_BASE, YN_CLOSE) VALUES ('0001', '" + m1 + "', '" + Snack + "', 50, 'Y'), ('0001', '" + m2 + "', '" + Snack + "', 50, 'Y')");
            Device.Start(new Dictionary<string, string> { { "CD_STORE", "0001" } }, BuyH(m1 + "15"), BuyD(m1 + "15"), SaleH(m2 + "15"), SaleD(m2 + "15"));
            Assert.Contains("마감된 월에 [매입/판매]자료가 입력되었습니다", Transfer(Open(), ""));
            Assert.Contains("전송이 완료되었습니다", Device.Answer(DialogResult.OK, 60));
            // Both sets of details are still saved, and the m2 month reads YN_CLOSE 'N'
            // afterwards.
            Assert.Equal("2 2 N", string.Join(" ", StoreServer.Query("SELECT (SELECT COUNT(*) FROM SL_BUY_D), (SELECT COUNT(*) FROM SL_SALE_D), (SELECT YN_CLOSE FROM SL_STOCK_MONTH WHERE YM_STOCK = '" + m2 + "')").Rows[0].ItemArray));
            // Kind '60' codes record each affected month with the data's date, ordered by CD_CODE
            // so that m1 comes first.
            Assert.Equal(new[] { m1 + " " + m1 + "15", m2 + " " + m2 + "15" }, StoreServer.Query("SELECT NM_CODE1 + ' ' + NM_CODE3 FROM MS_CODE WHERE CD_KIND = '60' ORDER BY CD_CODE").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Device.Stop();
        }

        [Fact]
        public void A_stock_taking_in_progress_keeps_purchases_back_and_a_row_the_DB_refuses_shows_the_DBs_message()
        {
            // YMD_SILSA set to today puts the store in stock-taking, which holds the purchases
            // back.
            StoreServer.Query("UPDATE MS_STORE SET YMD_SILSA = '" + Today + "' WHERE CD_STORE = '0001'");
            Device.Start(new Dictionary<string, string> { { "CD_STORE", "0001" } }, BuyH(Today), BuyD(Today),
                new[] { "NEW_BOXGOODS.txt", Device.Row("0001", Cola, "", Snack, "", "", "12", "0001", Now12), Device.Row("0001", Snack, "", Cola, "", "", "abc", "0001", Now12) });
            Assert.Contains("실사도중에는 매입을 저장 할 수 없습니다", Transfer(Open(), ""));
            string error = Device.Answer(DialogResult.OK, 60);
            Assert.Contains("서버오류!!", error);
            Assert.Contains("[BOXGOODS]invalid input syntax", error);
            // Held-back and refused rows stay in the local files with 1, 2 and 2 lines, unlike a
            // successful upload, which deletes them.
            Assert.Equal(new[] { 1, 2, 2 }, new[] { "NEW_BUY_H.0001" + Today + "0001.txt", "NEW_BUY_D.0001" + Today + "0001.txt", "NEW_BOXGOODS.txt" }.Select(n => Device.DbFile(n).Length));
            // No buy header reached the DB, and Cola's QTY_NEPUM reads 1.
            Assert.Equal("0 1", string.Join(" ", StoreServer.Query("SELECT (SELECT COUNT(*) FROM SL_BUY_H), (SELECT QTY_NEPUM FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '" + Cola + "')").Rows[0].ItemArray));
            Device.Stop();
        }
    }
}
