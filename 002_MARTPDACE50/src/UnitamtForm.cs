/*
 * Edits an existing product. A scan, Enter or the search button runs searchBarcode, which reads
 * the product locally or online. It then lays over it any change already kept in NEW_UNITAMT and
 * fills the fields and name labels. searchBool blocks saving and the pickers until a lookup
 * succeeds, and editing the barcode clears it. scanBool ignores scans while the form is inactive
 * or showing its own dialogs. saveUnitamt replaces the product's row and writes it locally with a
 * count, or sends it online, then clears for the next scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ScannerNet;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 상품변경(단가변경): 상품을 스캔해 상품명, 단위, 판매가/매입가/이익률, 안전재고, 면세, 진열위치, 매입처, 분류,
	/// 판매종료를 고친다. 로컬은 NEW_UNITAMT.txt에 보관하고 "단가변경" 건수를 기록, 온라인은 서버 [UNITAMT]로 보낸다.
	/// </summary>
	public class UnitamtForm : System.Windows.Forms.Form
	{
		private Scanner m_Scanner;
		private BasicModul basicModul = new BasicModul();
		private OnlineDB onlineDB = new OnlineDB();
		private Common common = new Common();

		/// <summary>
		/// Loaded only when network is "0" or "1"; stays null online, which also turns off the
		/// pending-change overlay.
		/// </summary>
		private DataSet dataSet = null;             // 로컬 NEW_UNITAMT 자료
		/// <summary>
		/// Lookup data loaded once at Load and reused by the pickers and findName.
		/// </summary>
		private DataSet positionDataSet = null;
		private DataSet classDataSet = null;
		private DataTable trdplDataTable = null;

		/// <summary>
		/// Trimmed barcode of the last lookup; saves use this value, not the current box text.
		/// </summary>
		private string barcode = "";
		private string cdPosition = "";
		private string cdClass = "";
		private string cdTrdpl = "";
		/// <summary>
		/// True only after a successful lookup; it gates save, the calculator and all three
		/// pickers.
		/// </summary>
		private bool searchBool = false;
		private bool scanBool = true;

		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.TextBox unitTextBox;
		private System.Windows.Forms.CheckBox saleEndCheckBox;
		private System.Windows.Forms.TextBox prBuyTextBox;
		private System.Windows.Forms.CheckBox taxNoCheckBox;
		private System.Windows.Forms.TextBox prSaleProfitTextBox;
		private System.Windows.Forms.PictureBox calculatorPictureBox;
		private System.Windows.Forms.TextBox prSaleTextBox;
		private System.Windows.Forms.TextBox qtySafetyTextBox;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.Label classLabel;
		private System.Windows.Forms.Label trdplLabel;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.PictureBox savePictureBox;

		public UnitamtForm()
		{
			InitializeComponent();

			// The handler is removed again in Closing.
			m_Scanner = new Scanner();
			m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData);
		}

		private void OnScanData(object sender, ScannerDataArgs e)
		{
			// Scans are ignored while another window is active or while this form's prompts are
			// open, and empty scan data is ignored.
			if (scanBool && e.ScanData != "")
			{
				barcodeTextBox.Text = e.ScanData;
				searchBarcode();
			}
		}

		private void UnitamtForm_Load(object sender, EventArgs e)
		{
			// Without the NEW_UNITAMT data the form cannot save locally, so it closes.
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_NEW_UNITAMT_DataSet fileDB = new FileDB_NEW_UNITAMT_DataSet();
				if (fileDB.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB.errorMessage);
					this.Close();
					return;
				}
				dataSet = fileDB.dataSet;
			}

			positionDataSet = InputGoodsHelpForm.GoodsPositionDataSet();
			classDataSet = InputGoodsHelpForm.GoodsClassDataSet();
			trdplDataTable = InputGoodsHelpForm.TrdplDataTable();
			// The helpers have already shown their message, so the form just closes.
			if (positionDataSet == null || classDataSet == null || trdplDataTable == null)
			{
				this.Close();
				return;
			}

			barcodeTextBox.Focus();
			Cursor.Current = Cursors.Default;
		}

		private void UnitamtForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData);
		}

		private void UnitamtForm_Activated(object sender, EventArgs e)
		{
			scanBool = true;
		}

		private void UnitamtForm_Deactivate(object sender, EventArgs e)
		{
			scanBool = false;
		}

		private void searchBarcode()
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			// Clears the fields and searchBool first, so a failed lookup leaves nothing that can
			// be saved.
			initControl();
			barcode = barcodeTextBox.Text.Trim();

			string returnMSG = "";
			// An unsaved row from NewUnitamtTable supplies the named columns that both lookup
			// paths fill.
			DataRow goods = new DataTableClass().NewUnitamtTable().NewRow();

			// Local results: "0000" means found, an empty code means unregistered, and any other
			// code is replaced by errorMessage for display.
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_MS_GOODS_Search search = new FileDB_MS_GOODS_Search(barcode);
				returnMSG = search.returnCode;
				if (returnMSG == "0000")
				{
					goods["nmGoods"] = search.nmGoods;
					goods["unit"] = search.nmUnit;
					goods["prSale"] = search.prSale.ToString();
					goods["prBuy"] = search.prBuy.ToString();
					goods["qtySafety"] = search.qtySafety.ToString();
					goods["dsTax"] = search.dsTax;
					goods["cdPosition"] = search.cdPosition;
					goods["cdTrdpl"] = search.cdTrdpl;
					goods["cdClass"] = search.cdClass;
					goods["ynSaleEnd"] = search.ynSaleEnd;
				}
				else if (returnMSG != "")
					returnMSG = search.errorMessage;
			}
			else if (StaticClass.network == "2")
			{
				returnMSG = onlineDB.MsGoods(barcode, "");
				// Success with no rows is treated like the local empty code: unregistered.
				if (returnMSG == "0000" && onlineDB.dataTable.Rows.Count == 0) returnMSG = "";
				if (returnMSG == "0000")
				{
					DataRow row = onlineDB.dataTable.Rows[0];
					foreach (string column in new string[] { "nmGoods", "prSale", "prBuy", "qtySafety", "dsTax", "cdPosition", "cdTrdpl", "cdClass", "ynSaleEnd" })
						goods[column] = row[column];
					// The server names the unit column nmUnit.
					goods["unit"] = row["nmUnit"];
				}
			}

			if (returnMSG == "")
			{
				new Sound("\\Windows\\critical.wav").Play();
				statusLabel.Text = "미등록 상품!!";

				// Barcodes shorter than 4 characters only get the warning, with no offer to
				// register.
				if (barcode.Length >= 4)
				{
					// Scans are off while the prompt and the registration form are open, so a scan
					// cannot start a second lookup.
					scanBool = false;
					// Defaults to No, so an accidental Enter does not open registration.
					DialogResult dialogResult = MessageBox.Show("미등록 상품입니다.\n\n바코드:" + barcode + "\n\n신규상품 등록하겠습니까?", "신규상품 등록", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (dialogResult == DialogResult.Yes)
					{
						InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode);
						inputGoodsHelpForm.Location = new Point((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width) / 2, 5);
						inputGoodsHelpForm.ShowDialog();
						scanBool = true;
						// After a successful registration the barcode is looked up again; without
						// one the form stays cleared.
						if (inputGoodsHelpForm.ChangeBool) searchBarcode();
						return;
					}
					scanBool = true;
				}
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				Cursor.Current = Cursors.Default;
				return;
			}
			else if (returnMSG != "0000")
			{
				new Sound("\\Windows\\critical.wav").Play();
				basicModul.MsgBox(returnMSG);
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return;
			}

			// 보관 중인 변경 자료가 있으면 그 값을 보여줌
			DataRow[] foundRow = new DataRow[0];
			if (dataSet != null)
				foundRow = dataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND cdGoods = '" + barcode.Replace("'", "''") + "'");
			if (foundRow.Length > 0)
			{
				// A change already kept for this product replaces the looked-up values, so the
				// user continues from the pending edit.
				goods.ItemArray = foundRow[0].ItemArray;
				new Sound("\\Windows\\asterisk.wav").Play();
				statusLabel.Text = "기등록 상품";
			}
			else
			{
				new Sound("\\Windows\\StartUp.wav").Play();
				statusLabel.Text = "";
			}

			goodsNameTextBox.Text = goods["nmGoods"].ToString();
			unitTextBox.Text = goods["unit"].ToString();
			prBuyTextBox.Text = basicModul.ToComma(goods["prBuy"]);
			prSaleTextBox.Text = basicModul.ToComma(goods["prSale"]);
			// The profit rate is computed from the shown prices, not read from storage.
			prSaleProfitTextBox.Text = basicModul.ToComma(common.GetCalPrSaleProfit(basicModul.ToDecimal(goods["prBuy"], 0), basicModul.ToDecimal(goods["prSale"], 0)));
			qtySafetyTextBox.Text = basicModul.ToComma(goods["qtySafety"]);
			taxNoCheckBox.Checked = goods["dsTax"].ToString() == "0";
			saleEndCheckBox.Checked = goods["ynSaleEnd"].ToString() == "Y";

			cdPosition = goods["cdPosition"].ToString();
			positionLabel.Text = findName(positionDataSet.Tables["listDataTable"], "cdPosition", cdPosition, "nmFullPosition");
			cdClass = goods["cdClass"].ToString();
			classLabel.Text = findName(classDataSet.Tables["listDataTable"], "cdClass", cdClass, "nmFullClass");
			cdTrdpl = goods["cdTrdpl"].ToString();
			trdplLabel.Text = findName(trdplDataTable, "cdTrdpl", cdTrdpl, "nmTrdpl");

			// Only here does the form allow saving and picking.
			searchBool = true;
			goodsNameTextBox.Focus();
			goodsNameTextBox.SelectAll();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Finds the display name for a code within the current store. An empty code gives "". A
		/// code with no match returns the code itself, so for an unknown class "A1" the label shows
		/// "A1". Only the value's quotes are doubled; codeColumn goes into the filter as written.
		/// </summary>
		private string findName(DataTable table, string codeColumn, string code, string nameColumn)
		{
			if (code == "") return "";
			DataRow[] row = table.Select("cdStore = '" + StaticClass.cdStore + "' AND " + codeColumn + " = '" + code.Replace("'", "''") + "'");
			return row.Length > 0 ? row[0][nameColumn].ToString() : code;
		}

		/// <summary>
		/// Leaves the barcode box and status label alone; callers manage those.
		/// </summary>
		private void initControl()
		{
			searchBool = false;
			goodsNameTextBox.Text = "";
			unitTextBox.Text = "";
			prBuyTextBox.Text = "";
			prSaleTextBox.Text = "";
			prSaleProfitTextBox.Text = "";
			qtySafetyTextBox.Text = "";
			taxNoCheckBox.Checked = false;
			saleEndCheckBox.Checked = false;
			cdPosition = cdClass = cdTrdpl = "";
			positionLabel.Text = classLabel.Text = trdplLabel.Text = "";
		}

		#region 키 입력, 이익률
		private void barcodeTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) searchBarcode();
		}

		/// <summary>
		/// Code that sets the text while the box lacks focus skips this; searchBarcode and
		/// saveUnitamt call initControl themselves.
		/// </summary>
		private void barcodeTextBox_TextChanged(object sender, EventArgs e)
		{
			// 바코드가 바뀌면 다시 조회해야 저장할 수 있다
			if (barcodeTextBox.Focused) initControl();
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter) return;
			// The safety stock box is the last field, so Enter there saves.
			if (sender == qtySafetyTextBox) saveUnitamt();
			else SelectNextControl((Control)sender, true, true, false, true);
			e.Handled = true;
		}

		private void numberTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);
		}

		private void numberTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The buy price uses threeCommaPriorKeyPress with 2; the other number boxes use
			// threeCommaKeyPress.
			if (sender == prBuyTextBox) basicModul.threeCommaPriorKeyPress(sender, e, 2);
			else basicModul.threeCommaKeyPress(sender, e);
		}

		private void numberTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		/// <summary>
		/// No focus check is needed: the profit box is read-only and has no TextChanged handler, so
		/// nothing loops.
		/// </summary>
		private void priceTextBox_TextChanged(object sender, EventArgs e)
		{
			prSaleProfitTextBox.Text = basicModul.ToComma(common.GetCalPrSaleProfit(basicModul.ToDecimal(prBuyTextBox.Text, 0), basicModul.ToDecimal(prSaleTextBox.Text, 0)));
		}

		/// <summary>
		/// Writing the dialog's prices back fires priceTextBox_TextChanged, which recomputes the
		/// rate; the dialog's PrSaleProfit is not read back.
		/// </summary>
		private void calculatorPictureBox_Click(object sender, EventArgs e)
		{
			if (!searchBool) return;

			SaleProfitHelpForm saleProfitHelpForm = new SaleProfitHelpForm();
			saleProfitHelpForm.Location = new Point((Screen.PrimaryScreen.Bounds.Width - saleProfitHelpForm.Size.Width) / 2, 5);
			saleProfitHelpForm.PrBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0);
			saleProfitHelpForm.PrSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
			saleProfitHelpForm.PrSaleProfit = basicModul.ToDecimal(prSaleProfitTextBox.Text, 0);
			scanBool = false;
			saleProfitHelpForm.ShowDialog();
			scanBool = true;

			prBuyTextBox.Text = basicModul.ToComma(saleProfitHelpForm.PrBuy);
			prSaleTextBox.Text = basicModul.ToComma(saleProfitHelpForm.PrSale);
		}
		#endregion

		#region 진열위치, 분류, 매입처 선택
		private void positionPictureBox_Click(object sender, EventArgs e)
		{
			// Each picker needs a lookup first. An empty name from the picker means cancel and
			// keeps the current code.
			if (!searchBool) return;
			GoodsPositionHelpForm form = new GoodsPositionHelpForm(positionDataSet);
			form.CdPosition = cdPosition;
			form.ShowDialog();
			if (form.NmPosition != "")
			{
				cdPosition = form.CdPosition;
				positionLabel.Text = form.NmFullPosition;
			}
		}

		private void classPictureBox_Click(object sender, EventArgs e)
		{
			if (!searchBool) return;
			GoodsClassHelpForm form = new GoodsClassHelpForm(classDataSet);
			form.ShowDialog();
			if (form.NmClass != "")
			{
				cdClass = form.CdClass;
				classLabel.Text = form.NmFullClass;
			}
		}

		private void trdplPictureBox_Click(object sender, EventArgs e)
		{
			if (!searchBool) return;
			TrdHelpForm form = new TrdHelpForm(trdplDataTable, cdTrdpl);
			form.Location = new Point((Screen.PrimaryScreen.Bounds.Width - form.Size.Width) / 2, 5);
			form.ShowDialog();
			if (form.CdTrdpl != "")
			{
				cdTrdpl = form.CdTrdpl;
				trdplLabel.Text = form.NmTrdpl;
			}
		}
		#endregion

		private void savePictureBox_Click(object sender, EventArgs e)
		{
			saveUnitamt();
		}

		/// <summary>
		/// 변경 저장: 로컬은 같은 상품의 보관 자료를 새 내용으로 바꿔 NEW_UNITAMT.txt에 쓰고, 온라인은 서버로 보낸다.
		/// </summary>
		private bool saveUnitamt()
		{
			// Only a prior lookup and a product name are required; empty numbers save as 0.
			if (!searchBool)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "상품변경");
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return false;
			}
			if (goodsNameTextBox.Text.Trim() == "")
			{
				basicModul.MsgBox("상품명을 입력하세요."); goodsNameTextBox.Focus(); return false;
			}

			decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0, 2);
			int prSale = basicModul.ToInt(prSaleTextBox.Text, 0);

			// Online sends a new table holding just this row. Locally the loaded NEW_UNITAMT table
			// is edited, so other products' pending changes stay in the file.
			DataTable table = StaticClass.network == "2" ? new DataTableClass().NewUnitamtTable() : dataSet.Tables["listDataTable"];
			// Removes the product's earlier pending row, leaving one per store and barcode.
			foreach (DataRow old in table.Select("cdStore = '" + StaticClass.cdStore + "' AND cdGoods = '" + barcode.Replace("'", "''") + "'"))
				old.Delete();

			DataRow row = table.NewRow();
			row["cdStore"] = StaticClass.cdStore;
			row["cdGoods"] = barcode;
			row["nmGoods"] = goodsNameTextBox.Text.Trim();
			row["unit"] = unitTextBox.Text.Trim();
			row["prSale"] = prSale.ToString();
			row["prBuy"] = prBuy.ToString();
			row["prSaleProfit"] = common.GetCalPrSaleProfit(prBuy, prSale).ToString();
			row["qtySafety"] = basicModul.ToInt(qtySafetyTextBox.Text, 0).ToString();
			row["dsTax"] = taxNoCheckBox.Checked ? "0" : "1";
			row["id"] = StaticClass.id;
			row["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
			row["cdPosition"] = cdPosition;
			row["cdTrdpl"] = cdTrdpl;
			// Taken from the label, so it holds the code itself when findName found no name.
			row["nmTrdpl"] = trdplLabel.Text;
			row["cdClass"] = cdClass;
			row["ynSaleEnd"] = saleEndCheckBox.Checked ? "Y" : "N";
			table.Rows.Add(row);

			if (StaticClass.network == "2")
			{
				onlineDB.dataTable = table;
				string returnMSG = onlineDB.NewUnitamt("SAVE", "", barcode);
				if (returnMSG != "0000")
				{
					basicModul.MsgBox(returnMSG);
					return false;
				}
			}
			else
			{
				FileDB_Save save = new FileDB_Save("NEW_UNITAMT.txt");
				save.dataSet = dataSet;
				save.Save();
				if (save.returnCode != "0000")
				{
					basicModul.MsgBox("자료보관 실패!!\n\n" + save.errorMessage);
					return false;
				}
				// Records the table's row count after saving as the 단가변경 count.
				common.SetStatistics("단가변경", "", table.Rows.Count.ToString());
			}

			// The status line keeps the saved name after the fields are cleared for the next scan.
			statusLabel.Text = "저장 : " + row["nmGoods"];
			barcodeTextBox.Text = "";
			initControl();
			barcodeTextBox.Focus();
			return true;
		}

		private void closePictureBox_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Right-aligned number box with the comma handlers. The Enter handler is attached last, so
		/// on Enter it runs after threeCommaKeyDown.
		/// </summary>
		private TextBox numberField(int y, int width)
		{
			TextBox textBox = InputGoodsHelpForm.Field(this, new TextBox(), 78, y, width);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.KeyDown += new KeyEventHandler(this.numberTextBox_KeyDown);
			textBox.KeyPress += new KeyPressEventHandler(this.numberTextBox_KeyPress);
			textBox.KeyUp += new KeyEventHandler(this.numberTextBox_KeyUp);
			textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
			return textBox;
		}

		/// <summary>
		/// Unlike InputGoodsHelpForm, search always works here. The profit rate is read-only and
		/// changes only through the prices or the calculator.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitamtForm));
			this.SuspendLayout();

			this.closePictureBox = InputGoodsHelpForm.Button(this, resources, "closePictureBox", 189, 3, 43, 18, this.closePictureBox_Click);
			this.topPictureBox = InputGoodsHelpForm.Button(this, resources, "topPictureBox", 0, 0, 240, 27, null);

			InputGoodsHelpForm.CapLabel(this, "바코드", 32);
			this.barcodeTextBox = InputGoodsHelpForm.Field(this, new TextBox(), 78, 32, 107);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.KeyDown += new KeyEventHandler(this.barcodeTextBox_KeyDown);
			this.barcodeTextBox.TextChanged += new EventHandler(this.barcodeTextBox_TextChanged);
			this.searchPictureBox = InputGoodsHelpForm.Button(this, resources, "searchPictureBox", 186, 31, 48, 23, delegate { searchBarcode(); });

			InputGoodsHelpForm.CapLabel(this, "상품명", 56);
			this.goodsNameTextBox = InputGoodsHelpForm.Field(this, new TextBox(), 78, 56, 156);
			this.goodsNameTextBox.MaxLength = 50;
			this.goodsNameTextBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
			InputGoodsHelpForm.CapLabel(this, "단위", 80);
			this.unitTextBox = InputGoodsHelpForm.Field(this, new TextBox(), 78, 80, 60);
			this.unitTextBox.MaxLength = 10;
			this.unitTextBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
			this.saleEndCheckBox = InputGoodsHelpForm.Field(this, new CheckBox(), 150, 80, 84);
			this.saleEndCheckBox.Text = "판매종료";

			InputGoodsHelpForm.CapLabel(this, "매입가", 104);
			this.prBuyTextBox = numberField(104, 80);
			this.prBuyTextBox.TextChanged += new EventHandler(this.priceTextBox_TextChanged);
			this.taxNoCheckBox = InputGoodsHelpForm.Field(this, new CheckBox(), 170, 104, 60);
			this.taxNoCheckBox.Text = "면세";
			InputGoodsHelpForm.CapLabel(this, "이익률", 128);
			this.prSaleProfitTextBox = InputGoodsHelpForm.Field(this, new TextBox(), 78, 128, 80);
			this.prSaleProfitTextBox.ReadOnly = true;
			this.prSaleProfitTextBox.TextAlign = HorizontalAlignment.Right;
			this.calculatorPictureBox = InputGoodsHelpForm.Button(this, resources, "calculatorPictureBox", 186, 127, 48, 23, this.calculatorPictureBox_Click);
			InputGoodsHelpForm.CapLabel(this, "판매가", 152);
			this.prSaleTextBox = numberField(152, 80);
			this.prSaleTextBox.TextChanged += new EventHandler(this.priceTextBox_TextChanged);
			InputGoodsHelpForm.CapLabel(this, "안전재고", 176);
			this.qtySafetyTextBox = numberField(176, 80);

			InputGoodsHelpForm.CapLabel(this, "진열위치", 200);
			this.positionLabel = InputGoodsHelpForm.Field(this, new Label(), 78, 200, 107);
			InputGoodsHelpForm.Button(this, resources, "positionPictureBox", 186, 199, 48, 23, this.positionPictureBox_Click);
			InputGoodsHelpForm.CapLabel(this, "분류", 224);
			this.classLabel = InputGoodsHelpForm.Field(this, new Label(), 78, 224, 107);
			InputGoodsHelpForm.Button(this, resources, "classPictureBox", 186, 223, 48, 23, this.classPictureBox_Click);
			InputGoodsHelpForm.CapLabel(this, "매입처", 248);
			this.trdplLabel = InputGoodsHelpForm.Field(this, new Label(), 78, 248, 107);
			InputGoodsHelpForm.Button(this, resources, "trdplPictureBox", 186, 247, 48, 23, this.trdplPictureBox_Click);

			this.savePictureBox = InputGoodsHelpForm.Button(this, resources, "savePictureBox", 22, 274, 92, 41, this.savePictureBox_Click);
			this.statusLabel = InputGoodsHelpForm.Field(this, new Label(), 120, 284, 116);
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusLabel.ForeColor = System.Drawing.Color.Red;

			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnitamtForm";
			this.Text = "상품변경";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.UnitamtForm_Load);
			this.Activated += new System.EventHandler(this.UnitamtForm_Activated);
			this.Deactivate += new System.EventHandler(this.UnitamtForm_Deactivate);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UnitamtForm_Closing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
