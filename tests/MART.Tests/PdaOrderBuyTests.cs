/*
 * Drives the order request and purchase screens through the Device harness and checks the
 * '†'-separated files they leave behind. Login seeds one staff member, one supplier, one code row,
 * four goods and any extra files the test passes in, then signs in. OpenOrder and OpenBuy go from
 * the menu to a screen, PickSupplier fills the supplier through its search help, and Lines reads
 * columns back from a saved file. Each test works through prompts in order, answering each dialog
 * as it appears, compares saved rows and the Statistics counters, and ends with Device.Stop.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    /// <summary>Order request (OrderForm) and purchase / return slips (BuyForm and its helpers) on the local files.</summary>
    public class PdaOrderBuyTests
    {
        /// <summary>
        /// Thirteen-digit barcodes, all in the seeded goods master except Unknown, which is left
        /// out so that scanning it raises the unregistered-goods prompt.
        /// </summary>
        const string Cola = "8801000000011", Beer = "8801000000028", Cider = "8801000000035", Bottle = "8801000000042", Unknown = "8809999999999";

        // MS_GOODS as the download writes it: cdStore, cdGoods, nmGoods, dsGoods, prSale, dsTax, dsStock, nmUnit, cdTrdpl, prBuy,
        // qtySafety, cdClass, nmSpec, prBottle, lastPrBuy, lastPrSale, qtyStock, ... 23 ynSaleEnd, 26 ynLink, 27 cdGoodsL
        static string Goods(string code, string name, string prSale, string prBuy, string prBottle, string dsGoods = "N")
        {
            // Starts from 28 empty fields so that the index comments above match the column
            // positions a saved goods row is read by.
            string[] f = Enumerable.Repeat("", 28).ToArray();
            // The prBuy passed in keeps the deposit: Beer is bought at 1100 with a 100 deposit,
            // and that 1100 is what the order file stores.
            f[0] = "001"; f[1] = code; f[2] = name; f[3] = dsGoods; f[4] = prSale; f[5] = "1"; f[7] = "EA"; f[8] = "000001"; f[9] = prBuy;
            f[10] = "10"; f[12] = "1개"; f[13] = prBottle; f[16] = "7"; f[19] = "0"; f[23] = "N"; f[26] = "N";
            // A dsGoods of "B" marks the bottle item; the purchase test saves its line with net
            // and sale prices of 0.
            return Device.Row(f);
        }

        // staff 000001 may buy and change prices (empWork positions 1, 2) and use the PDA (position 9); supplier 000001 (type B)
        static Form Login(string network, params string[][] files)
        {
            // The code row needs 34 fields; the purchase test later empties this file to show a
            // store with no warehouse.
            string[] code = Enumerable.Repeat("", 34).ToArray();
            code[0] = "001"; code[1] = "58"; code[2] = "001"; code[3] = "본점창고"; code[33] = "0";
            // The test's own files come first, followed by the shared masters. The password is
            // stored through Device.Encrypt, so signing in with the plain "1234" has to match it.
            Device.Start(new Dictionary<string, string> { { "NETWORK", network } }, files.Concat(new[] {
                new[] { "MS_SAWON.txt", Device.Row("001", "000001", "홍길동", Device.Encrypt("1234"), "", "", "", "Y", "", "", "", "", "", "", "", "", "1110000004", "Y", "1") },
                new[] { "MS_TRD.txt", Device.Row("001", "000001", "가나상사", "B", "0", "0", "0", "F") },
                new[] { "MS_CODE.txt", Device.Row(code) },
                new[] { "MS_GOODS_00000000000000-99999999999999.txt", Goods(Cola, "콜라", "1500", "1000", "0"), Goods(Beer, "맥주", "2000", "1100", "100"), Goods(Cider, "사이다", "1400", "900", "0"), Goods(Bottle, "공병", "0", "100", "0", "B") } }).ToArray());
            // Returns the menu form that OpenOrder and OpenBuy click on.
            return Device.Login("000001", "1234");
        }

        static Form OpenOrder(Form menu)
        {
            // The menu panel must be opened first, because the entry icon is clicked on the panel
            // it shows.
            Device.Click(menu, "menu1PictureBox");
            Device.Click(menu, "orderPictureBox");
            return Device.Screen<OrderForm>();
        }

        static Form OpenBuy(Form menu)
        {
            // The purchase entry is on the second menu panel; OpenBuy hands back the screen that
            // appears.
            Device.Click(menu, "menu2PictureBox");
            Device.Click(menu, "notOrderBuyPictureBox");
            return Device.Screen<BuyForm>();
        }

        // supplier through the search help: name prefix, then OK
        static void PickSupplier(Form buy)
        {
            // The search finds the supplier by its name prefix, and OK copies the choice back to
            // the purchase screen, which shows it as "[code] name".
            Device.Click(buy, "trdSearchPictureBox");
            Form help = Device.Screen<TrdHelpForm>();
            Device.Type(help, "trdTextBox", "가나");
            Device.Click(help, "searchPictureBox");
            Device.Click(help, "okPictureBox");
            // Waits for that text because the help form returns asynchronously, and the next steps
            // need the supplier set.
            Device.Until(() => Device.Text(buy, "trdplComboBox") == "[000001] 가나상사");
        }

        static string[] Lines(string file, params int[] columns)
        {
            // Splits each stored line on '†' and joins the chosen columns with '/'. For example,
            // columns 1, 2 and 5 of a Cola order row give "2/8801000000011/3".
            return Device.DbFile(file).Select(l => string.Join("/", columns.Select(c => l.Split('†')[c]))).ToArray();
        }

        [Fact]
        public void Order_request_saves_scanned_typed_and_new_goods_and_a_delete_outlives_close()
        {
            // Seeds an existing request for Cider with quantity 5; the test finds it, deletes it,
            // and checks that it is missing from the saved file.
            Form menu = Login("0", new[] { "NEW_ORDER_REQUEST.txt", Device.Row("001", "2", Cider, "사이다", "EA", "5", "900", "1400", "000001", "202401010000") });
            Form order = OpenOrder(menu);
            // Shows a scan filling the goods name without a quantity; the first save is refused
            // with a prompt to enter one.
            Device.Scan(Cola);
            Assert.Equal("콜라", Device.Text(order, "goodsNameTextBox"));
            Device.Click(order, "savePictureBox");
            Assert.Contains("수량을 입력하세요", Device.Answer());
            Device.Type(order, "qtyOrderTextBox", "3");
            Device.Click(order, "savePictureBox");
            // Device.Find uses the typed barcode path, unlike the Device.Scan call used for Cola.
            Device.Find(order, "barcodeTextBox", Beer);
            Assert.Equal("맥주", Device.Text(order, "goodsNameTextBox"));
            Device.Type(order, "qtyOrderTextBox", "2");
            Device.Click(order, "savePictureBox");
            // Answering Yes to the unregistered-goods prompt opens the new-goods help, and the
            // name and prices typed there become the line's prices (700 buy, 1000 sale).
            Device.Find(order, "barcodeTextBox", Unknown);
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.Yes));
            InputGoodsHelpForm help = Device.Screen<InputGoodsHelpForm>();
            Device.Type(help, "goodsNameTextBox", "새상품");
            Device.Type(help, "prBuyTextBox", "700");
            Device.Type(help, "prSaleTextBox", "1000");
            Device.Click(help, "savePictureBox");
            Device.Until(() => Device.Text(order, "goodsNameTextBox") == "새상품");
            Device.Type(order, "qtyOrderTextBox", "1");
            Device.Click(order, "savePictureBox");
            // Finding Cider shows the seeded quantity 5, which proves the screen loads existing
            // request rows before the delete.
            Device.Find(order, "barcodeTextBox", Cider);
            Assert.Equal("5", Device.Text(order, "qtyOrderTextBox"));
            Device.Click(order, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            // Closing is confirmed. The pending delete has to survive this, as the saved file then
            // holds only the three new rows.
            Device.Click(order, "closePictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Until(() => !Device.IsOpen<OrderForm>());
            // Expects three rows with buy/sale prices Cola 1000/1500, Beer 1100/2000 (the deposit
            // still included) and the new item 700/1000. The seeded Cider row is gone.
            Assert.Equal(new[] { "2/" + Cola + "/3/1000/1500", "2/" + Beer + "/2/1100/2000", "2/" + Unknown + "/1/700/1000" },
                Lines("NEW_ORDER_REQUEST.txt", 1, 2, 5, 6, 7));
            // The counter's first part is empty for order requests, and the second part counts the
            // saved rows.
            Assert.Equal("/3", Device.Statistics("발주요청"));

            // a delete alone, then close: the file loses the row
            order = OpenOrder(menu);
            // A second session in which the only change is a delete; with no save, close must
            // still write the file, so it drops from three rows to two.
            Device.Find(order, "barcodeTextBox", Cola);
            Device.Click(order, "deletePictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Click(order, "closePictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Until(() => !Device.IsOpen<OrderForm>());
            Assert.Equal(2, Device.DbFile("NEW_ORDER_REQUEST.txt").Length);
            Assert.Equal("/2", Device.Statistics("발주요청"));
            Device.Stop();
        }

        [Fact]
        public void Purchase_slip_from_an_order_with_scanned_typed_and_new_goods_is_saved_then_deleted()
        {
            // Network mode "1", with one order header and one detail line: Cola, quantity 6 at
            // 1000. The purchase slip is later built from this order.
            Form menu = Login("1", new[] { "SL_ORDER_H.txt", Device.Row("001", "20240105", "0001", "0", "000001", "가나상사", "0", "0", "0", "0", "6000", "0", "0", "", "") },
                new[] { "SL_ORDER_D.txt", Device.Row("001", "20240105", "0001", Cola, "콜라", "1000", "6", "0", "0", "0", "0", "6000", "1500", "EA", "1", "0") });
            Form buy = OpenBuy(menu);
            // Pressing next before a supplier is chosen is refused.
            Device.Click(buy, "nextPictureBox");
            Assert.Contains("매입처를 선택하세요", Device.Answer());
            // Saving the order help picks the order and sets the supplier from its header.
            Device.Click(buy, "orderPictureBox");
            Device.Click(Device.Screen<OrderHelpForm>(), "savePictureBox");
            Device.Until(() => Device.Text(buy, "trdplComboBox") == "[000001] 가나상사");
            // With same quantity checked, next copies the ordered quantity, so Cola's line starts
            // at 6.
            Device.Ui(() => ((CheckBox)Device.Get(buy, "sameQtyCheckBox")).Checked = true);
            Device.Click(buy, "nextPictureBox");
            Device.Until(() => Device.Text(buy, "qtyBuyTextBox") == "6");
            Device.Scan(Beer);
            Device.Until(() => Device.Text(buy, "goodsNameTextBox") == "맥주");
            Device.Type(buy, "qtyBuyTextBox", "2");
            // The bottle item takes the default quantity of 1, which appears in its saved line.
            Device.Scan(Bottle);
            Device.Until(() => Device.Text(buy, "goodsNameTextBox") == "공병");
            Device.Type(buy, "prBuyTextBox", "150");    // a bottle item's new buy price reaches its line
            // The new-goods help gives buy 700 and sale 1000. The profit calculator below
            // overwrites the sale price with 1300, which is the value that gets saved.
            Device.Find(buy, "barcodeTextBox", Unknown);
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.Yes));
            Form help = Device.Screen<InputGoodsHelpForm>();
            Device.Type(help, "goodsNameTextBox", "새상품");
            Device.Type(help, "prBuyTextBox", "700");
            Device.Type(help, "prSaleTextBox", "1000");
            Device.Click(help, "savePictureBox");
            Device.Until(() => Device.Text(buy, "goodsNameTextBox") == "새상품");
            Device.Click(buy, "calculatorPictureBox");
            Form profit = Device.Screen<SaleProfitHelpForm>();
            Device.Type(profit, "prSaleTextBox", "1300");
            Device.Click(profit, "savePictureBox");
            Device.Until(() => !Device.IsOpen<SaleProfitHelpForm>());
            // Completing asks two questions: Yes saves, and No to the follow-up keeps the screen
            // open for the delete below.
            Device.Click(buy, "completePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));
            Assert.Contains("정상적으로 저장", Device.Answer(DialogResult.No));
            // The slip key is store 001, today's date and sequence 0001, so it matches the file
            // names the save writes.
            string key = "001" + System.DateTime.Now.ToString("yyyyMMdd") + "0001";
            // Header columns 3, 4, 13 and 14 hold kind 0, the supplier, and the date and number of
            // the order the slip came from.
            Assert.Equal(new[] { "0/000001/20240105/0001" }, Lines("NEW_BUY_H." + key + ".txt", 3, 4, 13, 14));
            // code / prBuy / prBuyNet / qtyBuy / prSale: the bottle deposit (100) is in both saved prices
            Assert.Equal(new[] { Cola + "/1000/909.09/6/1500", Beer + "/1100/1009.09/2/2000", Bottle + "/150/0/1/0", Unknown + "/700/636.36/1/1300" },
                Lines("NEW_BUY_D." + key + ".txt", 3, 6, 7, 8, 14));
            // One slip with four lines.
            Assert.Equal("1/4", Device.Statistics("매입등록"));

            // Choosing the supplier lists its slips, and index 1 selects the slip just saved; next
            // then warns that it has already been bought.
            PickSupplier(buy);
            Device.Ui(() => ((ComboBox)Device.Get(buy, "buyInformationComboBox")).SelectedIndex = 1);
            Device.Click(buy, "nextPictureBox");
            Assert.Contains("이미 매입된 전표", Device.Answer(DialogResult.Yes));
            // Deleting everything empties both slip files, closes the screen and resets the
            // counter to 0/0.
            Device.Click(buy, "goodsAllDeletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Assert.Contains("삭제하였습니다", Device.Answer(DialogResult.Yes));
            Device.Until(() => !Device.IsOpen<BuyForm>());
            Assert.Empty(Device.DbFile("NEW_BUY_D." + key + ".txt"));
            Assert.Empty(Device.DbFile("NEW_BUY_H." + key + ".txt"));
            Assert.Equal("0/0", Device.Statistics("매입등록"));

            // a store without a warehouse: cancelling the work starts the slip anew
            System.IO.File.WriteAllText(System.IO.Path.Combine(Device.Db, "MS_CODE.txt"), "");
            // With MS_CODE emptied, the screen still opens. Cancelling clears the typed discount,
            // which shows the slip has been reset.
            buy = OpenBuy(menu);
            Device.Type(buy, "dcAmtTextBox", "500");
            Device.Click(buy, "cancelPictureBox");
            Assert.Contains("작업을 취소", Device.Answer(DialogResult.Yes));
            Device.Until(() => Device.Text(buy, "dcAmtTextBox") == "");
            Device.Stop();
        }

        [Fact]
        public void Bottle_return_slip_opens_with_prices_less_deposit_and_a_failed_save_or_delete_is_not_reported_as_done()
        {
            // Store 001, date and sequence 0001: the key of the seeded return slip's two files.
            string key = "001202401020001";
            // The header's supply 2727, tax 273 and deposit 300 total 3300. The detail is 3 beers
            // at 1100, whose deposit is 100 each.
            Form menu = Login("0", new[] { "NEW_BUY_H." + key + ".txt", Device.Row("001", "20240102", "0001", "9", "000001", "001", "2727", "273", "0", "300", "-1", "0", "3300", "", "", "000001", "2024-01-02 10:00:00", "90", "0", "0", "0", "0") },
                new[] { "NEW_BUY_D." + key + ".txt", Device.Row("001", "20240102", "0001", Beer, "맥주", "N", "1100", "1009.09", "3", "2727", "273", "0", "300", "3300", "2000", "EA", "1", "0", "-1", "100", "0", "0", "0", "", "") });
            Form buy = OpenBuy(menu);
            PickSupplier(buy);
            Device.Ui(() => ((ComboBox)Device.Get(buy, "buyInformationComboBox")).SelectedIndex = 1);
            // The stored slip kind selects the third entry of buyGubunComboBox.
            Assert.Equal(2, Device.Ui(() => ((ComboBox)Device.Get(buy, "buyGubunComboBox")).SelectedIndex));
            Device.Click(buy, "nextPictureBox");
            Assert.Contains("이미 공병반품된 전표", Device.Answer(DialogResult.Yes));
            Device.Until(() => Device.Text(buy, "qtyBuyTextBox") == "3");
            // Shown prices leave out the deposit: 1100 − 100 = 1000, and 1000 / 1.1 = 909.09.
            Assert.Equal(new[] { "1,000", "909.09" }, new[] { Device.Text(buy, "prBuyTextBox"), Device.Text(buy, "prBuyNetTextBox") });

            // A directory put where the detail file goes makes the next save fail while the screen
            // is still open.
            System.IO.File.Delete(System.IO.Path.Combine(Device.Db, "NEW_BUY_D." + key + ".txt"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Device.Db, "NEW_BUY_D." + key + ".txt"));
            Device.Click(buy, "completePictureBox");
            Device.Answer(DialogResult.Yes);
            // The failure is reported, the screen closes, and the counter stays empty rather than
            // showing a save.
            Assert.Contains("저장에 실패", Device.Answer());
            Device.Until(() => !Device.IsOpen<BuyForm>());
            Assert.Equal("", Device.Statistics("매입등록"));

            // the slip again, whose delete then fails (its header file made undeletable, where the
            // file system lets chattr do so): the screen closes without a word of success
            string header = System.IO.Path.Combine(Device.Db, "NEW_BUY_H." + key + ".txt"), detail = System.IO.Path.Combine(Device.Db, "NEW_BUY_D." + key + ".txt");
            // The directory is swapped back for the same detail row, so the slip loads again for
            // the delete case.
            System.IO.Directory.Delete(detail);
            System.IO.File.WriteAllText(detail, Device.Row("001", "20240102", "0001", Beer, "맥주", "N", "1100", "1009.09", "3", "2727", "273", "0", "300", "3300", "2000", "EA", "1", "0", "-1", "100", "0", "0", "0", "", "") + "\r\n");
            buy = OpenBuy(menu);
            PickSupplier(buy);
            Device.Ui(() => ((ComboBox)Device.Get(buy, "buyInformationComboBox")).SelectedIndex = 1);
            Device.Click(buy, "nextPictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Until(() => Device.Text(buy, "qtyBuyTextBox") == "3");
            // chattr +i makes the header immutable. If chattr cannot do that here, the exit code
            // is not 0 and the delete checks are skipped.
            System.Diagnostics.Process chattr = System.Diagnostics.Process.Start("chattr", "+i \"" + header + "\"");
            chattr.WaitForExit();
            if (chattr.ExitCode == 0)
                try
                {
                    Device.Click(buy, "goodsAllDeletePictureBox");
                    Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
                    Assert.Contains("삭제에 실패", Device.Answer());
                    Device.Until(() => !Device.IsOpen<BuyForm>());
                    // After the failure message, no further dialog appears within the short wait,
                    // so no success message follows.
                    Assert.Throws<System.TimeoutException>(() => Device.Answer(DialogResult.Yes, 2));
                }
                finally { System.Diagnostics.Process.Start("chattr", "-i \"" + header + "\"").WaitForExit(); }
            // Whichever branch ran, neither the failed save nor the failed delete is counted.
            Assert.Equal("", Device.Statistics("매입등록"));
            Device.Stop();
        }
    }
}
