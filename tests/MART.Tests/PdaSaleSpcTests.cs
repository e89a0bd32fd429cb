/*
 * Drives the sale, promotion request and promotion check screens with the Device harness and
 * checks the files they write. Login<T> seeds a staff member, a store row, one supplier and the
 * goods master from Master, signs in, opens the given menu panel and entry, and returns the typed
 * screen. Goods builds 33-field rows that can link one barcode to another, and Column, Label, Pick
 * and Sign read back, set combos, or draw a pen stroke. Each test answers its dialogs in order and
 * ends with Device.Stop.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    /// <summary>Sale / return to a member, promotion request and promotion check on the local files (mode 0).</summary>
    public class PdaSaleSpcTests
    {
        /// <summary>
        /// Unknown is kept out of every master so that scanning it raises the unregistered-goods
        /// prompt.
        /// </summary>
        const string Cola = "8801000000011", Cider = "8801000000028", Unknown = "8809999999999";

        // MS_GOODS: cdStore, cdGoods, nmGoods, dsGoods, prSale, dsTax, dsStock, nmUnit, cdTrdpl, prBuy, qtySafety, cdClass, nmSpec, ...
        // 24 cdGoodsT, 26 ynLink, 27 cdGoodsL, 28-32 prSaleTrd1-5 (PDA kind 3)
        static string Goods(string code, string name, string price, string link = "", string linkTo = "")
        {
            // The layout has 33 fields, because the trade-price columns 28–32 must exist for PDA
            // kind 3.
            string[] f = Enumerable.Repeat("", 33).ToArray();
            f[0] = "001"; f[1] = code; f[2] = name; f[3] = "N"; f[4] = price; f[5] = "1"; f[7] = "EA"; f[8] = "T01";
            f[9] = "1000"; f[11] = "C01"; f[12] = "500ml"; f[21] = "Y"; f[22] = "N"; f[23] = "N";
            // A linked row marks ynLink and names its target. In the sale test, scanning the
            // single-can barcode saves a line for Cider, not for itself.
            f[24] = link == "" ? "" : "T" + linkTo; f[26] = link; f[27] = linkTo;
            // Every trade price equals the base price, so a member of any grade pays the same as
            // the list price here.
            for (int i = 28; i < 33; i++) f[i] = price;
            return Device.Row(f);
        }

        static string[] Master(params string[] extra)
        {
            // Cola at 1500 and Cider at 1200 are always present, and each test appends its own
            // goods.
            return new[] { "MS_GOODS_00000000000000-99999999999999.txt", Goods(Cola, "콜라", "1500"), Goods(Cider, "사이다", "1200") }.Concat(extra).ToArray();
        }

        static T Login<T>(string panel, string entry, Dictionary<string, string> settings, params string[][] files) where T : Form
        {
            string sawon = Device.Row("001", "000001", "홍길동", Device.Encrypt("1234"), "", "", "", "Y", "", "", "", "", "", "", "", "", "0000000004", "Y", "1");
            // The store row is store code, 39 blanks, a 200-character field and 9 blanks, giving
            // 50 fields.
            string store = Device.Row(new[] { "001" }.Concat(Enumerable.Repeat("", 39)).Concat(new[] { new string('0', 200) }).Concat(Enumerable.Repeat("", 9)).ToArray());
            Device.Start(settings, files.Concat(new[] { new[] { "MS_SAWON.txt", sawon }, new[] { "MS_STORE.txt", store },
                new[] { "MS_TRD.txt", Device.Row("001", "T01", "대한음료", "", "", "", "", "") } }).ToArray());
            // After sign-in the menu panel is clicked before its entry, because the entry icon
            // sits on that panel.
            Form menu = Device.Login("000001", "1234");
            Device.Click(menu, panel);
            Device.Click(menu, entry);
            return Device.Screen<T>();
        }

        static string[] Column(string file, int column)
        {
            // Returns one '†'-separated column of every stored line.
            return Device.DbFile(file).Select(l => l.Split('†')[column]).ToArray();
        }

        [Fact]
        public void Promotion_request_saves_scanned_and_typed_goods_and_a_delete_outlives_close()
        {
            SpcRequestForm f = Login<SpcRequestForm>("menu5PictureBox", "spcPictureBox", null, Master());
            // Saving before any goods have been looked up is refused.
            Device.Click(f, "savePictureBox");
            Assert.Contains("상품조회를 먼저", Device.Answer());
            Device.Scan(Unknown);
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.No));
            Device.Scan(Cola);
            Assert.Equal("콜라", Device.Text(f, "goodsNameTextBox"));
            Assert.Equal("대한음료", Label(f, "trdUserControlLabel"));
            // Enter in the price box is the only step before the next barcode, yet the file ends
            // up holding Cola at 1000, so this Enter commits the Cola line.
            Device.Type(f, "prSaleTextBox", "1,000");
            Device.Key(f, "prSaleTextBox", Keys.Enter);
            Device.Type(f, "barcodeTextBox", Cider);
            Device.Key(f, "barcodeTextBox", Keys.Enter);
            Device.Type(f, "prSaleTextBox", "900");
            Device.Click(f, "savePictureBox");
            // Closing is confirmed, and the file then holds two rows, each as barcode/price, with
            // the comma removed from "1,000".
            Device.Click(f, "closePictureBox");
            Assert.Contains("창을 닫으", Device.Answer(DialogResult.Yes));
            Assert.Equal(new[] { Cola + "/1000", Cider + "/900" }, Device.DbFile("NEW_SPC_REQUEST.txt").Select(l => l.Split('†')[2] + "/" + l.Split('†')[4]));
            Assert.Equal("/2", Device.Statistics("행사요청"));

            MenuForm menu = Device.Screen<MenuForm>();
            Device.Click(menu, "menu5PictureBox");
            Device.Click(menu, "spcPictureBox");
            f = Device.Screen<SpcRequestForm>();
            // A second session: the stored price comes back with a thousands separator, and a
            // delete followed only by close removes that row.
            Device.Type(f, "barcodeTextBox", Cola);
            Device.Key(f, "barcodeTextBox", Keys.Enter);
            Assert.Equal("1,000", Device.Text(f, "prSaleTextBox"));
            Device.Click(f, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(f, "closePictureBox");
            Assert.Contains("창을 닫으", Device.Answer(DialogResult.Yes));
            Assert.Equal(new[] { Cider }, Column("NEW_SPC_REQUEST.txt", 2));
            Assert.Equal("/1", Device.Statistics("행사요청"));
            Device.Stop();
        }

        /// <summary>A pen stroke on the signature pad, dragged with the X mouse.</summary>
        static void Sign(Form f, string pad)
        {
            // Converts a point inside the pad to screen coordinates on the UI thread, because
            // xdotool moves the real X pointer.
            System.Drawing.Point p = Device.Ui(() => Device.Control(f, pad).PointToScreen(new System.Drawing.Point(20, 30)));
            // Draws a V from the start point, down by (60, 40) and back up to the start height 120
            // to the right, with button 1 held down the whole time.
            System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 mousemove {2} {3} mousemove {4} {1} mouseup 1", p.X, p.Y, p.X + 60, p.Y + 40, p.X + 120)).WaitForExit();
            // Gives the pad time to take in the mouse events before the test clicks OK.
            System.Threading.Thread.Sleep(300);
        }

        static void Pick(Form f, string combo, int index)
        {
            // Sets the combo's index through Device.Post instead of Device.Ui.
            Device.Post(() => ((ComboBox)Device.Control(f, combo)).SelectedIndex = index);
        }

        [Fact]
        public void Sale_to_a_member_with_signature_and_a_return_are_saved_and_the_return_deleted()
        {
            const string Linked = "8801000000042", Juice = "8801000000035";
            // A code row of 34 fields.
            string code = Device.Row(new[] { "001", "01", "90", "90" }.Concat(Enumerable.Repeat("", 30)).ToArray());
            SaleForm f = Login<SaleForm>("menu4PictureBox", "salePictureBox", new Dictionary<string, string> { { "PDA_GUBUN", "3" } },
                Master(Goods(Linked, "사이다 낱개", "1300", "Y", Cider), Goods(Juice, "주스", "2000")), new[] { "MS_CODE.txt", code },
                new[] { "MS_MEMBER.txt", Device.Row("001", "M0001", "김영희", "1", "", "1", "거래처", "010-1234", "", "", "Y", "", "ㄱㅇㅎ", "1"),
                    Device.Row("001", "M0002", "박철수", "1", "", "1", "거래처", "010-5678", "", "", "N", "", "ㅂㅊㅅ", "2") });
            Device.Click(f, "trdSearchPictureBox");
            MemberHelpForm m = Device.Screen<MemberHelpForm>();
            // Four keypad presses, one of them back, leave two initials in the key box. Enter then
            // lists only the member whose initials column starts with them.
            foreach (string key in new[] { "name01", "name14", "nameBack", "name08" }) Device.Click(m, key + "UserControlButton");
            Assert.Equal("ㄱㅇ", Device.Text(m, "keyTextBox"));
            Device.Click(m, "nameEntUserControlButton");
            Assert.Equal(1, Device.Ui(() => ((System.Data.DataTable)Device.Get(m, "listDataTable")).Rows.Count));
            Device.Click(m, "okPictureBox");
            Device.Until(() => Device.Text(f, "trdplComboBox") == "[M0001] 김영희");
            // The member help still exposes the grade it returned, and the sale screen shows that
            // grade's price label.
            Assert.Equal("1", Device.Get(m, "DsClass"));
            Assert.Equal("A등급", Label(f, "dsPriceUserControlLabel"));
            Device.Click(f, "nextPictureBox");
            // A barcode containing letters is refused.
            Device.Type(f, "barcodeTextBox", "12AB");
            Device.Key(f, "barcodeTextBox", Keys.Enter);
            Assert.Contains("숫자로만", Device.Answer());
            Device.Scan(Cola);
            Device.Type(f, "qtySaleTextBox", "2");
            Device.Scan(Unknown);
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.No));
            // The linked barcode is entered, and the saved lines show a Cider line of quantity 1
            // in its place.
            Device.Type(f, "barcodeTextBox", Linked);
            Device.Key(f, "barcodeTextBox", Keys.Enter);
            Device.Scan(Juice);
            // Deleting the selected line names the juice in the confirmation, which leaves Cola ×2
            // and Cider ×1.
            Device.Click(f, "goodsDeletePictureBox");
            Assert.Contains("주스", Device.Answer(DialogResult.Yes));
            Device.Click(f, "completePictureBox");
            SignatureForm s = Device.Screen<SignatureForm>();
            Device.Type(s, "dcReceiptAmtTextBox", "100");
            Device.Click(s, "okPictureBox");
            // OK is refused until the pad has been drawn on.
            Assert.Contains("싸인을 하지 않았습니다", Device.Answer());
            Sign(s, "inkUserControl");
            Device.Click(s, "okPictureBox");
            Assert.Contains("정상적으로 저장", Device.Answer(DialogResult.Yes));
            string ymd = System.DateTime.Today.ToString("yyyyMMdd");
            // Column 6 holds the barcode and column 9 the quantity. The slip key is store, today
            // and a number ending 0001.
            Assert.Equal(new[] { Cola + "/2", Cider + "/1" }, Device.DbFile("NEW_SALE_D.001" + ymd + "900001.txt").Select(l => l.Split('†')[6] + "/" + l.Split('†')[9]));
            // The signature is kept as a GIF named after the same slip key.
            Assert.True(System.IO.File.Exists(Device.Db + "/SignImages/001" + ymd + "900001.gif"));

            // Index 0 clears the member, and the second sale type makes a return. Completing with
            // no goods warns, and No keeps the screen.
            Pick(f, "trdplComboBox", 0);
            Pick(f, "saleGubunComboBox", 1);
            Device.Click(f, "nextPictureBox");
            Device.Click(f, "completePictureBox");
            Assert.Contains("저장할 상품이 없습니다", Device.Answer(DialogResult.No));
            Device.Scan(Cider);
            Device.Click(f, "completePictureBox");
            Device.Click(Device.Screen<SignatureForm>(), "okPictureBox");
            Device.Answer(DialogResult.Yes);
            // header: ... 4 dsSale, 5 amtSale, 7 amtCash, 10 amtTrust, 15 dcReceipt, 21 cdMember
            Assert.Equal(new[] { "0001/S/4200/0/4200/100/M0001", "0002/B/1200/1200/0/0/" }, Device.DbFile("NEW_SALE_H.txt")
                .Select(l => l.Split('†')).Select(h => string.Join("/", h[3], h[4], h[5], h[7], h[10], h[15], h[21])));
            // Two slips: the sale (3000 + 1200 = 4200 on credit, less a 100 discount) and the
            // return (1200 in cash). Together they have three lines.
            Assert.Equal("2/3", Device.Statistics("판매등록"));

            // The member is cleared again and index 1 picks the stored return, which next flags as
            // already returned. Deleting it all removes that slip.
            Pick(f, "trdplComboBox", 0);
            Pick(f, "saleInformationComboBox", 1);
            Device.Click(f, "nextPictureBox");
            Assert.Contains("이미 반품된 전표", Device.Answer(DialogResult.Yes));
            Device.Click(f, "goodsAllDeletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Answer(DialogResult.Yes);
            // Searching by typed name also finds the member.
            Device.Click(f, "trdSearchPictureBox");
            m = Device.Screen<MemberHelpForm>();
            Device.Type(m, "keyTextBox", "김영");
            Device.Click(m, "searchPictureBox");
            Device.Click(m, "okPictureBox");
            Device.Until(() => Device.Text(f, "trdplComboBox") == "[M0001] 김영희");    // the member's slips are listed once the help screen has closed
            Pick(f, "saleInformationComboBox", 1);
            Device.Click(f, "nextPictureBox");
            Assert.Contains("이미 판매된 전표", Device.Answer(DialogResult.Yes));
            // The stored signature is reloaded with its changed flag set, so OK does not ask for a
            // new stroke.
            Device.Click(f, "completePictureBox");
            s = Device.Screen<SignatureForm>();
            Assert.True((bool)Device.Get(Device.Get(s, "inkUserControl"), "changedBool"));
            Device.Click(s, "okPictureBox");    // the stored signature is loaded: no new one asked for
            Device.Answer(DialogResult.Yes);
            Device.Click(f, "closePictureBox");
            Device.Answer(DialogResult.Yes);
            // After close only the sale header remains, with its 4200 total and 100 discount.
            Assert.Equal(new[] { "0001/4200/100" }, Device.DbFile("NEW_SALE_H.txt").Select(l => l.Split('†')).Select(h => h[3] + "/" + h[5] + "/" + h[15]));
            Assert.Equal("1/2", Device.Statistics("판매등록"));
            Device.Stop();
        }

        static string Label(Form f, string name)
        {
            // Reads the UserText of the custom label on the UI thread.
            return Device.Ui(() => ((DataGridCustomColumns.UserControlLabel)Device.Get(f, name)).UserText);
        }

        [Fact]
        public void Promotion_check_shows_a_running_promotion_and_requests_goods_outside_one()
        {
            const string Juice = "8801000000035";
            // The promotion runs over a range that includes today. Its detail prices Cola at 1200
            // on sale, and the class row gives the goods' class name.
            SpcOkForm f = Login<SpcOkForm>("menu5PictureBox", "spcOkPictureBox", null, Master(Goods(Juice, "주스", "2000")),
                new[] { "MS_SPC_H.txt", Device.Row("001", "0", "S001", "여름행사", "0", "20000101", "20991231", "1010100", "0900", "1800", "", "") },
                new[] { "MS_SPC_D.txt", Device.Row("001", "0", "S001", Cola, "900", "1200", "0", "0", "0", "0", "0") },
                new[] { "MS_GOODSCLASS.txt", Device.Row("001", "C01", "음료", "식품>음료") });
            Device.Scan(Cola);
            // The status shows the promotion as running, and the labels show its name, its
            // weekdays, the price before the promotion and the class name.
            Assert.Equal("행사 진행중!!", Device.Text(f, "statusLabel"));
            // The day flags 1010100 map to the three-weekday label, one weekday per 1.
            Assert.Equal(new[] { "여름행사", "월수금", "1,500", "음료" }, new[] { Label(f, "nmSpcUserControlLabel"), Label(f, "weeklyUserControlLabel"), Label(f, "beforePrSaleUserControlLabel"), Label(f, "goodsClassUserControlLabel") });
            Assert.Equal("1,200", Device.Text(f, "prSaleTextBox"));
            Device.Scan(Unknown);
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.No));
            Device.Type(f, "barcodeTextBox", Cider);
            Device.Key(f, "barcodeTextBox", Keys.Enter);
            Assert.Equal("행사상품 아님!!", Device.Text(f, "statusLabel"));
            // A zero price is refused before any save prompt.
            Device.Type(f, "prSaleTextBox", "0");
            Device.Click(f, "savePictureBox");
            Assert.Contains("0원 보다 커야", Device.Answer());
            Device.Type(f, "prSaleTextBox", "1,000");
            Device.Click(f, "savePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));
            // Juice is saved without a typed price, so its request keeps the master price 2000.
            Device.Scan(Juice);
            Device.Click(f, "savePictureBox");
            Device.Answer(DialogResult.Yes);
            // Rescanning Cider shows that it is already requested, and deleting it here leaves
            // only the juice row in the file.
            Device.Scan(Cider);
            Assert.Equal("이미 행사상품 요청중", Device.Text(f, "statusLabel"));
            Device.Click(f, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(f, "closePictureBox");
            Device.Answer(DialogResult.Yes);
            // Compares the first five fields: store, a 0, the barcode, the name and the price.
            Assert.Equal(new[] { "001†0†" + Juice + "†주스†2000" }, Device.DbFile("NEW_SPC_REQUEST.txt").Select(l => string.Join("†", l.Split('†').Take(5))));
            Assert.Equal("/1", Device.Statistics("행사요청"));
            Device.Stop();
        }
    }
}
