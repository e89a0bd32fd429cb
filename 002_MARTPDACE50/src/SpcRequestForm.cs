/*
 * Records requested sale prices for scanned goods and keeps them as rows of a DataTable named
 * listDataTable. A scan, Enter or the search button runs searchBarcode, which looks the barcode up
 * in file data (network "0" or "1") or through OnlineDB (network "2"), fills the fields and sets
 * searchBool. saveSpcRequest then adds or updates the row for that barcode. A new scan first saves
 * any pending item. In file mode the rows stay in memory and are written to file in closeForm when
 * changeBool is set, while in online mode each save and delete goes straight to NewSpcTemp. Two
 * timers draw the WLAN signal bar and the battery bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
	public class SpcRequestForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.Label specLabel;
		private System.Windows.Forms.Label specCapLabel;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.Label goodsNameCapLabel;
		private System.Windows.Forms.Label barcodeCapLabel;
		private System.Windows.Forms.Label trdplCapLabel;
		private System.Windows.Forms.TextBox prSaleTextBox;
		private DataGridCustomColumns.UserControlLabel prSaleCapUserControlLabel;
		private System.Windows.Forms.Label prSaleLabel;
		private DataGridCustomColumns.UserControlLabel trdUserControlLabel;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.PictureBox deletePictureBox;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.PictureBox wlanPictureBox;
		private System.Windows.Forms.PictureBox wlanBPictureBox;
		private System.Windows.Forms.PictureBox batteryPictureBox;
		private System.Windows.Forms.PictureBox batteryBPictureBox;
		/// <summary>
		/// Scans reach OnScanData through ScannerDataEvent, and SpcRequestForm_Closing detaches the
		/// handler.
		/// </summary>
		private ScannerNet.Scanner m_Scanner;
		/// <summary>
		/// Supplier list filled in SpcRequestForm_Load; searchBarcode filters it by store and
		/// supplier code to show nmTrdpl.
		/// </summary>
		private System.Data.DataTable trdplDataTable;

		/// <summary>
		/// Created only when network is not "0", so it can stay null; SpcRequestForm_Closing checks
		/// for that.
		/// </summary>
		private System.Windows.Forms.Timer sec1timer;
		private System.Windows.Forms.Timer sec60timer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BasicModul basicModul = new BasicModul();
		private OnlineDB onlineDB = new OnlineDB();
		/// <summary>
		/// Holds listDataTable. In file mode it is loaded once and kept for the whole session; in
		/// online mode each search replaces it and each save clears it.
		/// </summary>
		private DataSet dataSet = new DataSet();

		/// <summary>
		/// True only after a lookup succeeds; save and delete refuse to run until it is set, and
		/// initControl clears it whenever the barcode text changes.
		/// </summary>
		private bool searchBool = false;
		/// <summary>
		/// Barcode of the last search, possibly replaced by cdGoodsL; save and delete use this
		/// field, not the text box.
		/// </summary>
		private string barcode = "";
		/// <summary>
		/// Set when file-mode rows differ from what was loaded; closeForm writes the file only when
		/// it is true.
		/// </summary>
		private bool changeBool = false;
		/// <summary>
		/// Gates OnScanData; cleared while the form is inactive and while the unregistered-goods
		/// prompt is open.
		/// </summary>
		private bool scanBool = true;
		private bool autoSaveBool = false;
		private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();

		public SpcRequestForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Scanner = new ScannerNet.Scanner();
			m_Scanner.ScannerDataEvent += new ScannerNet.ScannerDataDelegate(this.OnScanData);

			//네트웍거래시만 실행
			if(StaticClass.network=="0")
			{
				// With network "0" the signal bars are hidden and no 1-second timer is created.
				wlanPictureBox.Visible=false;
				wlanBPictureBox.Visible=false;
			}
			else
			{
				// 1초마다 발생
				// sec1timer을 선언한다.
				sec1timer = new System.Windows.Forms.Timer();
				// 이벤트 처리기를 연결한다.
				sec1timer.Tick += new EventHandler(this.OnSec1timerEvent);
				// sec1timer을 1초로 설정한다.
				sec1timer.Interval = 1000;
				sec1timer.Enabled = true;
			}

			// 60초마다 발생
			// sec60timer을 선언한다.
			sec60timer = new System.Windows.Forms.Timer();
			// 이벤트 처리기를 연결한다.
			sec60timer.Tick += new EventHandler(this.OnSec60timerEvent);
			// sec60timer을 60초로 설정한다.
			sec60timer.Interval = 60000;
			sec60timer.Enabled = true;

			// Called once directly so the battery bar is correct at open instead of after the
			// first minute.
			this.OnSec60timerEvent(null, null);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpcRequestForm));
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.savePictureBox = new System.Windows.Forms.PictureBox();
			this.specLabel = new System.Windows.Forms.Label();
			this.specCapLabel = new System.Windows.Forms.Label();
			this.goodsNameTextBox = new System.Windows.Forms.TextBox();
			this.searchPictureBox = new System.Windows.Forms.PictureBox();
			this.barcodeTextBox = new System.Windows.Forms.TextBox();
			this.goodsNameCapLabel = new System.Windows.Forms.Label();
			this.barcodeCapLabel = new System.Windows.Forms.Label();
			this.trdplCapLabel = new System.Windows.Forms.Label();
			this.prSaleTextBox = new System.Windows.Forms.TextBox();
			this.prSaleCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.prSaleLabel = new System.Windows.Forms.Label();
			this.trdUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
			this.deletePictureBox = new System.Windows.Forms.PictureBox();
			this.helpLabel = new System.Windows.Forms.Label();
			this.wlanPictureBox = new System.Windows.Forms.PictureBox();
			this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// topPictureBox
			// 
			this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
			this.topPictureBox.Location = new System.Drawing.Point(0, 0);
			this.topPictureBox.Name = "topPictureBox";
			this.topPictureBox.Size = new System.Drawing.Size(240, 27);
			// 
			// savePictureBox
			// 
			this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
			this.savePictureBox.Location = new System.Drawing.Point(22, 267);
			this.savePictureBox.Name = "savePictureBox";
			this.savePictureBox.Size = new System.Drawing.Size(92, 41);
			this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
			// 
			// specLabel
			// 
			this.specLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
			this.specLabel.Location = new System.Drawing.Point(68, 79);
			this.specLabel.Name = "specLabel";
			this.specLabel.Size = new System.Drawing.Size(166, 21);
			// 
			// specCapLabel
			// 
			this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
			this.specCapLabel.ForeColor = System.Drawing.Color.White;
			this.specCapLabel.Location = new System.Drawing.Point(5, 79);
			this.specCapLabel.Name = "specCapLabel";
			this.specCapLabel.Size = new System.Drawing.Size(60, 21);
			this.specCapLabel.Text = "규격";
			this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// goodsNameTextBox
			// 
			this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
			this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameTextBox.Location = new System.Drawing.Point(68, 56);
			this.goodsNameTextBox.MaxLength = 14;
			this.goodsNameTextBox.Name = "goodsNameTextBox";
			this.goodsNameTextBox.Size = new System.Drawing.Size(166, 21);
			this.goodsNameTextBox.TabIndex = 281;
			this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
			// 
			// searchPictureBox
			// 
			this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
			this.searchPictureBox.Location = new System.Drawing.Point(186, 32);
			this.searchPictureBox.Name = "searchPictureBox";
			this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
			this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// barcodeTextBox
			// 
			this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeTextBox.Location = new System.Drawing.Point(68, 33);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.Name = "barcodeTextBox";
			this.barcodeTextBox.Size = new System.Drawing.Size(117, 21);
			this.barcodeTextBox.TabIndex = 280;
			this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
			this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
			// 
			// goodsNameCapLabel
			// 
			this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
			this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
			this.goodsNameCapLabel.Location = new System.Drawing.Point(5, 56);
			this.goodsNameCapLabel.Name = "goodsNameCapLabel";
			this.goodsNameCapLabel.Size = new System.Drawing.Size(60, 21);
			this.goodsNameCapLabel.Text = "상품명";
			this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// barcodeCapLabel
			// 
			this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
			this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
			this.barcodeCapLabel.Location = new System.Drawing.Point(5, 33);
			this.barcodeCapLabel.Name = "barcodeCapLabel";
			this.barcodeCapLabel.Size = new System.Drawing.Size(60, 21);
			this.barcodeCapLabel.Text = "바코드";
			this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trdplCapLabel
			// 
			this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(27, 24, 63);
			this.trdplCapLabel.ForeColor = System.Drawing.Color.White;
			this.trdplCapLabel.Location = new System.Drawing.Point(6, 125);
			this.trdplCapLabel.Name = "trdplCapLabel";
			this.trdplCapLabel.Size = new System.Drawing.Size(60, 21);
			this.trdplCapLabel.Text = "매입처";
			this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// prSaleTextBox
			// 
			this.prSaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.prSaleTextBox.Location = new System.Drawing.Point(68, 102);
			this.prSaleTextBox.MaxLength = 10;
			this.prSaleTextBox.Name = "prSaleTextBox";
			this.prSaleTextBox.Size = new System.Drawing.Size(81, 21);
			this.prSaleTextBox.TabIndex = 301;
			this.prSaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyDown);
			this.prSaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyUp);
			this.prSaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleTextBox_KeyPress);
			// 
			// prSaleCapUserControlLabel
			// 
			this.prSaleCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
			this.prSaleCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(23, 82, 16);
			this.prSaleCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.prSaleCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(0, 82, 119);
			this.prSaleCapUserControlLabel.Location = new System.Drawing.Point(5, 102);
			this.prSaleCapUserControlLabel.Name = "prSaleCapUserControlLabel";
			this.prSaleCapUserControlLabel.Size = new System.Drawing.Size(60, 21);
			this.prSaleCapUserControlLabel.TabIndex = 312;
			this.prSaleCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.prSaleCapUserControlLabel.TextBox = "판매금액";
			this.prSaleCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.prSaleCapUserControlLabel.UserText = "판매금액";
			// 
			// prSaleLabel
			// 
			this.prSaleLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
			this.prSaleLabel.Location = new System.Drawing.Point(152, 102);
			this.prSaleLabel.Name = "prSaleLabel";
			this.prSaleLabel.Size = new System.Drawing.Size(82, 21);
			this.prSaleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// trdUserControlLabel
			// 
			this.trdUserControlLabel.BackColor = System.Drawing.Color.FromArgb(89, 231, 255);
			this.trdUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.trdUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trdUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.trdUserControlLabel.Location = new System.Drawing.Point(68, 125);
			this.trdUserControlLabel.Name = "trdUserControlLabel";
			this.trdUserControlLabel.Size = new System.Drawing.Size(166, 21);
			this.trdUserControlLabel.TabIndex = 343;
			this.trdUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.trdUserControlLabel.TextBox = "";
			this.trdUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trdUserControlLabel.UserText = "";
			// 
			// closePictureBox
			// 
			this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
			this.closePictureBox.Location = new System.Drawing.Point(189, 3);
			this.closePictureBox.Name = "closePictureBox";
			this.closePictureBox.Size = new System.Drawing.Size(43, 18);
			this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
			// 
			// deletePictureBox
			// 
			this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
			this.deletePictureBox.Location = new System.Drawing.Point(129, 267);
			this.deletePictureBox.Name = "deletePictureBox";
			this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
			this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
			// 
			// helpLabel
			// 
			this.helpLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.helpLabel.ForeColor = System.Drawing.Color.Blue;
			this.helpLabel.Location = new System.Drawing.Point(20, 244);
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
			this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
			this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryBPictureBox.Name = "batteryBPictureBox";
			this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// SpcRequestForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(231, 248, 248);
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.batteryPictureBox);
			this.Controls.Add(this.batteryBPictureBox);
			this.Controls.Add(this.wlanPictureBox);
			this.Controls.Add(this.wlanBPictureBox);
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.trdUserControlLabel);
			this.Controls.Add(this.prSaleLabel);
			this.Controls.Add(this.prSaleCapUserControlLabel);
			this.Controls.Add(this.prSaleTextBox);
			this.Controls.Add(this.trdplCapLabel);
			this.Controls.Add(this.specLabel);
			this.Controls.Add(this.specCapLabel);
			this.Controls.Add(this.goodsNameTextBox);
			this.Controls.Add(this.searchPictureBox);
			this.Controls.Add(this.barcodeTextBox);
			this.Controls.Add(this.goodsNameCapLabel);
			this.Controls.Add(this.barcodeCapLabel);
			this.Controls.Add(this.savePictureBox);
			this.Controls.Add(this.topPictureBox);
			this.Controls.Add(this.deletePictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "SpcRequestForm";
			this.Text = "SpcRequestForm";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.SpcRequestForm_Deactivate);
			this.Load += new System.EventHandler(this.SpcRequestForm_Load);
			this.Activated += new System.EventHandler(this.SpcRequestForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SpcRequestForm_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnSec1timerEvent(Object source, EventArgs e)	// 1초마다
		{
			WLANNet.WLAN_STATUS Status;
			Status = new WLANNet.WLAN_STATUS();
			Wlan.GetCurrentAPInfo(ref Status);
			string Cardstate = new string(Status.CardState);
			// A card that is missing or not associated shows an empty bar.
			if (Cardstate.CompareTo("NOT INSERTED") == 0 || Cardstate.CompareTo("NOT ASSOCIATED") == 0)
				wlanPictureBox.Width = 0;
			else
			{
				// Width scales 100+Rssi onto 28 pixels with integer division, e.g. Rssi -60 gives
				// 28*40/100 = 11; a sum of 100 or more draws the full 28.
				if((100 + Status.Rssi)<100)
					wlanPictureBox.Width = 28 * (100 + Status.Rssi) / 100;
				else
					wlanPictureBox.Width = 28;
			}
		}

		private void OnSec60timerEvent(Object source, EventArgs e)	// 60초마다
		{
			int iValue = 0;
			// MC32N0 devices read the level from basicModul.BatteryStatus (0 if it can't be
			// parsed); other devices ask SystemNet.
			ScannerNet.SCAN_DEVICE_TYPE nType = m_Scanner.GetDeviceType();
			if (nType == ScannerNet.SCAN_DEVICE_TYPE.SCAN_DEVICE_MC32N0)
			{	
				iValue = basicModul.ToInt(basicModul.BatteryStatus(), 0);
			}
			else
			{
				SystemNet.SystemNet system01 = new SystemNet.SystemNet();
				iValue = system01.GetBatteryLifePercent();
			}

			// Percent scaled onto 16 pixels, e.g. 45 gives 16*45/100 = 7; 100 or more draws the
			// full width.
			if((iValue)<100)
				batteryPictureBox.Width = 16 * iValue / 100;
			else
				batteryPictureBox.Width = 16;
		}

		private void OnScanData(object sender, ScannerNet.ScannerDataArgs e)
		{
			// Ignored while scanBool is false or the scan is empty.
			if(scanBool && e.ScanData!="")
			{
				bool saveExec = true;
				// A looked-up item with a positive price is saved before the new scan is used; if
				// that save fails the scan is dropped, so the pending entry stays on screen.
				if(goodsNameTextBox.Text!="" && basicModul.ToInt(prSaleTextBox.Text,0)>0)
					saveExec = saveSpcRequest();

				if(saveExec)
				{
					// Setting the text fires TextChanged, and initControl clears the old result
					// before the search.
					barcodeTextBox.Text = e.ScanData;
					searchBarcode();
				}
			}
		}

		private void SpcRequestForm_Activated(object sender, System.EventArgs e)
		{
			scanBool = true;
		}

		private void SpcRequestForm_Deactivate(object sender, System.EventArgs e)
		{
			scanBool=false;
		}

		private void SpcRequestForm_Load(object sender, System.EventArgs e)
		{
			// Multiline with WordWrap off keeps the amount on one right-aligned line.
			prSaleTextBox.Multiline = true;
			prSaleTextBox.TextAlign = HorizontalAlignment.Right;
			prSaleTextBox.WordWrap = false;

			// When the character ToSubstring takes from empWork is "0", the price box is
			// read-only, and the arrow and focus moves skip it.
			if(basicModul.ToSubstring(StaticClass.empWork,2,1)=="0")//수동판매조회권한(단가미표시)
			{
				prSaleTextBox.ReadOnly = true;
			}

			// File modes load the collected rows and the supplier list from files; either failure
			// closes the form, because everything later needs both tables.
			if(StaticClass.network=="0" || StaticClass.network=="1")
			{
				//신규수집상품 Load
				FileDB_NEW_SPC_REQUEST_DataSet fileDB = new FileDB_NEW_SPC_REQUEST_DataSet();
				if(fileDB.returnCode!="0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n"+fileDB.errorMessage);
					this.Close();
					return;
				}
				dataSet = fileDB.dataSet;

				//거래처 Load
				FileDB_MS_TRD_DataSet fileDB1 = new FileDB_MS_TRD_DataSet();
				if(fileDB1.returnCode!="0000")
				{
					basicModul.MsgBox("거래처 txt파일을 읽어올 수 없습니다."+fileDB1.errorMessage,"페이지 읽기");
					this.Close();
					return;
				}
				trdplDataTable = fileDB1.dataSet.Tables["listDataTable"];
				
			}
			else if(StaticClass.network=="2")
			{
				//신규수집상품 Load
				DataTable dataTable = new DataTableClass().NewSpcTempTable();
				// Online mode starts with an empty table of the collected-rows shape, so Select
				// calls work before the first search.
				dataSet.Tables.Add(dataTable);

				//거래처 Load
				string returnCode = onlineDB.MsTrd("","B");
				if(returnCode!="0000")
				{
					basicModul.MsgBox(returnCode);
					this.Close();
					return;
				}
				// Supplier rows come back in onlineDB.dataTable after MsTrd returns "0000".
				trdplDataTable = onlineDB.dataTable;
			}
			Cursor.Current = Cursors.Default;

			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();

			//2000건초과일 때 자료이전 안내
			if(StaticClass.network=="0" || StaticClass.network=="1")
			{
				// Reminder given once on open above 2000 rows; saveSpcRequest repeats it at every
				// 1000 from 3000.
				int dataCnt = dataSet.Tables["listDataTable"].Rows.Count;
				if(dataCnt>2000) basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 "+basicModul.ToComma(dataCnt)+"건 입니다");
			}
		}

		private void SpcRequestForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops scans from calling OnScanData once the form closes; timers are stopped for the
			// same reason.
			m_Scanner.ScannerDataEvent -= new ScannerNet.ScannerDataDelegate(this.OnScanData);
			if(sec1timer != null)
				sec1timer.Enabled = false;
			sec60timer.Enabled = false;
		}

		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		private void closeForm()
		{
			//미저장자료 확인
			DialogResult result;
			string goodsName = goodsNameTextBox.Text;
			// An item counts as pending when it has a name and a positive price. If the user
			// chooses to save and the save fails, the form stays open.
			if(goodsName!="" && basicModul.ToInt(prSaleTextBox.Text,0)>0)
			{
				result = MessageBox.Show("저장되지 않은 상품이 있습니다.\n\n상품명 : "+goodsName+"\n\n창닫기 전에 저장하시겠습니까?","창닫기",MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				if(result==DialogResult.Yes)
				{
					//저장실패 Form종료안함
					bool execResult = saveSpcRequest();
					if(!execResult) return;
				}
			}
			else
			{
				result = MessageBox.Show("창을 닫으시겠습니까?\n\n자료보관으로 인해\n몇초 걸릴 수 있습니다.","창닫기",MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				if(result==DialogResult.No) return;
			}
			// Lets the message box disappear from the screen before the file save, which can take
			// some seconds.
			Application.DoEvents();

			//파일DB
			if(StaticClass.network=="0" || StaticClass.network=="1")
			{
				// Only file modes with changes write the file and then record the row count as a
				// statistic; online rows were already sent on each save.
				if(changeBool)
				{
					FileDB_NEW_SPC_REQUEST_Save fileDB = new FileDB_NEW_SPC_REQUEST_Save();
					fileDB.dataSet = dataSet;
					fileDB.Save();
					if(fileDB.returnCode!="0000")
						basicModul.MsgBox("자료보관 실패!!\n\n"+fileDB.errorMessage);
					else
					{
						Common common = new Common();
						common.SetStatistics("행사요청","",dataSet.Tables["listDataTable"].Rows.Count.ToString());
					}
				}
			}

			this.Close();
		}

		private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter searches; Down jumps to the price unless it is read-only, and is marked
			// handled either way.
			if(e.KeyCode==Keys.Enter) searchBarcode();
			if(e.KeyCode==Keys.Down)
			{
				if(!prSaleTextBox.ReadOnly)
				{
					prSaleTextBox.Focus();
					prSaleTextBox.SelectAll();
				}
				e.Handled = true;
			}
		}

		private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//상품명 직접입력 불가
			e.Handled = true;
		}

		private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit of the barcode wipes the previous result and searchBool, so saving needs a
			// fresh lookup for the code now typed.
			initControl();
		}
		
		private void prSaleTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// All three price key events pass through the basicModul threeComma helpers before
			// this handler checks Up and Enter.
			basicModul.threeCommaKeyDown(sender,e);

			if(e.KeyCode==Keys.Up)
			{
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				e.Handled = true;
			}
			else if(e.KeyCode==Keys.Enter)
			{
				// Result ignored; saveSpcRequest shows its own messages.
				saveSpcRequest();
			}
		}

		private void prSaleTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			basicModul.threeCommaKeyPress(sender,e);
		}

		private void prSaleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender,e);
		}

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			searchBarcode();
		}

		private void searchBarcode()
		{
			// WaitCursor, DoEvents and Refresh get the cursor on screen before a lookup that may
			// be slow.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();

			barcode = barcodeTextBox.Text;
			// Cleared first so every failure path leaves save and delete disabled.
			searchBool = false;

			//상품조회
			Sound sound;
			// After lookup, "" means not registered (online sets it when zero rows return), "0000"
			// means found, and any other text is an error, shown as-is in online mode.
			string returnCode = "";
			string goodsName = "";
			string specName = "";
			string cdTrdpl = "";
			decimal prBuy = 0;
			int prSale = 0;
			string ynLink = "";
			string cdGoodsL = "";

			//파일
			if(StaticClass.network=="0" || StaticClass.network=="1")
			{
				FileDB_MS_GOODS_Search fileDB = new FileDB_MS_GOODS_Search(barcode);
				returnCode = fileDB.returnCode;
				goodsName = fileDB.nmGoods;
				specName = fileDB.nmSpec;
				cdTrdpl = fileDB.cdTrdpl;
				prBuy = fileDB.prBuy;
				prSale = fileDB.prSale;
				ynLink = fileDB.ynLink;
				cdGoodsL = fileDB.cdGoodsL;
			}
			//온라인
			else if(StaticClass.network=="2")
			{
				returnCode = onlineDB.MsGoods(barcode,"");
				if(returnCode=="0000")
				{
					//RecordCount
					if(onlineDB.dataTable.Rows.Count<=0)
					{
						returnCode = "";
					}
					else
					{
						goodsName = onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
						specName = onlineDB.dataTable.Rows[0]["nmSpec"].ToString();
						cdTrdpl = onlineDB.dataTable.Rows[0]["cdTrdpl"].ToString();
						prBuy = basicModul.ToDecimal(onlineDB.dataTable.Rows[0]["prBuy"],0);
						prSale = basicModul.ToInt(onlineDB.dataTable.Rows[0]["prSale"],0);
						ynLink = onlineDB.dataTable.Rows[0]["ynLink"].ToString();
						cdGoodsL = onlineDB.dataTable.Rows[0]["cdGoodsL"].ToString();
					}
				}
			}

			//상품일괄등록에 의한 파일에서 제외된 고객용 바코드인 경우
			if(ynLink=="Y" && cdGoodsL!="")
			{
				// The linked code from cdGoodsL becomes the barcode used for display, save and
				// delete.
				barcode = cdGoodsL;
				barcodeTextBox.Text = cdGoodsL;
			}

			DialogResult result;
			if(returnCode=="") //미등록상품
			{
				sound = new Sound("\\Windows\\critical.wav");
				sound.Play();

				// Only barcodes of 4 or more characters offer registration; scanBool is off during
				// the dialog so a scan can't start a nested search.
				if(barcode.Length>=4)
				{
					scanBool = false;
					result = MessageBox.Show("미등록 상품입니다.\n\n바코드:"+barcode+"\n\n신규상품 등록하겠습니까?","신규상품 등록",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
					if(result==DialogResult.Yes)
					{
						InputGoodsHelpForm frmsub = new InputGoodsHelpForm(barcode);
						// Centers the help form horizontally, 5 pixels from the top.
						int x = Convert.ToInt32((Screen.PrimaryScreen.Bounds.Width - frmsub.Size.Width) / 2);
						int y = 5;
						frmsub.Location = new Point(x, y); 
						frmsub.ShowDialog();
						scanBool = true;
						// If the help form reports a change, the search runs again to pick up the
						// new item; either way this search ends here.
						if(frmsub.ChangeBool) searchBarcode();
						return;						
					}
					scanBool = true;
				}

				specLabel.Text = "미등록 상품!!";
				Cursor.Current = Cursors.Default;
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else if(returnCode!="0000")
			{
				sound = new Sound("\\Windows\\critical.wav");
				sound.Play();

				if(StaticClass.network=="0"|| StaticClass.network=="1")
					specLabel.Text = "상품검색실패!!";
				else if(StaticClass.network=="2") specLabel.Text = returnCode;
				Cursor.Current = Cursors.Default;
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
			}
			else
			{
				//----------------
				//매입처명
				//----------------
				string trdplName = "";
				if(cdTrdpl!="")
				{
					// Quotes in the supplier code are doubled so the filter text stays valid; the
					// first match gives the name, otherwise it stays empty.
					DataRow [] findRows = trdplDataTable.Select("cdStore = '"+StaticClass.cdStore+"'"
						+" AND cdTrdpl = '"+cdTrdpl.Replace("'","''")+"'");
					if(findRows.Length>0) trdplName = findRows[0]["nmTrdpl"].ToString();
				}

				//온라인일 때 최종결과 Temp조회
				if(StaticClass.network=="2")
				{
					// Online mode fetches this barcode's temp rows and swaps them in as
					// listDataTable, so the lookup below sees the server's current state.
					returnCode = onlineDB.NewSpcTemp("SEARCH","0",barcode);
					if(returnCode!="0000")
					{
						sound = new Sound("\\Windows\\critical.wav");
						sound.Play();

						specLabel.Text = returnCode; 
						Cursor.Current = Cursors.Default;
						barcodeTextBox.Focus();
						return;
					}
					
					//dataTable초기화, Dataset Clear
					if(dataSet.Tables.Count>0)
						dataSet.Tables.Remove("listDataTable");

					dataSet.Tables.Add(onlineDB.dataTable);
				}

				goodsNameTextBox.Text = goodsName;
				specLabel.Text = specName;
				prSaleLabel.Text = basicModul.ToComma(prSale);
				trdUserControlLabel.UserText = trdplName;

				//수집상품내역 읽기
				DataRow [] newSpcRows = dataSet.Tables["listDataTable"].Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode.Replace("'","''")+"'");
				if(newSpcRows.Length==0)
				{
					sound = new Sound("\\Windows\\StartUp.wav");
					sound.Play();
				}
				else
				{
					prSaleTextBox.Text = basicModul.ToComma(newSpcRows[0]["prSale"].ToString());
					sound = new Sound("\\Windows\\asterisk.wav");
					sound.Play();
				}

				if(!prSaleTextBox.ReadOnly)
				{
					prSaleTextBox.Focus();
					prSaleTextBox.SelectAll();
				}

				searchBool = true;
				Cursor.Current = Cursors.Default;
			}
		}


		private void resetControl()
		{
			// Clearing barcodeTextBox also fires TextChanged, which calls initControl again.
			initControl();

			barcode = "";
			barcodeTextBox.Text = "";
			barcodeTextBox.Focus();
			barcodeTextBox.SelectAll();
		}

		private void initControl()
		{
			searchBool = false;

			goodsNameTextBox.Text = "";
			specLabel.Text = "";
			prSaleLabel.Text = "";
			prSaleTextBox.Text = "";
			trdUserControlLabel.UserText = "";
		}

		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			saveSpcRequest();
		}

		private bool saveSpcRequest()
		{
			//3000건이상일 때 1000건마다 자료이전 안내
			if(StaticClass.network=="0" || StaticClass.network=="1")
			{
				int dataCnt = dataSet.Tables["listDataTable"].Rows.Count;
				// Counted before this row is added, e.g. 3000 or 4000 existing rows show the
				// reminder but 3001 does not.
				if(dataCnt>=3000 && dataCnt%1000==0) 
					basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 "+basicModul.ToComma(dataCnt)+"건 입니다");
			}

			//필수항목누락확인
			if(!searchBool)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.","바코드 조회");
				barcodeTextBox.Focus();
				barcodeTextBox.SelectAll();
				return false;
			}
			else if(basicModul.ToInt(prSaleTextBox.Text,0)<=0)
			{
				basicModul.MsgBox("판매금액을 입력하세요.");
				prSaleTextBox.Focus();
				prSaleTextBox.SelectAll();
				return false;
			}

			//수집상품내역 읽기
			DataRow [] newSpcRows = dataSet.Tables["listDataTable"].Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode.Replace("'","''")+"'");

			if(newSpcRows.Length==0)
			{
				DataRow newRow;
				newRow = dataSet.Tables["listDataTable"].NewRow();
				newRow["cdStore"]				= StaticClass.cdStore;
				newRow["dsSpc"]					= "0";
				newRow["cdGoods"]				= barcode;
				newRow["nmGoods"]				= goodsNameTextBox.Text;
				// Commas are stripped, e.g. "12,500" is stored as "12500"; the time is stamped as
				// yyyyMMddHHmmss.
				newRow["prSale"]				= prSaleTextBox.Text.Replace(",","");
				newRow["id"]					= StaticClass.id;
				newRow["updateSysDate"]			= DateTime.Now.ToString("yyyyMMddHHmmss");
				newRow["noDeviceChg"]			= StaticClass.pdaNo;
				dataSet.Tables["listDataTable"].Rows.Add(newRow);
			}
			else
			{
				// An update changes only price, id and time; the name and device number from the
				// first save stay.
				newSpcRows[0]["prSale"]			= prSaleTextBox.Text.Replace(",","");
				newSpcRows[0]["id"]				= StaticClass.id;
				newSpcRows[0]["updateSysDate"]	= DateTime.Now.ToString("yyyyMMddHHmmss");
			}

			//온라인일 때 최종 Temp저장
			if(StaticClass.network=="2")
			{
				// The whole table is sent with SAVE and then emptied, because the server now holds
				// the rows; there is nothing left for closeForm to write.
				onlineDB.dataTable = dataSet.Tables["listDataTable"];

				string returnCode = onlineDB.NewSpcTemp("SAVE","","");
				if(returnCode!="0000")
				{
					basicModul.MsgBox(returnCode);
					return false;
				}

				dataSet.Tables["listDataTable"].Rows.Clear();
				changeBool = false;
			}
			else changeBool = true;

			// While autoSaveBool is false, a successful save clears the fields and puts focus back
			// on the barcode.
			if(!autoSaveBool) resetControl();
			return true;
		}

		private void deletePictureBox_Click(object sender, System.EventArgs e)
		{
			if(!searchBool)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.","바코드 조회");
				return;
			}
 
			DataTable dataTable = dataSet.Tables["listDataTable"];
			DataRow [] foundRows;
			// Same store, dsSpc and barcode filter as save, so it finds the row that save created.
			foundRows = dataTable.Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode.Replace("'","''")+"'");
			if(foundRows.Length>0)
			{
				DialogResult result;
				result = MessageBox.Show("상품명:"+goodsNameTextBox.Text+"\n\n삭제하시겠습니까?","삭제",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result==DialogResult.No) return;

				//온라인처리
				if(StaticClass.network=="2")
				{
					// Online delete goes to the server first; if it fails, the local row and the
					// fields are left as they were.
					string returnCode =  onlineDB.NewSpcTemp("DELETE","0",barcode);
					if(returnCode!="0000")
					{
						basicModul.MsgBox(returnCode);
						return;
					}
				}
				//온라인 처리 끝

				foundRows[0].Delete();
				// Marks file data as changed so closeForm rewrites the file; if no row matched,
				// only the fields are reset.
				changeBool = true;
			}

			resetControl();
		}
	}
}
