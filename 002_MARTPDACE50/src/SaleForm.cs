/*
 * Runs a handheld sale-entry screen that builds a sales slip, a header row plus item rows, from
 * local file-backed tables and saves it through FileDB adapters. The first tab picks customer,
 * slip, date, sale kind and payment; nextPictureBox_Click then loads or creates the slip and sets
 * fixBool, which unlocks scanning on the second tab. searchBarcode prices each scanned item into
 * listDataTable, the shared working copy, while gridData2Control and control2GridData move one row
 * between grid and edit boxes and recompute its amounts. completePictureBox_Click spreads receipt
 * and rounding discounts, writes header and detail, saves, and initialSetting resets the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ScannerNet;
using SystemNet;
using WLANNet;
using vb_ref;
using DataGridCustomColumns;

namespace MART_PDA_CE50
{
  /// <summary>
  /// Full-screen, borderless, top-most form sized 240x320. It owns every piece of slip state
  /// itself, so the order in which the two tabs are used matters more than any single handler.
  /// </summary>
  public class SaleForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.PictureBox topPictureBox;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage basicTabPage;
    private System.Windows.Forms.PictureBox trdSearchPictureBox;
    private System.Windows.Forms.ComboBox paykindComboBox;
    private System.Windows.Forms.TextBox dcReceiptAmtTextBox;
    private System.Windows.Forms.ComboBox trdplComboBox;
    private System.Windows.Forms.ComboBox saleInformationComboBox;
    private System.Windows.Forms.DateTimePicker saleDateTimePicker;
    private System.Windows.Forms.Label paykindLabel;
    private System.Windows.Forms.Label dcReceiptCapAmtLabel;
    private System.Windows.Forms.Label saleAmtCapLabel;
    private System.Windows.Forms.PictureBox cancelPictureBox;
    private System.Windows.Forms.PictureBox nextPictureBox;
    private System.Windows.Forms.Label trdplCapLabel;
    private System.Windows.Forms.Label orderNoCapLabel;
    private System.Windows.Forms.TabPage goodsTabPage;
    private System.Windows.Forms.PictureBox goodsDeletePictureBox;
    private UserControlLabel qtySaleCapUserControlLabel;
    private System.Windows.Forms.TextBox prSaleTextBox;
    private System.Windows.Forms.DataGrid listDataGrid;
    private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
    private System.Windows.Forms.TextBox qtySaleTextBox;
    private System.Windows.Forms.TextBox barcodeTextBox;
    private System.Windows.Forms.TextBox goodsNameTextBox;
    private System.Windows.Forms.Label prSaleCapLabel;
    private System.Windows.Forms.PictureBox goodsAllDeletePictureBox;
    private System.Windows.Forms.PictureBox completePictureBox;
    private System.Windows.Forms.PictureBox previousPictureBox;
    private System.Windows.Forms.Label barcodeCapLabel;
    private System.Windows.Forms.Label goodsNameCapLabel;
    private System.Windows.Forms.PictureBox barcodeSearchPictureBox;
    private System.Windows.Forms.ComboBox saleGubunComboBox;
    private System.Windows.Forms.Label saleGubunLabel;
    private System.Windows.Forms.Label dcSumCapLabel;
    private UserControlLabel specUserControlLabel;
    private UserControlLabel realAmtUserControlLabel;
    private UserControlLabel dsPriceUserControlLabel;
    private System.Windows.Forms.Label dsPriceCapLabel;
    private System.Windows.Forms.Label dcSumAmtLabel;
    private System.Windows.Forms.Label saleAmtLabel;
    private System.Windows.Forms.PictureBox closePictureBox;
    private System.Windows.Forms.Label specCapLabel;
    private System.Windows.Forms.Label saleDateCapLabel;
    private System.Windows.Forms.Label realAmtCapLabel;
    private System.Windows.Forms.PictureBox wlanPictureBox;
    /// <summary>
    /// Barcode reader whose ScannerDataEvent feeds OnScanData. The handler is attached in the
    /// constructor and detached in SaleForm_Closing, so the form stops reacting to scans once it
    /// closes.
    /// </summary>
    private Scanner m_Scanner;
    private System.ComponentModel.IContainer components = null;
    private BasicModul basicModul = new BasicModul();
    private Common common = new Common();
    /// <summary>
    /// Every slip header read at load time. It fills the slip picker, supplies the next free slip
    /// number, and is the dataset written back on save, cancel or delete.
    /// </summary>
    private DataSet newSaleHDataSet = new DataSet();
    /// <summary>
    /// Item rows for the slip being worked on. nextPictureBox_Click replaces the whole set with
    /// whatever the detail adapter loads for the chosen store, date, POS and sequence.
    /// </summary>
    private DataSet newSaleDDataSet = new DataSet();
    /// <summary>
    /// Item code of the row being edited. An empty value tells the text-changed handlers that there
    /// is no current row, so they skip writing back to the grid; goodsControlEnabled clears it.
    /// </summary>
    private string barcode = "";
    private DataTable trdplDataTable;
    /// <summary>
    /// Working copy of the slip's item lines, bound to listDataGrid. SaleForm_Load replaces it with
    /// the table built by NewSaleDTable before SetupTableStyles binds the grid, so the grid never
    /// shows the placeholder created here.
    /// </summary>
    private DataTable listDataTable = new DataTable("listDataTable");
    /// <summary>
    /// Slip kind code: S is a sale, B a return, V a cancelled slip. saleGubunComboBox indexes 0, 1
    /// and 2 map to these codes, and the value is copied into each new item row and the saved
    /// header.
    /// </summary>
    private string dsSale = "S";
    /// <summary>
    /// Customer code parsed from the selected customer entry. It stays empty for the walk-in entry,
    /// and that empty value blocks credit payment in nextPictureBox_Click.
    /// </summary>
    private string cdMember = "";
    /// <summary>
    /// ymdSale, noPos and noSeq together form the slip key. Every Select and Compute against the
    /// header, detail and working tables filters on these three plus the store code.
    /// </summary>
    private string ymdSale = "";
    private string noPos = "";
    private string noSeq = "";
    /// <summary>
    /// True when the slip is being created rather than edited. Saving checks it to choose between
    /// adding a header row and updating the existing one, and the edit-permission check consults it
    /// too.
    /// </summary>
    private bool newSaleBool = false;
    /// <summary>
    /// Allows scans only while the form is active, and is also switched off while the unknown-item
    /// prompt is open, so a scan cannot start a second search during that dialog.
    /// </summary>
    private bool scanBool = true;
    /// <summary>
    /// Set once the first tab's data has been confirmed. It gates scanner input, lets the next
    /// button jump straight to the items tab, and must be true before saving.
    /// </summary>
    private bool fixBool = false;
    private System.Windows.Forms.PictureBox wlanBPictureBox;
    private System.Windows.Forms.PictureBox batteryPictureBox;
    private System.Windows.Forms.PictureBox batteryBPictureBox;
    /// <summary>
    /// Grid row that was highlighted last, so gridData2Control can clear that highlight before
    /// selecting another. The value -1 means nothing is highlighted yet.
    /// </summary>
    private int beforeRowIndex = -1;
    /// <summary>
    /// True while gridData2Control fills the edit boxes from a row. It stops control2GridData from
    /// writing those same values back and recalculating mid-load.
    /// </summary>
    private bool gridChangeBool = false;
    /// <summary>
    /// Promotion headers and promotion details, read once at load and consulted by searchBarcode
    /// whenever a new item has no grade price.
    /// </summary>
    private DataSet spcHDataSet = new DataSet();
    private DataSet spcDDataSet = new DataSet();
    /// <summary>
    /// Shared code table. Kind 01 lists registered POS numbers and kind 05 holds member-type
    /// discount settings, each filtered by store.
    /// </summary>
    private DataTable msCodeDataTable;
    /// <summary>
    /// Base header text of the item-name column. gridData2Control appends the row count to it, and
    /// initialSetting restores it unchanged.
    /// </summary>
    private string orgHeaderText = "상품명";
    private System.Windows.Forms.Timer sec1timer;
    private System.Windows.Forms.Timer sec60timer;
    /// <summary>
    /// Number of detail rows present when the slip was loaded. After a save or delete it is
    /// subtracted from the new row count to adjust the stored statistics total.
    /// </summary>
    private int orgDetailCount = 0;
    WLANNet.WLANNet Wlan = new WLANNet.WLANNet();

    public SaleForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The scanner is created before the timers because OnSec60timerEvent, called at the end of
      // the constructor, asks it for the device type.
      m_Scanner = new Scanner();
      m_Scanner.ScannerDataEvent += new ScannerDataDelegate(OnScanData);

      // A network setting of "0" hides the wireless gauge and never creates the one-second timer,
      // which is why later code checks sec1timer for null.
      if (StaticClass.network == "0")
      {
        wlanPictureBox.Visible = false;
        wlanBPictureBox.Visible = false;
      }
      else
      {
        sec1timer = new System.Windows.Forms.Timer();
        sec1timer.Tick += new EventHandler(OnSec1timerEvent);
        sec1timer.Interval = 1000;
        sec1timer.Enabled = true;
      }

      sec60timer = new System.Windows.Forms.Timer();
      sec60timer.Tick += new EventHandler(OnSec60timerEvent);
      sec60timer.Interval = 60000;
      sec60timer.Enabled = true;
      // Called directly once so the battery gauge is correct at start instead of staying wrong for
      // the first minute.
      OnSec60timerEvent(null, null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleForm));
      this.topPictureBox = new System.Windows.Forms.PictureBox();
      this.topPanel = new System.Windows.Forms.Panel();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.basicTabPage = new System.Windows.Forms.TabPage();
      this.realAmtCapLabel = new System.Windows.Forms.Label();
      this.saleDateCapLabel = new System.Windows.Forms.Label();
      this.saleAmtLabel = new System.Windows.Forms.Label();
      this.dcSumAmtLabel = new System.Windows.Forms.Label();
      this.dsPriceCapLabel = new System.Windows.Forms.Label();
      this.dsPriceUserControlLabel = new DataGridCustomColumns.UserControlLabel();
      this.realAmtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
      this.dcSumCapLabel = new System.Windows.Forms.Label();
      this.saleGubunComboBox = new System.Windows.Forms.ComboBox();
      this.saleGubunLabel = new System.Windows.Forms.Label();
      this.trdSearchPictureBox = new System.Windows.Forms.PictureBox();
      this.paykindComboBox = new System.Windows.Forms.ComboBox();
      this.dcReceiptAmtTextBox = new System.Windows.Forms.TextBox();
      this.trdplComboBox = new System.Windows.Forms.ComboBox();
      this.saleInformationComboBox = new System.Windows.Forms.ComboBox();
      this.saleDateTimePicker = new System.Windows.Forms.DateTimePicker();
      this.paykindLabel = new System.Windows.Forms.Label();
      this.dcReceiptCapAmtLabel = new System.Windows.Forms.Label();
      this.saleAmtCapLabel = new System.Windows.Forms.Label();
      this.cancelPictureBox = new System.Windows.Forms.PictureBox();
      this.nextPictureBox = new System.Windows.Forms.PictureBox();
      this.trdplCapLabel = new System.Windows.Forms.Label();
      this.orderNoCapLabel = new System.Windows.Forms.Label();
      this.goodsTabPage = new System.Windows.Forms.TabPage();
      this.specCapLabel = new System.Windows.Forms.Label();
      this.specUserControlLabel = new DataGridCustomColumns.UserControlLabel();
      this.goodsDeletePictureBox = new System.Windows.Forms.PictureBox();
      this.qtySaleCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
      this.prSaleTextBox = new System.Windows.Forms.TextBox();
      this.listDataGrid = new System.Windows.Forms.DataGrid();
      this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
      this.qtySaleTextBox = new System.Windows.Forms.TextBox();
      this.barcodeTextBox = new System.Windows.Forms.TextBox();
      this.goodsNameTextBox = new System.Windows.Forms.TextBox();
      this.prSaleCapLabel = new System.Windows.Forms.Label();
      this.goodsAllDeletePictureBox = new System.Windows.Forms.PictureBox();
      this.completePictureBox = new System.Windows.Forms.PictureBox();
      this.previousPictureBox = new System.Windows.Forms.PictureBox();
      this.barcodeCapLabel = new System.Windows.Forms.Label();
      this.goodsNameCapLabel = new System.Windows.Forms.Label();
      this.barcodeSearchPictureBox = new System.Windows.Forms.PictureBox();
      this.closePictureBox = new System.Windows.Forms.PictureBox();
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
      this.topPanel.BackColor = System.Drawing.Color.FromArgb(198, 227, 255);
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
      this.basicTabPage.BackColor = System.Drawing.Color.FromArgb(231, 248, 248);
      this.basicTabPage.Controls.Add(this.realAmtCapLabel);
      this.basicTabPage.Controls.Add(this.saleDateCapLabel);
      this.basicTabPage.Controls.Add(this.saleAmtLabel);
      this.basicTabPage.Controls.Add(this.dcSumAmtLabel);
      this.basicTabPage.Controls.Add(this.dsPriceCapLabel);
      this.basicTabPage.Controls.Add(this.dsPriceUserControlLabel);
      this.basicTabPage.Controls.Add(this.realAmtUserControlLabel);
      this.basicTabPage.Controls.Add(this.dcSumCapLabel);
      this.basicTabPage.Controls.Add(this.saleGubunComboBox);
      this.basicTabPage.Controls.Add(this.saleGubunLabel);
      this.basicTabPage.Controls.Add(this.trdSearchPictureBox);
      this.basicTabPage.Controls.Add(this.paykindComboBox);
      this.basicTabPage.Controls.Add(this.dcReceiptAmtTextBox);
      this.basicTabPage.Controls.Add(this.trdplComboBox);
      this.basicTabPage.Controls.Add(this.saleInformationComboBox);
      this.basicTabPage.Controls.Add(this.saleDateTimePicker);
      this.basicTabPage.Controls.Add(this.paykindLabel);
      this.basicTabPage.Controls.Add(this.dcReceiptCapAmtLabel);
      this.basicTabPage.Controls.Add(this.saleAmtCapLabel);
      this.basicTabPage.Controls.Add(this.cancelPictureBox);
      this.basicTabPage.Controls.Add(this.nextPictureBox);
      this.basicTabPage.Controls.Add(this.trdplCapLabel);
      this.basicTabPage.Controls.Add(this.orderNoCapLabel);
      this.basicTabPage.Location = new System.Drawing.Point(4, 23);
      this.basicTabPage.Name = "basicTabPage";
      this.basicTabPage.Size = new System.Drawing.Size(232, 268);
      this.basicTabPage.Text = "판매정보";
      // 
      // realAmtCapLabel
      // 
      this.realAmtCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.realAmtCapLabel.ForeColor = System.Drawing.Color.Aqua;
      this.realAmtCapLabel.Location = new System.Drawing.Point(2, 160);
      this.realAmtCapLabel.Name = "realAmtCapLabel";
      this.realAmtCapLabel.Size = new System.Drawing.Size(54, 21);
      this.realAmtCapLabel.Text = "결제액";
      this.realAmtCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // saleDateCapLabel
      // 
      this.saleDateCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.saleDateCapLabel.ForeColor = System.Drawing.Color.White;
      this.saleDateCapLabel.Location = new System.Drawing.Point(2, 4);
      this.saleDateCapLabel.Name = "saleDateCapLabel";
      this.saleDateCapLabel.Size = new System.Drawing.Size(54, 21);
      this.saleDateCapLabel.Text = "판매일";
      this.saleDateCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // saleAmtLabel
      // 
      this.saleAmtLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
      this.saleAmtLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.saleAmtLabel.Location = new System.Drawing.Point(58, 108);
      this.saleAmtLabel.Name = "saleAmtLabel";
      this.saleAmtLabel.Size = new System.Drawing.Size(83, 21);
      this.saleAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.saleAmtLabel.TextChanged += new System.EventHandler(this.saleAmtLabel_TextChanged);
      // 
      // dcSumAmtLabel
      // 
      this.dcSumAmtLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
      this.dcSumAmtLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.dcSumAmtLabel.Location = new System.Drawing.Point(169, 134);
      this.dcSumAmtLabel.Name = "dcSumAmtLabel";
      this.dcSumAmtLabel.Size = new System.Drawing.Size(60, 21);
      this.dcSumAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.dcSumAmtLabel.TextChanged += new System.EventHandler(this.dcSumAmtLabel_TextChanged);
      // 
      // dsPriceCapLabel
      // 
      this.dsPriceCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.dsPriceCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.dsPriceCapLabel.ForeColor = System.Drawing.Color.White;
      this.dsPriceCapLabel.Location = new System.Drawing.Point(118, 30);
      this.dsPriceCapLabel.Name = "dsPriceCapLabel";
      this.dsPriceCapLabel.Size = new System.Drawing.Size(34, 21);
      this.dsPriceCapLabel.Text = "기준";
      this.dsPriceCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // dsPriceUserControlLabel
      // 
      this.dsPriceUserControlLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
      this.dsPriceUserControlLabel.BorderColor = System.Drawing.Color.Black;
      this.dsPriceUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dsPriceUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
      this.dsPriceUserControlLabel.Location = new System.Drawing.Point(155, 30);
      this.dsPriceUserControlLabel.Name = "dsPriceUserControlLabel";
      this.dsPriceUserControlLabel.Size = new System.Drawing.Size(74, 21);
      this.dsPriceUserControlLabel.TabIndex = 362;
      this.dsPriceUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
      this.dsPriceUserControlLabel.TextBox = "";
      this.dsPriceUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dsPriceUserControlLabel.UserText = "";
      // 
      // realAmtUserControlLabel
      // 
      this.realAmtUserControlLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
      this.realAmtUserControlLabel.BorderColor = System.Drawing.Color.Black;
      this.realAmtUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.realAmtUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
      this.realAmtUserControlLabel.ForeColor = System.Drawing.Color.Blue;
      this.realAmtUserControlLabel.Location = new System.Drawing.Point(58, 160);
      this.realAmtUserControlLabel.Name = "realAmtUserControlLabel";
      this.realAmtUserControlLabel.Size = new System.Drawing.Size(83, 21);
      this.realAmtUserControlLabel.TabIndex = 347;
      this.realAmtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
      this.realAmtUserControlLabel.TextBox = "";
      this.realAmtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
      this.realAmtUserControlLabel.UserText = "";
      // 
      // dcSumCapLabel
      // 
      this.dcSumCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.dcSumCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.dcSumCapLabel.ForeColor = System.Drawing.Color.White;
      this.dcSumCapLabel.Location = new System.Drawing.Point(131, 134);
      this.dcSumCapLabel.Name = "dcSumCapLabel";
      this.dcSumCapLabel.Size = new System.Drawing.Size(34, 21);
      this.dcSumCapLabel.Text = "할인";
      this.dcSumCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // saleGubunComboBox
      // 
      this.saleGubunComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.saleGubunComboBox.Items.Add("판매");
      this.saleGubunComboBox.Items.Add("반품");
      this.saleGubunComboBox.Items.Add("취소");
      this.saleGubunComboBox.Location = new System.Drawing.Point(58, 30);
      this.saleGubunComboBox.Name = "saleGubunComboBox";
      this.saleGubunComboBox.Size = new System.Drawing.Size(58, 21);
      this.saleGubunComboBox.TabIndex = 117;
      this.saleGubunComboBox.SelectedIndexChanged += new System.EventHandler(this.saleGubunComboBox_SelectedIndexChanged);
      // 
      // saleGubunLabel
      // 
      this.saleGubunLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.saleGubunLabel.ForeColor = System.Drawing.Color.White;
      this.saleGubunLabel.Location = new System.Drawing.Point(2, 30);
      this.saleGubunLabel.Name = "saleGubunLabel";
      this.saleGubunLabel.Size = new System.Drawing.Size(54, 21);
      this.saleGubunLabel.Text = "구   분";
      this.saleGubunLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // trdSearchPictureBox
      // 
      this.trdSearchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("trdSearchPictureBox.Image")));
      this.trdSearchPictureBox.Location = new System.Drawing.Point(206, 55);
      this.trdSearchPictureBox.Name = "trdSearchPictureBox";
      this.trdSearchPictureBox.Size = new System.Drawing.Size(23, 23);
      this.trdSearchPictureBox.Click += new System.EventHandler(this.trdSearchPictureBox_Click);
      // 
      // paykindComboBox
      // 
      this.paykindComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.paykindComboBox.Items.Add("외상");
      this.paykindComboBox.Items.Add("현금");
      this.paykindComboBox.Items.Add("카드(단말기)");
      this.paykindComboBox.Items.Add("현금영수증");
      this.paykindComboBox.Location = new System.Drawing.Point(58, 186);
      this.paykindComboBox.Name = "paykindComboBox";
      this.paykindComboBox.Size = new System.Drawing.Size(86, 21);
      this.paykindComboBox.TabIndex = 103;
      // 
      // dcReceiptAmtTextBox
      // 
      this.dcReceiptAmtTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.dcReceiptAmtTextBox.Location = new System.Drawing.Point(58, 134);
      this.dcReceiptAmtTextBox.MaxLength = 10;
      this.dcReceiptAmtTextBox.Name = "dcReceiptAmtTextBox";
      this.dcReceiptAmtTextBox.Size = new System.Drawing.Size(70, 21);
      this.dcReceiptAmtTextBox.TabIndex = 85;
      this.dcReceiptAmtTextBox.TextChanged += new System.EventHandler(this.dcReceiptAmtTextBox_TextChanged);
      this.dcReceiptAmtTextBox.GotFocus += new System.EventHandler(this.dcReceiptAmtTextBox_GotFocus);
      this.dcReceiptAmtTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dcReceiptAmtTextBox_KeyDown);
      this.dcReceiptAmtTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dcReceiptAmtTextBox_KeyUp);
      this.dcReceiptAmtTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dcReceiptAmtTextBox_KeyPress);
      // 
      // trdplComboBox
      // 
      this.trdplComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.trdplComboBox.Location = new System.Drawing.Point(58, 56);
      this.trdplComboBox.Name = "trdplComboBox";
      this.trdplComboBox.Size = new System.Drawing.Size(148, 21);
      this.trdplComboBox.TabIndex = 75;
      this.trdplComboBox.SelectedIndexChanged += new System.EventHandler(this.trdplComboBox_SelectedIndexChanged);
      // 
      // saleInformationComboBox
      // 
      this.saleInformationComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.saleInformationComboBox.Location = new System.Drawing.Point(58, 82);
      this.saleInformationComboBox.Name = "saleInformationComboBox";
      this.saleInformationComboBox.Size = new System.Drawing.Size(171, 21);
      this.saleInformationComboBox.TabIndex = 37;
      this.saleInformationComboBox.SelectedIndexChanged += new System.EventHandler(this.saleInformationComboBox_SelectedIndexChanged);
      // 
      // saleDateTimePicker
      // 
      this.saleDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.saleDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.saleDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.saleDateTimePicker.Location = new System.Drawing.Point(58, 4);
      this.saleDateTimePicker.Name = "saleDateTimePicker";
      this.saleDateTimePicker.Size = new System.Drawing.Size(86, 22);
      this.saleDateTimePicker.TabIndex = 8;
      this.saleDateTimePicker.ValueChanged += new System.EventHandler(this.saleDateTimePicker_ValueChanged);
      // 
      // paykindLabel
      // 
      this.paykindLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.paykindLabel.ForeColor = System.Drawing.Color.Aqua;
      this.paykindLabel.Location = new System.Drawing.Point(2, 186);
      this.paykindLabel.Name = "paykindLabel";
      this.paykindLabel.Size = new System.Drawing.Size(54, 21);
      this.paykindLabel.Text = "결   제";
      this.paykindLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // dcReceiptCapAmtLabel
      // 
      this.dcReceiptCapAmtLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.dcReceiptCapAmtLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.dcReceiptCapAmtLabel.ForeColor = System.Drawing.Color.White;
      this.dcReceiptCapAmtLabel.Location = new System.Drawing.Point(2, 134);
      this.dcReceiptCapAmtLabel.Name = "dcReceiptCapAmtLabel";
      this.dcReceiptCapAmtLabel.Size = new System.Drawing.Size(54, 21);
      this.dcReceiptCapAmtLabel.Text = "영수증DC";
      this.dcReceiptCapAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // saleAmtCapLabel
      // 
      this.saleAmtCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.saleAmtCapLabel.ForeColor = System.Drawing.Color.White;
      this.saleAmtCapLabel.Location = new System.Drawing.Point(2, 108);
      this.saleAmtCapLabel.Name = "saleAmtCapLabel";
      this.saleAmtCapLabel.Size = new System.Drawing.Size(54, 21);
      this.saleAmtCapLabel.Text = "총금액";
      this.saleAmtCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
      this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.trdplCapLabel.ForeColor = System.Drawing.Color.Yellow;
      this.trdplCapLabel.Location = new System.Drawing.Point(2, 56);
      this.trdplCapLabel.Name = "trdplCapLabel";
      this.trdplCapLabel.Size = new System.Drawing.Size(54, 21);
      this.trdplCapLabel.Text = "매출처";
      this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // orderNoCapLabel
      // 
      this.orderNoCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.orderNoCapLabel.ForeColor = System.Drawing.Color.White;
      this.orderNoCapLabel.Location = new System.Drawing.Point(2, 82);
      this.orderNoCapLabel.Name = "orderNoCapLabel";
      this.orderNoCapLabel.Size = new System.Drawing.Size(54, 21);
      this.orderNoCapLabel.Text = "작   업";
      this.orderNoCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // goodsTabPage
      // 
      this.goodsTabPage.BackColor = System.Drawing.Color.FromArgb(231, 248, 248);
      this.goodsTabPage.Controls.Add(this.specCapLabel);
      this.goodsTabPage.Controls.Add(this.specUserControlLabel);
      this.goodsTabPage.Controls.Add(this.goodsDeletePictureBox);
      this.goodsTabPage.Controls.Add(this.qtySaleCapUserControlLabel);
      this.goodsTabPage.Controls.Add(this.prSaleTextBox);
      this.goodsTabPage.Controls.Add(this.listDataGrid);
      this.goodsTabPage.Controls.Add(this.qtySaleTextBox);
      this.goodsTabPage.Controls.Add(this.barcodeTextBox);
      this.goodsTabPage.Controls.Add(this.goodsNameTextBox);
      this.goodsTabPage.Controls.Add(this.prSaleCapLabel);
      this.goodsTabPage.Controls.Add(this.goodsAllDeletePictureBox);
      this.goodsTabPage.Controls.Add(this.completePictureBox);
      this.goodsTabPage.Controls.Add(this.previousPictureBox);
      this.goodsTabPage.Controls.Add(this.barcodeCapLabel);
      this.goodsTabPage.Controls.Add(this.goodsNameCapLabel);
      this.goodsTabPage.Controls.Add(this.barcodeSearchPictureBox);
      this.goodsTabPage.Location = new System.Drawing.Point(4, 23);
      this.goodsTabPage.Name = "goodsTabPage";
      this.goodsTabPage.Size = new System.Drawing.Size(232, 268);
      this.goodsTabPage.Text = "상품정보";
      // 
      // specCapLabel
      // 
      this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.specCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.specCapLabel.ForeColor = System.Drawing.Color.White;
      this.specCapLabel.Location = new System.Drawing.Point(1, 71);
      this.specCapLabel.Name = "specCapLabel";
      this.specCapLabel.Size = new System.Drawing.Size(45, 21);
      this.specCapLabel.Text = "규격";
      this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // specUserControlLabel
      // 
      this.specUserControlLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
      this.specUserControlLabel.BorderColor = System.Drawing.Color.Black;
      this.specUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.specUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
      this.specUserControlLabel.Location = new System.Drawing.Point(48, 71);
      this.specUserControlLabel.Name = "specUserControlLabel";
      this.specUserControlLabel.Size = new System.Drawing.Size(133, 21);
      this.specUserControlLabel.TabIndex = 344;
      this.specUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.specUserControlLabel.TextBox = "";
      this.specUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
      this.specUserControlLabel.UserText = "";
      // 
      // goodsDeletePictureBox
      // 
      this.goodsDeletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("goodsDeletePictureBox.Image")));
      this.goodsDeletePictureBox.Location = new System.Drawing.Point(182, 70);
      this.goodsDeletePictureBox.Name = "goodsDeletePictureBox";
      this.goodsDeletePictureBox.Size = new System.Drawing.Size(48, 23);
      this.goodsDeletePictureBox.Click += new System.EventHandler(this.goodsDeletePictureBox_Click);
      // 
      // qtySaleCapUserControlLabel
      // 
      this.qtySaleCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
      this.qtySaleCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(23, 82, 16);
      this.qtySaleCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
      this.qtySaleCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(0, 82, 119);
      this.qtySaleCapUserControlLabel.Location = new System.Drawing.Point(1, 48);
      this.qtySaleCapUserControlLabel.Name = "qtySaleCapUserControlLabel";
      this.qtySaleCapUserControlLabel.Size = new System.Drawing.Size(45, 21);
      this.qtySaleCapUserControlLabel.TabIndex = 125;
      this.qtySaleCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
      this.qtySaleCapUserControlLabel.TextBox = "수량";
      this.qtySaleCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.qtySaleCapUserControlLabel.UserText = "수량";
      // 
      // prSaleTextBox
      // 
      this.prSaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.prSaleTextBox.Location = new System.Drawing.Point(151, 48);
      this.prSaleTextBox.MaxLength = 10;
      this.prSaleTextBox.Name = "prSaleTextBox";
      this.prSaleTextBox.Size = new System.Drawing.Size(79, 21);
      this.prSaleTextBox.TabIndex = 74;
      this.prSaleTextBox.TextChanged += new System.EventHandler(this.prSaleTextBox_TextChanged);
      this.prSaleTextBox.GotFocus += new System.EventHandler(this.prSaleTextBox_GotFocus);
      this.prSaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyDown);
      this.prSaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyUp);
      this.prSaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleTextBox_KeyPress);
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
      this.listDataGrid.Click += new System.EventHandler(this.listDataGrid_Click);
      // 
      // qtySaleTextBox
      // 
      this.qtySaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.qtySaleTextBox.Location = new System.Drawing.Point(48, 48);
      this.qtySaleTextBox.MaxLength = 8;
      this.qtySaleTextBox.Name = "qtySaleTextBox";
      this.qtySaleTextBox.Size = new System.Drawing.Size(54, 21);
      this.qtySaleTextBox.TabIndex = 68;
      this.qtySaleTextBox.TextChanged += new System.EventHandler(this.qtySaleTextBox_TextChanged);
      this.qtySaleTextBox.GotFocus += new System.EventHandler(this.qtySaleTextBox_GotFocus);
      this.qtySaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtySaleTextBox_KeyDown);
      this.qtySaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtySaleTextBox_KeyUp);
      this.qtySaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtySaleTextBox_KeyPress);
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
      this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
      // 
      // prSaleCapLabel
      // 
      this.prSaleCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.prSaleCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.prSaleCapLabel.ForeColor = System.Drawing.Color.White;
      this.prSaleCapLabel.Location = new System.Drawing.Point(104, 48);
      this.prSaleCapLabel.Name = "prSaleCapLabel";
      this.prSaleCapLabel.Size = new System.Drawing.Size(45, 21);
      this.prSaleCapLabel.Text = "판매가";
      this.prSaleCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
      // barcodeCapLabel
      // 
      this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.barcodeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
      this.barcodeCapLabel.Location = new System.Drawing.Point(1, 2);
      this.barcodeCapLabel.Name = "barcodeCapLabel";
      this.barcodeCapLabel.Size = new System.Drawing.Size(45, 21);
      this.barcodeCapLabel.Text = "바코드";
      this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // goodsNameCapLabel
      // 
      this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
      this.goodsNameCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
      this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
      this.goodsNameCapLabel.Location = new System.Drawing.Point(1, 25);
      this.goodsNameCapLabel.Name = "goodsNameCapLabel";
      this.goodsNameCapLabel.Size = new System.Drawing.Size(45, 21);
      this.goodsNameCapLabel.Text = "상품명";
      this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
      this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
      this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
      this.batteryBPictureBox.Name = "batteryBPictureBox";
      this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
      // 
      // SaleForm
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
      this.Controls.Add(this.closePictureBox);
      this.Controls.Add(this.topPanel);
      this.Controls.Add(this.topPictureBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SaleForm";
      this.Text = "SaleForm";
      this.TopMost = true;
      this.Deactivate += new System.EventHandler(this.SaleForm_Deactivate);
      this.Load += new System.EventHandler(this.SaleForm_Load);
      this.Activated += new System.EventHandler(this.SaleForm_Activated);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.SaleForm_Closing);
      this.topPanel.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.basicTabPage.ResumeLayout(false);
      this.goodsTabPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region [OnSec1timerEvent]
    /// <summary>
    /// Sets the wireless gauge width from the current access-point status. A card that is missing
    /// or not associated shows a zero-width bar; otherwise the width scales 100 + Rssi onto 28
    /// pixels, so Rssi -60 gives 28 * 40 / 100 = 11 with integer division, and an Rssi of 0 or
    /// above gives the full 28.
    /// </summary>
    private void OnSec1timerEvent(object source, EventArgs e)
    {
      WLANNet.WLAN_STATUS wlanStatus;
      wlanStatus = new WLAN_STATUS();
      Wlan.GetCurrentAPInfo(ref wlanStatus);

      String tmp = new String(wlanStatus.CardState);
      if ((tmp.CompareTo("NOT INSERTED") == 0) || (tmp.CompareTo("NOT ASSOCIATED") == 0))
        wlanPictureBox.Width = 0;
      else
      {
        if ((100 + wlanStatus.Rssi) < 100)
          wlanPictureBox.Width = 28 * (100 + wlanStatus.Rssi) / 100;
        else
          wlanPictureBox.Width = 28;
      }
    }
    #endregion
    #region [OnSec60timerEvent]
    /// <summary>
    /// Reads the battery percentage once a minute. The SE955 scanner model reads it through
    /// basicModul.BatteryStatus and other devices through SystemNet. The bar is 16 * percent / 100
    /// pixels wide, so 75 percent gives 12, and any value of 100 or more is held at 16.
    /// </summary>
    private void OnSec60timerEvent(object source, EventArgs e)
    {
      int percent = 0;
      SCAN_DEVICE_TYPE scannerType = m_Scanner.GetDeviceType();

      if (scannerType == SCAN_DEVICE_TYPE.SCANDEVICE_SE955)
      {
        percent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
      }
      else
      {
        SystemNet.SystemNet sysnet = new SystemNet.SystemNet();
        percent = sysnet.GetBatteryLifePercent();
      }
      if (percent < 100)
        batteryPictureBox.Width = 16 * percent / 100;
      else
        batteryPictureBox.Width = 16;
    }
    #endregion
    #region [OnScanData - ScannerDataArgs e]
    private void OnScanData(object sender, ScannerDataArgs e)
    {
      // Scans are ignored until the slip header is fixed, because an item row needs ymdSale, noPos
      // and noSeq. An empty scan is ignored as well.
      if (!fixBool)
        return;
      if (scanBool && e.ScanData != "")
      {
        barcodeTextBox.Text = e.ScanData;
        searchBarcode();
      }
    }
    #endregion
    #region [SaleForm_Activated - EventArgs e]
    private void SaleForm_Activated(object sender, EventArgs e)
    {
      scanBool = true;
    }
    #endregion
    #region [SaleForm_Deactivate - EventArgs e]
    private void SaleForm_Deactivate(object sender, EventArgs e)
    {
      scanBool = false;
    }
    #endregion
    #region [SaleForm_Load - EventArgs e]
    /// <summary>
    /// Loads every local table the screen needs, in order: slip headers, common codes, customers,
    /// promotion headers and promotion details. Any read failure shows the adapter's error and
    /// closes the form, so later code can assume all of them are present. It then builds and binds
    /// the grid and leaves the item controls disabled until a slip is chosen.
    /// </summary>
    private void SaleForm_Load(object sender, System.EventArgs e)
    {
      // Multiline is enabled so the right alignment takes effect on these numeric boxes. WordWrap
      // stays off so they still behave like single-line fields.
      qtySaleTextBox.Multiline = true;
      qtySaleTextBox.TextAlign = HorizontalAlignment.Right;
      qtySaleTextBox.WordWrap = false;

      prSaleTextBox.Multiline = true;
      prSaleTextBox.TextAlign = HorizontalAlignment.Right; ;
      prSaleTextBox.WordWrap = false;

      dcReceiptAmtTextBox.Multiline = true;
      dcReceiptAmtTextBox.TextAlign = HorizontalAlignment.Right; ;
      dcReceiptAmtTextBox.WordWrap = false;

      FileDB_NEW_SALE_H_DataSet newSaleHAdapter = new FileDB_NEW_SALE_H_DataSet();
      if (newSaleHAdapter.returnCode != "0000")
      {
        basicModul.MsgBox("자료 검색 실패!" + "\n\n" + newSaleHAdapter.errorMessage);
        this.Close();
        return;
      }
      newSaleHDataSet = newSaleHAdapter.dataSet;

      FileDB_MS_CODE_DataSet fileDBData = new FileDB_MS_CODE_DataSet();
      if (fileDBData.returnCode != "0000")
      {
        basicModul.MsgBox("공통코드 txt파일을 읽어올 수 없습니다." + fileDBData.errorMessage, "페이지 읽기");
        this.Close();
        return;
      }
      msCodeDataTable = fileDBData.dataSet.Tables["listDataTable"];

      // The device's own POS number must be registered in code kind 01 for this store. Without it
      // the timers are stopped and the form closes, since new slips take noPos from
      // StaticClass.pdaNo.
      DataRow[] findrows = msCodeDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdKind = '01' AND nmCode1 = '" + StaticClass.pdaNo + "'");
      if (!(findrows.Length > 0))
      {
        basicModul.MsgBox("후방에 포스번호[" + StaticClass.pdaNo + "]를 등록되지 않았습니다." + "\n\n" + "등록하신후에 자료송수신을 하신후 사용하세요.");
        if (sec1timer != null)
          sec1timer.Enabled = false;
        sec60timer.Enabled = false;
        this.Close();
        return;
      }

      FileDB_MS_MEMBER_DataSet findbTableData = new FileDB_MS_MEMBER_DataSet();
      if (findbTableData.returnCode != "0000")
      {
        basicModul.MsgBox("매출처 txt파일을 읽어올 수 없습니다." + findbTableData.errorMessage, "페이지 읽기");
        this.Close();
        return;
      }
      trdplDataTable = findbTableData.dataSet.Tables["listDataTable"];
      // The walk-in customer is always item 0. A customer picked through the search form is added
      // as item 1, and trdplComboBox_SelectedIndexChanged relies on this two-entry layout.
      trdplComboBox.Items.Add("비회원 판매");

      FileDB_MS_SPC_H_DataSet spcHAdapter = new FileDB_MS_SPC_H_DataSet();
      if (spcHAdapter.returnCode != "0000")
      {
        basicModul.MsgBox("행사 마스터 txt파일을 읽어올 수 없습니다." + spcHAdapter.errorMessage, "페이지 읽기");
        this.Close();
        return;
      }
      spcHDataSet = spcHAdapter.dataSet;

      FileDB_MS_SPC_D_DataSet spcDAdapter = new FileDB_MS_SPC_D_DataSet();
      if (spcDAdapter.returnCode != "0000")
      {
        basicModul.MsgBox("행사 디테일 txt파일을 읽어올 수 없습니다." + spcDAdapter.errorMessage, "페이지 읽기");
        this.Close();
        return;
      }
      spcDDataSet = spcDAdapter.dataSet;

      listDataTable = new DataTableClass().NewSaleDTable();
      listDataGrid.Font = new Font("굴림체", 9, System.Drawing.FontStyle.Regular);
      listDataGrid.RowHeadersVisible = false;
      listDataGrid.BackColor = System.Drawing.Color.White;
      listDataGrid.ForeColor = System.Drawing.Color.Black;
      listDataGrid.HeaderBackColor = System.Drawing.Color.LightGoldenrodYellow;
      listDataGrid.HeaderForeColor = Color.DarkBlue;

      // Table styles must be set up after listDataTable is replaced, because SetupTableStyles maps
      // the style to that table's name and binds it as the grid source. Selecting sale kind 0 also
      // fires its handler, which sets dsSale to S.
      SetupTableStyles();
      saleGubunComboBox.SelectedIndex = 0;
      goodsControlEnabled(false);
      Cursor.Current = Cursors.Default;
    }
    #endregion
    #region [SetupTableStyles]
    /// <summary>
    /// Defines the grid columns in display order: name, spec, quantity, discounted unit price, base
    /// unit price, discount total, unit and item code. All columns are read-only, since edits go
    /// through the boxes above the grid.
    /// </summary>
    private void SetupTableStyles()
    {
      Color normalColor = Color.WhiteSmoke;

      DataGridCustomTextBoxColumn nmGoodsColumnStyle = new DataGridCustomTextBoxColumn();
      nmGoodsColumnStyle.Owner = listDataGrid;
      nmGoodsColumnStyle.FormatInfo = null;
      nmGoodsColumnStyle.HeaderText = orgHeaderText;
      nmGoodsColumnStyle.MappingName = "nmGoods";
      nmGoodsColumnStyle.Width = 80;
      nmGoodsColumnStyle.Alignment = HorizontalAlignment.Left;
      nmGoodsColumnStyle.AlternatingBackColor = normalColor;
      nmGoodsColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(nmGoodsColumnStyle);

      DataGridCustomTextBoxColumn specColumnStyle = new DataGridCustomTextBoxColumn();
      specColumnStyle.Owner = listDataGrid;
      specColumnStyle.Format = "###,##0";
      specColumnStyle.FormatInfo = null;
      specColumnStyle.HeaderText = "규격";
      specColumnStyle.MappingName = "spec";
      specColumnStyle.NullText = "0";
      specColumnStyle.Width = 57;
      specColumnStyle.Alignment = HorizontalAlignment.Right;
      specColumnStyle.AlternatingBackColor = normalColor;
      specColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(specColumnStyle);

      DataGridCustomTextBoxColumn qtySaleColumnStyle = new DataGridCustomTextBoxColumn();
      qtySaleColumnStyle.Owner = listDataGrid;
      qtySaleColumnStyle.Format = "###,##0";
      qtySaleColumnStyle.FormatInfo = null;
      qtySaleColumnStyle.HeaderText = "수량";
      qtySaleColumnStyle.MappingName = "qtySale";
      qtySaleColumnStyle.NullText = "0";
      qtySaleColumnStyle.Width = 30;
      qtySaleColumnStyle.Alignment = HorizontalAlignment.Right;
      qtySaleColumnStyle.AlternatingBackColor = normalColor;
      qtySaleColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(qtySaleColumnStyle);

      DataGridCustomTextBoxColumn prSaleColumnStyle = new DataGridCustomTextBoxColumn();
      prSaleColumnStyle.Owner = listDataGrid;
      prSaleColumnStyle.Format = "###,##0";
      prSaleColumnStyle.FormatInfo = null;
      prSaleColumnStyle.HeaderText = "판매단가";
      // The column headed as the selling price shows prSaleDc, the price after promotion or member
      // pricing. The base price follows in the next column, mapped to prSale.
      prSaleColumnStyle.MappingName = "prSaleDc";
      prSaleColumnStyle.NullText = "0";
      prSaleColumnStyle.Width = 57;
      prSaleColumnStyle.Alignment = HorizontalAlignment.Right;
      prSaleColumnStyle.AlternatingBackColor = normalColor;
      prSaleColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(prSaleColumnStyle);

      DataGridCustomTextBoxColumn prOriginalColumnStyle = new DataGridCustomTextBoxColumn();
      prOriginalColumnStyle.Owner = listDataGrid;
      prOriginalColumnStyle.Format = "###,##0";
      prOriginalColumnStyle.HeaderText = "기본단가";
      prOriginalColumnStyle.MappingName = "prSale";
      prOriginalColumnStyle.NullText = "0";
      prOriginalColumnStyle.Width = 57;
      prOriginalColumnStyle.Alignment = HorizontalAlignment.Right;
      prOriginalColumnStyle.AlternatingBackColor = normalColor;
      prOriginalColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(prOriginalColumnStyle);

      DataGridCustomTextBoxColumn dcSumColumnStyle = new DataGridCustomTextBoxColumn();
      dcSumColumnStyle.Owner = listDataGrid;
      dcSumColumnStyle.Format = "###,##0";
      dcSumColumnStyle.HeaderText = "할인금액";
      dcSumColumnStyle.MappingName = "dcSum";
      dcSumColumnStyle.NullText = "0";
      dcSumColumnStyle.Width = 57;
      dcSumColumnStyle.Alignment = HorizontalAlignment.Right;
      dcSumColumnStyle.AlternatingBackColor = normalColor;
      dcSumColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(dcSumColumnStyle);

      DataGridCustomTextBoxColumn unitColumnStyle = new DataGridCustomTextBoxColumn();
      unitColumnStyle.Owner = listDataGrid;
      unitColumnStyle.HeaderText = "단위";
      unitColumnStyle.MappingName = "unit";
      unitColumnStyle.NullText = "0";
      unitColumnStyle.Width = 50;
      unitColumnStyle.Alignment = HorizontalAlignment.Left;
      unitColumnStyle.AlternatingBackColor = normalColor;
      unitColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(unitColumnStyle);

      DataGridCustomTextBoxColumn barcodeColumnStyle = new DataGridCustomTextBoxColumn();
      barcodeColumnStyle.Owner = listDataGrid;
      barcodeColumnStyle.HeaderText = "바코드";
      barcodeColumnStyle.MappingName = "cdGoods";
      barcodeColumnStyle.NullText = "0";
      barcodeColumnStyle.Width = 90;
      barcodeColumnStyle.Alignment = HorizontalAlignment.Left;
      barcodeColumnStyle.AlternatingBackColor = normalColor;
      barcodeColumnStyle.ReadOnly = true;
      dataGridTableStyle1.GridColumnStyles.Add(barcodeColumnStyle);

      // The table style only applies when its MappingName equals the bound table's name, so it is
      // set from listDataTable.TableName right before binding.
      dataGridTableStyle1.MappingName = listDataTable.TableName;
      listDataGrid.DataSource = listDataTable;
    }
    #endregion
    #region [SaleForm_Closing - CancelEventArgs e]
    private void SaleForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Removing a newly created delegate works because delegates to the same method on the same
      // object compare equal. This keeps the scanner from calling into a closed form.
      m_Scanner.ScannerDataEvent -= new ScannerDataDelegate(OnScanData);
      if (sec1timer != null)
        sec1timer.Enabled = false;
      sec60timer.Enabled = false;
    }
    #endregion

    #region [closePictureBox_Click - EventArgs e]
    private void closePictureBox_Click(object sender, System.EventArgs e)
    {
      closeForm();
    }
    #endregion
    #region [closeForm()]
    /// <summary>
    /// Asks for confirmation before closing, with a stronger warning when any grid row is not
    /// Unchanged. Rows loaded from an existing slip are accepted on load, so only edits made since
    /// then, or newly added rows, count. The No button is the default.
    /// </summary>
    private void closeForm()
    {
      bool ynChange = false;
      for (int i = 0; i < listDataTable.Rows.Count; i++)
      {
        if (listDataTable.Rows[i].RowState != DataRowState.Unchanged)
        {
          ynChange = true;
          break;
        }
      }

      string msgDesc = "";
      if (ynChange)
        msgDesc = "변경된 내용이 있습니다." + "\n\n" + "저장하지 않고 창을 닫겠습니까?";
      else
        msgDesc = "창을 닫겠습니까?";

      DialogResult msgButton = MessageBox.Show(msgDesc, "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
      if (msgButton == DialogResult.Yes)
        this.Close();
    }
    #endregion

    #region [barcodeTextBox_KeyDown - KeyEventArgs e]
    /// <summary>
    /// Enter looks up the typed code; Down moves to the quantity box. The two are checked
    /// separately, so other keys pass through untouched.
    /// </summary>
    private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
        searchBarcode();

      if (e.KeyCode == Keys.Down)
      {
        qtySaleTextBox.Focus();
        qtySaleTextBox.SelectAll();
        e.Handled = true;
      }
    }
    #endregion
    #region [goodsNameTextBox_KeyPress - KeyEventArgs e]
    /// <summary>
    /// Marks every keystroke as handled, so the name box only displays what a lookup puts in it and
    /// cannot be typed into.
    /// </summary>
    private void goodsNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = true;
    }
    #endregion
    #region [qtyTextBox_KeyDown - KeyEventArgs e]
    /// <summary>
    /// Up returns to the barcode box; Down or Enter moves to the price box unless it is read-only.
    /// The text as it stands after this key-down is kept in Tag, so qtySaleTextBox_KeyUp can
    /// restore it if a large quantity is refused.
    /// </summary>
    private void qtySaleTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyDown(sender, e);

      if (e.KeyCode == Keys.Up)
      {
        barcodeTextBox.Focus();
        barcodeTextBox.SelectAll();
        e.Handled = true;
      }
      else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
      {
        if (!prSaleTextBox.ReadOnly)
        {
          prSaleTextBox.Focus();
          prSaleTextBox.SelectAll();
        }
        e.Handled = true;
      }

      qtySaleTextBox.Tag = qtySaleTextBox.Text;
    }
    #endregion
    #region [qtyTextBox_KeyPress - KeyPressEventArgs e]
    private void qtySaleTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      basicModul.threeCommaKeyPress(sender, e);
    }
    #endregion
    #region [qtyTextBox_KeyUp - KeyEventArgs e]
    private void qtySaleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyUp(sender, e);
      if (basicModul.ToInt(qtySaleTextBox.Text, 0) > StaticClass.alertQty)
      {
        // Asks only when the digit count equals that of StaticClass.alertQty, so the prompt
        // appears once while typing and not on every later key. With alertQty 500, typing "600"
        // prompts, while going on to "6000" does not prompt again. Answering No restores the text
        // saved in Tag.
        if (qtySaleTextBox.Text.Replace(",", "").Length == StaticClass.alertQty.ToString().Length)
        {
          DialogResult resultCheck = MessageBox.Show("수량이 지나치게 큽니다." + "\n" + "수량 : " + qtySaleTextBox.Text + "\n\n" + "입력하시겠습니까?", "수량확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
          if (resultCheck == DialogResult.No)
          {
            qtySaleTextBox.Text = qtySaleTextBox.Tag.ToString();
          }
        }
      }
    }
    #endregion
    #region [prSaleTextBox_KeyDown - KeyEventArgs e]
    /// <summary>
    /// Up goes back to quantity; Down or Enter returns to the barcode box for the next item, which
    /// closes the scan, quantity and price loop.
    /// </summary>
    private void prSaleTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyDown(sender, e);

      if (e.KeyCode == Keys.Up)
      {
        qtySaleTextBox.Focus();
        qtySaleTextBox.SelectAll();
        e.Handled = true;
      }
      else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
      {
        barcodeTextBox.Focus();
        barcodeTextBox.SelectAll();
        e.Handled = true;
      }
    }
    #endregion
    #region [prSaleTextBox_KeyPress - KeyPressEventArgs e]
    private void prSaleTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      basicModul.threeCommaKeyPress(sender, e);
    }
    #endregion
    #region [prSaleTextBox_KeyUp - KeyEventArgs e]
    private void prSaleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyUp(sender, e);
    }
    #endregion

    #region [barcodeTextBox_GotFocus - EventArgs e]
    private void barcodeTextBox_GotFocus(object sender, System.EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      textBox.SelectAll();
    }
    #endregion
    #region [qtySaleTextBox_GotFocus - EventArgs e]
    private void qtySaleTextBox_GotFocus(object sender, System.EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      textBox.SelectAll();
    }
    #endregion
    #region [prSaleTextBox_GotFocus - EventArgs e]
    private void prSaleTextBox_GotFocus(object sender, System.EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      textBox.SelectAll();
    }
    #endregion

    #region [searchPictureBox_Click - EventArgs e]
    private void searchPictureBox_Click(object sender, System.EventArgs e)
    {
      searchBarcode();
    }
    #endregion
    #region [searchBarcode - 상품찾기 버튼]
    /// <summary>
    /// Turns the barcode box text into a grid row. The code must be numeric. Unknown codes may open
    /// the new-item form; linked codes are replaced by their target; known codes already on the
    /// slip may reuse the existing row, depending on StaticClass.saleGoodsDup. Otherwise a new row
    /// is priced and appended with quantity 1. The price box is then locked or unlocked by the
    /// item's fixed-price flag.
    /// </summary>
    private void searchBarcode()
    {
      barcode = barcodeTextBox.Text;
      if (!basicModul.IsNumeric(barcode))
      {
        basicModul.MsgBox("바코드는 숫자로만 입력 가능합니다." + "\n\n" + "바코드:" + barcode);
        barcodeTextBox.Focus();
        barcodeTextBox.SelectAll();
        return;
      }

      Sound beep;
      FileDB_MS_GOODS_Search searchGoodsAdapter = new FileDB_MS_GOODS_Search(barcode);
      // An empty return code from the item search means the code was not found; a non-empty code
      // other than "0000" is treated further down as a search failure. Codes shorter than four
      // digits only show a message and never offer registration.
      if (searchGoodsAdapter.returnCode == "")
      {
        beep = new Sound(@"\Windows\critical.wav");
        beep.Play();
        if (barcode.Length < 4)
          basicModul.MsgBox("바코드는 최소 4자리" + "\n" + "이상이어야 합니다." + "\n\n" + "바코드:" + barcode);
        else
        {
          // Scanning is suspended while the registration prompt and form are open. If the new-item
          // form reports a change, the search runs again so the newly registered item is added
          // straight away.
          scanBool = false;
          DialogResult msgButton = MessageBox.Show("미등록 상품입니다." + "\n\n" + "바코드:" + barcode + "\n\n" + "신규상품 등록하겠습니까?", "신규상품 등록", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
          if (msgButton == DialogResult.Yes)
          {
            InputGoodsHelpForm inputForm = new InputGoodsHelpForm(barcode);
            int x = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - inputForm.Size.Width) / 2);
            int y = 5;
            inputForm.Location = new Point(x, y);
            inputForm.ShowDialog();
            scanBool = true;
            if (inputForm.ChangeBool)
              searchBarcode();
            return;
          }
          scanBool = true;
        }
        // After a failed lookup the barcode box is restored to the current grid row's code, so the
        // visible code matches the row the other edit boxes show.
        if (listDataGrid.CurrentRowIndex >= 0)
          barcodeTextBox.Text = listDataTable.Rows[listDataGrid.CurrentRowIndex]["cdGoods"].ToString();
        barcodeTextBox.Focus();
        return;
      }

      // Linked items are sold under their linked code. Both the field and the box are switched to
      // it, so the duplicate check, promotion lookup and new row all use the linked code.
      if (searchGoodsAdapter.ynLink == "Y" && searchGoodsAdapter.cdGoodsL != "")
      {
        barcode = searchGoodsAdapter.cdGoodsL;
        barcodeTextBox.Text = searchGoodsAdapter.cdGoodsL;
      }

      int gridRowCount = 0;
      string ynPriceFix_table = "";
      // With saleGoodsDup set to 1 or 2, scanning an item already on the slip selects its existing
      // row instead of adding another. Setting 2 also adds 1 to its quantity, and other settings
      // always append a new row.
      if (StaticClass.saleGoodsDup == 1 || StaticClass.saleGoodsDup == 2)
      {
        DataRow[] findrows = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "' AND cdGoods = '" + barcode + "'");
        if (findrows.Length > 0)
        {
          gridRowCount = basicModul.ToInt(findrows[0]["seq"]);
          ynPriceFix_table = findrows[0]["ynPriceFix"].ToString();
        }
      }

      if (gridRowCount > 0)
      {
        // Row position is taken as seq - 1. This holds because new rows get MAX(seq) + 1 and
        // goodsDeletePictureBox_Click renumbers seq from 1 after every delete.
        int gridRowNo = basicModul.ToInt(gridRowCount, 0) - 1;
        gridData2Control(gridRowNo);
        if (StaticClass.saleGoodsDup == 2)
          qtySaleTextBox.Text = basicModul.ToComma(basicModul.ToInt(qtySaleTextBox.Text, 0) + 1);
      }
      else
      {
        if (searchGoodsAdapter.returnCode != "0000")
        {
          beep = new Sound(@"\Windows\critical.wav");
          beep.Play();
          basicModul.MsgBox("상품검색실패" + "\n\n" + searchGoodsAdapter.errorMessage);
          if (listDataGrid.CurrentRowIndex >= 0)
            barcodeTextBox.Text = listDataTable.Rows[listDataGrid.CurrentRowIndex]["cdGoods"].ToString();
          barcodeTextBox.Focus();
          barcodeTextBox.SelectAll();
          return;
        }

        goodsNameTextBox.Text = searchGoodsAdapter.nmGoods;
        ynPriceFix_table = searchGoodsAdapter.ynPriceFix;
        beep = new Sound(@"\Windows\StartUp.wav");
        beep.Play();

        decimal prBuy = 0;
        decimal prSale = 0;
        decimal prSaleOriginal = 0;
        decimal prPromotion = 0;
        decimal orgPrice = 0;

        string spc_noSpc = "";
        bool spcBool = false;
        // The customer's pricing rule lives in the tag as "class|credit flag|value". Class 0
        // carries a member discount rate in percent and class 1 a price grade. An empty tag splits
        // into one part, so defaults apply: no grade, no rate.
        string[] ArrayData = dsPriceUserControlLabel.Tag.ToString().Split('|');
        string dsDsPrice = "";
        string ynDcPrice = "N";
        string nmDsPrice = "";
        decimal rtPrice = 0;
        if (ArrayData.Length == 3)
        {
          dsDsPrice = ArrayData[0];
          ynDcPrice = ArrayData[1];
          if (dsDsPrice == "0")
            rtPrice = basicModul.ToDecimal(ArrayData[2], 0);
          else if (dsDsPrice == "1")
            nmDsPrice = ArrayData[2];
        }

        // Grade pricing: values 1 to 5 select the matching per-customer price tier and 9 the last
        // selling price. The grade price then becomes both the base price and the discounted
        // price, and it blocks promotion and member-rate pricing. Grade 0 falls back to the item's
        // normal price and lets promotions apply.
        if (dsDsPrice == "1")
        {

          if (nmDsPrice == "1")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSaleTrd1, 0);
          else if (nmDsPrice == "2")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSaleTrd2, 0);
          else if (nmDsPrice == "3")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSaleTrd3, 0);
          else if (nmDsPrice == "4")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSaleTrd4, 0);
          else if (nmDsPrice == "5")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSaleTrd5, 0);
          else if (nmDsPrice == "9")
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.lastPrSale, 0);

          prBuy = basicModul.ToDecimal(searchGoodsAdapter.prBuy, 0);
          prPromotion = prSaleOriginal;
          spcBool = true;

          if (nmDsPrice == "0")
          {
            prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSale, 0);
            prBuy = 0;
            prPromotion = 0;
            spcBool = false;
          }
        }
        else
          prSaleOriginal = basicModul.ToDecimal(searchGoodsAdapter.prSale, 0);

        //프로모션
        if (!spcBool)
        {
          string nowDate = System.DateTime.Today.ToString("yyyyMMdd");

          // Uses the first promotion active today for this store, ordered by kind ascending and
          // skipping kind 2. Kind 0 holds fixed prices per item code; kinds 1 and 3 hold
          // percentage rates keyed by the item's class code or supplier code. Example: price 10000
          // with rtSale 10 gives a promotion price of 9000.
          DataRow[] findrows = spcHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND dsSpc <> '2' AND dtFrom <= '" + nowDate + "' AND dtTo >= '" + nowDate + "'", "dsSpc ASC");
          if (findrows.Length > 0)
          {
            string ds_spc = findrows[0]["dsSpc"].ToString();
            spc_noSpc = findrows[0]["noSpc"].ToString();
            if (ds_spc == "0")
            {
              DataRow[] findrows2 = spcDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND dsSpc = '" + ds_spc + "' AND noSpc = '" + spc_noSpc + "' AND cdGoods = '" + barcode + "'");
              if (findrows2.Length > 0)
              {
                prBuy = basicModul.ToDecimal(findrows2[0]["prBuy"], 0);
                prPromotion = basicModul.ToDecimal(findrows2[0]["prSale"], 0);
                spcBool = true;
              }
              else
                spcBool = false;
            }
            else if (ds_spc == "1" || ds_spc == "3")
            {
              string cdGoods = "";
              if (ds_spc == "1")
                cdGoods = searchGoodsAdapter.cdClass;
              else
                cdGoods = searchGoodsAdapter.cdTrdpl;

              DataRow[] findrows2 = spcDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND dsSpc = '" + ds_spc + "' AND noSpc = '" + spc_noSpc + "' AND cdGoods = '" + cdGoods + "'");
              if (findrows2.Length > 0)
              {
                prBuy = basicModul.ToDecimal(basicModul.ToDecimal(searchGoodsAdapter.prBuy) * (1 - basicModul.ToDecimal(findrows2[0]["rtBuy"]) / 100), 0, 2);
                prPromotion = basicModul.ToDecimal(basicModul.ToDecimal(searchGoodsAdapter.prSale) * (1 - basicModul.ToDecimal(findrows2[0]["rtSale"]) / 100), 0, 2);
                spcBool = true;
              }
              else
                spcBool = false;
            }
            else
              spcBool = false;
          }
          else
            spcBool = false;
        }

        //회원매출액
        if (dsDsPrice == "0" && !spcBool)
        {
          // Member-rate pricing applies only to class-0 customers with a non-zero rate, when the
          // item allows discounts and no promotion matched. A 2000 price at 5 percent gives 1900,
          // and noSpc stays empty, so control2GridData books the difference as a member discount.
          if (searchGoodsAdapter.ynDc == "Y" && rtPrice != 0)
          {
            prBuy = basicModul.ToDecimal(searchGoodsAdapter.prBuy, 0);
            prPromotion = basicModul.ToDecimal(basicModul.ToDecimal(searchGoodsAdapter.prSale) * (1 - (rtPrice / 100)), 0);
            spc_noSpc = "";
            spcBool = true;
          }
          else
            spcBool = false;
        }

        // With no grade, promotion or member price, the discounted price equals the normal price
        // and no promotion number is stored, which means no discount for the row.
        if (!spcBool)
        {
          prBuy = basicModul.ToDecimal(searchGoodsAdapter.prBuy,0);
          prPromotion = basicModul.ToDecimal(searchGoodsAdapter.prSale,0);
          spc_noSpc = "";
        }

        // A missing purchase price is estimated from the margin rate: a base price of 1000 with a
        // prSaleProfit of 20 gives 1000 * 0.8 = 800.
        if (prBuy == new decimal(0))
          prBuy = basicModul.ToDecimal(basicModul.ToDecimal(prSaleOriginal, 0) * (decimal)(1 - basicModul.ToDecimal(searchGoodsAdapter.prSaleProfit) / 100), 0);

        // prBuyOrg keeps the item's own purchase price, or the margin estimate when none exists.
        // prSaleTextBox_TextChanged restores prBuy from it once the user overrides the price.
        orgPrice = basicModul.ToDecimal(searchGoodsAdapter.prBuy, 0);
        if (orgPrice == new decimal(0))
          orgPrice = basicModul.ToDecimal(basicModul.ToDecimal(prSaleOriginal, 0) * (decimal)(1 - basicModul.ToDecimal(searchGoodsAdapter.prSaleProfit) / 100), 0);

        // The next line number is the highest seq on this slip plus one. With no rows, MAX yields
        // DBNull, which ToInt turns into 0, so the first row gets seq 1.
        gridRowCount = basicModul.ToInt(listDataTable.Compute("MAX(seq)", "cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'"), 0);
        gridRowCount = gridRowCount + 1;
        DataRow newRow = listDataTable.NewRow();
        newRow["cdStore"] = StaticClass.cdStore;
        newRow["ymdSale"] = ymdSale;
        newRow["noPos"] = noPos;
        newRow["noSeq"] = noSeq;
        newRow["seq"] = gridRowCount;
        newRow["dsSale"] = dsSale;
        newRow["cdGoods"] = barcode;
        newRow["nmGoods"] = goodsNameTextBox.Text;
        newRow["spec"] = searchGoodsAdapter.nmSpec;
        newRow["qtySale"] = 0;
        newRow["prSale"] = prSaleOriginal;
        newRow["prSaleDc"] = prPromotion;
        newRow["prBuy"] = prBuy;
        newRow["prBuyOrg"] = orgPrice;
        newRow["amtSale"] = 0;
        newRow["amtBuy"] = 0;
        newRow["dcGoods"] = 0;
        newRow["dcSpc"] = 0;
        newRow["dcMember"] = 0;
        newRow["dcSum"] = 0;
        newRow["dcCut"] = 0;
        newRow["dcReceipt"] = 0;
        newRow["dcTot"] = 0;
        newRow["unit"] = searchGoodsAdapter.nmUnit;
        newRow["dsTax"] = searchGoodsAdapter.dsTax;
        newRow["amtVat"] = 0;
        newRow["prBottle"] = searchGoodsAdapter.prBottle;
        newRow["amtBottle"] = 0;
        newRow["cdPosition"] = searchGoodsAdapter.cdPosition;
        newRow["noSpc"] = spc_noSpc;
        newRow["qtySpc"] = 0;
        newRow["ynDc"] = searchGoodsAdapter.ynDc;
        newRow["ynPriceFix"] = searchGoodsAdapter.ynPriceFix;
        newRow["dsGoods"] = searchGoodsAdapter.dsGoods;
        // The row is added with quantity 0 and zero amounts. Setting the quantity box to "1" below
        // fires qtySaleTextBox_TextChanged, and control2GridData then computes the amounts and
        // discounts for one unit.
        listDataTable.Rows.Add(newRow);

        gridData2Control(listDataTable.Rows.Count - 1);
        qtySaleTextBox.Text = "1";
        qtySaleTextBox.SelectAll();
        qtySaleTextBox.Focus();
      }

      // A fixed-price item keeps its price box disabled unless the third character of
      // StaticClass.empWork is something other than "0", which lets that user still change the
      // price.
      if (ynPriceFix_table == "Y" && basicModul.ToSubstring(StaticClass.empWork, 2, 1) == "0")
        prSaleTextBox.Enabled = false;
      else
        prSaleTextBox.Enabled = true;
    }
    #endregion

    #region [listDataGrid_CurrentCellChanged - EventArgs e]
    /// <summary>
    /// Clicks, double-clicks and cell moves all reload the row into the edit boxes, except when the
    /// current column is mapped to prSale, the base-price column.
    /// </summary>
    private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e)
    {
      if (listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")
        gridData2Control(listDataGrid.CurrentRowIndex);
    }
    #endregion
    #region [listDataGrid_DoubleClick - EventArgs e]
    private void listDataGrid_DoubleClick(object sender, System.EventArgs e)
    {
      if (listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")
        gridData2Control(listDataGrid.CurrentRowIndex);
    }
    #endregion
    #region [listDataGrid_Click - EventArgs e]
    private void listDataGrid_Click(object sender, System.EventArgs e)
    {
      if (listDataGrid.TableStyles[0].GridColumnStyles[listDataGrid.CurrentCell.ColumnNumber].MappingName != "prSale")
        gridData2Control(listDataGrid.CurrentRowIndex);
    }
    #endregion
    #region [qtySaleTextBox_TextChanged - EventArgs e]
    /// <summary>
    /// Writes quantity edits back only while a row is current; the empty barcode during resets
    /// keeps clearing the box from touching the table.
    /// </summary>
    private void qtySaleTextBox_TextChanged(object sender, System.EventArgs e)
    {
      if (barcode != "")
        control2GridData();
    }
    #endregion
    #region [prSaleTextBox_TextChanged - EventArgs e]
    /// <summary>
    /// A typed price that differs from the row's discounted price replaces the base price too and
    /// drops every discount and the promotion link, so the typed price is sold as is. The purchase
    /// price goes back to prBuyOrg before control2GridData recalculates the amounts.
    /// </summary>
    private void prSaleTextBox_TextChanged(object sender, System.EventArgs e)
    {
      if (barcode != "" && basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSaleDc"], 0) != basicModul.ToDecimal(prSaleTextBox.Text, 0))
      {
        decimal prSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
        decimal prBuy = basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuyOrg"], 0);
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSale"] = prSale;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuy"] = prBuy;

        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcSpc"] = 0;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcGoods"] = 0;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcMember"] = 0;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"] = "";

        control2GridData();
      }
    }
    #endregion

    #region [dcReceiptAmtTextBox_TextChanged - EventArgs e]
    /// <summary>
    /// The receipt discount may not exceed sale total minus item discounts. With a total of 10000
    /// and discounts of 1000, entering 9500 is refused and the last accepted value in Tag is
    /// restored. Accepted values are stored in Tag, and the payable amount is refreshed.
    /// </summary>
    private void dcReceiptAmtTextBox_TextChanged(object sender, System.EventArgs e)
    {
      int dc_receipt_amt = basicModul.ToInt(dcReceiptAmtTextBox.Text, 0);
      int sale_amt = basicModul.ToInt(saleAmtLabel.Text, 0);
      int dc_sumAmt = basicModul.ToInt(dcSumAmtLabel.Text, 0);

      if (dc_receipt_amt > 0)
      {
        if (dc_receipt_amt > (sale_amt - dc_sumAmt))
        {
          basicModul.MsgBox("영수증 할인액(" + dcReceiptAmtTextBox.Text + ")이 지나치게 높습니다." + "\n\n" + "실수령액이 0원 이하가 됩니다.");
          dcReceiptAmtTextBox.Text = basicModul.ToString(dcReceiptAmtTextBox.Tag, "");
          dcReceiptAmtTextBox.SelectAll();
          dcReceiptAmtTextBox.Focus();
          return;
        }
        dcReceiptAmtTextBox.Tag = dcReceiptAmtTextBox.Text;
      }
      setRealAmt();
    }
    #endregion

    #region [gridData2Control(int currentRowIndex)]
    /// <summary>
    /// Loads one grid row into the edit boxes and refreshes the totals. It clears the old
    /// highlight, using the last row if the old index is now past the end after a delete, then
    /// selects the new row. gridChangeBool is raised around the box updates so their TextChanged
    /// handlers do not write back, and the column header shows the row count.
    /// </summary>
    private void gridData2Control(int currentRowIndex)
    {
      listDataGrid.Focus();
      if (beforeRowIndex >= 0 && listDataTable.Rows.Count > 0)
      {
        if (beforeRowIndex < listDataTable.Rows.Count)
          this.listDataGrid.UnSelect(beforeRowIndex);
        else
          this.listDataGrid.UnSelect(listDataTable.Rows.Count - 1);
      }

      if (listDataTable.Rows.Count > 0)
      {
        listDataGrid.CurrentRowIndex = currentRowIndex;
        listDataGrid.Select(listDataGrid.CurrentRowIndex);
        gridChangeBool = true;
        barcode = listDataTable.Rows[currentRowIndex]["cdGoods"].ToString();
        barcodeTextBox.Text = barcode;
        goodsNameTextBox.Text = listDataTable.Rows[currentRowIndex]["nmGoods"].ToString();
        qtySaleTextBox.Text = basicModul.ToComma(listDataTable.Rows[currentRowIndex]["qtySale"].ToString());
        prSaleTextBox.Text = basicModul.ToComma(listDataTable.Rows[currentRowIndex]["prSaleDc"].ToString());
        specUserControlLabel.UserText = listDataTable.Rows[currentRowIndex]["spec"].ToString();
        gridChangeBool = false;

        // The totals labels are recomputed from the whole table, and their TextChanged handlers in
        // turn refresh the payable amount through setRealAmt.
        saleAmtLabel.Text = basicModul.ToComma(listDataTable.Compute("SUM(amtSale)", "").ToString());
        int sum_dcSum = basicModul.ToInt(listDataTable.Compute("SUM(dcSum)", ""), 0);
        dcSumAmtLabel.Text = basicModul.ToComma(sum_dcSum);

        beforeRowIndex = listDataGrid.CurrentRowIndex;
      }
      int nRow = listDataTable.Rows.Count;
      listDataGrid.TableStyles[0].GridColumnStyles["nmGoods"].HeaderText = orgHeaderText + " " + basicModul.ToComma(nRow);

      // Focus goes to quantity when there are rows, so a scanned item can be counted at once; on
      // an empty table it goes back to the barcode box.
      if (listDataTable.Rows.Count > 0)
      {
        qtySaleTextBox.Focus();
        qtySaleTextBox.SelectAll();
      }
      else
      {
        barcodeTextBox.Focus();
        barcodeTextBox.SelectAll();
      }
    }
    #endregion
    #region [control2GridData()]
    /// <summary>
    /// Recomputes the current row from the boxes. amtSale is quantity times the base price, so
    /// discounts appear separately: with quantity 3, base 1000 and discounted 900 under a
    /// promotion, amtSale is 3000 and dcSpc is 300. Without a promotion, a member rate of 5 gives
    /// dcMember = 3 * 50 = 150. The existing dcGoods, dcCut and dcReceipt values are kept and added
    /// into dcSum and dcTot.
    /// </summary>
    private void control2GridData()
    {
      if (!gridChangeBool)
      {
        int qtySale = basicModul.ToInt(qtySaleTextBox.Text, 0);
        decimal prSale_D = basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSale"], 0);
        decimal prSaleDc = basicModul.ToDecimal(prSaleTextBox.Text, 0);
        decimal prBuy_D = basicModul.ToDecimal(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBuy"], 0);
        int amt_sale;
        int amt_buy;

        listDataTable.Rows[listDataGrid.CurrentRowIndex]["qtySale"] = qtySale;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["prSaleDc"] = prSaleDc;
        // Purchase amount uses prBuy, which may be a promotion or estimated purchase price, and
        // bottle deposits are quantity times prBottle.
        amt_sale = basicModul.ToInt((qtySale * prSale_D),0);
        amt_buy = basicModul.ToInt((qtySale * prBuy_D), 0);
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["amtSale"] = amt_sale;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["amtBuy"] = amt_buy;

        int prBottle = basicModul.ToInt(listDataTable.Rows[listDataGrid.CurrentRowIndex]["prBottle"], 0);
        int amtBottle = (qtySale * prBottle);
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["amtBottle"] = amtBottle;

        int qtySpc = 0;
        int dcSpc = 0;
        int dcGoods = 0;
        int dcMember = 0;
        int dcSum = 0;
        int dcCut = 0;
        int dcReceipt = 0;
        int dcTot = 0;

        string[] ArrayData = dsPriceUserControlLabel.Tag.ToString().Split('|');
        string dsDsPrice = "";
        string ynDcPrice = "N";
        string nmDsPrice = "";
        decimal rtPrice = 0;
        if (ArrayData.Length == 3)
        {
          dsDsPrice = ArrayData[0];
          ynDcPrice = ArrayData[1];
          if (dsDsPrice == "0")
            rtPrice = basicModul.ToDecimal(ArrayData[2], 0);
          else if (dsDsPrice == "1")
            nmDsPrice = ArrayData[2];
        }

        // A non-zero item discount takes priority: the promotion link is cleared and both
        // promotion and member discounts are zeroed for the row.
        dcGoods = basicModul.ToInt(listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcGoods"]);
        if (dcGoods != 0)
        {
          listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"] = "";
          qtySpc = 0;
          dcSpc = 0;
          dcMember = 0;
        }
        else
        {
          if (listDataTable.Rows[listDataGrid.CurrentRowIndex]["noSpc"].ToString() != "")
          {
            qtySpc = qtySale;
            dcSpc = qtySale * basicModul.ToInt(prSale_D - prSaleDc, 0);
            dcMember = 0;
          }
          else
          {
            if (dsDsPrice == "0" && listDataTable.Rows[listDataGrid.CurrentRowIndex]["ynDc"].ToString() == "Y" && rtPrice != 0)
            {
              qtySpc = 0;
              dcSpc = 0;
              dcMember = qtySale * basicModul.ToInt(prSale_D * (rtPrice / 100), 0);
            }
            else
            {
              qtySpc = 0;
              dcSpc = 0;
              dcMember = 0;
            }
          }
        }

        dcCut = basicModul.ToInt(listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcCut"]);
        dcReceipt = basicModul.ToInt(listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcReceipt"]);


        // dcSum covers item-level discounts only; dcTot also adds the rounding cut and receipt
        // discount, which setDcReceipt fills in at save time.
        dcSum = dcGoods + dcSpc + dcMember;
        dcTot = dcSum + dcCut + dcReceipt;

        listDataTable.Rows[listDataGrid.CurrentRowIndex]["qtySpc"] = qtySpc;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcSpc"] = dcSpc;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcGoods"] = dcGoods;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcMember"] = dcMember;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcSum"] = dcSum;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcCut"] = dcCut;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcReceipt"] = dcReceipt;
        listDataTable.Rows[listDataGrid.CurrentRowIndex]["dcTot"] = dcTot;

        saleAmtLabel.Text = basicModul.ToComma(listDataTable.Compute("SUM(amtSale)", ""));
        dcSumAmtLabel.Text = basicModul.ToComma(listDataTable.Compute("SUM(dcSum)", ""));
      }
    }
    #endregion

    #region [trdplComboBox_SelectedIndexChanged - EventArgs e]
    /// <summary>
    /// Resets the slip list to the single new-slip entry and clears the pricing tag before reading
    /// the chosen customer. Index 0 is the walk-in customer. Any other entry is parsed for the code
    /// between the first "[" and the following "]", so "[A01] Name" gives A01. It then fills the
    /// customer's past slips and sets the pricing tag and a default payment kind.
    /// </summary>
    private void trdplComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      Application.DoEvents();
      this.Refresh();

      saleInformationComboBox.Items.Clear();
      saleInformationComboBox.Items.Add("신규작업");
      saleInformationComboBox.SelectedIndex = 0;

      dsPriceUserControlLabel.UserText = "";
      dsPriceUserControlLabel.Tag = "";

      if (trdplComboBox.SelectedIndex >= 0)
      {
        if (trdplComboBox.SelectedIndex == 0)
          cdMember = "";
        else
        {
          string nmMember = trdplComboBox.SelectedItem.ToString();

          string keyStart = "[";
          int idx = nmMember.IndexOf(keyStart);
          cdMember = "";
          if (idx >= 0)
          {
            int iStart = nmMember.IndexOf(keyStart) + keyStart.Length;
            int iEnd = nmMember.IndexOf("]", iStart);
            cdMember = nmMember.Substring(iStart, iEnd - iStart);
          }
        }

        setSaleInformation();
        if (cdMember != "")
        {
          DataRow[] findrows = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdMember = '" + cdMember + "'");
          if (findrows.Length > 0)
          {
            string dsMember = findrows[0]["dsMember"].ToString();
            string ynTrust = findrows[0]["ynTrust"].ToString();
            string dsClass = findrows[0]["dsClass"].ToString();
            // Class-0 customers take their rate from code kind 05 for their member type, and only
            // when that code's nmCode2 is 2 or 3; the label shows it as a percentage.
            if (dsClass == "0")
            {
              DataRow[] findrows2 = msCodeDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdKind = '05' AND cdCode = '" + dsMember + "'");
              if (findrows2.Length > 0)
              {
                if (findrows2[0]["nmCode2"].ToString() == "2" || findrows2[0]["nmCode2"].ToString() == "3")
                {
                  string dsPrice = findrows2[0]["nmCode24"].ToString();
                  dsPriceUserControlLabel.Tag = dsClass + "|" + ynTrust + "|" + dsPrice;
                  dsPriceUserControlLabel.UserText = dsPrice + "%";
                }
              }
            }
            else if (dsClass == "1")
            {
              string dsPrice = findrows[0]["dsPrice"].ToString();
              dsPriceUserControlLabel.Tag = dsClass + "|" + ynTrust + "|" + dsPrice;
              if (dsPrice == "0")
                dsPriceUserControlLabel.UserText = "상품단가";
              else if (dsPrice == "9")
                dsPriceUserControlLabel.UserText = "최종판매";
              else if (dsPrice != "")
              {
                // Grade numbers 1 to 5 are shown as letters A to E; grade 3 indexes position 2 and
                // shows C.
                string strABC = "ABCDE";
                int i = basicModul.ToInt(dsPrice) - 1;
                dsPriceUserControlLabel.UserText = strABC[i].ToString() + "등급";
              }
            }

            // Credit is preselected only for class-1 customers marked for credit. Everyone else,
            // walk-in customers included, starts on the second payment kind.
            if (dsClass == "1" && ynTrust == "Y")
              paykindComboBox.SelectedIndex = 0;
            else
              paykindComboBox.SelectedIndex = 1;
          }
        }
        else
          paykindComboBox.SelectedIndex = 1;
      }
    }
    #endregion
    #region [setSaleInformation]
    /// <summary>
    /// Adds the customer's earlier slips below the new-slip entry, newest date first. Each entry
    /// reads as a 10-character date, a space, the POS number, a hyphen, the sequence and the kind.
    /// saleInformationComboBox_SelectedIndexChanged cuts the key back out of fixed positions, so
    /// noPos must be two characters and noSeq four.
    /// </summary>
    private void setSaleInformation()
    {
      DataRow[] findrows = newSaleHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND cdMember = '" + cdMember + "'", "ymdSale DESC, noPos ASC, noSeq DESC");
      string strView = "";
      for (int i = 0; i < findrows.Length; i++)
      {
        strView = basicModul.ToDateString(findrows[i]["ymdSale"].ToString(), "YYYY-MM-DD");
        strView = strView + " " + findrows[i]["noPos"].ToString() + "-" + findrows[i]["noSeq"].ToString();
        if (findrows[i]["dsSale"].ToString() == "S")
          strView = strView + " " + "판매";
        else if (findrows[i]["dsSale"].ToString() == "B")
          strView = strView + " " + "반품";
        else if (findrows[i]["dsSale"].ToString() == "V")
          strView = strView + " " + "취소";

        saleInformationComboBox.Items.Add(strView);
      }
      saleInformationComboBox.SelectedIndex = 0;
    }
    #endregion
    #region [saleInformationComboBox_SelectedIndexChanged - EventArgs e]
    private void saleDateTimePicker_ValueChanged(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Choosing the new-slip entry, index 0, leaves date and kind editable and the totals blank.
    /// Choosing a past slip sets its key fields, shows its date and kind locked, and fills the
    /// totals from its header.
    /// </summary>
    private void saleInformationComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      saleDateTimePicker.Enabled = true;
      saleGubunComboBox.Enabled = true;
      paykindComboBox.SelectedIndex = 0;
      saleAmtLabel.Text = "";
      dcSumAmtLabel.Text = "";
      dcReceiptAmtTextBox.Text = "";
      realAmtUserControlLabel.UserText = "";
      if (saleInformationComboBox.SelectedIndex > 0)
      {
        ymdSale = basicModul.ToSubstring(saleInformationComboBox.SelectedItem.ToString(), 0, 10).Replace("-", "");
        noPos = basicModul.ToSubstring(saleInformationComboBox.SelectedItem.ToString(), 11, 2);
        noSeq = basicModul.ToSubstring(saleInformationComboBox.SelectedItem.ToString(), 14, 4);
        DataRow[] findrows = newSaleHDataSet.Tables[0].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'");
        if (findrows.Length > 0)
        {
          saleDateTimePicker.Value = basicModul.ToDate(findrows[0]["ymdSale"].ToString());
          saleDateTimePicker.Enabled = false;
          switch (findrows[0]["dsSale"].ToString())
          {
            case "S":
              saleGubunComboBox.SelectedIndex = 0;
              break;
            case "B":
              saleGubunComboBox.SelectedIndex = 1;
              break;
            case "V":
              saleGubunComboBox.SelectedIndex = 2;
              break;
          }
          saleGubunComboBox.Enabled = false;

          int ynTrust = basicModul.ToInt(findrows[0]["amtTrust"], 0);
          int ynCash = basicModul.ToInt(findrows[0]["amtCash"], 0);
          int ynCard = basicModul.ToInt(findrows[0]["amtCard"], 0);
          int ynCashRcp = basicModul.ToInt(findrows[0]["amtCashRcp"], 0);
          int paykind = -1;
          // Payment kind follows the first positive amount in the order credit, cash, card, cash
          // receipt; a header with none of them is shown as cash.
          if (ynTrust > 0)
            paykind = 0;
          else if (ynCash > 0)
            paykind = 1;
          else if (ynCard > 0)
            paykind = 2;
          else if (ynCashRcp > 0)
            paykind = 3;
          else
            paykind = 1;
          paykindComboBox.SelectedIndex = paykind;

          int amtSale = basicModul.ToInt(findrows[0]["amtSale"], 0);
          int dcGoods = basicModul.ToInt(findrows[0]["dcGoods"], 0);
          int dcSpc = basicModul.ToInt(findrows[0]["dcSpc"], 0);
          int dcMember = basicModul.ToInt(findrows[0]["dcMember"], 0);
          int dcSum = dcGoods + dcSpc + dcMember;
          int dcCut = basicModul.ToInt(findrows[0]["dcCut"], 0);
          int dcReceipt = basicModul.ToInt(findrows[0]["dcReceipt"], 0);
          int dcTot = basicModul.ToInt(findrows[0]["dcTot"], 0);
          // The header's amtSale is stored net of all discounts, because completePictureBox_Click
          // writes the sale total minus dcTot. Adding dcTot back gives the gross total shown here.
          saleAmtLabel.Text = basicModul.ToComma(amtSale + dcTot);
          dcSumAmtLabel.Text = basicModul.ToComma(dcSum);
          dcReceiptAmtTextBox.Text = basicModul.ToComma(dcReceipt);
        }
      }
    }
    #endregion
    #region [saleGubunComboBox_SelectedIndexChanged - EventArgs e]
    /// <summary>
    /// Sets dsSale from the chosen kind and recolours the captions: returns use red return labels,
    /// while sale and cancel share the normal sale labels.
    /// </summary>
    private void saleGubunComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      switch (saleGubunComboBox.SelectedIndex)
      {
        case 0:
          saleDateCapLabel.Text = "판매일";
          saleDateCapLabel.ForeColor = Color.White;
          saleAmtCapLabel.Text = "판매액";
          saleAmtCapLabel.ForeColor = Color.White;
          dsSale = "S";
          qtySaleCapUserControlLabel.UserText = "수량";
          prSaleCapLabel.Text = "판매가";
          qtySaleCapUserControlLabel.ForeColor = Color.Black;
          prSaleCapLabel.ForeColor = Color.White;
          break;
        case 1:
          saleDateCapLabel.Text = "반품일";
          saleDateCapLabel.ForeColor = Color.Red;
          saleAmtCapLabel.Text = "반품액";
          saleAmtCapLabel.ForeColor = Color.Red;
          dsSale = "B";
          qtySaleCapUserControlLabel.UserText = "수량";
          prSaleCapLabel.Text = "반품가";
          qtySaleCapUserControlLabel.ForeColor = Color.Red;
          prSaleCapLabel.ForeColor = Color.Red;
          break;
        case 2:
          saleDateCapLabel.Text = "판매일";
          saleDateCapLabel.ForeColor = Color.White;
          saleAmtCapLabel.Text = "판매액";
          saleAmtCapLabel.ForeColor = Color.White;
          dsSale = "V";
          qtySaleCapUserControlLabel.UserText = "수량";
          prSaleCapLabel.Text = "판매가";
          qtySaleCapUserControlLabel.ForeColor = Color.Black;
          prSaleCapLabel.ForeColor = Color.White;
          break;
      }
    }
    #endregion
    #region [nextPictureBox_Click - EventArgs e]
    /// <summary>
    /// Once the header is fixed it only switches to the items tab. Otherwise it checks customer,
    /// slip, date, kind and payment. It then either loads an existing slip's lines after
    /// confirmation or reserves a new slip number, locks the header controls and opens the items
    /// tab.
    /// </summary>
    private void nextPictureBox_Click(object sender, EventArgs e)
    {
      Application.DoEvents();
      this.Refresh();

      if (fixBool)
      {
        tabControl.SelectedIndex = 1;
        goodsTabPage.Show();
        return;
      }

      if (trdplComboBox.SelectedIndex < 0)
      {
        basicModul.MsgBox("매출처를 선택하세요");
        trdplComboBox.Focus();
        return;
      }

      if (saleInformationComboBox.SelectedIndex < 0)
      {
        basicModul.MsgBox("작업을 선택하세요");
        saleInformationComboBox.Focus();
        return;
      }

      // A cancel can only be applied to an existing slip, so cancel kind with the new-slip entry
      // is refused.
      if (saleInformationComboBox.SelectedIndex == 0 && saleGubunComboBox.SelectedIndex == 2)
      {
        basicModul.MsgBox("취소는 신규작업 하실 수 없습니다.");
        saleGubunComboBox.Focus();
        return;
      }

      string strSaleDate = saleDateTimePicker.Value.ToString("yyyyMMdd");
      string nowDate = System.DateTime.Today.ToString("yyyyMMdd");
      if (basicModul.ToInt(strSaleDate) <= 20100101)
      {
        basicModul.MsgBox("일자가 잘못되었습니다." + "\n\n" + saleDateTimePicker.Value.ToString("yyyy-MM-dd"));
        saleDateTimePicker.Focus();
        return;
      }

      // With network setting "2" the sale date may not be earlier than today.
      if (StaticClass.network == "2")
      {
        if (basicModul.ToInt(nowDate) > basicModul.ToInt(strSaleDate))
        {
          basicModul.MsgBox("판매일자는 오늘이후만 가능합니다.");
          saleDateTimePicker.Focus();
          return;
        }
      }

      if (saleGubunComboBox.SelectedIndex < 0)
      {
        basicModul.MsgBox("구분을 선택하세요");
        saleGubunComboBox.Focus();
        return;
      }

      // Only credit, cash and card can be chosen here; the cash-receipt kind at index 3 is
      // refused.
      if (paykindComboBox.SelectedIndex < 0)
      {
        basicModul.MsgBox("결제방식을 선택하세요");
        paykindComboBox.Focus();
        return;
      }
      else if (paykindComboBox.SelectedIndex > 2)
      {
        basicModul.MsgBox("결제방식은 외상,현금,카드만 가능합니다.");
        paykindComboBox.Focus();
        return;
      }

      // Credit needs a customer found in the customer table with its credit flag set to Y; walk-in
      // sales never allow credit.
      if (cdMember != "")
      {
        if (paykindComboBox.SelectedIndex == 0)
        {
          DataRow[] findrows = trdplDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND cdMember = '" + cdMember + "'");
          if (findrows.Length > 0)
          {
            if (findrows[0]["ynTrust"].ToString() != "Y")
            {
              basicModul.MsgBox("외상거래가 안되는 매출처회원 입니다.");
              paykindComboBox.Focus();
              return;
            }
          }
          else
          {
            basicModul.MsgBox("매출처 정보가 없습니다.");
            trdplComboBox.Focus();
            return;
          }
        }
      }
      else
      {
        if (paykindComboBox.SelectedIndex == 0)
        {
          basicModul.MsgBox("비회원은 외상거래가 안됩니다.");
          paykindComboBox.Focus();
          return;
        }
      }

      // The working table is emptied before loading, so nothing from a previous slip carries over.
      listDataTable.Rows.Clear();
      if (saleInformationComboBox.SelectedIndex > 0)
      {
        DialogResult msgButton;
        if (dsSale == "V")
          msgButton = MessageBox.Show("이미 취소된 전표입니다." + "\n\n" + "확인하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        else if (dsSale == "B")
          msgButton = MessageBox.Show("이미 반품된 전표입니다." + "\n\n" + "수정하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        else
          msgButton = MessageBox.Show("이미 판매된 전표입니다." + "\n\n" + "수정하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

        if (msgButton == DialogResult.No)
          return;

        Cursor.Current = Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();
        this.Refresh();
        newSaleBool = false;

        FileDB_NEW_SALE_D_DataSet newSaleDAdapter = new FileDB_NEW_SALE_D_DataSet(StaticClass.cdStore, ymdSale, noPos, noSeq);
        if (newSaleDAdapter.returnCode != "0000")
        {
          basicModul.MsgBox("자료 검색 실패!" + "\n\n" + newSaleDAdapter.errorMessage);
          return;
        }

        newSaleDDataSet = newSaleDAdapter.dataSet;
        DataRow[] find_Rows = newSaleDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'", "seq ASC");
        for (int k = 0; k < find_Rows.Length; k++)
        {
          DataRow newRow = listDataTable.NewRow();
          // Columns are copied by position, which requires the working table and the detail table
          // to share column order. The rounding cut and receipt discount are zeroed because
          // setDcReceipt recomputes them at save.
          for (int i = 0; i < newSaleDDataSet.Tables["listDataTable"].Columns.Count; i++)
          {
            string field_name = newSaleDDataSet.Tables["listDataTable"].Columns[i].ColumnName;
            if (field_name == "dcCut" || field_name == "dcReceipt")
              newRow[i] = "0";
            else
              newRow[i] = find_Rows[k][i];
          }
          listDataTable.Rows.Add(newRow);
          // Each loaded row is accepted at once, so it counts as Unchanged and closeForm warns
          // only about later edits.
          listDataTable.Rows[listDataTable.Rows.Count - 1].AcceptChanges();
        }
      }
      else
      {
        ymdSale = saleDateTimePicker.Value.ToString("yyyyMMdd");
        noPos = StaticClass.pdaNo;
        // A new slip number is the highest sequence for this store, date and POS plus one, padded
        // to four digits: a highest value of "0007" gives "0008".
        noSeq = newSaleHDataSet.Tables[0].Compute("MAX(noSeq)", "cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "'").ToString();
        noSeq = (basicModul.ToString(basicModul.ToInt(noSeq, 0) + 1)).PadLeft(4, '0');

        newSaleBool = true;
        FileDB_NEW_SALE_D_DataSet newSaleDAdapter = new FileDB_NEW_SALE_D_DataSet(StaticClass.cdStore, ymdSale, noPos, noSeq);
        if (newSaleDAdapter.returnCode != "0000")
        {
          basicModul.MsgBox("자료 검색 실패!" + "\n\n" + newSaleDAdapter.errorMessage);
          return;
        }
        newSaleDDataSet = newSaleDAdapter.dataSet;
      }
      // Recorded here so statistics after saving count only rows added or removed during this
      // visit.
      orgDetailCount = newSaleDDataSet.Tables["listDataTable"].Rows.Count;

      saleControlEnabled(false);
      goodsControlEnabled(true);
      // fixBool is set last, after the header is locked and the item controls are enabled, so
      // scans arriving earlier are ignored.
      fixBool = true;

      if (saleInformationComboBox.SelectedIndex > 0)
        gridData2Control(0);
      else
      {
        barcodeTextBox.Focus();
        barcodeTextBox.SelectAll();
      }
      tabControl.SelectedIndex = 1;
      goodsTabPage.Show();
      Application.DoEvents();
      this.Refresh();
      Cursor.Current = Cursors.Default;
    }
    #endregion

    #region [saleControlEnabled(bool enabled)]
    private void saleControlEnabled(bool enabled)
    {
      trdplComboBox.Enabled = enabled;
      trdSearchPictureBox.Enabled = enabled;
      saleInformationComboBox.Enabled = enabled;
      saleDateTimePicker.Enabled = enabled;
      saleGubunComboBox.Enabled = enabled;
    }
    #endregion
    #region [goodsControlEnabled(bool enabled)]
    /// <summary>
    /// Besides enabling or disabling, this clears every item box and the current barcode, so
    /// handlers see no current row until one is loaded again.
    /// </summary>
    private void goodsControlEnabled(bool enabled)
    {
      barcode = "";

      barcodeTextBox.Enabled = enabled;
      barcodeSearchPictureBox.Enabled = enabled;
      goodsNameTextBox.Enabled = enabled;
      goodsAllDeletePictureBox.Enabled = enabled;
      goodsDeletePictureBox.Enabled = enabled;
      qtySaleTextBox.Enabled = enabled;
      prSaleTextBox.Enabled = enabled;
      listDataGrid.Enabled = enabled;

      barcodeTextBox.Text = "";
      goodsNameTextBox.Text = "";
      specUserControlLabel.UserText = "";
      qtySaleTextBox.Text = "";
      prSaleTextBox.Text = "";
    }
    #endregion
    #region [cancelPictureBox_Click - EventArgs e]
    private void previousPictureBox_Click(object sender, EventArgs e)
    {
      cancelForm();
    }

    private void cancelPictureBox_Click(object sender, EventArgs e)
    {
      cancelForm();
    }
    #endregion
    #region [cancelForm()]
    private void cancelForm()
    {
      DialogResult msgButton;
      msgButton = MessageBox.Show("현재까지의 작업을 취소하시겠습니까?", "작업취소", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      if (msgButton == DialogResult.No)
        return;

      initialSetting();
    }
    #endregion
    #region [initialSetting()]
    /// <summary>
    /// Returns the form to an empty new-sale state: header unlocked, items cleared and disabled,
    /// kind set to sale, the searched customer entry removed, date reset to now, totals blank and
    /// fixBool cleared, then the first tab shown.
    /// </summary>
    private void initialSetting()
    {
      saleControlEnabled(true);
      goodsControlEnabled(false);
      listDataTable.Rows.Clear();
      beforeRowIndex = -1;
      gridChangeBool = false;
      saleGubunComboBox.SelectedIndex = 0;
      dsSale = "S";
      if (trdplComboBox.Items.Count > 1)
        trdplComboBox.Items.RemoveAt(1);
      trdSearchPictureBox.Enabled = true;
      trdplComboBox.SelectedIndex = -1;
      saleDateTimePicker.Value = System.DateTime.Now;
      saleDateTimePicker.Enabled = true;
      saleInformationComboBox.Items.Clear();
      saleInformationComboBox.SelectedIndex = -1;
      dsPriceUserControlLabel.UserText = "";
      dsPriceUserControlLabel.Tag = "";
      saleAmtLabel.Text = "";
      dcSumAmtLabel.Text = "";
      dcReceiptAmtTextBox.Text = "";
      paykindComboBox.SelectedIndex = 0;
      listDataGrid.TableStyles[0].GridColumnStyles["nmGoods"].HeaderText = orgHeaderText;
      fixBool = false;

      tabControl.SelectedIndex = 0;
      basicTabPage.Show();
    }
    #endregion

    #region [getDcCut(int amtTemp)]
    /// <summary>
    /// Returns the amount dropped by rounding down to the unit chosen by the character ToSubstring
    /// takes from StaticClass.conf at offset 166: codes 0 to 4 select units of 1, 10, 50, 100 and
    /// 500. The cut is the input minus basicModul.coinFloor's result for that unit.
    /// </summary>
    private int getDcCut(int amtTemp)
    {
      int dcCut = 0;
      int amtCut = 0;
      string dcCutRule = basicModul.ToSubstring(StaticClass.conf, 166, 1);
      if (dcCutRule == "0")
        amtCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 1));
      else if (dcCutRule == "1")
        amtCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 10));
      else if (dcCutRule == "2")
        amtCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 50));
      else if (dcCutRule == "3")
        amtCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 100));
      else if (dcCutRule == "4")
        amtCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 500));
      dcCut = amtTemp - amtCut;
      return dcCut;
    }
    #endregion
    #region [setDcReceipt()]
    /// <summary>
    /// Spreads the receipt discount and rounding cut over the rows and recomputes each row's VAT.
    /// Every row but the last gets a share of the receipt discount in proportion to its net amount
    /// and its own rounding cut, capped at the slip's total cut. The last row takes whatever
    /// remains, so the row shares add up to the totals exactly.
    /// </summary>
    private void setDcReceipt()
    {
      int sale_amt = basicModul.ToInt(saleAmtLabel.Text, 0);
      int dc_sum = basicModul.ToInt(dcSumAmtLabel.Text, 0);
      int sale_dcSum = sale_amt - dc_sum;

      int dc_receipt_amt = basicModul.ToInt(dcReceiptAmtTextBox.Text, 0);
      int dc_amt = sale_amt - dc_sum - dc_receipt_amt;

      int dcCut = getDcCut(dc_amt);
      int dcCutTemp = dcCut;
      int dcReceiptTemp = dc_receipt_amt;
      for (int i = 0; i < listDataTable.Rows.Count; i++)
      {
        int amtSale = basicModul.ToInt(listDataTable.Rows[i]["amtSale"]);
        int dcSum = basicModul.ToInt(listDataTable.Rows[i]["dcSum"]);
        int amt_dcSum = amtSale - dcSum;
        if (i == listDataTable.Rows.Count - 1)
        {
          listDataTable.Rows[i]["dcCut"] = dcCutTemp;
          listDataTable.Rows[i]["dcReceipt"] = dcReceiptTemp;
          listDataTable.Rows[i]["dcTot"] = dcSum + dcCutTemp + dcReceiptTemp;
          dcCutTemp = 0;
          dcReceiptTemp = 0;
        }
        else
        {
          decimal percent;
          if (sale_dcSum == 0)
            percent = new decimal(0);
          else
            percent = (decimal)amt_dcSum / (decimal)sale_dcSum;
          // Example: net total 10000, receipt discount 1000, rows netting 3000 and 7000: the first
          // row gets 1000 * 0.3 = 300 and the last row takes the remaining 700.
          int dcReceiptApply = basicModul.ToInt(dc_receipt_amt * percent);
          int dcCutTampApply = 0;
          if (dcCut > 0)
          {
            dcCutTampApply = getDcCut(amt_dcSum);
            if (dcCut < dcCutTampApply)
              dcCutTampApply = dcCut;
          }
          listDataTable.Rows[i]["dcCut"] = dcCutTampApply;
          listDataTable.Rows[i]["dcReceipt"] = dcReceiptApply;
          listDataTable.Rows[i]["dcTot"] = dcSum + dcCutTampApply + dcReceiptApply;
          dcCutTemp = dcCutTemp - dcCutTampApply;
          dcReceiptTemp = dcReceiptTemp - dcReceiptApply;
        }

        int amt_vat = 0;
        string dsTax = listDataTable.Rows[i]["dsTax"].ToString();
        int amtBottle = basicModul.ToInt(listDataTable.Rows[i]["amtBottle"]);
        // Tax code "0" carries no VAT. For other codes the bottle deposit is taken out before
        // basicModul.getNetamt splits the rest, then added back, and VAT is whatever lies between
        // the net amount and the discounted sale.
        if (dsTax == "0")
          amt_vat = 0;
        else
        {
          int dcTot = basicModul.ToInt(listDataTable.Rows[i]["dcTot"], 0);
          int netamt_Temp = amtSale - dcTot - amtBottle;
          int netamt = basicModul.getNetamt(dsTax, netamt_Temp) + amtBottle;
          amt_vat = amtSale - dcTot - netamt;
        }
        listDataTable.Rows[i]["amtVat"] = amt_vat;
      }
    }
    #endregion

    #region [completePictureBox_Click - EventArgs e]
    /// <summary>
    /// Saves the slip. It refuses cancelled slips, edits without the saleModify right, and slips
    /// whose header is not fixed. It then requires at least one line with quantity, refuses a zero
    /// price on items whose dsGoods is O or W, and lets SignatureForm confirm or change the totals.
    /// Discounts are spread, payment amounts set, header and detail written and saved, and
    /// statistics updated.
    /// </summary>
    private void completePictureBox_Click(object sender, System.EventArgs e)
    {
      if (dsSale == "V")
      {
        basicModul.MsgBox("취소된 전표는 수정할 수 없습니다." + "\n\n" + "판매정보 화면으로 이동합니다.", "취소전표");
        initialSetting();
        return;
      }

      // A saleModify setting of 1 allows only new slips to be saved; existing ones cannot be
      // changed from this device.
      if (!newSaleBool && StaticClass.saleModify == 1)
      {
        basicModul.MsgBox("이미 판매된 전표를 수정할 수 있는 권한이 없습니다." + "\n\n" + "수정이 필요한 경우 관리자에게 문의하십시오.", "권한없음");
        return;
      }

      if (!fixBool)
      {
        basicModul.MsgBox("판매정보를 먼저 등록하십시오." + "\n\n" + "판매정보 화면으로 이동합니다.", "입력순서");
        tabControl.SelectedIndex = 0;
        basicTabPage.Show();
        return;
      }

      string[] ArrayData = dsPriceUserControlLabel.Tag.ToString().Split('|');
      string dsDsPrice = "";
      string ynDcPrice = "N";
      string nmDsPrice = "";
      decimal rtPrice = 0;
      if (ArrayData.Length == 3)
      {
        dsDsPrice = ArrayData[0];
        ynDcPrice = ArrayData[1];
        if (dsDsPrice == "0")
          rtPrice = basicModul.ToDecimal(ArrayData[2], 0);
        else if (dsDsPrice == "1")
          nmDsPrice = ArrayData[2];
      }

      DialogResult msgResult = DialogResult.No;
      // Only rows with a positive quantity count as something to save; answering Yes to the
      // empty-slip prompt closes the form.
      DataRow[] findrows = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "' AND qtySale > 0");
      if (!(findrows.Length > 0))
      {
        msgResult = MessageBox.Show("저장할 상품이 없습니다." + "\n" + "초기화 하시겠습니까?", "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (msgResult == DialogResult.Yes)
          this.Close();
        return;
      }

      findrows = listDataTable.Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "' AND (dsGoods = 'O' OR dsGoods = 'W') AND prSaleDc = 0");
      if (findrows.Length > 0)
      {
        basicModul.MsgBox("단가가 0원일 수 없습니다." + "\n\n" + "상품명 : " + findrows[0]["nmGoods"].ToString(), "저장");
        int rowNo = basicModul.ToInt(findrows[0]["seq"]) - 1;
        if (rowNo >= 0)
          gridData2Control(rowNo);
        return;
      }

      Cursor.Current = Cursors.WaitCursor;
      SignatureForm signatureForm = new SignatureForm();
      signatureForm.YmdSale = ymdSale;
      signatureForm.NoPos = noPos;
      signatureForm.NoSeq = noSeq;
      signatureForm.DsSale = dsSale;
      signatureForm.NmPrice = this.dsPriceUserControlLabel.UserText;
      signatureForm.CdMember = cdMember;
      signatureForm.NmMember = trdplComboBox.SelectedItem.ToString();
      signatureForm.AmtSale = basicModul.ToInt(saleAmtLabel.Text);
      signatureForm.DcReceipt = basicModul.ToInt(dcReceiptAmtTextBox.Text);
      signatureForm.DcSum = basicModul.ToInt(dcSumAmtLabel.Text);
      signatureForm.Paykind = paykindComboBox.SelectedIndex;
      signatureForm.YnTrust = ynDcPrice;
      signatureForm.NewSaleBool = newSaleBool;
      signatureForm.ShowDialog();
      if (signatureForm.OkBool == false)
        return;

      // SignatureForm may have changed the totals and payment kind, so they are copied back before
      // setDcReceipt uses them.
      saleAmtLabel.Text = basicModul.ToComma(signatureForm.AmtSale);
      dcReceiptAmtTextBox.Text = basicModul.ToComma(signatureForm.DcReceipt);
      dcSumAmtLabel.Text = basicModul.ToComma(signatureForm.DcSum);
      paykindComboBox.SelectedIndex = signatureForm.Paykind;

      Cursor.Current = Cursors.WaitCursor;
      Application.DoEvents();
      setDcReceipt();

      int iSaleAmt = basicModul.ToInt(saleAmtLabel.Text);
      int iCSum = basicModul.ToInt(dcSumAmtLabel.Text);
      int iCUTSum = basicModul.ToInt(listDataTable.Compute("SUM(dcCut)", ""));
      int iRcptAmt = basicModul.ToInt(dcReceiptAmtTextBox.Text);
      // The slip's net amount is the gross total minus item discounts, rounding cut and receipt
      // discount, and the whole of it goes to the single payment column chosen below.
      int iDcTot = iCSum + iCUTSum + iRcptAmt;
      int i_sale_amt = iSaleAmt - iDcTot;
      int i_trust_amt = 0;
      int i_cash_amt = 0;
      int i_card_amt = 0;
      int i_cashrcp_amt = 0;
      switch (paykindComboBox.SelectedIndex)
      {
        case 0:
          i_trust_amt = i_sale_amt;
          break;
        case 1:
          i_cash_amt = i_sale_amt;
          break;
        case 2:
          i_card_amt = i_sale_amt;
          break;
        case 3:
          i_cashrcp_amt = i_sale_amt;
          break;
      }
      int amtDuty = 0;
      int amtDutyFree = 0;
      int amtTax = 0;

      Cursor.Current = Cursors.WaitCursor;
      System.Windows.Forms.Application.DoEvents();
      this.Refresh();

      if (newSaleBool)
      {
        DataRow newRow = null;
        for (int i = 0; i < listDataTable.Rows.Count; i++)
        {
          // Lines with quantity "0" are left out of the saved detail. Tax code "1" adds to the
          // taxable amount and VAT; every other code adds to the tax-free amount.
          if (listDataTable.Rows[i]["qtySale"].ToString() != "0")
          {
            newRow = newSaleDDataSet.Tables["listDataTable"].NewRow();
            int k;
            for (k = 0; k < listDataTable.Columns.Count; k++)
              newRow[k] = listDataTable.Rows[i][k];
            int amt_sale_1 = basicModul.ToInt(listDataTable.Rows[i]["amtSale"], 0);
            int amt_dcTot = basicModul.ToInt(listDataTable.Rows[i]["dcTot"], 0);
            int amt_vat = basicModul.ToInt(listDataTable.Rows[i]["amtVat"], 0);
            if (newRow["dsTax"].ToString() == "1")
            {
              amtDuty = amtDuty + (amt_sale_1 - amt_dcTot - amt_vat);
              amtTax = amtTax + amt_vat;
            }
            else
            {
              amtDutyFree = amtDutyFree + (amt_sale_1 - amt_dcTot - amt_vat);
            }
            newSaleDDataSet.Tables["listDataTable"].Rows.Add(newRow);
          }
        }

        DataRow newSaleHRow = newSaleHDataSet.Tables["listDataTable"].NewRow();
        newSaleHRow["cdStore"] = StaticClass.cdStore;
        newSaleHRow["ymdSale"] = ymdSale;
        newSaleHRow["noPos"] = noPos;
        newSaleHRow["noSeq"] = noSeq;
        newSaleHRow["dsSale"] = dsSale;
        newSaleHRow["amtSale"] = i_sale_amt;
        newSaleHRow["amtBuy"] = listDataTable.Compute("SUM(amtBuy)", "");
        newSaleHRow["amtCash"] = i_cash_amt;
        newSaleHRow["amtCashRcp"] = i_cashrcp_amt;
        newSaleHRow["amtCard"] = i_card_amt;
        newSaleHRow["amtTrust"] = i_trust_amt;
        newSaleHRow["dcSpc"] = listDataTable.Compute("SUM(dcSpc)", "");
        newSaleHRow["dcGoods"] = listDataTable.Compute("SUM(dcGoods)", "");
        newSaleHRow["dcMember"] = listDataTable.Compute("SUM(dcMember)", "");
        newSaleHRow["dcCut"] = iCUTSum;
        newSaleHRow["dcReceipt"] = iRcptAmt;
        newSaleHRow["dcTot"] = iDcTot;
        newSaleHRow["amtDuty"] = amtDuty;
        newSaleHRow["amtDutyFree"] = amtDutyFree;
        newSaleHRow["amtTax"] = amtTax;
        newSaleHRow["amtBottle"] = listDataTable.Compute("SUM(amtBottle)", "");
        newSaleHRow["cdMember"] = cdMember;
        newSaleHRow["cdSawon"] = StaticClass.id;
        newSaleHRow["dtSale"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        newSaleHRow["dtChange"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        newSaleHDataSet.Tables["listDataTable"].Rows.Add(newSaleHRow);
      }
      else
      {
        // Editing needs exactly one matching header. The slip's old detail rows are marked deleted
        // and the current lines added again, so the saved detail mirrors the grid.
        DataRow[] newSaleH_findRows = newSaleHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'", "");
        if (newSaleH_findRows.Length != 1)
        {
          basicModul.MsgBox("저장실패!" + "\n\n" + "판매 마스터 자료를 찾을 수 없습니다.");
          return;
        }
        DataRow[] newSaleD_findRows = newSaleDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'", "");
        for (int i = 0; i < newSaleD_findRows.Length; i++)
        {
          newSaleD_findRows[i].Delete();
        }

        DataRow newRow = null;
        for (int i = 0; i < listDataTable.Rows.Count; i++)
        {
          if (listDataTable.Rows[i]["qtySale"].ToString() != "0")
          {
            newRow = newSaleDDataSet.Tables["listDataTable"].NewRow();
            int k;
            for (k = 0; k < listDataTable.Columns.Count; k++)
              newRow[k] = listDataTable.Rows[i][k];
            int amt_sale_1 = basicModul.ToInt(listDataTable.Rows[i]["amtSale"], 0);
            int amt_dcTot = basicModul.ToInt(listDataTable.Rows[i]["dcTot"], 0);
            int amt_vat = basicModul.ToInt(listDataTable.Rows[i]["amtVat"], 0);
            if (newRow["dsTax"].ToString() == "1")
            {
              amtDuty = amtDuty + (amt_sale_1 - amt_dcTot - amt_vat);
              amtTax = amtTax + amt_vat;
            }
            else
            {
              amtDutyFree = amtDutyFree + (amt_sale_1 - amt_dcTot - amt_vat);
            }
            newSaleDDataSet.Tables["listDataTable"].Rows.Add(newRow);
          }
        }

        newSaleH_findRows[0]["amtSale"] = i_sale_amt;
        newSaleH_findRows[0]["amtBuy"] = listDataTable.Compute("SUM(amtBuy)", "");
        newSaleH_findRows[0]["amtCash"] = i_cash_amt;
        newSaleH_findRows[0]["amtCashRcp"] = i_cashrcp_amt;
        newSaleH_findRows[0]["amtCard"] = i_card_amt;
        newSaleH_findRows[0]["amtTrust"] = i_trust_amt;
        newSaleH_findRows[0]["dcSpc"] = listDataTable.Compute("SUM(dcSpc)", "");
        newSaleH_findRows[0]["dcGoods"] = listDataTable.Compute("SUM(dcGoods)", "");
        newSaleH_findRows[0]["dcMember"] = listDataTable.Compute("SUM(dcMember)", "");
        newSaleH_findRows[0]["dcCut"] = iCUTSum;
        newSaleH_findRows[0]["dcReceipt"] = iRcptAmt;
        newSaleH_findRows[0]["dcTot"] = iDcTot;
        newSaleH_findRows[0]["amtDuty"] = amtDuty;
        newSaleH_findRows[0]["amtDutyFree"] = amtDutyFree;
        newSaleH_findRows[0]["amtTax"] = amtTax;
        newSaleH_findRows[0]["cdSawon"] = StaticClass.id;
        newSaleH_findRows[0]["dtChange"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
      }

      FileDB_NEW_SALE_Save newSaleAdapter = new FileDB_NEW_SALE_Save(StaticClass.cdStore, ymdSale, noPos, noSeq);
      newSaleAdapter.masterDataSet = newSaleHDataSet;
      newSaleAdapter.detailDataSet = newSaleDDataSet;
      newSaleAdapter.Save();
      if (newSaleAdapter.returnCode != "0000")
      {
        basicModul.MsgBox("저장에 실패하였습니다." + "\n\n" + newSaleAdapter.errorMessage);
        this.Close();
        return;
      }

      // The stored detail count is adjusted by the change in detail rows since loading, while the
      // header count is taken directly from the header table.
      int detailCountNow = newSaleDDataSet.Tables["listDataTable"].Rows.Count;
      FileDB_STATISTICS_Search statisticsAdapter = new FileDB_STATISTICS_Search("판매등록");
      int detailCount = statisticsAdapter.detailCount;
      detailCount = detailCount + (detailCountNow - orgDetailCount);
      common.SetStatistics("판매등록", newSaleHDataSet.Tables["listDataTable"].Rows.Count.ToString(), detailCount.ToString());

      Cursor.Current = Cursors.Default;
      Application.DoEvents();
      this.Refresh();
      // Answering No closes the form, and initialSetting still runs after Close in either case.
      DialogResult msgButton = MessageBox.Show("정상적으로 저장!!" + "\n\n" + "신규판매 하시겠습니까?", "저장확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      if (msgButton == DialogResult.No)
        this.Close();

      initialSetting();
    }
    #endregion
    #region [goodsAllDeletePictureBox_Click - EventArgs e]
    /// <summary>
    /// Removes the whole slip. For an existing slip, returns are deleted outright while sales are
    /// marked V in header and detail, then saved. For a slip not yet saved only the form is reset.
    /// Already cancelled slips are refused, and the No button is the default on both prompts.
    /// </summary>
    private void goodsAllDeletePictureBox_Click(object sender, System.EventArgs e)
    {
      if (dsSale == "V")
      {
        basicModul.MsgBox("이미 '판매취소'된 전표입니다.");
        return;
      }

      DialogResult msgButton;
      if (dsSale == "B")
      {
        msgButton = MessageBox.Show("매출처:" + trdplComboBox.SelectedItem.ToString() + "\n"
                                  + "매출일:" + basicModul.ToDateString(ymdSale, "YYYY-MM-DD") + "\n"
                                  + "장비:" + noPos + "\n"
                                  + "순번:" + noSeq + "\n"
                                  + "\n" + "삭제하시겠습니까?", "반품전표 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (msgButton == DialogResult.No)
          return;
      }
      else
      {
        msgButton = MessageBox.Show("매출처:" + trdplComboBox.SelectedItem.ToString() + "\n"
                                  + "매출일:" + basicModul.ToDateString(ymdSale, "YYYY-MM-DD") + "\n"
                                  + "장비:" + noPos + "\n"
                                  + "순번:" + noSeq + "\n"
                                  + "\n" + "판매취소 하시겠습니까?", "판매취소", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (msgButton == DialogResult.No)
          return;
      }

      if (!newSaleBool)
      {
        if (dsSale == "B")
        {
          DataRow[] findrows = newSaleHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'");
          if (findrows.Length > 0)
            findrows[0].Delete();
          findrows = newSaleDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'");
          for (int i = 0; i < findrows.Length; i++)
            findrows[i].Delete();
        }
        else
        {
          DataRow[] findrows = newSaleHDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'", "");
          if (findrows.Length > 0)
          {
            findrows[0]["dsSale"] = "V";
            findrows[0]["dtChange"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
          }
          findrows = newSaleDDataSet.Tables["listDataTable"].Select("cdStore = '" + StaticClass.cdStore + "' AND  ymdSale = '" + ymdSale + "' AND noPos = '" + noPos + "' AND noSeq = '" + noSeq + "'", "");
          for (int i = 0; i < findrows.Length; i++)
            findrows[i]["dsSale"] = "V";
        }
        FileDB_NEW_SALE_Save newSaleAdapter = new FileDB_NEW_SALE_Save(StaticClass.cdStore, ymdSale, noPos, noSeq);
        newSaleAdapter.masterDataSet = newSaleHDataSet;
        newSaleAdapter.detailDataSet = newSaleDDataSet;
        newSaleAdapter.Save();
        if (newSaleAdapter.returnCode != "0000")
        {
          basicModul.MsgBox("삭제에 실패하였습니다." + "\n\n" + newSaleAdapter.errorMessage);
          this.Close();
          return;
        }

        int detailCountNow = newSaleDDataSet.Tables["listDataTable"].Rows.Count;
        FileDB_STATISTICS_Search statisticsAdapter = new FileDB_STATISTICS_Search("판매등록");
        int detailCount = statisticsAdapter.detailCount;
        detailCount = detailCount + (detailCountNow - orgDetailCount);
        common.SetStatistics("판매등록", newSaleHDataSet.Tables["listDataTable"].Rows.Count.ToString(), detailCount.ToString());

        msgButton = MessageBox.Show("판매전표를 삭제하였습니다." + "\n\n" + "신규판매 하시겠습니까?", "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (msgButton == DialogResult.No)
          this.Close();
      }

      initialSetting();
    }
    #endregion
    #region [goodsDeletePictureBox_Click - EventArgs e]
    /// <summary>
    /// Deletes the current line after confirmation, then renumbers seq from 1 in table order so seq
    /// - 1 keeps matching the row position used by searchBarcode and completePictureBox_Click.
    /// </summary>
    private void goodsDeletePictureBox_Click(object sender, System.EventArgs e)
    {
      if (dsSale == "V")
      {
        basicModul.MsgBox("취소된 전표는 삭제할 수 없습니다.");
        return;
      }

      if (barcode == "" || listDataGrid.CurrentRowIndex < 0)
        return;

      DialogResult msgButton = MessageBox.Show("상품명:" + listDataTable.Rows[listDataGrid.CurrentRowIndex]["nmGoods"].ToString() + "\n\n" + "삭제하시겠습니까?", "상품삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      if (msgButton == DialogResult.No)
        return;

      listDataTable.Rows[listDataGrid.CurrentRowIndex].Delete();
      // AcceptChanges removes the deleted row from the table at once, and it also marks every
      // remaining row Unchanged, which affects closeForm's changed-row check.
      listDataTable.AcceptChanges();
      DataRow[] findrows = listDataTable.Select();
      for (int i = 0; i < findrows.Length; i++)
        findrows[i]["seq"] = basicModul.ToString((i + 1));

      gridData2Control(listDataGrid.CurrentRowIndex);
    }
    #endregion

    #region [saleAmtLabel_TextChanged - EventArgs e]
    private void saleAmtLabel_TextChanged(object sender, EventArgs e)
    {
      setRealAmt();
    }
    #endregion
    #region [dcSumAmtLabel_TextChanged - EventArgs e]
    private void dcSumAmtLabel_TextChanged(object sender, EventArgs e)
    {
      setRealAmt();
    }
    #endregion
    #region [dcAmtTextBox_TextChanged - EventArgs e]
    private void dcAmtTextBox_TextChanged(object sender, EventArgs e)
    {
      setRealAmt();
    }
    #endregion
    #region [setRealAmt()]
    /// <summary>
    /// Payable amount equals gross total minus item discounts minus receipt discount minus the
    /// rounding cut of what remains. If getDcCut drops 45 from 12345, 12300 is shown.
    /// </summary>
    private void setRealAmt()
    {
      int sale_amt = basicModul.ToInt(saleAmtLabel.Text, 0);
      int dc_sum = basicModul.ToInt(dcSumAmtLabel.Text, 0);
      int dc_receipt = basicModul.ToInt(dcReceiptAmtTextBox.Text, 0);
      int dc_amt = sale_amt - dc_sum - dc_receipt;
      int dc_cut = getDcCut(dc_amt);
      realAmtUserControlLabel.UserText = basicModul.ToComma(sale_amt - dc_sum - dc_cut - dc_receipt);
    }
    #endregion

    #region [dcReceiptAmtTextBox_GotFocus - EventArgs e]
    private void dcReceiptAmtTextBox_GotFocus(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      textBox.SelectAll();
    }
    #endregion
    #region [dcReceiptAmtTextBox_KeyDown - KeyEventArgs e]
    /// <summary>
    /// Key handling is left entirely to basicModul's shared comma-formatting helpers, as for the
    /// quantity and price boxes.
    /// </summary>
    private void dcReceiptAmtTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyDown(sender, e);
    }
    #endregion
    #region [dcReceiptAmtTextBox_KeyPress - KeyPressEventArgs e]
    private void dcReceiptAmtTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      basicModul.threeCommaKeyPress(sender, e);
    }
    #endregion
    #region [dcReceiptAmtTextBox_KeyUp - KeyEventArgs e]
    private void dcReceiptAmtTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      basicModul.threeCommaKeyUp(sender, e);
    }
    #endregion

    #region [trdSearchPictureBox_Click - EventArgs e]
    /// <summary>
    /// Opens the customer search centred horizontally near the top of the screen. A chosen customer
    /// is added as "[code] name" in place of any earlier searched entry. Selecting index 1 fires
    /// trdplComboBox_SelectedIndexChanged, which parses the code back out of the brackets.
    /// </summary>
    private void trdSearchPictureBox_Click(object sender, System.EventArgs e)
    {
      string nmMember = "";

      Cursor.Current = Cursors.WaitCursor;
      Application.DoEvents();
      this.Refresh();

      MemberHelpForm memberForm = new MemberHelpForm(trdplDataTable);
      int x = System.Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - memberForm.Size.Width) / 2);
      int y = 5;
      memberForm.Location = new Point(x, y);
      memberForm.ShowDialog();
      if (memberForm.CdMember != "")
      {
        nmMember = "[" + memberForm.CdMember + "] " + memberForm.NmMember;
        if (trdplComboBox.Items.Count > 1)
          trdplComboBox.Items.RemoveAt(1);

        trdplComboBox.Items.Add(nmMember);
        trdplComboBox.SelectedIndex = 1;
      }
    }
    #endregion
  }
}
