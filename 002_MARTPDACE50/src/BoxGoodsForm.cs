/*
 * Lets the user pair a box barcode with an inner-goods barcode and a per-box quantity (qtyNepum),
 * and records each pairing as a row of listDataTable keyed by store and box barcode. Scans, Enter
 * keys and the search icons all go through searchBarcode, which looks the code up in the
 * file-backed search (network "0"/"1") or through onlineDB (network "2"), fills the fields, and
 * sets searchBool and gubunStatus. saveBoxGoods and deletePictureBox_Click check that state before
 * they change the table. In modes "0"/"1", rows build up in dataSet and are written by
 * FileDB_NEW_BOXGOODS_Save on close, but only when changeBool is set. In mode "2", each save sends
 * the table through onlineDB.NewBoxGoods and clears it on success. Two timers refresh the WLAN and
 * battery gauges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ScannerNet;
using M3SystemNet;
using System.Threading;
using Microsoft.WindowsCE.Forms;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Summary description for BoxGoodsForm.
    /// </summary>
    public class BoxGoodsForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private System.Windows.Forms.PictureBox topPictureBox;		
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.PictureBox savePictureBox;
        protected internal System.Windows.Forms.Panel savePanel;
        private System.Windows.Forms.Label savePaneTitleLabel;
        private System.Windows.Forms.Label savePanelMessageLabel;
        protected internal System.Windows.Forms.ProgressBar savePanelProgressBar;
        private DataGridCustomColumns.UserControlLabel qtyNepumCapUserControlLabel;
        private System.Windows.Forms.TextBox qtyNepumTextBox;
        private System.Windows.Forms.Label specLabel;
        private System.Windows.Forms.Label specCapLabel;		
        private System.Windows.Forms.TextBox goodsNameTextBox;		
        private System.Windows.Forms.PictureBox searchPictureBox;
        private System.Windows.Forms.TextBox barcodeTextBox;						
        private System.Windows.Forms.Label goodsNameCapLabel;
        private System.Windows.Forms.Label barcodeCapLabel;
        private System.Windows.Forms.PictureBox boxSearchPictureBox;
        private System.Windows.Forms.TextBox boxBarcodeTextBox;
        private System.Windows.Forms.Label boxBarcodeCapLabel;
        private System.Windows.Forms.TextBox boxGoodsNameTextBox;
        private System.Windows.Forms.Label boxGoodsNameCapLabel;						
        private System.Windows.Forms.PictureBox closePictureBox;
        private System.Windows.Forms.Label cautionLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.PictureBox wlanPictureBox;
        private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.PictureBox batteryBPictureBox;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Holds the loaded or freshly built tables; every lookup and edit below goes through
        /// dataSet.Tables["listDataTable"].
        /// </summary>
        private BasicModul basicModul = new BasicModul();
        private OnlineDB onlineDB = new OnlineDB();
        private DataSet dataSet = new DataSet();
        private Scanner m_Scanner;
        private System.Windows.Forms.Timer sec1timer;
        private System.Windows.Forms.Timer sec60timer;
        /// <summary>
        /// The box barcode as captured by the last BOX search, not the live text box. Saving and
        /// deleting key rows by this value.
        /// </summary>
        private string boxBarcode = "";
        /// <summary>
        /// The inner barcode as captured by the last GOODS search. saveBoxGoods writes it as
        /// cdGoods.
        /// </summary>
        private string barcode = "";
        /// <summary>
        /// Set when the local table has changes not yet written. closeForm runs the file save only
        /// when it is true; a successful mode "2" save clears it.
        /// </summary>
        private bool changeBool = false;
        /// <summary>
        /// Gates OnScanData. It is false while the form is deactivated and while the
        /// register-new-goods prompt is open, so scans then are dropped.
        /// </summary>
        private bool scanBool = true;
        /// <summary>
        /// True only after a lookup that filled the inner goods fields. It is cleared at the start
        /// of every search and by initControl, and saveBoxGoods refuses to save without it.
        /// </summary>
        private bool searchBool = false;
        /// <summary>
        /// 0 means no box found or unregistered, 1 means the box already has a row in the local
        /// table, and 2 means the goods master gave the box a cdGoodsT with qtyNepum above 1.
        /// deletePictureBox_Click branches on it.
        /// </summary>
        private int gubunStatus = 0;
        private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        /// <summary>
        /// Creates the scanner and routes its data to OnScanData. Network "0" hides the WLAN gauge;
        /// any other mode polls it every second. Laser scanner devices hide the battery gauge;
        /// others poll it every minute.
        /// </summary>
        public BoxGoodsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_Scanner = new Scanner();
            m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData); 
            
            if (StaticClass.network == "0")
            {
                this.wlanPictureBox.Visible = false;
                this.wlanBPictureBox.Visible = false;
            }
            else
            {
                sec1timer = new System.Windows.Forms.Timer();
                sec1timer.Tick += new EventHandler(OnSec1timerEvent);
                sec1timer.Interval = 1000;
                sec1timer.Enabled = true;
            }

            SCAN_DEVICE_TYPE DVType = m_Scanner.GetDeviceType();
            if (DVType == SCAN_DEVICE_TYPE.SCAN_DEV_LSER)
            {
                this.batteryPictureBox.Visible = false;
                this.batteryBPictureBox.Visible = false;
            }
            else
            {
                sec60timer = new System.Windows.Forms.Timer();
                sec60timer.Tick += new EventHandler(OnSec60timerEvent);
                sec60timer.Interval = 60000;
                sec60timer.Enabled = true;
                // Runs the battery handler once at once, so the gauge is correct on open and not
                // only after the first 60-second tick.
                OnSec60timerEvent(null, null);
            }      

        }

        /// <summary>
        /// Only the designer container is disposed here; the scanner subscription and timers are
        /// handled in BoxGoodsForm_Closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout for a 240x320 client area. The cancel button's Click is wired to
        /// deletePictureBox_Click. Both goods-name boxes get handlers that swallow keys, so they
        /// only display lookup results.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoxGoodsForm));
            this.topPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.savePictureBox = new System.Windows.Forms.PictureBox();
            this.savePanel = new System.Windows.Forms.Panel();
            this.savePaneTitleLabel = new System.Windows.Forms.Label();
            this.savePanelMessageLabel = new System.Windows.Forms.Label();
            this.savePanelProgressBar = new System.Windows.Forms.ProgressBar();
            this.qtyNepumCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.qtyNepumTextBox = new System.Windows.Forms.TextBox();
            this.specLabel = new System.Windows.Forms.Label();
            this.specCapLabel = new System.Windows.Forms.Label();
            this.goodsNameTextBox = new System.Windows.Forms.TextBox();
            this.searchPictureBox = new System.Windows.Forms.PictureBox();
            this.barcodeTextBox = new System.Windows.Forms.TextBox();
            this.goodsNameCapLabel = new System.Windows.Forms.Label();
            this.barcodeCapLabel = new System.Windows.Forms.Label();
            this.boxSearchPictureBox = new System.Windows.Forms.PictureBox();
            this.boxBarcodeTextBox = new System.Windows.Forms.TextBox();
            this.boxBarcodeCapLabel = new System.Windows.Forms.Label();
            this.boxGoodsNameTextBox = new System.Windows.Forms.TextBox();
            this.boxGoodsNameCapLabel = new System.Windows.Forms.Label();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.cautionLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.savePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPictureBox
            // 
            this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
            this.topPictureBox.Location = new System.Drawing.Point(0, 0);
            this.topPictureBox.Name = "topPictureBox";
            this.topPictureBox.Size = new System.Drawing.Size(240, 27);
            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(132, 267);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
            // 
            // savePictureBox
            // 
            this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
            this.savePictureBox.Location = new System.Drawing.Point(22, 267);
            this.savePictureBox.Name = "savePictureBox";
            this.savePictureBox.Size = new System.Drawing.Size(92, 41);
            this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
            // 
            // savePanel
            // 
            this.savePanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 128);
            this.savePanel.Controls.Add(this.savePaneTitleLabel);
            this.savePanel.Controls.Add(this.savePanelMessageLabel);
            this.savePanel.Controls.Add(this.savePanelProgressBar);
            this.savePanel.Location = new System.Drawing.Point(36, 93);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(180, 89);
            this.savePanel.Visible = false;
            // 
            // savePaneTitleLabel
            // 
            this.savePaneTitleLabel.BackColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.savePaneTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.savePaneTitleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.savePaneTitleLabel.ForeColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.savePaneTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.savePaneTitleLabel.Name = "savePaneTitleLabel";
            this.savePaneTitleLabel.Size = new System.Drawing.Size(180, 20);
            this.savePaneTitleLabel.Text = "자료저장";
            this.savePaneTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // savePanelMessageLabel
            // 
            this.savePanelMessageLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.savePanelMessageLabel.ForeColor = System.Drawing.Color.FromArgb(192, 255, 255);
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
            // qtyNepumCapUserControlLabel
            // 
            this.qtyNepumCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
            this.qtyNepumCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(23, 82, 16);
            this.qtyNepumCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.qtyNepumCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(0, 82, 119);
            this.qtyNepumCapUserControlLabel.Location = new System.Drawing.Point(6, 163);
            this.qtyNepumCapUserControlLabel.Name = "qtyNepumCapUserControlLabel";
            this.qtyNepumCapUserControlLabel.Size = new System.Drawing.Size(69, 21);
            this.qtyNepumCapUserControlLabel.TabIndex = 205;
            this.qtyNepumCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.qtyNepumCapUserControlLabel.TextBox = "내품수량";
            this.qtyNepumCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtyNepumCapUserControlLabel.UserText = "내품수량";
            // 
            // qtyNepumTextBox
            // 
            this.qtyNepumTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyNepumTextBox.Location = new System.Drawing.Point(78, 163);
            this.qtyNepumTextBox.MaxLength = 10;
            this.qtyNepumTextBox.Name = "qtyNepumTextBox";
            this.qtyNepumTextBox.Size = new System.Drawing.Size(76, 21);
            this.qtyNepumTextBox.TabIndex = 202;
            this.qtyNepumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtyNepumTextBox_KeyDown);
            this.qtyNepumTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyNepumTextBox_KeyUp);
            this.qtyNepumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtyNepumTextBox_KeyPress);
            // 
            // specLabel
            // 
            this.specLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
            this.specLabel.Location = new System.Drawing.Point(78, 139);
            this.specLabel.Name = "specLabel";
            this.specLabel.Size = new System.Drawing.Size(156, 21);
            // 
            // specCapLabel
            // 
            this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
            this.specCapLabel.ForeColor = System.Drawing.Color.White;
            this.specCapLabel.Location = new System.Drawing.Point(6, 139);
            this.specCapLabel.Name = "specCapLabel";
            this.specCapLabel.Size = new System.Drawing.Size(69, 21);
            this.specCapLabel.Text = "규격";
            this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // goodsNameTextBox
            // 
            this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
            this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.goodsNameTextBox.Location = new System.Drawing.Point(78, 114);
            this.goodsNameTextBox.MaxLength = 14;
            this.goodsNameTextBox.Name = "goodsNameTextBox";
            this.goodsNameTextBox.Size = new System.Drawing.Size(156, 21);
            this.goodsNameTextBox.TabIndex = 201;
            this.goodsNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.boxGoodsNameTextBox_KeyDown);
            this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress_1);
            // 
            // searchPictureBox
            // 
            this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
            this.searchPictureBox.Location = new System.Drawing.Point(186, 88);
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
            this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
            // 
            // barcodeTextBox
            // 
            this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.barcodeTextBox.Location = new System.Drawing.Point(78, 89);
            this.barcodeTextBox.MaxLength = 14;
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.Size = new System.Drawing.Size(107, 21);
            this.barcodeTextBox.TabIndex = 200;
            this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
            this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
            // 
            // goodsNameCapLabel
            // 
            this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
            this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
            this.goodsNameCapLabel.Location = new System.Drawing.Point(6, 114);
            this.goodsNameCapLabel.Name = "goodsNameCapLabel";
            this.goodsNameCapLabel.Size = new System.Drawing.Size(69, 21);
            this.goodsNameCapLabel.Text = "상품명";
            this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // barcodeCapLabel
            // 
            this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
            this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
            this.barcodeCapLabel.Location = new System.Drawing.Point(6, 89);
            this.barcodeCapLabel.Name = "barcodeCapLabel";
            this.barcodeCapLabel.Size = new System.Drawing.Size(69, 21);
            this.barcodeCapLabel.Text = "내품바코드";
            this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // boxSearchPictureBox
            // 
            this.boxSearchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("boxSearchPictureBox.Image")));
            this.boxSearchPictureBox.Location = new System.Drawing.Point(186, 37);
            this.boxSearchPictureBox.Name = "boxSearchPictureBox";
            this.boxSearchPictureBox.Size = new System.Drawing.Size(48, 23);
            this.boxSearchPictureBox.Click += new System.EventHandler(this.boxSearchPictureBox_Click);
            // 
            // boxBarcodeTextBox
            // 
            this.boxBarcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.boxBarcodeTextBox.Location = new System.Drawing.Point(78, 38);
            this.boxBarcodeTextBox.MaxLength = 14;
            this.boxBarcodeTextBox.Name = "boxBarcodeTextBox";
            this.boxBarcodeTextBox.Size = new System.Drawing.Size(107, 21);
            this.boxBarcodeTextBox.TabIndex = 217;
            this.boxBarcodeTextBox.TextChanged += new System.EventHandler(this.boxBarcodeTextBox_TextChanged);
            this.boxBarcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.boxBarcodeTextBox_KeyDown);
            // 
            // boxBarcodeCapLabel
            // 
            this.boxBarcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
            this.boxBarcodeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.boxBarcodeCapLabel.ForeColor = System.Drawing.Color.LightPink;
            this.boxBarcodeCapLabel.Location = new System.Drawing.Point(6, 38);
            this.boxBarcodeCapLabel.Name = "boxBarcodeCapLabel";
            this.boxBarcodeCapLabel.Size = new System.Drawing.Size(69, 21);
            this.boxBarcodeCapLabel.Text = "BOX바코드";
            this.boxBarcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // boxGoodsNameTextBox
            // 
            this.boxGoodsNameTextBox.BackColor = System.Drawing.Color.LightPink;
            this.boxGoodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.boxGoodsNameTextBox.Location = new System.Drawing.Point(78, 64);
            this.boxGoodsNameTextBox.MaxLength = 14;
            this.boxGoodsNameTextBox.Name = "boxGoodsNameTextBox";
            this.boxGoodsNameTextBox.Size = new System.Drawing.Size(156, 21);
            this.boxGoodsNameTextBox.TabIndex = 221;
            this.boxGoodsNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.boxGoodsNameTextBox_KeyDown);
            this.boxGoodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.boxGoodsNameTextBox_KeyPress);
            // 
            // boxGoodsNameCapLabel
            // 
            this.boxGoodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
            this.boxGoodsNameCapLabel.ForeColor = System.Drawing.Color.LightPink;
            this.boxGoodsNameCapLabel.Location = new System.Drawing.Point(6, 64);
            this.boxGoodsNameCapLabel.Name = "boxGoodsNameCapLabel";
            this.boxGoodsNameCapLabel.Size = new System.Drawing.Size(69, 21);
            this.boxGoodsNameCapLabel.Text = "상품명";
            this.boxGoodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // closePictureBox
            // 
            this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
            this.closePictureBox.Location = new System.Drawing.Point(189, 3);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(43, 18);
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // cautionLabel
            // 
            this.cautionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cautionLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cautionLabel.Location = new System.Drawing.Point(21, 307);
            this.cautionLabel.Name = "cautionLabel";
            this.cautionLabel.Size = new System.Drawing.Size(193, 15);
            this.cautionLabel.Text = "저장단추를 눌러야 저장됩니다.";
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.statusLabel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.statusLabel.Location = new System.Drawing.Point(27, 209);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(186, 20);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // BoxGoodsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(231, 248, 248);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.batteryPictureBox);
            this.Controls.Add(this.batteryBPictureBox);
            this.Controls.Add(this.wlanPictureBox);
            this.Controls.Add(this.wlanBPictureBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.closePictureBox);
            this.Controls.Add(this.boxGoodsNameTextBox);
            this.Controls.Add(this.boxGoodsNameCapLabel);
            this.Controls.Add(this.boxSearchPictureBox);
            this.Controls.Add(this.boxBarcodeTextBox);
            this.Controls.Add(this.boxBarcodeCapLabel);
            this.Controls.Add(this.qtyNepumCapUserControlLabel);
            this.Controls.Add(this.qtyNepumTextBox);
            this.Controls.Add(this.specLabel);
            this.Controls.Add(this.specCapLabel);
            this.Controls.Add(this.goodsNameTextBox);
            this.Controls.Add(this.searchPictureBox);
            this.Controls.Add(this.barcodeTextBox);
            this.Controls.Add(this.goodsNameCapLabel);
            this.Controls.Add(this.barcodeCapLabel);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.savePictureBox);
            this.Controls.Add(this.topPictureBox);
            this.Controls.Add(this.savePanel);
            this.Controls.Add(this.cautionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoxGoodsForm";
            this.Text = "BoxGoodsForm";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.BoxGoodsForm_Deactivate);
            this.Load += new System.EventHandler(this.BoxGoodsForm_Load);
            this.Activated += new System.EventHandler(this.BoxGoodsForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BoxGoodsForm_Closing);
            this.savePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        
        /// <summary>
        /// Sets the WLAN bar width (0 to 28 px) from the current access point info.
        /// </summary>
        private void OnSec1timerEvent(Object source, EventArgs e)
        {
            WLANNet.WLAN_STATUS Status = new WLANNet.WLAN_STATUS();
            Wlan.GetCurrentAPInfo(ref Status);

            string strCardState = new string(Status.CardState);
            // An exact match on either card-state text means there is no usable link, so the bar
            // is emptied.
            if (strCardState.CompareTo("NOT INSERTED") == 0 ||
                strCardState.CompareTo("NOT ASSOCIATED") == 0)
            {
                this.wlanPictureBox.Width = 0;
            }
            else
            {
                // Treats 100 + Rssi as a percentage of 28 px, using integer division. For example,
                // Rssi -60 gives 40, and 28*40/100 = 11 px; an Rssi of 0 or above gives the full
                // 28.
                if ((100 + Status.Rssi) < 100)
                    this.wlanPictureBox.Width = 28 * (100 + Status.Rssi) / 100;
                else
                    this.wlanPictureBox.Width = 28;
            }	
                
        }

        /// <summary>
        /// Scales the battery percentage onto the 16 px bar. For example, 45% gives 16*45/100 = 7
        /// px, and 100 or above gives the full width.
        /// </summary>
        private void OnSec60timerEvent(Object source, EventArgs e)
        {
            SystemNet.SystemNet sn = new SystemNet.SystemNet();
            int i = sn.GetBatteryLifePercent();	
            if (i < 100)
                this.batteryPictureBox.Width = 16 * i / 100;
            else
                this.batteryPictureBox.Width = 16;
          
        }

        /// <summary>
        /// Empty scans and scans while scanBool is false are ignored. A scan goes to the inner
        /// barcode only if that box has focus; focus anywhere else, including the quantity box,
        /// makes it a BOX search.
        /// </summary>
        private void OnScanData(object sender, ScannerDataArgs e)
        {
            if (scanBool)
            {
                if (e.ScanData != "")
                {
                    if (barcodeTextBox.Focused)
                    {
                        this.barcodeTextBox.Text = e.ScanData;
                        searchBarcode("GOODS");
                    }
                    else
                    {
                        this.boxBarcodeTextBox.Text = e.ScanData;	
                        searchBarcode("BOX");
                    }	
                }



            }		
        }

        /// <summary>
        /// Re-enables scan handling when this form is back in front.
        /// </summary>
        private void BoxGoodsForm_Activated(object sender, System.EventArgs e)
        {
            scanBool = true;
        }

        /// <summary>
        /// Stops scans from being handled here while another window, such as a dialog, is active.
        /// </summary>
        private void BoxGoodsForm_Deactivate(object sender, System.EventArgs e)
        {
            scanBool = false;
        }

        /// <summary>
        /// Prepares the quantity box and loads the working table before focusing the box barcode.
        /// </summary>
        private void BoxGoodsForm_Load(object sender, System.EventArgs e)
        {
            // The quantity box is made multiline with word wrap off, alongside right alignment of
            // its text.
            this.qtyNepumTextBox.Multiline = true;
            this.qtyNepumTextBox.TextAlign = HorizontalAlignment.Right;
            this.qtyNepumTextBox.WordWrap = false;

            // Modes "0"/"1" take the saved table from FileDB_NEW_BOXGOODS_DataSet. Any returnCode
            // other than "0000" shows the error and closes the form before anything else runs.
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                FileDB_NEW_BOXGOODS_DataSet filedb_dataset = new FileDB_NEW_BOXGOODS_DataSet();
                if (filedb_dataset.returnCode != "0000")
                {
                    basicModul.MsgBox("자료 검색 실패!" + "\n\n" + filedb_dataset.errorMessage);
                    this.Close();
                    return;
                }

                dataSet = filedb_dataset.dataSet;		
                
            }
            else if (StaticClass.network == "2")
            {
                // Mode "2" starts from an empty table; rows are sent per save and cleared, so
                // nothing is loaded. Later code reaches the table by the name listDataTable.
                DataTable dt = new DataTableClass().NewBoxGoodsTable();
                dataSet.Tables.Add(dt);
            }

            boxBarcodeTextBox.Focus();
            boxBarcodeTextBox.SelectAll();
            System.Windows.Forms.Cursor.Current = Cursors.Default;		
        }

        /// <summary>
        /// Detaches the scan handler and stops whichever timers the constructor created. Either
        /// timer may be null, depending on the network mode and device type.
        /// </summary>
        private void BoxGoodsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Removing with a new delegate instance works, because delegates compare equal by
            // target and method.
            m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData);		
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
        /// Asks for confirmation and, in modes "0"/"1" with pending changes, writes the whole
        /// dataSet before closing. The form closes even if the save reports a failure.
        /// </summary>
        private void closeForm()
        {
            DialogResult dlgRes = MessageBox.Show("창을 닫으시겠습니까?" + "\n\n" + "자료보관으로 인해" + "\n" + "몇초 걸릴 수 있습니다." , "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk , MessageBoxDefaultButton.Button1);
            if (dlgRes == DialogResult.Yes)
            {
                // Lets the dismissed message box clear from the screen before the save, which may
                // take a few seconds.
                Application.DoEvents();
                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    if (changeBool)
                    {
                        FileDB_NEW_BOXGOODS_Save filedb_save = new FileDB_NEW_BOXGOODS_Save();
                        filedb_save.boxGoodsForm = this;
                        filedb_save.dataSet = dataSet;
                        filedb_save.Save();
                        if (filedb_save.returnCode != "0000")
                        {
                            basicModul.MsgBox("자료보관 실패!!" + "\n\n" + filedb_save.errorMessage);
                        }
                        else
                        {
                            Common common = new Common();
                            // On a successful save, records a statistic carrying the current row
                            // count of listDataTable.
                            common.SetStatistics("박스상품","",dataSet.Tables["listDataTable"].Rows.Count.ToString());
                        }
                    }
                }
                this.Close();
            }

        }

        /// <summary>
        /// Enter runs a BOX search; Down moves to the inner barcode, and Handled stops the key from
        /// also acting in the box.
        /// </summary>
        private void boxBarcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                searchBarcode("BOX");
            }
            else if (e.KeyCode == Keys.Down)
            {
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter matches both if-blocks. The GOODS search runs first, then focus moves to the
        /// quantity box once the search returns. Up goes back to the box barcode.
        /// </summary>
        private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                searchBarcode("GOODS");
            }

            if (e.KeyCode == Keys.Up)
            {
                boxBarcodeTextBox.Focus();
                boxBarcodeTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                qtyNepumTextBox.Focus();
                qtyNepumTextBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The shared threeComma handlers see every key first. Up jumps straight to the box
        /// barcode, and Enter saves through the same path as the save button.
        /// </summary>
        private void qtyNepumTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Up)
            {
                boxBarcodeTextBox.Focus();
                boxBarcodeTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                saveBoxGoods();
            }
        }

        private void qtyNepumTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            basicModul.threeCommaKeyPress(sender, e);
        }

        private void qtyNepumTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        /// <summary>
        /// Any edit to the box barcode clears the inner barcode and every lookup result, so a
        /// changed box can't be saved with the old inner goods. Clearing barcodeTextBox also fires
        /// its own TextChanged.
        /// </summary>
        private void boxBarcodeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.barcodeTextBox.Text = "";
            initControl();
        }

        /// <summary>
        /// Swallows every key so the box goods name can't be typed over. goodsNameTextBox uses this
        /// handler too.
        /// </summary>
        private void boxGoodsNameTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;	
        }	

        /// <summary>
        /// Blocks typed characters in the box goods name.
        /// </summary>
        private void boxGoodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;	
        }		
        
        private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
			e.Handled = true;	
        }
        
        /// <summary>
        /// Blocks typed characters in the inner goods name.
        /// </summary>
        private void goodsNameTextBox_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;	
        }

        /// <summary>
        /// Editing the inner barcode clears its name, spec and quantity. The empty name then blocks
        /// saveBoxGoods until a new GOODS search runs.
        /// </summary>
        private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.goodsNameTextBox.Text = "";
            this.specLabel.Text = "";
            this.qtyNepumTextBox.Text = "";
        }

        private void boxSearchPictureBox_Click(object sender, System.EventArgs e)
        {
            searchBarcode("BOX");	
        }

        private void searchPictureBox_Click(object sender, System.EventArgs e)
        {
            searchBarcode("GOODS");	
        }

        /// <summary>
        /// Looks up the box code ("BOX") or inner code ("GOODS") and fills the form. It may
        /// recurse: once after the new-goods helper reports a change, and from BOX into GOODS when
        /// the master supplies an inner code.
        /// </summary>
        private void searchBarcode(string gubun)
        {
            // Shows the wait cursor and repaints before the lookup, which blocks the UI thread.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            this.Refresh();
            
            // Cleared first so that any early return or failed lookup leaves saving blocked.
            searchBool = false;
            Sound sound;
            DialogResult dlgRes;

            string str = "";
            if (gubun == "BOX")
            {
                // A BOX search resets everything first, then captures boxBarcode from the text box
                // after initControl has cleared the other fields.
                boxBarcode = "";
                barcode = "";
                this.barcodeTextBox.Text = "";			
                initControl();
                boxBarcode = this.boxBarcodeTextBox.Text;	
                str = boxBarcode;
            }
            else if (gubun == "GOODS")
            {
                barcode = barcodeTextBox.Text;					
                str = barcode;

                // A box code can't be its own inner goods, so the inner entry is cleared and the
                // search stops.
                if (boxBarcodeTextBox.Text == barcodeTextBox.Text)
                {
                    basicModul.MsgBox("박스바코드와 내품바코드가 같을 수 없습니다.");						
                    barcodeTextBox.Text = "";
                    barcode = "";	
                    str = "";
                    barcodeTextBox.Focus();
                    barcodeTextBox.SelectAll();
                    return;
                }
            }	
            
            // Non-numeric input, an empty string included if IsNumeric rejects it, stops the
            // search with a message and focus on the inner barcode.
            if (! basicModul.IsNumeric(str) )
            {
                basicModul.MsgBox("바코드는 숫자로만 입력 가능합니다." + "\n\n" +
                                                    "바코드:" + barcode);						
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();					
            }		
            else
            {
                string returnCode = "";
                string nmGoods = "";
                string cdGoodsT = "";
                int qtyNepum = 0;
                string nmSpec = "";

                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    FileDB_MS_GOODS_Search filedb_search = new FileDB_MS_GOODS_Search(str);
                    returnCode = filedb_search.returnCode;
                    nmGoods = filedb_search.nmGoods;
                    cdGoodsT = filedb_search.cdGoodsT;
                    qtyNepum = filedb_search.qtyNepum;
                    nmSpec = filedb_search.nmSpec;
                }
                else if (StaticClass.network == "2")
                {
                    // onlineDB.MsGoods returns a code and leaves the result in onlineDB.dataTable.
                    // A "0000" with no rows is turned into "" so it takes the same path as not
                    // found.
                    returnCode = onlineDB.MsGoods(str, "");

                    if (returnCode == "0000")
                    {
                        if (onlineDB.dataTable.Rows.Count > 0)
                        { 
                            nmGoods = onlineDB.dataTable.Rows[0]["nmGoods"].ToString() ;
                            cdGoodsT = onlineDB.dataTable.Rows[0]["cdGoodsT"].ToString() ;
                            qtyNepum = basicModul.ToInt(onlineDB.dataTable.Rows[0]["qtyNepum"], 0);
                            nmSpec = onlineDB.dataTable.Rows[0]["nmSpec"].ToString() ;
                        }
                        else
                        {
                            returnCode = "";
                        }
                    }
                }

                // An empty returnCode means the code is not registered; any other value besides
                // "0000" is a failure.
                if (returnCode == "")
                {
                    sound = new Sound("\\Windows\\critical.wav");
                    sound.Play();					
                    // Codes shorter than 4 characters are only marked as unregistered, without
                    // offering registration.
                    if (str.Length < 4)
                    { 
                        this.specLabel.Text = "미등록 상품!!";
                        Cursor.Current = Cursors.Default;
                        if (gubun == "BOX")
                        {
                            boxBarcodeTextBox.Focus();
                        }
                        else if (gubun == "GOODS")
                        {
                            barcodeTextBox.Focus();
                        }
                        return;
                    }


                    // Scans are blocked while the prompt and helper form are open, so a scan can't
                    // start a nested search.
                    scanBool = false;
                    dlgRes = MessageBox.Show("미등록 상품입니다." + "\n\n" + 
                                                            "바코드:" + str + "\n\n" + 
                                                            "신규상품 등록하겠습니까?", "신규상품 등록", MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button2);
                    if (dlgRes == DialogResult.Yes)
                    {
                        InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(str);        
                        
                        // Centers the helper form horizontally near the top. For example, a 240 px
                        // screen and a 200 px form give x = 20.
                        int x = Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width) / 2);
                        int y = 5;
                        inputGoodsHelpForm.Location = new Point(x, y);

                        inputGoodsHelpForm.ShowDialog();
                        scanBool = true;
                        // If the helper reports a change, the same search runs again and re-reads
                        // the code from the text box.
                        if (inputGoodsHelpForm.ChangeBool)
                            this.searchBarcode(gubun);
                        return;
                    }
                    else
                    {
                        scanBool = true;
                    }
                    this.specLabel.Text = "미등록 상품!!";
                    Cursor.Current = Cursors.Default;
                    if (gubun == "BOX")
                    {
                        boxBarcodeTextBox.Focus();
                    }
                    else if (gubun == "GOODS")
                    {
                        barcodeTextBox.Focus();
                    }
                }
                else if (returnCode != "0000")
                {
                    sound = new Sound("\\Windows\\critical.wav");
                    sound.Play();						
                    if (StaticClass.network == "0" || StaticClass.network == "1")
                        this.specLabel.Text = "상품검색실패!!";
                    else if (StaticClass.network == "2")
                        this.specLabel.Text = returnCode;					
                    Cursor.Current = Cursors.Default;
                    if (gubun == "BOX")
                    {
                        boxBarcodeTextBox.Focus();
                        boxBarcodeTextBox.SelectAll();
                    }
                    else if (gubun == "GOODS")
                    {
                        barcodeTextBox.Focus();
                        barcodeTextBox.SelectAll();				
                    }				
                }
                else
                {
                    // For a found box, the local table is checked first. A row there means an
                    // earlier session's pairing, which is loaded for editing and gets gubunStatus
                    // 1.
                    if (gubun == "BOX")
                    {
                        statusLabel.Text = "";
                        gubunStatus = 0;
                        DataRow[] datarow;
                        datarow = dataSet.Tables["listDataTable"].Select(
                            "cdStore = '" + StaticClass.cdStore + "'" +
                            " AND cdBoxGoods = '" + boxBarcode + "'");

                        boxGoodsNameTextBox.Text = nmGoods;
                        if (datarow.Length > 0)
                        {
                            sound = new Sound("\\Windows\\asterisk.wav");
                            sound.Play();
                            gubunStatus = 1;						
                            statusLabel.Text = "신규등록된 박스상품!!";

                            // The barcode text is set before the quantity, because
                            // barcodeTextBox_TextChanged clears the quantity box.
                            barcodeTextBox.Text = datarow[0]["cdGoods"].ToString();
                            goodsNameTextBox.Text = datarow[0]["nmGoods"].ToString();	
                            specLabel.Text = datarow[0]["spec"].ToString();						
                            qtyNepumTextBox.Text = basicModul.ToComma( datarow[0]["qtyNepum"] );

                            qtyNepumTextBox.Focus();
                            qtyNepumTextBox.SelectAll();
                            searchBool = true;
                        }
                        else
                        {
                            // If the goods master already names an inner code with more than 1 per
                            // box, the code and quantity are prefilled and a GOODS search fills
                            // the name and spec. That search leaves the quantity untouched.
                            if (cdGoodsT != "" && qtyNepum > 1)
                            {
                                sound = new Sound("\\Windows\\critical.wav");
                                sound.Play();	
                                gubunStatus = 2;						
                                statusLabel.Text = "기존등록 박스상품!!";

                                barcodeTextBox.Text = cdGoodsT;
                                // Set after barcodeTextBox.Text for the same reason as above; in
                                // the reverse order the recursive setup would lose the quantity.
                                qtyNepumTextBox.Text = basicModul.ToComma(qtyNepum);

                                this.searchBarcode("GOODS");
                                return;
                            }

                            // No pairing is known, so the user must enter the inner barcode next.
                            sound = new Sound("\\Windows\\StartUp.wav");
                            sound.Play();
                            gubunStatus = 0;
                            statusLabel.Text = "미등록 박스상품!!";
                            barcodeTextBox.Focus();
                            barcodeTextBox.SelectAll();
                        }
                    
                    }
                    else if (gubun == "GOODS")
                    {
                        // A GOODS search sets only name and spec, so any prefilled quantity stays,
                        // and then it marks the form ready to save.
                        goodsNameTextBox.Text = nmGoods;	
                        specLabel.Text = nmSpec;						
                        qtyNepumTextBox.Focus();
                        qtyNepumTextBox.SelectAll();
                        searchBool = true;						
                    }
                    Cursor.Current = Cursors.Default;					
                } 
            }
        }  
        
        /// <summary>
        /// Returns the form to its empty starting state after a save or delete. Clearing
        /// boxBarcodeTextBox fires its TextChanged, which runs initControl a second time.
        /// </summary>
        private void resetControl()		
        {
            initControl();
            boxBarcode = "";
            barcode = "";
            boxBarcodeTextBox.Text = "";
            barcodeTextBox.Text = "";
            boxBarcodeTextBox.Focus();
            boxBarcodeTextBox.SelectAll();	
        }

        /// <summary>
        /// Clears the lookup results and flags but not the barcode text boxes or the captured
        /// boxBarcode and barcode values.
        /// </summary>
        private void initControl()
        {
            searchBool = false;
            boxGoodsNameTextBox.Text = "";
            goodsNameTextBox.Text = "";	
            specLabel.Text = "";						
            qtyNepumTextBox.Text = "";
            gubunStatus = 0;
            statusLabel.Text = "";
        }

        private void savePictureBox_Click(object sender, System.EventArgs e)
        {	
            saveBoxGoods();
        }

        /// <summary>
        /// Validates the form, then inserts or updates the row for this store and box, and either
        /// marks the file for saving or sends the table at once.
        /// </summary>
        private void saveBoxGoods()
        {
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                int rows = dataSet.Tables["listDataTable"].Rows.Count;
                // In the file modes, a reminder shows at 2000 rows and then only at each multiple
                // of 200 (2200, 2400...); 2100 shows nothing. The save goes on either way.
                if (rows >= 2000)
                {
                    if (rows % 200 == 0)
                        basicModul.MsgBox("PC로 자료를 옮기십시오." + "\n\n" + "현재 " + basicModul.ToComma(rows) + "건 입니다");
                }

            }


            // The checks run in order: box looked up, inner goods looked up, searchBool set,
            // quantity present. Each failure moves focus to the field to fix.
            if (this.boxGoodsNameTextBox.Text == "")
            {
                basicModul.MsgBox("박스상품조회를 먼저하십시오.");
                boxBarcodeTextBox.Focus();
                boxBarcodeTextBox.SelectAll();						
            }
            else if (this.goodsNameTextBox.Text == "")
            {
                basicModul.MsgBox("상품조회를 먼저하십시오.");
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();						
            }			
            else if (!searchBool)
            {
                basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");				
                barcodeTextBox.Focus();
                barcodeTextBox.SelectAll();							
            }
            else if (this.qtyNepumTextBox.Text == "")
            {
                basicModul.MsgBox("내품수량을 입력하세요");
                qtyNepumTextBox.Focus();
            }
            else
            {
                DialogResult dlgRes = MessageBox.Show("저장하시겠습니까?", "저장확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button1);
                Application.DoEvents();
                if (dlgRes == DialogResult.Yes)
                {
                    DataRow[] row;
                    // At most one row per store and box is kept: an existing row is updated in
                    // place, otherwise a new one is added.
                    row = dataSet.Tables["listDataTable"].Select(
                        "cdStore='" + StaticClass.cdStore + "'" + 
                        " AND cdBoxGoods='" + boxBarcode + "'" );

                    DataRow newRow;
                    if (row.Length == 0)
                    {	
                        newRow = dataSet.Tables["listDataTable"].NewRow();
                        newRow["cdStore"] = StaticClass.cdStore;
                        newRow["cdBoxGoods"] = boxBarcode;
                        newRow["nmBoxGoods"] = boxGoodsNameTextBox.Text;
                        newRow["cdGoods"] = barcode;
                        newRow["nmGoods"] = goodsNameTextBox.Text;
                        newRow["spec"] = specLabel.Text;
                        // Thousands separators are stripped before storing, so "1,200" is stored
                        // as "1200".
                        newRow["qtyNepum"] = qtyNepumTextBox.Text.Replace(",","");
                        newRow["id"] = StaticClass.id;
                        // Timestamp to the minute, for example 202401311530 style digits in
                        // yyyyMMddHHmm order.
                        newRow["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
                        dataSet.Tables["listDataTable"].Rows.Add(newRow);
                    }
                    else
                    {
                        row[0]["cdGoods"] = barcode;
                        row[0]["nmGoods"] = goodsNameTextBox.Text;
                        row[0]["spec"] = specLabel.Text;	
                        row[0]["qtyNepum"] = qtyNepumTextBox.Text.Replace(",","");
                        row[0]["id"] = StaticClass.id;
                        row[0]["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
                    }

                    string returnCode;
                    if (StaticClass.network == "2")
                    {
                        // Mode "2" sends the whole table. On failure it returns with the row still
                        // in the table and the fields intact, so a retry finds that row and
                        // updates it. On success the table is emptied.
                        onlineDB.dataTable = dataSet.Tables["listDataTable"];
                        returnCode = onlineDB.NewBoxGoods("SAVE","");
                        if (returnCode != "0000")
                        {	
                            basicModul.MsgBox(returnCode);					
                            return;
                        }
                        else
                        {
                            dataSet.Tables["listDataTable"].Rows.Clear();
                            changeBool = false;
                        }
                    }
                    else
                        changeBool = true;
                    
                    // Runs only after a confirmed save that did not fail.
                    this.resetControl();
                }				
            }
        }
        
        /// <summary>
        /// Removes a pairing. It needs a box lookup first (gubunStatus not 0), and what it does
        /// depends on the network mode.
        /// </summary>
        private void deletePictureBox_Click(object sender, System.EventArgs e)
        {
            if (gubunStatus == 0)
            {				
                basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");				
            }
            else
            {
                // File modes delete the local row for this store and box, whether gubunStatus is 1
                // or 2. If there is no such row, nothing is deleted.
                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    DataRow[] Row;
                    Row = dataSet.Tables["listDataTable"].Select(
                        "cdStore='" + StaticClass.cdStore + "'" + 
                        " AND cdBoxGoods='" + boxBarcode + "'" );

                    if (Row.Length > 0)
                    {
                        DialogResult dlgRes = MessageBox.Show("내품바코드 : " + goodsNameTextBox.Text + "\n\n" +
                            "삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dlgRes == DialogResult.No)
                            return;

                        // Delete only marks the row as deleted in the DataSet; changeBool has the
                        // file written on close.
                        Row[0].Delete();
                        changeBool = true;
                    }
                    else
                    {
                        MessageBox.Show("삭제불가!!" + "\n\n" + "신규등록 박스상품이 아닙니다.");
                        return;
                    }

                }
                else if (StaticClass.network == "2")
                {
                    // Mode "2" acts only for a box the goods master already pairs (gubunStatus 2).
                    // It sends a row mapping the box code to itself with qtyNepum "1". With
                    // gubunStatus 1, it only resets the form.
                    if (gubunStatus == 2)
                    {
                        DialogResult dlgRes = MessageBox.Show("내품바코드 : " + goodsNameTextBox.Text + "\n\n" +
                            "삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button1);
                        if (dlgRes == DialogResult.No)
                            return;

                        DataRow newRow;
                        newRow = dataSet.Tables["listDataTable"].NewRow();
                        newRow["cdStore"] = StaticClass.cdStore;
                        newRow["cdBoxGoods"] = boxBarcode;
                        newRow["nmBoxGoods"] = boxGoodsNameTextBox.Text;
                        newRow["cdGoods"] = boxBarcode;
                        newRow["nmGoods"] = boxGoodsNameTextBox.Text;
                        newRow["spec"] = specLabel.Text;
                        newRow["qtyNepum"] = "1";
                        newRow["id"] = StaticClass.id;
                        newRow["updateSysDate"] = DateTime.Now.ToString("yyyyMMddHHmm");
                        dataSet.Tables["listDataTable"].Rows.Add(newRow);

                        onlineDB.dataTable = dataSet.Tables["listDataTable"];
                        string returnCode = onlineDB.NewBoxGoods("SAVE","");
                        if (returnCode != "0000")
                        {	
                            basicModul.MsgBox(returnCode);					
                            return;
                        }
                        else
                        {
                            dataSet.Tables["listDataTable"].Rows.Clear();
                        }
                    }

                }

                // Reached after a completed delete, or in mode "2" when no delete was sent;
                // declined prompts and failures return earlier.
                this.resetControl();
            }
        }
    }
}
