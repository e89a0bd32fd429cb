/*
 * Drives the PDA program's goods screens end to end through Device. Each test restarts the device
 * with master files written as '†'-joined lines, logs in, and opens a screen with two menu clicks.
 * It then scans or types barcodes and answers the message boxes as a user would. Finally it reads
 * the NEW_* files and STATISTICS.txt that the screen wrote. Device.Start wipes the local DB on
 * every Login, so each test sees only the files it passes in, and each test ends with Device.Stop.
 */
using System.Linq;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    // Helpers take Form, not the program's types: xunit reads their signatures before the program is loaded.
    // Goods jobs on the local text-file DB (mode 0): product change, box goods, new product, stock-taking, label print request
    public class PdaGoodsTests
    {
        // MS_GOODS layout (FileDB_MS_GOODS_Search): cdStore, cdGoods, nmGoods, dsGoods, prSale, dsTax, dsStock, nmUnit, cdTrdpl, prBuy,
        // qtySafety, cdClass, nmSpec, ..., qtyStock (16), ..., cdGoodsT (24), qtyNepum (25), ynLink, cdGoodsL
        static string Goods(string code, string name, string prSale, string cdGoodsT = "", string qtyNepum = "1")
        {
            // Fields sit by position: prBuy "800" at index 9, qtyStock "10" at 16, cdGoodsT at 24
            // and qtyNepum at 25. So Goods("8803333333333", ..., "8801111111111", "24") is a box
            // linked to 24 of the cola. The stock-taking test reads the 10 back in qtyStockLabel,
            // and the 800 back in NEW_SILSA.
            return Device.Row("001", code, name, "N", prSale, "1", "1", "EA", "T01", "800", "5", "", "500ml", "0", "", "", "10", "", "", "0",
                "", "Y", "N", "N", cdGoodsT, qtyNepum, "N", "");
        }

        // logged in as 000001 (empWork: every permission), the menu up; the master files as the download writes them
        static Form Login(params string[][] pending)
        {
            // Pending files come first, then the masters; Start writes each array as a file named
            // by its first element, with the remaining elements as lines. The password field holds
            // Encrypt("1234"), so logging in with "1234" matches it. MS_CODE and MS_STORE rows are
            // padded with empty fields to 34 and 50 fields.
            Device.Start(null, pending.Concat(new[] {
                new[] { "MS_SAWON.txt", Device.Row("001", "000001", "홍길동", Device.Encrypt("1234"), "", "", "", "Y", "", "", "", "", "", "", "", "", "1111111114", "Y", "1") },
                new[] { "MS_GOODS_00000000000000-99999999999999.txt", Goods("8801111111111", "콜라", "1000"), Goods("8802222222222", "사이다", "900"),
                    Goods("8803333333333", "콜라 박스", "24000", "8801111111111", "24"), Goods("8804444444444", "사이다 박스", "10800") },
                new[] { "MS_TRD.txt", Device.Row("001", "T01", "음료상사", "B", "0", "", "0", "") },
                new[] { "MS_CODE.txt", Device.Row(new[] { "001", "58", "001", "본창고" }.Concat(Enumerable.Repeat("", 30)).ToArray()) },
                new[] { "MS_STORE.txt", Device.Row(new[] { "001" }.Concat(Enumerable.Repeat("", 49)).ToArray()) } }).ToArray());
            return Device.Login("000001", "1234");
        }

        static T Open<T>(Form menu, string subMenu, string entry) where T : Form
        {
            // The submenu picture box must be clicked first; the entry is then clicked on the same
            // menu form, and Screen waits up to 20 s for the screen to open.
            Device.Click(menu, subMenu);
            Device.Click(menu, entry);
            return Device.Screen<T>();
        }

        static string[] Fields(string file, int line)
        {
            // Throws when the file has fewer lines than asked, including when it is missing,
            // because DbFile then returns an empty array.
            return Device.DbFile(file)[line].Split('†');
        }

        static string Count(string gubun)
        {
            // Returns field 2 (the second count) of the first STATISTICS line whose kind equals
            // gubun, or null when there is no such line.
            return Device.DbFile("STATISTICS.txt").Select(l => l.Split('†')).Where(f => f[0] == gubun).Select(f => f[2]).FirstOrDefault();
        }

        [Fact]
        public void Product_change_keeps_found_and_newly_registered_products_in_NEW_UNITAMT()
        {
            Form menu = Login();
            UnitamtForm form = Open<UnitamtForm>(menu, "menu3PictureBox", "unitamtPictureBox");
            // Saving before any lookup must be refused with a message rather than writing a row.
            Device.Click(form, "savePictureBox");
            Assert.Contains("상품조회를 먼저하십시오", Device.Answer());

            Device.Scan("8801111111111");
            Assert.Equal("콜라", Device.Text(form, "goodsNameTextBox"));
            // The price is typed with a thousands separator; the saved row holds "1300" without
            // it.
            Device.Type(form, "prSaleTextBox", "1,300");
            Device.Click(form, "savePictureBox");
            // The second product is looked up by typing plus Enter instead of a scan, and its name
            // is edited before saving.
            Device.Type(form, "barcodeTextBox", "8802222222222");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            Device.Type(form, "goodsNameTextBox", "사이다 1.5L");
            Device.Click(form, "savePictureBox");

            // an unknown barcode: the new-product prompt, then the product change goes on with it
            Device.Scan("8809999999999");
            // Answering Yes opens InputGoodsHelpForm with the scanned barcode already filled in.
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.Yes));
            InputGoodsHelpForm help = Device.Screen<InputGoodsHelpForm>();
            Assert.Equal("8809999999999", Device.Text(help, "barcodeTextBox"));
            // An empty name is refused before the helper saves anything.
            Device.Click(help, "savePictureBox");
            Assert.Contains("상품명을 입력하세요", Device.Answer());
            Device.Type(help, "goodsNameTextBox", "새과자");
            Device.Type(help, "prBuyTextBox", "700");
            Device.Type(help, "prSaleTextBox", "1,000");
            Device.Click(help, "savePictureBox");
            // When the helper closes, its new product becomes the current product on the change
            // screen.
            Device.Until(() => !Device.IsOpen<InputGoodsHelpForm>());
            Assert.Equal("새과자", Device.Text(form, "goodsNameTextBox"));
            Device.Type(form, "prSaleTextBox", "1,100");
            Device.Click(form, "savePictureBox");
            Device.Click(form, "closePictureBox");
            Device.Until(() => !Device.IsOpen<UnitamtForm>());

            // There is one row per save, in save order.
            Assert.Equal(3, Device.DbFile("NEW_UNITAMT.txt").Length);
            // Skip(1).Take(4) keeps fields 1 to 4, and the Where drops the third of those (field
            // 3). That leaves barcode, name and price.
            Assert.Equal(new[] { "8801111111111", "콜라", "1300" }, Fields("NEW_UNITAMT.txt", 0).Skip(1).Take(4).Where((f, i) => i != 2));
            Assert.Equal("사이다 1.5L", Fields("NEW_UNITAMT.txt", 1)[2]);
            Assert.Equal(new[] { "8809999999999", "새과자", "1100" }, Fields("NEW_UNITAMT.txt", 2).Skip(1).Take(4).Where((f, i) => i != 2));
            // The helper's product is stored with an empty spec, buy price 700 and sale price
            // 1000, with no comma.
            Assert.Equal(new[] { "001", "8809999999999", "새과자", "", "700", "1000" }, Fields("NEW_INPUTGOODS.txt", 0).Take(6));
            Assert.Equal("3", Count("단가변경"));
            Assert.Equal("1", Count("신규상품"));
            Device.Stop();
        }

        [Fact]
        public void Box_goods_links_box_barcodes_to_their_inner_product_in_NEW_BOXGOODS()
        {
            Form menu = Login();
            BoxGoodsForm form = Open<BoxGoodsForm>(menu, "menu3PictureBox", "boxGoodsPictureBox");
            Device.Click(form, "savePictureBox");
            Assert.Contains("박스상품조회를 먼저하십시오", Device.Answer());

            // a box the master already links: its inner product and quantity come up
            Device.Scan("8803333333333");
            Assert.Equal("콜라", Device.Text(form, "goodsNameTextBox"));
            Assert.Equal("24", Device.Text(form, "qtyNepumTextBox"));
            // The quantity is changed from 24 to 20; saving asks for confirmation, answered Yes.
            Device.Type(form, "qtyNepumTextBox", "20");
            Device.Click(form, "savePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));

            // an unknown box barcode: the new-product prompt is for that barcode
            Device.Type(form, "boxBarcodeTextBox", "8807777777777");
            Device.Key(form, "boxBarcodeTextBox", Keys.Enter);
            Assert.Contains("8807777777777", Device.Answer(DialogResult.Yes));
            InputGoodsHelpForm help = Device.Screen<InputGoodsHelpForm>();
            Assert.Equal("8807777777777", Device.Text(help, "barcodeTextBox"));
            Device.Click(help, "closePictureBox");

            // a box without a link, typed; its inner product typed
            Device.Type(form, "boxBarcodeTextBox", "8804444444444");
            // This box has no link, so only its own name comes up; the inner product is typed in.
            // Enter in the quantity field leads to the same save confirmation as the save button.
            Device.Key(form, "boxBarcodeTextBox", Keys.Enter);
            Assert.Equal("사이다 박스", Device.Text(form, "boxGoodsNameTextBox"));
            Device.Type(form, "barcodeTextBox", "8802222222222");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            Device.Type(form, "qtyNepumTextBox", "12");
            Device.Key(form, "qtyNepumTextBox", Keys.Enter);
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));

            // the first link again: it was entered here, so it may be deleted
            Device.Scan("8803333333333");
            // Scanning the first box again shows 20, the quantity saved here rather than the
            // master's 24. That saved row is what the cancel button deletes.
            Assert.Equal("20", Device.Text(form, "qtyNepumTextBox"));
            Device.Click(form, "cancelPictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(form, "closePictureBox");
            Assert.Contains("창을 닫으시겠습니까", Device.Answer(DialogResult.Yes));

            // Only the second link remains. Substring up to the last '†' drops each line's final
            // field before comparing.
            Assert.Equal(new[] { Device.Row("001", "8804444444444", "사이다 박스", "8802222222222", "사이다", "500ml", "12", "000001") },
                Device.DbFile("NEW_BOXGOODS.txt").Select(l => l.Substring(0, l.LastIndexOf('†'))));
            // The count is 1: two saves were made and one was deleted.
            Assert.Equal("1", Count("박스상품"));
            Device.Stop();
        }

        [Fact]
        public void New_product_screen_registers_unknown_barcodes_to_NEW_INPUTGOODS()
        {
            Form menu = Login();
            // a unity goods file (names encoded as the download writes them) fills in what it knows
            System.IO.Directory.CreateDirectory(Device.Db + "/UNITY_FILE_DB");
            System.IO.File.WriteAllLines(Device.Db + "/UNITY_FILE_DB/UNITY_GOODS_00000000000000-99999999999999.txt", new[] {
                Device.Row("8808888888888", Device.Encrypt("통합우유"), Device.Encrypt("우유"), "1L", "EA", "0", "1800", "2500", "N", "", "1") });
            InputGoodsForm form = Open<InputGoodsForm>(menu, "menu3PictureBox", "inputGoodsPictureBox");

            Device.Type(form, "barcodeTextBox", "8801111111111");
            // A barcode that is already in MS_GOODS is refused as already registered.
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            Assert.Contains("이미 등록된 상품입니다", Device.Answer());

            Device.Scan("8807777777777");
            Device.Type(form, "goodsNameTextBox", "새라면");
            Device.Click(form, "savePictureBox");
            // A save with a name but no sale price is refused.
            Assert.Contains("판매가를 입력하세요", Device.Answer());
            Device.Type(form, "prSaleTextBox", "1,200");
            Device.Click(form, "savePictureBox");
            Assert.Contains("저장되었습니다", Device.Answer());
            // A successful save clears the barcode box for the next product.
            Assert.Equal("", Device.Text(form, "barcodeTextBox"));

            Device.Type(form, "barcodeTextBox", "8808888888888");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            // A barcode that is missing from MS_GOODS but present in the unity file fills in name
            // and sale price, with the price shown with a comma.
            Assert.Equal("통합우유", Device.Text(form, "goodsNameTextBox"));
            Assert.Equal("2,500", Device.Text(form, "prSaleTextBox"));
            // Enter in the price box saves this product too; the message box that comes up names
            // it.
            Device.Key(form, "prSaleTextBox", Keys.Enter);
            Assert.Contains("통합우유", Device.Answer());
            Device.Click(form, "closePictureBox");
            Device.Until(() => !Device.IsOpen<InputGoodsForm>());

            // No buy price was typed for the first product, so "0" is stored; the second takes
            // 1800 from the unity file.
            Assert.Equal(new[] { "001", "8807777777777", "새라면", "", "0", "1200" }, Fields("NEW_INPUTGOODS.txt", 0).Take(6));
            Assert.Equal(new[] { "001", "8808888888888", "통합우유", "1L", "1800", "2500" }, Fields("NEW_INPUTGOODS.txt", 1).Take(6));
            Assert.Equal("0", Fields("NEW_INPUTGOODS.txt", 1)[7]);
            Assert.Equal("2", Count("신규상품"));
            Device.Stop();
        }

        [Fact]
        public void Stock_taking_counts_scanned_and_typed_products_into_NEW_SILSA()
        {
            Form menu = Login();
            SilsaForm form = Open<SilsaForm>(menu, "menu4PictureBox", "silsaPictureBox");
            Device.Click(form, "savePictureBox");
            Assert.Contains("상품조회를 먼저하십시오", Device.Answer());

            Device.Scan("8801111111111");
            Assert.Equal("콜라", Device.Text(form, "goodsNameTextBox"));
            Device.Type(form, "qtySilsaTextBox", "7");
            // The label shows the master qtyStock of 10, and typing a count does not change it.
            Assert.Equal("10", Device.Text(form, "qtyStockLabel"));
            Device.Click(form, "savePictureBox");
            Device.Type(form, "barcodeTextBox", "8802222222222");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            Device.Type(form, "qtySilsaTextBox", "5");
            Device.Key(form, "qtySilsaTextBox", Keys.Enter);

            Device.Scan("8809999999999");
            // Answering No to the unknown-product prompt leaves a marker in specLabel instead of a
            // product.
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.No));
            Assert.Equal("미등록 상품!!", Device.Text(form, "specLabel"));

            // the first product again shows its count so far; delete it
            Device.Scan("8801111111111");
            // Scanning the cola again shows its running count of 7 in the accumulation label.
            Assert.Equal("7", Device.Ui(() => ((DataGridCustomColumns.UserControlLabel)Device.Get(form, "qtySilsaAccumulationUserControlLabel")).UserText));
            Device.Click(form, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(form, "closePictureBox");
            Assert.Contains("창을 닫으시겠습니까", Device.Answer(DialogResult.Yes));

            string[] row = Fields("NEW_SILSA.txt", 0);
            Assert.Single(Device.DbFile("NEW_SILSA.txt"));
            // Only the second product's row remains, since the cola was deleted. Its fields are
            // the current year and month, sale price 900, buy price 800 and count 5.
            Assert.Equal(new[] { "001", System.DateTime.Now.ToString("yyyyMM"), "001", "8802222222222", "사이다", "EA", "900", "800", "0", "5", "5", "000001" }, row.Take(12));
            Assert.Equal("1", Count("재고실사"));
            Device.Stop();
        }

        [Fact]
        public void Label_print_request_keeps_quantities_per_product_in_NEW_BARCODE_REQUEST()
        {
            Form menu = Login();
            BarcodeForm form = Open<BarcodeForm>(menu, "menu5PictureBox", "barcodePictureBox");
            Device.Scan("8801111111111");
            Assert.Equal("콜라", Device.Text(form, "goodsNameTextBox"));
            Device.Click(form, "savePictureBox");
            // A label request without a print quantity is refused.
            Assert.Contains("인쇄수량을 입력하세요", Device.Answer());
            Device.Type(form, "qtyPrintTextBox", "3");
            Device.Click(form, "savePictureBox");
            Device.Type(form, "barcodeTextBox", "8802222222222");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            // Key is posted without waiting, so the test waits for the lookup to fill in the name.
            Device.Until(() => Device.Text(form, "goodsNameTextBox") == "사이다");
            Assert.Equal("", Device.Text(form, "qtyPrintTextBox"));    // not the quantity saved for 콜라
            Device.Type(form, "qtyPrintTextBox", "2");
            Device.Key(form, "qtyPrintTextBox", Keys.Enter);

            Device.Scan("8809999999999");
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.No));

            Device.Type(form, "barcodeTextBox", "8801111111111");
            Device.Key(form, "barcodeTextBox", Keys.Enter);
            // Returning to the cola shows the quantity 3 saved earlier; that saved row is then
            // deleted.
            Assert.Equal("3", Device.Text(form, "qtyPrintTextBox"));
            Device.Click(form, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(form, "closePictureBox");
            Assert.Contains("창을 닫으시겠습니까", Device.Answer(DialogResult.Yes));

            Assert.Single(Device.DbFile("NEW_BARCODE_REQUEST.txt"));
            // The remaining row carries today's yyyyMMdd and the quantity 2 for 사이다.
            Assert.Equal(new[] { "001", "0", "000", "000001", System.DateTime.Now.ToString("yyyyMMdd"), "8802222222222", "사이다", "2" },
                Fields("NEW_BARCODE_REQUEST.txt", 0).Take(8));
            Assert.Equal("1", Count("바코드택"));
            Device.Stop();
        }

        // a pending row of an earlier session, deleted and nothing else: the file loses it on close
        static void DeleteAndClose(Form form, string barcodeBox, string delete, string barcode)
        {
            Device.Type(form, barcodeBox, barcode);
            Device.Key(form, barcodeBox, Keys.Enter);
            Device.Click(form, delete);
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Click(form, "closePictureBox");
            Assert.Contains("창을 닫으시겠습니까", Device.Answer(DialogResult.Yes));
            // Waits up to 5 s for the screen to hide, so the close has finished before the next
            // screen opens or the files are read.
            for (int i = 0; i < 50 && Device.Ui(() => form.Visible); i++) System.Threading.Thread.Sleep(100);
        }

        [Fact]
        public void A_delete_alone_is_kept_when_the_label_box_and_stock_taking_screens_close()
        {
            // The pending rows carry today's date; NEW_SILSA takes its first six characters as the
            // year and month.
            string today = System.DateTime.Now.ToString("yyyyMMdd");
            // Each screen is given one pending row from an earlier session, passed ahead of the
            // master files.
            Form menu = Login(
                new[] { "NEW_BARCODE_REQUEST.txt", Device.Row("001", "0", "000", "000001", today, "8801111111111", "콜라", "3", "", "90") },
                new[] { "NEW_BOXGOODS.txt", Device.Row("001", "8803333333333", "콜라 박스", "8801111111111", "콜라", "500ml", "24", "000001", "") },
                new[] { "NEW_SILSA.txt", Device.Row("001", today.Substring(0, 6), "001", "8801111111111", "콜라", "EA", "1000", "800", "0", "7", "7", "000001", "", today) });
            DeleteAndClose(Open<BarcodeForm>(menu, "menu5PictureBox", "barcodePictureBox"), "barcodeTextBox", "deletePictureBox", "8801111111111");
            DeleteAndClose(Open<BoxGoodsForm>(menu, "menu3PictureBox", "boxGoodsPictureBox"), "boxBarcodeTextBox", "cancelPictureBox", "8803333333333");
            DeleteAndClose(Open<SilsaForm>(menu, "menu4PictureBox", "silsaPictureBox"), "barcodeTextBox", "deletePictureBox", "8801111111111");
            // Each file has zero lines: a delete with no other change still rewrites the file when
            // its screen closes.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { "NEW_BARCODE_REQUEST.txt", "NEW_BOXGOODS.txt", "NEW_SILSA.txt" }.Select(f => Device.DbFile(f).Length));
            Device.Stop();
        }
    }
}
