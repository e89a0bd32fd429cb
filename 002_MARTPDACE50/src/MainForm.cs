/*
 * Runs the login screen of a handheld store-terminal app. When the form loads it applies pending
 * update files, reads the stored configuration into StaticClass, writes power and backlight
 * timeouts to the registry, and can correct a startup INI file and reboot. On login it checks the
 * install path, WLAN power, the clock and device certification. It then checks the employee
 * against a local file DB (network modes "0" and "1") or an online service (mode "2") before
 * opening MenuForm modally. Two timers refresh the WLAN signal bar, battery bar and clock label;
 * Activated starts them and Deactivate stops them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;
using SystemNet;
using WLANNet;

namespace MART_PDA_CE50
{
    /// <summary>
    /// MainForm에 대한 요약 설명입니다.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label compNameLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label dateTimeLabel;
        private System.Windows.Forms.PictureBox configurePictureBox;
        private System.Windows.Forms.Label networkCapLabel;
        private System.Windows.Forms.Label passwordCapLabel;
        private System.Windows.Forms.Label idCapLabel;
        private System.Windows.Forms.Label dateTimeCapLabel;
        private System.Windows.Forms.PictureBox exitPictureBox;
        private System.Windows.Forms.PictureBox loginPictureBox;
        private System.Windows.Forms.PictureBox loginBottomPictureBox;
        private System.Windows.Forms.PictureBox loginRightPictureBox;
        private System.Windows.Forms.PictureBox loginLeftPictureBox;
        private System.Windows.Forms.PictureBox loginTopPictureBox;
        private System.Windows.Forms.DateTimePicker dateDateTimePicker;
        private System.Windows.Forms.DateTimePicker timeDateTimePicker;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label pdaLabel;
        private System.Windows.Forms.PictureBox wlanPictureBox;
        private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.PictureBox batteryBPictureBox;
        private System.Windows.Forms.ComboBox networkComboBox;
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Helper used for configuration XML and INI reads and writes, number parsing, message
        /// boxes, decryption, setting the clock and rebooting.
        /// </summary>
        private BasicModul basicModul = new BasicModul();
        private Common common = new Common();
        /// <summary>
        /// Online service client; its calls return "0000" on success and leave results in its
        /// dataTable property, which login and setNmStore read right after each call.
        /// </summary>
        private OnlineDB onlineDB = new OnlineDB();
        /// <summary>
        /// Wireless adapter wrapper, polled every second for signal strength and switched on or off
        /// during login according to the network mode.
        /// </summary>
        private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        /// <summary>
        /// Scanner handle, used only to ask for the device type, which decides how battery level is
        /// read.
        /// </summary>
        private ScannerNet.Scanner m_Scanner;
        /// <summary>
        /// One-second timer driving the WLAN signal bar.
        /// </summary>
        private Timer sec1timer;
        /// <summary>
        /// One-minute timer driving the clock label and the battery bar.
        /// </summary>
        private Timer sec60timer;

        public MainForm()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // Created before the timers start because OnSec60timerEvent calls GetDeviceType on it.
            m_Scanner = new ScannerNet.Scanner();

            // StaticClass.network holds the value it had before MainForm_Load reads the
            // configuration. The indicator is corrected later when Activated sets the network
            // combo box and its change handler reapplies this rule.
            if (StaticClass.network == "0")
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }
            else
            {
                wlanPictureBox.Visible = true;
                wlanBPictureBox.Visible = true;
            }

            // Both timers are enabled here and again in MainForm_Activated. MainForm_Deactivate
            // disables them while another form, such as MenuForm or ConfigureForm, is in front.
            sec1timer = new Timer();
            sec1timer.Tick += new EventHandler(OnSec1timerEvent);
            sec1timer.Interval = 1000;           // 1초
            sec1timer.Enabled = true;

            sec60timer = new Timer();
            sec60timer.Tick += new EventHandler(OnSec60timerEvent);
            sec60timer.Interval = 60000;         // 1분
            sec60timer.Enabled = true;
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.compNameLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.dateTimeLabel = new System.Windows.Forms.Label();
            this.configurePictureBox = new System.Windows.Forms.PictureBox();
            this.networkCapLabel = new System.Windows.Forms.Label();
            this.passwordCapLabel = new System.Windows.Forms.Label();
            this.idCapLabel = new System.Windows.Forms.Label();
            this.dateTimeCapLabel = new System.Windows.Forms.Label();
            this.exitPictureBox = new System.Windows.Forms.PictureBox();
            this.loginPictureBox = new System.Windows.Forms.PictureBox();
            this.loginBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.loginRightPictureBox = new System.Windows.Forms.PictureBox();
            this.loginLeftPictureBox = new System.Windows.Forms.PictureBox();
            this.loginTopPictureBox = new System.Windows.Forms.PictureBox();
            this.dateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.imageList = new System.Windows.Forms.ImageList();
            this.pdaLabel = new System.Windows.Forms.Label();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.networkComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // compNameLabel
            // 
            this.compNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(232)))), ((int)(((byte)(235)))));
            this.compNameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.compNameLabel.Location = new System.Drawing.Point(26, 119);
            this.compNameLabel.Name = "compNameLabel";
            this.compNameLabel.Size = new System.Drawing.Size(189, 20);
            this.compNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.passwordTextBox.Location = new System.Drawing.Point(101, 195);
            this.passwordTextBox.MaxLength = 20;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(114, 21);
            this.passwordTextBox.TabIndex = 35;
            this.passwordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordTextBox_KeyDown);
            this.passwordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.passwordTextBox_KeyPress);
            // 
            // idTextBox
            // 
            this.idTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.idTextBox.Location = new System.Drawing.Point(101, 172);
            this.idTextBox.MaxLength = 12;
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.Size = new System.Drawing.Size(114, 21);
            this.idTextBox.TabIndex = 34;
            this.idTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.idTextBox_KeyDown);
            this.idTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.idTextBox_KeyPress);
            this.idTextBox.LostFocus += new System.EventHandler(this.idTextBox_LostFocus);
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.versionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.versionLabel.Location = new System.Drawing.Point(68, 289);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(66, 14);
            this.versionLabel.Text = "3.1405.16";
            // 
            // dateTimeLabel
            // 
            this.dateTimeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dateTimeLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.dateTimeLabel.Location = new System.Drawing.Point(101, 151);
            this.dateTimeLabel.Name = "dateTimeLabel";
            this.dateTimeLabel.Size = new System.Drawing.Size(114, 20);
            // 
            // configurePictureBox
            // 
            this.configurePictureBox.BackColor = System.Drawing.Color.White;
            this.configurePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("configurePictureBox.Image")));
            this.configurePictureBox.Location = new System.Drawing.Point(148, 25);
            this.configurePictureBox.Name = "configurePictureBox";
            this.configurePictureBox.Size = new System.Drawing.Size(60, 16);
            this.configurePictureBox.Click += new System.EventHandler(this.configurePictureBox_Click);
            // 
            // networkCapLabel
            // 
            this.networkCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.networkCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.networkCapLabel.Location = new System.Drawing.Point(26, 217);
            this.networkCapLabel.Name = "networkCapLabel";
            this.networkCapLabel.Size = new System.Drawing.Size(69, 20);
            this.networkCapLabel.Text = "통신방식";
            this.networkCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // passwordCapLabel
            // 
            this.passwordCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.passwordCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.passwordCapLabel.Location = new System.Drawing.Point(26, 195);
            this.passwordCapLabel.Name = "passwordCapLabel";
            this.passwordCapLabel.Size = new System.Drawing.Size(69, 20);
            this.passwordCapLabel.Text = "비밀번호";
            this.passwordCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // idCapLabel
            // 
            this.idCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.idCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.idCapLabel.Location = new System.Drawing.Point(26, 173);
            this.idCapLabel.Name = "idCapLabel";
            this.idCapLabel.Size = new System.Drawing.Size(69, 20);
            this.idCapLabel.Text = "사원번호";
            this.idCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dateTimeCapLabel
            // 
            this.dateTimeCapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.dateTimeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dateTimeCapLabel.Location = new System.Drawing.Point(26, 151);
            this.dateTimeCapLabel.Name = "dateTimeCapLabel";
            this.dateTimeCapLabel.Size = new System.Drawing.Size(69, 20);
            this.dateTimeCapLabel.Text = "현재일시";
            this.dateTimeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // exitPictureBox
            // 
            this.exitPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("exitPictureBox.Image")));
            this.exitPictureBox.Location = new System.Drawing.Point(24, 252);
            this.exitPictureBox.Name = "exitPictureBox";
            this.exitPictureBox.Size = new System.Drawing.Size(89, 33);
            this.exitPictureBox.Click += new System.EventHandler(this.exitPictureBox_Click);
            // 
            // loginPictureBox
            // 
            this.loginPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loginPictureBox.Image")));
            this.loginPictureBox.Location = new System.Drawing.Point(126, 252);
            this.loginPictureBox.Name = "loginPictureBox";
            this.loginPictureBox.Size = new System.Drawing.Size(89, 33);
            this.loginPictureBox.Click += new System.EventHandler(this.loginPictureBox_Click);
            // 
            // loginBottomPictureBox
            // 
            this.loginBottomPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loginBottomPictureBox.Image")));
            this.loginBottomPictureBox.Location = new System.Drawing.Point(0, 306);
            this.loginBottomPictureBox.Name = "loginBottomPictureBox";
            this.loginBottomPictureBox.Size = new System.Drawing.Size(240, 14);
            // 
            // loginRightPictureBox
            // 
            this.loginRightPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loginRightPictureBox.Image")));
            this.loginRightPictureBox.Location = new System.Drawing.Point(234, 141);
            this.loginRightPictureBox.Name = "loginRightPictureBox";
            this.loginRightPictureBox.Size = new System.Drawing.Size(5, 167);
            // 
            // loginLeftPictureBox
            // 
            this.loginLeftPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loginLeftPictureBox.Image")));
            this.loginLeftPictureBox.Location = new System.Drawing.Point(0, 141);
            this.loginLeftPictureBox.Name = "loginLeftPictureBox";
            this.loginLeftPictureBox.Size = new System.Drawing.Size(5, 167);
            // 
            // loginTopPictureBox
            // 
            this.loginTopPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loginTopPictureBox.Image")));
            this.loginTopPictureBox.Location = new System.Drawing.Point(0, -1);
            this.loginTopPictureBox.Name = "loginTopPictureBox";
            this.loginTopPictureBox.Size = new System.Drawing.Size(240, 142);
            // 
            // dateDateTimePicker
            // 
            this.dateDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dateDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDateTimePicker.Location = new System.Drawing.Point(16, 148);
            this.dateDateTimePicker.Name = "dateDateTimePicker";
            this.dateDateTimePicker.Size = new System.Drawing.Size(87, 22);
            this.dateDateTimePicker.TabIndex = 49;
            this.dateDateTimePicker.Visible = false;
            this.dateDateTimePicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateDateTimePicker_KeyDown);
            // 
            // timeDateTimePicker
            // 
            this.timeDateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.timeDateTimePicker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.timeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeDateTimePicker.Location = new System.Drawing.Point(104, 148);
            this.timeDateTimePicker.Name = "timeDateTimePicker";
            this.timeDateTimePicker.ShowUpDown = true;
            this.timeDateTimePicker.Size = new System.Drawing.Size(118, 22);
            this.timeDateTimePicker.TabIndex = 50;
            this.timeDateTimePicker.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(240, 142);
            this.imageList.Images.Clear();
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // pdaLabel
            // 
            this.pdaLabel.BackColor = System.Drawing.Color.Transparent;
            this.pdaLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pdaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pdaLabel.Location = new System.Drawing.Point(131, 289);
            this.pdaLabel.Name = "pdaLabel";
            this.pdaLabel.Size = new System.Drawing.Size(50, 14);
            this.pdaLabel.Text = "PDA#90";
            this.pdaLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // wlanPictureBox
            // 
            this.wlanPictureBox.BackColor = System.Drawing.Color.RoyalBlue;
            this.wlanPictureBox.Location = new System.Drawing.Point(178, 94);
            this.wlanPictureBox.Name = "wlanPictureBox";
            this.wlanPictureBox.Size = new System.Drawing.Size(20, 8);
            // 
            // wlanBPictureBox
            // 
            this.wlanBPictureBox.Location = new System.Drawing.Point(177, 93);
            this.wlanBPictureBox.Name = "wlanBPictureBox";
            this.wlanBPictureBox.Size = new System.Drawing.Size(30, 10);
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("batteryPictureBox.Image")));
            this.batteryPictureBox.Location = new System.Drawing.Point(158, 93);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // batteryBPictureBox
            // 
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.batteryBPictureBox.Location = new System.Drawing.Point(158, 93);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // networkComboBox
            // 
            this.networkComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.networkComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.networkComboBox.Items.Add("크래들 전용");
            this.networkComboBox.Items.Add("반무선 방식");
            this.networkComboBox.Items.Add("실시간 무선");
            this.networkComboBox.Location = new System.Drawing.Point(101, 217);
            this.networkComboBox.Name = "networkComboBox";
            this.networkComboBox.Size = new System.Drawing.Size(114, 21);
            this.networkComboBox.TabIndex = 125;
            this.networkComboBox.SelectedIndexChanged += new System.EventHandler(this.networkComboBox_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.batteryPictureBox);
            this.Controls.Add(this.batteryBPictureBox);
            this.Controls.Add(this.wlanPictureBox);
            this.Controls.Add(this.wlanBPictureBox);
            this.Controls.Add(this.pdaLabel);
            this.Controls.Add(this.compNameLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.idTextBox);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.dateTimeLabel);
            this.Controls.Add(this.configurePictureBox);
            this.Controls.Add(this.networkCapLabel);
            this.Controls.Add(this.passwordCapLabel);
            this.Controls.Add(this.idCapLabel);
            this.Controls.Add(this.dateTimeCapLabel);
            this.Controls.Add(this.exitPictureBox);
            this.Controls.Add(this.loginPictureBox);
            this.Controls.Add(this.loginBottomPictureBox);
            this.Controls.Add(this.loginRightPictureBox);
            this.Controls.Add(this.loginLeftPictureBox);
            this.Controls.Add(this.loginTopPictureBox);
            this.Controls.Add(this.timeDateTimePicker);
            this.Controls.Add(this.dateDateTimePicker);
            this.Controls.Add(this.networkComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "마트PDA";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Draws the WLAN signal bar. Width is 0 when the card is absent or not associated.
        /// Otherwise it is scaled from 36 pixels by 100 + Rssi, so Rssi -40 gives 36 * 60 / 100 =
        /// 21 by integer division.
        /// </summary>
        private void OnSec1timerEvent(Object source, System.EventArgs e)
        {
            WLANNet.WLAN_STATUS sampleStatus = new WLAN_STATUS();
            Wlan.GetCurrentAPInfo(ref sampleStatus);
            // CardState is a char array, so it is turned into a string before it is compared with
            // the status texts.
            string strState = new string(sampleStatus.CardState);
            if (strState.CompareTo("NOT INSERTED") == 0 || strState.CompareTo("NOT ASSOCIATED") == 0)
            {
                wlanPictureBox.Width = 0;
            }
            else
            {
                // Any Rssi of 0 or above is clamped to the full 36-pixel width.
                if ((100 + sampleStatus.Rssi) >= 100) wlanPictureBox.Width = 36;
                else wlanPictureBox.Width = 36 * (100 + sampleStatus.Rssi) / 100;
            }
        }

        /// <summary>
        /// Updates the clock label and battery bar. The battery bar scales 16 pixels by percent, so
        /// 75% gives 16 * 75 / 100 = 12, and 100% or more is clamped to 16. MainForm_Activated
        /// calls it directly with null arguments so the display is current before the first tick.
        /// </summary>
        private void OnSec60timerEvent(Object source, System.EventArgs e)
        {
            dateTimeLabel.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");

            int batteryLifePercent = 0;

            ScannerNet.SCAN_DEVICE_TYPE deviceType = m_Scanner.GetDeviceType();

            // Imager-type devices read battery level through basicModul.BatteryStatus, parsed with
            // a fallback of 0. Other devices use SystemNet's battery percentage.
            if (deviceType == ScannerNet.SCAN_DEVICE_TYPE.SCAN_DEVICETYPE_IMAGER)
            {
                // Imager라면...
                batteryLifePercent = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            }
            else
            {
                SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
                batteryLifePercent = systemNet.GetBatteryLifePercent();
            }

            if (batteryLifePercent >= 100) batteryPictureBox.Width = 16;
            else batteryPictureBox.Width = 16 * batteryLifePercent / 100;
        }

        /// <summary>
        /// The startup sequence runs in a fixed order. Update files are moved first so the replaced
        /// files are in place. The configuration is read next, because setMainImage, setDevice,
        /// setNmStore and the focus logic all depend on StaticClass values set here.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            FullScreen.StartFullScreen(this);

            // 서버에서 PDA도 업데이트가 가능하도록 하는 폴더(Update02)의 파일로 Update
            DirectoryInfo directoryInfo02 = new DirectoryInfo(StaticClass.currentPath + "\\Update02\\");
            // Each file in the Update02 subfolder replaces the same-named file in the application
            // folder. The target is deleted first because FileInfo.MoveTo fails when the
            // destination exists.
            if (directoryInfo02.Exists)
            {
                FileInfo[] files = directoryInfo02.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    string fromUrl = files[i].FullName;
                    string toUrl = StaticClass.currentPath + "\\" + files[i].Name;

                    FileInfo fileInfoFrom = new FileInfo(fromUrl);
                    if (fileInfoFrom.Exists)
                    {
                        FileInfo fileInfoTo = new FileInfo(toUrl);
                        fileInfoTo.Delete();
                        fileInfoFrom.MoveTo(toUrl);
                    }
                }
            }

            // 설정정보 읽기
            StaticClass.cdStore = basicModul.ConfigureXmlRead("CD_STORE");
            StaticClass.nmStore = basicModul.ConfigureXmlRead("NM_STORE");
            StaticClass.pdaNo = basicModul.ConfigureXmlRead("POS_NO");
            // STORAGE "0" puts the file DB on internal flash; any other value puts it on the
            // storage card path.
            if (basicModul.ConfigureXmlRead("STORAGE") == "0") StaticClass.fileDBPath = "\\Flash Disk\\DB\\";
            else StaticClass.fileDBPath = "\\SDMMC 저장소 카드\\DB\\";
            StaticClass.network = basicModul.ConfigureXmlRead("NETWORK");
            // PDA_GUBUN defaults to 1 when missing or not numeric. It picks the header image and,
            // for values 2 and 3, turns on the store-authority check in login.
            StaticClass.pdaGubun = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_GUBUN"), 1);

            // PDA구분에 따라 상단 이미지 설정
            setMainImage();

            // 로그인정보 읽기
            idTextBox.Text = basicModul.ConfigureXmlRead("ID");

            // 바탕 화면에 바로가기('MartPDA.lnk' 또는 '유통PDA.lnk')가 없으면 'MartPDA.lnk'를 복사
            try
            {
                // Checks for either desktop shortcut name. The bundled MartPDA.lnk is copied to
                // the desktop only when neither exists and the bundled file is present. Any file
                // error is swallowed so startup continues.
                FileInfo fileInfoOld1 = new FileInfo("\\Windows\\바탕 화면\\MartPDA.lnk");
                if (!fileInfoOld1.Exists) fileInfoOld1 = new FileInfo("\\Windows\\바탕 화면\\유통PDA.lnk");

                FileInfo fileInfoNew = new FileInfo(StaticClass.currentPath + "\\MartPDA.lnk");
                if (!fileInfoOld1.Exists && fileInfoNew.Exists) fileInfoNew.CopyTo("\\Windows\\바탕 화면\\MartPDA.lnk", true);
            }
            catch { }

            setDevice();

            string fileName_M3 = "\\Flash Disk\\Startup\\M3.ini";

            string LEFT_SIDE_KEY_FKeyTray = basicModul.IniRead("[LEFT_SIDE_KEY]", "FKeyTray", fileName_M3);
            string M3GREEN_LEFT_SIDE_KEY_FKeyTray = basicModul.IniRead("[M3GREEN_LEFT_SIDE_KEY]", "FKeyTray", fileName_M3);
            string RESTORE_Install = basicModul.IniRead("[RESTORE]", "Install", fileName_M3);
            string RESTORE_Reset = basicModul.IniRead("[RESTORE]", "Reset", fileName_M3);

            // The INI is rewritten when either side-key FKeyTray entry is set to anything but
            // empty or "0", or when either RESTORE entry is not "1". After writing the expected
            // values it shows a notice and reboots, so nothing below runs in that case.
            if ((LEFT_SIDE_KEY_FKeyTray != "" && LEFT_SIDE_KEY_FKeyTray != "0") || (M3GREEN_LEFT_SIDE_KEY_FKeyTray != "" && M3GREEN_LEFT_SIDE_KEY_FKeyTray != "0") || RESTORE_Install != "1" || RESTORE_Reset != "1")
            {
                basicModul.IniWrite("[LEFT_SIDE_KEY]", "FKeyTray", "0", fileName_M3);
                basicModul.IniWrite("[LEFT_SIDE_KEY]", "LSideDown", "4", fileName_M3);
                basicModul.IniWrite("[LEFT_SIDE_KEY]", "LSideUp", "4", fileName_M3);

                basicModul.IniWrite("[M3GREEN_LEFT_SIDE_KEY]", "FKeyTray", "0", fileName_M3);
                basicModul.IniWrite("[M3GREEN_LEFT_SIDE_KEY]", "LSideDown", "4", fileName_M3);
                basicModul.IniWrite("[M3GREEN_LEFT_SIDE_KEY]", "LSideUp", "4", fileName_M3);

                basicModul.IniWrite("[RESTORE]", "Install", "1", fileName_M3);
                basicModul.IniWrite("[RESTORE]", "Reset", "1", fileName_M3);

                MessageBox.Show("PDA환경(M3.ini)을 \'MartPDA\'에 맞게 수정하였습니다.\n\n[OK]단추를 누르면 재부팅합니다.", "초기설정");

                basicModul.Reboot();
            }

            // 매장명 가져오기
            setNmStore();

            setCertify();

            // Focus goes to the ID box when no ID was saved. Otherwise it goes to the date picker
            // when Activated has shown it, and to the password box when it has not.
            if (idTextBox.Text == "")
            {
                idTextBox.Focus();
                idTextBox.SelectAll();
            }
            else
            {
                if (dateDateTimePicker.Visible) 
                {
                    dateDateTimePicker.Focus();
                }
                else
                {
                    passwordTextBox.Focus();
                    passwordTextBox.SelectAll();
                }
            }
        }

        /// <summary>
        /// Writes idle and suspend timeouts under HKLM and backlight timeouts under HKCU from two
        /// configuration indexes. The keys are created when missing. Each value is stored as a
        /// DWord from its decimal string.
        /// </summary>
        private void setDevice()
        {
            // Registry Keys
            string reg_Key = "";
            string reg_Name = "";
            string reg_Value = "";

            // 파워관리
            reg_Key = "System\\CurrentControlSet\\Control\\Power\\Timeouts";
            RegistryKey reg;
            // PDA_POWER index 0 to 5 maps to 60, 120, 300, 600, 1800 or 0 seconds. It defaults to
            // 3, which gives 600, and the same value is written to all six battery and AC entries.
            int pocketLogonPowerCheck = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_POWER"), 3);
            if (pocketLogonPowerCheck == 0) reg_Value = "60";
            else if (pocketLogonPowerCheck == 1) reg_Value = "120";
            else if (pocketLogonPowerCheck == 2) reg_Value = "300";
            else if (pocketLogonPowerCheck == 3) reg_Value = "600";
            else if (pocketLogonPowerCheck == 4) reg_Value = "1800";
            else if (pocketLogonPowerCheck == 5) reg_Value = "0";

            reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(reg_Key, true);
            if (reg == null) reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(reg_Key);
            reg_Name = "BattUserIdle";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "BattSystemIdle";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "BattSuspend";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "ACUserIdle";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "ACSystemIdle";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "ACSuspend";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg.Close();

            // 백라이트 관리
            reg_Key = "ControlPanel\\BackLight";
            // PDA_LIGHT index 0 to 5 maps to 15, 30, 60, 120, 300 or -1 seconds, and it defaults
            // to 4, which gives 300.
            int backLightCheck = basicModul.ToInt(basicModul.ConfigureXmlRead("PDA_LIGHT"), 4);
            if (backLightCheck == 0) reg_Value = "15";
            else if (backLightCheck == 1) reg_Value = "30";
            else if (backLightCheck == 2) reg_Value = "60";
            else if (backLightCheck == 3) reg_Value = "120";
            else if (backLightCheck == 4) reg_Value = "300";
            else if (backLightCheck == 5) reg_Value = "-1";

            reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(reg_Key, true);
            if (reg == null) reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(reg_Key);

            ScannerNet.Scanner scanner = new ScannerNet.Scanner();
            ScannerNet.SCAN_DEVICE_TYPE deviceType = scanner.GetDeviceType();
            // On imager devices the UseBattery and UseExt flags are set to "1" for every timed
            // choice and to "0" for -1. The -1 choice is then written as 300 in the timeout
            // entries.
            if (deviceType == ScannerNet.SCAN_DEVICE_TYPE.SCAN_DEVICETYPE_IMAGER)
            {
                // Imager라면... 배터리도 DC Power처럼 관리
                string dcPower = "0";
                if (reg_Value != "-1") dcPower = "1";
                reg_Name = "UseBattery";
                reg.SetValue(reg_Name, dcPower, RegistryValueKind.DWord);
                reg_Name = "UseExt";
                reg.SetValue(reg_Name, dcPower, RegistryValueKind.DWord);
                reg_Value = reg_Value == "-1" ? "300" : reg_Value;
            }

            reg_Name = "BatteryTimeout";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "Battery Timeout";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg_Name = "ACTimeout";
            reg.SetValue(reg_Name, reg_Value, RegistryValueKind.DWord);
            reg.Close();
        }

        /// <summary>
        /// Compares the stored DEVICE_CODE with the code from common.GetCertify. On mismatch the
        /// version text is kept in Tag and replaced by a red warning. On match the text is restored
        /// from Tag when one was saved.
        /// </summary>
        private void setCertify()
        {
            string deviceCode = basicModul.ConfigureXmlRead("DEVICE_CODE");
            if (deviceCode != common.GetCertify())
            {
                versionLabel.ForeColor = Color.Red;   // 레이블의 전경색을 빨간색으로
                versionLabel.Tag = versionLabel.Text;
                versionLabel.Text = "인증안됨!!";
            }
            else
            {
                versionLabel.ForeColor = Color.Silver;
                if (versionLabel.Tag != null) versionLabel.Text = versionLabel.Tag.ToString();
            }
        }

        /// <summary>
        /// Leaves the full-screen mode entered in MainForm_Load before the form closes.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FullScreen.StopFullScreen(this);
        }

        private void exitPictureBox_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void idTextBox_LostFocus(object sender, EventArgs e)
        {
            // Left-pads the employee number with zeros to six digits, so "42" becomes "000042".
            idTextBox.Text = idTextBox.Text.PadLeft(6, '0');
        }

        private void dateDateTimePicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) timeDateTimePicker.Focus();
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises networkComboBox_SelectedIndexChanged when the index
            // changes, which also updates StaticClass.network and the WLAN indicator. A missing or
            // non-numeric NETWORK value goes through ToInt's default.
            networkComboBox.SelectedIndex = basicModul.ToInt(basicModul.ConfigureXmlRead("NETWORK"));

            string loginOption = basicModul.ToSubstring(basicModul.ConfigureXmlRead("LOGIN_OPTION"), 0, 1);
            // Only a LOGIN_OPTION whose first character is "1" lets the user change the network
            // mode here.
            bool netChange = (loginOption == "1") ? true : false;
            networkComboBox.Enabled = netChange;

            // Timer 시작
            sec60timer.Enabled = true;
            sec1timer.Enabled = true;

            OnSec60timerEvent(null, null);

            // In the offline modes a clock reading of 2010-01-01 or earlier, for example 20091231,
            // shows the date and time pickers so the user can enter the real time. saveDateTime
            // applies that time at login or configuration.
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                if (basicModul.ToInt(System.DateTime.Now.ToString("yyyyMMdd")) <= 20100101)
                {
                    // 날짜를 선택할 수 있는(달력이 있는) 콤보박스
                    dateDateTimePicker.Value = System.DateTime.Now;
                    dateDateTimePicker.Visible = true;
                    dateDateTimePicker.BringToFront();

                    // 시간을 선택할 수 있는(밑에 버튼이 있는) 콤보박스
                    timeDateTimePicker.Value = System.DateTime.Now;
                    timeDateTimePicker.Visible = true;
                    timeDateTimePicker.BringToFront();
                }
                else
                {
                    dateDateTimePicker.Visible = false;
                    timeDateTimePicker.Visible = false;
                }
            }
        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Timer Event 중지
            sec60timer.Enabled = false;
            sec1timer.Enabled = false;
        }

        private void idTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                passwordTextBox.Focus();
                passwordTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Both text boxes pass each keypress through basicModul.OnlyNumber, which receives the
        /// event arguments.
        /// </summary>
        private void idTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.OnlyNumber(e);
        }

        private void passwordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) login();
        }

        private void passwordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.OnlyNumber(e);
        }

        private void loginPictureBox_Click(object sender, EventArgs e)
        {
            login();
        }

        /// <summary>
        /// Logs in step by step and returns early with a message on any failed check. Only after
        /// every check passes are the session values stored in StaticClass, the ID saved and
        /// MenuForm shown modally. The password box is cleared when MenuForm closes.
        /// </summary>
        private void login()
        {
            // Refuses to run when the current path does not contain "flash disk" in any letter
            // case.
            if (StaticClass.currentPath.ToLower().IndexOf("flash disk") < 0)
            {
                basicModul.MsgBox("설치위치가 \'Flash Disk\'가 아니면 사용하실 수 없습니다.\n\n현위치 : " + StaticClass.currentPath, "설치위치");
                return;
            }

            // DoEvents lets the wait cursor appear before the slower file and network work below.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            // DB 저장폴더가 없으면 만든다
            DirectoryInfo directoryInfo = new DirectoryInfo(StaticClass.fileDBPath);
            if (!directoryInfo.Exists) directoryInfo.Create();

            // Modes "1" and "2" need the WLAN powered, and mode "0" powers it off. A failure only
            // shows a message and login goes on.
            try
            {
                // 유무선 네트워크 사용
                if (StaticClass.network == "1" || StaticClass.network == "2")
                {
                    // 현재 전원상태가 꺼져 있으면 켠다.
                    if (!Wlan.GetPowerStatus())
                    {
                        Wlan.PowerOn();
                    }
                }
                else if (StaticClass.network == "0")
                {
                    // 현재 전원상태가 켜져 있으면 끈다.
                    if (Wlan.GetPowerStatus())
                    {
                        Wlan.PowerOff();
                    }
                }
            }
            catch
            {
                basicModul.MsgBox("무선랜(WLAN)을 설정에 실패하였습니다.");
            }

            // The clock is applied before the certification and DB checks. Its returned message is
            // not used here.
            saveDateTime();

            // 인증받은 기기인지 체크
            string deviceCode = basicModul.ConfigureXmlRead("DEVICE_CODE");
            // An uncertified device may go on in modes "0" and "1" if the user chooses Yes; No is
            // the default button. In mode "2" login is refused.
            if (deviceCode != common.GetCertify())
            {
                Cursor.Current = Cursors.Default;

                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    DialogResult dialogResult = MessageBox.Show("인증되지 않은 PDA입니다.\n사용에 제약이 있습니다.\n관리자에게 문의하십시오.\n\n계속 진행하시겠습니까?", "인증안됨", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    Application.DoEvents();
                    if (dialogResult == DialogResult.No) return;
                }
                else if (StaticClass.network == "2")
                {
                    basicModul.MsgBox("인증되지 않은 PDA입니다.\n\n관리자에게 문의하십시오.");
                    return;
                }
            }

            // 사원정보 가져오기
            string id = idTextBox.Text;                                         // 아이디
            string password = passwordTextBox.Text;                             // 비밀번호

            // The configuration password skips every employee, store and password check and the
            // store conf lookup. It still sets the session values below and opens MenuForm with
            // the ID as typed.
            if (password != "4171")                                              // 환경설정용 비밀번호인 "4171"로 로그인하면 체크 안함
            {
                if (id == "")
                {
                    basicModul.MsgBox("사원번호를 입력하세요.");
                    idTextBox.Focus();
                    idTextBox.SelectAll();
                    return;
                }

                if (password == "")
                {
                    basicModul.MsgBox("비밀번호를 입력하세요.");
                    passwordTextBox.Focus();
                    passwordTextBox.SelectAll();
                    return;
                }

                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    // In file-DB modes an empty returnCode means the employee was not found. Any
                    // code other than "0000" shows the record's error message.
                    FileDB_MS_SAWON_Search dataset = new FileDB_MS_SAWON_Search(id);
                    if (dataset.returnCode == "")
                    {
                        basicModul.MsgBox("사원번호가 없습니다.");
                        idTextBox.Focus();
                        idTextBox.SelectAll();
                        return;
                    }
                    else if (dataset.returnCode != "0000")
                    {
                        basicModul.MsgBox(dataset.errorMessage);
                        return;
                    }

                    // The employee's store code must equal the one configured on this device.
                    if (dataset.cdStore != StaticClass.cdStore)
                    {
                        basicModul.MsgBox("PDA와 미들웨어의 매장코드 설정이 다릅니다.\n\nPDA : " + StaticClass.cdStore + "\n미들웨어 : " + dataset.cdStore);
                        return;
                    }

                    // PDA use is allowed only when the character at index 9 of empWork is 4, 5, 6
                    // or 7. A missing or non-numeric character becomes 0 and is rejected.
                    switch (basicModul.ToInt(basicModul.ToSubstring(dataset.empWork, 9, 1), 0))
                    {
                        case 4: break; // PDA입력완(1)
                        case 5: break; // PDA확정완(1)
                        case 6: break; // POS 확정완(2)
                        case 7: break; // POS 전송완(4)
                        default:
                            basicModul.MsgBox("PDA사용권한이 없습니다.\n\n사원명 : [" + dataset.cdSawon + "]" + dataset.nmSawon);
                            return;
                    }

                    {
                        string noPassword = dataset.noPassword;
                        // The stored password is decrypted with basicModul.Decrypt and compared
                        // with the typed text as plain strings.
                        string noPassword2 = basicModul.Decrypt(noPassword, 2843);

                        if (password != noPassword2)
                        {
                            basicModul.MsgBox("비밀번호가 일치하지 않습니다.");
                            passwordTextBox.Focus();
                            passwordTextBox.SelectAll();
                            return;
                        }
                    }

                    StaticClass.loginName = dataset.nmSawon;
                    StaticClass.empWork = dataset.empWork;
                    StaticClass.inputGoodsGrade = dataset.inputGoodsGrade;

                    // For PDA_GUBUN 2 or 3 the file-DB branch requires ynAuthority to be exactly
                    // "Y".
                    if ((StaticClass.pdaGubun == 2 || StaticClass.pdaGubun == 3) && dataset.ynAuthority != "Y")
                    {
                        basicModul.MsgBox("매장권한이 없는 사용자입니다.\n\n매장 : " + StaticClass.nmStore);
                        passwordTextBox.Focus();
                        passwordTextBox.SelectAll();
                        return;
                    }
                }
                else if (StaticClass.network == "2")
                {
                    // In online mode the employee lookup's result string is shown as the error
                    // when it is not "0000". The rows are read from onlineDB.dataTable, and only
                    // the first row is used.
                    string MsSawon = onlineDB.MsSawon(StaticClass.pdaGubun.ToString(), id);
                    if (MsSawon != "0000")
                    {
                        basicModul.MsgBox(MsSawon);
                        return;
                    }

                    DataTable dtSawon = onlineDB.dataTable;
                    if (dtSawon.Rows.Count <= 0)
                    {
                        basicModul.MsgBox("사원번호가 없습니다.");
                        idTextBox.Focus();
                        idTextBox.SelectAll();
                        return;
                    }

                    if (dtSawon.Rows[0]["cdStore"].ToString() != StaticClass.cdStore)
                    {
                        basicModul.MsgBox("매장코드(CD_STORE)가 PDA와 미들웨어가 다릅니다.\n\nPDA : " + StaticClass.cdStore + "\n미들웨어 : " + dtSawon.Rows[0]["cdStore"].ToString());
                        return;
                    }

                    switch (basicModul.ToInt(basicModul.ToSubstring(dtSawon.Rows[0]["empWork"].ToString(), 9, 1), 0))
                    {
                        case 4: break; // PDA입력완(1)
                        case 5: break; // PDA확정완(1)
                        case 6: break; // POS 확정완(2)
                        case 7: break; // POS 전송완(4)
                        default:
                            basicModul.MsgBox("PDA사용권한이 없습니다.\n\n사원명 : [" + dtSawon.Rows[0]["cdSawon"].ToString() + "]" + dtSawon.Rows[0]["nmSawon"].ToString());
                            return;
                    }

                    {
                        string noPassword = dtSawon.Rows[0]["noPassword"].ToString();
                        string noPassword2 = basicModul.Decrypt(noPassword, 2843);

                        if (password != noPassword2)
                        {
                            basicModul.MsgBox("비밀번호가 일치하지 않습니다.");
                            passwordTextBox.Focus();
                            passwordTextBox.SelectAll();
                            return;
                        }
                    }

                    StaticClass.loginName = dtSawon.Rows[0]["nmSawon"].ToString();
                    StaticClass.empWork = dtSawon.Rows[0]["empWork"].ToString();
                    StaticClass.inputGoodsGrade = dtSawon.Rows[0]["inputGoodsGrade"].ToString();

                    // The online branch rejects only an empty ynAuthority value, unlike the exact
                    // "Y" test in the file-DB branch.
                    if ((StaticClass.pdaGubun == 2 || StaticClass.pdaGubun == 3) && dtSawon.Rows[0]["ynAuthority"].ToString() == "")
                    {
                        basicModul.MsgBox("매장권한이 없는 사용자입니다.\n\n매장 : " + StaticClass.nmStore);
                        passwordTextBox.Focus();
                        passwordTextBox.SelectAll();
                        return;
                    }
                }

                // Loads the store table from the file DB or the online service to find this
                // store's conf value. When no row matches, StaticClass.conf keeps its previous
                // value.
                DataTable dtStore = new DataTable();

                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    FileDB_MS_STORE_DataSet dataset = new FileDB_MS_STORE_DataSet();
                    if (dataset.returnCode != "0000")
                    {
                        basicModul.MsgBox("매장정보의 conf변수를 읽어오지 못했습니다");
                        return;
                    }
                    dtStore = dataset.dataSet.Tables["listDataTable"];
                }
                else if (StaticClass.network == "2")
                {
                    string MsStore = onlineDB.MsStore();
                    if (MsStore != "0000")
                    {
                        basicModul.MsgBox(MsStore);
                        return;
                    }

                    dtStore = onlineDB.dataTable;
                    if (dtStore.Rows.Count <= 0)
                    {
                        basicModul.MsgBox("매장정보가 없습니다.");
                        return;
                    }
                }

                // The filter is built as text, so store code 001 gives cdStore = '001'.
                DataRow[] drStore = dtStore.Select("cdStore = '" + StaticClass.cdStore + "'");
                if (drStore.Length > 0) StaticClass.conf = drStore[0]["conf"].ToString();
            }

            StaticClass.id = id;
            StaticClass.password = password;
            // Session options come from the configuration, each with its own fallback when the
            // value is missing or not numeric; for example ALERT_QTY falls back to 1000.
            StaticClass.alertQty = basicModul.ToInt(basicModul.ConfigureXmlRead("ALERT_QTY"), 1000);
            StaticClass.intervalDayFull = basicModul.ToInt(basicModul.ConfigureXmlRead("INTERVAL_DAY_FULL"), 1);
            StaticClass.orderBuyGoodsAdd = basicModul.ToInt(basicModul.ConfigureXmlRead("ORDER_BUY_GOODS_ADD"), 0);
            StaticClass.saleGoodsDup = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_GOODS_DUP"), 1);
            StaticClass.saleSign = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_SIGN"), 0);
            StaticClass.saleModify = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_BILL_MODIFY"), 0);
            StaticClass.saleMember = basicModul.ToInt(basicModul.ConfigureXmlRead("SALE_MEMBER"), 1);
            StaticClass.zeroAllow = basicModul.ToInt(basicModul.ConfigureXmlRead("ZERO_ALLOW"), 1);
            StaticClass.upcAEAN13Bool = (basicModul.ToSubstring(basicModul.ConfigureXmlRead("SCANNER_UPCAEAN13"), 0, 1) == "1") ? true : false;

            // Saving the ID lets MainForm_Load fill it in on the next start.
            basicModul.ConfigureXmlWrite("ID", id);

            Cursor.Current = Cursors.Default;

            MenuForm menuForm = new MenuForm();
            menuForm.ShowDialog();

            // 비밀번호 초기화
            passwordTextBox.Text = "";
        }

        /// <summary>
        /// In offline modes, when the date picker holds a date after 2010-01-01 and is visible, it
        /// combines the picker date and time into yyyyMMddHHmmss and sets the system clock. It then
        /// hides the pickers and resets them to now. In mode "2" it queries the server time.
        /// Callers ignore the returned string.
        /// </summary>
        private string saveDateTime()
        {
            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                // 선택된 날짜가 2010년01월01일 이하이면 => 잘못된 날짜이므로 시스템 날짜를 변경하지 않음
                if (basicModul.ToInt(dateDateTimePicker.Value.ToString("yyyyMMdd")) <= 20100101) return "시스템 날짜 변경!!\n\n" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                if (dateDateTimePicker.Visible)
                {
                    string setDateTime = dateDateTimePicker.Value.ToString("yyyyMMdd") + timeDateTimePicker.Value.ToString("HHmmss");
                    basicModul.SetDateTime(setDateTime);

                    dateDateTimePicker.Visible = false;
                    dateDateTimePicker.Value = System.DateTime.Now;
                    timeDateTimePicker.Visible = false;
                    timeDateTimePicker.Value = System.DateTime.Now;
                }
            }
            else if (StaticClass.network == "2")
            {
                string serverDateTime = onlineDB.ServerDateTime();
                if (serverDateTime != "") return "네트워크 연결실패!";
            }

            return "";
        }

        /// <summary>
        /// Opens ConfigureForm only when the configuration password has been typed. Afterwards it
        /// reapplies store name, registry timeouts, certification and header image, because the
        /// configuration may have changed.
        /// </summary>
        private void configurePictureBox_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            saveDateTime();

            string id = idTextBox.Text;                                            // 아이디
            string password = passwordTextBox.Text;                                // 비밀번호

            if (password != "4171")
            {
                basicModul.MsgBox("환경설정용 비밀번호를 입력하세요.");
                passwordTextBox.Focus();
                passwordTextBox.SelectAll();
            }
            else
            {
                Cursor.Current = Cursors.Default;

                ConfigureForm configureForm = new ConfigureForm();
                configureForm.version = versionLabel.Text;
                configureForm.ShowDialog();

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                setNmStore();

                setDevice();

                setCertify();

                // PDA구분에 따라 상단 이미지 설정
                setMainImage();

                // 비밀번호 초기화
                passwordTextBox.Text = "";

                Cursor.Current = Cursors.Default;

                // ConfigureForm can ask for the app to close through mainFormCloseBool.
                if (configureForm.mainFormCloseBool) Close();
            }
        }

        /// <summary>
        /// Index 0 of imageList is used for PDA_GUBUN 1 and index 1 for every other value.
        /// </summary>
        private void setMainImage()
        {
            if (StaticClass.pdaGubun == 1) loginTopPictureBox.Image = imageList.Images[0];
            else loginTopPictureBox.Image = imageList.Images[1];
        }

        /// <summary>
        /// Looks up this store's name in the same store table that login uses and updates the store
        /// and device labels. Any failed read or missing row returns silently and leaves the labels
        /// unchanged.
        /// </summary>
        private void setNmStore()
        {
            DataTable dtStore = new DataTable();

            if (StaticClass.network == "0" || StaticClass.network == "1")
            {
                FileDB_MS_STORE_DataSet dataset = new FileDB_MS_STORE_DataSet();
                if (dataset.returnCode != "0000") return;
                dtStore = dataset.dataSet.Tables["listDataTable"];
            }
            else if (StaticClass.network == "2")
            {
                string MsStore = onlineDB.MsStore();
                if (MsStore != "0000") return;

                dtStore = onlineDB.dataTable;
                if (dtStore.Rows.Count <= 0) return;
            }

            DataRow[] drStore = dtStore.Select("cdStore = '" + StaticClass.cdStore + "'");
            if (drStore.Length > 0)
            {
                StaticClass.nmStore = drStore[0]["nmStore"].ToString();
                compNameLabel.Text = StaticClass.nmStore;
                pdaLabel.Text = "PDA#" + StaticClass.pdaNo;
            }
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the chosen network mode to the configuration and applies it at once. The combo box
        /// order makes index 0, 1 and 2 the same as the "0", "1" and "2" modes tested elsewhere.
        /// </summary>
        private void networkComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            basicModul.ConfigureXmlWrite("NETWORK", networkComboBox.SelectedIndex.ToString());
            StaticClass.network = networkComboBox.SelectedIndex.ToString();
            if (StaticClass.network == "0")
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }
            else
            {
                wlanPictureBox.Visible = true;
                wlanBPictureBox.Visible = true;
            }
        }
    }
}
