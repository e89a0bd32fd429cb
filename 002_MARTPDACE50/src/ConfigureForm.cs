/*
 * Loads the PDA settings stored through BasicModul.ConfigureXmlRead into three tab pages, checks
 * them, writes them back with ConfigureXmlWrite, and copies a few into StaticClass so the running
 * process uses them at once. A certification step decides whether the PDA tab shows its settings.
 * Load compares the stored DEVICE_CODE with Common.GetCertify, saveCertify writes both the device
 * code and the PDA type, and a double-click on the title label arms cancelCertify to clear it.
 * Both update buttons set ftpGubun, wait for the wireless radio on the one-second timer when
 * needed, then call startUpdate. That method either launches the external Updater and closes the
 * form, or logs in to FTP and hands the file list to updateProcess. All of this runs on the UI
 * thread, so Application.DoEvents is used to repaint during long steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;

using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using WLANNet;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Config Form 입니다.
    /// </summary>
    public class ConfigureForm : Form
    {
        /// <summary>
        /// Names returned by the FTP listing in startUpdate; updateProcess walks this array, so it
        /// must be filled before that call.
        /// </summary>
        private string[] fileList;
        /// <summary>
        /// Set when an immediate download starts; updateProcess subtracts it from the finish time
        /// to report the elapsed minutes and seconds.
        /// </summary>
        private DateTime startDateTime;
        private System.Windows.Forms.Timer sec1timer;
        private System.Windows.Forms.Timer sec60timer;

        private System.Windows.Forms.PictureBox topPictureBox;
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.PictureBox savePictureBox;
        private DataGridCustomColumns.UserControlLabel updateVersionUserControlLabel;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.Windows.Forms.Button remoteButton;
        private System.Windows.Forms.Button backupButton;
        private System.Windows.Forms.Button updateButton;
        private DataGridCustomColumns.UserControlLabel updateDateUserControlLabel;
        private System.Windows.Forms.Button softResetButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage basicTabPage;
        private System.Windows.Forms.TabPage pdaTabPage;
        private System.Windows.Forms.TextBox portTextBox;
        private DataGridCustomColumns.UserControlLabel portCapUserControlLabel;
        private System.Windows.Forms.TextBox ipTextBox;
        private DataGridCustomColumns.UserControlLabel ipCapUserControlLabel;
        private System.Windows.Forms.ComboBox pdaNoComboBox;
        private System.Windows.Forms.TextBox cdStoreTextBox;
        private DataGridCustomColumns.UserControlLabel cdStoreCapUserControlLabel;
        private System.Windows.Forms.ComboBox networkComboBox;
        private DataGridCustomColumns.UserControlLabel networkCapUserControlLabel;
        private System.Windows.Forms.ComboBox storageComboBox;
        private DataGridCustomColumns.UserControlLabel storageCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel pdaNoCapUserControlLabel;
        private System.Windows.Forms.TextBox alertQtyTextBox;
        private System.Windows.Forms.ComboBox saleGoodsDupComboBox;
        private DataGridCustomColumns.UserControlLabel saleGoodsDupUserControlLabel;
        private System.Windows.Forms.ComboBox saleSignComboBox;
        private DataGridCustomColumns.UserControlLabel saleSignUserControlLabel;
        private System.Windows.Forms.ComboBox pdaGubunComboBox;
        private System.Windows.Forms.ComboBox saleModifyComboBox;
        private DataGridCustomColumns.UserControlLabel saleModifyUserControlLabel;
        private System.Windows.Forms.Panel settingPanel;
        private DataGridCustomColumns.UserControlLabel certifyTitleUserControlLabel;
        private System.Windows.Forms.Panel certifyPanel;
        private System.Windows.Forms.TextBox certifyTextBox;
        private System.Windows.Forms.Button certifyButton;
        private System.Windows.Forms.Panel salePanel;
        private System.Windows.Forms.ComboBox saleMemberComboBox;
        private DataGridCustomColumns.UserControlLabel saleMemberUserControlLabel;
        private DataGridCustomColumns.UserControlLabel alertQtyCapUserControlLabel;
        private System.Windows.Forms.PictureBox closePictureBox;
        private System.Windows.Forms.TabPage unityTabPage;
        private System.Windows.Forms.Panel outerPanel;
        private System.Windows.Forms.Label informationLabel;
        private System.Windows.Forms.Panel innerPanel;
        private System.Windows.Forms.ProgressBar statusProgressBar;
        private System.Windows.Forms.Button downloadButton;
        /// <summary>
        /// One-second ticker used only while the WLAN radio powers up; timer_Tick advances the
        /// progress bar and starts the update when the bar reaches its maximum.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ComboBox intervalDayFullComboBox;
        private DataGridCustomColumns.UserControlLabel intervalDayFullCapUserControlLabel;
        private System.Windows.Forms.ComboBox brightComboBox;
        private DataGridCustomColumns.UserControlLabel brightUserControlLabel;
        private System.Windows.Forms.ComboBox powerComboBox;
        private DataGridCustomColumns.UserControlLabel powerUserControlLabel;
        private System.Windows.Forms.ComboBox orderBuyGoodsAddComboBox;
        private DataGridCustomColumns.UserControlLabel orderBuyGoodsAddUserControlLabel;
        private DataGridCustomColumns.UserControlLabel zeroAllowUserControlLabel;
        private System.Windows.Forms.ComboBox zeroAllowComboBox;
        private System.Windows.Forms.CheckBox scannerUpcAEan13CheckBox;
        private System.Windows.Forms.CheckBox scannerBooklandCheckBox;
        private System.Windows.Forms.CheckBox loginOptionCheckBox;

        #region External API
        /// <summary>
        /// Finds a top-level window by class and title; remoteButton_Click gets a zero handle back
        /// when the Remote Display Control window is not open.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        static extern IntPtr FindWindowW(string lpClass, string lpWindow);
     
        [System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
        static extern IntPtr MoveWindow(IntPtr hwnd, int x, int y, int w, int l, int repaint);
              
        /// <summary>
        /// Same kind of lookup as FindWindowW, used by backupButton_Click for the Backup Manager
        /// window.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern IntPtr FindWindow(string className, string WindowsName);
        
        /// <summary>
        /// Callers pass 1, the Win32 SW_SHOWNORMAL value, so a hidden or minimized helper window is
        /// restored and shown.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Brings the helper program's window in front of this form after it has been shown.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern void SetForegroundWindow(IntPtr hWnd);
        #endregion        

        /// <summary>
        /// Every setting read and write in this form goes through ConfigureXmlRead and
        /// ConfigureXmlWrite on this instance.
        /// </summary>
        BasicModul basicModul = new BasicModul();
        /// <summary>
        /// Supplies the certification value that Load compares with DEVICE_CODE and that
        /// saveCertify writes into it.
        /// </summary>
        Common common = new Common();

        /// <summary>
        /// Version text for the bottom label; Load copies it once, so it must be assigned before
        /// the form is shown.
        /// </summary>
        public string version = "";
        /// <summary>
        /// Becomes true only when startUpdate launches the Updater for a full update and closes
        /// this form, so the opener can tell that case from an ordinary close.
        /// </summary>
        public bool mainFormCloseBool = false;
        /// <summary>
        /// When true, the certify button and Enter in the code box revoke certification instead of
        /// granting it; a double-click on the title label sets it, and a successful cancelCertify
        /// resets it.
        /// </summary>
        private bool cancelCertifyBool = false;

        /// <summary>
        /// One FTP session shared by two methods: startUpdate configures it and logs in, and
        /// updateProcess sizes and downloads each file through it.
        /// </summary>
        FtpClient ftpClient = new FtpClient();
        FileTools fileTools = new FileTools();

        /// <summary>
        /// Server taken from the UPDATE setting each time an immediate download starts.
        /// </summary>
        string serverURL = "";
        /// <summary>
        /// Remote folder on the FTP server that holds the UNITY_GOODS_*.txt files.
        /// </summary>
        string subUrl = "/Update/Mart/Pda/UNITY_FILE_DB/";
        /// <summary>
        /// Local target folder, built in Load from StaticClass.fileDBPath; updateProcess creates it
        /// when missing.
        /// </summary>
        string unityLocalPath = "";
        /// <summary>
        /// startUpdate branches on this value, and the timer path reads it after the radio wait, so
        /// it must be set before either runs.
        /// </summary>
        string ftpGubun = "";  // 0:전체예약, 1:즉시실행
        WLANNet.WLANNet Wlan = new WLANNet.WLANNet();  // 무선랜 컨트롤

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Config Form의 생성자 입니다.
        /// </summary>
        public ConfigureForm()
        {            
            // Builds the controls and wires every event handler; no setting is read until the Load
            // event.
            InitializeComponent();
        }

        /// <summary>
        /// Config Form Load 이벤트(이 화면에서 PDA를 설정합니다)입니다.
        /// 저장되어 있는 설정을 tap페이지와 컨트롤러에 매핑합니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void ConfigureForm_Load(object sender, EventArgs e)
        {
            // 기본설정 탭
            cdStoreTextBox.Text = basicModul.ConfigureXmlRead("CD_STORE");
            // Setting SelectedItem fires pdaNoComboBox_SelectedIndexChanged, which overwrites the
            // port box from the PDA number; the port is read on the next lines, so the stored port
            // wins.
            pdaNoComboBox.SelectedItem = basicModul.ConfigureXmlRead("POS_NO");
            ipTextBox.Text = basicModul.ConfigureXmlRead("SOCKET_IP");
            portTextBox.Text = basicModul.ConfigureXmlRead("SOCKET_PORT");
            // Only the first character of LOGIN_OPTION counts: "1" checks the box and any other
            // value leaves it clear.
            string option = basicModul.ToSubstring(basicModul.ConfigureXmlRead("LOGIN_OPTION"), 0, 1);
            bool checkedValue = false;
            if (option == "1") checkedValue = true;
            loginOptionCheckBox.Checked = checkedValue;
            // Stored values are combo indexes, so the order of Items in InitializeComponent
            // defines their meaning. Each assignment fires the storage or network change handler,
            // but the new index equals the stored one, so no warning prompt appears during
            // loading.
            storageComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("STORAGE"));
            networkComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("NETWORK"));
            updateVersionUserControlLabel.UserText = this.version;
            updateDateUserControlLabel.UserText = basicModul.ConfigureXmlRead("UPDATE_DATE");

            // PDA 탭
            alertQtyTextBox.Text = basicModul.ToString(basicModul.ConfigureXmlRead("ALERT_QTY"), "1000");
            // Each PDA-tab combo is filled from its stored index with its own second argument to
            // ToInt; closeForm repeats these reads to detect unsaved edits.
            intervalDayFullComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("INTERVAL_DAY_FULL"), 1);
            orderBuyGoodsAddComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("ORDER_BUY_GOODS_ADD"), 1);
            // PDA_GUBUN is stored one-based while the combo is zero-based: a stored 3 selects
            // index 2, the sale type, and saveCertify adds the 1 back.
            pdaGubunComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_GUBUN"), 1) - 1;
            saleGoodsDupComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_GOODS_DUP"), 1);
            saleSignComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_SIGN"), 0);
            saleModifyComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_BILL_MODIFY"), 0);
            saleMemberComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_MEMBER"), 1);

            zeroAllowComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("ZERO_ALLOW"), 1);
            // Power and light indexes pick entries from the timeout lists built in
            // InitializeComponent; index 3 of the power list is its fourth entry.
            powerComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_POWER"), 3);
            brightComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_LIGHT"), 4);

            // BOOKLAND is checked for any first character other than "0", while the UPC-A option
            // below is checked only by "1", so the two treat other stored values in opposite ways.
            string option1 = basicModul.ToSubstring(basicModul.ConfigureXmlRead("SCANNER_BOOKLAND"), 0, 1);
            bool checkedValue1 = false;
            if (option1 == "0") checkedValue1 = false;
            else checkedValue1 = true;
            scannerBooklandCheckBox.Checked = checkedValue1;
            
            // 스캔옵션 - UPCA->EAN13 변경
            string option2 = basicModul.ToSubstring(basicModul.ConfigureXmlRead("SCANNER_UPCAEAN13"), 0, 1);
            bool checkedValue2 = false;
            if (option2 == "1") checkedValue2 = true;
            scannerUpcAEan13CheckBox.Checked = checkedValue2;

            //soft input panel setting
            this.inputPanel.CurrentInputMethod = this.inputPanel.InputMethods[1];

            // Focus starts on the store code, which is also the first field save validates.
            cdStoreTextBox.Focus();
            cdStoreTextBox.SelectAll();
            this.TopMost = false;

            // The PDA-type settings stay hidden until the stored DEVICE_CODE equals the value
            // Common.GetCertify returns; saveCertify writes that value and cancelCertify blanks
            // it.
            string deviceCode = basicModul.ConfigureXmlRead("DEVICE_CODE");
            if (deviceCode == common.GetCertify())
            {
                // The three branches match the three PDA types, and only the sale type also shows
                // the sale options panel. A type index of -1 matches no branch and leaves the
                // panels as the designer set them.
                if (pdaGubunComboBox.SelectedIndex == 2)
                {
                    certifyTitleUserControlLabel.UserText = "도소매 : 판매+재고 인증";
                    certifyPanel.Visible = false;
                    settingPanel.Visible = true;
                    salePanel.Visible = true;
                }
                else if (pdaGubunComboBox.SelectedIndex == 1)
                {
                    certifyTitleUserControlLabel.UserText = "도소매 : 재고관리 인증";
                    certifyPanel.Visible = false;
                    settingPanel.Visible = true;
                    salePanel.Visible = false;

                }
                else if (pdaGubunComboBox.SelectedIndex == 0)
                {
                    certifyTitleUserControlLabel.UserText = "마트 : 재고관리 인증";
                    certifyPanel.Visible = false;
                    settingPanel.Visible = true;
                    salePanel.Visible = false;
                }
            }
            else
            {
                // Without certification only the certify panel is visible, which hides every
                // setting that depends on the PDA type.
                certifyTitleUserControlLabel.UserText = "";
                certifyPanel.Visible = true;
                settingPanel.Visible = false;
                salePanel.Visible = false;
            }

            // 업데이트
            unityLocalPath = StaticClass.fileDBPath + @"UNITY_FILE_DB\";            
            string updateDate = basicModul.ConfigureXmlRead("UNITY_DATE");
            // An empty UNITY_DATE keeps the label's designer text.
            if(updateDate != "")
                informationLabel.Text = "통합상품 " + updateDate;

            // 창 로딩 후 커서 기본으로 변경
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 닫기버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void closePictureBox_Click(object sender, EventArgs e)
        {
            // The close and cancel images both go through closeForm, so unsaved edits are checked
            // in one place.
            closeForm();
        }

        /// <summary>
        /// 취소버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cancelPictureBox_Click(object sender, EventArgs e)
        {
            closeForm();
        }

        /// <summary>
        /// Compares each control with its stored value and asks before discarding edits; only a No
        /// answer keeps the form open.
        /// </summary>
        private void closeForm()
        {
            // 저장되지 않은 변경사항을 비교하여 상태 알려줌
            bool change = false;
            // Once a difference sets change, each later && !change test leaves it true; the left
            // side of each test is still evaluated, so every setting is re-read.
            if (cdStoreTextBox.Text != basicModul.ConfigureXmlRead("CD_STORE")) change = true;
            if (Convert.ToString(pdaNoComboBox.SelectedItem) != basicModul.ConfigureXmlRead("POS_NO") && !change) change = true;
            if (ipTextBox.Text != basicModul.ConfigureXmlRead("SOCKET_IP") && !change) change = true;
            if (portTextBox.Text != basicModul.ConfigureXmlRead("SOCKET_PORT") && !change) change = true;
            // Text boxes compare as text, combos compare by index, and check boxes compare after
            // both sides are mapped to 0 or 1.
            if (alertQtyTextBox.Text != basicModul.ToString(basicModul.ConfigureXmlRead("ALERT_QTY"), "1000") && !change) change = true;
            if (intervalDayFullComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("INTERVAL_DAY_FULL"), 0) && !change) change = true;
            if (orderBuyGoodsAddComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("ORDER_BUY_GOODS_ADD"), 0) && !change) change = true;
            // The stored type is shifted down by one to match the combo index, as in Load.
            if (pdaGubunComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_GUBUN"), 1) - 1 && !change) change = true;
            if (saleGoodsDupComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_GOODS_DUP"), 1) && !change) change = true;
            if (saleSignComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_SIGN"), 0) && !change) change = true;
            if (saleModifyComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_BILL_MODIFY"), 0) && !change) change = true;
            if (saleMemberComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_MEMBER"), 1) && !change) change = true;
            if (zeroAllowComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("ZERO_ALLOW"), 1) && !change) change = true;
            if (powerComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_POWER"), 0) && !change) change = true;
            if (brightComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_LIGHT"), 0) && !change) change = true;            
            if (storageComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("STORAGE")) && !change) change = true;
            if (networkComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("NETWORK")) && !change) change = true;
            // A stored "0" maps to 0 and anything else maps to 1, the same rule Load uses for the
            // BOOKLAND box.
            if ((scannerBooklandCheckBox.Checked ? 1 : 0) != (basicModul.ConfigureXmlRead("SCANNER_BOOKLAND") == "0" ? 0 : 1) && !change) change = true;
            if ((scannerUpcAEan13CheckBox.Checked ? 1 : 0) != (basicModul.ConfigureXmlRead("SCANNER_UPCAEAN13") == "0" ? 0 : 1) && !change) change = true;
            if (change)
            {
                // Button2 makes No the default, so pressing Enter keeps the form and its edits.
                DialogResult result = MessageBox.Show("변경사항이 있습니다.\n\n저장없이 창을 닫으시겠습니까?", "창닫기", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No) return;
            }

            // Pending messages and a repaint are processed before Close, so the dismissed prompt
            // does not linger on screen.
            Application.DoEvents();
            this.Refresh();
            this.Close();
        }

        /// <summary>
        /// 저장버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void savePictureBox_Click(object sender, EventArgs e)
        {
            // Yes is the default here; No returns without validating or writing anything.
            DialogResult result = MessageBox.Show("저장하시겠습니까?", "저장확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.No) return;
            save();
        }

        /// <summary>
        /// Checks the fields in layout order, stops at the first failure and moves focus to that
        /// control. Settings are written only when every check passes, and nothing is written after
        /// a failure.
        /// </summary>
        private void save()
        {
            // Validation check
            if (cdStoreTextBox.Text.Length != 4 || !basicModul.IsNumeric(cdStoreTextBox.Text))
            {
                // The store code must be exactly four numeric characters, for example "0123"; the
                // box's MaxLength of 4 caps the length from the other side.
                basicModul.MsgBox("상점코드는 숫자 4자리 입니다.");
                cdStoreTextBox.Focus();
                cdStoreTextBox.SelectAll();
            }
            else
            {
                // An index below zero means no PDA number is picked; the message asks that each
                // device get a different number.
                if (pdaNoComboBox.SelectedIndex < 0)
                {
                    basicModul.MsgBox("PDA번호를 선택하세요\n\nPDA가 여러대일때 중복되지 않도록 합니다.");
                    pdaNoComboBox.Focus();
                }
                else
                {
                    if (ipTextBox.Text.Length < 7)
                    {
                        basicModul.MsgBox("IP는 최소 7자 이상입니다.");
                        ipTextBox.Focus();
                    }
                    else
                    {
                        // The port is only required to be numeric; its box is capped at four
                        // characters.
                        if (!basicModul.IsNumeric(portTextBox.Text))
                        {
                            basicModul.MsgBox("Port는 숫자형입니다.");
                            portTextBox.Focus();
                        }
                        else
                        {
                            if (storageComboBox.SelectedIndex < 0)
                            {
                                basicModul.MsgBox("저장매체를 선택하세요.");
                                storageComboBox.Focus();
                            }
                            else if (networkComboBox.SelectedIndex < 0)
                            {
                                basicModul.MsgBox("통신방식을 선택하세요.");
                                networkComboBox.Focus();
                            }
                            else
                            {
                                // 설정정보 파일 저장
                                basicModul.ConfigureXmlWrite("CD_STORE", cdStoreTextBox.Text);
                                // SelectedItem is non-null here because the PDA index was checked
                                // above.
                                basicModul.ConfigureXmlWrite("POS_NO", pdaNoComboBox.SelectedItem.ToString());
                                basicModul.ConfigureXmlWrite("SOCKET_IP", ipTextBox.Text);
                                basicModul.ConfigureXmlWrite("SOCKET_PORT", portTextBox.Text);
                                basicModul.ConfigureXmlWrite("LOGIN_OPTION", loginOptionCheckBox.Checked ? "1" : "0");
                                // Separators and spaces are removed before storing, so "1,000" is
                                // saved as 1000.
                                basicModul.ConfigureXmlWrite("ALERT_QTY", alertQtyTextBox.Text.Replace(",","").Replace(" ",""));
                                // Combo settings are stored as their index text, so the order of
                                // Items in InitializeComponent must stay fixed for stored values
                                // to keep their meaning.
                                basicModul.ConfigureXmlWrite("INTERVAL_DAY_FULL", intervalDayFullComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("ORDER_BUY_GOODS_ADD", orderBuyGoodsAddComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("SALE_GOODS_DUP", saleGoodsDupComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("SALE_SIGN", saleSignComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("SALE_BILL_MODIFY", saleModifyComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("SALE_MEMBER", saleMemberComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("ZERO_ALLOW", zeroAllowComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("PDA_POWER", powerComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("PDA_LIGHT", brightComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("STORAGE", storageComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("NETWORK", networkComboBox.SelectedIndex.ToString());
                                basicModul.ConfigureXmlWrite("SCANNER_BOOKLAND", scannerBooklandCheckBox.Checked ? "1" : "0");
                                basicModul.ConfigureXmlWrite("SCANNER_UPCAEAN13", scannerUpcAEan13CheckBox.Checked ? "1" : "0");

                                // 현재 프로세스 공유변수 설정 - 이후로도 계속 값 유지하며 사용할 변수들                                
                                StaticClass.cdStore = cdStoreTextBox.Text;
                                // The StaticClass values take effect for the rest of the process
                                // without a reload. The storage index picks the database folder,
                                // the network index is kept as text, and the PDA type is kept
                                // one-based. PDA_GUBUN itself is written to the settings only by
                                // saveCertify.
                                StaticClass.pdaNo = pdaNoComboBox.SelectedItem.ToString();

                                // 저장매체별 DB폴더 세팅함 : 0=내장ROM, 1=SDCard
                                if (storageComboBox.SelectedIndex == 0)
                                    StaticClass.fileDBPath = @"\Flash Disk\DB\";
                                else
                                    StaticClass.fileDBPath = @"\SDMMC 저장소 카드\DB\";

                                // 네트워크설정
                                StaticClass.network = networkComboBox.SelectedIndex.ToString();

                                // PDA구분                            
                                StaticClass.pdaGubun = pdaGubunComboBox.SelectedIndex + 1;

                                // 야간업데이트시 무선랜 자동 On/Off
                                string iniPath = @"\Flash Disk\Startup\M3.ini";
                                // The M3.ini path is fixed on the internal flash whatever storage
                                // is chosen.
                                string result = "";
                                // AutoON is read first so the file is rewritten only when its
                                // value has to change.
                                result = basicModul.IniRead("[WLAN]", "AutoON", iniPath);
                                // Cradle-only mode (index 0) turns automatic radio power-on off,
                                // and either wireless mode (1 or 2) turns it on; for example,
                                // switching to index 2 while AutoON is "0" writes "1".
                                if (StaticClass.network == "0" && result == "1")
                                    basicModul.IniWrite("[WLAN]", "AutoON", "0", iniPath);
                                else if ((StaticClass.network == "1" || StaticClass.network == "2") && result == "0")
                                    basicModul.IniWrite("[WLAN]", "AutoON", "1", iniPath);

                                string msgCapt = "";
                                // The real-time online mode combined with the sale type prefixes a
                                // notice that the sale POS function cannot be used online; the
                                // settings are saved either way.
                                if (networkComboBox.SelectedIndex == 2 && pdaGubunComboBox.SelectedIndex == 2)
                                {
                                    msgCapt = "온라인상태에서는 판매POS기능은 사용할 수 없습니다.\n";
                                }

                                // 완료 여부
                                DialogResult result2 = MessageBox.Show(msgCapt + "저장되었습니다.\n\n창을 닫겠습니까?", "저장완료", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                // No keeps the form open with the saved values, so a later close
                                // finds no changes and does not prompt.
                                if (result2 == DialogResult.Yes) this.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 저장매체 SelectedIndexChanged 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void storageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares with the stored index rather than the previous selection, so the warning
            // appears only when moving away from the saved value. Reverting on No fires this
            // handler again, but the values then match, so no second prompt appears.
            if (storageComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("STORAGE")))
            {
                DialogResult result = MessageBox.Show("이 값을 바꾸면 PDA작동에 문제를 일으킬 수 있습니다.\n\n값을 바꾸겠습니까?", "설정값 변동", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    storageComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("STORAGE"));
                }
            }
        }

        /// <summary>
        /// 통신방식 SelectedIndexChanged 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void networkComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as the storage combo: only a move away from the stored value prompts, and
            // a No answer restores it.
            if (networkComboBox.SelectedIndex != basicModul.ToInt(basicModul.ConfigureXmlRead("NETWORK")))
            {
                DialogResult result = MessageBox.Show("이 값을 바꾸면 PDA작동에 문제를 일으킬 수 있습니다.\n\n값을 바꾸겠습니까?", "설정값 변동", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    networkComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("NETWORK"));
                }
                // StaticClass.network is updated at once, before any save, with whichever index
                // remains after the prompt.
                StaticClass.network = networkComboBox.SelectedIndex.ToString();
            }
        }

        /// <summary>
        /// 상점코드 텍스트박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cdStoreTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the layout through the PDA number, while Down skips straight to the IP
            // box with its text selected.
            if (e.KeyCode == Keys.Enter)
            {
                pdaNoComboBox.Focus();
            }
            if (e.KeyCode == Keys.Down)
            {
                ipTextBox.Focus();
                ipTextBox.SelectAll();
            }
        }

        /// <summary>
        /// PDA번호 콤보박스 KeyDown 이벤트 입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void pdaNoComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter continues the keyboard chain to the IP box and selects its text, so typing
            // replaces it.
            if (e.KeyCode == Keys.Enter)
            {
                ipTextBox.Focus();
                ipTextBox.SelectAll();
            }
        }

        /// <summary>
        /// IP 텍스트박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void ipTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, Down and Right move forward to the port; Up and Left move back to the store
            // code.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                portTextBox.Focus();
                portTextBox.SelectAll();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                cdStoreTextBox.Focus();
                cdStoreTextBox.SelectAll();
            }
        }

        /// <summary>
        /// IP 텍스트박스 GotFocus 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void ipTextBox_GotFocus(object sender, EventArgs e)
        {
            // SIP 1:enable, 0=disable
            basicModul.ShowSip(inputPanel, 1);
        }

        /// <summary>
        /// IP 텍스트박스 LostFocus 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void ipTextBox_LostFocus(object sender, EventArgs e)
        {
            // Hides the soft keyboard opened when the box gained focus, so it does not cover the
            // rest of the form.
            basicModul.HideSip(inputPanel);
        }

        /// <summary>
        /// PORT 텍스트박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void portTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter continues to the storage combo; Up and Left return to the IP box.
            if (e.KeyCode == Keys.Enter)
            {
                storageComboBox.Focus();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                ipTextBox.Focus();
                ipTextBox.SelectAll();                    
            }
        }

        /// <summary>
        /// 저장매체 콤보박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void storageComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                networkComboBox.Focus();
            }
        }

        /// <summary>
        /// 통신방식 콤보박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void networkComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the last basic field calls save directly, without the confirmation the save
            // image asks for.
            if (e.KeyCode == Keys.Enter)
            {
                save();
            }
        }

        /// <summary>
        /// pda번호 콤보 박스 SelectedIndexChanged 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void pdaNoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region PDA번호에 따른 PORT세팅
            // Maps each PDA number to its own socket port: 90–99 give 4000–4009, 80–89 give
            // 4010–4019 and 70–79 give 4020–4029, so "85" gives 4015. A number outside these
            // thirty leaves port empty and clears the box. The handler also fires from Load,
            // before the stored port is read.
            string port = "";
            switch (pdaNoComboBox.SelectedItem.ToString())
            {
                case "90":
                    port = "4000";
                    break;
                case "91":
                    port = "4001";
                    break;
                case "92":
                    port = "4002";
                    break;
                case "93":
                    port = "4003";
                    break;
                case "94":
                    port = "4004";
                    break;
                case "95":
                    port = "4005";
                    break;
                case "96":
                    port = "4006";
                    break;
                case "97":
                    port = "4007";
                    break;
                case "98":
                    port = "4008";
                    break;
                case "99":
                    port = "4009";
                    break;

                case "80":
                    port = "4010";
                    break;
                case "81":
                    port = "4011";
                    break;
                case "82":
                    port = "4012";
                    break;
                case "83":
                    port = "4013";
                    break;
                case "84":
                    port = "4014";
                    break;
                case "85":
                    port = "4015";
                    break;
                case "86":
                    port = "4016";
                    break;
                case "87":
                    port = "4017";
                    break;
                case "88":
                    port = "4018";
                    break;
                case "89":
                    port = "4019";
                    break;

                case "70":
                    port = "4020";
                    break;
                case "71":
                    port = "4021";
                    break;
                case "72":
                    port = "4022";
                    break;
                case "73":
                    port = "4023";
                    break;
                case "74":
                    port = "4024";
                    break;
                case "75":
                    port = "4025";
                    break;
                case "76":
                    port = "4026";
                    break;
                case "77":
                    port = "4027";
                    break;
                case "78":
                    port = "4028";
                    break;
                case "79":
                    port = "4029";
                    break;
            }
            // Replaces any port typed by hand whenever the PDA number changes.
            portTextBox.Text = port;
            #endregion

        }

        /// <summary>
        /// 원격AS 버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void remoteButton_Click(object sender, EventArgs e)
        {
            // Reuses a running Remote Display Control window if one exists; otherwise it launches
            // the Remote program from the application folder.
            DialogResult result2 = MessageBox.Show("원격 연결프로그램을 띄우시겠습니까?", "원격연결", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result2 == DialogResult.Yes)
            {
                IntPtr hwnd = FindWindowW("Dialog", "Remote Display Control");
                // A handle that prints as 0 means no matching window was found.
                if (hwnd.ToString() == "0")
                {
                    string remotePath = StaticClass.currentPath + "\\Remote";
                    // The handle from ProcessHandler.CreateProcess goes to the same show and
                    // foreground calls as a found window.
                    hwnd = ProcessHandler.CreateProcess(remotePath, "");
                }
                ShowWindow(hwnd, 1);
                SetForegroundWindow(hwnd);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 백업 버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void backupButton_Click(object sender, EventArgs e)
        {
            // Same find-or-launch pattern as the remote button, using the backup program's fixed
            // path on the internal flash.
            DialogResult result2 = MessageBox.Show("백업관리 프로그램을 띄우시겠습니까?", "백업관리", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result2 == DialogResult.Yes)
            {
                IntPtr hwnd = FindWindow("Dialog", "Backup Manager");
                if (hwnd.ToString() == "0")
                {
                    string backupPath = @"\Flash Disk\xPIMS\MS-BACKUP";
                    hwnd = ProcessHandler.CreateProcess(backupPath, "");
                }
                ShowWindow(hwnd, 1);
                SetForegroundWindow(hwnd);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 업데이트 버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // Both update buttons are disabled so a second request cannot start while this one
            // runs; the catch below re-enables them when an exception reaches it.
            DialogResult result2 = MessageBox.Show("업데이트를 진행하시겠습니까?", "업데이트", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result2 == DialogResult.Yes)
            {
                try
                {
                    updateButton.Enabled = false;
                    downloadButton.Enabled = false;

                    // 온라인인 경우 통합화면으로 이동 다운로드
                    if (networkComboBox.SelectedIndex == 1 || networkComboBox.SelectedIndex == 2)
                    {
                        // Index 2 of tabControl is the unity page added third in
                        // InitializeComponent, whose label and progress bar report the radio wait.
                        tabControl.SelectedIndex = 2;
                        unityTabPage.Show();
                        // In the wireless modes (index 1 or 2), the full download works with the
                        // WLAN radio. If the radio is on, the update starts at once. If it is off,
                        // it is switched on and timer_Tick starts the update after 20 ticks.
                        WLANNet.WLANNet wlanNet = new WLANNet.WLANNet();

                        if (wlanNet.GetPowerStatus())
                        {
                            ftpGubun = "0";
                            startUpdate();
                        }
                        else
                        {
                            wlanNet.PowerOn();
                            informationLabel.Text = "무선랜을 켜고 있음(20초)";
                            statusProgressBar.Value = 0;
                            statusProgressBar.Maximum = 20;
                            ftpGubun = "0";
                            timer.Enabled = true;
                        }
                    }
                    else
                    {
                        // Cradle mode needs no radio, so the full update starts at once.
                        ftpGubun = "0";
                        startUpdate();
                    }
                }
                catch (Exception ex)
                {
                    // The message is kept only in a local; the user sees just the two buttons
                    // enabled again.
                    string strEx = ex.Message;
                    updateButton.Enabled = true;
                    downloadButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 재부팅 버튼 Click이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void softResetButton_Click(object sender, EventArgs e)
        {
            // No is the default; Yes calls BasicModul.Reboot.
            DialogResult result = MessageBox.Show("PDA를 재부팅하시겠습니까?", "재부팅", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes) basicModul.Reboot();
        }

        /// <summary>
        /// 인증 버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void certifyButton_Click(object sender, EventArgs e)
        {
            // The same button grants or revokes certification depending on cancelCertifyBool.
            if (cancelCertifyBool)
                cancelCertify();
            else
                saveCertify();
        }

        /// <summary>
        /// 인증 텍스트박스 KeyDown 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void certifyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the code box does what the button would do.
            if (e.KeyCode == Keys.Enter)
            {
                if (cancelCertifyBool)
                    cancelCertify();
                else
                    saveCertify();                    
            }
        }

        /// <summary>
        /// pda구분(마트:재고관리/도소매 :재고관리/도소매 :판매POS) 선택 후 인증번호 비교합니다.
        /// </summary>
        private void saveCertify()
        {
            // A PDA type must be chosen before the code is checked.
            if (pdaGubunComboBox.SelectedIndex < 0)
            {
                basicModul.MsgBox("인증종류를 선택하세요.");
                pdaGubunComboBox.Focus();
            }
            else
            {
                // The entry is compared with a fixed code. On a match the type is stored
                // one-based, so index 2 is written as "3", and DEVICE_CODE gets the value Load
                // compares against.
                if (certifyTextBox.Text == "<CERTIFY_CODE>")
                {
                    basicModul.ConfigureXmlWrite("PDA_GUBUN", basicModul.ToString(pdaGubunComboBox.SelectedIndex + 1));
                    basicModul.ConfigureXmlWrite("DEVICE_CODE", common.GetCertify());
                    certifyPanel.Visible = false;

                    // The panels change just as in Load, so the screen already matches what the
                    // next Load will show.
                    if (pdaGubunComboBox.SelectedIndex == 2)
                    {
                        certifyTitleUserControlLabel.UserText = "도소매 : 판매+재고 인증";
                        settingPanel.Visible = true;
                        salePanel.Visible = true;
                    }
                    else if (pdaGubunComboBox.SelectedIndex == 1)
                    {
                        certifyTitleUserControlLabel.UserText = "도소매 : 재고관리 인증";
                        settingPanel.Visible = true;
                        salePanel.Visible = false;
                    }
                    else if (pdaGubunComboBox.SelectedIndex == 0)
                    {
                        certifyTitleUserControlLabel.UserText = "마트 : 재고관리 인증";
                        settingPanel.Visible = true;
                        salePanel.Visible = false;
                    }
                }
                else
                {
                    // After a wrong code the text is selected, so the next attempt replaces it.
                    basicModul.MsgBox("인증번호가 틀렸습니다.");
                    certifyTextBox.SelectAll();
                    certifyTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// 인증 취소
        /// </summary>
        private void cancelCertify()
        {
            // Revoking needs the same code. Clearing DEVICE_CODE makes the next Load show the
            // certify panel, and the stored PDA type is left as it was.
            if (certifyTextBox.Text == "<CERTIFY_CODE>")
            {
                basicModul.ConfigureXmlWrite("DEVICE_CODE", "");
                this.cancelCertifyBool = false;
                // The button returns to its grant label and the flag resets, so the next press
                // certifies again.
                this.certifyButton.Text = "인증";
                this.certifyTextBox.Text = "";
            }
            else
            {
                basicModul.MsgBox("인증번호가 틀렸습니다.");
                certifyTextBox.SelectAll();
                certifyTextBox.Focus();
            }
        }

        /// <summary>
        /// 인증됨 텍스트라벨 더블클릭 이벤트입니다.
        /// 인증을 취소 시킵니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void certifyTitleUserControlLabel_DoubleClick(object sender, EventArgs e)
        {
            // Hides the settings and arms revoke mode without writing anything. The stored
            // certification stays until cancelCertify succeeds, so closing the form now leaves it
            // in place.
            certifyTitleUserControlLabel.UserText = "";
            certifyTextBox.Text = "";
            certifyPanel.Visible = true;
            settingPanel.Visible = false;
            salePanel.Visible = false;
            this.cancelCertifyBool = true;
            this.certifyButton.Text = "취소";
        }

        /// <summary>
        /// 다운로드 버튼 Click 이벤트입니다.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void downloadButton_Click(object sender, EventArgs e)
        {
            // Works like updateButton_Click but sets ftpGubun to "1", the immediate download
            // handled inside this form, and does not touch the update button or the selected tab.
            try
            {
                // 버튼 비활성화
                downloadButton.Enabled = false;

                // 온라인인 경우 다운로드
                if (networkComboBox.SelectedIndex == 1 || networkComboBox.SelectedIndex == 2)
                {
                    WLANNet.WLANNet wlanNet = new WLANNet.WLANNet();
                    if (wlanNet.GetPowerStatus())
                    {
                        ftpGubun = "1";
                        startUpdate();
                    }
                    else
                    {
                        wlanNet.PowerOn();
                        informationLabel.Text = "무선랜을 켜고 있음(20초)";
                        statusProgressBar.Value = 0;
                        statusProgressBar.Maximum = 20;
                        ftpGubun = "1";
                        timer.Enabled = true;
                    }
                }
                else
                {
                    ftpGubun = "1";
                    startUpdate();
                }
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                // Only the download button is re-enabled when an exception reaches this catch.
                downloadButton.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick adds one to the bar and switches the status text between red on even values
        /// and white on odd ones, giving a blinking countdown.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            statusProgressBar.Value += 1;
            if (basicModul.ToInt(statusProgressBar.Value) % 2 == 0)
                informationLabel.ForeColor = Color.Red;
            else
                informationLabel.ForeColor = Color.White;

            // The timer is stopped before startUpdate, so the update starts only once, and the
            // text colour returns to white.
            if (statusProgressBar.Value == statusProgressBar.Maximum)
            {
                timer.Enabled = false;
                informationLabel.ForeColor = Color.White;

                // 업데이트 시작
                startUpdate();
            }
        }

        /// <summary>
        /// Branches on ftpGubun: "0" hands a full update to the external Updater, "1" downloads the
        /// unity goods files within this form, and any other value does nothing.
        /// </summary>
        private void startUpdate()
        {
            if (ftpGubun == "0")
            {
                // 전체예약이 선택된 경우 예약에 들어간 표시를 남긴다.
                Common common = new Common();
                // A fresh Common instance records the statistic before the Updater is started.
                common.SetStatistics("전체받기최종일시", "", "");

                // 위 작업이 끝난 후 업데이터를 실행하여 예약을 걸고 종료
                string updaterPath = StaticClass.currentPath + "\\" + "Updater";
                // After launching the Updater, the form sets mainFormCloseBool and closes itself.
                IntPtr hwnd = ProcessHandler.CreateProcess(updaterPath, "");
                ShowWindow(hwnd, 1);
                SetForegroundWindow(hwnd);
                Application.DoEvents();
                mainFormCloseBool = true;
                this.Close();

            }
            else if (ftpGubun == "1")
            {
                // 현재시간을 변수에 담고 소요시간을 표시함
                startDateTime = DateTime.Now;

                // The server is re-read from the settings on every download.
                serverURL = basicModul.ConfigureXmlRead("UPDATE");
                informationLabel.Text = "통합 상품마스터 체크 ...";
                try
                {
                    ftpClient.Server = serverURL;
                    ftpClient.RemotePath = subUrl;
                    ftpClient.Username = basicModul.ConfigureXmlRead("FTP_USER");
                    ftpClient.Password = basicModul.ConfigureXmlRead("UNITY_FTP_PASSWORD");
                    // The timeout of 30 and port 21, the standard FTP control port, are fixed. A
                    // failure in any setter or in Login re-enables the download button, shows a
                    // message and stops.
                    ftpClient.Timeout = 30;
                    ftpClient.Port = 21;
                    ftpClient.Login();
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                    downloadButton.Enabled = true;
                    informationLabel.Text = "FTP세팅 실패!!";
                    Application.DoEvents();
                    return;
                }

                try
                {
                    // Only names matching UNITY_GOODS_*.txt are listed; a listing failure stops
                    // before any local file is touched.
                    fileList = ftpClient.GetFileList("UNITY_GOODS_*.txt");
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                    downloadButton.Enabled = true;
                    informationLabel.Text = "파일목록 다운로드 실패!!";
                    Application.DoEvents();
                    return;
                }

                // fileList has been filled at this point, which updateProcess relies on.
                updateProcess();
            }            
        }

        /// <summary>
        /// 화면에 표시다.
        /// </summary>
        /// <param name="displayText">string displayText</param>
        /// <param name="progressMaximum">int progressMaximum</param>
        private void setDisplay(string displayText, int progressMaximum)
        {
            // Resets the bar to zero with a new maximum for each file, then repaints through
            // Invalidate and DoEvents because the FTP work blocks the UI thread.
            informationLabel.Text = displayText + " ...";
            statusProgressBar.Value = 0;
            statusProgressBar.Maximum = progressMaximum;
            statusProgressBar.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// 프로그레스 값을 설정한다.
        /// </summary>
        /// <param name="progressValue">progressValue</param>
        private void setProgressValue(int progressValue)
        {
            // ProgressBar rejects a value outside 0 to its current Maximum, which setDisplay sets.
            statusProgressBar.Value = progressValue;
            statusProgressBar.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// Downloads each listed file in turn into unityLocalPath, showing its position and size.
        /// On success it records UNITY_DATE and reports the elapsed time. Any unhandled error stops
        /// the loop, shows the message and re-enables the download button.
        /// </summary>
        private void updateProcess()
        {
            try
            {
                // 폴더 없으면 만들어주고
                // 폴더 있으면 만들어지지 않으므로 상관없슴
                if (!Directory.Exists(this.unityLocalPath))
                    Directory.CreateDirectory(this.unityLocalPath);

                // One retry counter serves the whole list: the first three failures, on any files,
                // retry the file that failed, and the fourth failure is rethrown to the outer
                // catch.
                int downloadCnt = 0;
                int loopCnt = fileList.Length;
                for (int i = 0; i < loopCnt; i++)
                {
                    // Blank entries in the listing are skipped.
                    if (fileList[i] != "")
                    {
                        string File = fileList[i];
                        string LocalFile = this.unityLocalPath + fileList[i];
                        // The file size becomes the progress maximum for that file, and
                        // ftpClient.Download receives the bar itself.
                        int fileSize = basicModul.ToInt(ftpClient.GetFileSize(File), 0);
                        // The status text drops the common prefix, so the second of five files
                        // named UNITY_GOODS_0001.txt shows as "[2/5] 0001.txt".
                        string D = "[" + Convert.ToString(i + 1) + "/" + loopCnt.ToString() + "] " + File.Replace("UNITY_GOODS_", "");
                        setDisplay(D, fileSize);

                        try
                        {
                            ftpClient.Download(File, LocalFile, this.statusProgressBar);
                        }
                        catch (Exception e)
                        {
                            if (downloadCnt < 3)
                            {
                                // Stepping i back by one makes the loop's increment land on the
                                // same file again.
                                i = i - 1;
                                downloadCnt += 1;
                            }
                            else
                            {
                                throw new Exception(e.Message);
                            }
                        }
                        // A half-second pause follows every attempt, whether it failed or not.
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception exception)
            {
                string strEx = exception.Message;
                downloadButton.Enabled = true;
                informationLabel.Text = "다운로드 에러!" + exception.Message;
                Application.DoEvents();
                return;
            }

            // 소요시간을 표시한다.
            TimeSpan ts = (DateTime.Now - this.startDateTime);
            // Only the Minutes and Seconds parts are shown, with seconds padded to two digits, so
            // 75 seconds reads 1분 15초.
            basicModul.MsgBox("통합상품 내려받기가 완료되었습니다\n\n" + "걸린시간 " + ts.Minutes.ToString() + "분 " + ts.Seconds.ToString().PadLeft(2, '0') + "초");
            informationLabel.Text = "내려받기 성공! " + ts.Minutes.ToString() + "분 " + ts.Seconds.ToString().PadLeft(2, '0') + "초"; ;
            informationLabel.Invalidate();
            
            // 업데이트 날짜 표시 DB기록
            basicModul.ConfigureXmlWrite("UNITY_DATE", DateTime.Now.ToString("yyyy.MM.dd HH:mm"));
            // The UNITY_DATE written just above is what Load shows in the status label the next
            // time the form opens.
            downloadButton.Enabled = true;                       
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal; the base form is disposed
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 240 by 320 borderless screen. The Items order of each combo
        /// defines the indexes stored in the settings. The page order basic, PDA, unity is what
        /// updateButton_Click relies on when it selects index 2. settingPanel and certifyPanel
        /// share one location, and the code keeps only one of them visible.
        /// </summary>
        private void InitializeComponent()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureForm));
           this.topPictureBox = new System.Windows.Forms.PictureBox();
           this.cancelPictureBox = new System.Windows.Forms.PictureBox();
           this.savePictureBox = new System.Windows.Forms.PictureBox();
           this.updateVersionUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
           this.remoteButton = new System.Windows.Forms.Button();
           this.backupButton = new System.Windows.Forms.Button();
           this.updateButton = new System.Windows.Forms.Button();
           this.updateDateUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.softResetButton = new System.Windows.Forms.Button();
           this.tabControl = new System.Windows.Forms.TabControl();
           this.basicTabPage = new System.Windows.Forms.TabPage();
           this.brightComboBox = new System.Windows.Forms.ComboBox();
           this.brightUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.powerComboBox = new System.Windows.Forms.ComboBox();
           this.powerUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.portTextBox = new System.Windows.Forms.TextBox();
           this.portCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.ipTextBox = new System.Windows.Forms.TextBox();
           this.ipCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.pdaNoComboBox = new System.Windows.Forms.ComboBox();
           this.cdStoreTextBox = new System.Windows.Forms.TextBox();
           this.cdStoreCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.networkComboBox = new System.Windows.Forms.ComboBox();
           this.networkCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.storageComboBox = new System.Windows.Forms.ComboBox();
           this.storageCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.pdaNoCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.pdaTabPage = new System.Windows.Forms.TabPage();
           this.zeroAllowUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.zeroAllowComboBox = new System.Windows.Forms.ComboBox();
           this.orderBuyGoodsAddComboBox = new System.Windows.Forms.ComboBox();
           this.orderBuyGoodsAddUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.intervalDayFullComboBox = new System.Windows.Forms.ComboBox();
           this.intervalDayFullCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.alertQtyTextBox = new System.Windows.Forms.TextBox();
           this.alertQtyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.settingPanel = new System.Windows.Forms.Panel();
           this.certifyTitleUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.salePanel = new System.Windows.Forms.Panel();
           this.saleMemberComboBox = new System.Windows.Forms.ComboBox();
           this.saleMemberUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.saleSignUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.saleModifyComboBox = new System.Windows.Forms.ComboBox();
           this.saleSignComboBox = new System.Windows.Forms.ComboBox();
           this.saleModifyUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.saleGoodsDupComboBox = new System.Windows.Forms.ComboBox();
           this.saleGoodsDupUserControlLabel = new DataGridCustomColumns.UserControlLabel();
           this.certifyPanel = new System.Windows.Forms.Panel();
           this.certifyTextBox = new System.Windows.Forms.TextBox();
           this.certifyButton = new System.Windows.Forms.Button();
           this.pdaGubunComboBox = new System.Windows.Forms.ComboBox();
           this.unityTabPage = new System.Windows.Forms.TabPage();
           this.scannerUpcAEan13CheckBox = new System.Windows.Forms.CheckBox();
           this.scannerBooklandCheckBox = new System.Windows.Forms.CheckBox();
           this.downloadButton = new System.Windows.Forms.Button();
           this.outerPanel = new System.Windows.Forms.Panel();
           this.informationLabel = new System.Windows.Forms.Label();
           this.innerPanel = new System.Windows.Forms.Panel();
           this.statusProgressBar = new System.Windows.Forms.ProgressBar();
           this.closePictureBox = new System.Windows.Forms.PictureBox();
           this.timer = new System.Windows.Forms.Timer();
           this.loginOptionCheckBox = new System.Windows.Forms.CheckBox();
           this.tabControl.SuspendLayout();
           this.basicTabPage.SuspendLayout();
           this.pdaTabPage.SuspendLayout();
           this.settingPanel.SuspendLayout();
           this.salePanel.SuspendLayout();
           this.certifyPanel.SuspendLayout();
           this.unityTabPage.SuspendLayout();
           this.outerPanel.SuspendLayout();
           this.innerPanel.SuspendLayout();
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
           this.cancelPictureBox.Location = new System.Drawing.Point(129, 260);
           this.cancelPictureBox.Name = "cancelPictureBox";
           this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
           this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
           //
           // savePictureBox
           //
           this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
           this.savePictureBox.Location = new System.Drawing.Point(19, 260);
           this.savePictureBox.Name = "savePictureBox";
           this.savePictureBox.Size = new System.Drawing.Size(92, 41);
           this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
           //
           // updateVersionUserControlLabel
           //
           this.updateVersionUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.updateVersionUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.updateVersionUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.updateVersionUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
           this.updateVersionUserControlLabel.Location = new System.Drawing.Point(169, 301);
           this.updateVersionUserControlLabel.Name = "updateVersionUserControlLabel";
           this.updateVersionUserControlLabel.Size = new System.Drawing.Size(70, 19);
           this.updateVersionUserControlLabel.TabIndex = 82;
           this.updateVersionUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.updateVersionUserControlLabel.TextBox = "버젼";
           this.updateVersionUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.updateVersionUserControlLabel.UserText = "버젼";
           //
           // remoteButton
           //
           this.remoteButton.BackColor = System.Drawing.Color.Red;
           this.remoteButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.remoteButton.Location = new System.Drawing.Point(183, 28);
           this.remoteButton.Name = "remoteButton";
           this.remoteButton.Size = new System.Drawing.Size(50, 44);
           this.remoteButton.TabIndex = 99;
           this.remoteButton.Text = "원격AS";
           this.remoteButton.Click += new System.EventHandler(this.remoteButton_Click);
           //
           // backupButton
           //
           this.backupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
           this.backupButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.backupButton.Location = new System.Drawing.Point(65, 28);
           this.backupButton.Name = "backupButton";
           this.backupButton.Size = new System.Drawing.Size(50, 44);
           this.backupButton.TabIndex = 100;
           this.backupButton.Text = "백업";
           this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
           //
           // updateButton
           //
           this.updateButton.BackColor = System.Drawing.Color.Yellow;
           this.updateButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.updateButton.Location = new System.Drawing.Point(124, 28);
           this.updateButton.Name = "updateButton";
           this.updateButton.Size = new System.Drawing.Size(50, 44);
           this.updateButton.TabIndex = 104;
           this.updateButton.Text = "UPDATE";
           this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
           //
           // updateDateUserControlLabel
           //
           this.updateDateUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.updateDateUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.updateDateUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.updateDateUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
           this.updateDateUserControlLabel.Location = new System.Drawing.Point(-1, 301);
           this.updateDateUserControlLabel.Name = "updateDateUserControlLabel";
           this.updateDateUserControlLabel.Size = new System.Drawing.Size(125, 19);
           this.updateDateUserControlLabel.TabIndex = 107;
           this.updateDateUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.updateDateUserControlLabel.TextBox = "업데이트일자";
           this.updateDateUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.updateDateUserControlLabel.UserText = "업데이트일자";
           //
           // softResetButton
           //
           this.softResetButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
           this.softResetButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.softResetButton.Location = new System.Drawing.Point(6, 28);
           this.softResetButton.Name = "softResetButton";
           this.softResetButton.Size = new System.Drawing.Size(50, 44);
           this.softResetButton.TabIndex = 122;
           this.softResetButton.Text = "재부팅";
           this.softResetButton.Click += new System.EventHandler(this.softResetButton_Click);
           //
           // tabControl
           //
           this.tabControl.Controls.Add(this.basicTabPage);
           this.tabControl.Controls.Add(this.pdaTabPage);
           this.tabControl.Controls.Add(this.unityTabPage);
           this.tabControl.Location = new System.Drawing.Point(0, 76);
           this.tabControl.Name = "tabControl";
           this.tabControl.SelectedIndex = 0;
           this.tabControl.Size = new System.Drawing.Size(240, 182);
           this.tabControl.TabIndex = 131;
           //
           // basicTabPage
           //
           this.basicTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.basicTabPage.Controls.Add(this.loginOptionCheckBox);
           this.basicTabPage.Controls.Add(this.brightComboBox);
           this.basicTabPage.Controls.Add(this.brightUserControlLabel);
           this.basicTabPage.Controls.Add(this.powerComboBox);
           this.basicTabPage.Controls.Add(this.powerUserControlLabel);
           this.basicTabPage.Controls.Add(this.portTextBox);
           this.basicTabPage.Controls.Add(this.portCapUserControlLabel);
           this.basicTabPage.Controls.Add(this.ipTextBox);
           this.basicTabPage.Controls.Add(this.ipCapUserControlLabel);
           this.basicTabPage.Controls.Add(this.pdaNoComboBox);
           this.basicTabPage.Controls.Add(this.cdStoreTextBox);
           this.basicTabPage.Controls.Add(this.cdStoreCapUserControlLabel);
           this.basicTabPage.Controls.Add(this.networkComboBox);
           this.basicTabPage.Controls.Add(this.networkCapUserControlLabel);
           this.basicTabPage.Controls.Add(this.storageComboBox);
           this.basicTabPage.Controls.Add(this.storageCapUserControlLabel);
           this.basicTabPage.Controls.Add(this.pdaNoCapUserControlLabel);
           this.basicTabPage.Location = new System.Drawing.Point(4, 25);
           this.basicTabPage.Name = "basicTabPage";
           this.basicTabPage.Size = new System.Drawing.Size(232, 153);
           this.basicTabPage.Text = "기본";
           //
           // brightComboBox
           //
           this.brightComboBox.BackColor = System.Drawing.Color.White;
           this.brightComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.brightComboBox.Items.Add("15초");
           this.brightComboBox.Items.Add("30초");
           this.brightComboBox.Items.Add("1분");
           this.brightComboBox.Items.Add("2분");
           this.brightComboBox.Items.Add("5분");
           this.brightComboBox.Items.Add("없음");
           this.brightComboBox.Location = new System.Drawing.Point(171, 119);
           this.brightComboBox.Name = "brightComboBox";
           this.brightComboBox.Size = new System.Drawing.Size(61, 21);
           this.brightComboBox.TabIndex = 153;
           //
           // brightUserControlLabel
           //
           this.brightUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.brightUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.brightUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.brightUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.brightUserControlLabel.Location = new System.Drawing.Point(119, 119);
           this.brightUserControlLabel.Name = "brightUserControlLabel";
           this.brightUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.brightUserControlLabel.TabIndex = 152;
           this.brightUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.brightUserControlLabel.TextBox = "조명관리";
           this.brightUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.brightUserControlLabel.UserText = "조명관리";
           //
           // powerComboBox
           //
           this.powerComboBox.BackColor = System.Drawing.Color.White;
           this.powerComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.powerComboBox.Items.Add("1분");
           this.powerComboBox.Items.Add("2분");
           this.powerComboBox.Items.Add("5분");
           this.powerComboBox.Items.Add("10분");
           this.powerComboBox.Items.Add("30분");
           this.powerComboBox.Items.Add("없음");
           this.powerComboBox.Location = new System.Drawing.Point(54, 119);
           this.powerComboBox.Name = "powerComboBox";
           this.powerComboBox.Size = new System.Drawing.Size(61, 21);
           this.powerComboBox.TabIndex = 151;
           //
           // powerUserControlLabel
           //
           this.powerUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.powerUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.powerUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.powerUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.powerUserControlLabel.Location = new System.Drawing.Point(3, 119);
           this.powerUserControlLabel.Name = "powerUserControlLabel";
           this.powerUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.powerUserControlLabel.TabIndex = 150;
           this.powerUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.powerUserControlLabel.TextBox = "전원관리";
           this.powerUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.powerUserControlLabel.UserText = "전원관리";
           //
           // portTextBox
           //
           this.portTextBox.BackColor = System.Drawing.Color.White;
           this.portTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.portTextBox.Location = new System.Drawing.Point(54, 50);
           this.portTextBox.MaxLength = 4;
           this.portTextBox.Name = "portTextBox";
           this.portTextBox.Size = new System.Drawing.Size(47, 21);
           this.portTextBox.TabIndex = 132;
           this.portTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.portTextBox_KeyDown);
           //
           // portCapUserControlLabel
           //
           this.portCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.portCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.portCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.portCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.portCapUserControlLabel.Location = new System.Drawing.Point(3, 50);
           this.portCapUserControlLabel.Name = "portCapUserControlLabel";
           this.portCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.portCapUserControlLabel.TabIndex = 131;
           this.portCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.portCapUserControlLabel.TextBox = "Port";
           this.portCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.portCapUserControlLabel.UserText = "Port";
           //
           // ipTextBox
           //
           this.ipTextBox.BackColor = System.Drawing.Color.White;
           this.ipTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.ipTextBox.Location = new System.Drawing.Point(54, 27);
           this.ipTextBox.MaxLength = 50;
           this.ipTextBox.Name = "ipTextBox";
           this.ipTextBox.Size = new System.Drawing.Size(163, 21);
           this.ipTextBox.TabIndex = 130;
           this.ipTextBox.GotFocus += new System.EventHandler(this.ipTextBox_GotFocus);
           this.ipTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipTextBox_KeyDown);
           this.ipTextBox.LostFocus += new System.EventHandler(this.ipTextBox_LostFocus);
           //
           // ipCapUserControlLabel
           //
           this.ipCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.ipCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.ipCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.ipCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.ipCapUserControlLabel.Location = new System.Drawing.Point(3, 27);
           this.ipCapUserControlLabel.Name = "ipCapUserControlLabel";
           this.ipCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.ipCapUserControlLabel.TabIndex = 129;
           this.ipCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.ipCapUserControlLabel.TextBox = "IP";
           this.ipCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.ipCapUserControlLabel.UserText = "IP";
           //
           // pdaNoComboBox
           //
           this.pdaNoComboBox.BackColor = System.Drawing.Color.White;
           this.pdaNoComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.pdaNoComboBox.Items.Add("90");
           this.pdaNoComboBox.Items.Add("91");
           this.pdaNoComboBox.Items.Add("92");
           this.pdaNoComboBox.Items.Add("93");
           this.pdaNoComboBox.Items.Add("94");
           this.pdaNoComboBox.Items.Add("95");
           this.pdaNoComboBox.Items.Add("96");
           this.pdaNoComboBox.Items.Add("97");
           this.pdaNoComboBox.Items.Add("98");
           this.pdaNoComboBox.Items.Add("99");
           this.pdaNoComboBox.Items.Add("80");
           this.pdaNoComboBox.Items.Add("81");
           this.pdaNoComboBox.Items.Add("82");
           this.pdaNoComboBox.Items.Add("83");
           this.pdaNoComboBox.Items.Add("84");
           this.pdaNoComboBox.Items.Add("85");
           this.pdaNoComboBox.Items.Add("86");
           this.pdaNoComboBox.Items.Add("87");
           this.pdaNoComboBox.Items.Add("88");
           this.pdaNoComboBox.Items.Add("89");
           this.pdaNoComboBox.Items.Add("70");
           this.pdaNoComboBox.Items.Add("71");
           this.pdaNoComboBox.Items.Add("72");
           this.pdaNoComboBox.Items.Add("73");
           this.pdaNoComboBox.Items.Add("74");
           this.pdaNoComboBox.Items.Add("75");
           this.pdaNoComboBox.Items.Add("76");
           this.pdaNoComboBox.Items.Add("77");
           this.pdaNoComboBox.Items.Add("78");
           this.pdaNoComboBox.Items.Add("79");
           this.pdaNoComboBox.Location = new System.Drawing.Point(171, 4);
           this.pdaNoComboBox.Name = "pdaNoComboBox";
           this.pdaNoComboBox.Size = new System.Drawing.Size(47, 21);
           this.pdaNoComboBox.TabIndex = 128;
           this.pdaNoComboBox.SelectedIndexChanged += new System.EventHandler(this.pdaNoComboBox_SelectedIndexChanged);
           this.pdaNoComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pdaNoComboBox_KeyDown);
           //
           // cdStoreTextBox
           //
           this.cdStoreTextBox.BackColor = System.Drawing.Color.White;
           this.cdStoreTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.cdStoreTextBox.Location = new System.Drawing.Point(54, 4);
           this.cdStoreTextBox.MaxLength = 4;
           this.cdStoreTextBox.Name = "cdStoreTextBox";
           this.cdStoreTextBox.Size = new System.Drawing.Size(47, 21);
           this.cdStoreTextBox.TabIndex = 126;
           this.cdStoreTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cdStoreTextBox_KeyDown);
           //
           // cdStoreCapUserControlLabel
           //
           this.cdStoreCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.cdStoreCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.cdStoreCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.cdStoreCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.cdStoreCapUserControlLabel.Location = new System.Drawing.Point(3, 4);
           this.cdStoreCapUserControlLabel.Name = "cdStoreCapUserControlLabel";
           this.cdStoreCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.cdStoreCapUserControlLabel.TabIndex = 125;
           this.cdStoreCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.cdStoreCapUserControlLabel.TextBox = "상점코드";
           this.cdStoreCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.cdStoreCapUserControlLabel.UserText = "상점코드";
           //
           // networkComboBox
           //
           this.networkComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.networkComboBox.Items.Add("크래들 전용-오프라인");
           this.networkComboBox.Items.Add("반무선 방식-오프라인");
           this.networkComboBox.Items.Add("실시간 무선-온라인");
           this.networkComboBox.Location = new System.Drawing.Point(54, 96);
           this.networkComboBox.Name = "networkComboBox";
           this.networkComboBox.Size = new System.Drawing.Size(164, 21);
           this.networkComboBox.TabIndex = 124;
           this.networkComboBox.SelectedIndexChanged += new System.EventHandler(this.networkComboBox_SelectedIndexChanged);
           this.networkComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.networkComboBox_KeyDown);
           //
           // networkCapUserControlLabel
           //
           this.networkCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.networkCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.networkCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.networkCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.networkCapUserControlLabel.Location = new System.Drawing.Point(3, 96);
           this.networkCapUserControlLabel.Name = "networkCapUserControlLabel";
           this.networkCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.networkCapUserControlLabel.TabIndex = 123;
           this.networkCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.networkCapUserControlLabel.TextBox = "통신방식";
           this.networkCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.networkCapUserControlLabel.UserText = "통신방식";
           //
           // storageComboBox
           //
           this.storageComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.storageComboBox.Items.Add("내장메모리(ROM)");
           this.storageComboBox.Items.Add("SD외장메모리");
           this.storageComboBox.Location = new System.Drawing.Point(54, 73);
           this.storageComboBox.Name = "storageComboBox";
           this.storageComboBox.Size = new System.Drawing.Size(164, 21);
           this.storageComboBox.TabIndex = 122;
           this.storageComboBox.SelectedIndexChanged += new System.EventHandler(this.storageComboBox_SelectedIndexChanged);
           this.storageComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.storageComboBox_KeyDown);
           //
           // storageCapUserControlLabel
           //
           this.storageCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.storageCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.storageCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.storageCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.storageCapUserControlLabel.Location = new System.Drawing.Point(3, 73);
           this.storageCapUserControlLabel.Name = "storageCapUserControlLabel";
           this.storageCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.storageCapUserControlLabel.TabIndex = 121;
           this.storageCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.storageCapUserControlLabel.TextBox = "저장매체";
           this.storageCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.storageCapUserControlLabel.UserText = "저장매체";
           //
           // pdaNoCapUserControlLabel
           //
           this.pdaNoCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.pdaNoCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.pdaNoCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.pdaNoCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.pdaNoCapUserControlLabel.Location = new System.Drawing.Point(119, 4);
           this.pdaNoCapUserControlLabel.Name = "pdaNoCapUserControlLabel";
           this.pdaNoCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.pdaNoCapUserControlLabel.TabIndex = 120;
           this.pdaNoCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.pdaNoCapUserControlLabel.TextBox = "PDA번호";
           this.pdaNoCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.pdaNoCapUserControlLabel.UserText = "PDA번호";
           //
           // pdaTabPage
           //
           this.pdaTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.pdaTabPage.Controls.Add(this.zeroAllowUserControlLabel);
           this.pdaTabPage.Controls.Add(this.zeroAllowComboBox);
           this.pdaTabPage.Controls.Add(this.orderBuyGoodsAddComboBox);
           this.pdaTabPage.Controls.Add(this.orderBuyGoodsAddUserControlLabel);
           this.pdaTabPage.Controls.Add(this.intervalDayFullComboBox);
           this.pdaTabPage.Controls.Add(this.intervalDayFullCapUserControlLabel);
           this.pdaTabPage.Controls.Add(this.alertQtyTextBox);
           this.pdaTabPage.Controls.Add(this.alertQtyCapUserControlLabel);
           this.pdaTabPage.Controls.Add(this.settingPanel);
           this.pdaTabPage.Controls.Add(this.certifyPanel);
           this.pdaTabPage.Location = new System.Drawing.Point(4, 25);
           this.pdaTabPage.Name = "pdaTabPage";
           this.pdaTabPage.Size = new System.Drawing.Size(232, 153);
           this.pdaTabPage.Text = "PDA";
           //
           // zeroAllowUserControlLabel
           //
           this.zeroAllowUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.zeroAllowUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.zeroAllowUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.zeroAllowUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.zeroAllowUserControlLabel.Location = new System.Drawing.Point(3, 30);
           this.zeroAllowUserControlLabel.Name = "zeroAllowUserControlLabel";
           this.zeroAllowUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.zeroAllowUserControlLabel.TabIndex = 166;
           this.zeroAllowUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.zeroAllowUserControlLabel.TextBox = "0원수정";
           this.zeroAllowUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.zeroAllowUserControlLabel.UserText = "0원수정";
           //
           // zeroAllowComboBox
           //
           this.zeroAllowComboBox.BackColor = System.Drawing.Color.White;
           this.zeroAllowComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.zeroAllowComboBox.Items.Add("허용");
           this.zeroAllowComboBox.Items.Add("막기");
           this.zeroAllowComboBox.Location = new System.Drawing.Point(54, 30);
           this.zeroAllowComboBox.Name = "zeroAllowComboBox";
           this.zeroAllowComboBox.Size = new System.Drawing.Size(61, 21);
           this.zeroAllowComboBox.TabIndex = 167;
           //
           // orderBuyGoodsAddComboBox
           //
           this.orderBuyGoodsAddComboBox.BackColor = System.Drawing.Color.White;
           this.orderBuyGoodsAddComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.orderBuyGoodsAddComboBox.Items.Add("상품추가");
           this.orderBuyGoodsAddComboBox.Items.Add("추가막기");
           this.orderBuyGoodsAddComboBox.Location = new System.Drawing.Point(171, 30);
           this.orderBuyGoodsAddComboBox.Name = "orderBuyGoodsAddComboBox";
           this.orderBuyGoodsAddComboBox.Size = new System.Drawing.Size(61, 21);
           this.orderBuyGoodsAddComboBox.TabIndex = 160;
           //
           // orderBuyGoodsAddUserControlLabel
           //
           this.orderBuyGoodsAddUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.orderBuyGoodsAddUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.orderBuyGoodsAddUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.orderBuyGoodsAddUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.orderBuyGoodsAddUserControlLabel.Location = new System.Drawing.Point(119, 30);
           this.orderBuyGoodsAddUserControlLabel.Name = "orderBuyGoodsAddUserControlLabel";
           this.orderBuyGoodsAddUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.orderBuyGoodsAddUserControlLabel.TabIndex = 159;
           this.orderBuyGoodsAddUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.orderBuyGoodsAddUserControlLabel.TextBox = "발주매입";
           this.orderBuyGoodsAddUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.orderBuyGoodsAddUserControlLabel.UserText = "발주매입";
           //
           // intervalDayFullComboBox
           //
           this.intervalDayFullComboBox.BackColor = System.Drawing.Color.White;
           this.intervalDayFullComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.intervalDayFullComboBox.Items.Add("매번");
           this.intervalDayFullComboBox.Items.Add("1일");
           this.intervalDayFullComboBox.Items.Add("2일");
           this.intervalDayFullComboBox.Items.Add("3일");
           this.intervalDayFullComboBox.Items.Add("4일");
           this.intervalDayFullComboBox.Items.Add("5일");
           this.intervalDayFullComboBox.Items.Add("6일");
           this.intervalDayFullComboBox.Items.Add("7일");
           this.intervalDayFullComboBox.Items.Add("8일");
           this.intervalDayFullComboBox.Items.Add("9일");
           this.intervalDayFullComboBox.Items.Add("10일");
           this.intervalDayFullComboBox.Location = new System.Drawing.Point(171, 6);
           this.intervalDayFullComboBox.Name = "intervalDayFullComboBox";
           this.intervalDayFullComboBox.Size = new System.Drawing.Size(61, 21);
           this.intervalDayFullComboBox.TabIndex = 153;
           //
           // intervalDayFullCapUserControlLabel
           //
           this.intervalDayFullCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.intervalDayFullCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.intervalDayFullCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.intervalDayFullCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.intervalDayFullCapUserControlLabel.Location = new System.Drawing.Point(119, 6);
           this.intervalDayFullCapUserControlLabel.Name = "intervalDayFullCapUserControlLabel";
           this.intervalDayFullCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.intervalDayFullCapUserControlLabel.TabIndex = 152;
           this.intervalDayFullCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.intervalDayFullCapUserControlLabel.TextBox = "전체받기";
           this.intervalDayFullCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.intervalDayFullCapUserControlLabel.UserText = "전체받기";
           //
           // alertQtyTextBox
           //
           this.alertQtyTextBox.BackColor = System.Drawing.Color.White;
           this.alertQtyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.alertQtyTextBox.Location = new System.Drawing.Point(55, 6);
           this.alertQtyTextBox.MaxLength = 4;
           this.alertQtyTextBox.Name = "alertQtyTextBox";
           this.alertQtyTextBox.Size = new System.Drawing.Size(44, 21);
           this.alertQtyTextBox.TabIndex = 129;
           //
           // alertQtyCapUserControlLabel
           //
           this.alertQtyCapUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.alertQtyCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.alertQtyCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.alertQtyCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.alertQtyCapUserControlLabel.Location = new System.Drawing.Point(3, 6);
           this.alertQtyCapUserControlLabel.Name = "alertQtyCapUserControlLabel";
           this.alertQtyCapUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.alertQtyCapUserControlLabel.TabIndex = 128;
           this.alertQtyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.alertQtyCapUserControlLabel.TextBox = "수량경고";
           this.alertQtyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.alertQtyCapUserControlLabel.UserText = "수량경고";
           //
           // settingPanel
           //
           this.settingPanel.BackColor = System.Drawing.Color.White;
           this.settingPanel.Controls.Add(this.certifyTitleUserControlLabel);
           this.settingPanel.Controls.Add(this.salePanel);
           this.settingPanel.Location = new System.Drawing.Point(0, 77);
           this.settingPanel.Name = "settingPanel";
           this.settingPanel.Size = new System.Drawing.Size(230, 75);
           //
           // certifyTitleUserControlLabel
           //
           this.certifyTitleUserControlLabel.BackColor = System.Drawing.Color.White;
           this.certifyTitleUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.certifyTitleUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.certifyTitleUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
           this.certifyTitleUserControlLabel.Location = new System.Drawing.Point(3, 0);
           this.certifyTitleUserControlLabel.Name = "certifyTitleUserControlLabel";
           this.certifyTitleUserControlLabel.Size = new System.Drawing.Size(184, 19);
           this.certifyTitleUserControlLabel.TabIndex = 144;
           this.certifyTitleUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
           this.certifyTitleUserControlLabel.TextBox = "판매관리 인증됨";
           this.certifyTitleUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.certifyTitleUserControlLabel.UserText = "판매관리 인증됨";
           this.certifyTitleUserControlLabel.DoubleClick += new System.EventHandler(this.certifyTitleUserControlLabel_DoubleClick);
           //
           // salePanel
           //
           this.salePanel.BackColor = System.Drawing.Color.White;
           this.salePanel.Controls.Add(this.saleMemberComboBox);
           this.salePanel.Controls.Add(this.saleMemberUserControlLabel);
           this.salePanel.Controls.Add(this.saleSignUserControlLabel);
           this.salePanel.Controls.Add(this.saleModifyComboBox);
           this.salePanel.Controls.Add(this.saleSignComboBox);
           this.salePanel.Controls.Add(this.saleModifyUserControlLabel);
           this.salePanel.Controls.Add(this.saleGoodsDupComboBox);
           this.salePanel.Controls.Add(this.saleGoodsDupUserControlLabel);
           this.salePanel.Location = new System.Drawing.Point(2, 14);
           this.salePanel.Name = "salePanel";
           this.salePanel.Size = new System.Drawing.Size(230, 57);
           //
           // saleMemberComboBox
           //
           this.saleMemberComboBox.BackColor = System.Drawing.Color.White;
           this.saleMemberComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.saleMemberComboBox.Items.Add("허용");
           this.saleMemberComboBox.Items.Add("막기");
           this.saleMemberComboBox.Location = new System.Drawing.Point(168, 30);
           this.saleMemberComboBox.Name = "saleMemberComboBox";
           this.saleMemberComboBox.Size = new System.Drawing.Size(61, 21);
           this.saleMemberComboBox.TabIndex = 143;
           //
           // saleMemberUserControlLabel
           //
           this.saleMemberUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.saleMemberUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.saleMemberUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.saleMemberUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.saleMemberUserControlLabel.Location = new System.Drawing.Point(117, 30);
           this.saleMemberUserControlLabel.Name = "saleMemberUserControlLabel";
           this.saleMemberUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.saleMemberUserControlLabel.TabIndex = 142;
           this.saleMemberUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.saleMemberUserControlLabel.TextBox = "회원판매";
           this.saleMemberUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.saleMemberUserControlLabel.UserText = "회원판매";
           //
           // saleSignUserControlLabel
           //
           this.saleSignUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.saleSignUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.saleSignUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.saleSignUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.saleSignUserControlLabel.Location = new System.Drawing.Point(1, 6);
           this.saleSignUserControlLabel.Name = "saleSignUserControlLabel";
           this.saleSignUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.saleSignUserControlLabel.TabIndex = 133;
           this.saleSignUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.saleSignUserControlLabel.TextBox = "싸인결제";
           this.saleSignUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.saleSignUserControlLabel.UserText = "싸인결제";
           //
           // saleModifyComboBox
           //
           this.saleModifyComboBox.BackColor = System.Drawing.Color.White;
           this.saleModifyComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.saleModifyComboBox.Items.Add("허용");
           this.saleModifyComboBox.Items.Add("막기");
           this.saleModifyComboBox.Location = new System.Drawing.Point(168, 6);
           this.saleModifyComboBox.Name = "saleModifyComboBox";
           this.saleModifyComboBox.Size = new System.Drawing.Size(61, 21);
           this.saleModifyComboBox.TabIndex = 141;
           //
           // saleSignComboBox
           //
           this.saleSignComboBox.BackColor = System.Drawing.Color.White;
           this.saleSignComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.saleSignComboBox.Items.Add("허용");
           this.saleSignComboBox.Items.Add("막기");
           this.saleSignComboBox.Location = new System.Drawing.Point(52, 6);
           this.saleSignComboBox.Name = "saleSignComboBox";
           this.saleSignComboBox.Size = new System.Drawing.Size(61, 21);
           this.saleSignComboBox.TabIndex = 134;
           //
           // saleModifyUserControlLabel
           //
           this.saleModifyUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.saleModifyUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.saleModifyUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.saleModifyUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.saleModifyUserControlLabel.Location = new System.Drawing.Point(117, 6);
           this.saleModifyUserControlLabel.Name = "saleModifyUserControlLabel";
           this.saleModifyUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.saleModifyUserControlLabel.TabIndex = 140;
           this.saleModifyUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.saleModifyUserControlLabel.TextBox = "전표수정";
           this.saleModifyUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.saleModifyUserControlLabel.UserText = "전표수정";
           //
           // saleGoodsDupComboBox
           //
           this.saleGoodsDupComboBox.BackColor = System.Drawing.Color.White;
           this.saleGoodsDupComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.saleGoodsDupComboBox.Items.Add("허용");
           this.saleGoodsDupComboBox.Items.Add("막기");
           this.saleGoodsDupComboBox.Items.Add("증가");
           this.saleGoodsDupComboBox.Location = new System.Drawing.Point(52, 30);
           this.saleGoodsDupComboBox.Name = "saleGoodsDupComboBox";
           this.saleGoodsDupComboBox.Size = new System.Drawing.Size(61, 21);
           this.saleGoodsDupComboBox.TabIndex = 131;
           //
           // saleGoodsDupUserControlLabel
           //
           this.saleGoodsDupUserControlLabel.BackColor = System.Drawing.Color.Navy;
           this.saleGoodsDupUserControlLabel.BorderColor = System.Drawing.Color.Black;
           this.saleGoodsDupUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
           this.saleGoodsDupUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
           this.saleGoodsDupUserControlLabel.Location = new System.Drawing.Point(1, 30);
           this.saleGoodsDupUserControlLabel.Name = "saleGoodsDupUserControlLabel";
           this.saleGoodsDupUserControlLabel.Size = new System.Drawing.Size(49, 21);
           this.saleGoodsDupUserControlLabel.TabIndex = 130;
           this.saleGoodsDupUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
           this.saleGoodsDupUserControlLabel.TextBox = "상품중복";
           this.saleGoodsDupUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.saleGoodsDupUserControlLabel.UserText = "상품중복";
           //
           // certifyPanel
           //
           this.certifyPanel.BackColor = System.Drawing.Color.White;
           this.certifyPanel.Controls.Add(this.certifyTextBox);
           this.certifyPanel.Controls.Add(this.certifyButton);
           this.certifyPanel.Controls.Add(this.pdaGubunComboBox);
           this.certifyPanel.Location = new System.Drawing.Point(0, 77);
           this.certifyPanel.Name = "certifyPanel";
           this.certifyPanel.Size = new System.Drawing.Size(230, 75);
           //
           // certifyTextBox
           //
           this.certifyTextBox.Location = new System.Drawing.Point(36, 37);
           this.certifyTextBox.Name = "certifyTextBox";
           this.certifyTextBox.PasswordChar = '*';
           this.certifyTextBox.Size = new System.Drawing.Size(108, 23);
           this.certifyTextBox.TabIndex = 1;
           this.certifyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.certifyTextBox_KeyDown);
           //
           // certifyButton
           //
           this.certifyButton.Location = new System.Drawing.Point(150, 14);
           this.certifyButton.Name = "certifyButton";
           this.certifyButton.Size = new System.Drawing.Size(51, 46);
           this.certifyButton.TabIndex = 0;
           this.certifyButton.Text = "인증";
           this.certifyButton.Click += new System.EventHandler(this.certifyButton_Click);
           //
           // pdaGubunComboBox
           //
           this.pdaGubunComboBox.BackColor = System.Drawing.Color.White;
           this.pdaGubunComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.pdaGubunComboBox.Items.Add("마   트 : 재고관리");
           this.pdaGubunComboBox.Items.Add("도소매 : 재고관리");
           this.pdaGubunComboBox.Items.Add("도소매 : 판매관리");
           this.pdaGubunComboBox.Location = new System.Drawing.Point(36, 14);
           this.pdaGubunComboBox.Name = "pdaGubunComboBox";
           this.pdaGubunComboBox.Size = new System.Drawing.Size(110, 21);
           this.pdaGubunComboBox.TabIndex = 138;
           //
           // unityTabPage
           //
           this.unityTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.unityTabPage.Controls.Add(this.scannerUpcAEan13CheckBox);
           this.unityTabPage.Controls.Add(this.scannerBooklandCheckBox);
           this.unityTabPage.Controls.Add(this.downloadButton);
           this.unityTabPage.Controls.Add(this.outerPanel);
           this.unityTabPage.Location = new System.Drawing.Point(4, 25);
           this.unityTabPage.Name = "unityTabPage";
           this.unityTabPage.Size = new System.Drawing.Size(232, 153);
           this.unityTabPage.Text = "통합";
           //
           // scannerUpcAEan13CheckBox
           //
           this.scannerUpcAEan13CheckBox.Location = new System.Drawing.Point(113, 66);
           this.scannerUpcAEan13CheckBox.Name = "scannerUpcAEan13CheckBox";
           this.scannerUpcAEan13CheckBox.Size = new System.Drawing.Size(116, 20);
           this.scannerUpcAEan13CheckBox.TabIndex = 172;
           this.scannerUpcAEan13CheckBox.Text = "UPC-A -> EAN13";
           //
           // scannerBooklandCheckBox
           //
           this.scannerBooklandCheckBox.Checked = true;
           this.scannerBooklandCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
           this.scannerBooklandCheckBox.Location = new System.Drawing.Point(2, 66);
           this.scannerBooklandCheckBox.Name = "scannerBooklandCheckBox";
           this.scannerBooklandCheckBox.Size = new System.Drawing.Size(116, 20);
           this.scannerBooklandCheckBox.TabIndex = 171;
           this.scannerBooklandCheckBox.Text = "BOOKLAND";
           //
           // downloadButton
           //
           this.downloadButton.Location = new System.Drawing.Point(182, 3);
           this.downloadButton.Name = "downloadButton";
           this.downloadButton.Size = new System.Drawing.Size(47, 57);
           this.downloadButton.TabIndex = 2;
           this.downloadButton.Text = "받기";
           this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
           //
           // outerPanel
           //
           this.outerPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
           this.outerPanel.Controls.Add(this.informationLabel);
           this.outerPanel.Controls.Add(this.innerPanel);
           this.outerPanel.Location = new System.Drawing.Point(3, 3);
           this.outerPanel.Name = "outerPanel";
           this.outerPanel.Size = new System.Drawing.Size(176, 57);
           //
           // informationLabel
           //
           this.informationLabel.Font = new System.Drawing.Font("굴림", 8F, System.Drawing.FontStyle.Regular);
           this.informationLabel.ForeColor = System.Drawing.Color.White;
           this.informationLabel.Location = new System.Drawing.Point(8, 41);
           this.informationLabel.Name = "informationLabel";
           this.informationLabel.Size = new System.Drawing.Size(159, 12);
           this.informationLabel.Text = "통합상품 2010.09.01 23:23";
           //
           // innerPanel
           //
           this.innerPanel.BackColor = System.Drawing.Color.White;
           this.innerPanel.Controls.Add(this.statusProgressBar);
           this.innerPanel.Location = new System.Drawing.Point(3, 6);
           this.innerPanel.Name = "innerPanel";
           this.innerPanel.Size = new System.Drawing.Size(170, 30);
           //
           // statusProgressBar
           //
           this.statusProgressBar.Location = new System.Drawing.Point(5, 9);
           this.statusProgressBar.Name = "statusProgressBar";
           this.statusProgressBar.Size = new System.Drawing.Size(159, 12);
           //
           // closePictureBox
           //
           this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
           this.closePictureBox.Location = new System.Drawing.Point(190, 3);
           this.closePictureBox.Name = "closePictureBox";
           this.closePictureBox.Size = new System.Drawing.Size(43, 18);
           this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
           //
           // timer
           //
           this.timer.Interval = 1000;
           this.timer.Tick += new System.EventHandler(this.timer_Tick);
           //
           // loginOptionCheckBox
           //
           this.loginOptionCheckBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
           this.loginOptionCheckBox.Location = new System.Drawing.Point(134, 50);
           this.loginOptionCheckBox.Name = "loginOptionCheckBox";
           this.loginOptionCheckBox.Size = new System.Drawing.Size(95, 20);
           this.loginOptionCheckBox.TabIndex = 154;
           this.loginOptionCheckBox.Text = "로그인옵션";
           //
           // ConfigureForm
           //
           this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
           this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
           this.ClientSize = new System.Drawing.Size(240, 320);
           this.ControlBox = false;
           this.Controls.Add(this.closePictureBox);
           this.Controls.Add(this.tabControl);
           this.Controls.Add(this.softResetButton);
           this.Controls.Add(this.updateDateUserControlLabel);
           this.Controls.Add(this.backupButton);
           this.Controls.Add(this.remoteButton);
           this.Controls.Add(this.updateVersionUserControlLabel);
           this.Controls.Add(this.cancelPictureBox);
           this.Controls.Add(this.savePictureBox);
           this.Controls.Add(this.topPictureBox);
           this.Controls.Add(this.updateButton);
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "ConfigureForm";
           this.Text = "ConfigureForm";
           this.Load += new System.EventHandler(this.ConfigureForm_Load);
           this.tabControl.ResumeLayout(false);
           this.basicTabPage.ResumeLayout(false);
           this.pdaTabPage.ResumeLayout(false);
           this.settingPanel.ResumeLayout(false);
           this.salePanel.ResumeLayout(false);
           this.certifyPanel.ResumeLayout(false);
           this.unityTabPage.ResumeLayout(false);
           this.outerPanel.ResumeLayout(false);
           this.innerPanel.ResumeLayout(false);
           this.ResumeLayout(false);
        }
    }
}
