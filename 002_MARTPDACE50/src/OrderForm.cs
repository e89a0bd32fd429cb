/*
 * Runs a handheld order-entry screen. A barcode, typed or delivered by the scanner event, is
 * looked up through local file datasets (network "0" or "1") or through onlineDB (network "2").
 * The product's details fill the form, and the entered quantity and prices become a row in the
 * listDataTable of dataSet, keyed by store, dsOrder and barcode. The radio buttons pick dsOrder,
 * which is part of that key, so switching it clears the form. In file mode rows collect in memory
 * and are written out only in closeForm when changeBool is set; in network "2" each save and
 * delete is sent at once. searchBool blocks saving and deleting until a lookup has filled the
 * form, and calculatorProfit keeps buy price, margin percent and sale price in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ScannerNet;

namespace MART_PDA_CE50
{
	/// <summary>
	/// The form is fixed at 240x320 with no border or control box, so it can only be closed through
	/// closePictureBox and closeForm, which asks for confirmation first.
	/// </summary>
	public class OrderForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label qtySafetyLabel;
		private System.Windows.Forms.Label trdplNameLabel;
		private System.Windows.Forms.Label unitLabel;
		private System.Windows.Forms.Label trdplCapLabel;
		private System.Windows.Forms.Label safetyQtyCapLabel;
		private System.Windows.Forms.TextBox qtyOrderTextBox;
		private System.Windows.Forms.Label specLabel;
		private System.Windows.Forms.Label specCapLabel;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.Label goodsNameCapLabel;
		private System.Windows.Forms.Label barcodeCapLabel;
		private System.Windows.Forms.PictureBox deletePictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.TextBox prBuyTextBox;
		private System.Windows.Forms.Label prBuyCapLabel;
		private System.Windows.Forms.TextBox prSaleTextBox;
		private System.Windows.Forms.Label prSaleCapLabel;
		private System.Windows.Forms.Label qtyStockLabel;
		private System.Windows.Forms.Label qtyStockCapLabel;
		private System.Windows.Forms.Label qtySettleLabel;
		private System.Windows.Forms.Label qtySettleCapLabel;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.Panel fixPanel;
		private System.Windows.Forms.RadioButton dsReturnRadioButton;
		private System.Windows.Forms.RadioButton dsOrderRadioButton;
		private System.Windows.Forms.RadioButton dsBuyRadioButton;
		private System.Windows.Forms.CheckBox taxNoCheckBox;
		private System.Windows.Forms.TextBox prSaleProfitTextBox;
		private System.Windows.Forms.Label prSaleProfitLabel;
		private System.Windows.Forms.PictureBox wlanPictureBox;
		private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
		private System.Windows.Forms.PictureBox batteryBPictureBox;
        private DataGridCustomColumns.UserControlLabel qtyOrderCapUserControlLabel;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates the scanner and subscribes OnScanData before Load runs, so a scan can arrive
		/// whenever the form is active. The one-second timer runs only outside file mode, where the
		/// wlan icons stay visible. The sixty-second timer always runs.
		/// </summary>
		public OrderForm()
		{
			InitializeComponent();
			// 스캐너 초기화
			m_Scanner = new Scanner();
			// 스캔 이벤트 정의
			m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData);
            if (StaticClass.network == "0")     // "0" : FILE, "1" : WAN, "2" : WLAN
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }
            else
            {
                // 1초마다 배터리 상태 확인
                sec1timer = new System.Windows.Forms.Timer();
                sec1timer.Tick += new EventHandler(OnSec1timerEvent);
                sec1timer.Interval = 1000;
                sec1timer.Enabled = true;
            }
            // 60초마다 배터리 상태 확인
            sec60timer = new System.Windows.Forms.Timer();
            sec60timer.Tick += new EventHandler(OnSec60timerEvent);
            sec60timer.Interval = 60000;
            sec60timer.Enabled = true;
            // Called directly with null arguments, which the handler does not use, so the battery
            // gauge shows a value at once instead of after the first 60-second tick.
            OnSec60timerEvent(null, null);
		}
		/// <summary>
		/// Clean up any resources being used.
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
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm));
            this.qtySafetyLabel = new System.Windows.Forms.Label();
            this.trdplNameLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.trdplCapLabel = new System.Windows.Forms.Label();
            this.safetyQtyCapLabel = new System.Windows.Forms.Label();
            this.qtyOrderTextBox = new System.Windows.Forms.TextBox();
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
            this.prBuyTextBox = new System.Windows.Forms.TextBox();
            this.prBuyCapLabel = new System.Windows.Forms.Label();
            this.prSaleTextBox = new System.Windows.Forms.TextBox();
            this.prSaleCapLabel = new System.Windows.Forms.Label();
            this.qtyOrderCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.qtyStockLabel = new System.Windows.Forms.Label();
            this.qtyStockCapLabel = new System.Windows.Forms.Label();
            this.qtySettleLabel = new System.Windows.Forms.Label();
            this.qtySettleCapLabel = new System.Windows.Forms.Label();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.fixPanel = new System.Windows.Forms.Panel();
            this.dsBuyRadioButton = new System.Windows.Forms.RadioButton();
            this.dsReturnRadioButton = new System.Windows.Forms.RadioButton();
            this.dsOrderRadioButton = new System.Windows.Forms.RadioButton();
            this.taxNoCheckBox = new System.Windows.Forms.CheckBox();
            this.prSaleProfitTextBox = new System.Windows.Forms.TextBox();
            this.prSaleProfitLabel = new System.Windows.Forms.Label();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.fixPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // qtySafetyLabel
            // 
            this.qtySafetyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.qtySafetyLabel.Location = new System.Drawing.Point(41, 233);
            this.qtySafetyLabel.Name = "qtySafetyLabel";
            this.qtySafetyLabel.Size = new System.Drawing.Size(41, 21);
            this.qtySafetyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trdplNameLabel
            // 
            this.trdplNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.trdplNameLabel.Location = new System.Drawing.Point(78, 210);
            this.trdplNameLabel.Name = "trdplNameLabel";
            this.trdplNameLabel.Size = new System.Drawing.Size(156, 21);
            // 
            // unitLabel
            // 
            this.unitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.unitLabel.Location = new System.Drawing.Point(148, 141);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(86, 21);
            // 
            // trdplCapLabel
            // 
            this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.trdplCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.trdplCapLabel.ForeColor = System.Drawing.Color.White;
            this.trdplCapLabel.Location = new System.Drawing.Point(5, 210);
            this.trdplCapLabel.Name = "trdplCapLabel";
            this.trdplCapLabel.Size = new System.Drawing.Size(70, 21);
            this.trdplCapLabel.Text = "매입처";
            this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // safetyQtyCapLabel
            // 
            this.safetyQtyCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.safetyQtyCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.safetyQtyCapLabel.ForeColor = System.Drawing.Color.White;
            this.safetyQtyCapLabel.Location = new System.Drawing.Point(5, 233);
            this.safetyQtyCapLabel.Name = "safetyQtyCapLabel";
            this.safetyQtyCapLabel.Size = new System.Drawing.Size(34, 21);
            this.safetyQtyCapLabel.Text = "적정";
            this.safetyQtyCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtyOrderTextBox
            // 
            this.qtyOrderTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyOrderTextBox.Location = new System.Drawing.Point(78, 141);
            this.qtyOrderTextBox.MaxLength = 8;
            this.qtyOrderTextBox.Name = "qtyOrderTextBox";
            this.qtyOrderTextBox.Size = new System.Drawing.Size(67, 21);
            this.qtyOrderTextBox.TabIndex = 72;
            this.qtyOrderTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtyOrderTextBox_KeyDown);
            this.qtyOrderTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyOrderTextBox_KeyUp);
            this.qtyOrderTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtyOrderTextBox_KeyPress);
            // 
            // specLabel
            // 
            this.specLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.specLabel.Location = new System.Drawing.Point(78, 118);
            this.specLabel.Name = "specLabel";
            this.specLabel.Size = new System.Drawing.Size(156, 21);
            // 
            // specCapLabel
            // 
            this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.specCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.specCapLabel.ForeColor = System.Drawing.Color.White;
            this.specCapLabel.Location = new System.Drawing.Point(5, 118);
            this.specCapLabel.Name = "specCapLabel";
            this.specCapLabel.Size = new System.Drawing.Size(70, 21);
            this.specCapLabel.Text = "규격";
            this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // goodsNameTextBox
            // 
            this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
            this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.goodsNameTextBox.Location = new System.Drawing.Point(78, 95);
            this.goodsNameTextBox.MaxLength = 14;
            this.goodsNameTextBox.Name = "goodsNameTextBox";
            this.goodsNameTextBox.Size = new System.Drawing.Size(156, 21);
            this.goodsNameTextBox.TabIndex = 71;
            this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
            // 
            // searchPictureBox
            // 
            this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
            this.searchPictureBox.Location = new System.Drawing.Point(186, 71);
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
            this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
            // 
            // barcodeTextBox
            // 
            this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.barcodeTextBox.Location = new System.Drawing.Point(78, 72);
            this.barcodeTextBox.MaxLength = 14;
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.Size = new System.Drawing.Size(107, 21);
            this.barcodeTextBox.TabIndex = 70;
            this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
            this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
            // 
            // goodsNameCapLabel
            // 
            this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.goodsNameCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
            this.goodsNameCapLabel.Location = new System.Drawing.Point(5, 95);
            this.goodsNameCapLabel.Name = "goodsNameCapLabel";
            this.goodsNameCapLabel.Size = new System.Drawing.Size(70, 21);
            this.goodsNameCapLabel.Text = "상품명";
            this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // barcodeCapLabel
            // 
            this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.barcodeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
            this.barcodeCapLabel.Location = new System.Drawing.Point(5, 72);
            this.barcodeCapLabel.Name = "barcodeCapLabel";
            this.barcodeCapLabel.Size = new System.Drawing.Size(70, 21);
            this.barcodeCapLabel.Text = "바코드";
            this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // deletePictureBox
            // 
            this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
            this.deletePictureBox.Location = new System.Drawing.Point(132, 267);
            this.deletePictureBox.Name = "deletePictureBox";
            this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
            this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
            // 
            // savePictureBox
            // 
            this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
            this.savePictureBox.Location = new System.Drawing.Point(22, 267);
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
            // prBuyTextBox
            // 
            this.prBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prBuyTextBox.Location = new System.Drawing.Point(78, 164);
            this.prBuyTextBox.MaxLength = 10;
            this.prBuyTextBox.Name = "prBuyTextBox";
            this.prBuyTextBox.Size = new System.Drawing.Size(73, 21);
            this.prBuyTextBox.TabIndex = 83;
            this.prBuyTextBox.TextChanged += new System.EventHandler(this.prBuyTextBox_TextChanged);
            this.prBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyDown);
            this.prBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyUp);
            this.prBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prBuyTextBox_KeyPress);
            // 
            // prBuyCapLabel
            // 
            this.prBuyCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.prBuyCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prBuyCapLabel.ForeColor = System.Drawing.Color.White;
            this.prBuyCapLabel.Location = new System.Drawing.Point(5, 164);
            this.prBuyCapLabel.Name = "prBuyCapLabel";
            this.prBuyCapLabel.Size = new System.Drawing.Size(70, 21);
            this.prBuyCapLabel.Text = "매입단가";
            this.prBuyCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // prSaleTextBox
            // 
            this.prSaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleTextBox.Location = new System.Drawing.Point(78, 187);
            this.prSaleTextBox.MaxLength = 10;
            this.prSaleTextBox.Name = "prSaleTextBox";
            this.prSaleTextBox.Size = new System.Drawing.Size(73, 21);
            this.prSaleTextBox.TabIndex = 103;
            this.prSaleTextBox.TextChanged += new System.EventHandler(this.prSaleTextBox_TextChanged);
            this.prSaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyDown);
            this.prSaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyUp);
            this.prSaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleTextBox_KeyPress);
            // 
            // prSaleCapLabel
            // 
            this.prSaleCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.prSaleCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleCapLabel.ForeColor = System.Drawing.Color.White;
            this.prSaleCapLabel.Location = new System.Drawing.Point(5, 187);
            this.prSaleCapLabel.Name = "prSaleCapLabel";
            this.prSaleCapLabel.Size = new System.Drawing.Size(70, 21);
            this.prSaleCapLabel.Text = "판매단가";
            this.prSaleCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtyOrderCapUserControlLabel
            // 
            this.qtyOrderCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
            this.qtyOrderCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.qtyOrderCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.qtyOrderCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(119)))));
            this.qtyOrderCapUserControlLabel.Location = new System.Drawing.Point(5, 141);
            this.qtyOrderCapUserControlLabel.Name = "qtyOrderCapUserControlLabel";
            this.qtyOrderCapUserControlLabel.Size = new System.Drawing.Size(70, 21);
            this.qtyOrderCapUserControlLabel.TabIndex = 124;
            this.qtyOrderCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.qtyOrderCapUserControlLabel.TextBox = "발주수량";
            this.qtyOrderCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtyOrderCapUserControlLabel.UserText = "발주수량";
            // 
            // qtyStockLabel
            // 
            this.qtyStockLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.qtyStockLabel.Location = new System.Drawing.Point(120, 233);
            this.qtyStockLabel.Name = "qtyStockLabel";
            this.qtyStockLabel.Size = new System.Drawing.Size(41, 21);
            this.qtyStockLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // qtyStockCapLabel
            // 
            this.qtyStockCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtyStockCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyStockCapLabel.ForeColor = System.Drawing.Color.White;
            this.qtyStockCapLabel.Location = new System.Drawing.Point(84, 233);
            this.qtyStockCapLabel.Name = "qtyStockCapLabel";
            this.qtyStockCapLabel.Size = new System.Drawing.Size(34, 21);
            this.qtyStockCapLabel.Text = "전산";
            this.qtyStockCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qtySettleLabel
            // 
            this.qtySettleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.qtySettleLabel.Location = new System.Drawing.Point(199, 233);
            this.qtySettleLabel.Name = "qtySettleLabel";
            this.qtySettleLabel.Size = new System.Drawing.Size(35, 21);
            this.qtySettleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // qtySettleCapLabel
            // 
            this.qtySettleCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtySettleCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtySettleCapLabel.ForeColor = System.Drawing.Color.White;
            this.qtySettleCapLabel.Location = new System.Drawing.Point(163, 233);
            this.qtySettleCapLabel.Name = "qtySettleCapLabel";
            this.qtySettleCapLabel.Size = new System.Drawing.Size(34, 21);
            this.qtySettleCapLabel.Text = "과부";
            this.qtySettleCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // closePictureBox
            // 
            this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
            this.closePictureBox.Location = new System.Drawing.Point(189, 3);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(43, 18);
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // fixPanel
            // 
            this.fixPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(171)))), ((int)(((byte)(249)))));
            this.fixPanel.Controls.Add(this.dsBuyRadioButton);
            this.fixPanel.Controls.Add(this.dsReturnRadioButton);
            this.fixPanel.Controls.Add(this.dsOrderRadioButton);
            this.fixPanel.Location = new System.Drawing.Point(2, 30);
            this.fixPanel.Name = "fixPanel";
            this.fixPanel.Size = new System.Drawing.Size(237, 30);
            // 
            // dsBuyRadioButton
            // 
            this.dsBuyRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dsBuyRadioButton.ForeColor = System.Drawing.Color.MediumBlue;
            this.dsBuyRadioButton.Location = new System.Drawing.Point(82, 4);
            this.dsBuyRadioButton.Name = "dsBuyRadioButton";
            this.dsBuyRadioButton.Size = new System.Drawing.Size(76, 20);
            this.dsBuyRadioButton.TabIndex = 3;
            this.dsBuyRadioButton.Text = "매입요청";
            // 
            // dsReturnRadioButton
            // 
            this.dsReturnRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dsReturnRadioButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dsReturnRadioButton.Location = new System.Drawing.Point(160, 4);
            this.dsReturnRadioButton.Name = "dsReturnRadioButton";
            this.dsReturnRadioButton.Size = new System.Drawing.Size(76, 20);
            this.dsReturnRadioButton.TabIndex = 2;
            this.dsReturnRadioButton.Text = "반품요청";
            this.dsReturnRadioButton.CheckedChanged += new System.EventHandler(this.dsOrderRadioButton_CheckedChanged);
            // 
            // dsOrderRadioButton
            // 
            this.dsOrderRadioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dsOrderRadioButton.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.dsOrderRadioButton.Location = new System.Drawing.Point(4, 4);
            this.dsOrderRadioButton.Name = "dsOrderRadioButton";
            this.dsOrderRadioButton.Size = new System.Drawing.Size(76, 20);
            this.dsOrderRadioButton.TabIndex = 1;
            this.dsOrderRadioButton.Text = "발주요청";
            this.dsOrderRadioButton.CheckedChanged += new System.EventHandler(this.dsOrderRadioButton_CheckedChanged);
            // 
            // taxNoCheckBox
            // 
            this.taxNoCheckBox.Enabled = false;
            this.taxNoCheckBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.taxNoCheckBox.Location = new System.Drawing.Point(154, 187);
            this.taxNoCheckBox.Name = "taxNoCheckBox";
            this.taxNoCheckBox.Size = new System.Drawing.Size(54, 20);
            this.taxNoCheckBox.TabIndex = 357;
            this.taxNoCheckBox.Text = "면세";
            // 
            // prSaleProfitTextBox
            // 
            this.prSaleProfitTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleProfitTextBox.Location = new System.Drawing.Point(154, 164);
            this.prSaleProfitTextBox.MaxLength = 7;
            this.prSaleProfitTextBox.Name = "prSaleProfitTextBox";
            this.prSaleProfitTextBox.Size = new System.Drawing.Size(40, 21);
            this.prSaleProfitTextBox.TabIndex = 356;
            this.prSaleProfitTextBox.TextChanged += new System.EventHandler(this.prSaleProfitTextBox_TextChanged);
            this.prSaleProfitTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleProfitTextBox_KeyDown);
            this.prSaleProfitTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleProfitTextBox_KeyUp);
            this.prSaleProfitTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleProfitTextBox_KeyPress);
            // 
            // prSaleProfitLabel
            // 
            this.prSaleProfitLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.prSaleProfitLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleProfitLabel.Location = new System.Drawing.Point(197, 166);
            this.prSaleProfitLabel.Name = "prSaleProfitLabel";
            this.prSaleProfitLabel.Size = new System.Drawing.Size(13, 17);
            this.prSaleProfitLabel.Text = "%";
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
            this.batteryPictureBox.Location = new System.Drawing.Point(139, 7);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // batteryBPictureBox
            // 
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.batteryBPictureBox.Location = new System.Drawing.Point(139, 7);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // OrderForm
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
            this.Controls.Add(this.prSaleProfitLabel);
            this.Controls.Add(this.taxNoCheckBox);
            this.Controls.Add(this.prSaleProfitTextBox);
            this.Controls.Add(this.fixPanel);
            this.Controls.Add(this.closePictureBox);
            this.Controls.Add(this.qtySettleLabel);
            this.Controls.Add(this.qtySettleCapLabel);
            this.Controls.Add(this.qtyStockLabel);
            this.Controls.Add(this.qtyStockCapLabel);
            this.Controls.Add(this.qtyOrderCapUserControlLabel);
            this.Controls.Add(this.prSaleCapLabel);
            this.Controls.Add(this.prSaleTextBox);
            this.Controls.Add(this.prBuyTextBox);
            this.Controls.Add(this.prBuyCapLabel);
            this.Controls.Add(this.qtySafetyLabel);
            this.Controls.Add(this.trdplNameLabel);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.trdplCapLabel);
            this.Controls.Add(this.safetyQtyCapLabel);
            this.Controls.Add(this.qtyOrderTextBox);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderForm";
            this.Text = " ";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.OrderForm_Deactivate);
            this.Load += new System.EventHandler(this.OrderForm_Load);
            this.Activated += new System.EventHandler(this.OrderForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OrderForm_Closing);
            this.fixPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Helper for number parsing with a fallback value, comma formatting, message boxes and the
		/// comma-aware key handlers of the numeric boxes.
		/// </summary>
		private BasicModul basicModul = new BasicModul();
		/// <summary>
		/// Used only in network "2". Each call returns "0000" on success or an error text, and its
		/// result rows are read from onlineDB.dataTable.
		/// </summary>
		private OnlineDB onlineDB = new OnlineDB();
		private Common common = new Common();
		/// <summary>
		/// Holds listDataTable, the requests entered here. In file mode it is loaded from and saved
		/// to file. In network "2" it starts as an empty table from NewOrderRequestTable and is
		/// replaced by each SEARCH result.
		/// </summary>
		private DataSet dataSet = new DataSet();
        /// <summary>
        /// Supplier rows, filtered in searchBarcode by cdStore and cdTrdpl to show nmTrdpl and to
        /// check dsTrdpl.
        /// </summary>
        private DataTable trdplDataTable;
        /// <summary>
        /// Code of the product last looked up, used as the cdGoods key by save and delete. It can
        /// differ from the scanned code when a linked code replaces it.
        /// </summary>
        private string barcode = "";
        /// <summary>
        /// Set when the in-memory table differs from the file, so closeForm knows to write it.
        /// Saves in network "2" reset it because the table is cleared after them.
        /// </summary>
        private bool changeBool = false;
		/// <summary>
		/// Scans are ignored while this is false: while the form is inactive or while the
		/// new-product question is showing.
		/// </summary>
		private bool scanBool = true;
		/// <summary>
		/// Set only at the end of a lookup that filled the form. initControl clears it whenever the
		/// barcode text changes, so saveOrder and delete cannot act on fields from another code.
		/// </summary>
		private bool searchBool = false;						// 바코드 조회 여부
 
		/// <summary>
		/// Part of every listDataTable key. The order, return and buy radio buttons set it to "2",
		/// "1" and "0" in dsOrderRadioButton_CheckedChanged.
		/// </summary>
		private string dsOrder = "2";							// 발주채널
		private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        /// <summary>
        /// Null in file mode, which is why OrderForm_Closing checks it before disabling it.
        /// </summary>
        private System.Windows.Forms.Timer sec1timer;
        private System.Windows.Forms.Timer sec60timer;
        // 스캐너
        private Scanner m_Scanner;

        #region 스캐너 처리 Event --> OnScanData
        // ----------------
        // 실제 이벤트 처리
        // ----------------
        private void OnSec1timerEvent(Object source, System.EventArgs e)
        {
            // Reads the battery percentage and narrows batteryPictureBox over its grey backing
            // box; the body is the same as OnSec60timerEvent.
            int batteryLifePercent = 0;
            // 스캐너 유무 체크
            SCAN_DEVICE_TYPE deviceType = m_Scanner.GetDeviceType();
            // With an internal scanner the level is BatteryStatus converted by ToInt with 0 as the
            // fallback; otherwise SystemNet supplies it.
            if (deviceType == SCAN_DEVICE_TYPE.SCAN_DEVICE_TYPE_INTERNAL)
                batteryLifePercent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryLifePercent = systemNet.GetBatteryLifePercent();
            }
            // Full width is 16 pixels, and 100 or more is clamped to it. Below that the width is
            // scaled by integer division: 55% gives 16*55/100 = 880/100 = 8 pixels, and anything
            // under 7% gives 0.
            if (batteryLifePercent >= 100)
                batteryPictureBox.Width = 16;
            else
                batteryPictureBox.Width = 16 * batteryLifePercent / 100;
        }

        private void OnSec60timerEvent(Object source, System.EventArgs e)
        {
            // Same battery reading and width scaling as OnSec1timerEvent; this timer runs in every
            // network mode.
            int batteryLifePercent = 0;
            // 스캐너 유무 체크
            SCAN_DEVICE_TYPE deviceType = m_Scanner.GetDeviceType();
            if (deviceType == SCAN_DEVICE_TYPE.SCAN_DEVICE_TYPE_INTERNAL)
                batteryLifePercent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryLifePercent = systemNet.GetBatteryLifePercent();
            }
            if (batteryLifePercent >= 100)
                batteryPictureBox.Width = 16;
            else
                batteryPictureBox.Width = 16 * batteryLifePercent / 100;
        }
        
        // ----------------
        // 스캔 이벤트 처리
        // ----------------
        private void OnScanData(object sender, ScannerDataArgs e)
		{
			// Ignores empty scans and any scan while scanBool is false. If the form holds a
			// product with a name, a positive quantity and both prices, that entry is saved first,
			// so scanning moves on without losing it. If that save fails, the scan is dropped and
			// the unsaved product stays on screen.
			if (scanBool && e.ScanData != "")
			{
				bool saveBool = true;
				if (goodsNameTextBox.Text != "" && basicModul.ToInt(qtyOrderTextBox.Text, 0) > 0 && 
					prBuyTextBox.Text != "" && prSaleTextBox.Text != "") saveBool = saveOrder();
				if (saveBool)
				{
					// Setting the text fires barcodeTextBox_TextChanged, which clears the other
					// fields before the lookup runs.
					barcodeTextBox.Text = e.ScanData;
					searchBarcode();
				}
			}
		}
		#endregion
        /// <summary>
        /// Together with OrderForm_Deactivate, this limits scan handling to the time this form is
        /// the active window.
        /// </summary>
        private void OrderForm_Activated(object sender, System.EventArgs e)
		{
			scanBool = true;
		}

		private void OrderForm_Deactivate(object sender, System.EventArgs e)
		{
			scanBool = false;
		}

		/// <summary>
		/// Finishes control setup and loads the data the screen needs. If either load fails, the
		/// form closes and the rest of Load is skipped.
		/// </summary>
		private void OrderForm_Load(object sender, System.EventArgs e)
		{
			qtyOrderTextBox.Multiline = true;
			qtyOrderTextBox.TextAlign = HorizontalAlignment.Right;
			qtyOrderTextBox.WordWrap = false;

			prBuyTextBox.Multiline = true;
			prBuyTextBox.TextAlign = HorizontalAlignment.Right;
			prBuyTextBox.WordWrap = false;

			prSaleTextBox.Multiline = true;
			prSaleTextBox.TextAlign = HorizontalAlignment.Right;
			prSaleTextBox.WordWrap = false;

			prSaleProfitTextBox.Multiline = true;
			prSaleProfitTextBox.TextAlign = HorizontalAlignment.Right;
			prSaleProfitTextBox.WordWrap = false;

			// 권한 처리
			if (basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0") 
			{
				// When basicModul.ToSubstring(StaticClass.empWork, 2, 1) returns "0", both price
				// boxes become read-only, and Enter in the quantity box then saves at once instead
				// of moving to the buy price.
				prBuyTextBox.ReadOnly = true;
				prSaleTextBox.ReadOnly = true;
			}

			// 발주거래처
			if (StaticClass.network == "0" || StaticClass.network == "1") 
			{
				// In file mode the saved request list and the supplier table both come from file
				// datasets, and each reports "0000" on success.
				FileDB_NEW_ORDER_REQUEST_DataSet fileDB_NEW_ORDER_REQUEST_DataSet = new FileDB_NEW_ORDER_REQUEST_DataSet();
				if (fileDB_NEW_ORDER_REQUEST_DataSet.returnCode != "0000") 
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_NEW_ORDER_REQUEST_DataSet.errorMessage);
					Close();
					return;
				}
				dataSet = fileDB_NEW_ORDER_REQUEST_DataSet.dataSet;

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
				// In network "2" the request table starts empty, with the columns from
				// NewOrderRequestTable, and suppliers come from onlineDB.MsTrd.
				DataTableClass dataTableClass = new DataTableClass();
				DataTable dataTable = dataTableClass.NewOrderRequestTable();
				dataSet.Tables.Add(dataTable);
				string errorMessage = onlineDB.MsTrd("", "B");
				if (errorMessage != "0000") 
				{
					basicModul.MsgBox(errorMessage);
					Close();
					return;
				}
				trdplDataTable = onlineDB.dataTable;
			}

			// Checking the order button fires dsOrderRadioButton_CheckedChanged, which sets
			// dsOrder to "2" and clears the form.
			dsOrderRadioButton.Checked = true;
			// 바코드 처리
			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();
			Cursor.Current = Cursors.Default;

			if (StaticClass.network == "0" || StaticClass.network == "1") 
			{
				// Warns once at load when more than 2000 requests are held in file mode; saveOrder
				// has its own count warning.
				int listCount = dataSet.Tables["listDataTable"].Rows.Count;
				if (listCount > 2000)
					basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 " + basicModul.ToComma(listCount) + "건 입니다");
			}
		}
		
		/// <summary>
		/// Wired to the order and return buttons only. The buy branch runs only when this event
		/// fires from one of those two while dsBuyRadioButton is checked.
		/// </summary>
		private void dsOrderRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dsOrderRadioButton.Checked)
			{
				dsOrder = "2";
				qtyOrderCapUserControlLabel.ForeColor = Color.DarkSlateGray;
				qtyOrderCapUserControlLabel.UserText = "발주수량";
				prBuyCapLabel.ForeColor = Color.White;
				prBuyCapLabel.Text = "발주단가";
			}
			else if (dsReturnRadioButton.Checked)
			{
				dsOrder = "1";
				qtyOrderCapUserControlLabel.ForeColor = Color.Red;
				qtyOrderCapUserControlLabel.UserText = "반품수량";
				prBuyCapLabel.ForeColor = Color.Red;
				prBuyCapLabel.Text = "반품단가";
			}
			else if (dsBuyRadioButton.Checked)
			{
				dsOrder = "0";
				qtyOrderCapUserControlLabel.ForeColor = Color.MediumBlue;
				qtyOrderCapUserControlLabel.UserText = "매입수량";
				prBuyCapLabel.ForeColor = Color.MediumBlue;
				prBuyCapLabel.Text = "매입단가";
			}
			// A new channel means a new key, so the current entry is dropped and the barcode box
			// is emptied.
			resetControl();
			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();
		}


		/// <summary>
		/// Removing a new delegate for the same method unsubscribes the earlier one. sec1timer
		/// exists only outside file mode, so it needs the null check.
		/// </summary>
		private void OrderForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // 스캐너 소멸
            m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData);
            if (sec1timer != null)
                sec1timer.Enabled = false;
            sec60timer.Enabled = false;
        }

		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		/// <summary>
		/// Closes only after confirmation. With a complete unsaved entry the user may save first: a
		/// failed save keeps the form open, and No closes without saving. Without such an entry, No
		/// cancels the close.
		/// </summary>
		private void closeForm()
		{
			// 입력 자료 체크
			DialogResult whether;
			string goodsName = goodsNameTextBox.Text;
			if (goodsName != "" && basicModul.ToInt(qtyOrderTextBox.Text, 0) > 0 && prBuyTextBox.Text != "" && prSaleTextBox.Text != "") 
			{
				whether = MessageBox.Show("저장되지 않은 상품이 있습니다.\n\n상품명 : " + goodsName + "\n\n창닫기 전에 저장하시겠습니까?", "창닫기", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				if (whether == DialogResult.Yes)
				{
					bool saveBool = saveOrder();
					if (!saveBool) return;
				}
			}
			else
			{
				whether = MessageBox.Show("창을 닫으시겠습니까?\n\n자료보관으로 인해\n몇초 걸릴 수 있습니다.", "창닫기", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				if (whether == DialogResult.No) return;
			}

			// Lets the dialog disappear before the file write, which may take several seconds.
			Application.DoEvents();
			// Save
			if (StaticClass.network == "0" || StaticClass.network == "1") 
			{
				// In file mode the whole table is written back only if a save or delete changed
				// it. Network "2" data was already sent, so nothing is written here.
				if (changeBool)
				{
					FileDB_NEW_ORDER_REQUEST_Save fileDB_NEW_ORDER_REQUEST_Save = new FileDB_NEW_ORDER_REQUEST_Save();
					fileDB_NEW_ORDER_REQUEST_Save.dataSet = dataSet;
					fileDB_NEW_ORDER_REQUEST_Save.Save();
					if (fileDB_NEW_ORDER_REQUEST_Save.returnCode != "0000") 
						basicModul.MsgBox("자료보관 실패!!\n\n" + fileDB_NEW_ORDER_REQUEST_Save.errorMessage);
					else
					{
						Common common = new Common();                        
						// After a successful write the row count goes to SetStatistics. A failed
						// write shows its error, but the form still closes.
						common.SetStatistics("발주요청", "", dataSet.Tables["listDataTable"].Rows.Count.ToString());
					}
				}
			}
			Close();
		}

		/// <summary>
		/// Enter looks the barcode up. Down jumps to the quantity box and is marked handled so the
		/// barcode box does not also act on it.
		/// </summary>
		private void barcodeTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter Key
			if (e.KeyCode == Keys.Enter) searchBarcode();
				// 방향키(아래)
			else if (e.KeyCode == Keys.Down) 
			{
				qtyOrderTextBox.Focus();
				qtyOrderTextBox.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Every keystroke is swallowed, so only searchBarcode fills the product name.
		/// </summary>
		private void goodsNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Any change to the barcode, typed or set in code, clears the shown product and
		/// searchBool.
		/// </summary>
		private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			initControl();
		}

		/// <summary>
		/// threeCommaKeyDown runs first for every key. Then Up returns to the barcode, and Down or
		/// Enter moves to the buy price, or saves at once when that box is read-only.
		/// </summary>
		private void qtyOrderTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);

			// 방향키(위)
			if (e.KeyCode == Keys.Up) 
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				e.Handled = true;
			}
				// 방향키(아래, Enter)
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) 
			{
				if (prBuyTextBox.ReadOnly == false)
				{
					prBuyTextBox.Focus();
					prBuyTextBox.SelectAll();
				}
				else saveOrder();
				e.Handled = true;
			}
		}

		private void qtyOrderTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender, e);
		}

		private void qtyOrderTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		/// <summary>
		/// Focus order is quantity, buy price, margin, sale price; Down or Enter here moves on to
		/// the margin box.
		/// </summary>
		private void prBuyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);

			// 방향키(위)
			if (e.KeyCode == Keys.Up) 
			{
				qtyOrderTextBox.Focus();
				qtyOrderTextBox.SelectAll();
				e.Handled = true;
			}
				// 방향키(아래, Enter)
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) 
			{
				prSaleProfitTextBox.Focus();
				prSaleProfitTextBox.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Uses threeCommaPriorKeyPress with 2, the same call as the margin box, while the quantity
		/// and sale boxes use threeCommaKeyPress.
		/// </summary>
		private void prBuyTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.threeCommaPriorKeyPress(sender, e, 2);
		}

		private void prBuyTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		/// <summary>
		/// Up goes back to the buy price; Down or Enter moves on to the sale price.
		/// </summary>
		private void prSaleProfitTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);

			// 방향키(위)
			if (e.KeyCode == Keys.Up) 
			{
				prBuyTextBox.Focus();
				prBuyTextBox.SelectAll();
				e.Handled = true;
			}
				// 방향키(아래, Enter)
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) 
			{
				prSaleTextBox.Focus();
				prSaleTextBox.SelectAll();
				e.Handled = true;
			}
		}

		private void prSaleProfitTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.threeCommaPriorKeyPress(sender, e, 2);
		}

		private void prSaleProfitTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		/// <summary>
		/// Up skips the margin box and goes back to the buy price. Enter saves; Down is not handled
		/// here.
		/// </summary>
		private void prSaleTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyDown(sender, e);

			// 방향키(위)
			if (e.KeyCode == Keys.Up) 
			{
				prBuyTextBox.Focus();
				prBuyTextBox.SelectAll();
				e.Handled = true;
			}
				// Enter
			else if (e.KeyCode == Keys.Enter) 
			{
				saveOrder();
			}
		}

		private void prSaleTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender, e);
		}

		private void prSaleTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			searchBarcode();
		}

		/// <summary>
		/// Looks the barcode up and fills the form. errorMessage picks the outcome: "" means an
		/// unknown product, another non-"0000" text a failed lookup, and "0000" a found product. In
		/// network "2" an empty result table turns "0000" into "". A found product must still pass
		/// the stop-purchase question and the supplier check before the fields are filled and
		/// searchBool is set.
		/// </summary>
		private void searchBarcode()
		{
			// Shows the wait cursor and repaints before the lookup, which may block.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();
			barcode = barcodeTextBox.Text;
			searchBool = false;
			if (basicModul.IsNumeric(barcode) == false)
			{
				basicModul.MsgBox("바코드는 숫자로만 입력 가능합니다.\n\n바코드:" + barcode);
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else 
			{
				Sound sound;
				// 상품검색
				string goodsName = "";
				string spec = "";
				string rateBottle = "";
				int	   qtySafety = 0;
				string unit = "";
				string trdpl = "";
				decimal lastPrBuy = 0;
				decimal prBuy = 0;
				int prSale = 0;
				int qtyStock = 0;
				string ynUseStop = "";	
				string taxNo = "";									// 면세여부 : 0(면세),2(과세)
				string ynLink = "";				
				string cd_GOODS_L = "";
				int prBottle = 0;

				string errorMessage = "";
				if (StaticClass.network == "0" || StaticClass.network == "1") 
				{
					FileDB_MS_GOODS_Search fileDB_MS_GOODS_Search = new FileDB_MS_GOODS_Search(barcode);
					errorMessage = fileDB_MS_GOODS_Search.returnCode;
					goodsName = fileDB_MS_GOODS_Search.nmGoods;
					spec = fileDB_MS_GOODS_Search.nmSpec;
					qtySafety = fileDB_MS_GOODS_Search.qtySafety;
					unit = fileDB_MS_GOODS_Search.nmUnit;
					trdpl = fileDB_MS_GOODS_Search.cdTrdpl;
					lastPrBuy = fileDB_MS_GOODS_Search.lastPrBuy;
					prBuy = fileDB_MS_GOODS_Search.prBuy;
					prSale = fileDB_MS_GOODS_Search.prSale;
					qtyStock = fileDB_MS_GOODS_Search.qtyStock;
					ynUseStop = fileDB_MS_GOODS_Search.ynSaleEnd;
					taxNo = fileDB_MS_GOODS_Search.dsTax;
					ynLink = fileDB_MS_GOODS_Search.ynLink;
					cd_GOODS_L = fileDB_MS_GOODS_Search.cdGoodsL;
					prBottle = fileDB_MS_GOODS_Search.prBottle;
				}
				else if (StaticClass.network == "2") 
				{
					errorMessage = onlineDB.MsGoods(barcode, "");
					if (errorMessage == "0000") 
					{
						if (onlineDB.dataTable.Rows.Count > 0)
						{
							goodsName = onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
							spec = onlineDB.dataTable.Rows[0]["nmSpec"].ToString();
							qtySafety = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtySafety"], 0);
							unit = onlineDB.dataTable.Rows[0]["nmUnit"].ToString();
							trdpl = onlineDB.dataTable.Rows[0]["cdTrdpl"].ToString();
							lastPrBuy = basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["lastPrBuy"], 0);
							prBuy = basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["prBuy"], 0);
							prSale = basicModul.ToInt(onlineDB.dataTable.Rows[0]["prSale"], 0);
							qtyStock = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtyStock"], 0);
							ynUseStop = onlineDB.dataTable.Rows[0]["ynSaleEnd"].ToString();
							taxNo = onlineDB.dataTable.Rows[0]["dsTax"].ToString();
							ynLink = onlineDB.dataTable.Rows[0]["ynLink"].ToString();
							cd_GOODS_L = onlineDB.dataTable.Rows[0]["cdGoodsL"].ToString();
							prBottle = basicModul.ToInt(onlineDB.dataTable.Rows[0]["prBottle"], 0);
						}
						else errorMessage = "";
					}
				}
				// 상품연결
				if (ynLink == "Y" && cd_GOODS_L != "")
				{
					// A linked product replaces the scanned code with cdGoodsL, so the request is
					// stored under the linked code. Setting the text clears the form through
					// TextChanged before the fields are filled below.
					barcode = cd_GOODS_L;
					barcodeTextBox.Text = cd_GOODS_L;
				}

				if (errorMessage == "") 
				{
					sound = new Sound("\\Windows\\critical.wav");
					sound.Play();
					// Codes shorter than 4 characters only get the not-registered text. Longer
					// ones are offered registration, with scans paused while the question is open.
					if (barcode.Length >= 4)
					{
						scanBool = false;
						DialogResult whether = MessageBox.Show("미등록 상품입니다.\n\n바코드:" + barcode + "\n\n신규상품 등록하겠습니까?", "신규상품 등록", 
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (whether == DialogResult.Yes)
						{
							InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode);
							int xPos = Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width) / 2);
							int yPos = 5;
							inputGoodsHelpForm.Location = new Point(xPos, yPos);
							// After the registration dialog the lookup runs again only if the
							// dialog reports a change. Either way this call ends here without
							// showing the not-registered text.
							inputGoodsHelpForm.ShowDialog();
							scanBool = true;
							if (inputGoodsHelpForm.ChangeBool) searchBarcode();
							return;
						}
						else scanBool = true;
					}
					specLabel.Text = "미등록 상품!!";
					Cursor.Current = Cursors.Default;
					barcodeTextBox.Focus();
					barcodeTextBox.SelectAll();
				}
				else if (errorMessage != "0000") 
				{
					sound = new Sound("\\Windows\\critical.wav");
					sound.Play();
					// File mode shows a fixed failure text; network "2" shows the server's
					// message.
					if (StaticClass.network == "0" || StaticClass.network == "1")
						specLabel.Text = "상품검색실패!!";
					else if (StaticClass.network == "2")
						specLabel.Text = errorMessage;
					Cursor.Current = Cursors.Default;
					barcodeTextBox.Focus();
					barcodeTextBox.SelectAll();
				}
				else 
				{
					// 일시중지 상품 여부
					if (ynUseStop == "Y") 
					{
						// Answering No clears barcode and returns without filling the form.
						// searchBool stays false, so nothing can be saved.
						DialogResult whether = MessageBox.Show("매입중지 상품입니다.\n예)단종예정등\n매입하시겠습니까?", 
							"매입중지상품", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (whether == DialogResult.No) 
						{
							barcode = "";
							Cursor.Current = Cursors.Default;
							return;
						}
					}

                    // 거래처확인
                    string nmTrdpl = "";
                    string dsTrdpl = "";
                    if (trdpl != "")
                    {
                        // Supplier rows are matched on store and supplier code. A supplier that is
                        // not found leaves an empty name and does not block. A found supplier
                        // whose dsTrdpl is neither "B" nor "M" stops the lookup before searchBool
                        // is set.
                        DataRow[] dataRow = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdTrdpl = '" + trdpl + "'");
                        if (dataRow.Length > 0)
                        {
                            nmTrdpl = dataRow[0]["nmTrdpl"].ToString();
                            dsTrdpl = dataRow[0]["dsTrdpl"].ToString();

                            if (dsTrdpl != "B" && dsTrdpl != "M")
                            {
                                basicModul.MsgBox("발주불가상품!!\n\n매입처(DS_TRDPL='B','M') 지정상품이 아닙니다.", "발주대상확인");
                                barcodeTextBox.Focus();
                                barcodeTextBox.SelectAll();
                                return;
                            }
                        }
                    }

                    // 등록 여부
                    if (StaticClass.network == "2")
					{
						// In network "2" the server's stored requests for this channel and code
						// become listDataTable, replacing the previous table, so the lookup below
						// sees rows already saved.
						errorMessage = onlineDB.NewSlOrderRequest("SEARCH", dsOrder, barcode);
						if (errorMessage != "0000") 
						{
							sound = new Sound("\\Windows\\critical.wav");
							sound.Play();
							specLabel.Text = errorMessage;
							Cursor.Current = Cursors.Default;
							barcodeTextBox.Focus();
							return;
						}
						if (dataSet.Tables.Count > 0) dataSet.Tables.Remove("listDataTable");
						dataSet.Tables.Add(onlineDB.dataTable);
					}
					// Control Display
					goodsNameTextBox.Text = goodsName;
					specLabel.Text = spec;
					qtySafetyLabel.Text = basicModul.ToComma(qtySafety.ToString());
					unitLabel.Text = unit;
					trdplNameLabel.Text = nmTrdpl;
					if (taxNo == "0") taxNoCheckBox.Checked = true;
					else taxNoCheckBox.Checked = false;
					// 기수주
					DataRow[] dataRow1 = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND dsOrder='" + dsOrder + "' AND cdGoods = '" + barcode + "'");
					// With no request for this store, channel and code, the quantity is left
					// empty, the master prices are proposed and the startup sound plays. An
					// existing request reloads its quantity and prices with the asterisk sound, so
					// the next save updates that row instead of adding one.
					if (dataRow1.Length == 0)
					{
						qtyOrderTextBox.Text = "";
						prBuyTextBox.Text = basicModul.ToComma(prBuy);
						prSaleTextBox.Text = basicModul.ToComma(prSale);
						sound = new Sound("\\Windows\\StartUp.wav");
						sound.Play();
					}
					else
					{
						qtyOrderTextBox.Text = basicModul.ToComma(dataRow1[0]["qtyRequest"]);
						prBuy = basicModul.ToDecimal(dataRow1[0]["prBuy"]);
						prBuyTextBox.Text = basicModul.ToComma(prBuy);
						prSaleTextBox.Text = basicModul.ToComma(dataRow1[0]["prSale"]);
						sound = new Sound("\\Windows\\asterisk.wav");
						sound.Play();
					}
					// 전산 재고
					qtyStockLabel.Text = basicModul.ToComma(qtyStock);
					// Shows stock minus safety quantity: stock 30 and safety 12 give 18, and the
					// value is negative when stock is below safety.
					qtySettleLabel.Text = basicModul.ToComma(qtyStock - qtySafety);
					// Recomputes the margin from the displayed prices; the TextChanged handlers
					// did not, because those boxes were not focused when set.
					calculatorProfit("prBuy");
					searchBool = true;
					qtyOrderTextBox.Focus();
					qtyOrderTextBox.SelectAll();
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Clears everything, barcode included. If the barcode box held text, clearing it runs
		/// initControl again through TextChanged.
		/// </summary>
		private void resetControl()
		{
			initControl();
			barcode = "";
			barcodeTextBox.Text = "";
			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();
		}

		/// <summary>
		/// Clears the product fields and searchBool, but leaves the barcode, the margin box and the
		/// tax check box as they are.
		/// </summary>
		private void initControl()
		{
			searchBool = false;
			goodsNameTextBox.Text = "";
			specLabel.Text = "";
			qtyOrderTextBox.Text = "";
			unitLabel.Text = "";
			prBuyTextBox.Text = "";
			prSaleTextBox.Text = "";
			qtySafetyLabel.Text = "";
			trdplNameLabel.Text = "";
			qtyStockLabel.Text = "";
			qtySettleLabel.Text = "";
		}

		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			saveOrder();
		}
		
		/// <summary>
		/// Validates the form, then inserts or updates the listDataTable row keyed by store,
		/// dsOrder and barcode. It returns false on any rejection so OnScanData and closeForm can
		/// stop. On success the form is reset; in network "2" the table is sent with SAVE and
		/// cleared, otherwise changeBool marks the file for writing.
		/// </summary>
		private bool saveOrder()
		{
			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				int listCount = dataSet.Tables["listDataTable"].Rows.Count;
				// Warns at 3000 rows and again at each further multiple of 1000 (3000, 4000,
				// 5000), counted before this row is added.
				if (listCount >= 3000 && listCount % 1000 == 0)
					basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 " + basicModul.ToComma(listCount) + "건 입니다");
			}
			if (searchBool == false)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return false;
			}
			// Only emptiness is checked, in field order, and focus goes to the first empty box.
			if (qtyOrderTextBox.Text == "")
			{
				basicModul.MsgBox("수량을 입력하세요");
				qtyOrderTextBox.Focus();
				return false;
			}
			if (prBuyTextBox.Text == "")
			{
				basicModul.MsgBox("매입단가를 입력하세요");
				prBuyTextBox.Focus();
				return false;
			}
			if (prSaleTextBox.Text == "")
			{
				basicModul.MsgBox("판매단가를 입력하세요");
				prSaleTextBox.Focus();
				return false;
			}

			// Comma Click 처리
			decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text.Replace(",",""));

			// 중복, New Save 기수주
			DataRow[] dataRow = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND dsOrder = '" + dsOrder + "' AND cdGoods = '" + barcode + "'");
			// Quantity and sale price are stored with commas stripped, so "1,200" becomes "1200".
			// The stamp is yyyyMMddHHmm, to the minute. An updated row keeps its original name and
			// unit.
			if (dataRow.Length == 0)
			{
				DataRow newDataRow = dataSet.Tables["listDataTable"].NewRow();
				newDataRow["cdStore"] = StaticClass.cdStore;
				newDataRow["dsOrder"] = dsOrder;
				newDataRow["cdGoods"] = barcode;
				newDataRow["nmGoods"] = goodsNameTextBox.Text;
				newDataRow["unit"] = unitLabel.Text;
				newDataRow["qtyRequest"] = qtyOrderTextBox.Text.Replace(",","");
				newDataRow["prBuy"] = prBuy.ToString();
				newDataRow["prSale"] = prSaleTextBox.Text.Replace(",","");
				newDataRow["id"] = StaticClass.id; 
				newDataRow["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
				dataSet.Tables["listDataTable"].Rows.Add(newDataRow);
			}
			else
			{
				dataRow[0]["qtyRequest"] = qtyOrderTextBox.Text.Replace(",","");
				dataRow[0]["prBuy"] = prBuy;
				dataRow[0]["prSale"] = prSaleTextBox.Text.Replace(",","");
				dataRow[0]["id"] = StaticClass.id; 
				dataRow[0]["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
			}
			// DB Save
			if (StaticClass.network == "2") 
			{
				// The whole table, including rows loaded by the SEARCH lookup, goes to onlineDB
				// for SAVE. On failure the edited row stays in the table and the form keeps its
				// values.
				onlineDB.dataTable = dataSet.Tables["listDataTable"];
				string errorMessage = onlineDB.NewSlOrderRequest("SAVE", "", "");
				if (errorMessage != "0000") 
				{
					basicModul.MsgBox(errorMessage);
					return false;
				}
				// Cleared after a successful save because the server now holds the data and the
				// next lookup reloads it.
				dataSet.Tables["listDataTable"].Rows.Clear();
				changeBool = false;
			}
			else changeBool = true;
			resetControl();
			return true;
		}

		/// <summary>
		/// Needs a completed lookup. With no stored request for the current key it only clears the
		/// form. Otherwise, after confirmation, network "2" deletes on the server first and keeps
		/// the local row if that fails.
		/// </summary>
		private void deletePictureBox_Click(object sender, System.EventArgs e)
		{
			if (searchBool == false)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
			}
			else 
			{
				// 기존 데이타 조회
				DataRow[] dataRow = dataSet.Tables["listDataTable"].Select("cdStore='" + StaticClass.cdStore + "' AND dsOrder = '" + dsOrder + "' AND cdGoods = '" + barcode + "'");
				if (dataRow.Length > 0) 
				{
					DialogResult whether = MessageBox.Show("상품명:" + goodsNameTextBox.Text + "\n\n삭제하시겠습니까?", 
						"삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (whether == DialogResult.No) return;
					// DB Save
					if (StaticClass.network == "2") 
					{
						string errorMessage = onlineDB.NewSlOrderRequest("DELETE", dsOrder, barcode);
						if (errorMessage != "0000") 
						{
							basicModul.MsgBox(errorMessage);
							return;
						}
					}
					// Delete marks the row as deleted; it is not removed from the table at once.
					// changeBool makes closeForm write the file without it.
					dataRow[0].Delete();
					changeBool = true;
				}
				resetControl();
			}
		}

		/// <summary>
		/// Each price box recalculates only while it has focus, so text set in code, including by
		/// calculatorProfit itself, does not start another round.
		/// </summary>
		private void prBuyTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (prBuyTextBox.Focused == true) calculatorProfit("prBuy");
		}

		private void prSaleProfitTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (prSaleProfitTextBox.Focused == true) calculatorProfit("prSaleProfit");
		}

		private void prSaleTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (prSaleTextBox.Focused == true) calculatorProfit("prSale");
		}

		/// <summary>
		/// gubun names the box that changed. A margin change rewrites the sale price from buy price
		/// and margin; a buy or sale change rewrites the margin. Both formulas are in Common. A
		/// margin of 0 copies the buy price into the sale price, so buy 1,500 gives sale 1,500.
		/// Each box is read with ToDecimal and 0 as the fallback.
		/// </summary>
		private void calculatorProfit(string gubun)
		{
			decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0);
			decimal prSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
			decimal prSaleProfit = basicModul.ToDecimal(prSaleProfitTextBox.Text, 0);
			if (gubun == "prSaleProfit") 
			{
				if (prSaleProfit == 0) prSale = prBuy;
				else prSale = common.GetCalPrSale(prSaleProfit, prBuy);
				prSaleTextBox.Text = basicModul.ToComma(prSale);
			}
			else if (gubun == "prBuy" || gubun == "prSale") 
			{
				// 기본 마진율 계산
				prSaleProfit = common.GetCalPrSaleProfit(prBuy, prSale);
				prSaleProfitTextBox.Text = basicModul.ToComma(prSaleProfit);
			}
		}
    }
}
