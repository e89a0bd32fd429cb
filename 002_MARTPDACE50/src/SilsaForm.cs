/*
 * Drives a handheld counting screen. A barcode arrives from the scanner event or is typed and
 * confirmed, and it is looked up either in local file tables (network "0" or "1") or through
 * OnlineDB (network "2"). The screen then shows the product details and any quantity already
 * entered for the same store, month key, warehouse and barcode. saveSilsa adds the entered
 * quantity to that row of dataSet's "listDataTable", or replaces it. Online mode sends the table
 * to OnlineDB at once and empties it, while file mode only sets changeBool and writes everything
 * through FileDB_NEW_SILSA_Save when the form closes. searchBarcode fills shared fields that
 * saveSilsa, calculateSettle and deletePictureBox_Click read, and initControl resets them to -1 or
 * empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.WindowsCE.Forms;
using System.Threading;         // Sound.cs에서 사용

using WLANNet;                  // WLAN
using M3DeviceInfoCeNet;
using SystemNet;


namespace MART_PDA_CE50
{
	public class SilsaForm : System.Windows.Forms.Form
	{
        BasicModul basicModul = new BasicModul();

        /// <summary>
        /// Used only when StaticClass.network is "2"; its dataTable property carries each call's
        /// result rows and, before a SAVE call, the rows to send.
        /// </summary>
        OnlineDB onlineDB = new OnlineDB();
        /// <summary>
        /// Holds the working table, always looked up by the name "listDataTable"; in file mode it
        /// is loaded whole at start, in online mode it is replaced on each successful search.
        /// </summary>
        DataSet dataSet = new DataSet();
        /// <summary>
        /// Code table whose rows with cdKind '58' fill the warehouse list at load.
        /// </summary>
        DataTable msCodeDataTable;
        /// <summary>
        /// Searched by cdStore and cdTrdpl to show nmTrdpl for a found product.
        /// </summary>
        DataTable trdplDataTable;

        /// <summary>
        /// One character read from StaticClass.conf at load: "1" hides stock figures and lets the
        /// date be changed, "0" requires each barcode to be in the prepared list.
        /// </summary>
        string silsaType = "";

        /// <summary>
        /// Barcode of the product on screen, used as the cdGoods key by saveSilsa and
        /// deletePictureBox_Click; it is set as soon as a search starts, while the fields below are
        /// set only when a search succeeds.
        /// </summary>
        string barcode = "";
        /// <summary>
        /// Code cut from the selected warehouse item; part of every row key and of the online
        /// prepared-list lookup.
        /// </summary>
        string cdWarehouse = "";
        /// <summary>
        /// Month key for rows: from the prepared list when silsaType is "0", otherwise
        /// ToSubstring(ymdSilsa, 0, 6).
        /// </summary>
        string ymSilsa = "";
        string ymdSilsa = "";
        /// <summary>
        /// -1 here and in prSale and qtyStock marks that no product is loaded; calculateSettle does
        /// nothing while qtyStock is negative.
        /// </summary>
        Decimal prBuy = -1;
        Int32 prSale = -1;
        Int32 qtyStock = -1;
        string cdGoodsT = "";
        string cdGoodsL = "";

        /// <summary>
        /// Set when file-mode rows change; closeForm writes the file only when it is true, and
        /// online saves reset it.
        /// </summary>
        bool changeBool = false;

        /// <summary>
        /// Created only when network is not "0", so it can be null.
        /// </summary>
        System.Windows.Forms.Timer sec1timer;
        System.Windows.Forms.Timer sec60timer;

        private System.Windows.Forms.Label qtySafetyLabel;
        private System.Windows.Forms.Label trdplNameLabel;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label trdplCapLabel;
        private System.Windows.Forms.Label qtySafetyCapLabel;
        private System.Windows.Forms.TextBox qtySilsaTextBox;
        private System.Windows.Forms.Label specCapLabel;
        private System.Windows.Forms.TextBox goodsNameTextBox;
        private System.Windows.Forms.PictureBox searchPictureBox;
        private System.Windows.Forms.TextBox barcodeTextBox;
        private System.Windows.Forms.Label goodsNameCapLabel;
        private System.Windows.Forms.Label barcodeCapLabel;
        private System.Windows.Forms.PictureBox deletePictureBox;
        private System.Windows.Forms.PictureBox savePictureBox;
        private System.Windows.Forms.PictureBox topPictureBox;
        private System.Windows.Forms.ComboBox warehouseComboBox;
        private System.Windows.Forms.Label warehouseLabel;
        private DataGridCustomColumns.UserControlLabel qtySilsaCapUserControlLabel;
        private System.Windows.Forms.Label qtyStockCapLabel;
        private System.Windows.Forms.Label qtySettleCapLabel;
        private System.Windows.Forms.Label qtyStockLabel;
        private System.Windows.Forms.Label qtySettleLabel;
        private DataGridCustomColumns.UserControlLabel qtySilsaAccumulationUserControlLabel;
        private DataGridCustomColumns.UserControlLabel qtySilsaAccumulationCapUserControl;
        private System.Windows.Forms.Label savePanelMessageLabel;
        private System.Windows.Forms.Label savePaneTitleLabel;
        protected internal System.Windows.Forms.ProgressBar savePanelProgressBar;
        protected internal System.Windows.Forms.Panel savePanel;
        private System.Windows.Forms.Label specLabel;
        private System.Windows.Forms.RadioButton qtyAddRadioButton;
        private System.Windows.Forms.RadioButton qtyModifyRadioButton;
        private System.Windows.Forms.Panel fixPanel;
        private System.Windows.Forms.PictureBox closePictureBox;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Label silsaDateCapLabel;
        private System.Windows.Forms.DateTimePicker silsaDateTimePicker;
        private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        private System.Windows.Forms.PictureBox wlanPictureBox;
        private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.PictureBox batteryBPictureBox;

        ScannerNet.Scanner m_Scanner;

        // 바코드 스캔여부
        bool scanBool = true;

        // 자동저장 여부
        bool autoSaveBool = false;

        // 이벤트에 의한 포커스 이동여부
        bool focusChange = true;

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The scanner handler is attached here and removed in SilsaForm_Closing; scans are only
		/// acted on while scanBool is true.
		/// </summary>
		public SilsaForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

            m_Scanner = new ScannerNet.Scanner();

            m_Scanner.ScannerDataEvent += new ScannerNet.ScannerDataDelegate(this.OnScanData);

            // In network "0" the signal bars are hidden and no one-second timer is created.
            if (StaticClass.network == "0")
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }
            else
            {

                sec1timer = new System.Windows.Forms.Timer();
                sec1timer.Tick += new System.EventHandler(this.OnSec1timerEvent);
                sec1timer.Interval = 1000;  // 1초
                sec1timer.Enabled = true;
            }

            sec60timer = new System.Windows.Forms.Timer();
            sec60timer.Tick += new System.EventHandler(this.OnSec60timerEvent);
            sec60timer.Interval = 60000; // 60초
            sec60timer.Enabled = true;
            // Runs the battery update once now; otherwise the bar would keep its designer width of
            // 16 until the first tick 60 seconds later.
            OnSec60timerEvent(null, null);
		}

        /// <summary>
        /// Scales the signal bar to at most 28 pixels from the RSSI. Example: Rssi -60 gives 100 +
        /// (-60) = 40, and 28 * 40 / 100 = 11 after integer division; an Rssi of 0 or above gives
        /// the full 28.
        /// </summary>
        private void OnSec1timerEvent(object source, EventArgs e)
        {
            // Wlan신호
            WLANNet.WLAN_STATUS Cstatus = new WLAN_STATUS();
            Wlan.GetCurrentAPInfo(ref Cstatus);
            string wlanState = new string(Cstatus.CardState);

            // A card that is not inserted or not associated empties the bar; any other state text
            // is drawn by signal strength.
            if (wlanState.CompareTo("NOT INSERTED") == 0 || wlanState.CompareTo("NOT ASSOCIATED") == 0)
                wlanPictureBox.Width = 0;
            else
            {
                if ((100 + Cstatus.Rssi) >= 100) wlanPictureBox.Width = 28;
                else wlanPictureBox.Width = (28 * (100 + Cstatus.Rssi) / 100);
            }

        }

        /// <summary>
        /// Scales the battery bar to at most 16 pixels. Example: 45 percent gives 16 * 45 / 100 = 7
        /// pixels after integer division; 100 or more is held at 16.
        /// </summary>
        private void OnSec60timerEvent(object source, EventArgs e)
        {
            // 베터리방전정보
            int batteryLife = 0;

            // 배터리상태 알아내기
            ScannerNet.SCAN_DEVICE_TYPE deviceType = m_Scanner.GetDeviceType();
            if (deviceType == ScannerNet.SCAN_DEVICE_TYPE.SCAN_DEVICE_TYPE_M3_SE4710) // M3모바일에서 Scan엔진이 SE4710인 경우 M3SystemNet의 GetBatteryLifePercent 함수의 고질적인 오류가 있
            {
                // For this one scanner device type the percentage comes from
                // basicModul.BatteryStatus instead of SystemNet.
                batteryLife = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            }
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryLife = systemNet.GetBatteryLifePercent();
            }

            if (batteryLife >= 100) batteryPictureBox.Width = 16;
            else batteryPictureBox.Width = 16 * batteryLife / 100;
        }

        // 바코드 스캔시 이벤트처리
        void OnScanData(object sender, ScannerNet.ScannerDataArgs e)
        {
            // Scans are ignored while the form is inactive or when the scan data is empty.
            if (scanBool && e.ScanData != "")
            {
                // If a product is shown with a quantity above zero it is saved first; if that save
                // is refused, the new scan is dropped and the unsaved product stays on screen.
                bool saveBool = true;

                // 저장하지 않고 다음 스캔을 하면 자동저장
                if (goodsNameTextBox.Text != "" && basicModul.ToInt(qtySilsaTextBox.Text, 0) > 0) saveBool = saveSilsa();
                if (saveBool)
                {
                    // Setting the text fires barcodeTextBox_TextChanged, which clears the previous
                    // product before searchBarcode runs.
                    barcodeTextBox.Text = e.ScanData;
                    searchBarcode();
                }
            }
        }

        /// <summary>
        /// Losing activation stops OnScanData from handling scans until SilsaForm_Activated turns
        /// scanBool back on.
        /// </summary>
        private void SilsaForm_Deactivate(object sender, System.EventArgs e)
        {
            scanBool = false;
        }

        private void SilsaForm_Activated(object sender, System.EventArgs e)
        {
            scanBool = true;
        }

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하면
		/// 디자이너와 호환되지 않을 수 있습니다.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SilsaForm));
            this.qtySafetyLabel = new System.Windows.Forms.Label();
            this.trdplNameLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.trdplCapLabel = new System.Windows.Forms.Label();
            this.qtySafetyCapLabel = new System.Windows.Forms.Label();
            this.qtySilsaTextBox = new System.Windows.Forms.TextBox();
            this.specLabel = new System.Windows.Forms.Label();
            this.specCapLabel = new System.Windows.Forms.Label();
            this.goodsNameTextBox = new System.Windows.Forms.TextBox();
            this.searchPictureBox = new System.Windows.Forms.PictureBox();
            this.barcodeTextBox = new System.Windows.Forms.TextBox();
            this.goodsNameCapLabel = new System.Windows.Forms.Label();
            this.barcodeCapLabel = new System.Windows.Forms.Label();
            this.deletePictureBox = new System.Windows.Forms.PictureBox();
            this.savePictureBox = new System.Windows.Forms.PictureBox();
            this.topPictureBox = new System.Windows.Forms.PictureBox();
            this.warehouseComboBox = new System.Windows.Forms.ComboBox();
            this.warehouseLabel = new System.Windows.Forms.Label();
            this.qtySilsaCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.qtyStockCapLabel = new System.Windows.Forms.Label();
            this.qtySettleCapLabel = new System.Windows.Forms.Label();
            this.qtyStockLabel = new System.Windows.Forms.Label();
            this.qtySettleLabel = new System.Windows.Forms.Label();
            this.qtySilsaAccumulationUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.qtySilsaAccumulationCapUserControl = new DataGridCustomColumns.UserControlLabel();
            this.savePanel = new System.Windows.Forms.Panel();
            this.savePaneTitleLabel = new System.Windows.Forms.Label();
            this.savePanelMessageLabel = new System.Windows.Forms.Label();
            this.savePanelProgressBar = new System.Windows.Forms.ProgressBar();
            this.qtyAddRadioButton = new System.Windows.Forms.RadioButton();
            this.qtyModifyRadioButton = new System.Windows.Forms.RadioButton();
            this.fixPanel = new System.Windows.Forms.Panel();
            this.silsaDateCapLabel = new System.Windows.Forms.Label();
            this.silsaDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.savePanel.SuspendLayout();
            this.fixPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // qtySafetyLabel
            // 
            this.qtySafetyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.qtySafetyLabel.Location = new System.Drawing.Point(41, 204);
            this.qtySafetyLabel.Name = "qtySafetyLabel";
            this.qtySafetyLabel.Size = new System.Drawing.Size(40, 21);
            this.qtySafetyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trdplNameLabel
            // 
            this.trdplNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.trdplNameLabel.Location = new System.Drawing.Point(73, 228);
            this.trdplNameLabel.Name = "trdplNameLabel";
            this.trdplNameLabel.Size = new System.Drawing.Size(162, 21);
            // 
            // unitLabel
            // 
            this.unitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.unitLabel.Location = new System.Drawing.Point(135, 181);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(100, 21);
            // 
            // trdplCapLabel
            // 
            this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.trdplCapLabel.ForeColor = System.Drawing.Color.White;
            this.trdplCapLabel.Location = new System.Drawing.Point(5, 228);
            this.trdplCapLabel.Name = "trdplCapLabel";
            this.trdplCapLabel.Size = new System.Drawing.Size(65, 21);
            this.trdplCapLabel.Text = "매입처";
            this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtySafetyCapLabel
            // 
            this.qtySafetyCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtySafetyCapLabel.ForeColor = System.Drawing.Color.White;
            this.qtySafetyCapLabel.Location = new System.Drawing.Point(5, 204);
            this.qtySafetyCapLabel.Name = "qtySafetyCapLabel";
            this.qtySafetyCapLabel.Size = new System.Drawing.Size(35, 21);
            this.qtySafetyCapLabel.Text = "적정";
            this.qtySafetyCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtySilsaTextBox
            // 
            this.qtySilsaTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtySilsaTextBox.Location = new System.Drawing.Point(72, 158);
            this.qtySilsaTextBox.MaxLength = 8;
            this.qtySilsaTextBox.Name = "qtySilsaTextBox";
            this.qtySilsaTextBox.Size = new System.Drawing.Size(61, 21);
            this.qtySilsaTextBox.TabIndex = 126;
            this.qtySilsaTextBox.TextChanged += new System.EventHandler(this.qtySilsaTextBox_TextChanged);
            this.qtySilsaTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtySilsaTextBox_KeyDown);
            this.qtySilsaTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtySilsaTextBox_KeyUp);
            this.qtySilsaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtySilsaTextBox_KeyPress);
            // 
            // specLabel
            // 
            this.specLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.specLabel.Location = new System.Drawing.Point(73, 135);
            this.specLabel.Name = "specLabel";
            this.specLabel.Size = new System.Drawing.Size(162, 21);
            // 
            // specCapLabel
            // 
            this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.specCapLabel.ForeColor = System.Drawing.Color.White;
            this.specCapLabel.Location = new System.Drawing.Point(5, 135);
            this.specCapLabel.Name = "specCapLabel";
            this.specCapLabel.Size = new System.Drawing.Size(65, 21);
            this.specCapLabel.Text = "규격";
            this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // goodsNameTextBox
            // 
            this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
            this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.goodsNameTextBox.Location = new System.Drawing.Point(73, 112);
            this.goodsNameTextBox.MaxLength = 14;
            this.goodsNameTextBox.Name = "goodsNameTextBox";
            this.goodsNameTextBox.Size = new System.Drawing.Size(162, 21);
            this.goodsNameTextBox.TabIndex = 125;
            this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
            // 
            // searchPictureBox
            // 
            this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
            this.searchPictureBox.Location = new System.Drawing.Point(187, 88);
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
            this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
            // 
            // barcodeTextBox
            // 
            this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.barcodeTextBox.Location = new System.Drawing.Point(73, 89);
            this.barcodeTextBox.MaxLength = 14;
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.Size = new System.Drawing.Size(112, 21);
            this.barcodeTextBox.TabIndex = 124;
            this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
            this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
            // 
            // goodsNameCapLabel
            // 
            this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
            this.goodsNameCapLabel.Location = new System.Drawing.Point(5, 112);
            this.goodsNameCapLabel.Name = "goodsNameCapLabel";
            this.goodsNameCapLabel.Size = new System.Drawing.Size(65, 21);
            this.goodsNameCapLabel.Text = "상품명";
            this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // barcodeCapLabel
            // 
            this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
            this.barcodeCapLabel.Location = new System.Drawing.Point(5, 89);
            this.barcodeCapLabel.Name = "barcodeCapLabel";
            this.barcodeCapLabel.Size = new System.Drawing.Size(65, 21);
            this.barcodeCapLabel.Text = "바코드";
            this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // deletePictureBox
            // 
            this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
            this.deletePictureBox.Location = new System.Drawing.Point(132, 269);
            this.deletePictureBox.Name = "deletePictureBox";
            this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
            this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
            // 
            // savePictureBox
            // 
            this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
            this.savePictureBox.Location = new System.Drawing.Point(22, 269);
            this.savePictureBox.Name = "savePictureBox";
            this.savePictureBox.Size = new System.Drawing.Size(92, 41);
            this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
            // 
            // topPictureBox
            // 
            this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
            this.topPictureBox.Location = new System.Drawing.Point(0, 0);
            this.topPictureBox.Name = "topPictureBox";
            this.topPictureBox.Size = new System.Drawing.Size(240, 27);
            // 
            // warehouseComboBox
            // 
            this.warehouseComboBox.Location = new System.Drawing.Point(73, 55);
            this.warehouseComboBox.Name = "warehouseComboBox";
            this.warehouseComboBox.Size = new System.Drawing.Size(162, 23);
            this.warehouseComboBox.TabIndex = 148;
            this.warehouseComboBox.SelectedIndexChanged += new System.EventHandler(this.warehouseComboBox_SelectedIndexChanged);
            // 
            // warehouseLabel
            // 
            this.warehouseLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.warehouseLabel.ForeColor = System.Drawing.Color.White;
            this.warehouseLabel.Location = new System.Drawing.Point(5, 55);
            this.warehouseLabel.Name = "warehouseLabel";
            this.warehouseLabel.Size = new System.Drawing.Size(65, 21);
            this.warehouseLabel.Text = "창   고";
            this.warehouseLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtySilsaCapUserControlLabel
            // 
            this.qtySilsaCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
            this.qtySilsaCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.qtySilsaCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.qtySilsaCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(119)))));
            this.qtySilsaCapUserControlLabel.Location = new System.Drawing.Point(5, 158);
            this.qtySilsaCapUserControlLabel.Name = "qtySilsaCapUserControlLabel";
            this.qtySilsaCapUserControlLabel.Size = new System.Drawing.Size(65, 21);
            this.qtySilsaCapUserControlLabel.TabIndex = 167;
            this.qtySilsaCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.qtySilsaCapUserControlLabel.TextBox = "실사량";
            this.qtySilsaCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtySilsaCapUserControlLabel.UserText = "실사량";
            // 
            // qtyStockCapLabel
            // 
            this.qtyStockCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtyStockCapLabel.ForeColor = System.Drawing.Color.White;
            this.qtyStockCapLabel.Location = new System.Drawing.Point(83, 204);
            this.qtyStockCapLabel.Name = "qtyStockCapLabel";
            this.qtyStockCapLabel.Size = new System.Drawing.Size(35, 21);
            this.qtyStockCapLabel.Text = "준비";
            this.qtyStockCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtySettleCapLabel
            // 
            this.qtySettleCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtySettleCapLabel.ForeColor = System.Drawing.Color.White;
            this.qtySettleCapLabel.Location = new System.Drawing.Point(160, 204);
            this.qtySettleCapLabel.Name = "qtySettleCapLabel";
            this.qtySettleCapLabel.Size = new System.Drawing.Size(35, 21);
            this.qtySettleCapLabel.Text = "부족";
            this.qtySettleCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtyStockLabel
            // 
            this.qtyStockLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.qtyStockLabel.Location = new System.Drawing.Point(119, 204);
            this.qtyStockLabel.Name = "qtyStockLabel";
            this.qtyStockLabel.Size = new System.Drawing.Size(39, 21);
            this.qtyStockLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // qtySettleLabel
            // 
            this.qtySettleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.qtySettleLabel.Location = new System.Drawing.Point(196, 204);
            this.qtySettleLabel.Name = "qtySettleLabel";
            this.qtySettleLabel.Size = new System.Drawing.Size(39, 20);
            this.qtySettleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // qtySilsaAccumulationUserControlLabel
            // 
            this.qtySilsaAccumulationUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.qtySilsaAccumulationUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.qtySilsaAccumulationUserControlLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.qtySilsaAccumulationUserControlLabel.Location = new System.Drawing.Point(72, 181);
            this.qtySilsaAccumulationUserControlLabel.Name = "qtySilsaAccumulationUserControlLabel";
            this.qtySilsaAccumulationUserControlLabel.Size = new System.Drawing.Size(61, 21);
            this.qtySilsaAccumulationUserControlLabel.TabIndex = 226;
            this.qtySilsaAccumulationUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.qtySilsaAccumulationUserControlLabel.TextBox = "";
            this.qtySilsaAccumulationUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtySilsaAccumulationUserControlLabel.UserText = "";
            // 
            // qtySilsaAccumulationCapUserControl
            // 
            this.qtySilsaAccumulationCapUserControl.BackColor = System.Drawing.Color.LawnGreen;
            this.qtySilsaAccumulationCapUserControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.qtySilsaAccumulationCapUserControl.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.qtySilsaAccumulationCapUserControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(119)))));
            this.qtySilsaAccumulationCapUserControl.Location = new System.Drawing.Point(5, 181);
            this.qtySilsaAccumulationCapUserControl.Name = "qtySilsaAccumulationCapUserControl";
            this.qtySilsaAccumulationCapUserControl.Size = new System.Drawing.Size(65, 21);
            this.qtySilsaAccumulationCapUserControl.TabIndex = 227;
            this.qtySilsaAccumulationCapUserControl.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.qtySilsaAccumulationCapUserControl.TextBox = "누적수량";
            this.qtySilsaAccumulationCapUserControl.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtySilsaAccumulationCapUserControl.UserText = "누적수량";
            // 
            // savePanel
            // 
            this.savePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.savePanel.Controls.Add(this.savePaneTitleLabel);
            this.savePanel.Controls.Add(this.savePanelMessageLabel);
            this.savePanel.Controls.Add(this.savePanelProgressBar);
            this.savePanel.Location = new System.Drawing.Point(35, 93);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(180, 89);
            this.savePanel.Visible = false;
            // 
            // savePaneTitleLabel
            // 
            this.savePaneTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.savePaneTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.savePaneTitleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.savePaneTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.savePaneTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.savePaneTitleLabel.Name = "savePaneTitleLabel";
            this.savePaneTitleLabel.Size = new System.Drawing.Size(180, 20);
            this.savePaneTitleLabel.Text = "자료저장";
            this.savePaneTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // savePanelMessageLabel
            // 
            this.savePanelMessageLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.savePanelMessageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.savePanelMessageLabel.Location = new System.Drawing.Point(6, 59);
            this.savePanelMessageLabel.Name = "savePanelMessageLabel";
            this.savePanelMessageLabel.Size = new System.Drawing.Size(171, 20);
            this.savePanelMessageLabel.Text = "자료를 안전하게 저장중입니다.";
            // 
            // savePanelProgressBar
            // 
            this.savePanelProgressBar.Location = new System.Drawing.Point(9, 36);
            this.savePanelProgressBar.Name = "savePanelProgressBar";
            this.savePanelProgressBar.Size = new System.Drawing.Size(164, 20);
            // 
            // qtyAddRadioButton
            // 
            this.qtyAddRadioButton.Checked = true;
            this.qtyAddRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyAddRadioButton.Location = new System.Drawing.Point(138, 158);
            this.qtyAddRadioButton.Name = "qtyAddRadioButton";
            this.qtyAddRadioButton.Size = new System.Drawing.Size(51, 20);
            this.qtyAddRadioButton.TabIndex = 246;
            this.qtyAddRadioButton.Text = "추가";
            this.qtyAddRadioButton.CheckedChanged += new System.EventHandler(this.qtyAddRadioButton_CheckedChanged);
            // 
            // qtyModifyRadioButton
            // 
            this.qtyModifyRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyModifyRadioButton.Location = new System.Drawing.Point(189, 158);
            this.qtyModifyRadioButton.Name = "qtyModifyRadioButton";
            this.qtyModifyRadioButton.Size = new System.Drawing.Size(51, 20);
            this.qtyModifyRadioButton.TabIndex = 247;
            this.qtyModifyRadioButton.TabStop = false;
            this.qtyModifyRadioButton.Text = "수정";
            this.qtyModifyRadioButton.CheckedChanged += new System.EventHandler(this.qtyModifyRadioButton_CheckedChanged);
            // 
            // fixPanel
            // 
            this.fixPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(171)))), ((int)(((byte)(249)))));
            this.fixPanel.Controls.Add(this.silsaDateCapLabel);
            this.fixPanel.Controls.Add(this.silsaDateTimePicker);
            this.fixPanel.Location = new System.Drawing.Point(2, 28);
            this.fixPanel.Name = "fixPanel";
            this.fixPanel.Size = new System.Drawing.Size(237, 53);
            // 
            // silsaDateCapLabel
            // 
            this.silsaDateCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.silsaDateCapLabel.ForeColor = System.Drawing.Color.White;
            this.silsaDateCapLabel.Location = new System.Drawing.Point(5, 3);
            this.silsaDateCapLabel.Name = "silsaDateCapLabel";
            this.silsaDateCapLabel.Size = new System.Drawing.Size(65, 21);
            this.silsaDateCapLabel.Text = "실사일";
            this.silsaDateCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // silsaDateTimePicker
            // 
            this.silsaDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.silsaDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.silsaDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.silsaDateTimePicker.Location = new System.Drawing.Point(73, 3);
            this.silsaDateTimePicker.Name = "silsaDateTimePicker";
            this.silsaDateTimePicker.Size = new System.Drawing.Size(86, 22);
            this.silsaDateTimePicker.TabIndex = 10;
            this.silsaDateTimePicker.ValueChanged += new System.EventHandler(this.silsaDateTimePicker_ValueChanged);
            // 
            // closePictureBox
            // 
            this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
            this.closePictureBox.Location = new System.Drawing.Point(189, 3);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(43, 18);
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // helpLabel
            // 
            this.helpLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.helpLabel.ForeColor = System.Drawing.Color.Blue;
            this.helpLabel.Location = new System.Drawing.Point(20, 251);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(212, 20);
            this.helpLabel.Text = "다음상품 스캔시 자동저장 됩니다.";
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
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // SilsaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.batteryPictureBox);
            this.Controls.Add(this.batteryBPictureBox);
            this.Controls.Add(this.wlanPictureBox);
            this.Controls.Add(this.wlanBPictureBox);
            this.Controls.Add(this.closePictureBox);
            this.Controls.Add(this.qtyModifyRadioButton);
            this.Controls.Add(this.qtyAddRadioButton);
            this.Controls.Add(this.qtySilsaAccumulationCapUserControl);
            this.Controls.Add(this.qtySilsaAccumulationUserControlLabel);
            this.Controls.Add(this.qtySettleLabel);
            this.Controls.Add(this.qtyStockLabel);
            this.Controls.Add(this.qtySettleCapLabel);
            this.Controls.Add(this.qtyStockCapLabel);
            this.Controls.Add(this.qtySilsaCapUserControlLabel);
            this.Controls.Add(this.warehouseComboBox);
            this.Controls.Add(this.warehouseLabel);
            this.Controls.Add(this.qtySafetyLabel);
            this.Controls.Add(this.trdplNameLabel);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.trdplCapLabel);
            this.Controls.Add(this.qtySafetyCapLabel);
            this.Controls.Add(this.qtySilsaTextBox);
            this.Controls.Add(this.specLabel);
            this.Controls.Add(this.specCapLabel);
            this.Controls.Add(this.goodsNameTextBox);
            this.Controls.Add(this.searchPictureBox);
            this.Controls.Add(this.barcodeTextBox);
            this.Controls.Add(this.goodsNameCapLabel);
            this.Controls.Add(this.barcodeCapLabel);
            this.Controls.Add(this.deletePictureBox);
            this.Controls.Add(this.savePictureBox);
            this.Controls.Add(this.topPictureBox);
            this.Controls.Add(this.savePanel);
            this.Controls.Add(this.fixPanel);
            this.Controls.Add(this.helpLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SilsaForm";
            this.Text = "SilsaForm";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.SilsaForm_Deactivate);
            this.Load += new System.EventHandler(this.SilsaForm_Load);
            this.Activated += new System.EventHandler(this.SilsaForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SilsaForm_Closing);
            this.savePanel.ResumeLayout(false);
            this.fixPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Loads the working table, the code table and the supplier table, from files in network
        /// "0" or "1" or from OnlineDB in network "2". Any load failure shows the message and
        /// closes the form before the controls are filled.
        /// </summary>
        private void SilsaForm_Load(object sender, System.EventArgs e)
        {
            qtySilsaTextBox.Multiline = true;
            qtySilsaTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            qtySilsaTextBox.WordWrap = false;

            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                //자료 읽기
                FileDB_NEW_SILSA_DataSet fileDB_NEW_SILSA_DataSet = new FileDB_NEW_SILSA_DataSet();
                if (fileDB_NEW_SILSA_DataSet.returnCode != "0000")
                {
                    basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_NEW_SILSA_DataSet.errorMessage);
                    this.Close();
                    return;
                }
                // Later code reads Tables["listDataTable"] from this dataset, so it replaces the
                // empty one created with the field.
                dataSet = fileDB_NEW_SILSA_DataSet.dataSet;

                FileDB_MS_CODE_DataSet fileDB_MS_CODE_DataSet = new FileDB_MS_CODE_DataSet();
                if (fileDB_MS_CODE_DataSet.returnCode != "0000")
                {
                    basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_MS_CODE_DataSet.errorMessage);
                    this.Close();
                    return;
                }
                msCodeDataTable = fileDB_MS_CODE_DataSet.dataSet.Tables["listDataTable"];

                // 매입처
                FileDB_MS_TRD_DataSet fileDB_MS_TRD_DataSet = new FileDB_MS_TRD_DataSet();
                if (fileDB_MS_TRD_DataSet.returnCode != "0000")
                {
                    basicModul.MsgBox("거래처 txt파일을 읽어올 수 없습니다." + fileDB_MS_TRD_DataSet.errorMessage, "페이지 읽기");
                    Close();
                    return;
                }
                trdplDataTable = fileDB_MS_TRD_DataSet.dataSet.Tables["listDataTable"];


            }
            else if (StaticClass.network == "2")
            {
                // 새로운 실사테이블 생성
                DataTable dataTable = new DataTableClass().NewSilsaTempTable();
                // Online mode starts from an empty table built by NewSilsaTempTable, so saveSilsa
                // and the lookups have a table to work on before the first search replaces it.
                dataSet.Tables.Add(dataTable);

                // 코드테이블
                string returnCode = onlineDB.MsCode("");
                if (returnCode != "0000")
                {
                    basicModul.MsgBox(returnCode);
                    Close();
                    return;
                }
                msCodeDataTable = onlineDB.dataTable;

                // 매입처
                returnCode = onlineDB.MsTrd("", "B");
                if (returnCode != "0000")
                {
                    basicModul.MsgBox(returnCode);
                    Close();
                    return;
                }
                trdplDataTable = onlineDB.dataTable;
            }

            // One character at offset 206 of the configuration string selects the mode used by
            // searchBarcode and the label visibility below.
            silsaType = basicModul.ToSubstring(StaticClass.conf, 206, 1);

            // The count date defaults to today; the picker can only be changed when silsaType is
            // "1".
            ymdSilsa = System.DateTime.Now.ToString("yyyyMMdd");
            silsaDateTimePicker.Value = basicModul.ToDate(ymdSilsa);

            // 입력할때 재고 숨김
            if (silsaType == "1")
            {
                qtyStockCapLabel.Visible = false;
                qtyStockLabel.Visible = false;
                qtySettleCapLabel.Visible = false;
                qtySettleLabel.Visible = false;
                silsaDateTimePicker.Enabled = true;
            }
            else
            {
                qtyStockCapLabel.Visible = true;
                qtyStockLabel.Visible = true;
                qtySettleCapLabel.Visible = true;
                qtySettleLabel.Visible = true;
                silsaDateTimePicker.Enabled = false;
            }

            // 창고리스트 출력
            DataRow[] dataRow = msCodeDataTable.Select("cdKind = '58'", "cdCode ASC");
            // Items are built as "[code] name" so warehouseComboBox_SelectedIndexChanged can cut
            // the code back out. Selecting index 0 on the first item fires that handler and sets
            // cdWarehouse. With no rows the list stays empty and searchBarcode refuses to run.
            for (int i = 0; i < dataRow.Length; i++)
            {
                warehouseComboBox.Items.Add("[" + dataRow[i]["cdCode"].ToString() + "] " + dataRow[i]["nmCode1"].ToString());
                if (i == 0) warehouseComboBox.SelectedIndex = 0;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Detaches the scanner handler and stops the timers; sec1timer is checked for null because
        /// network "0" never creates it.
        /// </summary>
        private void SilsaForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_Scanner.ScannerDataEvent -= new ScannerNet.ScannerDataDelegate(this.OnScanData);
            if (sec1timer != null)
                sec1timer.Enabled = false;
            sec60timer.Enabled = false;
        }

        private void closePictureBox_Click(object sender, System.EventArgs e)
        {
            closeForm();
        }

        /// <summary>
        /// Asks before closing and, in file modes, writes the working table when changeBool is set.
        /// </summary>
        private void closeForm()
        {
            // 저장하지 않고 창을 닫을 경우
            DialogResult dialogResult;
            string goodsName = goodsNameTextBox.Text;
            // A product counts as unsaved when a name is shown and the quantity parses above zero.
            // Answering No skips that product but still closes, while a refused save cancels the
            // close.
            if (goodsName != "" && basicModul.ToInt(qtySilsaTextBox.Text, 0) > 0)
            {
                dialogResult = MessageBox.Show("저장되지 않은 상품이 있습니다.\n\n상품명 : " + goodsName + "\n\n창닫기 전에 저장하시겠습니까?", "창닫기",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.Yes)
                {
                    bool saveBool = this.saveSilsa();
                    if (!saveBool) return;
                }
            }
            else
            {
                dialogResult = MessageBox.Show("창을 닫으시겠습니까?\n\n자료보관으로 인해\n몇초 걸릴 수 있습니다.", "창닫기",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.No) return;
            }
            // Processes pending window messages so the screen is redrawn after the dialog before
            // the file write starts.
            Application.DoEvents();



            // 파일DB일때 실사자료 저장
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                // Only a changed table is written. savePanel and savePanelProgressBar are
                // protected internal, and the saver receives the form itself through silsaForm.
                if (changeBool)
                {
                    FileDB_NEW_SILSA_Save fileDB_NEW_SILSA_Save = new FileDB_NEW_SILSA_Save();
                    fileDB_NEW_SILSA_Save.silsaForm = this;
                    fileDB_NEW_SILSA_Save.dataSet = dataSet;
                    fileDB_NEW_SILSA_Save.Save();

                    if (fileDB_NEW_SILSA_Save.returnCode != "0000")
                        basicModul.MsgBox("자료보관 실패!!\n\n" + fileDB_NEW_SILSA_Save.errorMessage);
                    else
                    {
                        Common common = new Common();
                        // On success, records the number of rows in listDataTable under a fixed
                        // statistics label.
                        common.SetStatistics("재고실사", "", dataSet.Tables["listDataTable"].Rows.Count.ToString());
                    }
                }
            }
            // The form closes whether or not the file write succeeded; the message box is the only
            // notice of a failure.
            Close();
        }

        /// <summary>
        /// ymdSilsa is stored in saved rows and, when silsaType is not "0", gives the month key of
        /// the next search.
        /// </summary>
        private void silsaDateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            ymdSilsa = silsaDateTimePicker.Value.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Example: item "[001] Name" is longer than five characters, and ToSubstring(item, 1, 3)
        /// yields "001". An item of five or fewer characters leaves cdWarehouse empty.
        /// </summary>
        private void warehouseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cdWarehouse = "";
            if (warehouseComboBox.SelectedIndex >= 0)
                if (warehouseComboBox.SelectedItem.ToString().Length > 5)
                    cdWarehouse = basicModul.ToSubstring(warehouseComboBox.SelectedItem.ToString(), 1, 3);
        }

        /// <summary>
        /// Enter searches the typed barcode; Down moves to the quantity box and is marked handled
        /// so the key goes no further.
        /// </summary>
        private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) searchBarcode();
            if (e.KeyCode == Keys.Down)
            {
                qtySilsaTextBox.Focus();
                qtySilsaTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking every key press as handled keeps the product name display-only.
        /// </summary>
        private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        // 스캔시 텍스트박스 내용 있을경우 초기화
        private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any change to the barcode text, typed or set by a scan, clears the shown product, so
            // a quantity cannot be saved against an earlier lookup.
            initControl();
        }

        private void qtySilsaTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // basicModul handles the number-formatting keys first; Up then moves back to the
            // barcode, and Enter saves.
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Up)
            {
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                saveSilsa();
            }
        }

        private void qtySilsaTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            basicModul.threeCommaKeyPress(sender, e);
        }

        private void qtySilsaTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void searchPictureBox_Click(object sender, System.EventArgs e)
        {
            searchBarcode();
        }

        /// <summary>
        /// Checks the date, the warehouse and that the barcode is numeric. It then reads the
        /// product data and, when silsaType is "0", the prepared entry into local variables. Only
        /// the final success branch copies these into the form's fields.
        /// </summary>
        private void searchBarcode()
        {
            Cursor.Current = Cursors.WaitCursor;

            // 입력한 바코드 받기
            barcode = barcodeTextBox.Text;

            // The date must be no older than ten days before now and not before a fixed lower
            // bound; saveSilsa repeats the same check.
            Sound sound;

            // 일자 검색
            if (silsaDateTimePicker.Value < System.DateTime.Now.AddDays(-10) || silsaDateTimePicker.Value < basicModul.ToDate("20140101"))
            {
                basicModul.MsgBox("실사일자는 10일 이내만 가능합니다." + silsaDateTimePicker.Value.ToString("yyyyMMdd"));
                silsaDateTimePicker.Focus();
                return;
            }

            // 창고 검색
            if (warehouseComboBox.SelectedIndex < 0)
            {
                basicModul.MsgBox("창고를 선택하십시오");
                warehouseComboBox.Focus();
                return;
            }

            // 바코드 검색
            if (!basicModul.IsNumeric(barcode))
            {
                basicModul.MsgBox("바코드는 숫자로만 입력 가능합니다.\n\n바코드:" + barcode);
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
                return;
            }

            // returnCode reports the product lookup and goodsCode the prepared-list lookup. For
            // each, "" means not found, "0000" means found, and any other value is an error whose
            // text is shown in online mode.
            string returnCode = "";
            string goodsCode = "";

            string nmGoods = "";
            string nmSpec = "";
            Decimal prBuy = 0;
            Int32 prSale = 0;
            string nmUnit = "";
            int qtyStock = 0;
            int qtySafety = 0;

            string cdTrdpl = "";
            string cdGoodsT = "";
            string cdGoodsL = "";
            string ymSilsa = "";
            int qtyStockR = 0;


            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                FileDB_MS_GOODS_Search fileDB_MS_GOODS_Search = new FileDB_MS_GOODS_Search(barcode);
                returnCode = fileDB_MS_GOODS_Search.returnCode;

                nmGoods = fileDB_MS_GOODS_Search.nmGoods;
                nmSpec = fileDB_MS_GOODS_Search.nmSpec;
                prBuy = fileDB_MS_GOODS_Search.prBuy;
                prSale = fileDB_MS_GOODS_Search.prSale;
                nmUnit = fileDB_MS_GOODS_Search.nmUnit;
                qtyStock = fileDB_MS_GOODS_Search.qtyStock;
                qtySafety = fileDB_MS_GOODS_Search.qtySafety;

                cdTrdpl = fileDB_MS_GOODS_Search.cdTrdpl;
                cdGoodsT = fileDB_MS_GOODS_Search.cdGoodsT;
                cdGoodsL = fileDB_MS_GOODS_Search.cdGoodsL;

                // 실사예정검색
                if (silsaType == "0")
                {
                    FileDB_SILSA_GOODS_Search fileDB_SILSA_GOODS_Search = new FileDB_SILSA_GOODS_Search(barcode);
                    goodsCode = fileDB_SILSA_GOODS_Search.returnCode;

                    ymSilsa = fileDB_SILSA_GOODS_Search.ymSilsa;
                    qtyStockR = fileDB_SILSA_GOODS_Search.qtyStock;
                }
                else
                {
                    // Without the prepared list, the entry counts as found with zero prepared
                    // stock, and the month key comes from the chosen date.
                    goodsCode = "0000";
                    ymSilsa = basicModul.ToSubstring(ymdSilsa, 0, 6);
                    qtyStockR = 0;
                }
            }
            else if (StaticClass.network == "2")
            {
                returnCode = onlineDB.MsGoods(barcode, "");
                // A successful call with no rows is turned into "" so it is handled as an
                // unregistered product.
                if (returnCode == "0000")
                {
                    // 존재하지 않는 상품
                    if (onlineDB.dataTable.Rows.Count <= 0) returnCode = "";
                    else
                    {
                        nmGoods = onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
                        nmSpec = onlineDB.dataTable.Rows[0]["nmSpec"].ToString();
                        prBuy = basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["prBuy"], 0);
                        prSale = basicModul.ToInt(onlineDB.dataTable.Rows[0]["prSale"], 0);
                        nmUnit = onlineDB.dataTable.Rows[0]["nmUnit"].ToString();
                        qtyStock = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtyStock"], 0);
                        qtySafety = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtySafety"], 0);

                        cdTrdpl = onlineDB.dataTable.Rows[0]["cdTrdpl"].ToString();
                        cdGoodsT = onlineDB.dataTable.Rows[0]["cdGoodsT"].ToString();
                        cdGoodsL = onlineDB.dataTable.Rows[0]["cdGoodsL"].ToString();
                    }
                }

                // 실사예정검색
                if (silsaType == "0")
                {
                    // The online prepared-list lookup is keyed by barcode and warehouse; the file
                    // lookup takes only the barcode.
                    goodsCode = onlineDB.SlSilsa(barcode, cdWarehouse);
                    if (goodsCode == "0000")
                    {
                        // 존재하지 않는 상품
                        if (onlineDB.dataTable.Rows.Count <= 0)
                            goodsCode = "";
                        else
                        {
                            ymSilsa = onlineDB.dataTable.Rows[0]["ymSilsa"].ToString();
                            qtyStockR = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtyStock"], 0);
                        }
                    }
                }
                else
                {
                    goodsCode = "0000";
                    ymSilsa = basicModul.ToSubstring(ymdSilsa, 0, 6);
                    qtyStockR = 0;
                }

                // 상품검색에서는 조회하지 않으므로 체크
                deletePictureBox.Visible = false;
            }

            // The branches are tested in order: unregistered product, product lookup error,
            // prepared entry missing, prepared lookup error. The product is shown only when both
            // codes are "0000".
            if (returnCode == "")
            {
                sound = new Sound("\\Windows\\critical.wav");
                sound.Play();

                // 길이가 4보다 작으면 신규등록 안함
                if (barcode.Length >= 4)
                {
                    // Scans are blocked while the question and the registration dialog are open.
                    scanBool = false;
                    DialogResult dialogResult = MessageBox.Show("미등록 상품입니다.\n\n바코드:" + barcode + "\n\n신규상품 등록하겠습니까?", "신규상품 등록",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    // 답변이 예인 경우
                    if (dialogResult == DialogResult.Yes)
                    {
                        InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode) ;

                        // 신규상품 다이얼로그 중앙에 표시
                        Int32 locationX = Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width) / 2);
                        // The dialog is centred horizontally and placed 5 pixels from the top. For
                        // example, a 240-pixel screen and a 200-pixel dialog give X = 20.
                        Int32 locationY = 5;
                        inputGoodsHelpForm.Location = new Point(locationX, locationY);

                        // 신규상품 다이얼로그 실행
                        inputGoodsHelpForm.ShowDialog();
                        scanBool = true;

                        // If the dialog reports a change, the same barcode is searched again
                        // recursively. Otherwise the method returns without showing the
                        // unregistered notice, which is shown only after a No answer or for
                        // barcodes shorter than four characters.
                        if (inputGoodsHelpForm.ChangeBool) searchBarcode();
                        return;
                    }
                    scanBool = true;
                }

                specLabel.Text = "미등록 상품!!";
                Cursor.Current = Cursors.Default;
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
            }
            else if (returnCode != "0000") // 미조회
            {
                sound = new Sound("\\Windows\\critical.wav");
                sound.Play();

                if (StaticClass.network == "0" || StaticClass.network == "1")
                    specLabel.Text = "상품검색실패!!";
                else if (StaticClass.network == "2")
                    specLabel.Text = returnCode;

                Cursor.Current = Cursors.Default;
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
            }
            else if (goodsCode == "") // 실사준비 미검색
            {
                sound = new Sound("\\Windows\\critical.wav");
                sound.Play();

                specLabel.Text = "실사준비 미등록 상품!!";

                Cursor.Current = Cursors.Default;
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
            }
            else if (goodsCode != "0000") // 실사준비 미조회
            {
                sound = new Sound("\\Windows\\critical.wav");
                sound.Play();

                if (StaticClass.network == "0" || StaticClass.network == "1")
                    specLabel.Text = "실사준비 상품검색 실패!!";
                else if (StaticClass.network == "2")
                    specLabel.Text = goodsCode;

                Cursor.Current = Cursors.Default;
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
            }
            else // 정상 입력
            {
                string trdpl = "";

                if (cdTrdpl != "")
                {
                    // The supplier name stays blank when the product has no supplier code or no
                    // row matches the store and code.
                    DataRow[] trdplRow = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdTrdpl = '" + cdTrdpl + "'");
                    if (trdplRow.Length > 0) trdpl = trdplRow[0]["nmTrdpl"].ToString();
                }
                trdplNameLabel.Text = trdpl;
               
                // 온라인일때 실사임시 생성 조회
                if (StaticClass.network == "2")
                {
                    // Online mode fetches this barcode's rows for the warehouse and device. A
                    // failure keeps the current table and leaves the fields unset.
                    returnCode = onlineDB.NewSilsaTemp("SEARCH", barcode, cdWarehouse, StaticClass.pdaNo);
                    if (returnCode != "0000")
                    {
                        sound = new Sound("\\Windows\\critical.wav");
                        sound.Play();

                        specLabel.Text = returnCode;
                        Cursor.Current = Cursors.Default;
                        barcodeTextBox.Focus();
                        return;
                    }

                    // 새로운 테이블 설정중 기존테이블 삭제
                    if (dataSet.Tables.Count > 0) dataSet.Tables.Remove("listDataTable"); 

                    // The old table is removed by name before the new one is added. The lookups
                    // below and in saveSilsa find it by the name listDataTable.
                    dataSet.Tables.Add(onlineDB.dataTable);
                }

                
                // These fields are set only here. qtyStock takes the prepared figure qtyStockR,
                // not the product stock shown in qtyStockLabel.
                this.ymSilsa = ymSilsa;
                this.qtyStock = qtyStockR;
                this.cdGoodsT = cdGoodsT;
                this.cdGoodsL = cdGoodsL;

                goodsNameTextBox.Text = nmGoods;
                specLabel.Text = nmSpec;

                // 실사테이블에 바코드 상품이 있으면 실사수량, 가격 출력
                DataRow[] dataRowSearch = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND ymSilsa = '" + ymSilsa +
                    "' AND cdWareHouse = '" + cdWarehouse + "' AND cdGoods = '" + barcode + "'");

                // A new entry disables Modify and uses the product's current prices. An existing
                // row shows its quantity as the accumulated total, enables Modify and keeps the
                // prices stored in that row. Different sounds mark the two cases.
                if (dataRowSearch.Length == 0)
                {
                    qtyModifyRadioButton.Enabled = false;
                    qtySilsaAccumulationUserControlLabel.UserText = "";

                    this.prBuy = prBuy;
                    this.prSale = prSale;

                    sound = new Sound("\\Windows\\StartUp.wav");
                    sound.Play();
                }
                else
                {
                    qtyModifyRadioButton.Enabled = true;
                    qtySilsaAccumulationUserControlLabel.UserText = basicModul.ToComma(dataRowSearch[0]["qtySilsa"].ToString());

                    // 이전에 입력한 가격 입력
                    this.prBuy = basicModul.ToDecimal(dataRowSearch[0]["prBuy"], 0); ;
                    this.prSale = basicModul.ToInt(dataRowSearch[0]["prSale"], 0);

                    sound = new Sound("\\Windows\\asterisk.wav");
                    sound.Play();

                }
                unitLabel.Text = nmUnit;
                // Linked or box products show a fixed text instead of a stock figure, and
                // calculateSettle leaves their difference blank.
                if (cdGoodsL != "") // 연결상품 있음
                    qtyStockLabel.Text = "연결상품";
                else if (cdGoodsT != "") // 박스상품있음
                    qtyStockLabel.Text = "박스상품";
                else 
                    qtyStockLabel.Text = basicModul.ToComma(qtyStock);
                qtySafetyLabel.Text = basicModul.ToComma(qtySafety);

                // Runs with the new qtyStock so the difference shows before any quantity is typed.
                calculateSettle();

                qtySilsaTextBox.Focus();
                qtySilsaTextBox.SelectAll();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the product and the barcode and returns focus to the barcode box; emptying
        /// barcodeTextBox.Text runs initControl a second time through TextChanged.
        /// </summary>
        private void resetControl()
        {
            // 컨트롤 지우기
            initControl();

            // 바코드 지우기
            barcode = "";
            barcodeTextBox.Text = "";
            barcodeTextBox.Focus();
            barcodeTextBox.SelectAll();
        }

        private void initControl()
        {
            // 상품정보 라벨 지우기
            goodsNameTextBox.Text = "";
            specLabel.Text = "";
            qtySilsaTextBox.Text = "";

            // 포커스 이동시 계산안함
            focusChange = false;
            // focusChange is lowered while Add is rechecked, so the CheckedChanged handlers
            // recalculate without moving focus.
            qtyAddRadioButton.Checked = true;
            focusChange = true;

            qtySilsaAccumulationUserControlLabel.UserText = "";


            unitLabel.Text = "";
            qtyStockLabel.Text = "";
            qtySettleLabel.Text = "";
            qtySafetyLabel.Text = "";
            trdplNameLabel.Text = "";

            // These sentinels stop calculateSettle and mark the screen as empty until the next
            // successful search.
            this.prBuy = -1;
            this.prSale = -1;
            this.qtyStock = -1;
            this.cdGoodsT = "";
            this.cdGoodsL = "";
        }

        private void savePictureBox_Click(object sender, System.EventArgs e)
        {
            saveSilsa();
        }

        /// <summary>
        /// Repeats the date and warehouse checks, then requires a looked-up product and a quantity.
        /// It inserts or updates the row keyed by cdStore, ymSilsa, cdWareHouse and cdGoods. It
        /// returns false on any refusal, so OnScanData and closeForm can stop.
        /// </summary>
        private bool saveSilsa()
        {
            // 일자 검색
            if (silsaDateTimePicker.Value < System.DateTime.Now.AddDays(-10) || silsaDateTimePicker.Value < basicModul.ToDate("20140101"))
            {
                basicModul.MsgBox("실사일자는 10일 이내만 가능합니다." + silsaDateTimePicker.Value.ToString("yyyyMMdd"));
                silsaDateTimePicker.Focus();
                return false;
            }

            // 창고 검색
            if (warehouseComboBox.SelectedIndex < 0)
            {
                basicModul.MsgBox("창고를 선택하십시오");
                warehouseComboBox.Focus();
                return false;
            }

            // 상품명이 없으면 저장 안함
            if (goodsNameTextBox.Text == "")
            {
                basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
                return false;
            }

            // 추가버튼 일때 수량이 0일수 없음
            if (qtyAddRadioButton.Checked && qtySilsaTextBox.Text.Replace(",", "") == "0")
            {
                // In Add mode a literal "0" (commas removed) is refused, while Modify accepts it
                // to reset a count; an empty box is caught by the next check.
                basicModul.MsgBox("[추가]일때는 실사수량이 0일 수 없습니다.\n[수정]일때는 0일 수 있습니다.");
                qtySilsaTextBox.Focus();
                qtySilsaTextBox.SelectAll();
                return false;
            }

            // 수량 입력안함
            if (qtySilsaTextBox.Text.Replace(",", "").Trim() == "")
            {
                basicModul.MsgBox("실사수량을 입력하세요.");
                qtySilsaTextBox.Focus();
                qtySilsaTextBox.SelectAll();
                return false;
            }

            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                //현재 DataRow의 갯수를 알아냄
                Int32 rowCount = dataSet.Tables["listDataTable"].Rows.Count;
                // From 2000 rows on, a reminder appears whenever the count is a multiple of 500,
                // for example at 2000, 2500 and 3000 rows, before the new row is added.
                if (rowCount >= 2000 && rowCount % 500 == 0)
                    basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 " + basicModul.ToComma(rowCount) + "건 입니다");
            }

            DataRow[] searchDataRow = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND ymSilsa = '" + ymSilsa +
                "' AND cdWareHouse = '" + cdWarehouse + "' AND cdGoods = '" + barcode + "'");

            // With no matching row, a new row is built from the screen and the stored fields. A
            // matching row is updated instead: Add mode stores the typed value plus the
            // accumulated one, so 3 typed onto 5 shown gives 8, while Modify stores the typed
            // value alone.
            if (searchDataRow.Length == 0)
            {
                DataRow inputListDataRow = dataSet.Tables["listDataTable"].NewRow();

                inputListDataRow["cdStore"] = StaticClass.cdStore;
                inputListDataRow["ymSilsa"] = ymSilsa;
                inputListDataRow["cdWareHouse"] = cdWarehouse;
                inputListDataRow["cdGoods"] = barcode;
                inputListDataRow["nmGoods"] = goodsNameTextBox.Text;
                inputListDataRow["unit"] = unitLabel.Text;
                inputListDataRow["prSale"] = prSale;
                inputListDataRow["prBuy"] = prBuy;
                inputListDataRow["qtyStock"] = qtyStock;
                // qtySilsa is the typed value parsed without commas; qtySettle stores the
                // displayed difference text with commas removed.
                inputListDataRow["qtySilsa"] = basicModul.ToInt(qtySilsaTextBox.Text.Replace(",", ""));
                inputListDataRow["qtySettle"] = qtySettleLabel.Text.Replace(",", "");
                inputListDataRow["id"] = StaticClass.id;
                inputListDataRow["updateSysDate"] = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                inputListDataRow["ymdSilsa"] = ymdSilsa;
                

                dataSet.Tables["listDataTable"].Rows.Add(inputListDataRow);
            }
            else
            {
                // 수정모드에서는 보이는 실사량을 저장합니다.
                if (qtyAddRadioButton.Checked)
                    searchDataRow[0]["qtySilsa"] = basicModul.ToInt(qtySilsaTextBox.Text.Replace(",", "")) + basicModul.ToInt(qtySilsaAccumulationUserControlLabel.UserText.Replace(",", ""));
                else
                    searchDataRow[0]["qtySilsa"] = basicModul.ToInt(qtySilsaTextBox.Text.Replace(",", ""));
                
                // An existing row keeps its prices and prepared stock; only the quantity,
                // difference, user and timestamps change.
                searchDataRow[0]["qtySettle"] = qtySettleLabel.Text.Replace(",", "");
                searchDataRow[0]["id"] = StaticClass.id;
                searchDataRow[0]["updateSysDate"] = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                searchDataRow[0]["ymdSilsa"] = ymdSilsa;
            }

            // 온라인일때 당장 자료보관
            if (StaticClass.network == "2")
            {
                // Online mode sends the whole working table with SAVE and then empties it, so the
                // next search reloads rows from the server. A failed send returns false and leaves
                // the screen as it is.
                onlineDB.dataTable = dataSet.Tables["listDataTable"];
                string returnCode = onlineDB.NewSilsaTemp("SAVE", barcode, cdWarehouse, StaticClass.pdaNo);
                if (returnCode != "0000")
                {
                    basicModul.MsgBox(returnCode);
                    return false;
                }
                dataSet.Tables["listDataTable"].Rows.Clear();
                changeBool = false;
            }
            else changeBool = true;

            // With autoSaveBool false the screen is cleared for the next barcode after every
            // successful save.
            if (!autoSaveBool) resetControl();

            return true;
        }

        /// <summary>
        /// Switching between Add and Modify recomputes the difference. Focus then goes to the
        /// barcode box if no barcode is set, otherwise to the quantity box, unless focusChange is
        /// false.
        /// </summary>
        private void qtyAddRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            calculateSettle();
            if (focusChange)
            {
                if (barcode == "")
                {
                    barcodeTextBox.Focus();
                    barcodeTextBox.SelectAll();
                }
                else
                {
                    qtySilsaTextBox.Focus();
                    qtySilsaTextBox.SelectAll();
                }
            }
        }

        /// <summary>
        /// Mirrors the Add handler; a switch changes both buttons' Checked state, so both handlers
        /// run.
        /// </summary>
        private void qtyModifyRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            calculateSettle();
            if (focusChange)
            {
                if (barcode == "")
                {
                    barcodeTextBox.Focus();
                    barcodeTextBox.SelectAll();
                }
                else
                {
                    qtySilsaTextBox.Focus();
                    qtySilsaTextBox.SelectAll();
                }
            }
        }

        private void qtySilsaTextBox_TextChanged(object sender, System.EventArgs e)
        {
            calculateSettle();
        }

        /// <summary>
        /// The difference is the typed quantity, plus the accumulated one in Add mode, minus the
        /// prepared stock qtyStock. Example: prepared 10, accumulated 5 and 3 typed in Add mode
        /// give 8 - 10 = -2, while Modify gives 3 - 10 = -7. It is left blank for box or linked
        /// products or when the label is hidden.
        /// </summary>
        private void calculateSettle()
        {
            if (qtyStock >= 0)
            {
                if (cdGoodsT != "" || cdGoodsL != "" || !qtySettleLabel.Visible)
                    qtySettleLabel.Text = "";
                else
                {
                    int qtySilsa = basicModul.ToInt(qtySilsaTextBox.Text.Replace(",", ""), 0);
                    if (qtyAddRadioButton.Checked) qtySilsa += basicModul.ToInt(qtySilsaAccumulationUserControlLabel.UserText.Replace(",", ""));
                    qtySettleLabel.Text = basicModul.ToComma(qtySilsa - qtyStock);
                }
            }
        }

        /// <summary>
        /// In file modes, a shown product with a matching row is confirmed, then marked with
        /// DataRow.Delete and flagged through changeBool; answering No returns without clearing.
        /// Online mode only clears the screen. In all other cases the screen is reset.
        /// </summary>
        private void deletePictureBox_Click(object sender, System.EventArgs e)
        {
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                // 현재 새로운 실사에 상품이 등록되어 있으면 삭제
                if (goodsNameTextBox.Text != "")
                {
                    DataRow[] searchDataRow = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND ymSilsa = '" + ymSilsa +
                        "' AND cdWareHouse = '" + cdWarehouse + "' AND cdGoods = '" + barcode + "'");

                    if (searchDataRow.Length > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show("상품명:" + goodsNameTextBox.Text + "\n\n삭제하시겠습니까?", "삭제",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        // 답변이 아니오인 경우
                        if (dialogResult == DialogResult.No) return;

                        searchDataRow[0].Delete();
                        changeBool = true;
                    }

                }
            }
            resetControl();
        }
	}
}
