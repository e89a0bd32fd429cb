/*
 * Runs a two-phase exchange between the handheld and a TCP server: it first uploads locally
 * recorded tables row by row, then downloads master tables into local text files. Starting (tap or
 * key 1) checks the device code, connects, and sends a start frame. A background thread in
 * RecieveFromServer then answers each server reply, sending the next batch through sendRow or
 * writing received rows through fileDBCreate, and names the next table itself once one is
 * finished. Every outgoing message passes through sendData, so transGubun, dbRowIndex, dbRowLength
 * and dataTable are state shared by the UI thread and that worker. Progress bars change only
 * through Invoke-based helpers, and two timers redraw the signal and battery bars.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using ScannerNet ;
using SystemNet;
using WLANNet;


namespace MART_PDA_CE50
{
	/// <summary>
	/// One form owns the whole transfer: the connection, the worker thread, the current table and
	/// the position within it all live in fields, so only one transfer can run at a time and each
	/// step depends on what the previous reply left there.
	/// </summary>
	public class TransDataForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs RecieveFromServer. startConnect aborts any earlier instance before starting a new
        /// one, and stopConnect aborts it when the form is closed, so at most one reader uses the
        /// socket.
        /// </summary>
        private Thread ThreadClient;
        /// <summary>
        /// Replaced with a new socket on every startConnect. Its Connected state is how transStart
        /// refuses a second start and how closeForm decides whether to ask before closing.
        /// </summary>
        private Socket SocketClient ;
        private IPAddress ServerIPAddress ;
        private int PORT;  //  포트의 번호
        private IPEndPoint ServerIPEndPoint;
        /// <summary>
        /// Taken when a transfer starts. It feeds the elapsed-time message at the end and, after a
        /// full goods download, is stored as the time of the last full download.
        /// </summary>
        private DateTime startDateTime;
        /// <summary>
        /// Used only to ask for the device type, which decides where the battery level is read
        /// from.
        /// </summary>
        private ScannerNet.Scanner m_Scanner;

        private System.Windows.Forms.Timer sec1timer;
        private System.Windows.Forms.Timer sec60timer;
        private System.Windows.Forms.PictureBox topPictureBox;
        private System.Windows.Forms.PictureBox closePictureBox;
        private System.Windows.Forms.PictureBox transPictureBox;
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.Panel upPanel;
        private System.Windows.Forms.Panel downPanel;
        private System.Windows.Forms.ProgressBar upInputGoodsProgressBar;
        private DataGridCustomColumns.UserControlLabel upInputGoodsUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upUnitamtUserControlLabel;
        private System.Windows.Forms.ProgressBar upUnitamtProgressBar;
        private DataGridCustomColumns.UserControlLabel upSilsaUserControlLabel;
        private System.Windows.Forms.ProgressBar upSilsaProgressBar;
        private DataGridCustomColumns.UserControlLabel upOrderRequestUserControlLabel;
        private System.Windows.Forms.ProgressBar upOrderRequestProgressBar;
        private DataGridCustomColumns.UserControlLabel upBarcodeUserControlLabel;
        private System.Windows.Forms.ProgressBar upBrcodeProgressBar;
        private DataGridCustomColumns.UserControlLabel upSpcRequestUserControlLabel;
        private System.Windows.Forms.ProgressBar upSpcRequestProgressBar;
        private DataGridCustomColumns.UserControlLabel upSaleHUserControlLabel;
        private System.Windows.Forms.ProgressBar upSaleHProgressBar;
        private DataGridCustomColumns.UserControlLabel upBoxGoodsUserControlLabel;
        private System.Windows.Forms.ProgressBar upBoxGoodsProgressBar;
        private DataGridCustomColumns.UserControlLabel upBuyHUserControlLabel;
        private System.Windows.Forms.ProgressBar upBuyHProgressBar;
        private System.Windows.Forms.CheckBox downGoodsCheckBox;
        private DataGridCustomColumns.UserControlLabel upIinputGoodsCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upSilsaCapUserControlLabel1;
        private DataGridCustomColumns.UserControlLabel upUnitamtCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upOrderRequestCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upBoxGoodsCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upBuyCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upBarcodeCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upSpcRequestCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upSaleCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downMsCodeCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downMsCodeUserControlLabel;
        private System.Windows.Forms.ProgressBar downMsCodeProgressBar;
        private DataGridCustomColumns.UserControlLabel downSilsaCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downSilsaUserControlLabel;
        private System.Windows.Forms.ProgressBar downSilsaProgressBar;
        private DataGridCustomColumns.UserControlLabel downGoodsCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downGoodsUserControlLabel;
        private System.Windows.Forms.ProgressBar downGoodsProgressBar;
        private DataGridCustomColumns.UserControlLabel downQuickReportCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downPositionUserControlLabel;
        private System.Windows.Forms.ProgressBar downPositionProgressBar;
        private DataGridCustomColumns.UserControlLabel downGoodsClassCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downGoodsClassUserControlLabel;
        private System.Windows.Forms.ProgressBar downGoodsClassProgressBar;
        private DataGridCustomColumns.UserControlLabel downSpcCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downSpcHUserControlLabel;
        private System.Windows.Forms.ProgressBar downSpcHProgressBar;
        private DataGridCustomColumns.UserControlLabel downOrderCapuserControlLabel;
        private DataGridCustomColumns.UserControlLabel downOrderHUserControlLabel;
        private System.Windows.Forms.ProgressBar downOrderHProgressBar;
        private DataGridCustomColumns.UserControlLabel downSawonCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downSawonUserControlLabel;
        private System.Windows.Forms.ProgressBar downSawonProgressBar;
        private DataGridCustomColumns.UserControlLabel downMsMemberCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downMsMemberUserControlLabel;
        private System.Windows.Forms.ProgressBar downMsMemberProgressBar;
        private DataGridCustomColumns.UserControlLabel downTrdplCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downTrdplUserControlLabel;
        private System.Windows.Forms.ProgressBar downTrdplProgressBar;
        private System.Windows.Forms.CheckBox downSilsaCheckBox;
        private System.Windows.Forms.CheckBox downSaleCheckBox;
        private System.Windows.Forms.ProgressBar upBuyDProgressBar;
        private System.Windows.Forms.ProgressBar upSaleDProgressBar;
        private System.Windows.Forms.ProgressBar downSpcDProgressBar;
        private System.Windows.Forms.ProgressBar downOrderDProgressBar;
        private DataGridCustomColumns.UserControlLabel upSaleDUserControlLabel;
        private DataGridCustomColumns.UserControlLabel upBuyDUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downSpcDUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downOrderDUserControlLabel;
        private DataGridCustomColumns.UserControlLabel downMsStoreUserControlLabel;
        private System.Windows.Forms.ProgressBar downMsStoreProgressBar;
        private DataGridCustomColumns.UserControlLabel downQuickReportUserControlLabel;
        private System.Windows.Forms.ProgressBar downQuickReportProgressBar;
        private System.Windows.Forms.PictureBox wlanPictureBox;
        private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.PictureBox batteryBPictureBox;

		/// <summary>
		/// Helper objects shared by all methods; fileTools holds the one writer that download files
		/// go through, so only one local file is open for writing at a time.
		/// </summary>
		private BasicModul basicModul = new BasicModul();
		private Common common = new Common();
		private FileTools fileTools = new FileTools();

		/// <summary>
		/// Row count of the table now moving: in upload the loaded DataTable's row count, in
		/// download the ROWCOUNT value sent by the server.
		/// </summary>
		private int dbRowLength = 0;
        /// <summary>
        /// Next row to send or receive. In upload the server sets it from the number in each reply;
        /// sendRow and fileDBCreate advance it by rowStringLength after every batch.
        /// </summary>
        private int dbRowIndex = 0;
		/// <summary>
		/// Rows per batch. It is set to 1 while sale headers are sent, because each of those rows
		/// can carry a whole sign image, and back to 20 after them or after any failure.
		/// </summary>
		private int rowStringLength = 20;
		/// <summary>
		/// Table currently being uploaded; each upload step loads the next table into it once the
		/// previous one is done.
		/// </summary>
		private DataTable dataTable = null;

		/// <summary>
		/// Frame markers. sendData puts them around every outgoing message, and download replies
		/// must start and end with them before they are processed; upload replies just have them
		/// removed.
		/// </summary>
		private string parityStringStart = "º";
		private string parityStringEnd = "№";

		// 강제 창 닫기 체크여부
		bool foredClose = false;

		// 전송구분
		string transGubun = "";

		// 재처리구분
		string sendRowString = "";

        /// <summary>
        /// Per-table upload flags, set at each start (sales from its check box). A [DATA_SKIP]
        /// reply clears one, and that table is then passed over without resetting its statistics or
        /// deleting its files.
        /// </summary>
        bool upInputGoodsCheck = false;
        bool upOrderCheck = false;
        bool upUnitamtCheck = false;
        bool upSilsaCheck = false;
        bool upBuyCheck = false;
        bool upSaleCheck = false;
        bool upBoxGoodsCheck = false;
        bool upSpcRequestCheck = false;
        bool upBarcodeCheck = false;

        /// <summary>
        /// Rows per local file for the goods and stock-count downloads, which are split across
        /// several files; it is also the step at which their progress bars move.
        /// </summary>
        int fileMaxRowCount = 1000;
        /// <summary>
        /// Number of files a split download will need, worked out in setFile; -1 means the current
        /// table is not split.
        /// </summary>
        int fileNameArrayLength = -1;
        /// <summary>
        /// Index into fileNameArray of the name part used for the next split file to open.
        /// </summary>
        int fileNameIndex = 0;
        /// <summary>
        /// Name parts sent by the server with a goods or stock-count row count, one for each split
        /// file.
        /// </summary>
        string[] fileNameArray = null;
        
        /// <summary>
        /// Up to this many received chunks are joined in sumRowString before one write; sumIndex
        /// counts how many are waiting.
        /// </summary>
        int sumLength = 10;
        string sumRowString = "";
        int sumIndex = 0;
        /// <summary>
        /// Time of the last full download, read when a transfer starts. Empty means a full
        /// download; the value is appended to the download start frame and picks MS_GOODS_SIMPLE_
        /// instead of MS_GOODS_ file names.
        /// </summary>
        string fixDateTime = "";

        /// <summary>
        /// Copied from the check boxes at start; they decide whether goods and stock-count goods
        /// are requested at the end of the download.
        /// </summary>
        bool downGoodsCheck = false;
        bool downSilsaCheck = false;

        /// <summary>
        /// Wireless adapter wrapper polled by the one-second timer for card state and signal
        /// strength.
        /// </summary>
        WLANNet.WLANNet Wlan = new WLANNet.WLANNet();

		/// <summary>
		/// Serialises writes through fileTools in setWriteFileValue.
		/// </summary>
		object thisLock = new object();

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Builds the controls, then the timers. The battery bar is drawn right away by calling the
        /// 60-second handler directly, so it does not stay empty for the first minute.
        /// </summary>
        public TransDataForm()
        {
            InitializeComponent();
            m_Scanner = new ScannerNet.Scanner();

            // With network setting "0" the signal bar is hidden and sec1timer is never created,
            // which is why the closing handler checks it for null.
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

            OnSec60timerEvent(null, null);
        }

        /// <summary>
        /// Draws signal strength as the width of a bar up to 28 pixels; a card reported as not
        /// inserted or not associated shows an empty bar.
        /// </summary>
        private void OnSec1timerEvent(Object source, EventArgs e)
        {
            WLAN_STATUS Status = new WLAN_STATUS();

            Wlan.GetCurrentAPInfo(ref Status);
            String cardState = new String(Status.CardState);

            if (cardState.CompareTo("NOT INSERTED") == 0 || cardState.CompareTo("NOT ASSOCIATED") == 0)
            {
                wlanPictureBox.Width = 0;
            }
            else
            {
                // Rssi is shifted by 100 and scaled to 28 pixels: an Rssi of -60 gives 28 * 40 /
                // 100 = 11 pixels, and an Rssi of 0 or more gives the full 28.
                if ((100 + Status.Rssi) < 100)
                    wlanPictureBox.Width = 28 * (100 + Status.Rssi) / 100;
                else
                    wlanPictureBox.Width = 28;
            }

        }

        /// <summary>
        /// Every minute reads the battery percentage and redraws the 16-pixel battery bar.
        /// </summary>
        private void OnSec60timerEvent(Object source, EventArgs e)
        {

            int batteryPercent = 0;

            // The SE_4300 scanner type reads its level through BasicModul; every other device type
            // asks SystemNet.
            ScannerNet.SCAN_DEVICE_TYPE type = m_Scanner.GetDeviceType();

            if ( type == ScannerNet.SCAN_DEVICE_TYPE.SE_4300 )
            {
                batteryPercent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            }
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryPercent = systemNet.GetBatteryLifePercent();
            }       

            // Scales the percentage to 16 pixels with integer arithmetic: 50 gives 8, 37 gives 5,
            // and 100 or more gives the full 16.
            if (batteryPercent < 100 )
                batteryPercent = (int)(16 * batteryPercent / 100);
            else
                batteryPercent = 16;

            batteryPictureBox.Width = batteryPercent;

        }


		/// <summary>
		/// Shows the pending upload counts as soon as the form opens and sets the wait cursor back
		/// to the default.
		/// </summary>
		private void TransDataForm_Load(object sender, System.EventArgs e)
		{
			getStatistics();

		    string PosNo = basicModul.ConfigureXmlRead("DEVICE_CODE");

			// When the first character of the decrypted device code is "2", the sales check box is
			// cleared and locked, so upSaleCheck starts false and sales are skipped on every
			// upload from this device.
			if (basicModul.ToSubstring(basicModul.Decrypt(PosNo,2843), 0,1) == "2")
			{
				downSaleCheckBox.Checked = false;
				downSaleCheckBox.Enabled = false;
			}

			Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Key 1 starts a transfer; key 2 or Back goes through the same confirmation as the close
        /// buttons.
        /// </summary>
        private void TransDataForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1)
            {
                transStart();
            }
            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.Back)
            {
                closeForm();
            }
        }

		/// <summary>
		/// Called once a table is uploaded. It maps the protocol tag to the category name used in
		/// the statistics table, clears that category's counts, stamps the update time and saves
		/// the table.
		/// </summary>
		private void setStatistics(String gubun)
		{
			String gubunString = "";
			if (gubun == "[INPUTGOODS]")
			{
				gubunString = "신규상품";
			}
			else if (gubun == "[ORDER]")
			{
				gubunString = "발주요청";
			}
			else if (gubun == "[UNITAMT]")
			{
				gubunString = "단가변경";
			}
			else if (gubun == "[SILSA]")
			{
				gubunString = "재고실사";
			}
			else if (gubun == "[BUY_H]" || gubun == "[BUY_D]")
			{
				gubunString = "매입등록";
			}
			else if (gubun == "[SALE_H]" || gubun == "[SALE_D]")
			{
				gubunString = "판매등록";
			}
			else if (gubun == "[BOXGOODS]")
			{
				gubunString = "박스상품";
			}
			else if (gubun == "[SPC]")
			{
				gubunString = "행사요청";
			}
			else if (gubun == "[BARCODE]")
			{
				gubunString = "바코드택";
			}

			FileDB_STATISTICS_DataSet fileDS = new FileDB_STATISTICS_DataSet();

			// A category with no row in the table changes nothing, yet the table is still saved
			// below.
			DataRow[] dr = fileDS.dataSet.Tables["listDataTable"].Select("gubun = '"+gubunString+"'");
			if (dr.Length > 0)
			{
				// Buy and sale headers and details share one category row, so a header clears only
				// masterCount and a detail only detailCount; every other category clears both.
				if (gubun == "[BUY_H]")
				{
					dr[0]["masterCount"] = "";
				}
				else if (gubun == "[BUY_D]")
				{
					dr[0]["detailCount"] = "0";
				}
				else if (gubun == "[SALE_H]")
				{
					dr[0]["masterCount"] = "";
				}
				else if (gubun == "[SALE_D]")
				{
					dr[0]["detailCount"] = "0";			
				}
				else 
				{
					dr[0]["masterCount"] = "";
					dr[0]["detailCount"] = "0";
				}
				
				dr[0]["updateSysDate"] = DateTime.Now.ToString("yyyy.MM.dd HH:mm");
			}

			FileDB_STATISTICS_DataSet_Save saveDs = new FileDB_STATISTICS_DataSet_Save();
			saveDs.dataSet = fileDS.dataSet;
			saveDs.Save();
		}

		/// <summary>
		/// Fills the upload labels with the pending counts kept in the statistics table. Each label
		/// is set to "0" first, so a category without a row shows zero. Called on load and again at
		/// the start of each transfer.
		/// </summary>
		private void getStatistics()
		{
			FileDB_STATISTICS_DataSet fileDS = new FileDB_STATISTICS_DataSet();
			DataTable dTable = fileDS.dataSet.Tables["listDataTable"];

			upInputGoodsUserControlLabel.UserText = "0";
			upOrderRequestUserControlLabel.UserText = "0";
			upUnitamtUserControlLabel.UserText = "0";
			upSilsaUserControlLabel.UserText = "0";
			upBuyHUserControlLabel.UserText = "0";
			upBuyDUserControlLabel.UserText = "0";
			upSaleHUserControlLabel.UserText = "0";
			upSaleDUserControlLabel.UserText = "0";
			upBoxGoodsUserControlLabel.UserText = "0";
			upSpcRequestUserControlLabel.UserText = "0";
			upBarcodeUserControlLabel.UserText = "0";
			
			int recSize = dTable.Rows.Count;
			int i;

			for (i=0;i<recSize;i++)
			{
				if (dTable.Rows[i]["gubun"].ToString() == "신규상품")
				{
					upInputGoodsUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "발주요청")
				{
					upOrderRequestUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "단가변경")
				{
					upUnitamtUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "재고실사")
				{
					upSilsaUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "매입등록")
				{
					// Buy and sale show header and detail counts on separate labels; every other
					// category shows its detail count.
					upBuyHUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["masterCount"].ToString());
					upBuyDUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "판매등록")
				{
					upSaleHUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["masterCount"].ToString());
					upSaleDUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "박스상품")
				{
					upBoxGoodsUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "행사요청")
				{
					upSpcRequestUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
				else if (dTable.Rows[i]["gubun"].ToString() == "바코드택")
				{
					upBarcodeUserControlLabel.UserText = basicModul.ToComma(dTable.Rows[i]["detailCount"].ToString());
				}
			}
		}



		/// <summary>
		/// Both the close and cancel images go through closeForm, so the running-transfer check
		/// applies to each.
		/// </summary>
		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		/// <summary>
		/// Asks for confirmation only while the socket is connected. On yes, foredClose keeps the
		/// worker's failure message quiet, the socket is closed and the thread aborted, and the
		/// finally block closes the form even if stopping throws.
		/// </summary>
		private void closeForm()
		{	
			DialogResult diaResult = DialogResult.Yes;
			if (SocketClient != null)
			{
				if (SocketClient.Connected)
					diaResult = System.Windows.Forms.MessageBox.Show("전송중입니다.\n\n창을 닫겠습니까?",
					"창닫기",MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
			}

			if (diaResult == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				Application.DoEvents();

				try
				{
					foredClose = true;
					stopConnect();
				}
				finally
				{
					Cursor.Current = Cursors.Default;
					Application.DoEvents();
					this.Close();
				}
			}
		
		}

		/// <summary>
		/// Stops the timers so no tick runs against a closed form; sec1timer exists only when a
		/// network setting other than "0" created it.
		/// </summary>
		private void TransDataForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sec1timer != null)
				sec1timer.Enabled = false;
			sec60timer.Enabled = false;
		}

		/// <summary>
		/// Closing the socket first makes the worker's blocked Receive fail, and the abort stops
		/// the thread if it is still running.
		/// </summary>
		private void stopConnect()
		{
			if (SocketClient != null) SocketClient.Close();
			if (ThreadClient != null) ThreadClient.Abort();
		}

		private void transPictureBox_Click(object sender, System.EventArgs e)
		{
			transStart();
		}

		/// <summary>
		/// Starts an upload: checks that no transfer is running and that the device code is
		/// certified, decides whether the later download is full, connects, resets the display and
		/// sends the start frame. The rest of the exchange runs on the receive thread.
		/// </summary>
		private void transStart()
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();


			startDateTime = System.DateTime.Now;

			// A connected socket means a transfer is still running, so a second start is refused
			// with a message.
			if (SocketClient != null)
			{
				if (SocketClient.Connected)
				{
					basicModul.MsgBox("전송중 입니다.");
					return;
				}
			}

			transGubun = "[UPLOAD]";

			string certify = basicModul.ConfigureXmlRead("DEVICE_CODE");

			// The device code from the configuration must match common.GetCertify(); otherwise
			// nothing is sent and the user may close the form.
			if (certify != common.GetCertify()) 
			{
				DialogResult diaResult = System.Windows.Forms.MessageBox.Show("사용불가!!!\n\n인증되지 않은 PDA입니다.\n관리자에게 문의하십시오.\n\n전송 창을 닫겠습니까?", "인증정보", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );
				if (diaResult == DialogResult.Yes) this.Close();
			}
			else
			{
				// A positive intervalDayFull forces a full download once that many days have
				// passed since the last one. With 7 days and a last full download on the 1st,
				// fixDay is the 8th as a yyyyMMdd number, so from the 8th on fixDateTime is
				// cleared and goods are downloaded in full.
				if (StaticClass.intervalDayFull > 0)
				{
					string updateSysDate = "";
					common.GetStatistics("전체받기최종일시", out updateSysDate, out fixDateTime);

					if (fixDateTime != "")
					{
						int fixDay = basicModul.ToInt(basicModul.ToDate(fixDateTime).AddDays(StaticClass.intervalDayFull).ToString("yyyyMMdd"), 0);
						int today = basicModul.ToInt(System.DateTime.Now.ToString("yyyyMMdd"), 0);

						if (fixDay<=today) fixDateTime = "";
					}
				}

				startConnect();

				// Covers the case where no socket exists after connecting; startConnect shows its
				// own message when the connection itself fails.
				if (SocketClient == null)
				{
					basicModul.MsgBox("서버와 연결되지 않았습니다");
				}
				else
				{
					try
					{
						// Rereads the pending counts, then zeroes every bar and blanks the
						// download labels so nothing from an earlier run is shown.
						getStatistics();

						upInputGoodsProgressBar.Value = 0;
						upOrderRequestProgressBar.Value = 0;
						upUnitamtProgressBar.Value = 0;
						upSilsaProgressBar.Value = 0;
						upBuyHProgressBar.Value = 0;
						upBuyDProgressBar.Value = 0;
						upSaleHProgressBar.Value = 0;
						upSaleDProgressBar.Value = 0;
						upBoxGoodsProgressBar.Value = 0;
						upSpcRequestProgressBar.Value = 0;
						upBrcodeProgressBar.Value = 0;

						downMsCodeProgressBar.Value = 0;
						downMsStoreProgressBar.Value = 0;
						downTrdplProgressBar.Value = 0;
						downMsMemberProgressBar.Value = 0;
						downSawonProgressBar.Value = 0;
						downOrderHProgressBar.Value = 0;
						downOrderDProgressBar.Value = 0;
						downSpcHProgressBar.Value = 0;
						downSpcDProgressBar.Value = 0;
						downGoodsClassProgressBar.Value = 0;
						downPositionProgressBar.Value = 0;
						downQuickReportProgressBar.Value = 0;
						downGoodsProgressBar.Value = 0;
						downSilsaProgressBar.Value = 0;

						downMsCodeUserControlLabel.UserText = "";
						downMsStoreUserControlLabel.UserText = "";
						downTrdplUserControlLabel.UserText = "";
						downMsMemberUserControlLabel.UserText = "";
						downSawonUserControlLabel.UserText = "";
						downOrderHUserControlLabel.UserText = "";
						downOrderDUserControlLabel.UserText = "";
						downSpcHUserControlLabel.UserText = "";
						downSpcDUserControlLabel.UserText = "";
						downGoodsClassUserControlLabel.UserText = "";
						downPositionUserControlLabel.UserText = "";
						downQuickReportUserControlLabel.UserText = "";
						downGoodsUserControlLabel.UserText = "";
						downSilsaUserControlLabel.UserText = "";


						// Every upload table is enabled for this run except sales, which follow
						// the check box; the download choices are copied here so changes to the
						// boxes during the transfer have no effect.
						upInputGoodsCheck = true;
						upOrderCheck = true;
						upUnitamtCheck = true;
						upSilsaCheck = true;
						upBuyCheck = true;								
						upSaleCheck = downSaleCheckBox.Checked;
						upBoxGoodsCheck = true;
						upSpcRequestCheck = true;
						upBarcodeCheck = true;

						downGoodsCheck = downGoodsCheckBox.Checked;
						downSilsaCheck = downSilsaCheckBox.Checked;
						
						//응답받을 문자를 보낸다.

						sendData("[START][NOPDA]"+basicModul.ConfigureXmlRead("POS_NO"));
					
					}
					catch( Exception err )
					{
						basicModul.MsgBox("서버와 연결실패!"+err.Message+"\r\n");
						initialize();
					}				
				}
			}
		}

        /// <summary>
        /// Creates a new TCP socket, resolves SOCKET_IP and SOCKET_PORT from the configuration,
        /// connects and starts the receive thread. Any failure shows a message chosen by the
        /// network setting and leaves the socket unconnected.
        /// </summary>
        private void startConnect()
        {
            // 소켓의 셋팅
            SocketClient = new Socket(
                AddressFamily.InterNetwork,   // internetwork address
                SocketType.Stream,            // stream socket
                ProtocolType.Tcp);            // tcp protocol

            // 서버의 주소 생성

            string sockIP = basicModul.ConfigureXmlRead("SOCKET_IP");
            
            try
            {
                // A host name resolves to its first address; a failed resolve or a port that is
                // not a number ends in the connection failure message below.
                if (basicModul.UrlType(sockIP) == "IP")
                    ServerIPAddress = IPAddress.Parse(sockIP);
                else
                    ServerIPAddress = Dns.Resolve(sockIP).AddressList[0];

                // 포트의 설정
                PORT = Int32.Parse(basicModul.ConfigureXmlRead("SOCKET_PORT"));

                // 서버의 ip 주소 + 포트의 결합 생성 
                ServerIPEndPoint = new IPEndPoint(ServerIPAddress, PORT);

                // 서버에 소켓 접속
                SocketClient.Connect(ServerIPEndPoint);

                // Once connected, any earlier receive thread is aborted so that only one reader
                // uses the socket, and a new one is started on RecieveFromServer.
                if (SocketClient.Connected)
                {
                    if (ThreadClient != null)
                    {
                        ThreadClient.Abort();
                    }

                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();

                    // 서버로부터 스래드 정의
                    ThreadClient = new Thread(new ThreadStart(RecieveFromServer));
                    ThreadClient.Start();


                }
            }
            catch
            {
                // The failure message depends on the network setting ("0", "1" or "2"); any other
                // value shows no message.
                if (StaticClass.network == "0")
                    basicModul.MsgBox("통신연결 실패!\n\n크래들(네트워크)이 잘 꽂혀있는지 확인하세요");
                else if (StaticClass.network == "1")
                    basicModul.MsgBox("통신연결 실패!\n\n크래들 또는 무선구역으로 이동해 주세요.");
                else if (StaticClass.network == "2")
                    basicModul.MsgBox("통신연결 실패!\n\n무선구역으로 이동해 주세요.");
            }
        }

        /// <summary>
        /// Worker loop for the whole exchange. Each reply is decoded, checked for errors, then
        /// handled by mode: in upload the reply names the table and the next row wanted, in
        /// download it carries a row count or a batch of rows. Each branch sends the next request
        /// itself, so the server and this loop move through the tables in a fixed order until [END]
        /// is sent or an error breaks the loop.
        /// </summary>
        private void RecieveFromServer()
        {
            string ReceiveData = null;
            string pendingData = "";
            // A stateful UTF-16 decoder keeps an odd trailing byte from one Receive and joins it
            // to the next, since messages are UTF-16 text as sendData writes them.
            Decoder receiveDecoder = Encoding.Unicode.GetDecoder();

            String gubun = "";
            String StatisticsGubun = "";

            while (true)
            {
                try
                {
                    byte[] buffer = new byte[8192];            // 서버로부터 받는 문자를 저장하는 버퍼
                    // Blocks until data arrives; one read returns at most 8192 bytes, so a long
                    // download frame may arrive over several reads.
                    int nBytes = SocketClient.Receive(buffer);        // 소켓으로 받은 버퍼의 크기를 저장

                    // 버퍼에 존재하면... 
                    if (nBytes > 0)
                    {
                        // 버퍼의 문자를 문자열로 바꾼다.
                        char[] receiveChars = new char[receiveDecoder.GetCharCount(buffer, 0, nBytes)];
                        receiveDecoder.GetChars(buffer, 0, nBytes, receiveChars, 0);
                        // Text held back from an unfinished download frame is put in front of the
                        // new data, and NUL characters are removed before any tag is searched.
                        ReceiveData = pendingData + new string(receiveChars).Replace("\0", "");
                        pendingData = "";

                        // An [ERROR] anywhere in a reply ends the transfer in either mode; table
                        // tags in the message are shown with their Korean names.
                        if (ReceiveData.IndexOf("[ERROR]") >= 0)
                        {
                            basicModul.MsgBox("서버오류!!\n\n" + ReceiveData.Replace("[ERROR]", "").Replace("[ORDER]", "[발주요청]").Replace("[UNITAMT]", "[단가변경]").Replace("[SILSA]", "[재고실사]").Replace("[BUY_H]", "[매입헤더]").Replace("[BUY_D]", "[매입상세]"));
                            initialize();
                            break;
                        }

                        if (transGubun == "[UPLOAD]")
                        {

                            // In upload mode the frame markers are stripped without checking,
                            // unlike download mode, which checks the first and last character and
                            // waits for the rest of the frame.
                            ReceiveData = ReceiveData.Replace(parityStringStart, "").Replace(parityStringEnd, "");

                            // [RESEND] sends the last message again; sendData stores every payload
                            // in sendRowString before wrapping it, so a lost batch is repeated
                            // unchanged.
                            if (ReceiveData.Trim().IndexOf("[RESEND]") >= 0)
                            {
                                sendData(sendRowString);
                                continue;
                            }

                            // [TEMPERROR] shows the text after the marker as a short message, then
                            // lets the rest of the reply be handled as usual.
                            if (ReceiveData.IndexOf("[TEMPERROR]") >= 0)
                            {
                                int stopIndex = ReceiveData.IndexOf("[TEMPERROR]");
                                String errString = basicModul.ToSubstring(ReceiveData, stopIndex).Replace("[TEMPERROR]", "").Replace("[DATA_SKIP]", "").Replace("[DATA_DEL]", "");
                                basicModul.MsgBox("[간략메세지]\n" + errString);
                                errString = "";

                                // [DATA_SKIP] clears the upload flag of the table named in the
                                // reply, so its next step finishes that table without resetting
                                // statistics or deleting its local file.
                                if (ReceiveData.IndexOf("[DATA_SKIP]") >= 0)
                                {
                                    if (ReceiveData.IndexOf("[INPUTGOODS]") >= 0) upInputGoodsCheck = false;
                                    else if (ReceiveData.IndexOf("[ORDER]") >= 0) upOrderCheck = false;
                                    else if (ReceiveData.IndexOf("[UNITAMT]") >= 0) upUnitamtCheck = false;
                                    else if (ReceiveData.IndexOf("[SILSA]") >= 0) upSilsaCheck = false;
                                    else if (ReceiveData.IndexOf("[BUY_H]") >= 0 || ReceiveData.IndexOf("[BUY_D]") >= 0) upBuyCheck = false;
                                    else if (ReceiveData.IndexOf("[SALE_H]") >= 0 || ReceiveData.IndexOf("[SALE_D]") >= 0) upSaleCheck = false;
                                    else if (ReceiveData.IndexOf("[BOXGOODS]") >= 0) upBoxGoodsCheck = false;
                                    else if (ReceiveData.IndexOf("[SPC]") >= 0) upSpcRequestCheck = false;
                                    else if (ReceiveData.IndexOf("[BARCODE]") >= 0) upBarcodeCheck = false;
                                }
                                else if (ReceiveData.IndexOf("[DATA_DEL]") >= 0)
                                {
                                    dbRowIndex = dbRowLength;
                                }

                                // Only the text before [TEMPERROR] is kept, so the table tag and
                                // row index in front of it are still handled by the branches
                                // below.
                                ReceiveData = basicModul.ToSubstring(ReceiveData, 0, stopIndex);
                            }

                            // [DATETIME] is the server's answer to the start frame. It sets the
                            // device clock, loads the first upload table (new goods) and sends its
                            // row count.
                            if (ReceiveData.IndexOf("[DATETIME]") >= 0)
                            {
                                basicModul.SetDateTime(basicModul.ToDate(ReceiveData.Replace("[DATETIME]", "")));

                                FileDB_NEW_INPUTGOODS_DataSet fileDS = new FileDB_NEW_INPUTGOODS_DataSet();
                                dataTable = fileDS.dataSet.Tables["listDataTable"];
                                dbRowLength = dataTable.Rows.Count;

                                if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                else if (dbRowIndex >= dbRowLength) setProgressValue(gubun, dbRowLength);

                                sendData("[INPUTGOODS]ROWCOUNT=" + dbRowLength.ToString());
                            }
                            else if (ReceiveData.IndexOf("[INPUTGOODS]") >= 0)
                            {
                                // Each upload table follows one pattern: the reply carries the tag
                                // and the index of the next row wanted. When the table is empty,
                                // skipped, or every row has been sent, its bar is filled, its
                                // statistics reset and its file deleted, then the next table is
                                // loaded and its ROWCOUNT sent. Otherwise the next batch goes out
                                // through sendRow.
                                gubun = "[INPUTGOODS]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                // Example with 45 rows and 20 per batch: replies with 0, 20 and 40
                                // each send a batch, and a reply with 45 or more takes this branch
                                // and moves on to order requests.
                                if ((dbRowLength == 0) || (upInputGoodsCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upInputGoodsCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_ORDER_REQUEST_DataSet fileDS = new FileDB_NEW_ORDER_REQUEST_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[ORDER]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    // Index 0 sets the bar's maximum to the row count; a later
                                    // index moves the bar to index + 1.
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    // Near the end the wait cursor is shown: with 100 rows and 20
                                    // per batch, that is from index 79 on.
                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }


                            }
                            else if (ReceiveData.IndexOf("[ORDER]") >= 0)
                            {
                                // Order requests; when finished, unit price changes follow.
                                gubun = "[ORDER]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upOrderCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upOrderCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_UNITAMT_DataSet fileDS = new FileDB_NEW_UNITAMT_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[UNITAMT]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[UNITAMT]") >= 0)
                            {
                                // Unit price changes; when finished, stock-count data follows.
                                gubun = "[UNITAMT]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upUnitamtCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upUnitamtCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_SILSA_DataSet fileDS = new FileDB_NEW_SILSA_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[SILSA]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SILSA]") >= 0)
                            {
                                // Stock-count data; when finished, buy headers follow.
                                gubun = "[SILSA]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upSilsaCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upSilsaCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_BUY_H_DataSet fileDS = new FileDB_NEW_BUY_H_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[BUY_H]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[BUY_H]") >= 0)
                            {
                                // Buy headers. When they finish, only the tag is kept in
                                // StatisticsGubun; their statistics and files are reset together
                                // with the details once [BUY_D] ends.
                                gubun = "[BUY_H]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upBuyCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upBuyCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        StatisticsGubun = gubun;
                                    }

                                    FileDB_NEW_BUY_D_DataSet fileDS = new FileDB_NEW_BUY_D_DataSet("", "", "");
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[BUY_D]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[BUY_D]") >= 0)
                            {
                                // Buy details; finishing resets statistics and deletes files for
                                // both buy headers and details.
                                gubun = "[BUY_D]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upBuyCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upBuyCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(StatisticsGubun);
                                        deleteFile(StatisticsGubun);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    // Sale header rows can carry a sign image, so they are sent
                                    // one row per batch.
                                    rowStringLength = 1;

                                    FileDB_NEW_SALE_H_DataSet fileDS = new FileDB_NEW_SALE_H_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[SALE_H]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SALE_H]") >= 0)
                            {
                                // Sale headers; like buy headers, their reset waits until the sale
                                // details are done.
                                gubun = "[SALE_H]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upSaleCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upSaleCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        StatisticsGubun = gubun;
                                    }

                                    // Back to 20 rows per batch for the sale details and every
                                    // table after them.
                                    rowStringLength = 20;

                                    FileDB_NEW_SALE_D_DataSet fileDS = new FileDB_NEW_SALE_D_DataSet("", "", "", "");
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[SALE_D]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SALE_D]") >= 0)
                            {
                                gubun = "[SALE_D]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                // With sales unchecked, upSaleCheck is false, so both sale tables
                                // pass straight through without resetting statistics or deleting
                                // files.
                                if ((dbRowLength == 0) || (upSaleCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upSaleCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(StatisticsGubun);
                                        deleteFile(StatisticsGubun);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                        // Sign images are deleted only together with the sale data
                                        // they belong to.
                                        deleteSignFile();
                                    }

                                    FileDB_NEW_BOXGOODS_DataSet fileDS = new FileDB_NEW_BOXGOODS_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[BOXGOODS]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[BOXGOODS]") >= 0)
                            {
                                // Box goods; when finished, event requests follow.
                                gubun = "[BOXGOODS]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upBoxGoodsCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upBoxGoodsCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_SPC_REQUEST_DataSet fileDS = new FileDB_NEW_SPC_REQUEST_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[SPC]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SPC]") >= 0)
                            {
                                // Event requests; when finished, barcode tag requests follow.
                                gubun = "[SPC]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upSpcRequestCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upSpcRequestCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    FileDB_NEW_BARCODE_DataSet fileDS = new FileDB_NEW_BARCODE_DataSet();
                                    dataTable = fileDS.dataSet.Tables["listDataTable"];
                                    dbRowLength = dataTable.Rows.Count;
                                    dbRowIndex = 0;
                                    sendData("[BARCODE]ROWCOUNT=" + dbRowLength.ToString());
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[BARCODE]") >= 0)
                            {
                                // Barcode tags are the last upload table; once they are done the
                                // device sends [COMPLETE] instead of another ROWCOUNT.
                                gubun = "[BARCODE]";

                                ReceiveData = ReceiveData.Replace(gubun, "");
                                Cursor.Current = Cursors.Default;
                                dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                                if ((dbRowLength == 0) || (upBarcodeCheck == false) || (dbRowIndex >= dbRowLength))
                                {
                                    if (upBarcodeCheck == true)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        setStatistics(gubun);
                                        deleteFile(gubun);
                                    }

                                    sendData("[COMPLETE]");
                                }
                                else
                                {
                                    if (dbRowIndex == 0) setMaxProgressValue(gubun, dbRowLength);
                                    else setProgressValue(gubun, dbRowIndex + 1);

                                    sendRow(gubun);

                                    if (dbRowIndex >= (dbRowLength - 1) - rowStringLength)
                                    {
                                        Cursor.Current = Cursors.WaitCursor;
                                        Application.DoEvents();
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[COMPLETE]") >= 0)
                            {
                                // The server's [COMPLETE] may carry alerts that buy or sale data
                                // fell into a month already closed; both together give one
                                // combined message.
                                if (ReceiveData.IndexOf("[ALERT_BUY_TEMP]") >= 0 && ReceiveData.IndexOf("[ALERT_SALE_TEMP]") >= 0)
                                {
                                    basicModul.MsgBox("주의사항!\n\n마감된 월에 [매입/판매]자료가 입력되었습니다.\n\n후방에서 다시 [월마감] 하십시요.");
                                }
                                else if (ReceiveData.IndexOf("[ALERT_BUY_TEMP]") >= 0)
                                {
                                    basicModul.MsgBox("주의사항!\n\n마감된 월에 [매입]자료가 입력되었습니다.\n\n후방에서 다시 [월마감] 하십시요.");
                                }
                                else if (ReceiveData.IndexOf("[ALERT_SALE_TEMP]") >= 0)
                                {
                                    basicModul.MsgBox("주의사항!\n\n마감된 월에 [판매]자료가 입력되었습니다.\n\n후방에서 다시 [월마감] 하십시요.");
                                }
                                
                                // [END] closes the upload and initialize drops the table state;
                                // the loop keeps reading, so a following [NET_STEP] can still
                                // start the download.
                                sendData("[END]");
                                initialize();
                            }
                            else if (ReceiveData.IndexOf("[NET_STEP]") >= 0)
                            {
                                // [NET_STEP] switches to download mode; the new start frame
                                // carries fixDateTime after a '†', and an empty value asks for
                                // full data.
                                transGubun = "[DOWNLOAD]";
                                sendData("[START][NOPDA]" + basicModul.ConfigureXmlRead("POS_NO") + "†" + fixDateTime);
                            }

                        }
                        else if (transGubun == "[DOWNLOAD]")
                        {
                            // A download frame must begin with the start marker; anything else is
                            // dropped without a reply.
                            if (basicModul.ToSubstring(ReceiveData, 0, 1) != parityStringStart)
                            {
                                continue;
                            }
                            // Without the end marker the frame is still arriving: the piece is
                            // kept and the next read is appended to it.
                            else if (basicModul.ToSubstring(ReceiveData, ReceiveData.Length - 1, 1) != parityStringEnd)
                            {
                                pendingData = ReceiveData;
                                continue;
                            }

                             // Only a frame with both markers reaches this point, so its contents
                             // are handled as one piece.
                             ReceiveData = ReceiveData.Replace(parityStringStart,"").Replace(parityStringEnd,"");

                            // In download mode the clock is set again and the first master table
                            // requested; the tables follow in a fixed order, each named by the
                            // branch before it.
                            if (ReceiveData.IndexOf("[DATETIME]") >= 0)
                            {
                                basicModul.SetDateTime(basicModul.ToDate(ReceiveData.Replace("[DATETIME]", "")));
                                sendData("[MS_CODE]ROWCOUNT");
                            }
                            else if (ReceiveData.IndexOf("[ERROR]") >= 0)
                            {
                                basicModul.MsgBox("서버오류!\n\n" + ReceiveData.Replace("[ERROR]", "").Replace("[ORDER]", "[발주요청]").Replace("[UNITAMT]", "[단가변경]").Replace("[SILSA]", "[재고실사]").Replace("[BUY_H]", "[매입헤더]").Replace("[BUY_D]", "[매입상세]"));
                                initialize();
                                break;
                            }
                            else if (ReceiveData.IndexOf("[MS_CODE]") >= 0)
                            {
                                // Each download table follows one pattern: the device asks for
                                // "ROWCOUNT", setFile deletes the old file and reads the count,
                                // and the device asks for index 0. Each later reply holds rows,
                                // which fileDBCreate writes before it asks for the next index
                                // itself. When the index reaches the count, the next table's
                                // ROWCOUNT is sent.
                                gubun = "[MS_CODE]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    // With a row count of 0 nothing is written and dbRowIndex
                                    // stays 0, which equals dbRowLength, so the next table is
                                    // requested right away.
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_STORE]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_STORE]") >= 0)
                            {
                                gubun = "[MS_STORE]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_TRD]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_TRD]") >= 0)
                            {
                                gubun = "[MS_TRD]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        // The member request tag depends on pdaGubun and, when it
                                        // is 3, on saleMember: 0 sends TRD_01, any other value
                                        // TRD_02; every other pdaGubun sends TRD_03.
                                        if (StaticClass.pdaGubun == 3)
                                        {
                                            if (StaticClass.saleMember == 0) sendData("[MS_MEMBER]ROWCOUNT[TRD_01]");
                                            else sendData("[MS_MEMBER]ROWCOUNT[TRD_02]");
                                        }
                                        else
                                            sendData("[MS_MEMBER]ROWCOUNT[TRD_03]");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_MEMBER]") >= 0)
                            {
                                gubun = "[MS_MEMBER]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        // Staff are requested with the device's pdaGubun so the
                                        // server can choose what to send.
                                        sendData("[MS_SAWON][PDA_GUBUN=" + StaticClass.pdaGubun.ToString() + "]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_SAWON]") >= 0)
                            {
                                gubun = "[MS_SAWON]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile("[MS_SAWON]", ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[SL_ORDER_H]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SL_ORDER_H]") >= 0)
                            {
                                gubun = "[SL_ORDER_H]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[SL_ORDER_D]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SL_ORDER_D]") >= 0)
                            {
                                gubun = "[SL_ORDER_D]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_SPC_H]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_SPC_H]") >= 0)
                            {
                                gubun = "[MS_SPC_H]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_SPC_D]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_SPC_D]") >= 0)
                            {
                                gubun = "[MS_SPC_D]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_GOODSCLASS]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_GOODSCLASS]") >= 0)
                            {
                                gubun = "[MS_GOODSCLASS]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[MS_GOODSPOSITION]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_GOODSPOSITION]") >= 0)
                            {
                                gubun = "[MS_GOODSPOSITION]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);
                                        sendData("[QUICK_REPORT]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[QUICK_REPORT]") >= 0)
                            {
                                gubun = "[QUICK_REPORT]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0) fileDBCreate(gubun, ReceiveData);

                                    if (dbRowIndex == dbRowLength)
                                    {
                                        setProgressValue(gubun, dbRowLength);

                                        // Goods come next only when their box was checked;
                                        // otherwise the request skips to stock-count goods.
                                        if (downGoodsCheck) sendData("[MS_GOODS][PDA_GUBUN=" + StaticClass.pdaGubun.ToString() + "]ROWCOUNT");
                                        else sendData("[SILSA_GOODS]ROWCOUNT");
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[MS_GOODS]") >= 0)
                            {
                                gubun = "[MS_GOODS]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0)
                                    {
                                        fileDBCreate(gubun, ReceiveData);

                                        // The progress bar moves only at file boundaries (every
                                        // 1000 rows) before the end and in the last 10 rows, which
                                        // keeps UI thread calls low on large goods tables.
                                        if (dbRowIndex % fileMaxRowCount == 0 && dbRowIndex < dbRowLength) setProgressValue(gubun, dbRowIndex + 1);
                                        else if ((dbRowLength - dbRowIndex) < 10) setProgressValue(gubun, dbRowLength);
                                    }

                                    // Reaching the last goods row ends this table: the
                                    // full-download time is recorded, then stock-count goods
                                    // follow or the transfer ends here.
                                    if (dbRowIndex == dbRowLength)
                                    {
                                        // Only a full download (empty fixDateTime) is recorded,
                                        // with the start time, so transStart can measure the
                                        // interval for the next run.
                                        if (fixDateTime == "")
                                            common.SetStatistics("전체받기최종일시", "", startDateTime.ToString("yyyy-MM-dd HH:mm:ss"));

                                        if (downSilsaCheck) sendData("[SILSA_GOODS]ROWCOUNT");
                                        else
                                        {
                                            sendData("[END]");
                                            initialize();
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (ReceiveData.IndexOf("[SILSA_GOODS]") >= 0)
                            {
                                // Stock-count goods are the last download table and are split into
                                // files like goods; finishing them sends [END].
                                gubun = "[SILSA_GOODS]";

                                ReceiveData = ReceiveData.Replace(gubun, "");

                                if (ReceiveData.IndexOf("ROWCOUNT") >= 0)
                                {
                                    setFile(gubun, ReceiveData);
                                    setMaxProgressValue(gubun, dbRowLength);
                                    sendData(gubun + "0");
                                }
                                else
                                {
                                    if (dbRowLength > 0)
                                    {
                                        fileDBCreate(gubun, ReceiveData);

                                        if (dbRowIndex % fileMaxRowCount == 0 && dbRowIndex < dbRowLength) setProgressValue(gubun, dbRowIndex + 1);
                                        else if ((dbRowLength - dbRowIndex) < 10) setProgressValue(gubun, dbRowLength);
                                    }

                                    // With rows present the index reaches the count only after
                                    // fileDBCreate has closed the last file, so [END] follows a
                                    // complete write.
                                    if (dbRowIndex == dbRowLength)
                                    {
                                        sendData("[END]");
                                        initialize();
                                        break;
                                    }
                                }
                            }
                        } //else
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends the transfer: the batch size goes back to 20, the message
                    // is skipped when closeForm caused the failure, and the socket is closed
                    // before the state is reset.
                    rowStringLength = 20;

                    if (foredClose == false) basicModul.MsgBox("강제로 작업종료!\n"+e.Message.ToString());

                    if (SocketClient.Connected) SocketClient.Close();
                    initialize();
                    break;
                }
            }

            // The completion message appears only when the loop ended with the socket still open.
            // The time shows minutes and padded seconds: 125 seconds gives "2분 05초".
            if (SocketClient.Connected)
            {
                SocketClient.Close();

                initialize();

                TimeSpan ts = DateTime.Now - startDateTime;

                basicModul.MsgBox("\n전송이 완료되었습니다.     \n\n" + "걸린시간 : " + ts.Minutes.ToString() + "분 " + ts.Seconds.ToString().PadLeft(2, '0') + "초\n\n", "전송결과");
            }

            ThreadClient.Abort();
        } //RecieveFromServer()


        /// <summary>
        /// Builds one batch from dataTable starting at dbRowIndex: fields joined by '†', rows by
        /// '‡', at most rowStringLength rows. Example with 3 columns, 45 rows, index 40 and a batch
        /// of 20: rows 40 to 44 are sent as five rows of three fields, and dbRowIndex ends at 60.
        /// </summary>
        private void sendRow(String gubun)
        {
            String strRows = "";

            for (int j = 0; j < rowStringLength; j++)
            {
                if (dbRowIndex < dataTable.Rows.Count)
                {
                    for (int k = 0; k < dataTable.Columns.Count; k++)
                    {
                        if (gubun == "[SALE_H]")
                        {
                            // For sale headers the signImage column is replaced by the image file
                            // named from the store code, sale date, POS number and sequence; a
                            // missing file sends an empty field.
                            if (dataTable.Columns[k].ColumnName == "signImage")
                            {
                                if (gubun == "[SALE_H]")
                                {
                                    string fileFullName = StaticClass.currentPath + "\\..\\DB\\SignImages\\";
                                    
                                    fileFullName = fileFullName + StaticClass.cdStore + dataTable.Rows[dbRowIndex]["ymdSale"].ToString();
                                    fileFullName = fileFullName + dataTable.Rows[dbRowIndex]["noPos"].ToString();
                                    fileFullName = fileFullName + dataTable.Rows[dbRowIndex]["noSeq"].ToString() + ".gif";

                                    string signImage = "";

                                    FileInfo fileInfo = new FileInfo(fileFullName);
                                    if (fileInfo.Exists)
                                    {
                                        // Read through the file API: GDI+ itself takes no '\' path.
                                        Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(fileFullName)));

                                        // The image is written back out as GIF and Base64-encoded
                                        // so it can travel as one text field.
                                        MemoryStream stream = new MemoryStream();
                                        bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
                                        stream.Position = 0;
                                        byte[] t = stream.ToArray();
                                        signImage = Convert.ToBase64String(t);
                                        // '†' and '‡' are replaced by '§§' and '¶¶', so the
                                        // encoded image can never be split as a field or row
                                        // separator.
                                        signImage = signImage.Replace("†", "§§").Replace("‡", "¶¶");

                                    }
                                    
                                    strRows = strRows + signImage;

                                }
                            }
                            else strRows = strRows + dataTable.Rows[dbRowIndex][k].ToString();

                            if (k < dataTable.Columns.Count - 1) strRows = strRows + "†";
                        }
                        else
                        {
                            strRows = strRows + dataTable.Rows[dbRowIndex][k].ToString();
                            if (k < dataTable.Columns.Count - 1) strRows = strRows + "†";
                        }
                    }

                    if (j < rowStringLength)
                    {
                        if (dbRowIndex < dataTable.Rows.Count) strRows = strRows + "‡";
                    }
                }

                // The index advances on every pass, including past the last row, so a batch moves
                // it by the full rowStringLength.
                dbRowIndex++;
            }

            // The trailing row separator of the last row is dropped before the batch is sent with
            // its table tag in front.
            sendData(gubun + strRows.Remove(strRows.Length - 1, 1));
            // gifimage값이 길어 메모리가 부족할 수 있으니
            strRows = "";
        }

        /// <summary>
        /// Deletes every GIF for the current store in the sign image folder, creating the folder
        /// first if it is missing.
        /// </summary>
        private void deleteSignFile()
        {
            string filePath = StaticClass.currentPath + "\\..\\DB\\SignImages";

            DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
            if ( !directoryInfo.Exists ) directoryInfo.Create();

            FileInfo[] fileInfo = directoryInfo.GetFiles(StaticClass.cdStore + "*.gif");
            for (int i = 0; i < fileInfo.Length; i++)
            {
                if (fileInfo[i].Exists) fileInfo[i].Delete();
            }
        }

        /// <summary>
        /// Deletes the local file of an uploaded table from fileDBPath.
        /// </summary>
        private void deleteFile(String gubun)
        {
            String fileName = "";
            String filePath = StaticClass.fileDBPath;

            // Buy and sale headers and details match every file with the given prefix, since a
            // wildcard pattern can cover several files; every other table has one fixed file name.
            if (gubun == "[SALE_H]" || gubun == "[SALE_D]" || gubun == "[BUY_H]" || gubun == "[BUY_D]")
            {
                if (gubun == "[SALE_H]")
                    fileName = "NEW_SALE_H*.txt";
                else if (gubun == "[SALE_D]")
                    fileName = "NEW_SALE_D*.txt";
                else if (gubun == "[BUY_H]")
                    fileName = "NEW_BUY_H*.txt";
                else if (gubun == "[BUY_D]")
                    fileName = "NEW_BUY_D*.txt";

                DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
                FileInfo[] fileInfo = directoryInfo.GetFiles(fileName);
                for (int i = 0; i < fileInfo.Length; i++)
                {
                    if (fileInfo[i].Exists) fileInfo[i].Delete();
                }
            }
            else
            {
                if (gubun == "[INPUTGOODS]")
                    fileName = "NEW_INPUTGOODS.txt";
                else if (gubun == "[ORDER]")
                    fileName = "NEW_ORDER_REQUEST.txt";
                else if (gubun == "[UNITAMT]")
                    fileName = "NEW_UNITAMT.txt";
                else if (gubun == "[SILSA]")
                    fileName = "NEW_SILSA.txt";
                else if (gubun == "[SALE_H]")
                    fileName = "NEW_SALE_H.txt";
                else if (gubun == "[BOXGOODS]")
                    fileName = "NEW_BOXGOODS.txt";
                else if (gubun == "[SPC]")
                    fileName = "NEW_SPC_REQUEST.txt";
                else if (gubun == "[BARCODE]")
                    fileName = "NEW_BARCODE_REQUEST.txt";

                FileInfo fileInfo = new FileInfo(filePath + fileName);
                if (fileInfo.Exists) fileInfo.Delete();
            }
        }

        /// <summary>
        /// Prepares a download table from its ROWCOUNT reply: deletes the old local files, reads
        /// the row count and resets the position counters. The reply's first field holds
        /// "ROWCOUNT=n", and for goods and stock-count goods the second field holds the
        /// '|'-separated name parts of their split files.
        /// </summary>
        private void setFile(String gubun, String ReceiveData)
        {
            String fileName = "";

            // Goods and stock-count goods are split over several files, so a wildcard removes all
            // of them; other tables use the tag without brackets as one file name.
            if (gubun == "[MS_GOODS]")
            {
                if (fixDateTime == "")
                    fileName = "MS_GOODS_*.txt";
                else if (fixDateTime != "")
                    fileName = "MS_GOODS_SIMPLE_*.txt";
            }
            else if (gubun == "[SILSA_GOODS]")
                fileName = "SILSA_GOODS_*.txt";
            else
                fileName = gubun.Replace("[", "").Replace("]", "") + ".txt";

            DirectoryInfo directoryInfo = new DirectoryInfo(StaticClass.fileDBPath);
            if (!directoryInfo.Exists) directoryInfo.Create();

            FileInfo[] fileInfo = directoryInfo.GetFiles(fileName);
            for (int i = 0; i < fileInfo.Length; i++)
            {
                if (fileInfo[i].Exists) fileInfo[i].Delete();
            }

            string[] tempStrings = ReceiveData.Trim().Split('†');

            dbRowLength = basicModul.ToInt(tempStrings[0].Replace("ROWCOUNT=", ""));

            if (gubun == "[MS_GOODS]" || gubun == "[SILSA_GOODS]")
            {
                // Files needed, rounded up: 2350 rows give 2350 / 1000 = 2 with a remainder of
                // 350, so 3 files.
                fileNameArrayLength = dbRowLength / fileMaxRowCount;
                if ((dbRowLength % fileMaxRowCount) > 0) fileNameArrayLength++;

                fileNameArray = tempStrings[1].Split('|');
            }
            else
            {
                fileNameArrayLength = -1;
                fileNameArray = null;
            }

            // Position counters and the write buffer start over for each table.
            dbRowIndex = 0;
            fileNameIndex = 0;
            sumRowString = "";
        }

        /// <summary>
        /// Writes one received chunk to the local file, then asks for the next index or closes the
        /// file. Chunks are buffered up to sumLength before a write, and near the end every chunk
        /// is written at once. Example with 45 rows and batches of 20: the chunks at index 0 and 20
        /// are buffered, the chunk at 40 counts as the last (40 &gt;= 45 - 1 - 20), so all three
        /// are written, the index becomes 60, is clamped to 45 and the file is closed.
        /// </summary>
        private void fileDBCreate(String gubun, String rowString)
        {
            try
            {
                // True once the current chunk is among the last ones; it forces the buffer to be
                // written so nothing is left unwritten when the table ends.
                Boolean Last = (dbRowIndex >= (dbRowLength - 1) - rowStringLength);

                if (gubun == "[MS_GOODS]" || gubun == "[SILSA_GOODS]")
                {
                    if (Last == false || sumIndex == 0)
                    {
                        // A new file starts at row 0 and at every multiple of 1000; the previous
                        // file is closed first, so each file holds at most 1000 rows.
                        if (dbRowIndex == 0 || dbRowIndex % fileMaxRowCount == 0)
                        {
                            if (dbRowIndex != 0) fileTools.WriteClose();

                            if (gubun == "[MS_GOODS]")
                            {
                                if (fixDateTime == "")
                                    fileTools.WriteOpen(StaticClass.fileDBPath + "MS_GOODS_" + fileNamePart(fileNameArray[fileNameIndex]) + ".txt");
                                else if (fixDateTime != "")
                                    fileTools.WriteOpen(StaticClass.fileDBPath + "MS_GOODS_SIMPLE_" + fileNamePart(fileNameArray[fileNameIndex]) + ".txt");
                            }
                            else if (gubun == "[SILSA_GOODS]")
                                fileTools.WriteOpen(StaticClass.fileDBPath + "SILSA_GOODS_" + fileNamePart(fileNameArray[fileNameIndex]) + ".txt");

                            // The name index stops at the list's length, so a longer download does
                            // not move it past the end.
                            if (fileNameArray.Length > fileNameIndex) fileNameIndex++;

                        }
                    }
                    if (sumIndex < sumLength)
                    {
                        sumRowString = sumRowString + rowString;
                        sumIndex++;
                    }

                    if (sumIndex == sumLength || Last == true)
                    {
                        // The last two characters of the joined batch are dropped before the batch
                        // is written.
                        sumRowString = sumRowString.Remove(sumRowString.Length - 2, 2);
                        setWriteFileValue(sumRowString);
                        sumIndex = 0;
                        sumRowString = "";
                    }

                    // The index moves by a whole batch and is clamped to the row count, so the
                    // caller's test for equality ends the table.
                    dbRowIndex += rowStringLength;

                    if (dbRowIndex >= dbRowLength)
                        dbRowIndex = dbRowLength;

                    // At the end the file is closed and no request is sent; otherwise the next
                    // index is requested, and the server's answer comes back through
                    // RecieveFromServer.
                    if (dbRowIndex >= dbRowLength)
                        fileTools.WriteClose();
                    else
                        sendData(gubun + dbRowIndex);
                }
                else
                {
                    // Every other table goes into one file, opened at the first chunk and named
                    // after the tag without brackets.
                    if (dbRowIndex == 0)
                        fileTools.WriteOpen(StaticClass.fileDBPath + gubun.Replace("[", "").Replace("]", "") + ".txt");

                    if (sumIndex < sumLength)
                    {
                        sumRowString = sumRowString + rowString;
                        sumIndex++;
                    }

                    if (sumIndex == sumLength || Last == true)
                    {
                        sumRowString = sumRowString.Remove(sumRowString.Length - 2, 2);
                        setWriteFileValue(sumRowString);
                        sumIndex = 0;
                        sumRowString = "";
                    }

                    dbRowIndex += rowStringLength;

                    if (dbRowIndex >= dbRowLength)
                        dbRowIndex = dbRowLength;

                    if (dbRowIndex >= dbRowLength)
                        fileTools.WriteClose();
                    else
                        sendData(gubun + dbRowIndex);
                }
            }
            catch (Exception e)
            {
                // Rethrows with only the message; the caller's catch in RecieveFromServer then
                // ends the transfer.
                string message = e.Message;

                throw (new Exception(message));
            }
        }

        // 파일명 일부에 경로 구분자가 들어있지 않은지 확인
        private string fileNamePart(string name)
        {
            // A name part coming from the server must not contain '\\', '/' or ':', so the file it
            // names stays inside fileDBPath; a null or rejected name throws and ends the transfer.
            if (name == null || name.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
                throw new Exception("잘못된 파일명 : " + name);

            return name;
        }

        //sending data to the connected socket
        private void sendData(string sendString)
        {
            // The payload is kept before wrapping, so [RESEND] can send the same message again.
            sendRowString = sendString;

            // Every message is framed the same way: a batch of orders in upload mode goes out as
            // "º[OFFLINE][UPLOAD][ORDER]…№".
            sendString = parityStringStart + "[OFFLINE]" + transGubun + sendString + parityStringEnd;

            // When the socket is no longer connected the message is dropped without an error.
            if (SocketClient.Connected)
            {
                string FormatedData = string.Format("{0}", sendString.Trim());
                byte[] Buffer = Encoding.Unicode.GetBytes(FormatedData);
                SocketClient.Send(Buffer, 0, Buffer.Length, SocketFlags.None);

            }
            else
            {
            }
        }

        /// <summary>
        /// Clears the table state between phases and after errors, closing a download file left
        /// open so it is not kept locked.
        /// </summary>
        private void initialize()
        {
            dbRowLength = 0;
            dbRowIndex = 0;
            dataTable = null;

            if (fileTools.WriteOpenBool()) fileTools.WriteClose();

            fileNameArrayLength = -1;
            fileNameArray = null;
            fileNameIndex = 0;
            sumRowString = "";
        }


        //Delegate declaration.
        delegate void SetMaxProgressCallback(String gubun, Int32 value);

        /// <summary>
        /// Sets a bar's maximum and its count label for the given tag; calls from the worker thread
        /// are passed to the UI thread through Invoke.
        /// </summary>
        private void setMaxProgressValue(String gubun, Int32 value)
        {
            // Every control lives on the same UI thread, so asking one bar is enough.
            if (upOrderRequestProgressBar.InvokeRequired)
            {
                SetMaxProgressCallback d = new SetMaxProgressCallback(setMaxProgressValue);
                Invoke(d, new object[] { gubun, value });
            }
            else
            {
                if (transGubun == "[UPLOAD]")
                {
                    if (gubun == "[INPUTGOODS]")
                    {
                        upInputGoodsProgressBar.Maximum = value;
                        upInputGoodsUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[ORDER]")
                    {
                        upOrderRequestProgressBar.Maximum = value;
                        upOrderRequestUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[UNITAMT]")
                    {
                        upUnitamtProgressBar.Maximum = value;
                        upUnitamtUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[SILSA]")
                    {
                        upSilsaProgressBar.Maximum = value;
                        upSilsaUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[BUY_H]")
                    {
                        // Buy and sale labels keep the counts set by getStatistics instead of
                        // showing the row count, since they show headers and details separately.
                        upBuyHProgressBar.Maximum = value;
                        upBuyHUserControlLabel.UserText = upBuyHUserControlLabel.UserText;
                    }
                    else if (gubun == "[BUY_D]")
                    {
                        upBuyDProgressBar.Maximum = value;
                        upBuyDUserControlLabel.UserText = upBuyDUserControlLabel.UserText;
                    }
                    else if (gubun == "[SALE_H]")
                    {
                        upSaleHProgressBar.Maximum = value;
                        upSaleHUserControlLabel.UserText = upSaleHUserControlLabel.UserText;
                    }
                    else if (gubun == "[SALE_D]")
                    {
                        upSaleDProgressBar.Maximum = value;
                        upSaleDUserControlLabel.UserText = upSaleDUserControlLabel.UserText;
                    }
                    else if (gubun == "[BOXGOODS]")
                    {
                        upBoxGoodsProgressBar.Maximum = value;
                        upBoxGoodsUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[SPC]")
                    {
                        upSpcRequestProgressBar.Maximum = value;
                        upSpcRequestUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[BARCODE]")
                    {
                        upBrcodeProgressBar.Maximum = value;
                        upBarcodeUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                }
                else if (transGubun == "[DOWNLOAD]")
                {
                    if (gubun == "[MS_CODE]")
                    {
                        // A zero count still gets a maximum of 1, so the bar has a valid range and
                        // setting it to 0 at the end is allowed.
                        downMsCodeProgressBar.Maximum = (value == 0 ? 1 : value);
                        downMsCodeUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_STORE]")
                    {
                        downMsStoreProgressBar.Maximum = (value == 0 ? 1 : value);
                        downMsStoreUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_TRD]")
                    {
                        downTrdplProgressBar.Maximum = (value == 0 ? 1 : value);
                        downTrdplUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_MEMBER]")
                    {
                        downMsMemberProgressBar.Maximum = (value == 0 ? 1 : value);
                        downMsMemberUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_SAWON]")
                    {
                        downSawonProgressBar.Maximum = (value == 0 ? 1 : value);
                        downSawonUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[SL_ORDER_H]")
                    {
                        downOrderHProgressBar.Maximum = (value == 0 ? 1 : value);
                        downOrderHUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[SL_ORDER_D]")
                    {
                        downOrderDProgressBar.Maximum = (value == 0 ? 1 : value);
                        downOrderDUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_SPC_H]")
                    {
                        downSpcHProgressBar.Maximum = (value == 0 ? 1 : value);
                        downSpcHUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_SPC_D]")
                    {
                        downSpcDProgressBar.Maximum = (value == 0 ? 1 : value);
                        downSpcDUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_GOODSCLASS]")
                    {
                        downGoodsClassProgressBar.Maximum = (value == 0 ? 1 : value);
                        downGoodsClassUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_GOODSPOSITION]")
                    {
                        downPositionProgressBar.Maximum = (value == 0 ? 1 : value);
                        downPositionUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[QUICK_REPORT]")
                    {
                        downQuickReportProgressBar.Maximum = (value == 0 ? 1 : value);
                        downQuickReportUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[MS_GOODS]")
                    {
                        downGoodsProgressBar.Maximum = (value == 0 ? 1 : value);
                        downGoodsUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                    else if (gubun == "[SILSA_GOODS]")
                    {
                        downSilsaProgressBar.Maximum = (value == 0 ? 1 : value);
                        downSilsaUserControlLabel.UserText = basicModul.ToComma(value);
                    }
                }
            }
        }

        //Delegate declaration.
        delegate void SetProgressCallback(String gubun, Int32 value);

        /// <summary>
        /// Sets a bar's value for the given tag on the UI thread, using the same Invoke pattern as
        /// setMaxProgressValue.
        /// </summary>
        private void setProgressValue(String gubun, Int32 value)
        {
            if (upOrderRequestProgressBar.InvokeRequired)
            {
                SetProgressCallback d = new SetProgressCallback(setProgressValue);
                Invoke(d, new object[] { gubun, value });
            }
            else
            {
                if (transGubun == "[UPLOAD]")
                {
                    if (gubun == "[INPUTGOODS]") upInputGoodsProgressBar.Value = value;
                    else if (gubun == "[ORDER]") upOrderRequestProgressBar.Value = value;
                    else if (gubun == "[UNITAMT]") upUnitamtProgressBar.Value = value;
                    else if (gubun == "[SILSA]") upSilsaProgressBar.Value = value;
                    else if (gubun == "[BUY_H]") upBuyHProgressBar.Value = value;
                    else if (gubun == "[BUY_D]") upBuyDProgressBar.Value = value;
                    else if (gubun == "[SALE_H]") upSaleHProgressBar.Value = value;
                    else if (gubun == "[SALE_D]") upSaleDProgressBar.Value = value;
                    else if (gubun == "[BOXGOODS]") upBoxGoodsProgressBar.Value = value;
                    else if (gubun == "[SPC]") upSpcRequestProgressBar.Value = value;
                    else if (gubun == "[BARCODE]") upBrcodeProgressBar.Value = value;
                }
                else if (transGubun == "[DOWNLOAD]")
                {
                    if (gubun == "[MS_CODE]")
                    {
                        downMsCodeProgressBar.Value = value;
                        // Invalidate asks for a redraw at once, since download bars can be updated
                        // many times in quick succession.
                        downMsCodeProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_STORE]")
                    {
                        downMsStoreProgressBar.Value = value;
                        downMsStoreProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_TRD]")
                    {
                        downTrdplProgressBar.Value = value;
                        downTrdplProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_MEMBER]")
                    {
                        downMsMemberProgressBar.Value = value;
                        downMsMemberProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_SAWON]")
                    {
                        downSawonProgressBar.Value = value;
                        downSawonProgressBar.Invalidate();
                    }
                    else if (gubun == "[SL_ORDER_H]")
                    {
                        downOrderHProgressBar.Value = value;
                        downOrderHProgressBar.Invalidate();
                    }
                    else if (gubun == "[SL_ORDER_D]")
                    {
                        downOrderDProgressBar.Value = value;
                        downOrderDProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_SPC_H]")
                    {
                        downSpcHProgressBar.Value = value;
                        downSpcHProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_SPC_D]")
                    {
                        downSpcDProgressBar.Value = value;
                        downSpcDProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_GOODSCLASS]")
                    {
                        downGoodsClassProgressBar.Value = value;
                        downGoodsClassProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_GOODSPOSITION]")
                    {
                        downPositionProgressBar.Value = value;
                        downPositionProgressBar.Invalidate();
                    }
                    else if (gubun == "[QUICK_REPORT]")
                    {
                        downQuickReportProgressBar.Value = value;
                        downQuickReportProgressBar.Invalidate();
                    }
                    else if (gubun == "[MS_GOODS]")
                    {
                        downGoodsProgressBar.Value = value;
                        downGoodsProgressBar.Invalidate();
                    }
                    else if (gubun == "[SILSA_GOODS]")
                    {
                        downSilsaProgressBar.Value = value;
                        downSilsaProgressBar.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one batch through fileTools under thisLock, so only one write at a time goes to
        /// the open file.
        /// </summary>
        private void setWriteFileValue(string rowString)
        {
            lock (thisLock)
            {
                fileTools.WriteLine(rowString);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when the form is disposed; the socket and thread
            // are handled by closeForm and stopConnect.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransDataForm));
            this.topPictureBox = new System.Windows.Forms.PictureBox();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.transPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.upPanel = new System.Windows.Forms.Panel();
            this.upSaleDUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBuyDUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSaleDProgressBar = new System.Windows.Forms.ProgressBar();
            this.upBuyDProgressBar = new System.Windows.Forms.ProgressBar();
            this.downSaleCheckBox = new System.Windows.Forms.CheckBox();
            this.upBarcodeCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSpcRequestCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSaleCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBoxGoodsCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBuyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSilsaCapUserControlLabel1 = new DataGridCustomColumns.UserControlLabel();
            this.upUnitamtCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upOrderRequestCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upIinputGoodsCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBarcodeUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBrcodeProgressBar = new System.Windows.Forms.ProgressBar();
            this.upSpcRequestUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSpcRequestProgressBar = new System.Windows.Forms.ProgressBar();
            this.upSaleHUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSaleHProgressBar = new System.Windows.Forms.ProgressBar();
            this.upBoxGoodsUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBoxGoodsProgressBar = new System.Windows.Forms.ProgressBar();
            this.upBuyHUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upBuyHProgressBar = new System.Windows.Forms.ProgressBar();
            this.upSilsaUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upSilsaProgressBar = new System.Windows.Forms.ProgressBar();
            this.upOrderRequestUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upOrderRequestProgressBar = new System.Windows.Forms.ProgressBar();
            this.upUnitamtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upUnitamtProgressBar = new System.Windows.Forms.ProgressBar();
            this.upInputGoodsUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.upInputGoodsProgressBar = new System.Windows.Forms.ProgressBar();
            this.downPanel = new System.Windows.Forms.Panel();
            this.downQuickReportUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downQuickReportProgressBar = new System.Windows.Forms.ProgressBar();
            this.downMsStoreUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downMsStoreProgressBar = new System.Windows.Forms.ProgressBar();
            this.downSpcDUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downOrderDUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSpcDProgressBar = new System.Windows.Forms.ProgressBar();
            this.downOrderDProgressBar = new System.Windows.Forms.ProgressBar();
            this.downSilsaCheckBox = new System.Windows.Forms.CheckBox();
            this.downGoodsCheckBox = new System.Windows.Forms.CheckBox();
            this.downSilsaCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSilsaUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSilsaProgressBar = new System.Windows.Forms.ProgressBar();
            this.downGoodsCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downGoodsUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downGoodsProgressBar = new System.Windows.Forms.ProgressBar();
            this.downQuickReportCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downPositionUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downPositionProgressBar = new System.Windows.Forms.ProgressBar();
            this.downGoodsClassCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downGoodsClassUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downGoodsClassProgressBar = new System.Windows.Forms.ProgressBar();
            this.downSpcCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSpcHUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSpcHProgressBar = new System.Windows.Forms.ProgressBar();
            this.downOrderCapuserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downOrderHUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downOrderHProgressBar = new System.Windows.Forms.ProgressBar();
            this.downSawonCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSawonUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downSawonProgressBar = new System.Windows.Forms.ProgressBar();
            this.downMsMemberCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downMsMemberUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downMsMemberProgressBar = new System.Windows.Forms.ProgressBar();
            this.downTrdplCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downTrdplUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downTrdplProgressBar = new System.Windows.Forms.ProgressBar();
            this.downMsCodeCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downMsCodeUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.downMsCodeProgressBar = new System.Windows.Forms.ProgressBar();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.upPanel.SuspendLayout();
            this.downPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPictureBox
            // 
            this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
            this.topPictureBox.Location = new System.Drawing.Point(0, 0);
            this.topPictureBox.Name = "topPictureBox";
            this.topPictureBox.Size = new System.Drawing.Size(240, 27);
            // 
            // closePictureBox
            // 
            this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
            this.closePictureBox.Location = new System.Drawing.Point(190, 3);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(43, 18);
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // transPictureBox
            // 
            this.transPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("transPictureBox.Image")));
            this.transPictureBox.Location = new System.Drawing.Point(22, 270);
            this.transPictureBox.Name = "transPictureBox";
            this.transPictureBox.Size = new System.Drawing.Size(92, 41);
            this.transPictureBox.Click += new System.EventHandler(this.transPictureBox_Click);
            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(128, 270);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
            // 
            // upPanel
            // 
            this.upPanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.upPanel.Controls.Add(this.upSaleDUserControlLabel);
            this.upPanel.Controls.Add(this.upBuyDUserControlLabel);
            this.upPanel.Controls.Add(this.upSaleDProgressBar);
            this.upPanel.Controls.Add(this.upBuyDProgressBar);
            this.upPanel.Controls.Add(this.downSaleCheckBox);
            this.upPanel.Controls.Add(this.upBarcodeCapUserControlLabel);
            this.upPanel.Controls.Add(this.upSpcRequestCapUserControlLabel);
            this.upPanel.Controls.Add(this.upSaleCapUserControlLabel);
            this.upPanel.Controls.Add(this.upBoxGoodsCapUserControlLabel);
            this.upPanel.Controls.Add(this.upBuyCapUserControlLabel);
            this.upPanel.Controls.Add(this.upSilsaCapUserControlLabel1);
            this.upPanel.Controls.Add(this.upUnitamtCapUserControlLabel);
            this.upPanel.Controls.Add(this.upOrderRequestCapUserControlLabel);
            this.upPanel.Controls.Add(this.upIinputGoodsCapUserControlLabel);
            this.upPanel.Controls.Add(this.upBarcodeUserControlLabel);
            this.upPanel.Controls.Add(this.upBrcodeProgressBar);
            this.upPanel.Controls.Add(this.upSpcRequestUserControlLabel);
            this.upPanel.Controls.Add(this.upSpcRequestProgressBar);
            this.upPanel.Controls.Add(this.upSaleHUserControlLabel);
            this.upPanel.Controls.Add(this.upSaleHProgressBar);
            this.upPanel.Controls.Add(this.upBoxGoodsUserControlLabel);
            this.upPanel.Controls.Add(this.upBoxGoodsProgressBar);
            this.upPanel.Controls.Add(this.upBuyHUserControlLabel);
            this.upPanel.Controls.Add(this.upBuyHProgressBar);
            this.upPanel.Controls.Add(this.upSilsaUserControlLabel);
            this.upPanel.Controls.Add(this.upSilsaProgressBar);
            this.upPanel.Controls.Add(this.upOrderRequestUserControlLabel);
            this.upPanel.Controls.Add(this.upOrderRequestProgressBar);
            this.upPanel.Controls.Add(this.upUnitamtUserControlLabel);
            this.upPanel.Controls.Add(this.upUnitamtProgressBar);
            this.upPanel.Controls.Add(this.upInputGoodsUserControlLabel);
            this.upPanel.Controls.Add(this.upInputGoodsProgressBar);
            this.upPanel.Location = new System.Drawing.Point(2, 25);
            this.upPanel.Name = "upPanel";
            this.upPanel.Size = new System.Drawing.Size(235, 112);
            // 
            // upSaleDUserControlLabel
            // 
            this.upSaleDUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.upSaleDUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSaleDUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upSaleDUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSaleDUserControlLabel.Location = new System.Drawing.Point(125, 59);
            this.upSaleDUserControlLabel.Name = "upSaleDUserControlLabel";
            this.upSaleDUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upSaleDUserControlLabel.TabIndex = 353;
            this.upSaleDUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upSaleDUserControlLabel.TextBox = "";
            this.upSaleDUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upSaleDUserControlLabel.UserText = "";
            // 
            // upBuyDUserControlLabel
            // 
            this.upBuyDUserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
            this.upBuyDUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBuyDUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upBuyDUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBuyDUserControlLabel.Location = new System.Drawing.Point(125, 41);
            this.upBuyDUserControlLabel.Name = "upBuyDUserControlLabel";
            this.upBuyDUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upBuyDUserControlLabel.TabIndex = 352;
            this.upBuyDUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upBuyDUserControlLabel.TextBox = "";
            this.upBuyDUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upBuyDUserControlLabel.UserText = "";
            // 
            // upSaleDProgressBar
            // 
            this.upSaleDProgressBar.Location = new System.Drawing.Point(122, 57);
            this.upSaleDProgressBar.Name = "upSaleDProgressBar";
            this.upSaleDProgressBar.Size = new System.Drawing.Size(111, 17);
            // 
            // upBuyDProgressBar
            // 
            this.upBuyDProgressBar.Location = new System.Drawing.Point(122, 39);
            this.upBuyDProgressBar.Name = "upBuyDProgressBar";
            this.upBuyDProgressBar.Size = new System.Drawing.Size(111, 17);
            // 
            // downSaleCheckBox
            // 
            this.downSaleCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.downSaleCheckBox.Checked = true;
            this.downSaleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.downSaleCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downSaleCheckBox.ForeColor = System.Drawing.Color.Black;
            this.downSaleCheckBox.Location = new System.Drawing.Point(5, 58);
            this.downSaleCheckBox.Name = "downSaleCheckBox";
            this.downSaleCheckBox.Size = new System.Drawing.Size(16, 16);
            this.downSaleCheckBox.TabIndex = 340;
            // 
            // upBarcodeCapUserControlLabel
            // 
            this.upBarcodeCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.upBarcodeCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBarcodeCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upBarcodeCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBarcodeCapUserControlLabel.Location = new System.Drawing.Point(4, 93);
            this.upBarcodeCapUserControlLabel.Name = "upBarcodeCapUserControlLabel";
            this.upBarcodeCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upBarcodeCapUserControlLabel.TabIndex = 298;
            this.upBarcodeCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upBarcodeCapUserControlLabel.TextBox = "바코드택";
            this.upBarcodeCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upBarcodeCapUserControlLabel.UserText = "바코드택";
            // 
            // upSpcRequestCapUserControlLabel
            // 
            this.upSpcRequestCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.upSpcRequestCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSpcRequestCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upSpcRequestCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSpcRequestCapUserControlLabel.Location = new System.Drawing.Point(122, 75);
            this.upSpcRequestCapUserControlLabel.Name = "upSpcRequestCapUserControlLabel";
            this.upSpcRequestCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upSpcRequestCapUserControlLabel.TabIndex = 297;
            this.upSpcRequestCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upSpcRequestCapUserControlLabel.TextBox = "행사요청";
            this.upSpcRequestCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upSpcRequestCapUserControlLabel.UserText = "행사요청";
            // 
            // upSaleCapUserControlLabel
            // 
            this.upSaleCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.upSaleCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSaleCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upSaleCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSaleCapUserControlLabel.Location = new System.Drawing.Point(4, 57);
            this.upSaleCapUserControlLabel.Name = "upSaleCapUserControlLabel";
            this.upSaleCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upSaleCapUserControlLabel.TabIndex = 296;
            this.upSaleCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upSaleCapUserControlLabel.TextBox = "     판매";
            this.upSaleCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upSaleCapUserControlLabel.UserText = "     판매";
            // 
            // upBoxGoodsCapUserControlLabel
            // 
            this.upBoxGoodsCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.upBoxGoodsCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBoxGoodsCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upBoxGoodsCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBoxGoodsCapUserControlLabel.Location = new System.Drawing.Point(4, 75);
            this.upBoxGoodsCapUserControlLabel.Name = "upBoxGoodsCapUserControlLabel";
            this.upBoxGoodsCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upBoxGoodsCapUserControlLabel.TabIndex = 295;
            this.upBoxGoodsCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upBoxGoodsCapUserControlLabel.TextBox = "박스상품";
            this.upBoxGoodsCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upBoxGoodsCapUserControlLabel.UserText = "박스상품";
            // 
            // upBuyCapUserControlLabel
            // 
            this.upBuyCapUserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
            this.upBuyCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBuyCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upBuyCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBuyCapUserControlLabel.Location = new System.Drawing.Point(4, 39);
            this.upBuyCapUserControlLabel.Name = "upBuyCapUserControlLabel";
            this.upBuyCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upBuyCapUserControlLabel.TabIndex = 294;
            this.upBuyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upBuyCapUserControlLabel.TextBox = "매입등록";
            this.upBuyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upBuyCapUserControlLabel.UserText = "매입등록";
            // 
            // upSilsaCapUserControlLabel1
            // 
            this.upSilsaCapUserControlLabel1.BackColor = System.Drawing.Color.Navy;
            this.upSilsaCapUserControlLabel1.BorderColor = System.Drawing.Color.Black;
            this.upSilsaCapUserControlLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upSilsaCapUserControlLabel1.ForeColor = System.Drawing.Color.White;
            this.upSilsaCapUserControlLabel1.Location = new System.Drawing.Point(122, 21);
            this.upSilsaCapUserControlLabel1.Name = "upSilsaCapUserControlLabel1";
            this.upSilsaCapUserControlLabel1.Size = new System.Drawing.Size(54, 17);
            this.upSilsaCapUserControlLabel1.TabIndex = 283;
            this.upSilsaCapUserControlLabel1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upSilsaCapUserControlLabel1.TextBox = "실사작업";
            this.upSilsaCapUserControlLabel1.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upSilsaCapUserControlLabel1.UserText = "실사작업";
            // 
            // upUnitamtCapUserControlLabel
            // 
            this.upUnitamtCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
            this.upUnitamtCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upUnitamtCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upUnitamtCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upUnitamtCapUserControlLabel.Location = new System.Drawing.Point(4, 21);
            this.upUnitamtCapUserControlLabel.Name = "upUnitamtCapUserControlLabel";
            this.upUnitamtCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upUnitamtCapUserControlLabel.TabIndex = 282;
            this.upUnitamtCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upUnitamtCapUserControlLabel.TextBox = "상품변경";
            this.upUnitamtCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upUnitamtCapUserControlLabel.UserText = "상품변경";
            // 
            // upOrderRequestCapUserControlLabel
            // 
            this.upOrderRequestCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.upOrderRequestCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upOrderRequestCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upOrderRequestCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upOrderRequestCapUserControlLabel.Location = new System.Drawing.Point(122, 3);
            this.upOrderRequestCapUserControlLabel.Name = "upOrderRequestCapUserControlLabel";
            this.upOrderRequestCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upOrderRequestCapUserControlLabel.TabIndex = 281;
            this.upOrderRequestCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upOrderRequestCapUserControlLabel.TextBox = "발주요청";
            this.upOrderRequestCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upOrderRequestCapUserControlLabel.UserText = "발주요청";
            // 
            // upIinputGoodsCapUserControlLabel
            // 
            this.upIinputGoodsCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.upIinputGoodsCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upIinputGoodsCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.upIinputGoodsCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upIinputGoodsCapUserControlLabel.Location = new System.Drawing.Point(4, 3);
            this.upIinputGoodsCapUserControlLabel.Name = "upIinputGoodsCapUserControlLabel";
            this.upIinputGoodsCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.upIinputGoodsCapUserControlLabel.TabIndex = 280;
            this.upIinputGoodsCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.upIinputGoodsCapUserControlLabel.TextBox = "신규상품";
            this.upIinputGoodsCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upIinputGoodsCapUserControlLabel.UserText = "신규상품";
            // 
            // upBarcodeUserControlLabel
            // 
            this.upBarcodeUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.upBarcodeUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBarcodeUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upBarcodeUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBarcodeUserControlLabel.Location = new System.Drawing.Point(63, 95);
            this.upBarcodeUserControlLabel.Name = "upBarcodeUserControlLabel";
            this.upBarcodeUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upBarcodeUserControlLabel.TabIndex = 275;
            this.upBarcodeUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upBarcodeUserControlLabel.TextBox = "";
            this.upBarcodeUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upBarcodeUserControlLabel.UserText = "";
            // 
            // upBrcodeProgressBar
            // 
            this.upBrcodeProgressBar.Location = new System.Drawing.Point(60, 93);
            this.upBrcodeProgressBar.Name = "upBrcodeProgressBar";
            this.upBrcodeProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // upSpcRequestUserControlLabel
            // 
            this.upSpcRequestUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.upSpcRequestUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSpcRequestUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upSpcRequestUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSpcRequestUserControlLabel.Location = new System.Drawing.Point(180, 77);
            this.upSpcRequestUserControlLabel.Name = "upSpcRequestUserControlLabel";
            this.upSpcRequestUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upSpcRequestUserControlLabel.TabIndex = 267;
            this.upSpcRequestUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upSpcRequestUserControlLabel.TextBox = "";
            this.upSpcRequestUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upSpcRequestUserControlLabel.UserText = "";
            // 
            // upSpcRequestProgressBar
            // 
            this.upSpcRequestProgressBar.Location = new System.Drawing.Point(177, 75);
            this.upSpcRequestProgressBar.Name = "upSpcRequestProgressBar";
            this.upSpcRequestProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // upSaleHUserControlLabel
            // 
            this.upSaleHUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.upSaleHUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSaleHUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upSaleHUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSaleHUserControlLabel.Location = new System.Drawing.Point(63, 59);
            this.upSaleHUserControlLabel.Name = "upSaleHUserControlLabel";
            this.upSaleHUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upSaleHUserControlLabel.TabIndex = 265;
            this.upSaleHUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upSaleHUserControlLabel.TextBox = "";
            this.upSaleHUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upSaleHUserControlLabel.UserText = "";
            // 
            // upSaleHProgressBar
            // 
            this.upSaleHProgressBar.Location = new System.Drawing.Point(60, 57);
            this.upSaleHProgressBar.Name = "upSaleHProgressBar";
            this.upSaleHProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // upBoxGoodsUserControlLabel
            // 
            this.upBoxGoodsUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.upBoxGoodsUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBoxGoodsUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upBoxGoodsUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBoxGoodsUserControlLabel.Location = new System.Drawing.Point(63, 77);
            this.upBoxGoodsUserControlLabel.Name = "upBoxGoodsUserControlLabel";
            this.upBoxGoodsUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upBoxGoodsUserControlLabel.TabIndex = 263;
            this.upBoxGoodsUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upBoxGoodsUserControlLabel.TextBox = "";
            this.upBoxGoodsUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upBoxGoodsUserControlLabel.UserText = "";
            // 
            // upBoxGoodsProgressBar
            // 
            this.upBoxGoodsProgressBar.Location = new System.Drawing.Point(60, 75);
            this.upBoxGoodsProgressBar.Name = "upBoxGoodsProgressBar";
            this.upBoxGoodsProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // upBuyHUserControlLabel
            // 
            this.upBuyHUserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
            this.upBuyHUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upBuyHUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upBuyHUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upBuyHUserControlLabel.Location = new System.Drawing.Point(63, 41);
            this.upBuyHUserControlLabel.Name = "upBuyHUserControlLabel";
            this.upBuyHUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upBuyHUserControlLabel.TabIndex = 261;
            this.upBuyHUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upBuyHUserControlLabel.TextBox = "";
            this.upBuyHUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upBuyHUserControlLabel.UserText = "";
            // 
            // upBuyHProgressBar
            // 
            this.upBuyHProgressBar.Location = new System.Drawing.Point(60, 39);
            this.upBuyHProgressBar.Name = "upBuyHProgressBar";
            this.upBuyHProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // upSilsaUserControlLabel
            // 
            this.upSilsaUserControlLabel.BackColor = System.Drawing.Color.Navy;
            this.upSilsaUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upSilsaUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upSilsaUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upSilsaUserControlLabel.Location = new System.Drawing.Point(180, 23);
            this.upSilsaUserControlLabel.Name = "upSilsaUserControlLabel";
            this.upSilsaUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upSilsaUserControlLabel.TabIndex = 253;
            this.upSilsaUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upSilsaUserControlLabel.TextBox = "";
            this.upSilsaUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upSilsaUserControlLabel.UserText = "";
            // 
            // upSilsaProgressBar
            // 
            this.upSilsaProgressBar.Location = new System.Drawing.Point(177, 21);
            this.upSilsaProgressBar.Name = "upSilsaProgressBar";
            this.upSilsaProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // upOrderRequestUserControlLabel
            // 
            this.upOrderRequestUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.upOrderRequestUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upOrderRequestUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upOrderRequestUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upOrderRequestUserControlLabel.Location = new System.Drawing.Point(180, 5);
            this.upOrderRequestUserControlLabel.Name = "upOrderRequestUserControlLabel";
            this.upOrderRequestUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upOrderRequestUserControlLabel.TabIndex = 251;
            this.upOrderRequestUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upOrderRequestUserControlLabel.TextBox = "";
            this.upOrderRequestUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upOrderRequestUserControlLabel.UserText = "";
            // 
            // upOrderRequestProgressBar
            // 
            this.upOrderRequestProgressBar.Location = new System.Drawing.Point(177, 3);
            this.upOrderRequestProgressBar.Name = "upOrderRequestProgressBar";
            this.upOrderRequestProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // upUnitamtUserControlLabel
            // 
            this.upUnitamtUserControlLabel.BackColor = System.Drawing.Color.Navy;
            this.upUnitamtUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upUnitamtUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upUnitamtUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upUnitamtUserControlLabel.Location = new System.Drawing.Point(63, 23);
            this.upUnitamtUserControlLabel.Name = "upUnitamtUserControlLabel";
            this.upUnitamtUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upUnitamtUserControlLabel.TabIndex = 247;
            this.upUnitamtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upUnitamtUserControlLabel.TextBox = "";
            this.upUnitamtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upUnitamtUserControlLabel.UserText = "";
            // 
            // upUnitamtProgressBar
            // 
            this.upUnitamtProgressBar.Location = new System.Drawing.Point(60, 21);
            this.upUnitamtProgressBar.Name = "upUnitamtProgressBar";
            this.upUnitamtProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // upInputGoodsUserControlLabel
            // 
            this.upInputGoodsUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.upInputGoodsUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.upInputGoodsUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.upInputGoodsUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.upInputGoodsUserControlLabel.Location = new System.Drawing.Point(63, 5);
            this.upInputGoodsUserControlLabel.Name = "upInputGoodsUserControlLabel";
            this.upInputGoodsUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.upInputGoodsUserControlLabel.TabIndex = 243;
            this.upInputGoodsUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.upInputGoodsUserControlLabel.TextBox = "";
            this.upInputGoodsUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.upInputGoodsUserControlLabel.UserText = "";
            // 
            // upInputGoodsProgressBar
            // 
            this.upInputGoodsProgressBar.Location = new System.Drawing.Point(60, 3);
            this.upInputGoodsProgressBar.Name = "upInputGoodsProgressBar";
            this.upInputGoodsProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // downPanel
            // 
            this.downPanel.BackColor = System.Drawing.Color.PaleTurquoise;
            this.downPanel.Controls.Add(this.downQuickReportUserControlLabel);
            this.downPanel.Controls.Add(this.downQuickReportProgressBar);
            this.downPanel.Controls.Add(this.downMsStoreUserControlLabel);
            this.downPanel.Controls.Add(this.downMsStoreProgressBar);
            this.downPanel.Controls.Add(this.downSpcDUserControlLabel);
            this.downPanel.Controls.Add(this.downOrderDUserControlLabel);
            this.downPanel.Controls.Add(this.downSpcDProgressBar);
            this.downPanel.Controls.Add(this.downOrderDProgressBar);
            this.downPanel.Controls.Add(this.downSilsaCheckBox);
            this.downPanel.Controls.Add(this.downGoodsCheckBox);
            this.downPanel.Controls.Add(this.downSilsaCapUserControlLabel);
            this.downPanel.Controls.Add(this.downSilsaUserControlLabel);
            this.downPanel.Controls.Add(this.downSilsaProgressBar);
            this.downPanel.Controls.Add(this.downGoodsCapUserControlLabel);
            this.downPanel.Controls.Add(this.downGoodsUserControlLabel);
            this.downPanel.Controls.Add(this.downGoodsProgressBar);
            this.downPanel.Controls.Add(this.downQuickReportCapUserControlLabel);
            this.downPanel.Controls.Add(this.downPositionUserControlLabel);
            this.downPanel.Controls.Add(this.downPositionProgressBar);
            this.downPanel.Controls.Add(this.downGoodsClassCapUserControlLabel);
            this.downPanel.Controls.Add(this.downGoodsClassUserControlLabel);
            this.downPanel.Controls.Add(this.downGoodsClassProgressBar);
            this.downPanel.Controls.Add(this.downSpcCapUserControlLabel);
            this.downPanel.Controls.Add(this.downSpcHUserControlLabel);
            this.downPanel.Controls.Add(this.downSpcHProgressBar);
            this.downPanel.Controls.Add(this.downOrderCapuserControlLabel);
            this.downPanel.Controls.Add(this.downOrderHUserControlLabel);
            this.downPanel.Controls.Add(this.downOrderHProgressBar);
            this.downPanel.Controls.Add(this.downSawonCapUserControlLabel);
            this.downPanel.Controls.Add(this.downSawonUserControlLabel);
            this.downPanel.Controls.Add(this.downSawonProgressBar);
            this.downPanel.Controls.Add(this.downMsMemberCapUserControlLabel);
            this.downPanel.Controls.Add(this.downMsMemberUserControlLabel);
            this.downPanel.Controls.Add(this.downMsMemberProgressBar);
            this.downPanel.Controls.Add(this.downTrdplCapUserControlLabel);
            this.downPanel.Controls.Add(this.downTrdplUserControlLabel);
            this.downPanel.Controls.Add(this.downTrdplProgressBar);
            this.downPanel.Controls.Add(this.downMsCodeCapUserControlLabel);
            this.downPanel.Controls.Add(this.downMsCodeUserControlLabel);
            this.downPanel.Controls.Add(this.downMsCodeProgressBar);
            this.downPanel.Location = new System.Drawing.Point(2, 137);
            this.downPanel.Name = "downPanel";
            this.downPanel.Size = new System.Drawing.Size(235, 131);
            // 
            // downQuickReportUserControlLabel
            // 
            this.downQuickReportUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downQuickReportUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downQuickReportUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downQuickReportUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downQuickReportUserControlLabel.Location = new System.Drawing.Point(181, 77);
            this.downQuickReportUserControlLabel.Name = "downQuickReportUserControlLabel";
            this.downQuickReportUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downQuickReportUserControlLabel.TabIndex = 377;
            this.downQuickReportUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downQuickReportUserControlLabel.TextBox = "";
            this.downQuickReportUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downQuickReportUserControlLabel.UserText = "";
            // 
            // downQuickReportProgressBar
            // 
            this.downQuickReportProgressBar.Location = new System.Drawing.Point(177, 75);
            this.downQuickReportProgressBar.Name = "downQuickReportProgressBar";
            this.downQuickReportProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // downMsStoreUserControlLabel
            // 
            this.downMsStoreUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downMsStoreUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downMsStoreUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downMsStoreUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downMsStoreUserControlLabel.Location = new System.Drawing.Point(94, 5);
            this.downMsStoreUserControlLabel.Name = "downMsStoreUserControlLabel";
            this.downMsStoreUserControlLabel.Size = new System.Drawing.Size(23, 10);
            this.downMsStoreUserControlLabel.TabIndex = 362;
            this.downMsStoreUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downMsStoreUserControlLabel.TextBox = "";
            this.downMsStoreUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downMsStoreUserControlLabel.UserText = "";
            // 
            // downMsStoreProgressBar
            // 
            this.downMsStoreProgressBar.Location = new System.Drawing.Point(91, 3);
            this.downMsStoreProgressBar.Name = "downMsStoreProgressBar";
            this.downMsStoreProgressBar.Size = new System.Drawing.Size(30, 17);
            // 
            // downSpcDUserControlLabel
            // 
            this.downSpcDUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(202)))));
            this.downSpcDUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSpcDUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downSpcDUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSpcDUserControlLabel.Location = new System.Drawing.Point(125, 59);
            this.downSpcDUserControlLabel.Name = "downSpcDUserControlLabel";
            this.downSpcDUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downSpcDUserControlLabel.TabIndex = 345;
            this.downSpcDUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downSpcDUserControlLabel.TextBox = "";
            this.downSpcDUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downSpcDUserControlLabel.UserText = "";
            // 
            // downOrderDUserControlLabel
            // 
            this.downOrderDUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downOrderDUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downOrderDUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downOrderDUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downOrderDUserControlLabel.Location = new System.Drawing.Point(125, 41);
            this.downOrderDUserControlLabel.Name = "downOrderDUserControlLabel";
            this.downOrderDUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downOrderDUserControlLabel.TabIndex = 344;
            this.downOrderDUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downOrderDUserControlLabel.TextBox = "";
            this.downOrderDUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downOrderDUserControlLabel.UserText = "";
            // 
            // downSpcDProgressBar
            // 
            this.downSpcDProgressBar.Location = new System.Drawing.Point(122, 57);
            this.downSpcDProgressBar.Name = "downSpcDProgressBar";
            this.downSpcDProgressBar.Size = new System.Drawing.Size(111, 17);
            // 
            // downOrderDProgressBar
            // 
            this.downOrderDProgressBar.Location = new System.Drawing.Point(122, 39);
            this.downOrderDProgressBar.Name = "downOrderDProgressBar";
            this.downOrderDProgressBar.Size = new System.Drawing.Size(111, 17);
            // 
            // downSilsaCheckBox
            // 
            this.downSilsaCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downSilsaCheckBox.Checked = true;
            this.downSilsaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.downSilsaCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downSilsaCheckBox.ForeColor = System.Drawing.Color.Black;
            this.downSilsaCheckBox.Location = new System.Drawing.Point(5, 112);
            this.downSilsaCheckBox.Name = "downSilsaCheckBox";
            this.downSilsaCheckBox.Size = new System.Drawing.Size(16, 16);
            this.downSilsaCheckBox.TabIndex = 329;
            // 
            // downGoodsCheckBox
            // 
            this.downGoodsCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downGoodsCheckBox.Checked = true;
            this.downGoodsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.downGoodsCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downGoodsCheckBox.ForeColor = System.Drawing.Color.Black;
            this.downGoodsCheckBox.Location = new System.Drawing.Point(5, 94);
            this.downGoodsCheckBox.Name = "downGoodsCheckBox";
            this.downGoodsCheckBox.Size = new System.Drawing.Size(16, 16);
            this.downGoodsCheckBox.TabIndex = 277;
            // 
            // downSilsaCapUserControlLabel
            // 
            this.downSilsaCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downSilsaCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSilsaCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downSilsaCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSilsaCapUserControlLabel.Location = new System.Drawing.Point(4, 111);
            this.downSilsaCapUserControlLabel.Name = "downSilsaCapUserControlLabel";
            this.downSilsaCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downSilsaCapUserControlLabel.TabIndex = 318;
            this.downSilsaCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downSilsaCapUserControlLabel.TextBox = "     실사";
            this.downSilsaCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downSilsaCapUserControlLabel.UserText = "     실사";
            // 
            // downSilsaUserControlLabel
            // 
            this.downSilsaUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downSilsaUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSilsaUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downSilsaUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSilsaUserControlLabel.Location = new System.Drawing.Point(63, 113);
            this.downSilsaUserControlLabel.Name = "downSilsaUserControlLabel";
            this.downSilsaUserControlLabel.Size = new System.Drawing.Size(40, 10);
            this.downSilsaUserControlLabel.TabIndex = 317;
            this.downSilsaUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downSilsaUserControlLabel.TextBox = "";
            this.downSilsaUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downSilsaUserControlLabel.UserText = "";
            // 
            // downSilsaProgressBar
            // 
            this.downSilsaProgressBar.Location = new System.Drawing.Point(60, 111);
            this.downSilsaProgressBar.Name = "downSilsaProgressBar";
            this.downSilsaProgressBar.Size = new System.Drawing.Size(173, 17);
            // 
            // downGoodsCapUserControlLabel
            // 
            this.downGoodsCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downGoodsCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downGoodsCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downGoodsCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downGoodsCapUserControlLabel.Location = new System.Drawing.Point(4, 93);
            this.downGoodsCapUserControlLabel.Name = "downGoodsCapUserControlLabel";
            this.downGoodsCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downGoodsCapUserControlLabel.TabIndex = 316;
            this.downGoodsCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downGoodsCapUserControlLabel.TextBox = "     상품";
            this.downGoodsCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downGoodsCapUserControlLabel.UserText = "     상품";
            // 
            // downGoodsUserControlLabel
            // 
            this.downGoodsUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downGoodsUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downGoodsUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downGoodsUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downGoodsUserControlLabel.Location = new System.Drawing.Point(63, 95);
            this.downGoodsUserControlLabel.Name = "downGoodsUserControlLabel";
            this.downGoodsUserControlLabel.Size = new System.Drawing.Size(40, 10);
            this.downGoodsUserControlLabel.TabIndex = 315;
            this.downGoodsUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downGoodsUserControlLabel.TextBox = "";
            this.downGoodsUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downGoodsUserControlLabel.UserText = "";
            // 
            // downGoodsProgressBar
            // 
            this.downGoodsProgressBar.Location = new System.Drawing.Point(60, 93);
            this.downGoodsProgressBar.Name = "downGoodsProgressBar";
            this.downGoodsProgressBar.Size = new System.Drawing.Size(173, 17);
            // 
            // downQuickReportCapUserControlLabel
            // 
            this.downQuickReportCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downQuickReportCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downQuickReportCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downQuickReportCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downQuickReportCapUserControlLabel.Location = new System.Drawing.Point(122, 75);
            this.downQuickReportCapUserControlLabel.Name = "downQuickReportCapUserControlLabel";
            this.downQuickReportCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downQuickReportCapUserControlLabel.TabIndex = 310;
            this.downQuickReportCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downQuickReportCapUserControlLabel.TextBox = "속보정보";
            this.downQuickReportCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downQuickReportCapUserControlLabel.UserText = "속보정보";
            // 
            // downPositionUserControlLabel
            // 
            this.downPositionUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downPositionUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downPositionUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downPositionUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downPositionUserControlLabel.Location = new System.Drawing.Point(94, 77);
            this.downPositionUserControlLabel.Name = "downPositionUserControlLabel";
            this.downPositionUserControlLabel.Size = new System.Drawing.Size(23, 10);
            this.downPositionUserControlLabel.TabIndex = 309;
            this.downPositionUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downPositionUserControlLabel.TextBox = "";
            this.downPositionUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downPositionUserControlLabel.UserText = "";
            // 
            // downPositionProgressBar
            // 
            this.downPositionProgressBar.Location = new System.Drawing.Point(91, 75);
            this.downPositionProgressBar.Name = "downPositionProgressBar";
            this.downPositionProgressBar.Size = new System.Drawing.Size(30, 17);
            // 
            // downGoodsClassCapUserControlLabel
            // 
            this.downGoodsClassCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downGoodsClassCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downGoodsClassCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downGoodsClassCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downGoodsClassCapUserControlLabel.Location = new System.Drawing.Point(4, 75);
            this.downGoodsClassCapUserControlLabel.Name = "downGoodsClassCapUserControlLabel";
            this.downGoodsClassCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downGoodsClassCapUserControlLabel.TabIndex = 308;
            this.downGoodsClassCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downGoodsClassCapUserControlLabel.TextBox = "분류.위치";
            this.downGoodsClassCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downGoodsClassCapUserControlLabel.UserText = "분류.위치";
            // 
            // downGoodsClassUserControlLabel
            // 
            this.downGoodsClassUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downGoodsClassUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downGoodsClassUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downGoodsClassUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downGoodsClassUserControlLabel.Location = new System.Drawing.Point(63, 77);
            this.downGoodsClassUserControlLabel.Name = "downGoodsClassUserControlLabel";
            this.downGoodsClassUserControlLabel.Size = new System.Drawing.Size(23, 10);
            this.downGoodsClassUserControlLabel.TabIndex = 307;
            this.downGoodsClassUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downGoodsClassUserControlLabel.TextBox = "";
            this.downGoodsClassUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downGoodsClassUserControlLabel.UserText = "";
            // 
            // downGoodsClassProgressBar
            // 
            this.downGoodsClassProgressBar.Location = new System.Drawing.Point(60, 75);
            this.downGoodsClassProgressBar.Name = "downGoodsClassProgressBar";
            this.downGoodsClassProgressBar.Size = new System.Drawing.Size(30, 17);
            // 
            // downSpcCapUserControlLabel
            // 
            this.downSpcCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(202)))));
            this.downSpcCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSpcCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downSpcCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSpcCapUserControlLabel.Location = new System.Drawing.Point(4, 57);
            this.downSpcCapUserControlLabel.Name = "downSpcCapUserControlLabel";
            this.downSpcCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downSpcCapUserControlLabel.TabIndex = 302;
            this.downSpcCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downSpcCapUserControlLabel.TextBox = "행사정보";
            this.downSpcCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downSpcCapUserControlLabel.UserText = "행사정보";
            // 
            // downSpcHUserControlLabel
            // 
            this.downSpcHUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(202)))));
            this.downSpcHUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSpcHUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downSpcHUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSpcHUserControlLabel.Location = new System.Drawing.Point(63, 59);
            this.downSpcHUserControlLabel.Name = "downSpcHUserControlLabel";
            this.downSpcHUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downSpcHUserControlLabel.TabIndex = 301;
            this.downSpcHUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downSpcHUserControlLabel.TextBox = "";
            this.downSpcHUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downSpcHUserControlLabel.UserText = "";
            // 
            // downSpcHProgressBar
            // 
            this.downSpcHProgressBar.Location = new System.Drawing.Point(60, 57);
            this.downSpcHProgressBar.Name = "downSpcHProgressBar";
            this.downSpcHProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // downOrderCapuserControlLabel
            // 
            this.downOrderCapuserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downOrderCapuserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downOrderCapuserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downOrderCapuserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downOrderCapuserControlLabel.Location = new System.Drawing.Point(4, 39);
            this.downOrderCapuserControlLabel.Name = "downOrderCapuserControlLabel";
            this.downOrderCapuserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downOrderCapuserControlLabel.TabIndex = 300;
            this.downOrderCapuserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downOrderCapuserControlLabel.TextBox = "발주정보";
            this.downOrderCapuserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downOrderCapuserControlLabel.UserText = "발주정보";
            // 
            // downOrderHUserControlLabel
            // 
            this.downOrderHUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(211)))), ((int)(((byte)(173)))));
            this.downOrderHUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downOrderHUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downOrderHUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downOrderHUserControlLabel.Location = new System.Drawing.Point(63, 41);
            this.downOrderHUserControlLabel.Name = "downOrderHUserControlLabel";
            this.downOrderHUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downOrderHUserControlLabel.TabIndex = 299;
            this.downOrderHUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downOrderHUserControlLabel.TextBox = "";
            this.downOrderHUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downOrderHUserControlLabel.UserText = "";
            // 
            // downOrderHProgressBar
            // 
            this.downOrderHProgressBar.Location = new System.Drawing.Point(60, 39);
            this.downOrderHProgressBar.Name = "downOrderHProgressBar";
            this.downOrderHProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // downSawonCapUserControlLabel
            // 
            this.downSawonCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downSawonCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSawonCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downSawonCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSawonCapUserControlLabel.Location = new System.Drawing.Point(122, 21);
            this.downSawonCapUserControlLabel.Name = "downSawonCapUserControlLabel";
            this.downSawonCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downSawonCapUserControlLabel.TabIndex = 294;
            this.downSawonCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downSawonCapUserControlLabel.TextBox = "사원정보";
            this.downSawonCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downSawonCapUserControlLabel.UserText = "사원정보";
            // 
            // downSawonUserControlLabel
            // 
            this.downSawonUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downSawonUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downSawonUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downSawonUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downSawonUserControlLabel.Location = new System.Drawing.Point(181, 23);
            this.downSawonUserControlLabel.Name = "downSawonUserControlLabel";
            this.downSawonUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downSawonUserControlLabel.TabIndex = 293;
            this.downSawonUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downSawonUserControlLabel.TextBox = "";
            this.downSawonUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downSawonUserControlLabel.UserText = "";
            // 
            // downSawonProgressBar
            // 
            this.downSawonProgressBar.Location = new System.Drawing.Point(177, 21);
            this.downSawonProgressBar.Name = "downSawonProgressBar";
            this.downSawonProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // downMsMemberCapUserControlLabel
            // 
            this.downMsMemberCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downMsMemberCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downMsMemberCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downMsMemberCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downMsMemberCapUserControlLabel.Location = new System.Drawing.Point(4, 21);
            this.downMsMemberCapUserControlLabel.Name = "downMsMemberCapUserControlLabel";
            this.downMsMemberCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downMsMemberCapUserControlLabel.TabIndex = 292;
            this.downMsMemberCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downMsMemberCapUserControlLabel.TextBox = "매출처";
            this.downMsMemberCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downMsMemberCapUserControlLabel.UserText = "매출처";
            // 
            // downMsMemberUserControlLabel
            // 
            this.downMsMemberUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(175)))), ((int)(((byte)(98)))));
            this.downMsMemberUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downMsMemberUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downMsMemberUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downMsMemberUserControlLabel.Location = new System.Drawing.Point(63, 23);
            this.downMsMemberUserControlLabel.Name = "downMsMemberUserControlLabel";
            this.downMsMemberUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downMsMemberUserControlLabel.TabIndex = 291;
            this.downMsMemberUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downMsMemberUserControlLabel.TextBox = "";
            this.downMsMemberUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downMsMemberUserControlLabel.UserText = "";
            // 
            // downMsMemberProgressBar
            // 
            this.downMsMemberProgressBar.Location = new System.Drawing.Point(60, 21);
            this.downMsMemberProgressBar.Name = "downMsMemberProgressBar";
            this.downMsMemberProgressBar.Size = new System.Drawing.Size(61, 17);
            // 
            // downTrdplCapUserControlLabel
            // 
            this.downTrdplCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downTrdplCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downTrdplCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downTrdplCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downTrdplCapUserControlLabel.Location = new System.Drawing.Point(122, 3);
            this.downTrdplCapUserControlLabel.Name = "downTrdplCapUserControlLabel";
            this.downTrdplCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downTrdplCapUserControlLabel.TabIndex = 287;
            this.downTrdplCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downTrdplCapUserControlLabel.TextBox = "매입처";
            this.downTrdplCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downTrdplCapUserControlLabel.UserText = "매입처";
            // 
            // downTrdplUserControlLabel
            // 
            this.downTrdplUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downTrdplUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downTrdplUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downTrdplUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downTrdplUserControlLabel.Location = new System.Drawing.Point(181, 5);
            this.downTrdplUserControlLabel.Name = "downTrdplUserControlLabel";
            this.downTrdplUserControlLabel.Size = new System.Drawing.Size(33, 10);
            this.downTrdplUserControlLabel.TabIndex = 286;
            this.downTrdplUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downTrdplUserControlLabel.TextBox = "";
            this.downTrdplUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downTrdplUserControlLabel.UserText = "";
            // 
            // downTrdplProgressBar
            // 
            this.downTrdplProgressBar.Location = new System.Drawing.Point(177, 3);
            this.downTrdplProgressBar.Name = "downTrdplProgressBar";
            this.downTrdplProgressBar.Size = new System.Drawing.Size(56, 17);
            // 
            // downMsCodeCapUserControlLabel
            // 
            this.downMsCodeCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downMsCodeCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downMsCodeCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.downMsCodeCapUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downMsCodeCapUserControlLabel.Location = new System.Drawing.Point(4, 3);
            this.downMsCodeCapUserControlLabel.Name = "downMsCodeCapUserControlLabel";
            this.downMsCodeCapUserControlLabel.Size = new System.Drawing.Size(54, 17);
            this.downMsCodeCapUserControlLabel.TabIndex = 283;
            this.downMsCodeCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.downMsCodeCapUserControlLabel.TextBox = "공통.매장";
            this.downMsCodeCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downMsCodeCapUserControlLabel.UserText = "공통.매장";
            // 
            // downMsCodeUserControlLabel
            // 
            this.downMsCodeUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(82)))), ((int)(((byte)(45)))));
            this.downMsCodeUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.downMsCodeUserControlLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.downMsCodeUserControlLabel.ForeColor = System.Drawing.Color.Black;
            this.downMsCodeUserControlLabel.Location = new System.Drawing.Point(63, 5);
            this.downMsCodeUserControlLabel.Name = "downMsCodeUserControlLabel";
            this.downMsCodeUserControlLabel.Size = new System.Drawing.Size(23, 10);
            this.downMsCodeUserControlLabel.TabIndex = 282;
            this.downMsCodeUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.downMsCodeUserControlLabel.TextBox = "";
            this.downMsCodeUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downMsCodeUserControlLabel.UserText = "";
            // 
            // downMsCodeProgressBar
            // 
            this.downMsCodeProgressBar.Location = new System.Drawing.Point(60, 3);
            this.downMsCodeProgressBar.Name = "downMsCodeProgressBar";
            this.downMsCodeProgressBar.Size = new System.Drawing.Size(30, 17);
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
            // TransDataForm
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
            this.Controls.Add(this.downPanel);
            this.Controls.Add(this.upPanel);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.transPictureBox);
            this.Controls.Add(this.closePictureBox);
            this.Controls.Add(this.topPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransDataForm";
            this.Text = "TransDataForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TransDataForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TransDataForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransDataForm_KeyDown);
            this.upPanel.ResumeLayout(false);
            this.downPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }	// class

}	// namespace
