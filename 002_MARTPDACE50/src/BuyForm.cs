/*
 * Drives a handheld purchase-slip screen built from two tabs. On the first tab the user picks the
 * slip kind, supplier, date, an existing slip or an order, the warehouse and the payment.
 * nextSetting validates those choices, fills listDataTable with detail rows and locks the first
 * tab by setting fixBool. On the second tab, searchBarcode adds or reselects rows.
 * gridData2Control copies a row into the edit boxes, and control2GridData writes edits back and
 * recomputes the row's amounts. completePictureBox_Click folds the rows into newBuyHDataSet and
 * newBuyDDataSet and saves them to files when StaticClass.network is "0" or "1", or through
 * onlineDB when it is "2".
 */
#region 네임스페이스
using System;

using System.Drawing;
using System.Windows.Forms;

using System.Data;
#endregion

namespace MART_PDA_CE50
{
	/// <summary>
	/// BuyForm에 대한 요약 설명입니다.
	/// </summary>
	public class BuyForm : System.Windows.Forms.Form
	{
		#region  멤버변수 / 개체
		/// <summary>
		/// Shared helpers. basicModul does parsing, formatting, message boxes and the numeric key
		/// filters. onlineDB runs each server call, and each caller here reads the resulting rows
		/// from onlineDB.dataTable right after its own call.
		/// </summary>
		BasicModul basicModul = new BasicModul();
		OnlineDB onlineDB = new OnlineDB();
		Common common = new Common();
		/// <summary>
		/// Hardware scanner. OnScanData is attached to it in the constructor and detached in
		/// BuyForm_Closing, and its device type decides whether the battery gauge is shown.
		/// </summary>
		ScannerNet.Scanner m_Scanner;

		/// <summary>
		/// Slip headers and slip details. Table 0, named "listDataTable", of each set is what
		/// completePictureBox_Click and goodsAllDeletePictureBox_Click edit and hand to the file or
		/// server save, so rows added or deleted there are what get stored.
		/// </summary>
		DataSet newBuyHDataSet = new DataSet();
		DataSet newBuyDDataSet = new DataSet();

		/// <summary>
		/// Offline order-detail lines, read once in BuyForm_Load. nextSetting selects the chosen
		/// order's lines from it to prefill a new slip.
		/// </summary>
		DataTable orderDDataTable = new DataTable();

		/// <summary>
		/// Supplier master. Its rows fill trdplComboBox. On a supplier change they supply the
		/// incentive rate, the price mode (dsPrice) and the duty-free flag, and the whole table is
		/// handed to TrdHelpForm.
		/// </summary>
		DataTable trdplDataTable;
		/// <summary>
		/// Code master. Rows of cdKind '58' fill the warehouse list, and rows of cdKind '02' give
		/// the two numbers that getQtyThrow divides by.
		/// </summary>
		DataTable msCodeDataTable;

		/// <summary>
		/// Goods code of the row currently bound to the edit boxes. An empty value means no row is
		/// bound, and then the TextChanged handlers, the delete button and the calculator do
		/// nothing.
		/// </summary>
		string barcode = "";
		/// <summary>
		/// Working copy of the slip's detail rows, bound to listDataGrid. BuyForm_Load replaces it
		/// with a DataTableClass table. Rows are copied between it and newBuyDDataSet by column
		/// index, so both tables must keep the same column order.
		/// </summary>
		DataTable listDataTable = new DataTable("listDataTable");
		/// <summary>
		/// Free-goods quantities, incentives and promotions are applied only when this is "0". The
		/// other kinds set here by buyGubunComboBox are "1" and "9".
		/// </summary>
		string dsBuy = "0";			// 0.매입, 1.반품
		/// <summary>
		/// Order slip this purchase follows; an empty ymdOrder means no order. A non-empty value
		/// shows the order-quantity column, applies the order-only goods rule in searchBarcode and
		/// enables the quantity-mismatch warning on save.
		/// </summary>
		string ymdOrder = "";	
		string	noOrder = "";
		/// <summary>
		/// Stays -1 until an order is chosen. It is written as-is into a new header's amtOrder.
		/// </summary>
		int amtOrder = -1;

		/// <summary>
		/// Six-character supplier code cut from the "[code] name" text of the selected combo item.
		/// </summary>
		string cdTrdpl = "";
		/// <summary>
		/// Supplier incentive rate as text, reset to "0" on each supplier change. Goods whose own
		/// rate is 0 fall back to it.
		/// </summary>
		string rateIncentives = "";
		/// <summary>
		/// Together with StaticClass.cdStore, ymdBuy (yyyyMMdd) and seq (four digits) key the slip
		/// in every Select filter and in every file and server call.
		/// </summary>
		string ymdBuy = "";			// RFC 사용
		string seq = "";					// RFC 사용
		/// <summary>
		/// Set by nextSetting. When true, completePictureBox_Click appends a header instead of
		/// updating one, and goodsAllDeletePictureBox_Click only resets the screen.
		/// </summary>
		bool newBuyBool = false;
		/// <summary>
		/// Scans are accepted only while this is true. It is cleared while the form is inactive and
		/// around the new-goods prompt, so a scan cannot re-enter searchBarcode.
		/// </summary>
		bool scanBool = true;
		/// <summary>
		/// Becomes true once nextSetting accepts the header, and only initialSetting clears it.
		/// While it is false, scans are ignored and the complete button sends the user back to the
		/// first tab.
		/// </summary>
		bool fixBool = false;

		/// <summary>
		/// Grid row last highlighted by gridData2Control, so it can be unselected on the next call;
		/// -1 means none.
		/// </summary>
		int beforeRowIndex = -1;
		/// <summary>
		/// Raised while gridData2Control fills the edit boxes, so control2GridData ignores any
		/// TextChanged event that filling causes.
		/// </summary>
		bool gridChangeBool = false;

		/// <summary>
		/// Base caption of the goods-name column. gridData2Control appends the row count to it
		/// (twelve rows show this text followed by 12), and initialSetting restores it.
		/// </summary>
		private string orgHeaderText = "상품명";
		/// <summary>
		/// Text orderLabel shows when no order is chosen.
		/// buyInformationComboBox_SelectedIndexChanged compares against it before re-enabling the
		/// slip-kind box.
		/// </summary>
		private string orderDefaultText = "발주서 선택";

		/// <summary>
		/// Offline promotion headers and details. searchBarcode and nextSetting search them for a
		/// buy date inside dtFromBuy..dtToBuy.
		/// </summary>
		DataTable spcHDataTable = new DataTable();
		DataTable spcDDataTable = new DataTable();

		/// <summary>
		/// Detail-row count newBuyDDataSet held when the slip was opened. The offline statistics
		/// add the difference between the count after saving and this number.
		/// </summary>
		int orgDetailCount = 0;

		WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
		private System.Windows.Forms.Timer sec1timer;
		private System.Windows.Forms.Timer sec60timer;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Windows Form 디자이너에서 생성한 변수
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage basicTabPage;
		private System.Windows.Forms.Label buyAmtLabel;
		private System.Windows.Forms.Label buyAmtCapLabel;
		private System.Windows.Forms.ComboBox trdplComboBox;
		private System.Windows.Forms.ComboBox warehouseComboBox;
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private System.Windows.Forms.PictureBox nextPictureBox;
		private System.Windows.Forms.Label trdplCapLabel;
		private System.Windows.Forms.Label orderNoCapLabel;
		private System.Windows.Forms.Label buyDateCapLabel;
		private System.Windows.Forms.DateTimePicker buyDateTimePicker;
		private System.Windows.Forms.TabPage goodsTabPage;
		private System.Windows.Forms.TextBox prBuyTextBox;
		private System.Windows.Forms.Label prBuyCapLabel;
		private System.Windows.Forms.PictureBox goodsAllDeletePictureBox;
		private System.Windows.Forms.PictureBox completePictureBox;
		private System.Windows.Forms.PictureBox previousPictureBox;
		private System.Windows.Forms.DataGrid listDataGrid;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.Label barcodeCapLabel;
		private System.Windows.Forms.Label goodsNameCapLabel;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.PictureBox barcodeSearchPictureBox;
		private System.Windows.Forms.ComboBox buyInformationComboBox;
		private DataGridCustomColumns.UserControlLabel qtyBuyCapUserControlLabel;
		private System.Windows.Forms.PictureBox goodsDeletePictureBox;
		private System.Windows.Forms.PictureBox calculatorPictureBox;
		private System.Windows.Forms.TextBox qtyBuyTextBox;
		private System.Windows.Forms.Label incentivesAmtLabel;
		private System.Windows.Forms.Label paykindLabel;
		private System.Windows.Forms.TextBox dcAmtTextBox;
		private System.Windows.Forms.Label dcAmtLabel;
		private System.Windows.Forms.Label realAmtLabel;
		private System.Windows.Forms.ComboBox paykindComboBox;
		private System.Windows.Forms.PictureBox trdSearchPictureBox;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.Label nmDsPriceLabel;
		private System.Windows.Forms.ComboBox buyGubunComboBox;
		private System.Windows.Forms.Label buyGubunLabel;
		private System.Windows.Forms.ComboBox dsMasterComboBox;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
		private System.Windows.Forms.TextBox prBuyNetTextBox;
		private System.Windows.Forms.Label prBuyNetCapLabel;
		private System.Windows.Forms.Label orderCapLabel;
		private System.Windows.Forms.PictureBox orderPictureBox;
		private System.Windows.Forms.Label orderLabel;
		private System.Windows.Forms.CheckBox sameQtyCheckBox;
		private System.Windows.Forms.PictureBox wlanPictureBox;
		private System.Windows.Forms.PictureBox wlanBPictureBox;
		private System.Windows.Forms.PictureBox batteryPictureBox;
		private System.Windows.Forms.PictureBox batteryBPictureBox;
		#endregion

		#region 생성자, Dispose
		/// <summary>
		/// Sets up the scanner and the status gauges. The Wi-Fi gauge exists only when the network
		/// mode is not "0", and the battery gauge only on scanners that are not IMG_SCAN. Either
		/// timer may therefore stay null.
		/// </summary>
		public BuyForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			m_Scanner = new ScannerNet.Scanner();
			m_Scanner.ScannerDataEvent += new ScannerNet.ScannerDataDelegate(OnScanData);
			// Mode "0" hides both wireless picture boxes and never creates sec1timer, which is why
			// BuyForm_Closing checks it for null.
			if(StaticClass.network == "0") //offline 거래
			{
				wlanPictureBox.Visible = false;
				wlanBPictureBox.Visible = false;
			}
			else
			{
				this.sec1timer = new System.Windows.Forms.Timer();
				this.sec1timer.Tick += new System.EventHandler(this.OnSec1timerEvent);
				this.sec1timer.Interval = 1000;
				this.sec1timer.Enabled = true;
			}
			ScannerNet.SCAN_DEVICE_TYPE type = m_Scanner.GetDeviceType();
			// Imaging-scanner devices hide the battery gauge and leave sec60timer null.
			if(type == ScannerNet.SCAN_DEVICE_TYPE.IMG_SCAN)
			{
				batteryPictureBox.Visible = false;
				batteryBPictureBox.Visible = false;
			}
			else
			{
				this.sec60timer = new System.Windows.Forms.Timer();
				this.sec60timer.Tick += new System.EventHandler(this.OnSec60timerEvent);
				this.sec60timer.Interval = 60000;
				this.sec60timer.Enabled = true;
				// Runs the battery handler once right away, so the bar is sized before the first
				// 60-second tick.
				this.OnSec60timerEvent(null, null);
			}
		}

		/// <summary>
		/// Scales the blue bar to signal strength. With the card missing or not associated the
		/// width is 0. Otherwise the width is 28 × (100 + Rssi) / 100 in integer pixels: an Rssi of
		/// −60 gives 28 × 40 / 100 = 11, and an Rssi of 0 or more gives the full 28.
		/// </summary>
		private void OnSec1timerEvent(System.Object source, System.EventArgs e)
		{
			WLANNet.WLAN_STATUS lpStatus = new WLANNet.WLAN_STATUS();
			Wlan.GetCurrentAPInfo(ref lpStatus);

			string strAPStatus = new string(lpStatus.CardState);
			if(strAPStatus.CompareTo("NOT INSERTED") == 0 || strAPStatus.CompareTo("NOT ASSOCIATED") == 0) wlanPictureBox.Width = 0;
			else
			{
				if(100 + lpStatus.Rssi < 100) wlanPictureBox.Width = 28*(100 + lpStatus.Rssi)/100;
				else wlanPictureBox.Width = 28;
			}
		}

		/// <summary>
		/// The battery bar is 16 × percent / 100 pixels wide, so 50 percent gives 8; any value of
		/// 100 or more is capped at 16.
		/// </summary>
		private void OnSec60timerEvent(System.Object source, System.EventArgs e)
		{
			SystemNet.SystemNet system = new SystemNet.SystemNet();
			int battery = system.GetBatteryLifePercent();
			if(battery < 100)batteryPictureBox.Width = 16*battery/100;
			else batteryPictureBox.Width = 16;
		}

		/// <summary>
		/// A scan is dropped until the header is fixed, while scanBool is false, or when it is
		/// empty. Otherwise the code goes into barcodeTextBox and is searched exactly as if it had
		/// been typed and Enter pressed.
		/// </summary>
		private void OnScanData(object sender, ScannerNet.ScannerDataArgs e)
		{
			if(!fixBool) return;
			if(scanBool && e.ScanData != "")
			{
				barcodeTextBox.Text = e.ScanData;
				searchBarcode();
			}
		}

		/// <summary>
		/// Activated and Deactivate toggle scanBool, so scans made while a help form or another
		/// window is in front do not reach this form.
		/// </summary>
		private void BuyForm_Activated(object sender, System.EventArgs e)
		{
			scanBool = true;
		}

		private void BuyForm_Deactivate(object sender, System.EventArgs e)
		{
			scanBool = false;
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form 디자이너 생성 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyForm));
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.topPanel = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.basicTabPage = new System.Windows.Forms.TabPage();
			this.sameQtyCheckBox = new System.Windows.Forms.CheckBox();
			this.orderPictureBox = new System.Windows.Forms.PictureBox();
			this.orderLabel = new System.Windows.Forms.Label();
			this.orderCapLabel = new System.Windows.Forms.Label();
			this.dsMasterComboBox = new System.Windows.Forms.ComboBox();
			this.trdSearchPictureBox = new System.Windows.Forms.PictureBox();
			this.paykindComboBox = new System.Windows.Forms.ComboBox();
			this.realAmtLabel = new System.Windows.Forms.Label();
			this.incentivesAmtLabel = new System.Windows.Forms.Label();
			this.paykindLabel = new System.Windows.Forms.Label();
			this.dcAmtTextBox = new System.Windows.Forms.TextBox();
			this.dcAmtLabel = new System.Windows.Forms.Label();
			this.buyAmtLabel = new System.Windows.Forms.Label();
			this.buyAmtCapLabel = new System.Windows.Forms.Label();
			this.trdplComboBox = new System.Windows.Forms.ComboBox();
			this.warehouseComboBox = new System.Windows.Forms.ComboBox();
			this.cancelPictureBox = new System.Windows.Forms.PictureBox();
			this.nextPictureBox = new System.Windows.Forms.PictureBox();
			this.trdplCapLabel = new System.Windows.Forms.Label();
			this.orderNoCapLabel = new System.Windows.Forms.Label();
			this.buyDateCapLabel = new System.Windows.Forms.Label();
			this.buyInformationComboBox = new System.Windows.Forms.ComboBox();
			this.buyDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.buyGubunLabel = new System.Windows.Forms.Label();
			this.buyGubunComboBox = new System.Windows.Forms.ComboBox();
			this.nmDsPriceLabel = new System.Windows.Forms.Label();
			this.goodsTabPage = new System.Windows.Forms.TabPage();
			this.prBuyNetTextBox = new System.Windows.Forms.TextBox();
			this.prBuyNetCapLabel = new System.Windows.Forms.Label();
			this.calculatorPictureBox = new System.Windows.Forms.PictureBox();
			this.goodsDeletePictureBox = new System.Windows.Forms.PictureBox();
			this.qtyBuyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.prBuyTextBox = new System.Windows.Forms.TextBox();
			this.prBuyCapLabel = new System.Windows.Forms.Label();
			this.goodsAllDeletePictureBox = new System.Windows.Forms.PictureBox();
			this.completePictureBox = new System.Windows.Forms.PictureBox();
			this.previousPictureBox = new System.Windows.Forms.PictureBox();
			this.listDataGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.barcodeCapLabel = new System.Windows.Forms.Label();
			this.qtyBuyTextBox = new System.Windows.Forms.TextBox();
			this.goodsNameCapLabel = new System.Windows.Forms.Label();
			this.barcodeTextBox = new System.Windows.Forms.TextBox();
			this.goodsNameTextBox = new System.Windows.Forms.TextBox();
			this.barcodeSearchPictureBox = new System.Windows.Forms.PictureBox();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
			this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
			this.wlanPictureBox = new System.Windows.Forms.PictureBox();
			this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
			this.topPanel.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.basicTabPage.SuspendLayout();
			this.goodsTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// topPictureBox
			// 
			this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
			this.topPictureBox.Location = new System.Drawing.Point(0, 0);
			this.topPictureBox.Name = "topPictureBox";
			this.topPictureBox.Size = new System.Drawing.Size(240, 27);
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(227)), ((System.Byte)(255)));
			this.topPanel.Controls.Add(this.tabControl);
			this.topPanel.Location = new System.Drawing.Point(0, 25);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(240, 295);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.basicTabPage);
			this.tabControl.Controls.Add(this.goodsTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(240, 295);
			this.tabControl.TabIndex = 0;
			// 
			// basicTabPage
			// 
			this.basicTabPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.basicTabPage.Controls.Add(this.sameQtyCheckBox);
			this.basicTabPage.Controls.Add(this.orderPictureBox);
			this.basicTabPage.Controls.Add(this.orderLabel);
			this.basicTabPage.Controls.Add(this.orderCapLabel);
			this.basicTabPage.Controls.Add(this.dsMasterComboBox);
			this.basicTabPage.Controls.Add(this.trdSearchPictureBox);
			this.basicTabPage.Controls.Add(this.paykindComboBox);
			this.basicTabPage.Controls.Add(this.realAmtLabel);
			this.basicTabPage.Controls.Add(this.incentivesAmtLabel);
			this.basicTabPage.Controls.Add(this.paykindLabel);
			this.basicTabPage.Controls.Add(this.dcAmtTextBox);
			this.basicTabPage.Controls.Add(this.dcAmtLabel);
			this.basicTabPage.Controls.Add(this.buyAmtLabel);
			this.basicTabPage.Controls.Add(this.buyAmtCapLabel);
			this.basicTabPage.Controls.Add(this.trdplComboBox);
			this.basicTabPage.Controls.Add(this.warehouseComboBox);
			this.basicTabPage.Controls.Add(this.cancelPictureBox);
			this.basicTabPage.Controls.Add(this.nextPictureBox);
			this.basicTabPage.Controls.Add(this.trdplCapLabel);
			this.basicTabPage.Controls.Add(this.orderNoCapLabel);
			this.basicTabPage.Controls.Add(this.buyDateCapLabel);
			this.basicTabPage.Controls.Add(this.buyInformationComboBox);
			this.basicTabPage.Controls.Add(this.buyDateTimePicker);
			this.basicTabPage.Controls.Add(this.buyGubunLabel);
			this.basicTabPage.Controls.Add(this.buyGubunComboBox);
			this.basicTabPage.Controls.Add(this.nmDsPriceLabel);
			this.basicTabPage.Location = new System.Drawing.Point(4, 23);
			this.basicTabPage.Name = "basicTabPage";
			this.basicTabPage.Size = new System.Drawing.Size(232, 268);
			this.basicTabPage.Text = "매입정보";
			// 
			// sameQtyCheckBox
			// 
			this.sameQtyCheckBox.Enabled = false;
			this.sameQtyCheckBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.sameQtyCheckBox.Location = new System.Drawing.Point(147, 58);
			this.sameQtyCheckBox.Name = "sameQtyCheckBox";
			this.sameQtyCheckBox.Size = new System.Drawing.Size(82, 18);
			this.sameQtyCheckBox.TabIndex = 3;
			this.sameQtyCheckBox.Text = "동일수량";
			// 
			// orderPictureBox
			// 
			this.orderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("orderPictureBox.Image")));
			this.orderPictureBox.Location = new System.Drawing.Point(206, 2);
			this.orderPictureBox.Name = "orderPictureBox";
			this.orderPictureBox.Size = new System.Drawing.Size(23, 23);
			this.orderPictureBox.Click += new System.EventHandler(this.orderPictureBox_Click);
			// 
			// orderLabel
			// 
			this.orderLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.orderLabel.ForeColor = System.Drawing.Color.Teal;
			this.orderLabel.Location = new System.Drawing.Point(58, 4);
			this.orderLabel.Name = "orderLabel";
			this.orderLabel.Size = new System.Drawing.Size(145, 21);
			this.orderLabel.Text = "발주서 선택";
			this.orderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// orderCapLabel
			// 
			this.orderCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.orderCapLabel.ForeColor = System.Drawing.Color.White;
			this.orderCapLabel.Location = new System.Drawing.Point(2, 4);
			this.orderCapLabel.Name = "orderCapLabel";
			this.orderCapLabel.Size = new System.Drawing.Size(54, 21);
			this.orderCapLabel.Text = "발주서";
			this.orderCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dsMasterComboBox
			// 
			this.dsMasterComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.dsMasterComboBox.Items.Add("변경안함");
			this.dsMasterComboBox.Items.Add("상품변경");
			this.dsMasterComboBox.Items.Add("거래처변경");
			this.dsMasterComboBox.Items.Add("상품+거래처");
			this.dsMasterComboBox.Location = new System.Drawing.Point(148, 30);
			this.dsMasterComboBox.Name = "dsMasterComboBox";
			this.dsMasterComboBox.Size = new System.Drawing.Size(82, 21);
			this.dsMasterComboBox.TabIndex = 136;
			this.dsMasterComboBox.SelectedIndexChanged += new System.EventHandler(this.dsMasterComboBox_SelectedIndexChanged);
			// 
			// trdSearchPictureBox
			// 
			this.trdSearchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("trdSearchPictureBox.Image")));
			this.trdSearchPictureBox.Location = new System.Drawing.Point(206, 80);
			this.trdSearchPictureBox.Name = "trdSearchPictureBox";
			this.trdSearchPictureBox.Size = new System.Drawing.Size(23, 23);
			this.trdSearchPictureBox.Click += new System.EventHandler(this.trdSearchPictureBox_Click);
			// 
			// paykindComboBox
			// 
			this.paykindComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.paykindComboBox.Items.Add("외상");
			this.paykindComboBox.Items.Add("현금");
			this.paykindComboBox.Location = new System.Drawing.Point(59, 186);
			this.paykindComboBox.Name = "paykindComboBox";
			this.paykindComboBox.Size = new System.Drawing.Size(79, 21);
			this.paykindComboBox.TabIndex = 103;
			// 
			// realAmtLabel
			// 
			this.realAmtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.realAmtLabel.ForeColor = System.Drawing.Color.Blue;
			this.realAmtLabel.Location = new System.Drawing.Point(143, 186);
			this.realAmtLabel.Name = "realAmtLabel";
			this.realAmtLabel.Size = new System.Drawing.Size(86, 21);
			this.realAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// incentivesAmtLabel
			// 
			this.incentivesAmtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.incentivesAmtLabel.Location = new System.Drawing.Point(162, 160);
			this.incentivesAmtLabel.Name = "incentivesAmtLabel";
			this.incentivesAmtLabel.Size = new System.Drawing.Size(67, 21);
			this.incentivesAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.incentivesAmtLabel.TextChanged += new System.EventHandler(this.incentivesAmtLabel_TextChanged);
			// 
			// paykindLabel
			// 
			this.paykindLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.paykindLabel.ForeColor = System.Drawing.Color.Aqua;
			this.paykindLabel.Location = new System.Drawing.Point(2, 186);
			this.paykindLabel.Name = "paykindLabel";
			this.paykindLabel.Size = new System.Drawing.Size(54, 21);
			this.paykindLabel.Text = "결   제";
			this.paykindLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dcAmtTextBox
			// 
			this.dcAmtTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.dcAmtTextBox.Location = new System.Drawing.Point(59, 160);
			this.dcAmtTextBox.MaxLength = 10;
			this.dcAmtTextBox.Name = "dcAmtTextBox";
			this.dcAmtTextBox.Size = new System.Drawing.Size(79, 21);
			this.dcAmtTextBox.TabIndex = 85;
			this.dcAmtTextBox.TextChanged += new System.EventHandler(this.dcAmtTextBox_TextChanged);
			this.dcAmtTextBox.GotFocus += new System.EventHandler(this.dcAmtTextBox_GotFocus);
			this.dcAmtTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dcAmtTextBox_KeyDown);
			this.dcAmtTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dcAmtTextBox_KeyPress);
			this.dcAmtTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dcAmtTextBox_KeyUp);
			// 
			// dcAmtLabel
			// 
			this.dcAmtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.dcAmtLabel.ForeColor = System.Drawing.Color.White;
			this.dcAmtLabel.Location = new System.Drawing.Point(2, 160);
			this.dcAmtLabel.Name = "dcAmtLabel";
			this.dcAmtLabel.Size = new System.Drawing.Size(54, 21);
			this.dcAmtLabel.Text = "할인액";
			this.dcAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buyAmtLabel
			// 
			this.buyAmtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.buyAmtLabel.Location = new System.Drawing.Point(59, 134);
			this.buyAmtLabel.Name = "buyAmtLabel";
			this.buyAmtLabel.Size = new System.Drawing.Size(79, 21);
			this.buyAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.buyAmtLabel.TextChanged += new System.EventHandler(this.buyAmtLabel_TextChanged);
			// 
			// buyAmtCapLabel
			// 
			this.buyAmtCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.buyAmtCapLabel.ForeColor = System.Drawing.Color.White;
			this.buyAmtCapLabel.Location = new System.Drawing.Point(2, 134);
			this.buyAmtCapLabel.Name = "buyAmtCapLabel";
			this.buyAmtCapLabel.Size = new System.Drawing.Size(54, 21);
			this.buyAmtCapLabel.Text = "매입액";
			this.buyAmtCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trdplComboBox
			// 
			this.trdplComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.trdplComboBox.Location = new System.Drawing.Point(58, 82);
			this.trdplComboBox.Name = "trdplComboBox";
			this.trdplComboBox.Size = new System.Drawing.Size(148, 21);
			this.trdplComboBox.TabIndex = 75;
			this.trdplComboBox.SelectedIndexChanged += new System.EventHandler(this.trdplComboBox_SelectedIndexChanged);
			// 
			// warehouseComboBox
			// 
			this.warehouseComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.warehouseComboBox.Location = new System.Drawing.Point(143, 134);
			this.warehouseComboBox.Name = "warehouseComboBox";
			this.warehouseComboBox.Size = new System.Drawing.Size(86, 21);
			this.warehouseComboBox.TabIndex = 62;
			// 
			// cancelPictureBox
			// 
			this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
			this.cancelPictureBox.Location = new System.Drawing.Point(126, 218);
			this.cancelPictureBox.Name = "cancelPictureBox";
			this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
			this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
			// 
			// nextPictureBox
			// 
			this.nextPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("nextPictureBox.Image")));
			this.nextPictureBox.Location = new System.Drawing.Point(17, 218);
			this.nextPictureBox.Name = "nextPictureBox";
			this.nextPictureBox.Size = new System.Drawing.Size(92, 41);
			this.nextPictureBox.Click += new System.EventHandler(this.nextPictureBox_Click);
			// 
			// trdplCapLabel
			// 
			this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.trdplCapLabel.ForeColor = System.Drawing.Color.Yellow;
			this.trdplCapLabel.Location = new System.Drawing.Point(2, 82);
			this.trdplCapLabel.Name = "trdplCapLabel";
			this.trdplCapLabel.Size = new System.Drawing.Size(54, 21);
			this.trdplCapLabel.Text = "매입처";
			this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// orderNoCapLabel
			// 
			this.orderNoCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.orderNoCapLabel.ForeColor = System.Drawing.Color.White;
			this.orderNoCapLabel.Location = new System.Drawing.Point(2, 108);
			this.orderNoCapLabel.Name = "orderNoCapLabel";
			this.orderNoCapLabel.Size = new System.Drawing.Size(54, 21);
			this.orderNoCapLabel.Text = "작   업";
			this.orderNoCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buyDateCapLabel
			// 
			this.buyDateCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.buyDateCapLabel.ForeColor = System.Drawing.Color.White;
			this.buyDateCapLabel.Location = new System.Drawing.Point(2, 56);
			this.buyDateCapLabel.Name = "buyDateCapLabel";
			this.buyDateCapLabel.Size = new System.Drawing.Size(54, 21);
			this.buyDateCapLabel.Text = "매입일";
			this.buyDateCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buyInformationComboBox
			// 
			this.buyInformationComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buyInformationComboBox.Location = new System.Drawing.Point(58, 108);
			this.buyInformationComboBox.Name = "buyInformationComboBox";
			this.buyInformationComboBox.Size = new System.Drawing.Size(171, 21);
			this.buyInformationComboBox.TabIndex = 37;
			this.buyInformationComboBox.SelectedIndexChanged += new System.EventHandler(this.buyInformationComboBox_SelectedIndexChanged);
			// 
			// buyDateTimePicker
			// 
			this.buyDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buyDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buyDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.buyDateTimePicker.Location = new System.Drawing.Point(58, 56);
			this.buyDateTimePicker.Name = "buyDateTimePicker";
			this.buyDateTimePicker.Size = new System.Drawing.Size(86, 22);
			this.buyDateTimePicker.TabIndex = 8;
			this.buyDateTimePicker.ValueChanged += new System.EventHandler(this.buyDateTimePicker_ValueChanged);
			// 
			// buyGubunLabel
			// 
			this.buyGubunLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.buyGubunLabel.ForeColor = System.Drawing.Color.White;
			this.buyGubunLabel.Location = new System.Drawing.Point(2, 30);
			this.buyGubunLabel.Name = "buyGubunLabel";
			this.buyGubunLabel.Size = new System.Drawing.Size(54, 21);
			this.buyGubunLabel.Text = "구    분";
			this.buyGubunLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buyGubunComboBox
			// 
			this.buyGubunComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.buyGubunComboBox.Items.Add("매입등록");
			this.buyGubunComboBox.Items.Add("반품등록");
			this.buyGubunComboBox.Items.Add("공병반품");
			this.buyGubunComboBox.Location = new System.Drawing.Point(58, 30);
			this.buyGubunComboBox.Name = "buyGubunComboBox";
			this.buyGubunComboBox.Size = new System.Drawing.Size(86, 21);
			this.buyGubunComboBox.TabIndex = 119;
			this.buyGubunComboBox.SelectedIndexChanged += new System.EventHandler(this.buyGubunComboBox_SelectedIndexChanged);
			// 
			// nmDsPriceLabel
			// 
			this.nmDsPriceLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.nmDsPriceLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.nmDsPriceLabel.ForeColor = System.Drawing.Color.DarkGray;
			this.nmDsPriceLabel.Location = new System.Drawing.Point(143, 160);
			this.nmDsPriceLabel.Name = "nmDsPriceLabel";
			this.nmDsPriceLabel.Size = new System.Drawing.Size(15, 21);
			this.nmDsPriceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// goodsTabPage
			// 
			this.goodsTabPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.goodsTabPage.Controls.Add(this.prBuyNetTextBox);
			this.goodsTabPage.Controls.Add(this.prBuyNetCapLabel);
			this.goodsTabPage.Controls.Add(this.calculatorPictureBox);
			this.goodsTabPage.Controls.Add(this.goodsDeletePictureBox);
			this.goodsTabPage.Controls.Add(this.qtyBuyCapUserControlLabel);
			this.goodsTabPage.Controls.Add(this.prBuyTextBox);
			this.goodsTabPage.Controls.Add(this.prBuyCapLabel);
			this.goodsTabPage.Controls.Add(this.goodsAllDeletePictureBox);
			this.goodsTabPage.Controls.Add(this.completePictureBox);
			this.goodsTabPage.Controls.Add(this.previousPictureBox);
			this.goodsTabPage.Controls.Add(this.listDataGrid);
			this.goodsTabPage.Controls.Add(this.barcodeCapLabel);
			this.goodsTabPage.Controls.Add(this.qtyBuyTextBox);
			this.goodsTabPage.Controls.Add(this.goodsNameCapLabel);
			this.goodsTabPage.Controls.Add(this.barcodeTextBox);
			this.goodsTabPage.Controls.Add(this.goodsNameTextBox);
			this.goodsTabPage.Controls.Add(this.barcodeSearchPictureBox);
			this.goodsTabPage.Location = new System.Drawing.Point(4, 23);
			this.goodsTabPage.Name = "goodsTabPage";
			this.goodsTabPage.Size = new System.Drawing.Size(232, 268);
			this.goodsTabPage.Text = "상품정보";
			// 
			// prBuyNetTextBox
			// 
			this.prBuyNetTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.prBuyNetTextBox.Location = new System.Drawing.Point(48, 71);
			this.prBuyNetTextBox.MaxLength = 10;
			this.prBuyNetTextBox.Name = "prBuyNetTextBox";
			this.prBuyNetTextBox.Size = new System.Drawing.Size(79, 21);
			this.prBuyNetTextBox.TabIndex = 134;
			this.prBuyNetTextBox.TextChanged += new System.EventHandler(this.prBuyNetTextBox_TextChanged);
			this.prBuyNetTextBox.GotFocus += new System.EventHandler(this.prBuyNetTextBox_GotFocus);
			this.prBuyNetTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prBuyNetTextBox_KeyDown);
			this.prBuyNetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prBuyNetTextBox_KeyPress);
			this.prBuyNetTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prBuyNetTextBox_KeyUp);
			// 
			// prBuyNetCapLabel
			// 
			this.prBuyNetCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.prBuyNetCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.prBuyNetCapLabel.ForeColor = System.Drawing.Color.Silver;
			this.prBuyNetCapLabel.Location = new System.Drawing.Point(1, 71);
			this.prBuyNetCapLabel.Name = "prBuyNetCapLabel";
			this.prBuyNetCapLabel.Size = new System.Drawing.Size(45, 21);
			this.prBuyNetCapLabel.Text = "공급가";
			this.prBuyNetCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// calculatorPictureBox
			// 
			this.calculatorPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("calculatorPictureBox.Image")));
			this.calculatorPictureBox.Location = new System.Drawing.Point(133, 71);
			this.calculatorPictureBox.Name = "calculatorPictureBox";
			this.calculatorPictureBox.Size = new System.Drawing.Size(48, 23);
			this.calculatorPictureBox.Click += new System.EventHandler(this.calculatorPictureBox_Click);
			// 
			// goodsDeletePictureBox
			// 
			this.goodsDeletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("goodsDeletePictureBox.Image")));
			this.goodsDeletePictureBox.Location = new System.Drawing.Point(182, 71);
			this.goodsDeletePictureBox.Name = "goodsDeletePictureBox";
			this.goodsDeletePictureBox.Size = new System.Drawing.Size(48, 23);
			this.goodsDeletePictureBox.Click += new System.EventHandler(this.goodsDeletePictureBox_Click);
			// 
			// qtyBuyCapUserControlLabel
			// 
			this.qtyBuyCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
			this.qtyBuyCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.qtyBuyCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.qtyBuyCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.qtyBuyCapUserControlLabel.Location = new System.Drawing.Point(1, 48);
			this.qtyBuyCapUserControlLabel.Name = "qtyBuyCapUserControlLabel";
			this.qtyBuyCapUserControlLabel.Size = new System.Drawing.Size(45, 21);
			this.qtyBuyCapUserControlLabel.TabIndex = 125;
			this.qtyBuyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.qtyBuyCapUserControlLabel.TextBox = "수량";
			this.qtyBuyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qtyBuyCapUserControlLabel.UserText = "수량";
			// 
			// prBuyTextBox
			// 
			this.prBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.prBuyTextBox.Location = new System.Drawing.Point(152, 48);
			this.prBuyTextBox.MaxLength = 10;
			this.prBuyTextBox.Name = "prBuyTextBox";
			this.prBuyTextBox.Size = new System.Drawing.Size(79, 21);
			this.prBuyTextBox.TabIndex = 74;
			this.prBuyTextBox.TextChanged += new System.EventHandler(this.prBuyTextBox_TextChanged);
			this.prBuyTextBox.GotFocus += new System.EventHandler(this.prBuyTextBox_GotFocus);
			this.prBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyDown);
			this.prBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prBuyTextBox_KeyPress);
			this.prBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyUp);
			// 
			// prBuyCapLabel
			// 
			this.prBuyCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.prBuyCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.prBuyCapLabel.ForeColor = System.Drawing.Color.White;
			this.prBuyCapLabel.Location = new System.Drawing.Point(105, 48);
			this.prBuyCapLabel.Name = "prBuyCapLabel";
			this.prBuyCapLabel.Size = new System.Drawing.Size(45, 21);
			this.prBuyCapLabel.Text = "매입가";
			this.prBuyCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// goodsAllDeletePictureBox
			// 
			this.goodsAllDeletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("goodsAllDeletePictureBox.Image")));
			this.goodsAllDeletePictureBox.Location = new System.Drawing.Point(182, 24);
			this.goodsAllDeletePictureBox.Name = "goodsAllDeletePictureBox";
			this.goodsAllDeletePictureBox.Size = new System.Drawing.Size(48, 23);
			this.goodsAllDeletePictureBox.Click += new System.EventHandler(this.goodsAllDeletePictureBox_Click);
			// 
			// completePictureBox
			// 
			this.completePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("completePictureBox.Image")));
			this.completePictureBox.Location = new System.Drawing.Point(17, 218);
			this.completePictureBox.Name = "completePictureBox";
			this.completePictureBox.Size = new System.Drawing.Size(92, 41);
			this.completePictureBox.Click += new System.EventHandler(this.completePictureBox_Click);
			// 
			// previousPictureBox
			// 
			this.previousPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("previousPictureBox.Image")));
			this.previousPictureBox.Location = new System.Drawing.Point(126, 218);
			this.previousPictureBox.Name = "previousPictureBox";
			this.previousPictureBox.Size = new System.Drawing.Size(92, 41);
			this.previousPictureBox.Click += new System.EventHandler(this.previousPictureBox_Click);
			// 
			// listDataGrid
			// 
			this.listDataGrid.BackColor = System.Drawing.Color.White;
			this.listDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.listDataGrid.Location = new System.Drawing.Point(0, 95);
			this.listDataGrid.Name = "listDataGrid";
			this.listDataGrid.RowHeadersVisible = false;
			this.listDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.listDataGrid.Size = new System.Drawing.Size(232, 120);
			this.listDataGrid.TabIndex = 41;
			this.listDataGrid.TableStyles.Add(this.dataGridTableStyle1);
			this.listDataGrid.DoubleClick += new System.EventHandler(this.listDataGrid_DoubleClick);
			this.listDataGrid.CurrentCellChanged += new System.EventHandler(this.listDataGrid_CurrentCellChanged);
			this.listDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listDataGrid_KeyDown);
			this.listDataGrid.Click += new System.EventHandler(this.listDataGrid_Click);
			// 
			// barcodeCapLabel
			// 
			this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.barcodeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
			this.barcodeCapLabel.Location = new System.Drawing.Point(1, 2);
			this.barcodeCapLabel.Name = "barcodeCapLabel";
			this.barcodeCapLabel.Size = new System.Drawing.Size(45, 21);
			this.barcodeCapLabel.Text = "바코드";
			this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qtyBuyTextBox
			// 
			this.qtyBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.qtyBuyTextBox.Location = new System.Drawing.Point(48, 48);
			this.qtyBuyTextBox.MaxLength = 7;
			this.qtyBuyTextBox.Name = "qtyBuyTextBox";
			this.qtyBuyTextBox.Size = new System.Drawing.Size(54, 21);
			this.qtyBuyTextBox.TabIndex = 68;
			this.qtyBuyTextBox.TextChanged += new System.EventHandler(this.qtyBuyTextBox_TextChanged);
			this.qtyBuyTextBox.GotFocus += new System.EventHandler(this.qtyBuyTextBox_GotFocus);
			this.qtyBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtyBuyTextBox_KeyDown);
			this.qtyBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtyBuyTextBox_KeyPress);
			this.qtyBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyBuyTextBox_KeyUp);
			// 
			// goodsNameCapLabel
			// 
			this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.goodsNameCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
			this.goodsNameCapLabel.Location = new System.Drawing.Point(1, 25);
			this.goodsNameCapLabel.Name = "goodsNameCapLabel";
			this.goodsNameCapLabel.Size = new System.Drawing.Size(45, 21);
			this.goodsNameCapLabel.Text = "상품명";
			this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// barcodeTextBox
			// 
			this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeTextBox.Location = new System.Drawing.Point(48, 2);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.Name = "barcodeTextBox";
			this.barcodeTextBox.Size = new System.Drawing.Size(133, 21);
			this.barcodeTextBox.TabIndex = 57;
			this.barcodeTextBox.GotFocus += new System.EventHandler(this.barcodeTextBox_GotFocus);
			this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
			// 
			// goodsNameTextBox
			// 
			this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
			this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameTextBox.Location = new System.Drawing.Point(48, 25);
			this.goodsNameTextBox.MaxLength = 14;
			this.goodsNameTextBox.Name = "goodsNameTextBox";
			this.goodsNameTextBox.Size = new System.Drawing.Size(133, 21);
			this.goodsNameTextBox.TabIndex = 58;
			this.goodsNameTextBox.TextChanged += new System.EventHandler(this.goodsNameTextBox_TextChanged);
			this.goodsNameTextBox.GotFocus += new System.EventHandler(this.goodsNameTextBox_GotFocus);
			this.goodsNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.goodsNameTextBox_KeyDown);
			this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
			this.goodsNameTextBox.LostFocus += new System.EventHandler(this.goodsNameTextBox_LostFocus);
			// 
			// barcodeSearchPictureBox
			// 
			this.barcodeSearchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("barcodeSearchPictureBox.Image")));
			this.barcodeSearchPictureBox.Location = new System.Drawing.Point(182, 1);
			this.barcodeSearchPictureBox.Name = "barcodeSearchPictureBox";
			this.barcodeSearchPictureBox.Size = new System.Drawing.Size(48, 23);
			this.barcodeSearchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// closePictureBox
			// 
			this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
			this.closePictureBox.Location = new System.Drawing.Point(190, 3);
			this.closePictureBox.Name = "closePictureBox";
			this.closePictureBox.Size = new System.Drawing.Size(43, 18);
			this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
			// 
			// wlanPictureBox
			// 
			this.wlanPictureBox.BackColor = System.Drawing.Color.RoyalBlue;
			this.wlanPictureBox.Location = new System.Drawing.Point(158, 8);
			this.wlanPictureBox.Name = "wlanPictureBox";
			this.wlanPictureBox.Size = new System.Drawing.Size(20, 8);
			// 
			// wlanBPictureBox
			// 
			this.wlanBPictureBox.Location = new System.Drawing.Point(157, 7);
			this.wlanBPictureBox.Name = "wlanBPictureBox";
			this.wlanBPictureBox.Size = new System.Drawing.Size(30, 10);
			// 
			// batteryPictureBox
			// 
			this.batteryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("batteryPictureBox.Image")));
			this.batteryPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryPictureBox.Name = "batteryPictureBox";
			this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// batteryBPictureBox
			// 
			this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(216)), ((System.Byte)(216)));
			this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryBPictureBox.Name = "batteryBPictureBox";
			this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// BuyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.batteryPictureBox);
			this.Controls.Add(this.batteryBPictureBox);
			this.Controls.Add(this.wlanPictureBox);
			this.Controls.Add(this.wlanBPictureBox);
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.topPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuyForm";
			this.Text = "BuyForm";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.BuyForm_Deactivate);
			this.Load += new System.EventHandler(this.BuyForm_Load);
			this.Activated += new System.EventHandler(this.BuyForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BuyForm_Closing);
			this.topPanel.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.basicTabPage.ResumeLayout(false);
			this.goodsTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Formload 이벤트
		/// </summary>
		private void BuyForm_Load(object sender, System.EventArgs e)
		{
			// Multiline with right alignment and no word wrap makes these four amount boxes show
			// right-aligned numbers on a single line.
			this.qtyBuyTextBox.Multiline = true;
			this.qtyBuyTextBox.TextAlign = HorizontalAlignment.Right;
			this.qtyBuyTextBox.WordWrap = false;

			this.prBuyTextBox.Multiline = true;
			this.prBuyTextBox.TextAlign = HorizontalAlignment.Right;
			this.prBuyTextBox.WordWrap = false;

			this.prBuyNetTextBox.Multiline = true;
			this.prBuyNetTextBox.TextAlign = HorizontalAlignment.Right;
			this.prBuyNetTextBox.WordWrap = false;

			this.dcAmtTextBox.Multiline = true;
			this.dcAmtTextBox.TextAlign = HorizontalAlignment.Right;
			this.dcAmtTextBox.WordWrap = false;

			FileDB_NEW_BUY_H_DataSet fw4;
			// Offline modes "0" and "1" read every master table from local files. A reader reports
			// "0000" on success. Any other code shows its error and closes the form before the
			// later tables are read.
			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				fw4 = new FileDB_NEW_BUY_H_DataSet();
				if(fw4.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fw4.errorMessage);
					this.Close();
					return;
				}
				newBuyHDataSet = fw4.dataSet;
			}

			FileDB_SL_ORDER_D_DataSet fw3;
			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				fw3 = new FileDB_SL_ORDER_D_DataSet();
				if(fw3.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fw3.errorMessage);
					this.Close();
					return;
				}
				// Only the offline path fills orderDDataTable. Online, nextSetting asks the server
				// for the order lines instead.
				orderDDataTable = fw3.dataSet.Tables["listDataTable"];
			}

			FileDB_MS_TRD_DataSet fw1;
			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				fw1 = new FileDB_MS_TRD_DataSet();
				if(fw1.returnCode != "0000")
				{
					basicModul.MsgBox("거래처 txt파일을 읽어올 수 없습니다." + fw1.errorMessage, "페이지 읽기");
					this.Close();
					return;
				}
				trdplDataTable = fw1.dataSet.Tables["listDataTable"];
			}
			else if((StaticClass.network == "2"))		// online 거래이면
			{
				string r = "";
				// Online, the header set starts with an empty table, so newBuyHDataSet.Tables[0]
				// exists before setBuyInformation replaces it with the server's rows.
				DataTable dataTable = new DataTableClass().NewBuyHTable();
				newBuyHDataSet.Tables.Add(dataTable);

				// 해당 매입처 검색
				r = onlineDB.MsTrd("", "B"); 
				if(r != "0000")
				{
					basicModul.MsgBox(r);
					this.Close();
					return;
				}
				// The server's supplier rows take the place of the file rows and are filtered
				// below the same way.
				trdplDataTable = onlineDB.dataTable;
			}

			FileDB_MS_CODE_DataSet fw2;
			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				fw2 = new FileDB_MS_CODE_DataSet();
				if(fw2.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fw2.errorMessage);
					this.Close();
					return;
				}
				msCodeDataTable = fw2.dataSet.Tables["listDataTable"];
			}
			else if((StaticClass.network == "2"))		// online 거래이면
			{
				string r = "";
				r = onlineDB.MsCode("");
				if(r != "0000")
				{
					basicModul.MsgBox(r);
					this.Close();
					return;
				}
				msCodeDataTable = onlineDB.dataTable;
			}

			FileDB_MS_SPC_H_DataSet fw5;
			FileDB_MS_SPC_D_DataSet fw6;
			// Promotion masters are loaded only offline. Online, searchBarcode asks the server per
			// scan through SearchSpc.
			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				fw5 = new FileDB_MS_SPC_H_DataSet();
				if(fw5.returnCode != "0000")
				{
					basicModul.MsgBox("행사 마스터 txt파일을 읽어올 수 없습니다." + fw5.errorMessage, "페이지 읽기");
					this.Close();
					return;
				}
				spcHDataTable = fw5.dataSet.Tables["listDataTable"];

				fw6 = new FileDB_MS_SPC_D_DataSet();
				if(fw6.returnCode != "0000")
				{
					basicModul.MsgBox("행사 디테일 txt파일을 읽어올 수 없습니다." + fw6.errorMessage, "페이지 읽기");
					this.Close();
					return;
				}
				spcDDataTable = fw6.dataSet.Tables["listDataTable"];
			}

			DataRow[] rowSelected;
			// Keeps only this store's suppliers of kind 'B' or 'M' whose dsStatus is not '1',
			// sorted by name. Each item reads "[code] name", and cdTrdpl and the supplier name are
			// later cut from those fixed positions.
			rowSelected = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND (dsTrdpl = 'B' OR dsTrdpl = 'M') AND dsStatus <> '1'", "nmTrdpl ASC");

			this.trdplComboBox.Items.Clear();
			for(int i=0;i<rowSelected.Length;i++)
			{
				this.trdplComboBox.Items.Add("[" + rowSelected[i]["cdTrdpl"].ToString() + "] " + rowSelected[i]["nmTrdpl"].ToString());
			}
			
			rowSelected = msCodeDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdKind = '58'", "cdCode ASC");
			// Warehouse items read "[code] name" with a three-character code, which the save and
			// buyInformationComboBox cut at positions 1 to 3. The first item is preselected.
			for(int i=0;i<rowSelected.Length;i++) this.warehouseComboBox.Items.Add("[" + rowSelected[i]["cdCode"].ToString() + "] " + rowSelected[i]["nmCode1"].ToString());
			if(this.warehouseComboBox.Items.Count > 0) this.warehouseComboBox.SelectedIndex = 0;

			// listDataTable is created before SetupTableStyles so that the grid style can map onto
			// its table name.
			listDataTable = new DataTableClass().NewBuyDTable();
			this.listDataGrid.Font = new Font("굴림체", 9, FontStyle.Regular);
			this.listDataGrid.RowHeadersVisible = false;
			this.listDataGrid.BackColor = Color.White;
			this.listDataGrid.ForeColor = Color.Black;
			this.listDataGrid.HeaderBackColor = Color.LightGoldenrodYellow;
			this.listDataGrid.HeaderForeColor = Color.DarkBlue;

			// Setting these indexes fires their handlers. buyGubunComboBox sets dsBuy to "0" and
			// the purchase captions, and dsMasterComboBox colours the goods-name box.
			this.buyGubunComboBox.SelectedIndex = 0;
			this.dsMasterComboBox.SelectedIndex = 0;

			this.SetupTableStyles();

			// 권한확인
			if(basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0")
			{
				// A "0" in the third character of StaticClass.empWork denies price and master
				// changes. The master combo is disabled and both price boxes become read-only, so
				// the quantity is the only value the user can type.
				this.dsMasterComboBox.Enabled = false;
				this.prBuyTextBox.ReadOnly = true;
				this.prBuyNetTextBox.ReadOnly = true;
			}

			// 조건부 컨트롤 가용화			
			this.goodsControlEnabled(false);

			// The goods tab starts disabled and empty until nextSetting enables it.
			this.orderLabel.Text = this.orderDefaultText;
			Cursor.Current = Cursors.Default;
		}

		#region TableStyles
		/// <summary>
		/// 그리드 Add
		/// </summary>
		private void SetupTableStyles() 
		{
			// Builds the grid columns in display order. Each MappingName must name a listDataTable
			// column, because nextSetting and gridData2Control look columns up by those names.
			// Columns with width 0 stay hidden until nextSetting widens them.
			Color cushGreen = Color.WhiteSmoke;

			DataGridCustomColumns.DataGridCustomTextBoxColumn column1 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column1.Owner						= this.listDataGrid;
			column1.FormatInfo					= null;
			column1.HeaderText					= this.orgHeaderText;
			column1.MappingName					= "nmGoods";
			column1.Width						= 80;
			column1.Alignment					= HorizontalAlignment.Left;
			column1.AlternatingBackColor		= cushGreen;
			column1.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column1);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column2 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column2.Owner						= this.listDataGrid;
			column2.Format						= "###,##0";
			column2.FormatInfo					= null;
			column2.HeaderText					= "수량";
			column2.MappingName					= "qtyBuy";
			column2.NullText					= "0";
			column2.Width						= 30;
			column2.Alignment					= HorizontalAlignment.Right;
			column2.AlternatingBackColor		= cushGreen;
			column2.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column2);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column3 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column3.Owner						= this.listDataGrid;
			column3.Format						= "###,##0";
			column3.FormatInfo					= null;
			column3.HeaderText					= "발주";
			column3.MappingName					= "qtyOrder";
			column3.NullText					= "0";
			// Hidden until nextSetting gives it 30 pixels for a slip that follows an order.
			column3.Width						= 0;
			column3.Alignment					= HorizontalAlignment.Right;
			column3.AlternatingBackColor		= cushGreen;
			column3.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column3);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column4 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column4.Owner						= this.listDataGrid;
			column4.Format						= "###,##0.##";
			column4.FormatInfo					= null;
			column4.HeaderText					= "매입단가";
			column4.MappingName					= "prBuy";
			column4.NullText					= "0";
			column4.Width						= 57;
			column4.Alignment					= HorizontalAlignment.Right;
			column4.AlternatingBackColor		= cushGreen;
			column4.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column4);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column41 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column41.Owner						= this.listDataGrid;
			column41.Format						= "###,##0.##";
			column41.FormatInfo					= null;
			column41.HeaderText					= "매입공급";
			column41.MappingName				= "prBuyNet";
			column41.NullText					= "0";
			column41.Width						= 0;
			column41.Alignment					= HorizontalAlignment.Right;
			column41.AlternatingBackColor		= cushGreen;
			column41.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column41);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column42 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column42.Owner						= this.listDataGrid;
			column42.Format						= "###,##0";
			column42.FormatInfo					= null;
			column42.HeaderText					= "판매단가";
			column42.MappingName				= "prSale";
			column42.NullText					= "0";
			column42.Width						= 57;
			column42.Alignment					= HorizontalAlignment.Right;
			column42.AlternatingBackColor		= cushGreen;
			// prSale is the only column left editable, and only for users with price rights. The
			// grid click handlers skip rebinding when this column is current, so editing it in
			// place is not interrupted.
			if(basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0") column42.ReadOnly					= true;	// 권한확인
			dataGridTableStyle1.GridColumnStyles.Add(column42);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column5 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column5.Owner						= this.listDataGrid;
			column5.Format						= "###,##0";
			column5.FormatInfo					= null;
			column5.HeaderText					= "매입금액";
			column5.MappingName					= "amtBuy";
			column5.NullText					= "0";
			column5.Width						= 57;
			column5.Alignment					= HorizontalAlignment.Right;
			column5.AlternatingBackColor		= cushGreen;
			column5.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column5);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column6 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column6.Owner						= this.listDataGrid;
			column6.HeaderText					= "단위";
			column6.MappingName					= "unit";
			column6.NullText					= "0";
			column6.Width						= 50;
			column6.Alignment					= HorizontalAlignment.Left;
			column6.AlternatingBackColor		= cushGreen;
			column6.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column6);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column7 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column7.Owner						= this.listDataGrid;
			column7.HeaderText					= "바코드";
			column7.MappingName					= "cdGoods";
			column7.NullText					= "0";
			column7.Width						= 90;
			column7.Alignment					= HorizontalAlignment.Left;
			column7.AlternatingBackColor		= cushGreen;
			column7.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column7);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column8 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column8.Owner						= this.listDataGrid;
			column8.HeaderText					= "덤수량";
			column8.MappingName					= "qtyThrow";
			column8.NullText					= "0";
			column8.Width						= 45;
			column8.Alignment					= HorizontalAlignment.Right;
			column8.AlternatingBackColor		= cushGreen;
			column8.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column8);

			DataGridCustomColumns.DataGridCustomTextBoxColumn column9 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			column9.Owner						= this.listDataGrid;
			column9.HeaderText					= "장려금";
			column9.MappingName					= "amtIncentives";
			column9.NullText					= "0";
			column9.Width						= 57;
			column9.Alignment					= HorizontalAlignment.Right;
			column9.AlternatingBackColor		= cushGreen;
			column9.ReadOnly					= true;
			dataGridTableStyle1.GridColumnStyles.Add(column9);

			// The style applies only when its MappingName equals the bound table's name.
			dataGridTableStyle1.MappingName		= this.listDataTable.TableName;
			this.listDataGrid.DataSource		= this.listDataTable;
		}
		#endregion

		/// <summary>
		/// Form이 Closing 될때 실행된다.
		/// </summary>
		private void BuyForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Detaches the scanner and stops whichever timers the constructor created.
			m_Scanner.ScannerDataEvent -= new ScannerNet.ScannerDataDelegate(OnScanData);
			if (sec1timer != null)
				sec1timer.Enabled = false;
			if (sec60timer != null)
				sec60timer.Enabled = false;
		}

		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		/// <summary>
		/// 창닫기
		/// </summary>
		private void closeForm()
		{
			// Any row whose state is not Unchanged counts as an unsaved edit. Rows loaded from a
			// saved slip are accepted in nextSetting, and rows removed with the delete button are
			// accepted at once, so neither triggers the warning by itself.
			bool changeBool = false;
			for(int i=0;i<listDataTable.Rows.Count;i++)
			{
				if(listDataTable.Rows[i].RowState != DataRowState.Unchanged)
				{
					changeBool = true;
					break;
				}
			}

			string message = "";
			if(changeBool) message = "변경된 내용이 있습니다.\n\n저장하지 않고 창을 닫겠습니까?";
			else message = "창을 닫겠습니까?";

			DialogResult dlgRst = MessageBox.Show(message, "창닫기",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Asterisk,
				MessageBoxDefaultButton.Button2);

			// The No button is the default, so the form closes only when the user explicitly
			// confirms.
			if(dlgRst == DialogResult.Yes) this.Close();
		}

		/// <summary>
		/// 바코드 KeyDown 이벤트
		/// </summary>
		private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Enter searches the typed code. Down skips past the goods name straight to the
				// quantity.
				searchBarcode();
			}
			else if(e.KeyCode == Keys.Down)
			{
				qtyBuyTextBox.Focus();
				qtyBuyTextBox.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 상품명 KeyDown 이벤트
		/// </summary>
		private void goodsNameTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
			{
				qtyBuyTextBox.Focus();
				qtyBuyTextBox.SelectAll();
				e.Handled = true;
			}
		}

		private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows typing when dsMaster is 0 or 2, the same states dsMasterComboBox marks by
			// colouring this box light blue, so the goods name cannot be changed there.
			if(dsMasterComboBox.SelectedIndex == 0 || dsMasterComboBox.SelectedIndex == 2) e.Handled = true;
		}

		private void goodsNameTextBox_GotFocus(object sender, System.EventArgs e)
		{
			// Shows the soft keyboard only for the goods name; it is hidden again on LostFocus.
			basicModul.ShowSip(inputPanel, 1);
		}

		private void goodsNameTextBox_LostFocus(object sender, System.EventArgs e)
		{
			basicModul.HideSip(inputPanel);
		}

		#region qtyBuyTextBox 관련
		/// <summary>
		/// 수량 KeyDown 이벤트
		/// </summary>
		private void qtyBuyTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// threeCommaKeyDown runs first, then the arrows move focus. Down or Enter goes to the
			// buy price, or to the net price when the buy price box is hidden for a taxed
			// supplier. Focus stays put when the prices are read-only.
			basicModul.threeCommaKeyDown(sender, e);

			if(e.KeyCode == Keys.Up)
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
			{
				if(!prBuyTextBox.ReadOnly) 
				{
					if(prBuyTextBox.Visible) 
					{
						prBuyTextBox.Focus();
						prBuyTextBox.SelectAll();
					}
					else 
					{
						prBuyNetTextBox.Focus();
						prBuyNetTextBox.SelectAll();
					}
				}
				e.Handled = true;
			}
			// Stores the text as it was before this keystroke's character arrives, so
			// qtyBuyTextBox_KeyUp can restore it if the large-quantity prompt is declined.
			qtyBuyTextBox.Tag = qtyBuyTextBox.Text;
		}

		private void qtyBuyTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender, e);
		}

		/// <summary>
		/// 수량(화면) KeyUp 이벤트
		/// </summary>
		private void qtyBuyTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);

			// 수량이 StaticClass.alertQty 이상이고 숫자이면
			if(listDataTable.Rows.Count > 0 && barcode != "")
			{
				// Prompts only on the digit that makes the comma-free number exactly as long as
				// StaticClass.alertQty. With alertQty 100, typing 1, 5, 0 prompts on the 0 because
				// 150 has three digits, while a fourth digit giving 1500 does not prompt again.
				// Answering No restores the saved text.
				if(basicModul.ToInt(qtyBuyTextBox.Text, 0) >= StaticClass.alertQty)
				{
					if(e.KeyCode == Keys.D0 || 
						e.KeyCode == Keys.D1 || 
						e.KeyCode == Keys.D2 || 
						e.KeyCode == Keys.D3 || 
						e.KeyCode == Keys.D4 || 
						e.KeyCode == Keys.D5 || 
						e.KeyCode == Keys.D6 || 
						e.KeyCode == Keys.D7 || 
						e.KeyCode == Keys.D8 || 
						e.KeyCode == Keys.D9)
					{
						if(qtyBuyTextBox.Text.Replace(",", "").Length == StaticClass.alertQty.ToString().Length) 
						{
							DialogResult dlgRst = MessageBox.Show("수량이 지나치게 큽니다.\n수량 : " + qtyBuyTextBox.Text + "\n\n입력하시겠습니까?", "수량확인",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);

							if(dlgRst == DialogResult.No) 
							{
								qtyBuyTextBox.Text = basicModul.ToComma(qtyBuyTextBox.Tag);
							}
						}
					}
				}
			}
		}
		#endregion

		#region prBuyTextBox 관련
		/// <summary>
		/// 매입가(화면) KeyDown 이벤트
		/// </summary>
		private void prBuyTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);

			if(e.KeyCode == Keys.Up)
			{
				qtyBuyTextBox.Focus();
				qtyBuyTextBox.SelectAll();
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
			{
				prBuyNetTextBox.Focus();
				prBuyNetTextBox.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 매입가(화면) KeyPress 이벤트
		/// </summary>
		private void prBuyTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaPriorKeyPress(sender, e, 2);
		}

		/// <summary>
		/// 매입가(화면) KeyUp 이벤트
		/// </summary>
		private void prBuyTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}
		#endregion

		#region prBuyNetTextBox 관련
		/// <summary>
		/// 매입공급 KeyDown 이벤트
		/// </summary>
		private void prBuyNetTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Unlike the other boxes, this one marks every key as handled. Up returns to the buy
			// price when it is visible. Down or Enter goes back to the barcode for the next scan.
			basicModul.threeCommaKeyDown(sender, e);

			if(e.KeyCode == Keys.Up)
			{
				if(prBuyTextBox.Visible) 
				{
					prBuyTextBox.Focus();
					prBuyTextBox.SelectAll();
				}
				else 
				{
					prBuyNetTextBox.Focus();
					prBuyNetTextBox.SelectAll();
				}
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			e.Handled = true;
		}

		/// <summary>
		/// 매입공급 KeyPress 이벤트
		/// </summary>
		private void prBuyNetTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaPriorKeyPress(sender, e, 2);
		}

		/// <summary>
		/// 매입공급 KeyUp 이벤트
		/// </summary>
		private void prBuyNetTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}
		#endregion
		
		#region 텍스트박스 GotFocus 이벤트
		/// <summary>
		/// Text 전체 선택
		/// </summary>
		private void barcodeTextBox_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// Text 전체 선택
		/// </summary>
		private void qtyBuyTextBox_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// Text 전체 선택
		/// </summary>
		private void prBuyTextBox_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// Text 전체 선택
		/// </summary>
		private void prBuyNetTextBox_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}
		#endregion
       
		private void listDataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the grid jumps back to the first row.
			if(e.KeyCode == Keys.Enter) listDataGrid.CurrentRowIndex = 0;
		}

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			searchBarcode();
		}

		/// <summary>
		/// 바코드 검색
		/// </summary>
		private void searchBarcode()
		{
			// Looks up a scanned or typed code and either rebinds its existing row or appends a
			// new priced row of the current slip, then leaves the focus in the quantity box.
			// Non-numeric input is refused before any lookup.
			barcode = barcodeTextBox.Text;
			if(!basicModul.IsNumeric(barcode))
			{
				basicModul.MsgBox("바코드는 숫자로만 입력 가능합니다.\n\n바코드:" + barcode);
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else
			{
				Sound sound;
				string returnCode = "";
				string ynSaleEnd = "", nmGoods = "", cdClass = "", dsGoods = "", cdTrdplGoods ="", nmUnit = "", dsTax = "";
				decimal prBuy = 0, lastPrBuy = 0;
				int prSale = 0, prBottle = 0;
				// These locals hide the fields of the same name. Later code reaches the supplier's
				// rate through this.rateIncentives.
				string rateIncentives = "", cdThrow = "", cdGoodsT = "", ynLink = "", cdGoodsL = "";

				FileDB_MS_GOODS_Search fw;
				if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
				{
					// The offline lookup comes from the local goods master, and its returnCode
					// drives the same branches as the online result.
					fw = new FileDB_MS_GOODS_Search(barcode);
					returnCode = fw.returnCode;

					// 상품마스터의 판매중지 여부
					ynSaleEnd			= fw.ynSaleEnd;

					nmGoods				= fw.nmGoods;
					cdClass				= fw.cdClass;
					dsGoods				= fw.dsGoods;
					cdTrdplGoods		= fw.cdTrdpl;
					prBuy				= fw.prBuy;
					lastPrBuy			= fw.lastPrBuy;
					prSale				= fw.prSale;
					nmUnit				= fw.nmUnit;
					dsTax				= fw.dsTax;
					prBottle			= fw.prBottle;
					rateIncentives		= fw.rateIncentives;
					cdThrow				= fw.cdThrow;
					cdGoodsT			= fw.cdGoodsT;
					ynLink				= fw.ynLink;
					cdGoodsL			= fw.cdGoodsL;
				}
				else if((StaticClass.network == "2"))		// online 거래이면
				{
					// The lookup is passed the current supplier code. An empty result is turned
					// into returnCode "", so both modes reach the same not-registered branch
					// below.
					returnCode = onlineDB.MsGoods(barcode, cdTrdpl);
					if(returnCode == "0000")
					{
						if(onlineDB.dataTable.Rows.Count > 0)
						{
							ynSaleEnd			= onlineDB.dataTable.Rows[0]["ynSaleEnd"].ToString();
							nmGoods				= onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
							cdClass				= onlineDB.dataTable.Rows[0]["cdClass"].ToString();
							dsGoods				= onlineDB.dataTable.Rows[0]["dsGoods"].ToString();
							cdTrdplGoods		= onlineDB.dataTable.Rows[0]["cdTrdpl"].ToString();
							prBuy				= basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["prBuy"], 0);
							lastPrBuy			= basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["lastPrBuy"], 0);
							prSale				= basicModul.ToInt(onlineDB.dataTable.Rows[0]["prSale"], 0);
							nmUnit				= onlineDB.dataTable.Rows[0]["nmUnit"].ToString();
							dsTax				= onlineDB.dataTable.Rows[0]["dsTax"].ToString();
							prBottle			= basicModul.ToInt(onlineDB.dataTable.Rows[0]["prBottle"], 0);
							rateIncentives		= onlineDB.dataTable.Rows[0]["rateIncentives"].ToString();
							cdThrow				= onlineDB.dataTable.Rows[0]["cdThrow"].ToString();
							cdGoodsT			= onlineDB.dataTable.Rows[0]["cdGoodsT"].ToString();
							ynLink				= onlineDB.dataTable.Rows[0]["ynLink"].ToString();
							cdGoodsL			= onlineDB.dataTable.Rows[0]["cdGoodsL"].ToString();
						}
						else returnCode = "";
					}
				}

				#region Link코드 처리
				// A goods record with ynLink "Y" stands for another code. From here on the
				// duplicate check and the new row use cdGoodsL, while the name and prices already
				// read are those of the scanned code.
				if(ynLink == "Y" && cdGoodsL != "")
				{
					barcode = cdGoodsL;
					barcodeTextBox.Text = cdGoodsL;
				}
				#endregion

				#region 공병가일 때 
				// Any bottle deposit switches the price caption to red so the user can see that
				// the unit price excludes the deposit.
				if(prBottle > 0) 
				{
					this.prBuyCapLabel.Text = "매입공";
					this.prBuyCapLabel.ForeColor = Color.Red;
				}
				else 
				{
					this.prBuyCapLabel.Text = "매입가";
					this.prBuyCapLabel.ForeColor = Color.White;
				}
				#endregion

				DataTable dataTable = listDataTable;
				// Only rows of the current slip are compared with the code. A match means the
				// goods are already on the slip and are simply reselected.
				DataRow[] rowSelected = dataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'");
                
				// 검색
				int rowPosition = -1;
				for(int i = 0; i < rowSelected.Length; i++ )
				{
					if(rowSelected[i]["cdGoods"].ToString() == barcode)
					{
						rowPosition = i;
						break;
					}
				}

				// 새 바코드
				if(rowPosition < 0)																// 이미 그리드에 추가된 바코드가 아니면..
				{
					// 발주서에 있는 바코드이면
					if(ymdOrder != "")
					{
						// When an order is attached and StaticClass.orderBuyGoodsAdd is 1, codes
						// that are not yet on the slip are refused. Only the order's own lines can
						// then be bought.
						if(StaticClass.orderBuyGoodsAdd == 1)
						{
							basicModul.MsgBox("등록불가 상품!!!\n\n발주목록에 없는 상품입니다.\n\n바코드:" + barcode, "등록불가");
							barcodeTextBox.Focus();
							barcodeTextBox.SelectAll();
							return;
						}
					}

					// 조회된 자료가 없으면..
					if(returnCode == "")
					{
						sound = new Sound("\\Windows\\critical.wav");
						sound.Play();

						//  조회된 자료가 없는 경우	// 신규입력
						if(barcode.Length >= 4)
						{
							// Scans are blocked while the prompts and the registration form are
							// open, and unblocked on every exit from this branch.
							scanBool = false;
							DialogResult dlgResult;
							dlgResult = MessageBox.Show("미등록 상품입니다.\n\n바코드:"+barcode+"\n\n신규상품 등록하겠습니까?", "신규상품 등록",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button2);
							if(dlgResult == DialogResult.Yes) 
							{
								try 
								{
									// The registration form is centred at the top and given the
									// code and the current supplier. If it reports ChangeBool, the
									// search runs again and now finds the new goods. Otherwise the
									// edit boxes go back to the grid's current row.
									InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode);
									int xLocation = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width)/2);
									int yLocation = 5;
									inputGoodsHelpForm.Location = new Point(xLocation, yLocation);
									inputGoodsHelpForm.CdTrdpl = cdTrdpl;
									string nmTrdpl = basicModul.ToSubstring(trdplComboBox.SelectedItem.ToString(), 9);
									inputGoodsHelpForm.NmTrdpl = nmTrdpl;
									inputGoodsHelpForm.ShowDialog();
									scanBool = true;
									if(inputGoodsHelpForm.ChangeBool)
									{
										searchBarcode();
									}
									else
									{
										barcode = "";
										gridData2Control(this.listDataGrid.CurrentRowIndex);
									}
								}
								catch(Exception ex)
								{
									basicModul.MsgBox("오류!!\n신규등록폼 오픈오류!!\n\n" + ex.Message);
								}
								return;
							}
							else
							{
								barcode = "";
								gridData2Control(this.listDataGrid.CurrentRowIndex);
								scanBool = true;
							}
						}
						else if(barcode.Length < 4 || barcode.Length > 14)
						{
							basicModul.MsgBox("바코드는 최소 4자리에서\n14자리까지 입니다.\n\n바코드:" + barcode);
						}
						// After a miss or a failed lookup, the box shows the current row's code
						// again, so the edit boxes and the highlighted row agree.
						if(this.listDataGrid.CurrentRowIndex >= 0) 
							barcodeTextBox.Text = listDataTable.Rows[this.listDataGrid.CurrentRowIndex]["cdGoods"].ToString();
						barcodeTextBox.Focus();
						return;
					}
						// 검색 중 오류 발생하면..
					else if(returnCode != "0000")
					{
						sound = new Sound("\\Windows\\critical.wav");
						sound.Play();

						basicModul.MsgBox("상품검색실패\n\n" + returnCode);
						if(this.listDataGrid.CurrentRowIndex >= 0)  barcodeTextBox.Text = listDataTable.Rows[this.listDataGrid.CurrentRowIndex]["cdGoods"].ToString();
						barcodeTextBox.Focus();
						barcodeTextBox.SelectAll();
						return;
					}

						// 검색한 자료가 있는 경우			// 기존자료
					else
					{
						// A goods record marked ynSaleEnd asks for confirmation, and the No button
						// is the default.
						if(ynSaleEnd == "Y")
						{
							DialogResult dlgResult;
							dlgResult = MessageBox.Show("매입중지 상품입니다.\n예)단종예정등\n매입하시겠습니까?", "매입중지상품",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button2);
							if(dlgResult == DialogResult.No) 
							{
								barcode = "";
								gridData2Control(this.listDataGrid.CurrentRowIndex);
								return;
							}
						}

						// 상품명을 가져온다
						this.goodsNameTextBox.Text = nmGoods;
						
						sound = new Sound("\\Windows\\StartUp.wav");
						sound.Play();

						decimal prBuyDetail = 0;
						int prSaleDetail = 0;
						string noSpcDetail = "";
						bool findBool = false;

						// Returns and bottle returns skip promotions and use the master or last
						// price below.
						if(dsBuy == "0")				// 행사는 매입일때만 적용함
						{
							if(StaticClass.network == "0" || StaticClass.network == "1")
							{
								DataRow[] rowSpcHSelected;
								// Finds promotions of this store that are not kind '2' and whose
								// buy window holds ymdBuy, compared as yyyyMMdd strings. They are
								// sorted by kind, then number. The loop stops at the first one
								// that covers the goods, so a kind "0" promotion wins over kinds
								// "1" and "3".
								rowSpcHSelected = spcHDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
									"AND dsSpc <> '2' " +
									"AND  (dtFromBuy <= '" + ymdBuy + "' AND '" + ymdBuy + "' <= dtToBuy)","dsSpc ASC, noSpc ASC");
								for(int i=0;i<rowSpcHSelected.Length;i++)
								{
									string dsSpcDetail	= rowSpcHSelected[i]["dsSpc"].ToString();
									noSpcDetail	= rowSpcHSelected[i]["noSpc"].ToString();

									if(dsSpcDetail == "0")
									{
										DataRow[] rowSpcDSelected;
										rowSpcDSelected = spcDDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
											"AND dsSpc = '" + dsSpcDetail + "' " +
											"AND noSpc = '" + noSpcDetail + "' " +
											"AND cdGoods = '" + barcode + "'");
										if(rowSpcDSelected.Length > 0) 
										{
											prBuyDetail = basicModul.ToDecimal(rowSpcDSelected[0]["prBuy"], 0);
											prSaleDetail = basicModul.ToInt(rowSpcDSelected[0]["prSale"], 0);
											findBool = true;
										} 
										else 
										{
											findBool = false;
										}
									}
									else if(dsSpcDetail == "1" || dsSpcDetail == "3")
									{
										// For kind "1" the detail's cdGoods column holds a class
										// code, and for kind "3" a supplier code. Prices are
										// percentage cuts of the master prices: prBuy 2000 with
										// rtBuy 10 gives 1800.00, and prSale 3000 with rtSale 5
										// gives 2850.
										string cdMsDetail = dsSpcDetail == "1" ? cdClass : cdTrdpl;
										DataRow[] rowSpcDSelected;
										rowSpcDSelected = spcDDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
											"AND dsSpc = '" + dsSpcDetail + "' " +
											"AND noSpc = '" + noSpcDetail + "' " +
											"AND cdGoods = '" + cdMsDetail + "'");
										if(rowSpcDSelected.Length > 0) 
										{
											prBuyDetail = basicModul.ToDecimal(basicModul.ToDecimal(prBuy) * (1-basicModul.ToDecimal(rowSpcDSelected[0]["rtBuy"]) / 100), 0M, 2);
											prSaleDetail = basicModul.ToInt(basicModul.ToDecimal(prSale) * (1-basicModul.ToDecimal(rowSpcDSelected[0]["rtSale"]) / 100), 0);
											findBool = true;
										} 
										else 
										{
											findBool = false;
										}
									}
									else
									{
										findBool = false;
									}
									if(findBool) 
									{
										break;
									}
								}
							}
							else if(StaticClass.network == "2")
							{
								// Online the server returns at most the promotion to apply, and
								// its first row is used. A failed call shows the code and adds no
								// row.
								returnCode = onlineDB.SearchSpc(ymdBuy, barcode, cdTrdpl, cdClass);
								if(returnCode != "0000")
								{
									basicModul.MsgBox(returnCode);
									return;
								}
								DataTable spcDataTable = onlineDB.dataTable;
								if(spcDataTable.Rows.Count > 0) 
								{
									noSpcDetail = spcDataTable.Rows[0]["noSpc"].ToString();
									prBuyDetail = basicModul.ToDecimal(spcDataTable.Rows[0]["prBuy"], 0);
									prSaleDetail = basicModul.ToInt(spcDataTable.Rows[0]["prSale"], 0);
									findBool = true;
								}
							}
						}
						// 검색한 행사가 없는 경우
						if(!findBool)
						{
							// With no promotion, dsPrice "9" uses the last buy price when one
							// exists, online or when the supplier is the goods' own supplier.
							// Otherwise the master buy price is used.
							noSpcDetail = "";
							// The label's Tag holds dsPrice as set by the supplier change or by
							// the opened slip header.
							string dsPrice = ((Label)this.nmDsPriceLabel).Tag.ToString();
							if(dsPrice == "9" && (StaticClass.network == "2" || cdTrdpl == cdTrdplGoods) && lastPrBuy > 0) prBuyDetail = lastPrBuy;
							else prBuyDetail = prBuy;
							prSaleDetail = prSale;
						}

						// The bottle deposit is kept out of the unit price while editing. A master
						// prBuy of 1500 with prBottle 100 becomes 1400, control2GridData adds 100
						// per unit back as amtBottle, and the save adds 100 back to prBuy and
						// prBuyNet.
						prBuyDetail -= basicModul.ToDecimal(prBottle);

						//	그리드에 추가하는 부분
						DataRow rowDetail = listDataTable.NewRow();
						rowDetail["cdStore"] = StaticClass.cdStore;
						rowDetail["ymdBuy"] = ymdBuy;
						rowDetail["seq"] = seq;
						rowDetail["cdGoods"] = barcode;
						rowDetail["nmGoods"] = goodsNameTextBox.Text;
						rowDetail["dsGoods"] = dsGoods;
						rowDetail["prBuy"] = prBuyDetail;
						// Bottle items have no net price. For others the net price is the price
						// divided by 1.1 to two places, so 1000 gives 909.09.
						rowDetail["prBuyNet"] = (dsGoods == "B") ? 0 : basicModul.Round((prBuyDetail / 1.1M), 2);
						rowDetail["qtyBuy"] = 0;
						rowDetail["amtDuty"] = 0;
						rowDetail["amtTax"] = 0;
						rowDetail["amtDutyFree"] = 0;
						rowDetail["amtBottle"] = 0;
						rowDetail["amtBuy"] = 0;
						rowDetail["prSale"] = prSaleDetail;
						rowDetail["unit"] = nmUnit;
						rowDetail["dsTax"] = dsTax;
						rowDetail["qtyOrder"] = 0;
						rowDetail["prOrder"] = -1;
						rowDetail["prBottle"] = prBottle;

						// A goods rate of −1 means no incentive, 0 means the supplier's rate, and
						// any other value is used as given. With a supplier rate of "2" and a
						// goods rate of 0, the row gets 2.
						double incentiveDetail = basicModul.ToDouble(rateIncentives, 0D);
						double incentivesDetail = 0;
						if(incentiveDetail == -1D) incentivesDetail = 0D;
						else if(incentiveDetail == 0D) incentivesDetail = basicModul.ToDouble(this.rateIncentives, 0D);
						else incentivesDetail = incentiveDetail;
						rowDetail["rateIncentives"] = incentivesDetail;
						rowDetail["cdThrow"] = cdThrow;
						rowDetail["amtIncentives"] = 0;
						rowDetail["qtyThrow"] = 0;

						rowDetail["noSpc"] = noSpcDetail;

						// The new row starts with zero quantity and amounts. gridData2Control
						// binds the last row and focuses the quantity box.
						listDataTable.Rows.Add(rowDetail);

						gridData2Control(listDataTable.Rows.Count-1);
						// The quantity box has just been focused, so this assignment passes the
						// Focused check in qtyBuyTextBox_TextChanged. control2GridData then
						// computes the new row for one unit.
						qtyBuyTextBox.Text = "1";
					}
				}
					// 재조회
				else
				{
					// A code already on the slip is only reselected, so its quantity is not
					// increased.
					gridData2Control(rowPosition);
				}
				qtyBuyTextBox.SelectAll();
				qtyBuyTextBox.Focus();
			}
		}

		/// <summary>
		/// 상품 그리드 CurrentCellChanged
		/// </summary>
		private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// When the current cell is in prSale the row is not rebound, because gridData2Control
			// would pull the focus away from the in-place edit.
			if(this.listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")		// 권한확인
				gridData2Control(listDataGrid.CurrentRowIndex);
		}

		/// <summary>
		/// 상품 그리드 DoubleClick
		/// </summary>
		private void listDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")		// 권한확인
				gridData2Control(listDataGrid.CurrentRowIndex);
		}

		/// <summary>
		/// 상품그리드 Click
		/// </summary>
		private void listDataGrid_Click(object sender, System.EventArgs e)
		{
			if(this.listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")		// 권한확인
				gridData2Control(listDataGrid.CurrentRowIndex);
		}

		/// <summary>
		/// 상품명(화면) TextChanged 이벤트
		/// </summary>
		private void goodsNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Writes back only while the user types in this box. Text set by code into an
			// unfocused box does not recompute the row.
			if(listDataTable.Rows.Count > 0 && barcode != "" && goodsNameTextBox.Focused) control2GridData();
		}

		/// <summary>
		/// 수량(화면) TextChanged 이벤트
		/// </summary>
		private void qtyBuyTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(listDataTable.Rows.Count > 0 && barcode != "" && qtyBuyTextBox.Focused) control2GridData();
		}

		/// <summary>
		/// 매입가(화면) TextChanged 이벤트
		/// </summary>
		private void prBuyTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(listDataTable.Rows.Count > 0 && barcode != "" && prBuyTextBox.Focused) 
			{
				// Changing the buy price recomputes the supply price as price / 1.1 (0 for a bottle
				// item), and any difference from the stored price drops the promotion number because
				// the price is no longer the promotion price.
				string dsGoods = listDataTable.Rows[listDataGrid.CurrentRowIndex]["dsGoods"].ToString();
				if(dsGoods == "B") prBuyNetTextBox.Text = "0";
				else 
				{
					decimal prBuyVariant = basicModul.ToDecimal(prBuyTextBox.Text);
					if(basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuy"]) != prBuyVariant) listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"] = "";
					prBuyNetTextBox.Text = basicModul.Round((prBuyVariant / 1.1M), 2).ToString();
				}
				control2GridData();
			}
		}

		/// <summary>
		/// 매입공급(화면) TextChanged 이벤트
		/// </summary>
		private void prBuyNetTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if(listDataTable.Rows.Count > 0 && barcode != "" && prBuyNetTextBox.Focused) 
			{
				// Editing the net price drives the buy price as net × 1.1 to two places, so 909.09
				// gives 1000.00. The buy price box is not focused, so this assignment does not run
				// prBuyTextBox_TextChanged. Bottle items force the box back to 0 and write
				// nothing.
				string dsGoods = listDataTable.Rows[listDataGrid.CurrentRowIndex]["dsGoods"].ToString();
				if(dsGoods == "B") prBuyNetTextBox.Text = "0";
				else 
				{
					decimal prBuyVariant = basicModul.ToDecimal(prBuyNetTextBox.Text);
					// Any difference from the stored net price clears noSpc, because the row no
					// longer carries the promotion price.
					if(basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuyNet"]) != prBuyVariant) listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"] = "";
					prBuyTextBox.Text = basicModul.Round((prBuyVariant * 1.1M), 2).ToString();
					
					control2GridData();
				}
			}
		}

		/// <summary>
		/// GridData를 Control로 Data Sharing
		/// </summary>
		/// <param name="currentRowIndex">row position</param>
		private void gridData2Control(int currentRowIndex)
		{
			// Focusing the grid first takes the focus from the edit boxes, so the TextChanged
			// handlers ignore the values filled in below.
			this.listDataGrid.Focus();
			// 이전 RowSelected 감추기
			if(beforeRowIndex >= 0 && listDataTable.Rows.Count > 0) 
			{
				// After deletions the old index may be past the end, so the last row is unselected
				// instead.
				if(beforeRowIndex < listDataTable.Rows.Count) listDataGrid.UnSelect(beforeRowIndex);
				else listDataGrid.UnSelect(listDataTable.Rows.Count-1);
			}

			if(listDataTable.Rows.Count > 0)
			{
				listDataGrid.CurrentRowIndex = currentRowIndex;
				this.listDataGrid.Select(listDataGrid.CurrentRowIndex);
				// The flag brackets the assignments below so control2GridData cannot write
				// half-filled boxes back into the row.
				gridChangeBool = true;
                
				barcode = listDataTable.Rows[currentRowIndex]["cdGoods"].ToString();
				this.barcodeTextBox.Text				= barcode;
				this.goodsNameTextBox.Text				= listDataTable.Rows[currentRowIndex]["nmGoods"].ToString();
				this.qtyBuyTextBox.Text					= basicModul.ToComma(
					this.listDataTable.Rows[currentRowIndex]["qtyBuy"]);
				this.prBuyTextBox.Text					= basicModul.ToComma(this.listDataTable.Rows[currentRowIndex]["prBuy"]);
				this.prBuyNetTextBox.Text				= basicModul.ToComma(this.listDataTable.Rows[currentRowIndex]["prBuyNet"]);
				gridChangeBool = false;

				// 금액을 보여줌
				this.buyAmtLabel.Text					= basicModul.ToComma( this.listDataTable.Compute("SUM(amtBuy)", ""));
				this.incentivesAmtLabel.Text			= basicModul.ToComma(this.listDataTable.Compute("SUM(amtIncentives)", ""));

				beforeRowIndex = listDataGrid.CurrentRowIndex;
			}

			int cnt = listDataTable.Rows.Count;
			// The goods column caption carries the row count, for example the base caption
			// followed by 3 for three rows.
			this.listDataGrid.TableStyles[0].GridColumnStyles["nmGoods"].HeaderText = this.orgHeaderText + " " + this.basicModul.ToComma(cnt);

			if(listDataTable.Rows.Count > 0)
			{
				// With rows present the user lands in the quantity box; on an empty slip the focus
				// goes to the barcode.
				this.qtyBuyTextBox.Focus();
				this.qtyBuyTextBox.SelectAll();
			}
			else
			{
				this.barcodeTextBox.Focus();
				this.barcodeTextBox.SelectAll();
			}
		}

		/// <summary>
		/// Control 상 Data를 Grid로 Data Sharing
		/// </summary>
		private void control2GridData()
		{
			// Writes the edit boxes into the current row and recomputes its free goods, amounts,
			// tax split and incentive, then the slip totals. It does nothing while
			// gridData2Control is filling the boxes.
			if(!gridChangeBool)
			{
				int currentRowIndex = listDataGrid.CurrentRowIndex;
				listDataTable.Rows[currentRowIndex]["nmGoods"]		= goodsNameTextBox.Text;
				string dsGoods			= listDataTable.Rows[currentRowIndex]["dsGoods"].ToString();
				int qtyBuy				= basicModul.ToInt(qtyBuyTextBox.Text, 0);
				decimal prBuy			= basicModul.ToDecimal(prBuyTextBox.Text, 0);
				decimal prBuyNet		= basicModul.ToDecimal(prBuyNetTextBox.Text, 0);
				string dsTax			= listDataTable.Rows[currentRowIndex]["dsTax"].ToString();
	
				listDataTable.Rows[currentRowIndex]["qtyBuy"]		= qtyBuy;
				listDataTable.Rows[currentRowIndex]["prBuy"]		= prBuy;
				listDataTable.Rows[currentRowIndex]["prBuyNet"]		= prBuyNet;

				// 덤계산
				string cdThrow = listDataTable.Rows[currentRowIndex]["cdThrow"].ToString();
				int qtyThrow = 0;
				// Free goods are counted only for purchases, and only for goods that have a
				// free-goods code.
				if(dsBuy == "0")	qtyThrow = cdThrow != "" ? this.getQtyThrow(cdThrow, qtyBuy) : 0;
				listDataTable.Rows[currentRowIndex]["qtyThrow"]		= qtyThrow;

				// 금액계산
				int qtyBottle = basicModul.ToInt(listDataTable.Rows[currentRowIndex]["prBottle"], 0);
				// Free units are not charged. With quantity 12, 1 free unit, price 1000 and
				// deposit 100, amtBottle = 11 × 100 = 1100, amtBuyL = 11 × 1000 = 11000, and
				// amtBuy = 12100.
				int amtBottle = (qtyBuy-qtyThrow) * qtyBottle;
				int amtBuyL = basicModul.ToInt((decimal)(qtyBuy-qtyThrow) * prBuy);
				int amtBuy = amtBuyL + amtBottle;
				// For a bottle item the whole amount, deposit included, is booked as amtBottle
				// with no duty or tax parts.
				if(dsGoods == "B")
				{
					listDataTable.Rows[currentRowIndex]["amtDuty"]				= 0;
					listDataTable.Rows[currentRowIndex]["amtTax"]				= 0;
					listDataTable.Rows[currentRowIndex]["amtDutyFree"]			= 0;
					listDataTable.Rows[currentRowIndex]["amtBottle"]			= amtBuy;
				}
				else
				{
					if(this.listDataTable.Rows[currentRowIndex]["dsTax"].ToString() == "0")
					{
						listDataTable.Rows[currentRowIndex]["amtDuty"]			= 0;
						listDataTable.Rows[currentRowIndex]["amtTax"]			= 0;
						listDataTable.Rows[currentRowIndex]["amtDutyFree"]		= amtBuyL;
					}
					else
					{
						// For taxed goods getNetamt gives the duty part of amtBuyL and the tax is
						// the remainder, so the two always add up to amtBuyL. For tax-free goods
						// (dsTax "0") everything goes to amtDutyFree.
						int amtDuty = basicModul.getNetamt(dsTax, amtBuyL);
						listDataTable.Rows[currentRowIndex]["amtDuty"]			= amtDuty;
						listDataTable.Rows[currentRowIndex]["amtTax"]			= amtBuyL - amtDuty;
						listDataTable.Rows[currentRowIndex]["amtDutyFree"]		= 0;
					}
					listDataTable.Rows[currentRowIndex]["amtBottle"]			= amtBottle;
				}
				listDataTable.Rows[currentRowIndex]["amtBuy"]					= amtBuy;

				// 장려금 계산
				int amtIncentives = 0;
				if(dsBuy == "0")
				{
					double incentiveRate = basicModul.ToDouble(listDataTable.Rows[currentRowIndex]["rateIncentives"]);
					// The incentive is the amount including deposit times the rate in percent.
					// 12100 at a rate of 2 gives 242.
					amtIncentives = basicModul.Round(amtBuy * (incentiveRate / 100));
				}
				listDataTable.Rows[currentRowIndex]["amtIncentives"]			= amtIncentives;

				// 금액을 보여줌
				buyAmtLabel.Text = basicModul.ToComma(listDataTable.Compute("SUM(amtBuy)", "").ToString());
				incentivesAmtLabel.Text = basicModul.ToComma(listDataTable.Compute("SUM(amtIncentives)", "").ToString());
			}
		}

		/// <summary>
		/// Free units are quantity / (nmCode2 / nmCode3 + 1), rounded down. A code with 10 and 1,
		/// read as ten bought plus one free, gives 12 / 11 → 1 free unit out of 12. A missing code
		/// gives 0.
		/// </summary>
		private int getQtyThrow(string cdThrow, int qtyBuy)
		{
			int qtyThrow = 0;
			// 덤계산
			DataRow[] rowSelected;
			rowSelected = this.msCodeDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdKind = '02' AND cdCode = '" + cdThrow + "'", "cdCode ASC");
			if(rowSelected.Length > 0)
			{
				double codeText2 = basicModul.ToDouble(rowSelected[0]["nmCode2"], 0);
				double codeText3 = basicModul.ToDouble(rowSelected[0]["nmCode3"], 0);
				qtyThrow = basicModul.Floor(qtyBuy / (codeText2 / codeText3 + 1));
			}
			return qtyThrow;
		}

		/// <summary>
		/// 거래처정보 변경 이벤트 핸들러
		/// </summary>
		private void trdplComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A supplier change resets the slip list to the single new-slip entry. Selecting that
			// entry runs buyInformationComboBox_SelectedIndexChanged, which clears the amounts.
			Application.DoEvents();
			this.Refresh();

			this.buyInformationComboBox.Items.Clear();
			this.buyInformationComboBox.Items.Add("신규매입");
			this.buyInformationComboBox.SelectedIndex = 0;
			rateIncentives = "0";
			
			if(this.trdplComboBox.SelectedIndex >= 0) 
			{
				// Cuts the six characters after "[" from the "[code] name" item.
				cdTrdpl = basicModul.ToSubstring(trdplComboBox.SelectedItem.ToString(), 1, 6);
				// Existing slips are listed only when the user changed the combo directly. Code
				// that sets the supplier focuses the combo first to get the same result.
				if(trdplComboBox.Focused) setBuyInformation();

				//상세 데이터를 조회한다.
				DataTable dataTable = trdplDataTable;
				DataRow[] rowSelected = dataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdTrdpl = '" + cdTrdpl + "'");
				if(rowSelected.Length > 0)
				{
					rateIncentives = rowSelected[0]["rateIncentives"].ToString();

					string dsPrice = rowSelected[0]["dsPrice"].ToString();
					if(dsPrice == "") dsPrice = "0";
					// An empty dsPrice becomes "0". The Tag holds the value the pricing code and
					// the save read.
					nmDsPriceLabel.Text = dsPrice.ToString();
					nmDsPriceLabel.Tag = dsPrice;

					// The supplier's duty-free flag is kept in the combo's Tag, and nextSetting
					// checks it for "T" to choose between buy price and net price entry.
					this.trdplComboBox.Tag = rowSelected[0]["dsDutyfree"].ToString();
				}
				else
				{
					basicModul.MsgBox("거래처 정보를 읽어올 수 없습니다.");
				}
			}
		}

		/// <summary>
		/// 매입정보 설정
		/// </summary>
		private void setBuyInformation()
		{
			// 서버에서 새로 읽어 옴
			string returnCode;
			// Online, the headers for the picked date and supplier are fetched fresh and replace
			// table 0. Offline, the file headers loaded at start are searched.
			if(StaticClass.network == "2")
			{
				string ymd = this.buyDateTimePicker.Value.ToString("yyyyMMdd");
				returnCode = onlineDB.NewSlBuyH("SEARCH", ymd, "", cdTrdpl);
				if(returnCode != "0000")
				{
					basicModul.MsgBox(returnCode);
					return;
				}
				newBuyHDataSet.Tables.Clear();
				newBuyHDataSet.Tables.Add(onlineDB.dataTable);
			}

			DataTable dataTable = newBuyHDataSet.Tables[0];
			// Each item reads "YYYY-MM-DD HH:MM (seq) kind".
			// buyInformationComboBox_SelectedIndexChanged cuts the date from positions 0 to 9 and
			// the four-digit seq from position 18, so this layout must not change.
			DataRow[] rowSelected = dataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdTrdpl =  '" + cdTrdpl + "'", "ymdBuy ASC, seq ASC");
			string strBuyItem = "";
			
			for(int i=0;i<rowSelected.Length;i++)
			{
				// 목록구성
				strBuyItem = basicModul.ToDateString(rowSelected[i]["ymdBuy"].ToString(), "YYYY-MM-DD");
				// updateSysDate is stored as "yyyy-MM-dd HH:mm:ss", so positions 11 to 15 give
				// HH:mm.
				strBuyItem = strBuyItem + " " + this.basicModul.ToSubstring(rowSelected[i]["updateSysDate"].ToString(), 11, 5);
				strBuyItem = strBuyItem + " (" + rowSelected[i]["seq"].ToString() + ")";
				if(rowSelected[i]["dsBuy"].ToString() == "0") strBuyItem += " 매입";
				else if(rowSelected[i]["dsBuy"].ToString() == "1") strBuyItem += " 반품";
				else if(rowSelected[i]["dsBuy"].ToString() == "9") strBuyItem += " 공병";

				buyInformationComboBox.Items.Add(strBuyItem);
			}
			// Index 0 is the new-slip entry that callers add before calling this method.
			this.buyInformationComboBox.SelectedIndex = 0;
		}

		private void buyDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			// Online the slip list depends on the date, so a date change reloads it when a
			// supplier is already picked and the supplier combo is not being edited.
			if(StaticClass.network == "2")		// online 거래이면
			{
				if(trdplComboBox.SelectedIndex >= 0 && !trdplComboBox.Focused)
				{
					this.buyInformationComboBox.Items.Clear();
					this.buyInformationComboBox.Items.Add("신규매입");
					setBuyInformation();
				}
			}
		}

		private void buyInformationComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Offline, the date is reset to today and unlocked for a new slip; an opened slip
			// locks it to its own date below. Setting the date runs
			// buyDateTimePicker_ValueChanged, which acts only online.
			if(StaticClass.network == "0" || StaticClass.network == "1")		// offline 거래이면
			{
				// 매입일-FIX
				this.buyDateTimePicker.Value = System.DateTime.Now;
				this.buyDateTimePicker.Enabled = true;
			}

			// The slip kind stays locked while an order is attached.
			if(orderLabel.Text == orderDefaultText) this.buyGubunComboBox.Enabled = true;
			if(this.warehouseComboBox.Items.Count > 0) this.warehouseComboBox.SelectedIndex = 0;
			this.buyAmtLabel.Text = "";
			this.incentivesAmtLabel.Text = "0";
			this.dcAmtTextBox.Text = "0";
			this.paykindComboBox.SelectedIndex = 0;

			// Index 0 is a new slip and keeps the cleared values. Any other entry is parsed back
			// into ymdBuy and seq, and its header fills the first tab.
			if(this.buyInformationComboBox.SelectedIndex > 0)
			{
				// 매입기본정보
				ymdBuy = basicModul.ToSubstring(this.buyInformationComboBox.SelectedItem.ToString(), 0, 10).Replace("-", "");
				seq = basicModul.ToSubstring(this.buyInformationComboBox.SelectedItem.ToString(), 18, 4);

				string whereString;
				DataTable dataTable = newBuyHDataSet.Tables[0];
				whereString = "cdStore = '" + StaticClass.cdStore + "' AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'";
				DataRow[] rowSelected = dataTable.Select(whereString);
				if(rowSelected.Length > 0)
				{
					if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
					{
						// Offline, an opened slip keeps its own date and the date cannot be
						// changed.
						this.buyDateTimePicker.Value	= basicModul.ToDate(rowSelected[0]["ymdBuy"].ToString());
						this.buyDateTimePicker.Enabled	= false;
					}

					// 발주전표
					if(rowSelected[0]["ymdOrder"].ToString() != "") 
					{
						// An opened slip that came from an order restores its order key and amount
						// and shows them in orderLabel.
						ymdOrder = rowSelected[0]["ymdOrder"].ToString();
						noOrder = rowSelected[0]["noOrder"].ToString();
						amtOrder = basicModul.ToInt(rowSelected[0]["amtOrder"], 0);
						string labelText = basicModul.ToDateString(ymdOrder, "YYYY-MM-DD") + " (" + noOrder + ")";
						this.orderLabel.Text = labelText;
					}

					// 매입가 : 판매가/정상가/외부업체가
					string dsPrice = rowSelected[0]["dsPrice"].ToString();
					this.nmDsPriceLabel.Tag = dsPrice;
					this.nmDsPriceLabel.Text = dsPrice.ToString();

					// 전표구분
					switch (rowSelected[0]["dsBuy"].ToString())
					{
						// The slip kind is copied into the combo and then locked, so an opened
						// slip cannot change kind.
						case "0":		// 매입등록
							this.buyGubunComboBox.SelectedIndex = 0;
							break;
						case "1":		// 반품등록
							this.buyGubunComboBox.SelectedIndex = 1;
							break;
						case "9":		// 공병반품
							this.buyGubunComboBox.SelectedIndex = 2;
							break;
					}
					this.buyGubunComboBox.Enabled = false;

					if(StaticClass.network == "0" || StaticClass.network == "1")
					{
						// 상품마스터 수정여부
						switch (rowSelected[0]["dsMaster"].ToString())
						{
							// Only offline does the header's master-change choice come back into
							// the combo.
							case "0":		// 변경안함
								this.dsMasterComboBox.SelectedIndex = 0;
								break;
							case "1":		// 상품변경
								this.dsMasterComboBox.SelectedIndex = 1;
								break;
							case "2":		// 거래처변경
								this.dsMasterComboBox.SelectedIndex = 2;
								break;
							case "3":		// 상품+거래처
								this.dsMasterComboBox.SelectedIndex = 3;
								break;
						}
					}

					// 창고
					for(int i=0;i<this.warehouseComboBox.Items.Count;i++)
					{
						// Matches the header's three-character warehouse code against the codes
						// cut from the items.
						if(this.basicModul.ToSubstring(this.warehouseComboBox.Items[i].ToString(), 1, 3) == rowSelected[0]["cdWarehouse"].ToString())
						{
							this.warehouseComboBox.SelectedIndex = i;
							break;
						}
					}

					// 하위 금액 and 방식(외상|현금)
					int amtDuty = basicModul.ToInt(rowSelected[0]["amtDuty"], 0);
					int amtTax = basicModul.ToInt(rowSelected[0]["amtTax"], 0);
					int amtDutyFree = basicModul.ToInt(rowSelected[0]["amtDutyFree"], 0);
					// The amount shown is rebuilt from the header as amtDuty + amtTax +
					// amtDutyFree. Payment shows cash when amtCash is positive and credit
					// otherwise.
					int amtBuy = amtDuty + amtTax + amtDutyFree;
					this.buyAmtLabel.Text				= basicModul.ToComma(amtBuy);
					this.incentivesAmtLabel.Text		= rowSelected[0]["amtIncentives"].ToString();
					this.dcAmtTextBox.Text				= rowSelected[0]["amtDc"].ToString();
					this.paykindComboBox.SelectedIndex	= (basicModul.ToInt(rowSelected[0]["amtCash"], 0) > 0 ) ? 1 : 0;
				}
			}
		}

		/// <summary>
		/// 전표구분 변경 이벤트 핸들러 - 앞에 글씨 / 매입단가 캡션 / 공병인지 매입인지 / 매입타입
		/// </summary>
		private void buyGubunComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sets dsBuy and the captions and colours for purchase (white), return (red) or bottle
			// return (blue). Both kinds of return force "no master change" and disable that
			// choice; a purchase re-enables it for users with price rights.
			switch (this.buyGubunComboBox.SelectedIndex)
			{
				case 0:		// 매입등록
					this.buyDateCapLabel.Text = "매입일";
					this.buyDateCapLabel.ForeColor = Color.White;
					this.buyAmtCapLabel.Text = "매입액";
					this.buyAmtCapLabel.ForeColor = Color.White;
					this.dsBuy = "0";
					qtyBuyCapUserControlLabel.UserText = "수량";
					this.prBuyCapLabel.Text = "매입가";
					qtyBuyCapUserControlLabel.ForeColor = Color.Black;
					this.prBuyCapLabel.ForeColor = Color.White;
					this.prBuyNetCapLabel.ForeColor = Color.White;
					if(basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0") this.dsMasterComboBox.Enabled = false;	// 권한확인
					else this.dsMasterComboBox.Enabled = true;
					break;
				case 1:		// 반품등록
					this.buyDateCapLabel.Text = "반품일";
					this.buyDateCapLabel.ForeColor = Color.Red;
					this.buyAmtCapLabel.Text = "반품액";
					this.buyAmtCapLabel.ForeColor = Color.Red;
					this.dsBuy = "1";
					qtyBuyCapUserControlLabel.UserText = "수량";
					this.prBuyCapLabel.Text = "반품가";
					qtyBuyCapUserControlLabel.ForeColor = Color.Red;
					this.prBuyCapLabel.ForeColor = Color.Red;
					this.prBuyNetCapLabel.ForeColor = Color.Red;
					// 변경안함으로 고정
					this.dsMasterComboBox.SelectedIndex = 0;
					this.dsMasterComboBox.Enabled = false;
					break;
				case 2:		// 공병반품
					this.buyDateCapLabel.Text = "반품일";
					this.buyDateCapLabel.ForeColor = Color.Blue;
					this.buyAmtCapLabel.Text = "반품액";
					this.buyAmtCapLabel.ForeColor = Color.Blue;
					this.dsBuy = "9";
					qtyBuyCapUserControlLabel.UserText = "수량";
					this.prBuyCapLabel.Text = "공병가";
					qtyBuyCapUserControlLabel.ForeColor = Color.Blue;
					this.prBuyCapLabel.ForeColor = Color.Blue;
					this.prBuyNetCapLabel.ForeColor = Color.Blue;
					// 변경안함으로 고정
					this.dsMasterComboBox.SelectedIndex = 0;
					this.dsMasterComboBox.Enabled = false;
					break;
			}
		}
		
		/// <summary>
		/// 상품마스터변경 변경 이벤트 핸들러
		/// </summary>
		private void dsMasterComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choices 0 and 2 leave the goods name unchanged. The light blue marks that
			// goodsNameTextBox_KeyPress will swallow typing.
			if(this.dsMasterComboBox.SelectedIndex == 0 || this.dsMasterComboBox.SelectedIndex == 2)
				this.goodsNameTextBox.BackColor = Color.LightSkyBlue;
			else
				this.goodsNameTextBox.BackColor= Color.White;
		}

		/// <summary>
		/// 다음작업 버튼 Click 이벤트 핸들러
		/// </summary>
		private void nextPictureBox_Click(object sender, System.EventArgs e)
		{
			nextSetting();
		}

		/// <summary>
		/// 다음작업 설정
		/// </summary>
		private void nextSetting()
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();

			// Once the header is fixed, Next only switches back to the goods tab and changes
			// nothing.
			if(fixBool) 
			{
				tabControl.SelectedIndex = 1;
				goodsTabPage.Show();
				Cursor.Current = Cursors.Default;
				return;
			}

			// Checks kind, master change, supplier and slip choice in that order and stops at the
			// first one missing.
			if(buyGubunComboBox.SelectedIndex < 0)
			{
				basicModul.MsgBox("구분을 선택하세요");
				buyGubunComboBox.Focus();
			}
			else if(dsMasterComboBox.SelectedIndex < 0)
			{
				basicModul.MsgBox("상품마스터 변경 사항을 선택하세요");
				dsMasterComboBox.Focus();
			}
			else if(trdplComboBox.SelectedIndex < 0)
			{
				basicModul.MsgBox("매입처를 선택하세요");
				trdplComboBox.Focus();
			}
			else if(this.buyInformationComboBox.SelectedIndex < 0)
			{
				basicModul.MsgBox("작업을 선택하세요");
				buyInformationComboBox.Focus();
			}

			else 
			{

				// Rejects a buy date on or before a fixed cutoff compared as a yyyyMMdd number.
				if(this.basicModul.ToInt(this.buyDateTimePicker.Value.ToString("yyyyMMdd")) <= 20100101) 
				{
					this.basicModul.MsgBox("일자가 잘못되었습니다.\n\n" + this.buyDateTimePicker.Value.ToString("yyyy-MM-dd"));
					this.buyDateTimePicker.Focus();
				}
				else if(this.warehouseComboBox.Items.Count == 0)
				{
					basicModul.MsgBox("매입불가!!\n\n등록된 창고가 없습니다.\n후방에서 창고코드를 등록하세요.", "매입불가");
					warehouseComboBox.Focus();
				}
				else if(this.warehouseComboBox.SelectedIndex < 0)
				{
					basicModul.MsgBox("창고를 선택하세요");
					warehouseComboBox.Focus();
				}
					// 결제방식
				else if(this.paykindComboBox.SelectedIndex < 0)
				{
					basicModul.MsgBox("결제방식을 선택하세요");
					paykindComboBox.Focus();
				}
				else 
				{
					// 전표번호 검사: 신규이면 출력번호 조회
					if(buyInformationComboBox.SelectedIndex == 0) 
					{
						// A new slip takes the picker's date. Offline its seq is one past the
						// highest seq of that day in the file headers, padded to four digits: a
						// highest of "0007" gives "0008".
						ymdBuy = buyDateTimePicker.Value.ToString("yyyyMMdd");
						// offline 거래이면
						if(StaticClass.network == "0" || StaticClass.network == "1") 
						{
							this.seq = this.newBuyHDataSet.Tables[0].Compute("MAX(seq)", "cdStore = '" + StaticClass.cdStore + "' AND  ymdBuy = '" + this.ymdBuy + "'").ToString();
							this.seq = this.basicModul.ToString(this.basicModul.ToInt(this.seq, 0)+1).PadLeft(4, '0');
						}
						else if(StaticClass.network == "2")		// online 거래이면
						{
							this.seq = "0000";
						}
					}

					string returnCode = "";

					/////////////// 마감확인 ///////////////
					if(StaticClass.network == "2")		// online 거래이면
					{
						// 월별 체크 : 월마감, 재고실사
						returnCode = onlineDB.CheckSilsaClose(ymdBuy, this.seq);
						if(returnCode != "0000")
						{
							basicModul.MsgBox(returnCode, "CHECK_SILSA_CLOSE");
							return;
						}

						if(onlineDB.dataTable.Rows.Count > 0)
						{
							string ymdSilsa = onlineDB.dataTable.Rows[0]["ymdSilsa"].ToString();
							string ynClose = onlineDB.dataTable.Rows[0]["ynClose"].ToString();
							string dsStatus = onlineDB.dataTable.Rows[0]["dsStatus"].ToString();

							// 재고실사
							if(ymdSilsa != "") 
							{
								basicModul.MsgBox("재고실사중에는 매입하실 수 없습니다.\n\n재고실사 : " + basicModul.ToDateString(ymdSilsa, "YYYY.MM.DD"), "재고실사");
								return;
							}

							// 월마감
							if(ynClose == "Y") 
							{
								basicModul.MsgBox("마감된 월에는 매입하실 수 없습니다.\n\n월마감 : " + basicModul.ToDateString(this.ymdBuy, "YYYY.MM"), "월마감");
								return;
							}

							// 매입확정
							if(dsStatus == "L" && this.buyInformationComboBox.SelectedIndex > 0) 
							{
								basicModul.MsgBox("매입확정된 전표입니다.\n\n수정하실수 없습니다." + 
									"\n\n매입일자 : " + basicModul.ToDateString(this.ymdBuy, "YYYY.MM.DD") + 
									"\n\n매입번호 : " + this.seq, "매입확정");
								return;
							}
						}
					}

					//////////////// 화면구성 ///////////////
					if(this.trdplComboBox.Tag.ToString() == "T")	// 거래처면세적용여부 = 과세
					{
						// For a supplier whose Tag is "T", only the net price is entered. The buy
						// price box and the calculator are hidden, and the grid shows prBuyNet
						// instead of prBuy.
						this.prBuyCapLabel.Visible = false;
						this.prBuyTextBox.Visible = false;
						this.listDataGrid.TableStyles[0].GridColumnStyles["prBuyNet"].Width = 57;
						this.listDataGrid.TableStyles[0].GridColumnStyles["prBuy"].Width = 0;
						this.calculatorPictureBox.Visible = false;
					}
					else
					{
						this.prBuyCapLabel.Visible = true;
						this.prBuyTextBox.Visible = true;
						this.listDataGrid.TableStyles[0].GridColumnStyles["prBuyNet"].Width = 0;
						this.listDataGrid.TableStyles[0].GridColumnStyles["prBuy"].Width = 57;
						this.calculatorPictureBox.Visible = true;
					}

					/////////////// 매입/반품선택 ///////////////
					listDataTable.Rows.Clear();
					// An existing slip is reloaded only after the user confirms editing it. The
					// wording of the question depends on dsBuy.
					if(buyInformationComboBox.SelectedIndex > 0)
					{
						// 이미 매입된 전표
						DialogResult dlgRst = DialogResult.Yes;
						if(this.dsBuy == "9") dlgRst = MessageBox.Show("이미 공병반품된 전표입니다.\n\n수정하시겠습니까?", "확인", MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);
						else if(this.dsBuy == "1") dlgRst = MessageBox.Show("이미 반품된 전표입니다.\n\n수정하시겠습니까?", "확인", MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);
						else dlgRst = MessageBox.Show("이미 매입된 전표입니다.\n\n수정하시겠습니까?", "확인", MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);
						if(dlgRst == DialogResult.No) 
						{
							Cursor.Current = Cursors.Default;
							return;
						}

						newBuyBool = false;
						FileDB_NEW_BUY_D_DataSet fw;
						// offline 거래이면
						if(StaticClass.network == "0" || StaticClass.network == "1") 
						{
							// Offline, the details come from the file reader for this store, date
							// and seq; online from NewSlBuyD with "SEARCH".
							fw = new FileDB_NEW_BUY_D_DataSet(StaticClass.cdStore, ymdBuy, this.seq);
							if(fw.returnCode != "0000")
							{
								basicModul.MsgBox("자료 검색 실패!\n\n" + fw.errorMessage);
								return;
							}
							this.newBuyDDataSet = fw.dataSet;
						}
						else if(StaticClass.network == "2")		// online 거래이면
						{
							returnCode = onlineDB.NewSlBuyD("SEARCH", ymdBuy, seq);
							if(returnCode != "0000")
							{
								basicModul.MsgBox(returnCode);
								return;
							}
							this.newBuyDDataSet.Tables.Clear();
							this.newBuyDDataSet.Tables.Add(onlineDB.dataTable);
						}							
						
						DataTable dataTable = newBuyDDataSet.Tables[0];
						string whereString = "cdStore = '" + StaticClass.cdStore + "' AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + this.seq + "'";
						DataRow[] rowSelected = dataTable.Select(whereString);
						for(int i = 0; i < rowSelected.Length; i++ )
						{
							DataRow rowDetail = listDataTable.NewRow();
							// Copies each detail by column index, so listDataTable must have the
							// same column order as the detail table. The stored prices include the
							// deposit, so prBottle is subtracted from both prBuy and prBuyNet.
							for(int colCount=0;colCount<this.newBuyDDataSet.Tables["listDataTable"].Columns.Count;colCount++)
							{
								if(this.newBuyDDataSet.Tables["listDataTable"].Columns[colCount].ColumnName == "prBuy" || this.newBuyDDataSet.Tables["listDataTable"].Columns[colCount].ColumnName == "prBuyNet") 
									rowDetail[colCount] = basicModul.ToDecimal(rowSelected[i][colCount]) - basicModul.ToDecimal(rowSelected[i]["prBottle"], 0);
								else rowDetail[colCount] = rowSelected[i][colCount];
							}
							listDataTable.Rows.Add(rowDetail);
							// Accepting each loaded row marks it Unchanged, so closeForm warns
							// only about real edits.
							listDataTable.Rows[listDataTable.Rows.Count-1].AcceptChanges();
						}
					}
					else
					{
						// 신규매입
						newBuyBool = true;
						// offline 거래이면
						if(StaticClass.network == "0" || StaticClass.network == "1") 
						{
							FileDB_NEW_BUY_D_DataSet fw;
							fw = new FileDB_NEW_BUY_D_DataSet(StaticClass.cdStore, ymdBuy, this.seq);
							if(fw.returnCode != "0000")
							{
								basicModul.MsgBox("자료 검색 실패!\n\n" + fw.errorMessage);
								return;
							}
							this.newBuyDDataSet = fw.dataSet;

							// 발주전표 이면
							if(ymdOrder != "") 
							{
								// A new offline slip tied to an order is prefilled from that
								// order's lines. If the order has no lines, a message is shown and
								// the header stays unfixed.
								string whereString = "cdStore = '" + StaticClass.cdStore + "' AND ymdOrder = '" + ymdOrder + "' AND noOrder = '" + noOrder + "'";
								DataRow[] rowSelected = orderDDataTable.Select(whereString);
								// 발주전표:상품이_없으때							 
								if(rowSelected.Length == 0)
								{
									basicModul.MsgBox("발주서에 상품이 없습니다.", "발주서 발행 문제");
									return;
								}
								// 발주전표:상품이_있으때							 
								else
								{
									for(int i = 0; i < rowSelected.Length; i++ )
									{
										string cdGoods		= rowSelected[i]["cdGoods"].ToString();
										string ynSaleEnd = "", nmGoods = "", dsGoods = "", cdClass = "", cdTrdplGoods ="", nmUnit = "", dsTax = "", rateIncentives = "", cdThrow = "";
										decimal prBuy = 0, lastPrBuy = 0;
										int prSale = 0, prBottle = 0;
										FileDB_MS_GOODS_Search fw2;
										// Each order line is looked up in the goods master. One
										// missing goods aborts the whole prefill.
										fw2 = new FileDB_MS_GOODS_Search(cdGoods);
										returnCode = fw2.returnCode;

										// 상품마스터의 판매중지 여부
										ynSaleEnd		= fw2.ynSaleEnd;

										nmGoods         = fw2.nmGoods;
										dsGoods         = fw2.dsGoods;
										cdClass         = fw2.cdClass;
										cdTrdplGoods    = fw2.cdTrdpl;
										prBuy           = fw2.prBuy;
										lastPrBuy       = fw2.lastPrBuy;
										prSale          = fw2.prSale;
										nmUnit          = fw2.nmUnit;
										dsTax           = fw2.dsTax;
										prBottle		= fw2.prBottle;
										rateIncentives  = fw2.rateIncentives;
										cdThrow			= fw2.cdThrow;

										// 상품이 없으면
										if(returnCode != "0000")
										{
											basicModul.MsgBox("상품마스터에서 발주상품을 찾을 수 없습니다.", "상품 마스터 문제");
											return;
										}

										// 행사검색
										decimal prBuySpc = 0;
										int prSaleSpc = 0;
										string noSpc = "";
										bool findBool = false;

										if(dsBuy == "0")				// 행사는 매입일때만 적용함
										{
											DataRow[] rowSpcHSelected;
											// Same promotion search as searchBarcode: the first
											// covering promotion by kind and number wins, and only
											// for purchases.
											rowSpcHSelected = spcHDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
												"AND dsSpc <> '2' " +
												"AND  (dtFromBuy <= '" + ymdBuy + "' AND '" + ymdBuy + "' <= dtToBuy)","dsSpc ASC, noSpc ASC");
											for(int j = 0; j < rowSpcHSelected.Length; j++ )
											{
												string dsSpc	= rowSpcHSelected[j]["dsSpc"].ToString();
												noSpc			= rowSpcHSelected[j]["noSpc"].ToString();

												// 상품
												if(dsSpc == "0")
												{
													DataRow[] rowSpcDSelected;
													rowSpcDSelected = spcDDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
														"AND dsSpc = '" + dsSpc + "' " +
														"AND noSpc = '" + noSpc + "' " +
														"AND cdGoods = '" + cdGoods + "'");
													if(rowSpcDSelected.Length > 0) 
													{
														prBuySpc = basicModul.ToDecimal(rowSpcDSelected[0]["prBuy"], 0);
														prSaleSpc = basicModul.ToInt(rowSpcDSelected[0]["prSale"], 0);
														findBool = true;
													} 
													else 
													{
														findBool = false;
													}
												}
												// 대분류,거래처
												else if(dsSpc == "1" || dsSpc == "3")
												{
													string cdMs = dsSpc == "1" ? cdClass : cdTrdpl;
													DataRow[] rowSpcDSelected;
													rowSpcDSelected = spcDDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " +
														"AND dsSpc = '" + dsSpc + "' " +
														"AND noSpc = '" + noSpc + "' " +
														"AND cdGoods = '" + cdMs + "'");

													if(rowSpcDSelected.Length > 0) 
													{
														prBuySpc = basicModul.ToDecimal(basicModul.ToDecimal(prBuy) * (1-basicModul.ToDecimal(rowSpcDSelected[0]["rtBuy"]) / 100), 0M, 2);
														prSaleSpc = basicModul.ToInt(basicModul.ToDecimal(prSale) * (1-basicModul.ToDecimal(rowSpcDSelected[0]["rtSale"]) / 100), 0);
														findBool = true;
													} 
													else 
													{
														findBool = false;
													}
												}
												// 기타
												else
												{
													findBool = false;
												}
												if(findBool) 
												{
													break;
												}
											}
										}

										// 검색한 행사가 없는 경우
										if(!findBool)
										{
											noSpc = "";
											string dsPrice = ((Label)this.nmDsPriceLabel).Tag.ToString();
											if(dsPrice == "9" && (StaticClass.network == "2" || cdTrdpl == cdTrdplGoods) && lastPrBuy > 0) prBuySpc = lastPrBuy;
											else prBuySpc = prBuy;
											prSaleSpc = prSale;
										}

										//	그리드에 추가하는 부분
										DataRow rowAdd = listDataTable.NewRow();
										rowAdd["cdStore"]		= StaticClass.cdStore;
										rowAdd["ymdBuy"]		= ymdBuy;
										rowAdd["seq"]			= this.seq;
										rowAdd["cdGoods"]		= cdGoods;
										rowAdd["nmGoods"]		= nmGoods;
										rowAdd["dsGoods"]		= dsGoods;
										rowAdd["unit"]			= nmUnit;
										rowAdd["dsTax"]			= dsTax;
										rowAdd["prBottle"]		= prBottle;
										// The order quantity and order price are kept on the row
										// for the grid column and the mismatch check on save.
										rowAdd["qtyOrder"]		= this.basicModul.ToInt(rowSelected[i]["qtyOrder"]);
										rowAdd["prOrder"]		= rowSelected[i]["prOrder"].ToString();

										// The deposit is removed from the unit price here, as for
										// scanned goods, so the save can add it back.
										prBuySpc -= basicModul.ToDecimal(prBottle, 0);
										rowAdd["prBuy"]			= prBuySpc;
										rowAdd["prBuyNet"]		= basicModul.Round((prBuySpc / 1.1M), 2);
										rowAdd["prSale"]		= prSaleSpc;

										double incentive		= basicModul.ToDouble(rateIncentives, 0D);
										double rateIncentive	= 0;
										if(incentive == -1D) rateIncentive = 0D;
										else if(incentive == 0D) rateIncentive = basicModul.ToDouble(this.rateIncentives, 0D);
										else rateIncentive = incentive;
										rowAdd["rateIncentives"]	= rateIncentive;
										rowAdd["cdThrow"]			= cdThrow;
										rowAdd["noSpc"]				= noSpc;

										// 전체 수량 적용 이면
										if(this.sameQtyCheckBox.Checked) 
										{
											// With "same quantity" checked, each line starts at
											// its order quantity and is priced as control2GridData
											// would price it. Otherwise the line starts at zero.
											int qtyOrder			= basicModul.ToInt(rowSelected[i]["qtyOrder"], 0);
											rowAdd["qtyBuy"]		= qtyOrder;

											// 덤계산
											string cdThrowBase = cdThrow;
											string dsTaxAdd = dsTax;
											int qtyThrow = 0;
											if(dsBuy == "0")	qtyThrow = cdThrowBase != "" ? this.getQtyThrow(cdThrowBase, qtyOrder) : 0;
											rowAdd["qtyThrow"]		= qtyThrow;

											// 금액계산
											int qtyBottleAdd = prBottle;
											int amtBottleAdd = (qtyOrder-qtyThrow) * qtyBottleAdd;								// 공병금액
											int amtBuyLAdd = basicModul.ToInt((decimal)(qtyOrder-qtyThrow) * prBuySpc);
											int amtBuyAdd = amtBuyLAdd + amtBottleAdd;											// 매입금액
											if(dsTax == "0")
											{
												rowAdd["amtDuty"]			= 0;
												rowAdd["amtTax"]			= 0;
												rowAdd["amtDutyFree"]		= amtBuyLAdd;
											}
											else
											{
												int amtDuty = basicModul.getNetamt(dsTaxAdd, amtBuyLAdd);
												rowAdd["amtDuty"]			= amtDuty;
												rowAdd["amtTax"]			= amtBuyLAdd - amtDuty;
												rowAdd["amtDutyFree"]		= 0;
											}
											rowAdd["amtBottle"]				= amtBottleAdd;
											rowAdd["amtBuy"]				= amtBuyAdd;

											// 장려금 계산
											int amtIncentivesAdd = 0;
											if(dsBuy == "0")
											{
												double incentiveRate = basicModul.ToDouble(rowAdd["rateIncentives"]);
												amtIncentivesAdd = basicModul.Round(amtBuyAdd * (incentiveRate / 100));
											}
											rowAdd["amtIncentives"]			= amtIncentivesAdd;
										}
										else
										{
											rowAdd["qtyBuy"]				= 0;
											rowAdd["qtyThrow"]				= 0;
											rowAdd["amtDuty"]				= 0;
											rowAdd["amtTax"]				= 0;
											rowAdd["amtDutyFree"]			= 0;
											rowAdd["amtBottle"]				= 0;
											rowAdd["amtBuy"]				= 0;
											rowAdd["amtIncentives"]			= 0;
										}
										// These offline rows are not accepted, so they stay Added
										// and closeForm treats them as unsaved.
										listDataTable.Rows.Add(rowAdd);
									}
								}
							}
						}
						else if(StaticClass.network == "2")		// online 거래이면
						{
							// Online, the details start from an empty table. Only the order lines
							// below, when an order exists, fill the grid.
							newBuyDDataSet.Tables.Clear();
							newBuyDDataSet.Tables.Add(new DataTableClass().NewBuyDTable());

							// 발주전표 이면
							if(ymdOrder != "") 
							{
								string dsPriceAdd = ((Label)this.nmDsPriceLabel).Tag.ToString();
								// The server prices the order lines itself and is given the slip
								// date, supplier and dsPrice.
								returnCode = onlineDB.SlOrderBuyD(ymdOrder, noOrder, ymdBuy, cdTrdpl, dsPriceAdd);
								if(returnCode != "0000")
								{
									basicModul.MsgBox(returnCode);
									return;
								}
								DataTable orderDTable = onlineDB.dataTable;

								// 화면 자료 초기화
								decimal prBuyAdd = 0;
								listDataTable.Rows.Clear();
								DataRow[] rowSelected = orderDTable.Select("cdStore = '" + StaticClass.cdStore + "'");
								for(int i = 0; i < rowSelected.Length; i++ )
								{
									DataRow rowAdd = listDataTable.NewRow();
									rowAdd["cdStore"]		= rowSelected[i]["cdStore"];
									rowAdd["ymdBuy"]		= ymdBuy;
									rowAdd["seq"]			= seq;
									rowAdd["cdGoods"]		= rowSelected[i]["cdGoods"];
									rowAdd["nmGoods"]		= rowSelected[i]["nmGoods"];
									rowAdd["dsGoods"]		= rowSelected[i]["dsGoods"];
									// The server prices include the deposit, so prBottle is
									// subtracted from prBuy and prBuyNet as in the offline path.
									prBuyAdd = basicModul.ToDecimal(rowSelected[i]["prBuy"], 0) - basicModul.ToDecimal(rowSelected[i]["prBottle"], 0);
									rowAdd["prBuy"]			= prBuyAdd;
									rowAdd["prBuyNet"]		= basicModul.ToDecimal(rowSelected[i]["prBuyNet"], 0) - basicModul.ToDecimal(rowSelected[i]["prBottle"], 0);
									rowAdd["prSale"]		= rowSelected[i]["prSale"];

									rowAdd["unit"]			= rowSelected[i]["unit"];
									rowAdd["dsTax"]			= rowSelected[i]["dsTax"];
									rowAdd["qtyOrder"]		= rowSelected[i]["qtyOrder"];
									rowAdd["prOrder"]		= rowSelected[i]["prOrder"];
									rowAdd["prBottle"]		= rowSelected[i]["prBottle"];
									rowAdd["rateIncentives"]= rowSelected[i]["rateIncentives"];
									rowAdd["cdThrow"]		= rowSelected[i]["cdThrow"];
									rowAdd["noSpc"]			= rowSelected[i]["noSpc"];

									// 전체 수량 적용 이면
									if(this.sameQtyCheckBox.Checked) 
									{
										int qtyOrder = basicModul.ToInt(rowSelected[i]["qtyOrder"], 0);
										rowAdd["qtyBuy"]	= qtyOrder;
	
										// 덤계산
										string cdThrowBase = rowSelected[i]["cdThrow"].ToString();
										string dsTaxAdd = rowSelected[i]["dsTax"].ToString();
										int qtyThrow = 0;
										if(dsBuy == "0")	qtyThrow = cdThrowBase != "" ? this.getQtyThrow(cdThrowBase, qtyOrder) : 0;
										rowAdd["qtyThrow"]	= qtyThrow;

										// 금액계산
										int qtyBottle = basicModul.ToInt(rowSelected[i]["prBottle"].ToString(), 0);
										
										int amtBottle = (qtyOrder-qtyThrow) * qtyBottle;											// 공병금액
										int amtBuyL = basicModul.ToInt((decimal)(qtyOrder-qtyThrow) * prBuyAdd);
										int amtBuy = amtBuyL + amtBottle;															// 매입금액
										if(dsTaxAdd == "0")
										{
											rowAdd["amtDuty"]			= 0;
											rowAdd["amtTax"]			= 0;
											rowAdd["amtDutyFree"]		= amtBuyL;
										}
										else
										{
											int amtDuty = basicModul.getNetamt(dsTaxAdd, amtBuyL);
											rowAdd["amtDuty"]			= amtDuty;
											rowAdd["amtTax"]			= amtBuyL - amtDuty;
											rowAdd["amtDutyFree"]		= 0;
										}
										rowAdd["amtBottle"]				= amtBottle;
										rowAdd["amtBuy"]				= amtBuy;

										// 장려금 계산
										int amtIncentives = 0;
										if(dsBuy == "0")
										{
											double incentiveRate = basicModul.ToDouble(rowAdd["rateIncentives"]);
											amtIncentives = basicModul.Round(amtBuy * (incentiveRate / 100));
										}
										rowAdd["amtIncentives"]			= amtIncentives;
									}
									else
									{
										rowAdd["qtyBuy"]	= 0;
										rowAdd["qtyThrow"]	= 0;
										rowAdd["amtDuty"]			= 0;
										rowAdd["amtTax"]			= 0;
										rowAdd["amtDutyFree"]		= 0;
										rowAdd["amtBottle"]			= 0;
										rowAdd["amtBuy"]			= 0;
										rowAdd["amtIncentives"]		= 0;
									}
									listDataTable.Rows.Add(rowAdd);
									// Online order lines are accepted at once, unlike the offline
									// ones.
									listDataTable.Rows[listDataTable.Rows.Count-1].AcceptChanges();
								}
							}
						}
					}

					// The order-quantity column is 30 pixels wide for an order slip and hidden
					// otherwise.
					int orderQtyWidth = 0;
					if(ymdOrder != "") orderQtyWidth = 30;
					this.listDataGrid.TableStyles[0].GridColumnStyles["qtyOrder"].Width = orderQtyWidth;

					// Captures the starting detail count for the offline statistics update after
					// saving or deleting.
					this.orgDetailCount = this.newBuyDDataSet.Tables["listDataTable"].Rows.Count;

					/////////////// 기본 컨트롤 가용화 ///////////////
					this.buyControlEnabled(false);
					// Locks the header controls and enables the goods controls.
					// goodsControlEnabled also clears barcode and the edit boxes, so no row is
					// bound until the call below.
					this.goodsControlEnabled(true);
					fixBool = true;
					
					// 다음 작업: the goods tab is shown first, because the grid on it can take a
					// current row only once it is shown.
					tabControl.SelectedIndex = 1;
					goodsTabPage.Show();

					// 상품-바코드 보정 이동
					if(listDataTable.Rows.Count > 0)
					{
						// Binds the first row when any exist; an empty slip waits at the barcode
						// box.
						gridData2Control(0);
					}
					else
					{
						this.barcodeTextBox.Focus();
						this.barcodeTextBox.SelectAll();
					}
					Cursor.Current = Cursors.Default;
				}
			}
		}
        
		/// <summary>
		/// 매입정보 Control 가용화
		/// </summary>
		/// <param name="enabled">bool</param>
		private void buyControlEnabled(bool enabled) 
		{
			// Turns the header choices on or off together. The discount, payment and master-change
			// choices are not part of this set.
			this.orderPictureBox.Enabled		= enabled;
			this.trdplComboBox.Enabled			= enabled;
			this.trdSearchPictureBox.Enabled	= enabled;
			this.buyInformationComboBox.Enabled	= enabled;
			this.buyDateTimePicker.Enabled		= enabled;
			this.sameQtyCheckBox.Enabled		= enabled;
			this.buyGubunComboBox.Enabled		= enabled;
			this.warehouseComboBox.Enabled		= enabled;
		}

		/// <summary>
		/// 상품정보 Control 가용화
		/// </summary>
		/// <param name="enabled">bool</param>
		private void goodsControlEnabled(bool enabled) 
		{
			// Clearing barcode first makes the TextChanged handlers ignore the box clears that
			// follow.
			barcode = "";
			this.barcodeTextBox.Enabled				= enabled;
			this.barcodeSearchPictureBox.Enabled	= enabled;
			this.goodsNameTextBox.Enabled			= enabled;
			this.goodsAllDeletePictureBox.Enabled	= enabled;
			this.qtyBuyTextBox.Enabled				= enabled;
			this.prBuyTextBox.Enabled				= enabled;
			this.prBuyNetTextBox.Enabled			= enabled;
			this.listDataGrid.Enabled				= enabled;

			this.barcodeTextBox.Text				= "";
			this.goodsNameTextBox.Text				= "";
			this.qtyBuyTextBox.Text					= "";
			this.prBuyTextBox.Text					= "";
			this.prBuyNetTextBox.Text				= "";
		}

		/// <summary>
		/// 이전작업 버튼 Click 이벤트 핸들러
		/// </summary>
		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			cancelForm();
		}
		/// <summary>
		/// 이전작업 버튼 Click 이벤트 핸들러
		/// </summary>
		private void previousPictureBox_Click(object sender, System.EventArgs e)
		{
			cancelForm();
		}

		/// <summary>
		/// 작업취소
		/// </summary>
		private void cancelForm()
		{
			// The default button is Yes. Confirming discards the slip being edited and returns to
			// the first tab through initialSetting.
			DialogResult dlgRst = MessageBox.Show("현재까지의 작업을 취소하시겠습니까?", "작업취소",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			if(dlgRst == DialogResult.No) return;
			
			initialSetting();
		}

		/// <summary>
		/// 초기화
		/// </summary>
		private void initialSetting()
		{
			// Control 가용
			this.buyControlEnabled(true);
			// Returns every header field and both tabs to the starting state. It clears the order
			// link, kind, supplier, date, slip choice, price mode and amounts, and unfixes the
			// header.
			this.goodsControlEnabled(false);
			this.listDataTable.Rows.Clear();

			beforeRowIndex = -1;
			gridChangeBool = false;

			this.orderPictureBox.Enabled = true;
			this.orderLabel.Text = this.orderDefaultText;
			this.ymdOrder = "";
			this.noOrder = "";
			this.amtOrder = -1;
			this.buyGubunComboBox.SelectedIndex = 0;
			this.buyGubunComboBox.Enabled = true;

			this.dsBuy = "0";
			dsMasterComboBox.SelectedIndex		= 0;
			this.sameQtyCheckBox.Checked = false;
			this.sameQtyCheckBox.Enabled = false;
			this.trdSearchPictureBox.Enabled	= true;
			this.trdplComboBox.SelectedIndex	= -1;
			this.trdplComboBox.Enabled			= true;
			this.buyDateTimePicker.Value		= System.DateTime.Now;
			this.buyDateTimePicker.Enabled		= true;
			this.buyInformationComboBox.SelectedIndex		= -1;
			this.buyInformationComboBox.Enabled	= true;
			this.nmDsPriceLabel.Text			= "";
			this.nmDsPriceLabel.Tag				= "";
			this.trdplComboBox.Tag				= "";
			if(this.warehouseComboBox.Items.Count > 0) this.warehouseComboBox.SelectedIndex = 0;
			this.buyAmtLabel.Text				= "";
			this.incentivesAmtLabel.Text		= "";
			this.dcAmtTextBox.Text				= "";
			this.paykindComboBox.SelectedIndex	= 0;

			this.listDataGrid.TableStyles[0].GridColumnStyles["nmGoods"].HeaderText = this.orgHeaderText;

			// 최초화면
			fixBool = false;

			// 탭1로 가기
			tabControl.SelectedIndex = 0;
			this.basicTabPage.Show();
		}

		/// <summary>
		/// 작업종료 버튼 Click 이벤트 핸들러
		/// </summary>
		private void completePictureBox_Click(object sender, System.EventArgs e)
		{
			// Saving needs a fixed header; without one the user is sent back to the first tab.
			if(!fixBool) 
			{
				basicModul.MsgBox("매입정보를 먼저 등록하십시오.\n\n매입정보 화면으로 이동합니다.");
				tabControl.SelectedIndex = 0;
				this.basicTabPage.Show();
				return;
			}

			DialogResult dlgResult = DialogResult.No;

			// 전표내에 상품이 없으면
			if(listDataTable.Rows.Count <= 0) 
			{
				dlgResult = MessageBox.Show("매입 상품내역이 없습니다.\n저장되지 않았습니다.\n\n창을 닫겠습니까?", "저장확인",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);
				if(dlgResult == DialogResult.Yes) this.Close();
				return;
			}
			else
			{
				// At least one row must have a quantity above 0. Otherwise the user is only
				// offered to close.
				DataRow[] rowSelected = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + this.seq + "' AND qtyBuy > 0" );
				if(rowSelected.Length <= 0)
				{
					dlgResult = MessageBox.Show("저장할 매입상품이 없습니다.\n창을 닫겠습니까?", "창닫기", 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
					if(dlgResult == DialogResult.Yes) this.Close();
					return;
				}
			}

			// 상품 변경이면
			if(dsMasterComboBox.SelectedIndex == 1 || dsMasterComboBox.SelectedIndex == 3)
			if(StaticClass.zeroAllow != 0)
			{
				// When the master-change choice includes goods (1 or 3) and StaticClass.zeroAllow
				// is not 0, every row needs a sale price other than empty or 0.
				DataRow[] rowSelected2 = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'" );
				for(int i=0;i<rowSelected2.Length;i++)
				{
					if(rowSelected2[i]["prSale"].ToString() == "" || rowSelected2[i]["prSale"].ToString() == "0")
					{
						basicModul.MsgBox("판매단가중에 0원이 있습니다.\n\n상품마스터 변경을 해제하세요.\n상품명:" + rowSelected2[i]["nmGoods"].ToString(), "입력확인");
						return;
					}
				}
			}

			// Payment is the purchase amount minus incentives and discount. With 100000, 2000 and
			// 3000 it is 95000, booked as cash when the cash choice is selected and as credit
			// otherwise.
			int amtBuy = basicModul.ToInt(buyAmtLabel.Text, 0);
			int amtDc = basicModul.ToInt(dcAmtTextBox.Text, 0);
			int amtIncentives = basicModul.ToInt(incentivesAmtLabel.Text, 0);
			int amtClaim = amtIncentives + amtDc;
			int realAmtPay = amtBuy - amtClaim;
			int cashPay = (paykindComboBox.SelectedIndex == 1 ? realAmtPay : 0);
			int trustPay = (paykindComboBox.SelectedIndex == 0 ? realAmtPay : 0);

			// The supplier name starts after the nine characters of "[XXXXXX] ".
			string nmTrdplText = basicModul.ToSubstring(this.trdplComboBox.SelectedItem.ToString(), 9);
			string checkString = "";
			if(paykindComboBox.SelectedIndex == 0) checkString = "외상";
			else if(paykindComboBox.SelectedIndex == 1) checkString = "현금";
			string checkString2 = "";
			if(dsBuy == "0") checkString2 = "매입전표";
			else if(dsBuy == "1") checkString2 = "반품전표";
			else if(dsBuy == "9") checkString2 = "공병반품";

			string chkMsg = "";
			int cnt = 0;
			// Warns about zero-quantity rows; only when there are none does it compare each
			// quantity with its order quantity.
			DataRow[] rowSelected0 = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "' AND qtyBuy = 0" );
			cnt = rowSelected0.Length;
			if(cnt > 0) chkMsg += "※수량 0건이 있습니다\n\n";
			else if(ymdOrder != "")
			{
				int cnt2 = 0;
				DataRow[] rowSelected2 = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "' AND qtyBuy <> qtyOrder" );
				cnt2 = rowSelected2.Length;
				if(cnt2 > 0) chkMsg += "※발주수량과 다릅니다\n\n";
			}
			chkMsg += nmTrdplText +
			"\n전표종류 : " + checkString2;
			if(ymdOrder != "") chkMsg += "\n발주전표 : " + basicModul.ToDateString(ymdOrder, "YYYY-MM-DD") + " (" + noOrder + ")";
			chkMsg += "\n상품건수 : " + this.basicModul.ToComma(listDataTable.Rows.Count.ToString()).PadLeft(11, ' ') + "건" +
				"\n매입총액 : " + this.basicModul.ToComma(amtBuy).PadLeft(11, ' ') + "원" +
				"\n할인총액 : " + this.basicModul.ToComma(amtClaim).PadLeft(11, ' ') + "원" +
				"\n결제금액 : " + this.basicModul.ToComma(realAmtPay).PadLeft(11, ' ') + "원" +
				"\n결제방식 : " + checkString;

			string buyChkMsg = "";
			if(dsBuy == "0") buyChkMsg = "판매확인";
			else if(dsBuy == "1") buyChkMsg = "반품확인";
			else if(dsBuy == "9") buyChkMsg = "공병확인";

			// A negative payment stops the save before any data is written.
			if(realAmtPay < 0) 
			{
				MessageBox.Show("[저장불가]\n\n실수령액이 0원 보다 작습니다.", "저장불가", 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);

				return;
			}

			dlgResult = MessageBox.Show(chkMsg + "\n\n저장하시겠습니까?\n\n", buyChkMsg, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			if(dlgResult == DialogResult.No) return;

			Application.DoEvents(); this.Refresh();
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents(); this.Refresh();

			if(StaticClass.network == "2")		// online 거래이면
			{
				// 중복전표 확인
				string returnCode = onlineDB.CheckDupplicationBuy(ymdBuy, cdTrdpl, amtBuy.ToString());
				if(returnCode != "0000")
				{
					basicModul.MsgBox(returnCode, "CHECK_DUPPLICATION_BUY");
					return;
				}
				if(onlineDB.dataTable.Rows.Count > 0) 
				{
					dlgResult = MessageBox.Show("같은내용의 전표가 서버에 있습니다.\n\n매입일 : " + basicModul.ToDateString(ymdBuy, "YYYY-MM-DD") + "\n매입처 : " + nmTrdplText + "\n매입금액 : " + basicModul.ToComma(amtBuy) + "\n\n계속 진행할까요?", "매입전표중복", 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2);

					if(dlgResult == DialogResult.No) 
					{
						Cursor.Current = Cursors.Default; 
						return;
					}
				}
			}

			// newBuyHDataSet
			if(this.newBuyBool)
			{
				DataRow rowBuyH = null;
				// Online, the header table is emptied first, so only this header is sent with the
				// save.
				if(StaticClass.network == "2") newBuyHDataSet.Tables["listDataTable"].Rows.Clear();

				rowBuyH = newBuyHDataSet.Tables["listDataTable"].NewRow();
				rowBuyH["cdStore"]		= StaticClass.cdStore;
				rowBuyH["ymdBuy"]		= ymdBuy;
				rowBuyH["seq"]			= seq;
				rowBuyH["dsBuy"]		= dsBuy;
				rowBuyH["cdTrdpl"]		= cdTrdpl;
				// The warehouse code is cut as positions 1 to 3 of the "[code] name" item.
				rowBuyH["cdWarehouse"]	= this.basicModul.ToSubstring(this.warehouseComboBox.SelectedItem.ToString(), 1, 3);
				rowBuyH["amtDuty"]		= listDataTable.Compute("SUM(amtDuty)", "");
				rowBuyH["amtTax"]		= listDataTable.Compute("SUM(amtTax)", "");
				rowBuyH["amtDutyFree"]	= listDataTable.Compute("SUM(amtDutyFree)", "");
				rowBuyH["amtBottle"]	= listDataTable.Compute("SUM(amtBottle)", "");
				rowBuyH["amtOrder"]		= amtOrder;
				rowBuyH["amtCash"]		= cashPay;
				rowBuyH["amtTrust"]		= trustPay;
				rowBuyH["ymdOrder"]		= ymdOrder;
				rowBuyH["noOrder"]		= noOrder;
				rowBuyH["id"]			= StaticClass.id;
				rowBuyH["updateSysDate"]	= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				rowBuyH["noDeviceChg"]		= StaticClass.pdaNo;
				rowBuyH["dsPrice"]			= ((Label)this.nmDsPriceLabel).Tag.ToString();
				rowBuyH["amtDc"]			= basicModul.ToInt(this.dcAmtTextBox.Text);
				rowBuyH["amtIncentives"]	= basicModul.ToInt(this.incentivesAmtLabel.Text);
				rowBuyH["dsMaster"]			= this.dsMasterComboBox.SelectedIndex.ToString();
				newBuyHDataSet.Tables["listDataTable"].Rows.Add(rowBuyH);

				if(StaticClass.network == "2") newBuyDDataSet.Tables["listDataTable"].Rows.Clear();

				for(int i=0; i<listDataTable.Rows.Count;i++)
				{
					// 수량이 0원 저장 안함
					if(this.listDataTable.Rows[i]["qtyBuy"].ToString() != "0")
					{
						DataRow rowBuyD = newBuyDDataSet.Tables["listDataTable"].NewRow();
						for(int j=0;j<this.listDataTable.Columns.Count;j++)
						{
							// The sale price is stored as an integer, and prBottle is added back
							// to prBuy and prBuyNet. A grid price of 1400 with deposit 100 is
							// saved as 1500.
							if(this.listDataTable.Columns[j].ColumnName == "prSale") 
								rowBuyD[j] = basicModul.ToInt(listDataTable.Rows[i][j], 0);
							else if(this.listDataTable.Columns[j].ColumnName == "prBuy" || this.listDataTable.Columns[j].ColumnName == "prBuyNet")
								rowBuyD[j] = basicModul.ToDecimal(listDataTable.Rows[i][j], 0) + basicModul.ToDecimal(listDataTable.Rows[i]["prBottle"], 0);
							else rowBuyD[j] = listDataTable.Rows[i][j];
						}

						newBuyDDataSet.Tables["listDataTable"].Rows.Add(rowBuyD);
					}
				}
			}
			else
			{
				// newBuyHDataSet
				DataRow[] rowSelected = newBuyHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' " + "AND ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'", "");
				// An existing slip must match exactly one header, or nothing is saved.
				if(rowSelected.Length != 1) 
				{
					basicModul.MsgBox("저장실패!\n\n매입마스터 자료를 찾을 수 없습니다.");
					return;
				}
				else 
				{
					rowSelected[0]["cdWarehouse"]	= this.basicModul.ToSubstring(this.warehouseComboBox.SelectedItem.ToString(), 1, 3);
					rowSelected[0]["amtDuty"]		= listDataTable.Compute("SUM(amtDuty)", "");
					rowSelected[0]["amtTax"]		= listDataTable.Compute("SUM(amtTax)", "");
					rowSelected[0]["amtDutyFree"]	= listDataTable.Compute("SUM(amtDutyFree)", "");
					rowSelected[0]["amtBottle"]		= listDataTable.Compute("SUM(amtBottle)", "");
					rowSelected[0]["amtCash"]		= cashPay;
					rowSelected[0]["amtTrust"]		= trustPay;

					rowSelected[0]["id"]			= StaticClass.id;
					rowSelected[0]["updateSysDate"]	= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					rowSelected[0]["noDeviceChg"]	= StaticClass.pdaNo;


					rowSelected[0]["dsPrice"]			= ((Label)this.nmDsPriceLabel).Tag.ToString();
					rowSelected[0]["amtDc"]				= basicModul.ToInt(this.dcAmtTextBox.Text);
					rowSelected[0]["amtIncentives"]		= basicModul.ToInt(this.incentivesAmtLabel.Text);
					rowSelected[0]["dsMaster"]			= this.dsMasterComboBox.SelectedIndex.ToString();
				}

				// newBuyDDataSet
				rowSelected = this.newBuyDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'");
				// The slip's old detail rows are deleted and the grid rows re-added, so removed
				// goods disappear from storage.
				for(int i=0;i<rowSelected.Length;i++) rowSelected[i].Delete();
				DataRow rowBuyD = null;
				for(int i=0; i<listDataTable.Rows.Count;i++)
				{
					// 수량이 0원 저장 안함
					if(this.listDataTable.Rows[i]["qtyBuy"].ToString() != "0")
					{
						rowBuyD = newBuyDDataSet.Tables["listDataTable"].NewRow();
						for(int j=0;j<this.listDataTable.Columns.Count;j++)
						{
							if(this.listDataTable.Columns[j].ColumnName == "prSale") 
								rowBuyD[j] = basicModul.ToInt(listDataTable.Rows[i][j], 0);
							else if(this.listDataTable.Columns[j].ColumnName == "prBuy" || this.listDataTable.Columns[j].ColumnName == "prBuyNet")
								rowBuyD[j] = basicModul.ToDecimal(listDataTable.Rows[i][j], 0) + basicModul.ToDecimal(listDataTable.Rows[i]["prBottle"], 0);
							else rowBuyD[j] = listDataTable.Rows[i][j];
						}
						newBuyDDataSet.Tables["listDataTable"].Rows.Add(rowBuyD);
					}
				}
			}

			if((StaticClass.network == "0") || (StaticClass.network == "1"))		// offline 거래이면
			{
				// Offline, the whole header and detail sets go to the file writer. A failure shows
				// the message and closes the form.
				FileDB_NEW_BUY_Save fw = new FileDB_NEW_BUY_Save(StaticClass.cdStore, ymdBuy, this.seq);
				fw.masterDataSet = this.newBuyHDataSet;
				fw.detailDataSet = this.newBuyDDataSet;
				fw.Save();
				if(fw.returnCode != "0000")
				{
					this.basicModul.MsgBox("저장에 실패하였습니다.\n\n" + fw.errorMessage);
					this.Close();
					return;
				}
				int currentDetailCount	= this.newBuyDDataSet.Tables["listDataTable"].Rows.Count;
				FileDB_STATISTICS_Search fw2 = new FileDB_STATISTICS_Search("매입등록");
				int detailCount			= fw2.detailCount;
				// The stored detail count moves by the change in this slip. A stored count of 50
				// with 10 rows at opening and 12 now becomes 52.
				detailCount				+= currentDetailCount - this.orgDetailCount;
				common.SetStatistics("매입등록", this.newBuyHDataSet.Tables["listDataTable"].Rows.Count.ToString(), detailCount.ToString());
			}
			else if(StaticClass.network == "2")		// online 거래이면
			{
				// Online, the header is saved before the details. A failed header save clears the
				// header rows; a failed detail save leaves both tables as they are.
				onlineDB.dataTable = newBuyHDataSet.Tables["listDataTable"];
				string returnCode = onlineDB.NewSlBuyH("SAVE", ymdBuy, seq, "");
				if(returnCode != "0000")
				{
					this.newBuyHDataSet.Tables["listDataTable"].Rows.Clear();
					basicModul.MsgBox(returnCode);
					return;
				}

				onlineDB.dataTable = this.newBuyDDataSet.Tables["listDataTable"];
				returnCode = onlineDB.NewSlBuyD("SAVE", ymdBuy, seq);
				if(returnCode != "0000")
				{
					basicModul.MsgBox(returnCode);
					return;
				}
				// After a good online save both tables are emptied for the next slip.
				this.newBuyHDataSet.Tables["listDataTable"].Rows.Clear();
				this.newBuyDDataSet.Tables["listDataTable"].Rows.Clear();
			}

			Cursor.Current = Cursors.Default;
			Application.DoEvents(); this.Refresh();

			dlgResult = MessageBox.Show("정상적으로 저장!!\n\n창을 닫겠습니까?", "저장확인", 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			// initialSetting runs whether or not the user chose to close.
			if(dlgResult == DialogResult.Yes) this.Close();

			// 기본 컨트롤 가용화
			this.initialSetting();
		}

		/// <summary>
		/// 상품전체삭제 버튼 Click 이벤트 핸들러
		/// </summary>
		private void goodsAllDeletePictureBox_Click(object sender, System.EventArgs e)
		{
			// Deletes the whole slip after confirmation; the No button is the default.
			string message = "";
			if(dsBuy == "0") message = "매입 전표삭제";
			else if(dsBuy == "1") message = "반품 전표삭제";
			else if(dsBuy == "9") message = "공병 전표삭제";
			DialogResult dlgRst = MessageBox.Show("매입처:"+ this.trdplComboBox.SelectedItem.ToString() +
				"\n매입일자 : " + basicModul.ToDateString(this.ymdBuy, "YYYY-MM-DD") +
				"\n매입번호 : " + this.seq.ToString() + 
				"\n\n삭제하시겠습니까?", message,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2);

			if(dlgRst == DialogResult.No) return;

			// A slip that was never saved is only reset. An existing one is removed from storage.
			if(!newBuyBool)
			{
				if(StaticClass.network == "2")		// online 거래이면
				{
					// Online, the server delete runs first, and a failure leaves the local rows
					// untouched.
					string returnCode = onlineDB.NewSlBuyH("DELETE", ymdBuy, this.seq, "");
					if(returnCode != "0000")
					{
						basicModul.MsgBox(returnCode);
						return;
					}
				}

				DataRow[] rowSelected = newBuyHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'", "");
				// Both locally held sets drop the slip's header and details. Offline, the files
				// are then rewritten.
				if(rowSelected.Length > 0) rowSelected[0].Delete();

				rowSelected = newBuyDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' " + "AND  ymdBuy = '" + ymdBuy + "' AND seq = '" + seq + "'", "");
				for(int i=0;i<rowSelected.Length;i++) rowSelected[i].Delete();
				
				// offline 거래이면
				if((StaticClass.network == "0") || (StaticClass.network == "1"))	
				{
					FileDB_NEW_BUY_Save fw;
					fw = new FileDB_NEW_BUY_Save(StaticClass.cdStore, ymdBuy, this.seq);
					fw.masterDataSet = this.newBuyHDataSet;
					fw.detailDataSet = this.newBuyDDataSet;
					fw.Save();
					if(fw.returnCode != "0000")
					{
						this.basicModul.MsgBox("삭제에 실패하였습니다.\n\n" + fw.errorMessage);
						this.Close();
						return;
					}

					// Offline statistics change by the detail rows this delete removed compared
					// with the count at opening.
					int currentDetailCount	= newBuyDDataSet.Tables["listDataTable"].Rows.Count;		
					FileDB_STATISTICS_Search fw2 = new FileDB_STATISTICS_Search("매입등록");
					int detailCount			= fw2.detailCount;
					detailCount				+= currentDetailCount - this.orgDetailCount;
					common.SetStatistics("매입등록", newBuyHDataSet.Tables["listDataTable"].Rows.Count.ToString(), detailCount.ToString());
				}
				DialogResult dlgResult = MessageBox.Show("매입전표를 삭제하였습니다.\n\n창을 닫겠습니까?", "삭제확인", 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1);

				if(dlgResult == DialogResult.Yes) this.Close();
			}

			// 기본 컨트롤 가용화
			this.initialSetting();
		}

		/// <summary>
		/// 상품삭제 버튼 Click 이벤트 핸들러
		/// </summary>
		private void goodsDeletePictureBox_Click(object sender, System.EventArgs e)
		{
			// Needs a bound row. The row is removed and accepted at once, then the same index is
			// rebound.
			if(barcode == "" || listDataGrid.CurrentRowIndex < 0) return;

			DialogResult dlgRst = MessageBox.Show("상품명:"+ listDataTable.Rows[listDataGrid.CurrentRowIndex]["nmGoods"].ToString() +
				"\n\n삭제하시겠습니까?", "상품삭제",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			if(dlgRst == DialogResult.No) return;

			listDataTable.Rows[listDataGrid.CurrentRowIndex].Delete();
			listDataTable.AcceptChanges();
			gridData2Control(listDataGrid.CurrentRowIndex);
		}

		/// <summary>
		/// 이익계산 버튼 Click 이벤트 핸들러
		/// </summary>
		private void calculatorPictureBox_Click(object sender, System.EventArgs e)
		{		
			// Allowed only for users with price rights and not for bottle items.
			if(this.basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0")
			{
				this.basicModul.MsgBox("권한이 없습니다.");
				return;
			}

			if(listDataGrid.CurrentRowIndex >= 0 && listDataTable.Rows[listDataGrid.CurrentRowIndex]["dsGoods"].ToString() == "B")
			{
				basicModul.MsgBox("공병은 계산기를 사용할 수 없습니다..");
				return;
			}

			if(barcode == "" || listDataGrid.CurrentRowIndex < 0)
				return;

			SaleProfitHelpForm saleProfitHelpForm = new SaleProfitHelpForm();

			int xLocation = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - saleProfitHelpForm.Size.Width)/2);
			int yLocation = 5;
			saleProfitHelpForm.Location = new Point(xLocation, yLocation);

			// The profit form gets the quantity and buy price from the edit boxes and the sale
			// price from the row.
			saleProfitHelpForm.QtyBuy = basicModul.ToDecimal(qtyBuyTextBox.Text, 0);
			saleProfitHelpForm.PrBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0);
			saleProfitHelpForm.PrSale = basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSale"], 0);
			saleProfitHelpForm.ShowDialog();

			// Text set here by code does not pass the Focused checks, so this method itself clears
			// noSpc on a price change, derives the net price and calls control2GridData.
			decimal prBuyValue = saleProfitHelpForm.PrBuy;
			this.prBuyTextBox.Text = basicModul.ToComma(prBuyValue);
			qtyBuyTextBox.Text = basicModul.ToComma(saleProfitHelpForm.QtyBuy);
			listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSale"] = basicModul.ToInt(saleProfitHelpForm.PrSale);
			if(basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuy"]) != prBuyValue) listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"] = "";

			this.prBuyNetTextBox.Text		= basicModul.Round((prBuyValue / 1.1M), 2).ToString();

			control2GridData();
		}
		
		/// <summary>
		/// 매입금액 변경 EventHandler - 실수령액 계신
		/// </summary>
		private void buyAmtLabel_TextChanged(object sender, System.EventArgs e)
		{
			// The purchase total, incentive total and discount all feed setRealAmt, so the payment
			// label follows any of them.
			setRealAmt();
		}

		/// <summary>
		/// 장려금 변경 EventHandler - 실수령액 계신
		/// </summary>
		private void incentivesAmtLabel_TextChanged(object sender, System.EventArgs e)
		{
			setRealAmt();
		}

		/// <summary>
		/// 할인액 변경 EventHandler - 실수령액 계신
		/// </summary>
		private void dcAmtTextBox_TextChanged(object sender, System.EventArgs e)
		{
			setRealAmt();
		}

		/// <summary>
		/// 실수령액 계산
		/// </summary>
		private void setRealAmt()
		{
			// The payment label shows purchase minus incentives minus discount: 100000 − 2000 −
			// 3000 shows 95,000.
			int buyInt = basicModul.ToInt(buyAmtLabel.Text);
			int incentivesInt = basicModul.ToInt(incentivesAmtLabel.Text);
			int dcInt = basicModul.ToInt(dcAmtTextBox.Text);
			realAmtLabel.Text = basicModul.ToComma(buyInt - incentivesInt - dcInt);
		}

		/// <summary>
		/// 할인금액 Gotfocus 이벤트
		/// </summary>
		private void dcAmtTextBox_GotFocus(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// 할인금액 KeyDown 이벤트
		/// </summary>
		private void dcAmtTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Down or Enter in the discount box acts like the Next button.
			basicModul.threeCommaKeyDown(sender, e);
			if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
			{
				nextSetting(); e.Handled = true;
			}
		}

		/// <summary>
		/// 할인금액 KeyPress
		/// </summary>
		private void dcAmtTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender, e);
		}

		/// <summary>
		/// 할인금액 KeyUp
		/// </summary>
		private void dcAmtTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		#region 버튼 이벤트
		/// <summary>
		/// 거래처검색 이벤트
		/// </summary>
		private void trdSearchPictureBox_Click(object sender, System.EventArgs e)
		{
			// The supplier help form gets the full supplier table and the current code.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents(); this.Refresh();

			TrdHelpForm trdHelpForm = new TrdHelpForm(trdplDataTable, cdTrdpl);

			int xLocation = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - trdHelpForm.Size.Width)/2);
			int yLocation = 5;
			trdHelpForm.Location = new Point(xLocation, yLocation);

			trdHelpForm.ShowDialog();
			// The combo is focused before the pick is applied, so
			// trdplComboBox_SelectedIndexChanged also lists that supplier's slips. The pick is
			// rebuilt as "[code] name" to match a combo item.
			this.trdplComboBox.Focus();
			string trdpl = "[" + trdHelpForm.CdTrdpl + "] " + trdHelpForm.NmTrdpl;
			this.trdplComboBox.SelectedItem = trdpl;
		}

		/// <summary>
		/// 발주검색 이벤트
		/// </summary>
		private void orderPictureBox_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents(); this.Refresh();

			OrderHelpForm orderHelpForm = new OrderHelpForm(this.ymdOrder, this.noOrder);

			int xLocation = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - orderHelpForm.Size.Width)/2);
			int yLocation = 5;
			orderHelpForm.Location = new Point(xLocation, yLocation);
			orderHelpForm.ShowDialog();

			// An empty order date means the dialog was closed without a choice, and nothing
			// changes.
			if(orderHelpForm.YmdOrder != "")
			{
				ymdOrder = orderHelpForm.YmdOrder;
				noOrder = orderHelpForm.NoOrder;
				amtOrder = orderHelpForm.AmtOrder;
				string labelText = basicModul.ToDateString(ymdOrder, "YYYY-MM-DD") + " (" + noOrder + ")";
				this.orderLabel.Text = labelText;

				// 매입구분
				this.buyGubunComboBox.SelectedIndex = 0;
				// An order always makes a purchase slip, and the kind is locked.
				this.buyGubunComboBox.Enabled = false;

				// 거래처
				this.trdplComboBox.Focus();
				// The order's supplier is selected the same way as in trdSearchPictureBox_Click
				// and then locked along with its search button.
				this.trdplComboBox.SelectedItem = "[" + orderHelpForm.CdTrdpl + "] " + orderHelpForm.NmTrdpl;
				this.trdplComboBox.Enabled = false;
				this.trdSearchPictureBox.Enabled = false;
					// 매입정보
				if((StaticClass.network == "0") || (StaticClass.network == "1"))	
				{
					// Offline, a slip already saved for this order is found by its order key. The
					// item text is rebuilt in the setBuyInformation layout so the earliest such
					// slip is reselected.
					DataTable dataTable = newBuyHDataSet.Tables[0];

					string whereString;
					whereString = "cdStore = '" + StaticClass.cdStore + "' AND ymdOrder =  '" + ymdOrder + "' AND noOrder = '" + noOrder + "'";
					DataRow[] rowSelected = dataTable.Select(whereString, "ymdBuy ASC, seq ASC");
					if(rowSelected.Length > 0)
					{
						string strBuyItem = "";
						strBuyItem = basicModul.ToDateString(rowSelected[0]["ymdBuy"].ToString(), "YYYY-MM-DD");
						strBuyItem = strBuyItem + " " + this.basicModul.ToSubstring(rowSelected[0]["updateSysDate"].ToString(), 11, 5);
						strBuyItem = strBuyItem + " (" + rowSelected[0]["seq"].ToString() + ")";
						if(rowSelected[0]["dsBuy"].ToString() == "0") strBuyItem += " 매입";
						else if(rowSelected[0]["dsBuy"].ToString() == "1") strBuyItem += " 반품";
						else if(rowSelected[0]["dsBuy"].ToString() == "9") strBuyItem += " 공병";
						this.buyInformationComboBox.SelectedItem = strBuyItem;
					}
					else 
					{
						// With no saved slip for the order, only a new slip is possible, and the
						// slip choice is locked.
						this.buyInformationComboBox.SelectedIndex = 0;
						this.buyInformationComboBox.Enabled = false;
					}
				}
					// 매입정보
				else if((StaticClass.network == "2"))
				{
					this.buyInformationComboBox.SelectedIndex = 0;
					this.buyInformationComboBox.Enabled = false;
				}					

				// "Same quantity" can be checked only once an order is attached.
				this.sameQtyCheckBox.Enabled = true;
			}
			Cursor.Current = Cursors.Default;
			Application.DoEvents(); this.Refresh();
		}
		#endregion
	}
}
