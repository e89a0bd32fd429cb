/*
 * Shows a statistics screen for data collected on a handheld device and lets the user reset chosen
 * categories, along with battery and wireless signal gauges. On load, one statistics table is read
 * and its rows fill a count and a date label per category; the counts are also kept in fields.
 * deleteData reads the check boxes and, for each checked category, calls setStatistics to reset
 * and save that category's row, then deleteFile to remove its data files. Two WinForms timers
 * redraw the gauges by setting picture box widths, and StatisticsForm_Closing stops them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ScannerNet;
using Microsoft.WindowsCE.Forms;
using SystemNet;
using InkUserControl;

namespace MART_PDA_CE50
{
	/// <summary>
	/// Statistics에 대한 요약 설명입니다.
	/// </summary>
	public class StatisticsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only to ask for the device type, which decides where OnSec60timerEvent reads the
		/// battery level.
		/// </summary>
		private ScannerNet.Scanner m_Scanner = null;
		/// <summary>
		/// Created only when the connection is wireless, so it stays null on wired devices and
		/// StatisticsForm_Closing has to check for that.
		/// </summary>
		private System.Windows.Forms.Timer sec1timer;//1초마다 timer tick event 발생하는 객체
		private System.Windows.Forms.Timer sec60timer;//60초마다 timer tick event 발생하는 객체
        private PictureBox cancelPictureBox;
        private PictureBox topPictureBox;
        private DataGridCustomColumns.UserControlLabel orderUserControlLabel;
        private DataGridCustomColumns.UserControlLabel unitamtUserControlLabel;
        private DataGridCustomColumns.UserControlLabel silsaUserControlLabel;
        private DataGridCustomColumns.UserControlLabel buyUserControlLabel;
        private Label orderLabel;
        private Label unitamtLabel;
        private Label silsaLabel;
        private Label buyLabel;
        private CheckBox orderCheckBox;
        private Panel statisticsPanel;
        private CheckBox unitamtCheckBox;
        private CheckBox silsaCheckBox;
        private CheckBox buyCheckBox;
        private PictureBox deletePictureBox;
        private CheckBox boxGoodsCheckBox;
        private Label boxGoodsLabel;
        private DataGridCustomColumns.UserControlLabel boxGoodsUserControlLabel;
        private CheckBox inputGoodsCheckBox;
        private DataGridCustomColumns.UserControlLabel inputGoodsUserControlLabel;
        private Label inputGoodsLabel;
        private CheckBox barcodeCheckBox;
        private CheckBox spcRequestCheckBox;
        private Label spcRequestLabel;
        private DataGridCustomColumns.UserControlLabel spcRequestUserControlLabel;
        private Label barcodeLabel;
        private DataGridCustomColumns.UserControlLabel barcodeUserControlLabel;
        private CheckBox saleCheckBox;
        private Label saleLabel;
        private DataGridCustomColumns.UserControlLabel saleUserControlLabel;
        private Label lastDayFullLabel;
        private CheckBox lastDayFullCheckBox;
        private PictureBox closePictureBox;
        private PictureBox wlanPictureBox;
        private PictureBox wlanBPictureBox;
        private PictureBox batteryPictureBox;
        private PictureBox batteryBPictureBox;
        /// <summary>
        /// Helper for number conversion, comma formatting, substrings, message boxes and config
        /// reads used throughout the form.
        /// </summary>
        private BasicModul basicModul = new BasicModul();
        private Common common = new Common();
        /// <summary>
        /// Per-category counts set in StatisticsForm_Load from each statistics row's detailCount.
        /// deleteData reads them to decide whether new-product data may be deleted; nothing in this
        /// form changes them after load.
        /// </summary>
        private int inputGoodsCount = 0;
        private int orderCount = 0;
        private int unitamtCount = 0;
        private int silsaCount = 0;
        /// <summary>
        /// Purchase and sale each keep a master count (from masterCount) and a detail count (from
        /// detailCount). Only the master counts, buyHCount and saleHCount, are used in the
        /// deleteData guard.
        /// </summary>
        private int buyHCount = 0;
        private int buyDCount = 0;
        private int saleHCount = 0;
        private int saleDCount = 0;
        private int boxGoodsCount = 0;
        private int spcRequestCount = 0;
        private int barcodeCount = 0;
        /// <summary>
        /// Queried every second by OnSec1timerEvent for the current access point state and signal
        /// strength.
        /// </summary>
        private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Builds the controls, then starts the gauges: the signal timer only for wireless, and the
		/// battery timer always. The battery is also read once at once.
		/// </summary>
		public StatisticsForm()
		{
			//
			// Windows Form Designer 지원에 필요합니다.
			//
			InitializeComponent();
            m_Scanner = new ScannerNet.Scanner();

            // For StaticClass.network "0", both signal picture boxes are hidden and no one-second
            // timer is created, so the signal gauge is never updated.
            if (StaticClass.network == "0")//연결방식이 유선일때
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }
            else//연결방식이 무선일때
            {
                sec1timer = new System.Windows.Forms.Timer();
                sec1timer.Tick += new EventHandler(OnSec1timerEvent);
                sec1timer.Interval = 1000;  //call every one secound
                sec1timer.Enabled = true;
            }

            //////////////////** 1 timer 이벤트 생성 (시작) **/////////////////////
            //1분(60초)마다 timer tick event발생하는 객체 만들기
            sec60timer = new System.Windows.Forms.Timer();
            sec60timer.Tick += new EventHandler(OnSec60timerEvent);
            sec60timer.Interval = 60000;  //call every 60 secounds
            sec60timer.Enabled = true;    // Start
            // Calls the handler directly so the battery gauge is correct as soon as the form
            // opens, instead of only after the first 60-second tick.
            OnSec60timerEvent(null, null);
            //////////////////** 1 timer 이벤트 생성 (끝) **/////////////////////
        }

        /// <summary>
        /// 1초마다 timer tick event가 발생 한다.(와이파이 표시 이미지 차트 처리)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSec1timerEvent(object source, EventArgs e)
        {
            // Fills a WLAN_STATUS by ref and scales the blue bar wlanPictureBox against a 28-pixel
            // full width.
            WLANNet.WLAN_STATUS p_status = new WLANNet.WLAN_STATUS();//와이파이값
            p_status = new WLANNet.WLAN_STATUS();
            Wlan.GetCurrentAPInfo(ref p_status);//와이파이값

            // CardState is a char array and is turned into a string for an exact match against the
            // two disconnected states. Any other text counts as connected.
            string cardState = new string(p_status.CardState);
            if (cardState.CompareTo("NOT INSERTED") == 0
                || cardState.CompareTo("NOT ASSOCIATED") == 0)//무선카드를 자판기(PDA)에 삽입이 안됐거나 무선네트워크에 연결이 안된 상태
            {//무선연결이 안됐을때
                // A width of zero hides the bar, leaving only the frame picture box behind it.
                wlanPictureBox.Width = 0;
            }
            else
            {//무선연결 된상태
                // Rssi is added to 100 and used as a percentage of 28 pixels, with integer
                // division. For example, Rssi -60 gives 40 and a width of 28*40/100 = 11. Values
                // that give 100 or more are capped at the full 28.
                if ((100 + p_status.Rssi) < 100)
                    wlanPictureBox.Width = 28 * (100 + p_status.Rssi) / 100;
                else
                    wlanPictureBox.Width = 28;
            }
        }//private void OnSec1timerEvent(object source, EventArgs e)

        /// <summary>
        /// 1분(60초)마다 timer tick event가 발생 한다.(배터리 표시 이미지 차트 처리)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSec60timerEvent(object source, EventArgs e)
        {
            //배터리 정보
            int batteryPercent = 0;
            // A PPT2740 scanner device reads the battery through BasicModul.BatteryStatus,
            // converted with ToInt. Any other device uses SystemNet.GetBatteryLifePercent.
            ScannerNet.SCAN_DEVICE_TYPE scanType = m_Scanner.GetDeviceType();
            if (scanType == ScannerNet.SCAN_DEVICE_TYPE.SCAN_DEVICE_PPT2740)
            {
                batteryPercent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            }
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryPercent = systemNet.GetBatteryLifePercent();
            }
            // Scales the battery image to a 16-pixel full width with integer division. For
            // example, 73 percent gives 16*73/100 = 11 pixels. 100 or more is capped at 16.
            if (batteryPercent < 100)
                batteryPictureBox.Width = 16 * batteryPercent / 100;
            else
                batteryPictureBox.Width = 16;
        }//private void OnSec60timerEvent(object source, EventArgs e)

        /// <summary>
        /// Fills every category's count and date labels from the stored statistics table. The
        /// counts read here become the fields that deleteData checks later.
        /// </summary>
        private void StatisticsForm_Load(object sender, EventArgs e)
        {
            FileDB_STATISTICS_DataSet dsFileDBSTATISTICS = new FileDB_STATISTICS_DataSet();
            DataTable dtFileDBSTATISTICS = dsFileDBSTATISTICS.dataSet.Tables["listDataTable"];

            // Every count label starts at "0건", so a category with no row in the table still shows
            // zero.
            inputGoodsUserControlLabel.UserText = "0건";
            orderUserControlLabel.UserText = "0건";
            unitamtUserControlLabel.UserText = "0건";
            silsaUserControlLabel.UserText = "0건";
            buyUserControlLabel.UserText = "0건";
            saleUserControlLabel.UserText = "0건";
            boxGoodsUserControlLabel.UserText = "0건";
            spcRequestUserControlLabel.UserText = "0건";
            barcodeUserControlLabel.UserText = "0건";

            // Each row is matched by its gubun text to one category. If two rows share a gubun,
            // the later row overwrites the earlier one's fields and labels.
            int dataCnt = dtFileDBSTATISTICS.Rows.Count;
            for (int i = 0; i < dataCnt; i++)
            {
                if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "신규상품")
                {
                    // Single-count categories take detailCount only. The date label is the stored
                    // updateSysDate trimmed by ToSubstring with argument 5, followed by " 이후".
                    inputGoodsCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    inputGoodsUserControlLabel.UserText = basicModul.ToComma(inputGoodsCount) + "건";
                    inputGoodsLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "발주요청")
                {
                    orderCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    orderUserControlLabel.UserText = basicModul.ToComma(orderCount) + "건";
                    orderLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "단가변경")
                {
                    unitamtCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    unitamtUserControlLabel.UserText = basicModul.ToComma(unitamtCount) + "건";
                    unitamtLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "재고실사")
                {
                    silsaCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    silsaUserControlLabel.UserText = basicModul.ToComma(silsaCount) + "건";
                    silsaLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "매입등록")
                {
                    // Purchase shows both counts as "master/detail건". For example, master 3 and
                    // detail 12 show "3/12건".
                    int masterCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["masterCount"]);
                    int detailCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    buyUserControlLabel.UserText = basicModul.ToComma(masterCount) + "/" + basicModul.ToComma(detailCount) + "건";
                    buyHCount = masterCount;
                    buyDCount = detailCount;
                    buyLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "판매등록")
                {
                    int masterCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["masterCount"]);
                    int detailCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    saleUserControlLabel.UserText = basicModul.ToComma(masterCount) + "/" + basicModul.ToComma(detailCount) + "건";
                    saleHCount = masterCount;
                    saleDCount = detailCount;
                    saleLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "박스상품")
                {
                    boxGoodsCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    boxGoodsUserControlLabel.UserText = basicModul.ToComma(boxGoodsCount) + "건";
                    boxGoodsLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "행사요청")
                {
                    spcRequestCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    spcRequestUserControlLabel.UserText = basicModul.ToComma(spcRequestCount) + "건";
                    spcRequestLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "바코드택")
                {
                    barcodeCount = basicModul.ToInt(dtFileDBSTATISTICS.Rows[i]["detailCount"]);
                    barcodeUserControlLabel.UserText = basicModul.ToComma(barcodeCount) + "건";
                    barcodeLabel.Text = basicModul.ToSubstring(dtFileDBSTATISTICS.Rows[i]["updateSysDate"].ToString(), 5) + " 이후";
                }
                else if (dtFileDBSTATISTICS.Rows[i]["gubun"].ToString() == "전체받기최종일시")
                {
                    // This row keeps a timestamp in its detailCount column, which is shown as-is
                    // without number conversion.
                    string detailCount = dtFileDBSTATISTICS.Rows[i]["detailCount"].ToString();
                    lastDayFullLabel.Text = detailCount;
                }
            }//for(int i = 0; i < dataCnt; i++)

            // The device code from the config file is decrypted, and its first character is
            // compared. When that character is "2", or StaticClass.password is not the fixed
            // value, the sale box is cleared and disabled, so deleteData never sees it checked.
            string deviceCode = basicModul.ConfigureXmlRead("DEVICE_CODE"); 
            if (basicModul.ToSubstring(basicModul.Decrypt(deviceCode, 2843), 0, 1) == "2" || StaticClass.password != "4171")
            {//조회단말이거나, 관리자모드가 아닐때 판매 초기화 못함
                saleCheckBox.Checked = false;
                saleCheckBox.Enabled = false;
            }

            // Restores the default cursor once all labels are filled.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// KeyPreview is set on the form, so these hardware keys reach this handler before the
        /// focused control. 1 deletes, while 2 or Back closes.
        /// </summary>
        private void StatisticsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1)
            {
                deleteData();
            }
            else if (e.KeyCode == Keys.D2
                || e.KeyCode == Keys.Back)
            {
                //Cancel
                this.Close();
            }
        }

        private void deletePictureBox_Click(object sender, EventArgs e)
        {
            deleteData();
        }

        /// <summary>
        /// Runs the full delete flow: require at least one checked box, ask for confirmation, apply
        /// the new-product guard, then reset and delete each checked category in a fixed order. Any
        /// exception stops the remaining categories, leaving the earlier ones already reset and
        /// deleted.
        /// </summary>
        private void deleteData()
        {
            //삭제전 확인 메시지 처리 -----------------------------------------------------(시작)

            //체크된 자료 없으면 실행하지 않음
            if (this.inputGoodsCheckBox.Checked == false && this.orderCheckBox.Checked == false
                && this.unitamtCheckBox.Checked == false && this.silsaCheckBox.Checked == false
                && this.buyCheckBox.Checked == false && this.saleCheckBox.Checked == false
                && this.boxGoodsCheckBox.Checked == false && this.spcRequestCheckBox.Checked == false
                && this.barcodeCheckBox.Checked == false && this.lastDayFullCheckBox.Checked == false)
            {
                // All ten boxes, including the last full-download box, count as a selection. With
                // none checked, nothing is changed.
                basicModul.MsgBox("체크된 자료가 없습니다.\n\n삭제할 자료를 체크하세요.", "체크박스");
                return;
            }
            DialogResult dr = MessageBox.Show("삭제 하시겠습니까?\n\n삭제되면 해당자료는 복구가 되지 않습니다.",
                "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // Only an explicit No stops here, and No is not the default button.
            if (dr == DialogResult.No) return;
            //삭제전 확인 메시지 처리 -----------------------------------------------------(끝)

            if (this.inputGoodsCheckBox.Checked == true)
            {//신규상품 삭제시 모두 삭제해야 함
                // New-product data may be deleted only if every other category is either also
                // checked or had a count of zero at load. For example, with the order box
                // unchecked and orderCount 3, the whole delete is refused before anything is
                // touched. Purchase and sale are judged by their master counts only.
                if (this.orderCheckBox.Checked == false && this.orderCount > 0
                    || this.unitamtCheckBox.Checked == false && this.unitamtCount > 0
                    || this.silsaCheckBox.Checked == false && this.silsaCount > 0
                    || this.buyCheckBox.Checked == false && this.buyHCount > 0
                    || this.saleCheckBox.Checked == false && this.saleHCount > 0
                    || this.boxGoodsCheckBox.Checked == false && this.boxGoodsCount > 0
                    || this.spcRequestCheckBox.Checked == false && this.spcRequestCount > 0
                    || this.barcodeCheckBox.Checked == false && this.barcodeCount > 0)
                {
                    basicModul.MsgBox("신규상품을 삭제하려면\n모든 자료를 함께 삭제해야 합니다.", "삭제불가");
                    return;
                }

                //통계처리
                setStatistics("[INPUTGOODS]");
                //파일삭제 처리
                deleteFile("[INPUTGOODS]");
            }
            // For each category, the statistics row is reset and saved before its data file is
            // deleted.
            if (this.orderCheckBox.Checked == true)
            {
                //통계처리
                setStatistics("[ORDER]");
                //파일삭제 처리
                deleteFile("[ORDER]");

            }
            if (this.unitamtCheckBox.Checked == true)
            {
                //통계처리
                setStatistics("[UNITAMT]");
                //파일삭제 처리
                deleteFile("[UNITAMT]");
            }
            if (this.silsaCheckBox.Checked == true)
            {
                //통계처리
                setStatistics("[SILSA]");
                //파일삭제 처리
                deleteFile("[SILSA]");
            }
            // Purchase is handled as two parts. Each setStatistics call loads and saves the table
            // separately, the first clearing masterCount and the second detailCount.
            if (this.buyCheckBox.Checked == true)
            {
                //통계처리
                setStatistics("[BUY_H]");
                //파일삭제 처리
                deleteFile("[BUY_H]");

                //통계처리
                setStatistics("[BUY_D]");
                //파일삭제 처리
                deleteFile("[BUY_D]");

            }
            // This block runs only when saleCheckBox is checked, which StatisticsForm_Load
            // prevents on restricted devices.
            if (this.saleCheckBox.Checked == true)
            {
                //통계처리
                setStatistics("[SALE_H]");
                //파일삭제 처리
                deleteFile("[SALE_H]");

                //통계처리
                setStatistics("[SALE_D]");
                //파일삭제 처리
                deleteFile("[SALE_D]");

            }
            if (this.boxGoodsCheckBox.Checked == true)
            {//박스상품
                //통계처리
                setStatistics("[BOXGOODS]");
                //파일삭제 처리
                deleteFile("[BOXGOODS]");
            }
            if (this.spcRequestCheckBox.Checked == true)
            {//행사요청
                //통계처리
                setStatistics("[SPC]");
                //파일삭제 처리
                deleteFile("[SPC]");
            }
            if (this.barcodeCheckBox.Checked == true)
            {//바코드택
                //통계처리
                setStatistics("[BARCODE]");
                //파일삭제 처리
                deleteFile("[BARCODE]");
            }
            // The last full-download entry has no data file. Its statistics entry is cleared
            // through Common.SetStatistics with empty values, and its label is emptied right away.
            if (this.lastDayFullCheckBox.Checked == true)
            {//전체받기최종일시
                common.SetStatistics("전체받기최종일시", "", "");
                lastDayFullLabel.Text = "";
            }

            // The count and date labels of deleted categories are not refreshed here. If the user
            // chooses No, the form stays open showing the values read at load.
            DialogResult dr2 = MessageBox.Show("정상적으로 삭제 하였습니다.\n\n창을 닫으시겠습니까?", 
                "삭제결과", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dr2 == DialogResult.Yes) this.Close();
        }

        /// <summary>
        /// Maps a bracketed category key to the table's gubun text, and resets that row's counts
        /// and date. The table is then saved even when no row matched.
        /// </summary>
        private void setStatistics(string gubun)
        {
           // An unknown key leaves tabName empty, so the filter below looks for rows whose gubun
           // is an empty string.
           string tabName = "";
            if (gubun == "[INPUTGOODS]") tabName = "신규상품";
            else if (gubun == "[ORDER]") tabName = "발주요청";
            else if (gubun == "[UNITAMT]") tabName = "단가변경";
            else if (gubun == "[SILSA]") tabName = "재고실사";
            else if (gubun == "[BUY_H]"
                || gubun == "[BUY_D]") tabName = "매입등록";
            else if (gubun == "[SALE_H]"
                || gubun == "[SALE_D]") tabName = "판매등록";
            else if (gubun == "[BOXGOODS]") tabName = "박스상품";
            else if (gubun == "[SPC]") tabName = "행사요청";
            else if (gubun == "[BARCODE]") tabName = "바코드택";

            FileDB_STATISTICS_DataSet dsFileDBSTATISTICS = new FileDB_STATISTICS_DataSet();
            // The gubun text is placed inside single quotes in a DataTable.Select filter
            // expression. If several rows match, only the first is changed.
            DataRow[] drSTATISTICSResult = dsFileDBSTATISTICS.dataSet.Tables["listDataTable"].Select("gubun = '" + tabName + "'");

            if (drSTATISTICSResult.Length > 0)
            {
                //마스터,상세 자료 수정
                if (gubun == "[BUY_H]")
                {
                    // Header keys clear masterCount to an empty string, and detail keys set
                    // detailCount to "0". Single-part categories get both.
                    drSTATISTICSResult[0]["masterCount"] = "";
                }
                else if (gubun == "[BUY_D]")
                {
                    drSTATISTICSResult[0]["detailCount"] = "0";
                }
                else if (gubun == "[SALE_H]")
                {
                    drSTATISTICSResult[0]["masterCount"] = "";
                }
                else if (gubun == "[SALE_D]")
                {
                    drSTATISTICSResult[0]["detailCount"] = "0";
                }
                else
                {
                    drSTATISTICSResult[0]["masterCount"] = "";
                    drSTATISTICSResult[0]["detailCount"] = "0";
                }
                // Stores the reset time as yyyy.MM.dd HH:mm. StatisticsForm_Load later trims this
                // value for the date labels.
                drSTATISTICSResult[0]["updateSysDate"] = DateTime.Now.ToString("yyyy.MM.dd HH:mm");
            }

            //통계파일 저장
            FileDB_STATISTICS_DataSet_Save fileDBSTATISTICSDataSetSave = new FileDB_STATISTICS_DataSet_Save();
            // The saver is given the same DataSet object that was just changed, so the changed row
            // is what gets written.
            fileDBSTATISTICSDataSetSave.dataSet = dsFileDBSTATISTICS.dataSet;
            fileDBSTATISTICSDataSetSave.Save();
        }

        /// <summary>
        /// Deletes a category's data files under StaticClass.fileDBPath. The key chooses either a
        /// wildcard pattern, for categories stored as several files, or one fixed file name.
        /// </summary>
        private void deleteFile(string gubun)
        {
            //파일경로 및 파일명 셋팅
            string fileName = "";
            string filePath = StaticClass.fileDBPath;
            // Sale detail and both purchase parts are matched with a * pattern. Every matching
            // .txt file in the folder is deleted, and a folder with no matches deletes nothing.
            if (gubun == "[SALE_D]" || gubun == "[BUY_H]" || gubun == "[BUY_D]")
            {//판매상세등록(NEW_SALE_D.xxx.txt), 매입등록(NEW_BUY_H.xxx.txt, NEW_BUY_D.xxx.txt)
                if (gubun == "[SALE_D]") fileName = "NEW_SALE_D*.txt";
                else if (gubun == "[BUY_H]") fileName = "NEW_BUY_H*.txt";
                else if (gubun == "[BUY_D]") fileName = "NEW_BUY_D*.txt";

                System.IO.DirectoryInfo inf_dir = new System.IO.DirectoryInfo(filePath);
                System.IO.FileInfo[] file_list = inf_dir.GetFiles(fileName);

                for (int i = 0; i < file_list.Length; i++)
                {
                    if (file_list[i].Exists == true)
                    {
                        file_list[i].Delete();
                    }
                }
            }
            else
            {//(NEW_INPUTGOODS.txt, NEW_ORDER_REQUEST.txt, NEW_UNITAMT.txt, NEW_SILSA.txt, NEW_SALE_H.txt, NEW_BOXGOODS.txt, NEW_SPC_REQUEST.txt, NEW_BARCODE_REQUEST.txt)
                if (gubun == "[INPUTGOODS]") fileName = "NEW_INPUTGOODS.txt";
                else if (gubun == "[ORDER]") fileName = "NEW_ORDER_REQUEST.txt";
                else if (gubun == "[UNITAMT]") fileName = "NEW_UNITAMT.txt";
                else if (gubun == "[SILSA]") fileName = "NEW_SILSA.txt";
                else if (gubun == "[SALE_H]") fileName = "NEW_SALE_H.txt";
                else if (gubun == "[BOXGOODS]") fileName = "NEW_BOXGOODS.txt";
                else if (gubun == "[SPC]") fileName = "NEW_SPC_REQUEST.txt";
                else if (gubun == "[BARCODE]") fileName = "NEW_BARCODE_REQUEST.txt";

                // The path is built by plain string joining, so fileDBPath must already end with a
                // separator for this branch. An unknown key leaves fileName empty, and the
                // FileInfo points at the folder path itself.
                System.IO.FileInfo f = new System.IO.FileInfo(filePath + fileName);
                f.Delete();
            }
        }

        private void cancelPictureBox_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void closePictureBox_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops both timers so no tick redraws the gauges after the form closes. sec1timer is null
        /// on wired connections.
        /// </summary>
        private void StatisticsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sec1timer != null)
                sec1timer.Enabled = false;
            sec60timer.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are released. The timers and scanner created in the
            // constructor are not part of components.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsForm));
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.topPictureBox = new System.Windows.Forms.PictureBox();
            this.orderUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.unitamtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.silsaUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.buyUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.orderLabel = new System.Windows.Forms.Label();
            this.unitamtLabel = new System.Windows.Forms.Label();
            this.silsaLabel = new System.Windows.Forms.Label();
            this.buyLabel = new System.Windows.Forms.Label();
            this.orderCheckBox = new System.Windows.Forms.CheckBox();
            this.statisticsPanel = new System.Windows.Forms.Panel();
            this.lastDayFullLabel = new System.Windows.Forms.Label();
            this.lastDayFullCheckBox = new System.Windows.Forms.CheckBox();
            this.saleCheckBox = new System.Windows.Forms.CheckBox();
            this.saleLabel = new System.Windows.Forms.Label();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.barcodeUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.barcodeCheckBox = new System.Windows.Forms.CheckBox();
            this.spcRequestCheckBox = new System.Windows.Forms.CheckBox();
            this.saleUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.spcRequestLabel = new System.Windows.Forms.Label();
            this.spcRequestUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.inputGoodsCheckBox = new System.Windows.Forms.CheckBox();
            this.inputGoodsUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.inputGoodsLabel = new System.Windows.Forms.Label();
            this.boxGoodsCheckBox = new System.Windows.Forms.CheckBox();
            this.boxGoodsLabel = new System.Windows.Forms.Label();
            this.boxGoodsUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.buyCheckBox = new System.Windows.Forms.CheckBox();
            this.silsaCheckBox = new System.Windows.Forms.CheckBox();
            this.unitamtCheckBox = new System.Windows.Forms.CheckBox();
            this.deletePictureBox = new System.Windows.Forms.PictureBox();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.statisticsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(132, 267);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
            // 
            // topPictureBox
            // 
            this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
            this.topPictureBox.Location = new System.Drawing.Point(0, 0);
            this.topPictureBox.Name = "topPictureBox";
            this.topPictureBox.Size = new System.Drawing.Size(240, 27);
            // 
            // orderUserControlLabel
            // 
            this.orderUserControlLabel.BackColor = System.Drawing.Color.Navy;
            this.orderUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.orderUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.orderUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.orderUserControlLabel.Location = new System.Drawing.Point(84, 26);
            this.orderUserControlLabel.Name = "orderUserControlLabel";
            this.orderUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.orderUserControlLabel.TabIndex = 174;
            this.orderUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.orderUserControlLabel.TextBox = "";
            this.orderUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderUserControlLabel.UserText = "";
            // 
            // unitamtUserControlLabel
            // 
            this.unitamtUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.unitamtUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.unitamtUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.unitamtUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.unitamtUserControlLabel.Location = new System.Drawing.Point(84, 48);
            this.unitamtUserControlLabel.Name = "unitamtUserControlLabel";
            this.unitamtUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.unitamtUserControlLabel.TabIndex = 175;
            this.unitamtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.unitamtUserControlLabel.TextBox = "";
            this.unitamtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitamtUserControlLabel.UserText = "";
            // 
            // silsaUserControlLabel
            // 
            this.silsaUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.silsaUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.silsaUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.silsaUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.silsaUserControlLabel.Location = new System.Drawing.Point(84, 70);
            this.silsaUserControlLabel.Name = "silsaUserControlLabel";
            this.silsaUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.silsaUserControlLabel.TabIndex = 176;
            this.silsaUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.silsaUserControlLabel.TextBox = "";
            this.silsaUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.silsaUserControlLabel.UserText = "";
            // 
            // buyUserControlLabel
            // 
            this.buyUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buyUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.buyUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buyUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.buyUserControlLabel.Location = new System.Drawing.Point(84, 92);
            this.buyUserControlLabel.Name = "buyUserControlLabel";
            this.buyUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.buyUserControlLabel.TabIndex = 178;
            this.buyUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.buyUserControlLabel.TextBox = "";
            this.buyUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyUserControlLabel.UserText = "";
            // 
            // orderLabel
            // 
            this.orderLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.orderLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.orderLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.orderLabel.Location = new System.Drawing.Point(135, 26);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(88, 18);
            this.orderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // unitamtLabel
            // 
            this.unitamtLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.unitamtLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.unitamtLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.unitamtLabel.Location = new System.Drawing.Point(135, 48);
            this.unitamtLabel.Name = "unitamtLabel";
            this.unitamtLabel.Size = new System.Drawing.Size(88, 18);
            this.unitamtLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // silsaLabel
            // 
            this.silsaLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.silsaLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.silsaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.silsaLabel.Location = new System.Drawing.Point(135, 70);
            this.silsaLabel.Name = "silsaLabel";
            this.silsaLabel.Size = new System.Drawing.Size(88, 18);
            this.silsaLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buyLabel
            // 
            this.buyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buyLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buyLabel.Location = new System.Drawing.Point(135, 92);
            this.buyLabel.Name = "buyLabel";
            this.buyLabel.Size = new System.Drawing.Size(88, 18);
            this.buyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // orderCheckBox
            // 
            this.orderCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.orderCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.orderCheckBox.ForeColor = System.Drawing.Color.White;
            this.orderCheckBox.Location = new System.Drawing.Point(10, 27);
            this.orderCheckBox.Name = "orderCheckBox";
            this.orderCheckBox.Size = new System.Drawing.Size(71, 17);
            this.orderCheckBox.TabIndex = 192;
            this.orderCheckBox.Text = "발주요청";
            // 
            // statisticsPanel
            // 
            this.statisticsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.statisticsPanel.Controls.Add(this.lastDayFullLabel);
            this.statisticsPanel.Controls.Add(this.lastDayFullCheckBox);
            this.statisticsPanel.Controls.Add(this.saleCheckBox);
            this.statisticsPanel.Controls.Add(this.saleLabel);
            this.statisticsPanel.Controls.Add(this.barcodeLabel);
            this.statisticsPanel.Controls.Add(this.barcodeUserControlLabel);
            this.statisticsPanel.Controls.Add(this.barcodeCheckBox);
            this.statisticsPanel.Controls.Add(this.spcRequestCheckBox);
            this.statisticsPanel.Controls.Add(this.saleUserControlLabel);
            this.statisticsPanel.Controls.Add(this.spcRequestLabel);
            this.statisticsPanel.Controls.Add(this.spcRequestUserControlLabel);
            this.statisticsPanel.Controls.Add(this.inputGoodsCheckBox);
            this.statisticsPanel.Controls.Add(this.inputGoodsUserControlLabel);
            this.statisticsPanel.Controls.Add(this.inputGoodsLabel);
            this.statisticsPanel.Controls.Add(this.boxGoodsCheckBox);
            this.statisticsPanel.Controls.Add(this.boxGoodsLabel);
            this.statisticsPanel.Controls.Add(this.boxGoodsUserControlLabel);
            this.statisticsPanel.Controls.Add(this.buyCheckBox);
            this.statisticsPanel.Controls.Add(this.silsaCheckBox);
            this.statisticsPanel.Controls.Add(this.unitamtCheckBox);
            this.statisticsPanel.Controls.Add(this.buyLabel);
            this.statisticsPanel.Controls.Add(this.orderCheckBox);
            this.statisticsPanel.Controls.Add(this.orderUserControlLabel);
            this.statisticsPanel.Controls.Add(this.silsaLabel);
            this.statisticsPanel.Controls.Add(this.unitamtLabel);
            this.statisticsPanel.Controls.Add(this.unitamtUserControlLabel);
            this.statisticsPanel.Controls.Add(this.orderLabel);
            this.statisticsPanel.Controls.Add(this.silsaUserControlLabel);
            this.statisticsPanel.Controls.Add(this.buyUserControlLabel);
            this.statisticsPanel.Location = new System.Drawing.Point(3, 31);
            this.statisticsPanel.Name = "statisticsPanel";
            this.statisticsPanel.Size = new System.Drawing.Size(234, 231);
            // 
            // lastDayFullLabel
            // 
            this.lastDayFullLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lastDayFullLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lastDayFullLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lastDayFullLabel.Location = new System.Drawing.Point(84, 208);
            this.lastDayFullLabel.Name = "lastDayFullLabel";
            this.lastDayFullLabel.Size = new System.Drawing.Size(139, 18);
            this.lastDayFullLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lastDayFullCheckBox
            // 
            this.lastDayFullCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lastDayFullCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lastDayFullCheckBox.ForeColor = System.Drawing.Color.White;
            this.lastDayFullCheckBox.Location = new System.Drawing.Point(10, 209);
            this.lastDayFullCheckBox.Name = "lastDayFullCheckBox";
            this.lastDayFullCheckBox.Size = new System.Drawing.Size(71, 17);
            this.lastDayFullCheckBox.TabIndex = 248;
            this.lastDayFullCheckBox.Text = "전체받기";
            // 
            // saleCheckBox
            // 
            this.saleCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.saleCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.saleCheckBox.ForeColor = System.Drawing.Color.White;
            this.saleCheckBox.Location = new System.Drawing.Point(10, 115);
            this.saleCheckBox.Name = "saleCheckBox";
            this.saleCheckBox.Size = new System.Drawing.Size(71, 17);
            this.saleCheckBox.TabIndex = 238;
            this.saleCheckBox.Text = "판매등록";
            // 
            // saleLabel
            // 
            this.saleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.saleLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.saleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.saleLabel.Location = new System.Drawing.Point(135, 114);
            this.saleLabel.Name = "saleLabel";
            this.saleLabel.Size = new System.Drawing.Size(88, 18);
            this.saleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // barcodeLabel
            // 
            this.barcodeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.barcodeLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.barcodeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.barcodeLabel.Location = new System.Drawing.Point(135, 180);
            this.barcodeLabel.Name = "barcodeLabel";
            this.barcodeLabel.Size = new System.Drawing.Size(88, 18);
            this.barcodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // barcodeUserControlLabel
            // 
            this.barcodeUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.barcodeUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.barcodeUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.barcodeUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.barcodeUserControlLabel.Location = new System.Drawing.Point(84, 180);
            this.barcodeUserControlLabel.Name = "barcodeUserControlLabel";
            this.barcodeUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.barcodeUserControlLabel.TabIndex = 227;
            this.barcodeUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.barcodeUserControlLabel.TextBox = "";
            this.barcodeUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.barcodeUserControlLabel.UserText = "";
            // 
            // barcodeCheckBox
            // 
            this.barcodeCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.barcodeCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.barcodeCheckBox.ForeColor = System.Drawing.Color.White;
            this.barcodeCheckBox.Location = new System.Drawing.Point(10, 181);
            this.barcodeCheckBox.Name = "barcodeCheckBox";
            this.barcodeCheckBox.Size = new System.Drawing.Size(71, 17);
            this.barcodeCheckBox.TabIndex = 225;
            this.barcodeCheckBox.Text = "바코드택";
            // 
            // spcRequestCheckBox
            // 
            this.spcRequestCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.spcRequestCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.spcRequestCheckBox.ForeColor = System.Drawing.Color.White;
            this.spcRequestCheckBox.Location = new System.Drawing.Point(10, 159);
            this.spcRequestCheckBox.Name = "spcRequestCheckBox";
            this.spcRequestCheckBox.Size = new System.Drawing.Size(71, 17);
            this.spcRequestCheckBox.TabIndex = 223;
            this.spcRequestCheckBox.Text = "행사요청";
            // 
            // saleUserControlLabel
            // 
            this.saleUserControlLabel.BackColor = System.Drawing.Color.Olive;
            this.saleUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.saleUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.saleUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.saleUserControlLabel.Location = new System.Drawing.Point(84, 114);
            this.saleUserControlLabel.Name = "saleUserControlLabel";
            this.saleUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.saleUserControlLabel.TabIndex = 237;
            this.saleUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.saleUserControlLabel.TextBox = "";
            this.saleUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.saleUserControlLabel.UserText = "";
            // 
            // spcRequestLabel
            // 
            this.spcRequestLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.spcRequestLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.spcRequestLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.spcRequestLabel.Location = new System.Drawing.Point(135, 158);
            this.spcRequestLabel.Name = "spcRequestLabel";
            this.spcRequestLabel.Size = new System.Drawing.Size(88, 18);
            this.spcRequestLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // spcRequestUserControlLabel
            // 
            this.spcRequestUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.spcRequestUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.spcRequestUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.spcRequestUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.spcRequestUserControlLabel.Location = new System.Drawing.Point(84, 158);
            this.spcRequestUserControlLabel.Name = "spcRequestUserControlLabel";
            this.spcRequestUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.spcRequestUserControlLabel.TabIndex = 222;
            this.spcRequestUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.spcRequestUserControlLabel.TextBox = "";
            this.spcRequestUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spcRequestUserControlLabel.UserText = "";
            // 
            // inputGoodsCheckBox
            // 
            this.inputGoodsCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.inputGoodsCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.inputGoodsCheckBox.ForeColor = System.Drawing.Color.White;
            this.inputGoodsCheckBox.Location = new System.Drawing.Point(10, 5);
            this.inputGoodsCheckBox.Name = "inputGoodsCheckBox";
            this.inputGoodsCheckBox.Size = new System.Drawing.Size(71, 17);
            this.inputGoodsCheckBox.TabIndex = 213;
            this.inputGoodsCheckBox.Text = "신규상품";
            // 
            // inputGoodsUserControlLabel
            // 
            this.inputGoodsUserControlLabel.BackColor = System.Drawing.Color.Navy;
            this.inputGoodsUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.inputGoodsUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.inputGoodsUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.inputGoodsUserControlLabel.Location = new System.Drawing.Point(84, 4);
            this.inputGoodsUserControlLabel.Name = "inputGoodsUserControlLabel";
            this.inputGoodsUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.inputGoodsUserControlLabel.TabIndex = 212;
            this.inputGoodsUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.inputGoodsUserControlLabel.TextBox = "";
            this.inputGoodsUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inputGoodsUserControlLabel.UserText = "";
            // 
            // inputGoodsLabel
            // 
            this.inputGoodsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.inputGoodsLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.inputGoodsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.inputGoodsLabel.Location = new System.Drawing.Point(135, 4);
            this.inputGoodsLabel.Name = "inputGoodsLabel";
            this.inputGoodsLabel.Size = new System.Drawing.Size(88, 18);
            this.inputGoodsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // boxGoodsCheckBox
            // 
            this.boxGoodsCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.boxGoodsCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.boxGoodsCheckBox.ForeColor = System.Drawing.Color.White;
            this.boxGoodsCheckBox.Location = new System.Drawing.Point(10, 137);
            this.boxGoodsCheckBox.Name = "boxGoodsCheckBox";
            this.boxGoodsCheckBox.Size = new System.Drawing.Size(71, 17);
            this.boxGoodsCheckBox.TabIndex = 204;
            this.boxGoodsCheckBox.Text = "박스상품";
            // 
            // boxGoodsLabel
            // 
            this.boxGoodsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.boxGoodsLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.boxGoodsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.boxGoodsLabel.Location = new System.Drawing.Point(135, 136);
            this.boxGoodsLabel.Name = "boxGoodsLabel";
            this.boxGoodsLabel.Size = new System.Drawing.Size(88, 18);
            this.boxGoodsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // boxGoodsUserControlLabel
            // 
            this.boxGoodsUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.boxGoodsUserControlLabel.BorderColor = System.Drawing.Color.Black;
            this.boxGoodsUserControlLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.boxGoodsUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.boxGoodsUserControlLabel.Location = new System.Drawing.Point(84, 136);
            this.boxGoodsUserControlLabel.Name = "boxGoodsUserControlLabel";
            this.boxGoodsUserControlLabel.Size = new System.Drawing.Size(49, 18);
            this.boxGoodsUserControlLabel.TabIndex = 203;
            this.boxGoodsUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.boxGoodsUserControlLabel.TextBox = "";
            this.boxGoodsUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boxGoodsUserControlLabel.UserText = "";
            // 
            // buyCheckBox
            // 
            this.buyCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.buyCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buyCheckBox.ForeColor = System.Drawing.Color.White;
            this.buyCheckBox.Location = new System.Drawing.Point(10, 93);
            this.buyCheckBox.Name = "buyCheckBox";
            this.buyCheckBox.Size = new System.Drawing.Size(71, 17);
            this.buyCheckBox.TabIndex = 196;
            this.buyCheckBox.Text = "매입등록";
            // 
            // silsaCheckBox
            // 
            this.silsaCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.silsaCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.silsaCheckBox.ForeColor = System.Drawing.Color.White;
            this.silsaCheckBox.Location = new System.Drawing.Point(10, 71);
            this.silsaCheckBox.Name = "silsaCheckBox";
            this.silsaCheckBox.Size = new System.Drawing.Size(71, 17);
            this.silsaCheckBox.TabIndex = 194;
            this.silsaCheckBox.Text = "재고실사";
            // 
            // unitamtCheckBox
            // 
            this.unitamtCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
            this.unitamtCheckBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.unitamtCheckBox.ForeColor = System.Drawing.Color.White;
            this.unitamtCheckBox.Location = new System.Drawing.Point(10, 49);
            this.unitamtCheckBox.Name = "unitamtCheckBox";
            this.unitamtCheckBox.Size = new System.Drawing.Size(71, 17);
            this.unitamtCheckBox.TabIndex = 193;
            this.unitamtCheckBox.Text = "상품변경";
            // 
            // deletePictureBox
            // 
            this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
            this.deletePictureBox.Location = new System.Drawing.Point(22, 267);
            this.deletePictureBox.Name = "deletePictureBox";
            this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
            this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
            // 
            // closePictureBox
            // 
            this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
            this.closePictureBox.Location = new System.Drawing.Point(189, 3);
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
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // StatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.batteryPictureBox);
            this.Controls.Add(this.batteryBPictureBox);
            this.Controls.Add(this.wlanPictureBox);
            this.Controls.Add(this.wlanBPictureBox);
            this.Controls.Add(this.closePictureBox);
            this.Controls.Add(this.deletePictureBox);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.topPictureBox);
            this.Controls.Add(this.statisticsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatisticsForm";
            this.Text = "StatisticsForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.StatisticsForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.StatisticsForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StatisticsForm_KeyDown);
            this.statisticsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
