/*
 * Drives the PDA's screens in online mode against a shared StoreServer fixture whose store DB is
 * reset before every test. Online starts the device with NETWORK 2, store 0001 and POS 90, writes
 * the StaticClass login fields by reflection, and opens MenuForm. Open then calls a menu method to
 * show one screen. Each test scans, types, clicks and answers prompts through Device, then checks
 * the store DB with SQL through Cell, polling with Device.Until where the DB change is observed
 * later. Every test ends with Device.Stop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    // Online mode (NETWORK 2): the PDA in this process talks to MART_PDA_SERVER (window PDA_01, port 4000)
    // over the store DB. Mode 2 refuses an uncertified PDA at login, so each test begins behind the login.
    public class OnlineTests : IClassFixture<StoreServer>
    {
        /// <summary>
        /// Barcodes used throughout. The tests expect the store DB to know both goods, with a
        /// promotion and an order line for Snack only.
        /// </summary>
        const string Snack = "8801043014809", Cola = "8801094013004";

        /// <summary>
        /// The fixture instance is shared across the class, but xUnit builds this class anew for
        /// each test, so Reset runs before every test.
        /// </summary>
        public OnlineTests() { StoreServer.Reset(); }

        /// <summary>
        /// Reads row 0, column 0 as text. An empty result throws IndexOutOfRangeException, and a
        /// NULL cell gives "".
        /// </summary>
        static string Cell(string sql) { return StoreServer.Query(sql).Rows[0][0].ToString(); }

        // Configure.xml for mode 2 and StaticClass as login sets it from the DB's staff row; then the menu.
        static Form Online(bool menu = true)
        {
            // POS_NO 90 reappears later as NO_POS in SL_SILSA_TEMP and in the server log name.
            Device.Start(new Dictionary<string, string> { { "NETWORK", "2" }, { "CD_STORE", "0001" }, { "POS_NO", "90" } });
            Form main = Device.Screen<MainForm>();
            Assert.Equal("샘플마트", Device.Text(main, "compNameLabel"));
            // The login test stops here, at MainForm, with no login fields set.
            if (!menu) return main;
            Type s = typeof(MainForm).Assembly.GetType("MART_PDA_CE50.StaticClass");
            // id "0001" is what later shows up as CD_SAWON in MS_PRINT_TEMP. conf is 252
            // characters: 250 zeros followed by "33".
            foreach (var kv in new Dictionary<string, object> { { "id", "0001" }, { "password", "1234" }, { "loginName", "관리자" },
                { "empWork", "1111111114" }, { "inputGoodsGrade", "0" }, { "conf", new string('0', 250) + "33" } })
                s.GetField(kv.Key).SetValue(null, kv.Value);
            // ShowDialog blocks until the menu closes, so it is posted rather than called from the
            // test thread.
            Device.Post(() => new MenuForm().ShowDialog());
            return Device.Screen<MenuForm>();
        }

        static T Open<T>(Form menu, string show) where T : Form
        {
            // show is the name of a menu method, e.g. "orderFormShow".
            Device.Call(menu, show);
            return Device.Screen<T>();
        }

        static string Label(Form f, string name)
        {
            // The control's UserText is read inside Device.Ui. The cast throws if the named
            // control is not a UserControlLabel.
            return Device.Ui(() => ((DataGridCustomColumns.UserControlLabel)Device.Get(f, name)).UserText);
        }

        [Fact]
        public void OrderRequestIsSavedFoundAgainAndDeletedInTheDb()
        {
            Form order = Open<OrderForm>(Online(), "orderFormShow");
            Device.Scan(Snack);
            Assert.Equal("새우깡", Device.Text(order, "goodsNameTextBox"));
            Device.Click(order, "savePictureBox");
            // Saving with an empty quantity only prompts, so the DB still holds no row for Snack
            // at this point.
            Assert.Contains("수량을 입력하세요", Device.Answer());
            Device.Type(order, "qtyOrderTextBox", "3");
            Device.Click(order, "savePictureBox");
            Device.Find(order, "barcodeTextBox", Cola);
            Device.Type(order, "qtyOrderTextBox", "2");
            Device.Click(order, "savePictureBox");
            // The name box clears after a save, so the row count is taken only once the second
            // save has finished.
            Device.Until(() => Device.Text(order, "goodsNameTextBox") == "");
            Assert.Equal("2", Cell("SELECT COUNT(*) FROM SL_ORDER_REQUEST"));
            Device.Find(order, "barcodeTextBox", Snack);
            // Finding Snack again loads the quantity saved for it earlier, which lets the delete
            // below target that row.
            Assert.Equal("3", Device.Text(order, "qtyOrderTextBox"));
            Device.Click(order, "deletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Until(() => Cell("SELECT COUNT(*) FROM SL_ORDER_REQUEST") == "1");
            // CONVERT of the stored quantity renders two decimals, hence "2.00".
            Assert.Equal(Cola + " 2.00", Cell("SELECT CD_GOODS + ' ' + CONVERT(VARCHAR, QTY_REQUEST) FROM SL_ORDER_REQUEST"));
            Device.Stop();
        }

        [Fact]
        public void PromotionRequestIsSavedAndDeletedInTheDb()
        {
            Form f = Open<SpcRequestForm>(Online(), "spcFormShow");
            Device.Scan(Snack);
            Assert.Equal("농심대리점", Label(f, "trdUserControlLabel"));
            // A price of 0 counts as missing and is refused with a prompt.
            Device.Type(f, "prSaleTextBox", "0");
            Device.Click(f, "savePictureBox");
            Assert.Contains("판매금액을 입력하세요", Device.Answer());
            // A thousands separator is accepted. The screen shows it again as "1,000", while
            // Cola's price is checked below as plain "2000" in the DB.
            Device.Type(f, "prSaleTextBox", "1,000");
            Device.Click(f, "savePictureBox");
            Device.Find(f, "barcodeTextBox", Cola);
            Device.Type(f, "prSaleTextBox", "2000");
            Device.Click(f, "savePictureBox");
            Device.Until(() => Cell("SELECT COUNT(*) FROM MS_SPC_TEMP") == "2");
            Device.Find(f, "barcodeTextBox", Snack);
            Assert.Equal("1,000", Device.Text(f, "prSaleTextBox"));
            Device.Click(f, "deletePictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Until(() => Cell("SELECT COUNT(*) FROM MS_SPC_TEMP") == "1");
            Assert.Equal("2000", Cell("SELECT PR_SALE FROM MS_SPC_TEMP WHERE CD_GOODS = '" + Cola + "'"));
            Device.Stop();
        }

        [Fact]
        public void StockTakingIsAddedUpInTheDb()
        {
            // The store's stock-taking date is set to today, and Snack gets a prepared SL_SILSA
            // row for this month, whose YM is the first six characters of Today. Cola gets none.
            StoreServer.Query("UPDATE MS_STORE SET YMD_SILSA = '" + StoreServer.Today + "' WHERE CD_STORE = '0001';" +
                "INSERT INTO SL_SILSA (CD_STORE, YM_SILSA, CD_WAREHOUSE, CD_GOODS, QTY_STOCK, YN_SILSA) VALUES ('0001', '" + StoreServer.Today.Substring(0, 6) + "', '001', '" + Snack + "', 45, 'N')");
            Form f = Open<SilsaForm>(Online(), "silsaFormShow");
            Assert.Equal("[001] 창고", Device.Text(f, "warehouseComboBox"));
            Device.Find(f, "barcodeTextBox", Cola);
            // Cola has no prepared row, so the screen reports it as not set up for stock taking.
            Assert.Equal("실사준비 미등록 상품!!", Device.Text(f, "specLabel"));
            for (int i = 0; i < 2; i++)
            {
                Device.Scan(Snack);
                Assert.Equal("새우깡", Device.Text(f, "goodsNameTextBox"));
                Device.Type(f, "qtySilsaTextBox", "20");
                Device.Click(f, "savePictureBox");
                Device.Until(() => Device.Text(f, "goodsNameTextBox") == "");
            }
            // Two counts of 20 for the same goods are expected to appear summed as 40.00 with POS
            // 90.
            Assert.Equal("40.00 90", Cell("SELECT CONVERT(VARCHAR, QTY_SILSA) + ' ' + NO_POS FROM SL_SILSA_TEMP"));
            Device.Stop();
        }

        [Fact]
        public void ProductChangeAndNewProductReachTheGoodsMaster()
        {
            // The goods exist only under store '0000', so scanning them from store 0001 raises the
            // unregistered prompt.
            StoreServer.Query("INSERT INTO MS_GOODS (CD_STORE, CD_GOODS, NM_GOODS, NM_SPEC, PR_BUY, PR_SALE, DS_TAX) VALUES ('0000', '8809999000011', '표준상품', '1kg', 700, 1000, '1')");
            Form f = Open<UnitamtForm>(Online(), "unitamtFormShow");
            Device.Scan(Snack);
            Assert.Equal("새우깡", Device.Text(f, "goodsNameTextBox"));
            Device.Type(f, "prSaleTextBox", "1,300");
            Device.Click(f, "savePictureBox");
            Device.Scan("8809999000011");
            Assert.Contains("미등록 상품", Device.Answer(DialogResult.Yes));
            Form help = Device.Screen<InputGoodsHelpForm>();
            // The help form is filled from the '0000' row, with the price shown formatted as
            // 1,000.
            Assert.Equal("표준상품 1,000", Device.Text(help, "goodsNameTextBox") + " " + Device.Text(help, "prSaleTextBox"));
            Device.Click(help, "savePictureBox");
            Device.Until(() => Device.Text(f, "goodsNameTextBox") == "표준상품");
            Device.Type(f, "prSaleTextBox", "1,100");
            Device.Click(f, "savePictureBox");
            Device.Until(() => Device.Text(f, "goodsNameTextBox") == "");
            Assert.Equal("1300", Cell("SELECT PR_SALE FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '" + Snack + "'"));
            // Confirming the help form and saving at 1,100 creates the goods under store 0001 with
            // the standard name.
            Assert.Equal("표준상품 1100", Cell("SELECT NM_GOODS + ' ' + CONVERT(VARCHAR, PR_SALE) FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '8809999000011'"));
            Device.Stop();
        }

        [Fact]
        public void BoxGoodsLinkIsSavedAndUndoneInTheDb()
        {
            Form f = Open<BoxGoodsForm>(Online(), "boxGoodsFormShow");
            Device.Scan(Cola);
            // Cola is first shown as not yet registered as box goods.
            Assert.Equal("미등록 박스상품!!", Device.Text(f, "statusLabel"));
            Device.Find(f, "barcodeTextBox", Snack);
            Device.Type(f, "qtyNepumTextBox", "12");
            Device.Click(f, "savePictureBox");
            Device.Answer(DialogResult.Yes);
            // After Snack is entered and 12 is typed and confirmed, Cola's own MS_GOODS row is
            // expected to carry QTY_NEPUM 12.
            Device.Until(() => Cell("SELECT QTY_NEPUM FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '" + Cola + "'") == "12");
            Device.Scan(Cola);
            Assert.Equal("기존등록 박스상품!!", Device.Text(f, "statusLabel"));
            Device.Click(f, "cancelPictureBox");
            Device.Answer(DialogResult.Yes);
            // Cancelling the link is expected to point CD_GOODS_T back at Cola itself with
            // QTY_NEPUM 1.
            Device.Until(() => Cell("SELECT CD_GOODS_T + ' ' + CONVERT(VARCHAR, QTY_NEPUM) FROM MS_GOODS WHERE CD_STORE = '0001' AND CD_GOODS = '" + Cola + "'") == Cola + " 1");
            Device.Stop();
        }

        [Fact]
        public void LabelRequestIsSavedAndDeletedInTheDb()
        {
            Form f = Open<BarcodeForm>(Online(), "barcodeFormShow");
            Device.Scan(Snack);
            Device.Click(f, "savePictureBox");
            Assert.Contains("인쇄수량을 입력하세요", Device.Answer());
            Device.Type(f, "qtyPrintTextBox", "3");
            Device.Click(f, "savePictureBox");
            Device.Find(f, "barcodeTextBox", Cola);
            Device.Type(f, "qtyPrintTextBox", "5");
            Device.Click(f, "savePictureBox");
            Device.Until(() => Cell("SELECT COUNT(*) FROM MS_PRINT_TEMP") == "2");
            Device.Scan(Snack);
            Assert.Equal("3", Device.Text(f, "qtyPrintTextBox"));
            Device.Click(f, "deletePictureBox");
            Device.Answer(DialogResult.Yes);
            Device.Until(() => Cell("SELECT COUNT(*) FROM MS_PRINT_TEMP") == "1");
            // CD_SAWON comes from StaticClass.id, which Online set to 0001.
            Assert.Equal("0001 5", Cell("SELECT CD_SAWON + ' ' + CONVERT(VARCHAR, QTY_PRINT) FROM MS_PRINT_TEMP WHERE CD_GOODS = '" + Cola + "'"));
            Device.Stop();
        }

        [Fact]
        public void PromotionCheckShowsTheDbsPromotionAndRequestsOthers()
        {
            Form f = Open<SpcOkForm>(Online(), "spcOkFormShow");
            Device.Scan(Snack);
            Assert.Equal("행사 진행중!!", Device.Text(f, "statusLabel"));
            // Snack's promotion name and goods class are read from the labels filled from the DB.
            Assert.Equal(new[] { "새우깡 특가", "스낵" }, new[] { Label(f, "nmSpcUserControlLabel"), Label(f, "goodsClassUserControlLabel") });
            Device.Scan(Cola);
            Assert.Equal("행사상품 아님!!", Device.Text(f, "statusLabel"));
            Device.Type(f, "prSaleTextBox", "2,000");
            Device.Click(f, "savePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));
            Device.Until(() => Cell("SELECT COUNT(*) FROM MS_SPC_TEMP") == "1");
            Device.Scan(Cola);
            // The MS_SPC_TEMP row just saved is what makes the second Cola scan report a pending
            // request.
            Assert.Equal("이미 행사상품 요청중", Device.Text(f, "statusLabel"));
            Device.Stop();
        }

        [Fact]
        public void PurchaseFromAnOrderIsBookedThenDeletedInTheDb()
        {
            Form buy = Open<BuyForm>(Online(), "buyFormShow");
            Device.Click(buy, "nextPictureBox");
            Assert.Contains("매입처를 선택하세요", Device.Answer());
            Device.Click(buy, "orderPictureBox");
            Device.Click(Device.Screen<OrderHelpForm>(), "savePictureBox");
            // Choosing an order in OrderHelpForm fills the vendor combo, which clears the earlier
            // refusal.
            Device.Until(() => Device.Text(buy, "trdplComboBox") == "[000001] 농심대리점");
            Device.Ui(() => ((CheckBox)Device.Get(buy, "sameQtyCheckBox")).Checked = true);
            Device.Click(buy, "nextPictureBox");
            // With sameQtyCheckBox set, the first line takes its order quantity of 10.
            Device.Until(() => Device.Text(buy, "qtyBuyTextBox") == "10");
            Device.Scan(Cola);
            Device.Until(() => Device.Text(buy, "goodsNameTextBox") == "코카콜라");
            Device.Type(buy, "qtyBuyTextBox", "2");
            Device.Click(buy, "completePictureBox");
            Assert.Contains("저장하시겠습니까", Device.Answer(DialogResult.Yes));
            // Two prompts follow completion: the save confirmation, then the success message,
            // answered No.
            Assert.Contains("정상적으로 저장", Device.Answer(DialogResult.No));
            string slip = StoreServer.Today + "0001";
            // The order head is expected at step 4 and points at the slip number, which is today's
            // date followed by 0001.
            Assert.Equal("4 " + slip, Cell("SELECT DS_STEP + ' ' + NO_BUY_REF FROM SL_ORDER_H"));
            Assert.Equal("2", Cell("SELECT COUNT(*) FROM SL_BUY_D WHERE NO_BUY = '0001'"));
            // a second order line: each slip line still comes once when the slip is opened again
            StoreServer.Query("INSERT INTO SL_ORDER_D (CD_STORE, YMD_ORDER, NO_ORDER, CD_GOODS, PR_ORDER, QTY_ORDER) VALUES ('0001', '" + StoreServer.Today + "', '0001', '" + Cola + "', 1500, 1)");

            Device.Click(buy, "trdSearchPictureBox");
            Form help = Device.Screen<TrdHelpForm>();
            Device.Type(help, "trdTextBox", "농심");
            Device.Click(help, "searchPictureBox");
            Device.Click(help, "okPictureBox");
            // The wait is for two entries in the slip combo, and index 1 is then selected.
            Device.Until(() => Device.Ui(() => ((ComboBox)Device.Get(buy, "buyInformationComboBox")).Items.Count) == 2);
            Device.Ui(() => ((ComboBox)Device.Get(buy, "buyInformationComboBox")).SelectedIndex = 1);
            Device.Click(buy, "nextPictureBox");
            Assert.Contains("이미 매입된 전표", Device.Answer(DialogResult.Yes));
            // Reopening the booked slip must still list two lines, even though SL_ORDER_D now has
            // an extra Cola row.
            Device.Until(() => Device.Ui(() => ((DataTable)Device.Get(buy, "listDataTable")).Rows.Count) == 2);
            Device.Click(buy, "goodsAllDeletePictureBox");
            Assert.Contains("삭제하시겠습니까", Device.Answer(DialogResult.Yes));
            // After both delete prompts, the slip's head and line rows are expected gone from the
            // DB.
            Assert.Contains("삭제하였습니다", Device.Answer(DialogResult.Yes));
            Assert.Equal("0", Cell("SELECT COUNT(*) FROM SL_BUY_H"));
            Assert.Equal("0", Cell("SELECT COUNT(*) FROM SL_BUY_D"));
            Device.Stop();
        }

        // Calls no screen reaches behind the login (staff, order lines) or that only feed it (report, positions).
        [Fact]
        public void CallsWithoutAScreenOfTheirOwnReadTheDb()
        {
            Online();
            Type t = typeof(MainForm).Assembly.GetType("MART_PDA_CE50.OnlineDB");
            // The true argument lets Activator use a non-public parameterless constructor.
            object db = Activator.CreateInstance(t, true);
            Func<string, object[], DataTable> call = (name, args) =>
            {
                // Each method must return "0000". Its rows are then read from the shared dataTable
                // field, which the next call replaces.
                Assert.Equal("0000", t.GetMethod(name).Invoke(db, args));
                return (DataTable)t.GetField("dataTable").GetValue(db);
            };
            DataRow sawon = call("MsSawon", new object[] { "3", "0001" }).Rows[0];
            Assert.Equal("관리자 Y 0", sawon["nmSawon"] + " " + sawon["ynAuthority"] + " " + sawon["inputGoodsGrade"]);
            DataRow line = call("SlOrderD", new object[] { "", "", Snack }).Rows[0];
            Assert.Equal("새우깡 10.00", line["nmGoods"] + " " + line["qtyOrder"]);
            DataTable report = call("QuickReport", new object[0]);
            Assert.Equal(32, report.Rows.Count);
            // Row gubun '01' of the 32 report rows carries 10000 in item02.
            Assert.Equal("10000", report.Select("gubun = '01'")[0]["item02"]);
            // Rows[1] is the second position row, whose full path joins its levels with '>'.
            Assert.Equal("1층>A열", call("MsGoodsPosition", new object[0]).Rows[1]["nmFullPosition"]);
            Device.Stop();
        }

        // Mode 2 asks the server for its time first, then still refuses an uncertified PDA.
        [Fact]
        public void LoginTakesTheServersTimeAndRefusesAnUncertifiedPda()
        {
            Form main = Online(false);
            Device.Type(main, "idTextBox", "0001");
            Device.Type(main, "passwordTextBox", "1234");
            Device.Click(main, "loginPictureBox");
            // The server is contacted first, and the uncertified PDA is still refused, so no
            // MenuForm opens.
            Assert.Contains("인증되지 않은 PDA", Device.Answer());
            Assert.False(Device.IsOpen<MenuForm>());
            // The device is stopped before the log is read.
            Device.Stop();
            // Picks the most recently written store-server log for POS 90 today. Last throws
            // InvalidOperationException if no such file exists yet.
            string log = Directory.GetDirectories(Path.Combine(Path.GetTempPath(), "mart-tests"), "store-server*").Select(d => Path.Combine(d, "LOG_DATA", "PDA90_LOG_" + StoreServer.Today + ".txt"))
                .Where(File.Exists).OrderBy(File.GetLastWriteTime).Last();
            // the server writes its log line after the grid of its window has taken the row
            Device.Until(() => Run.Read(log).Contains("†[START]†90†[다운로드]시작"));
        }
    }
}
