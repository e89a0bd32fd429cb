/*
 * Registers a new product from a barcode. The caller either passes a barcode, which is then fixed,
 * or passes an empty one so the user scans or types it. searchBarcode rejects a barcode already in
 * the goods master, and setUnityGoods prefills the fields from the unified goods source.
 * StaticClass.network chooses the path: "0" and "1" use the local file DB classes, "2" uses
 * OnlineDB. saveGoods checks the input and replaces any row with the same store and barcode. It
 * then writes NEW_INPUTGOODS.txt and records a count locally, or sends the row online, and sets
 * ChangeBool. The static lookup and layout helpers are also used by UnitamtForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 신규상품 등록. 미등록 바코드를 스캔한 화면이 바코드를 넘겨 띄우고, 닫힌 뒤 ChangeBool로 등록 여부를 읽는다.
	/// 통합상품(로컬: UNITY_FILE_DB, 온라인: 표준상품) 정보가 있으면 미리 채운다.
	/// 로컬은 NEW_INPUTGOODS.txt에 행을 보관하고 "신규상품" 건수를 기록, 온라인은 서버로 바로 보낸다.
	/// </summary>
	public class InputGoodsHelpForm : System.Windows.Forms.Form
	{
		private BasicModul basicModul = new BasicModul();
		private OnlineDB onlineDB = new OnlineDB();
		private Common common = new Common();

		/// <summary>
		/// Becomes true only after a save succeeds; a caller reads it after ShowDialog returns to
		/// decide whether to look the barcode up again.
		/// </summary>
		public bool ChangeBool = false;     // 저장 여부
		/// <summary>
		/// The caller may set these before showing the form. Load copies NmTrdpl into the label,
		/// the supplier picker overwrites both, and CdTrdpl is saved into the cdTrdpl column.
		/// </summary>
		public string CdTrdpl = "";         // 매입처 (매입화면에서 넘김)
		public string NmTrdpl = "";

		/// <summary>
		/// When false, saveGoods shows a message and clears the form for the next barcode instead
		/// of closing.
		/// </summary>
		protected bool closeAfterSave = true;   // 도움창은 저장 후 닫음
		/// <summary>
		/// Codes chosen in the position and class pickers; empty unless picked. They are not
		/// cleared after a save, so with closeAfterSave false the next product keeps the same
		/// choices.
		/// </summary>
		private string cdPosition = "";
		private string cdClass = "";

		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.PictureBox closePictureBox;
		protected System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.TextBox specTextBox;
		private System.Windows.Forms.TextBox prBuyTextBox;
		private System.Windows.Forms.CheckBox taxNoCheckBox;
		private System.Windows.Forms.TextBox prSaleProfitTextBox;
		private System.Windows.Forms.TextBox prSaleTextBox;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.PictureBox positionPictureBox;
		private System.Windows.Forms.Label classLabel;
		private System.Windows.Forms.PictureBox classPictureBox;
		private System.Windows.Forms.Label trdplLabel;
		private System.Windows.Forms.PictureBox trdplPictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;

		/// <summary>
		/// An empty barcode means the user enters one; a non-empty one is locked on Load.
		/// </summary>
		public InputGoodsHelpForm(string barcode)
		{
			InitializeComponent();

			barcodeTextBox.Text = barcode;
		}

		private void InputGoodsHelpForm_Load(object sender, EventArgs e)
		{
			trdplLabel.Text = NmTrdpl;

			// A passed-in barcode is not searched against the goods master here; it is only used
			// to prefill from the unified goods source.
			if (barcodeTextBox.Text != "")
			{
				// 넘겨받은 바코드는 고정
				barcodeTextBox.ReadOnly = true;
				setUnityGoods(barcodeTextBox.Text);
				goodsNameTextBox.Focus();
			}
			else
				barcodeTextBox.Focus();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// 등록할 바코드 검색: 이미 등록된 상품이면 알리고, 아니면 통합상품 정보로 채운다.
		/// </summary>
		protected void searchBarcode()
		{
			// Blank input returns silently, without a message.
			string barcode = barcodeTextBox.Text.Trim();
			if (barcode == "") return;

			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			string nmGoods = "";
			// Any other network value leaves nmGoods empty, so the barcode is treated as
			// unregistered.
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_MS_GOODS_Search search = new FileDB_MS_GOODS_Search(barcode);
				if (search.returnCode == "0000") nmGoods = search.nmGoods;
			}
			else if (StaticClass.network == "2")
			{
				// An online success with zero rows also counts as unregistered.
				if (onlineDB.MsGoods(barcode, "") == "0000" && onlineDB.dataTable.Rows.Count > 0)
					nmGoods = onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
			}

			// A non-empty name means the product already exists: warn, then select the barcode so
			// the next scan or key replaces it.
			if (nmGoods != "")
			{
				new Sound("\\Windows\\critical.wav").Play();
				basicModul.MsgBox("이미 등록된 상품입니다.\n\n상품명 : " + nmGoods, "신규상품");
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return;
			}

			new Sound("\\Windows\\StartUp.wav").Play();
			setUnityGoods(barcode);
			goodsNameTextBox.Focus();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// 입력 초기화 후 통합상품(표준상품) 정보가 있으면 채움
		/// </summary>
		private void setUnityGoods(string barcode)
		{
			// Clearing first means a failed lookup leaves empty fields rather than the previous
			// product's values.
			goodsNameTextBox.Text = "";
			specTextBox.Text = "";
			prBuyTextBox.Text = "";
			prSaleTextBox.Text = "";
			prSaleProfitTextBox.Text = "";
			taxNoCheckBox.Checked = false;

			// dsTax defaults to "1", which leaves the 면세 box unchecked.
			string nmGoods = "", nmSpec = "", dsTax = "1";
			decimal prBuy = 0;
			int prSale = 0;
			bool found = false;

			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_UNITY_GOODS_Search unity = new FileDB_UNITY_GOODS_Search(barcode);
				if (unity.returnCode == "0000")
				{
					found = true;
					nmGoods = unity.nmGoods;
					nmSpec = unity.nmSpec;
					prBuy = unity.prBuy;
					prSale = unity.prSale;
					dsTax = unity.dsTax;
				}
			}
			else if (StaticClass.network == "2")
			{
				if (onlineDB.MsGoodsStandard(barcode) == "0000" && onlineDB.dataTable.Rows.Count > 0)
				{
					DataRow row = onlineDB.dataTable.Rows[0];
					found = true;
					nmGoods = row["nmGoods"].ToString();
					nmSpec = row["nmSpec"].ToString();
					prBuy = basicModul.ToDecimal(row["prBuy"], 0);
					prSale = basicModul.ToInt(row["prSale"], 0);
					dsTax = row["dsTax"].ToString();
				}
			}

			// Not found: the fields stay empty for manual entry.
			if (!found) return;

			goodsNameTextBox.Text = nmGoods;
			specTextBox.Text = nmSpec;
			prBuyTextBox.Text = basicModul.ToComma(prBuy);
			prSaleTextBox.Text = basicModul.ToComma(prSale);
			prSaleProfitTextBox.Text = basicModul.ToComma(common.GetCalPrSaleProfit(prBuy, prSale));
			// Only dsTax "0" checks the 면세 box.
			taxNoCheckBox.Checked = dsTax == "0";
		}

		#region 이익률 계산
		/// <summary>
		/// Each handler runs only when its own box has focus, so text written by calculatorProfit
		/// into another box does not start a second recalculation.
		/// </summary>
		private void prBuyTextBox_TextChanged(object sender, EventArgs e)
		{
			if (prBuyTextBox.Focused) calculatorProfit("prBuy");
		}

		private void prSaleProfitTextBox_TextChanged(object sender, EventArgs e)
		{
			if (prSaleProfitTextBox.Focused) calculatorProfit("prSaleProfit");
		}

		private void prSaleTextBox_TextChanged(object sender, EventArgs e)
		{
			if (prSaleTextBox.Focused) calculatorProfit("prSale");
		}

		/// <summary>
		/// 이익률을 고치면 판매가를, 매입가나 판매가를 고치면 이익률을 다시 계산
		/// </summary>
		private void calculatorProfit(string gubun)
		{
			// Empty or unparsable text counts as 0.
			decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0);
			decimal prSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
			decimal prSaleProfit = basicModul.ToDecimal(prSaleProfitTextBox.Text, 0);

			// Editing the profit rate recomputes the sale price from rate and buy price; editing
			// either price recomputes the rate.
			if (gubun == "prSaleProfit")
				prSaleTextBox.Text = basicModul.ToComma(common.GetCalPrSale(prSaleProfit, prBuy));
			else
				prSaleProfitTextBox.Text = basicModul.ToComma(common.GetCalPrSaleProfit(prBuy, prSale));
		}
		#endregion

		#region 키 입력
		private void barcodeTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// A barcode passed in by the caller is read-only, so Enter does not search it again.
			if (e.KeyCode == Keys.Enter && !barcodeTextBox.ReadOnly) searchBarcode();
		}

		private void barcodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.OnlyNumber(e);
		}

		/// <summary>
		/// Enter는 다음 입력칸으로, 판매가에서 Enter는 저장
		/// </summary>
		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the sale price saves; on other fields it moves to the next control in tab
			// order. Handled stops the key's default processing.
			if (e.KeyCode != Keys.Enter) return;
			if (sender == prSaleTextBox) saveGoods();
			else SelectNextControl((Control)sender, true, true, false, true);
			e.Handled = true;
		}

		private void priceTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);
		}

		private void priceTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.threeCommaPriorKeyPress(sender, e, 2);
		}

		private void priceTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}
		#endregion

		#region 진열위치, 분류, 매입처 선택
		private void positionPictureBox_Click(object sender, EventArgs e)
		{
			// null means loading failed and a message has already been shown.
			DataSet dataSet = GoodsPositionDataSet();
			if (dataSet == null) return;

			GoodsPositionHelpForm form = new GoodsPositionHelpForm(dataSet);
			form.CdPosition = cdPosition;
			form.ShowDialog();
			// An empty name is taken as cancel, and the earlier choice is kept.
			if (form.NmPosition != "")
			{
				cdPosition = form.CdPosition;
				positionLabel.Text = form.NmFullPosition;
			}
		}

		private void classPictureBox_Click(object sender, EventArgs e)
		{
			DataSet dataSet = GoodsClassDataSet();
			if (dataSet == null) return;

			GoodsClassHelpForm form = new GoodsClassHelpForm(dataSet);
			form.ShowDialog();
			if (form.NmClass != "")
			{
				cdClass = form.CdClass;
				classLabel.Text = form.NmFullClass;
			}
		}

		private void trdplPictureBox_Click(object sender, EventArgs e)
		{
			DataTable trdplDataTable = TrdplDataTable();
			if (trdplDataTable == null) return;

			TrdHelpForm form = new TrdHelpForm(trdplDataTable, CdTrdpl);
			// Centred horizontally, 5 pixels from the top of the screen.
			form.Location = new Point((Screen.PrimaryScreen.Bounds.Width - form.Size.Width) / 2, 5);
			form.ShowDialog();
			if (form.CdTrdpl != "")
			{
				CdTrdpl = form.CdTrdpl;
				NmTrdpl = form.NmTrdpl;
				trdplLabel.Text = NmTrdpl;
			}
		}

		/// <summary>
		/// 진열위치 자료 (로컬 파일 또는 서버). 읽지 못하면 알리고 null.
		/// </summary>
		internal static DataSet GoodsPositionDataSet()
		{
			// On failure both paths show a message and return null, so callers only test for null.
			if (StaticClass.network == "2")
				return online(delegate(OnlineDB db) { return db.MsGoodsPosition(); });

			FileDB_MS_GOODS_POSITION_DataSet fileDB = new FileDB_MS_GOODS_POSITION_DataSet();
			return local(fileDB.returnCode, fileDB.errorMessage, fileDB.dataSet);
		}

		internal static DataSet GoodsClassDataSet()
		{
			if (StaticClass.network == "2")
				return online(delegate(OnlineDB db) { return db.MsGoodsClass(); });

			FileDB_MS_GOODSCLASS_DataSet fileDB = new FileDB_MS_GOODSCLASS_DataSet();
			return local(fileDB.returnCode, fileDB.errorMessage, fileDB.dataSet);
		}

		internal static DataTable TrdplDataTable()
		{
			DataSet dataSet;
			if (StaticClass.network == "2")
				dataSet = online(delegate(OnlineDB db) { return db.MsTrd("", "B"); });
			else
			{
				FileDB_MS_TRD_DataSet fileDB = new FileDB_MS_TRD_DataSet();
				dataSet = local(fileDB.returnCode, fileDB.errorMessage, fileDB.dataSet);
			}
			// Returns the "listDataTable" table, or null when loading failed.
			return dataSet == null ? null : dataSet.Tables["listDataTable"];
		}

		private delegate string OnlineCall(OnlineDB db);

		/// <summary>
		/// Runs the given OnlineDB query on a new instance. "0000" means success, and the resulting
		/// dataTable is wrapped in a new DataSet. Any other return text is shown as the message.
		/// </summary>
		private static DataSet online(OnlineCall call)
		{
			OnlineDB db = new OnlineDB();
			string returnMSG = call(db);
			if (returnMSG != "0000")
			{
				new BasicModul().MsgBox(returnMSG);
				return null;
			}
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(db.dataTable);
			return dataSet;
		}

		/// <summary>
		/// Turns a file DB result into a DataSet, or null after showing errorMessage when the code
		/// is not "0000".
		/// </summary>
		private static DataSet local(string returnCode, string errorMessage, DataSet dataSet)
		{
			if (returnCode != "0000")
			{
				new BasicModul().MsgBox("자료 검색 실패!\n\n" + errorMessage);
				return null;
			}
			return dataSet;
		}
		#endregion

		private void savePictureBox_Click(object sender, EventArgs e)
		{
			saveGoods();
		}

		/// <summary>
		/// 신규상품 저장: 로컬은 NEW_INPUTGOODS.txt (같은 바코드는 새 내용으로 바꿈), 온라인은 서버 [INPUTGOODS]
		/// </summary>
		private void saveGoods()
		{
			// Barcode, name and sale price are required; the buy price may be empty and then saves
			// as 0.
			string barcode = barcodeTextBox.Text.Trim();

			if (barcode == "")
			{
				basicModul.MsgBox("바코드를 입력하세요."); barcodeTextBox.Focus(); return;
			}
			if (goodsNameTextBox.Text.Trim() == "")
			{
				basicModul.MsgBox("상품명을 입력하세요."); goodsNameTextBox.Focus(); return;
			}
			if (prSaleTextBox.Text == "")
			{
				basicModul.MsgBox("판매가를 입력하세요."); prSaleTextBox.Focus(); prSaleTextBox.SelectAll(); return;
			}

			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0, 2);
			int prSale = basicModul.ToInt(prSaleTextBox.Text, 0);

			DataSet dataSet;
			// Online sends a new empty table that holds only this row. Local loads the whole
			// NEW_INPUTGOODS file, so rewriting it keeps the other products' rows.
			if (StaticClass.network == "2")
			{
				dataSet = new DataSet();
				dataSet.Tables.Add(new DataTableClass().NewInputGoodsTable());
			}
			else
			{
				FileDB_NEW_INPUTGOODS_DataSet fileDB = new FileDB_NEW_INPUTGOODS_DataSet();
				if (fileDB.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB.errorMessage);
					return;
				}
				dataSet = fileDB.dataSet;
			}

			DataTable table = dataSet.Tables["listDataTable"];
			// Deleting any row with the same store and barcode before adding keeps one current row
			// per product. Quotes are doubled for the filter expression.
			foreach (DataRow old in table.Select("cdStore = '" + StaticClass.cdStore + "' AND cdGoods = '" + barcode.Replace("'", "''") + "'"))
				old.Delete();

			DataRow row = table.NewRow();
			row["cdStore"] = StaticClass.cdStore;
			row["cdGoods"] = barcode;
			row["nmGoods"] = goodsNameTextBox.Text.Trim();
			row["spec"] = specTextBox.Text.Trim();
			row["prBuy"] = prBuy.ToString();
			row["prSale"] = prSale.ToString();
			row["prSaleProfit"] = common.GetCalPrSaleProfit(prBuy, prSale).ToString();
			row["dsTax"] = taxNoCheckBox.Checked ? "0" : "1";
			row["id"] = StaticClass.id;
			// Stamped to the minute as 12 digits.
			row["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
			row["cdPosition"] = cdPosition;
			row["cdTrdpl"] = CdTrdpl;
			row["cdClass"] = cdClass;
			table.Rows.Add(row);

			// On an online failure the form stays open with its input, and ChangeBool stays false.
			if (StaticClass.network == "2")
			{
				onlineDB.dataTable = table;
				string returnMSG = onlineDB.NewInputGoods("SAVE", "", barcode);
				if (returnMSG != "0000")
				{
					basicModul.MsgBox(returnMSG);
					return;
				}
			}
			else
			{
				FileDB_Save save = new FileDB_Save("NEW_INPUTGOODS.txt");
				save.dataSet = dataSet;
				save.Save();
				if (save.returnCode != "0000")
				{
					basicModul.MsgBox("자료보관 실패!!\n\n" + save.errorMessage);
					return;
				}
				// Records the table's row count after saving as the 신규상품 count.
				common.SetStatistics("신규상품", "", table.Rows.Count.ToString());
			}

			ChangeBool = true;
			Cursor.Current = Cursors.Default;

			// Help-form use: close so the caller can read ChangeBool.
			if (closeAfterSave)
			{
				this.Close();
				return;
			}

			// 메뉴의 신규상품 화면은 다음 상품을 받는다
			basicModul.MsgBox("저장되었습니다.\n\n" + row["nmGoods"], "신규상품");
			// setUnityGoods clears all input fields before its lookup. The position, class and
			// supplier choices are kept.
			barcodeTextBox.Text = "";
			setUnityGoods("");
			barcodeTextBox.Focus();
		}

		private void closePictureBox_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Windows Form 디자이너에서 생성한 코드
		// 화면 구성 도우미 (UnitamtForm도 같이 씀): 항목 제목, 입력칸, 이미지 버튼
		internal static Label CapLabel(Control parent, string text, int y)
		{
			Label label = new Label();
			label.BackColor = Color.FromArgb(27, 24, 63);
			label.ForeColor = Color.White;
			label.Font = new Font("Tahoma", 9F, FontStyle.Regular);
			label.Location = new Point(5, y);
			label.Size = new Size(70, 21);
			label.Text = text;
			label.TextAlign = ContentAlignment.TopCenter;
			parent.Controls.Add(label);
			return label;
		}

		/// <summary>
		/// Returns the same control with its type, so callers can assign it directly. Every field
		/// is 21 high; Labels get a highlight background so they read as value boxes.
		/// </summary>
		internal static T Field<T>(Control parent, T control, int x, int y, int width) where T : Control
		{
			control.Font = new Font("Tahoma", 9F, FontStyle.Regular);
			control.Location = new Point(x, y);
			control.Size = new Size(width, 21);
			if (control is Label) control.BackColor = Color.FromArgb(89, 231, 255);
			parent.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// The image comes from the resource named name + ".Image". A null click handler
		/// (topPictureBox) adds no handler.
		/// </summary>
		internal static PictureBox Button(Control parent, System.ComponentModel.ComponentResourceManager resources, string name, int x, int y, int width, int height, EventHandler click)
		{
			PictureBox pictureBox = new PictureBox();
			pictureBox.Name = name;
			pictureBox.Image = ((System.Drawing.Image)(resources.GetObject(name + ".Image")));
			pictureBox.Location = new Point(x, y);
			pictureBox.Size = new Size(width, height);
			pictureBox.Click += click;
			parent.Controls.Add(pictureBox);
			return pictureBox;
		}

		/// <summary>
		/// Input box at x 78 with Enter navigation.
		/// </summary>
		private TextBox textField(int y, int width)
		{
			TextBox textBox = Field(this, new TextBox(), 78, y, width);
			textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
			return textBox;
		}

		/// <summary>
		/// The textBox_KeyDown handler is attached before the comma handlers, so on Enter it runs
		/// first.
		/// </summary>
		private TextBox priceField(int y)
		{
			TextBox textBox = textField(y, 80);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.KeyDown += new KeyEventHandler(this.priceTextBox_KeyDown);
			textBox.KeyPress += new KeyPressEventHandler(this.priceTextBox_KeyPress);
			textBox.KeyUp += new KeyEventHandler(this.priceTextBox_KeyUp);
			return textBox;
		}

		/// <summary>
		/// The barcode is limited to 14 characters. The search button does nothing while the
		/// barcode is read-only, matching the Enter key.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputGoodsHelpForm));
			this.SuspendLayout();

			this.closePictureBox = Button(this, resources, "closePictureBox", 189, 3, 43, 18, this.closePictureBox_Click);
			this.topPictureBox = Button(this, resources, "topPictureBox", 0, 0, 240, 27, null);

			CapLabel(this, "바코드", 32);
			this.barcodeTextBox = Field(this, new TextBox(), 78, 32, 107);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.KeyDown += new KeyEventHandler(this.barcodeTextBox_KeyDown);
			this.barcodeTextBox.KeyPress += new KeyPressEventHandler(this.barcodeTextBox_KeyPress);
			this.searchPictureBox = Button(this, resources, "searchPictureBox", 186, 31, 48, 23, delegate { if (!barcodeTextBox.ReadOnly) searchBarcode(); });

			CapLabel(this, "상품명", 56);
			this.goodsNameTextBox = textField(56, 156);
			this.goodsNameTextBox.MaxLength = 50;
			CapLabel(this, "규격", 80);
			this.specTextBox = textField(80, 156);
			this.specTextBox.MaxLength = 20;

			CapLabel(this, "매입가", 104);
			this.prBuyTextBox = priceField(104);
			this.prBuyTextBox.TextChanged += new EventHandler(this.prBuyTextBox_TextChanged);
			this.taxNoCheckBox = Field(this, new CheckBox(), 170, 104, 60);
			this.taxNoCheckBox.Text = "면세";
			CapLabel(this, "이익률", 128);
			this.prSaleProfitTextBox = priceField(128);
			this.prSaleProfitTextBox.TextChanged += new EventHandler(this.prSaleProfitTextBox_TextChanged);
			CapLabel(this, "판매가", 152);
			this.prSaleTextBox = priceField(152);
			this.prSaleTextBox.TextChanged += new EventHandler(this.prSaleTextBox_TextChanged);

			CapLabel(this, "진열위치", 176);
			this.positionLabel = Field(this, new Label(), 78, 176, 107);
			this.positionPictureBox = Button(this, resources, "positionPictureBox", 186, 175, 48, 23, this.positionPictureBox_Click);
			CapLabel(this, "분류", 200);
			this.classLabel = Field(this, new Label(), 78, 200, 107);
			this.classPictureBox = Button(this, resources, "classPictureBox", 186, 199, 48, 23, this.classPictureBox_Click);
			CapLabel(this, "매입처", 224);
			this.trdplLabel = Field(this, new Label(), 78, 224, 107);
			this.trdplPictureBox = Button(this, resources, "trdplPictureBox", 186, 223, 48, 23, this.trdplPictureBox_Click);

			this.savePictureBox = Button(this, resources, "savePictureBox", 74, 252, 92, 41, this.savePictureBox_Click);

			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.ClientSize = new System.Drawing.Size(240, 300);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputGoodsHelpForm";
			this.Text = "신규상품";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.InputGoodsHelpForm_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
