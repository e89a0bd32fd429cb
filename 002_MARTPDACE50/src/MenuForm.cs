/*
 * Runs the main menu of a 240 by 320 handheld form that drives a barcode scanner and shows Wi-Fi
 * and battery bars. Six top-level picture buttons, or digit keys 1 to 6, store a choice in
 * subMenuGubun, and subMenuShow swaps the main panel for one of six sub-panels placed at the same
 * spot. Each sub-panel entry opens a modal form, some only after a permission check on
 * StaticClass.empWork, and every form that opens returns the screen to the main panel when it
 * closes. The scanner is opened in the constructor, configured on Load and closed on Closing. Two
 * timers redraw the status bars only while this form is active.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using ScannerNet;
using WLANNet;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Summary description for MenuForm.
    /// </summary>
    public class MenuForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label pdaNoLabel;
        private System.Windows.Forms.PictureBox menu6PictureBox;
        private System.Windows.Forms.PictureBox menu5PictureBox;
        private System.Windows.Forms.PictureBox menu4PictureBox;
        private System.Windows.Forms.PictureBox menu3PictureBox;
        private System.Windows.Forms.PictureBox menu2PictureBox;
        private System.Windows.Forms.PictureBox menu1PictureBox;
        private System.Windows.Forms.PictureBox menuButtomLogoutPictureBox;
        private System.Windows.Forms.PictureBox menuButtomLeftPictureBox;
        private System.Windows.Forms.PictureBox menuTopPictureBox;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel buyPanel;
        private System.Windows.Forms.PictureBox previousPictureBox;
        private System.Windows.Forms.PictureBox notOrderBuyPictureBox;
        private System.Windows.Forms.Panel orderPanel;
        private System.Windows.Forms.PictureBox orderPictureBox;
        private System.Windows.Forms.Panel transPanel;
        private System.Windows.Forms.PictureBox statisticsPictureBox;
        private System.Windows.Forms.Panel unitamtPanel;
        private System.Windows.Forms.PictureBox boxGoodsPictureBox;
        private System.Windows.Forms.PictureBox unitamtPictureBox;
        private System.Windows.Forms.Panel silsaPanel;
        private System.Windows.Forms.PictureBox silsaPictureBox;
        private System.Windows.Forms.PictureBox inputGoodsPictureBox;
        private System.Windows.Forms.Panel etcPanel;
        private System.Windows.Forms.PictureBox barcodePictureBox;
        private System.Windows.Forms.PictureBox spcPictureBox;
        private System.Windows.Forms.PictureBox spcOkPictureBox;
        private System.Windows.Forms.PictureBox salePictureBox;
        private System.Windows.Forms.PictureBox transDataPictureBox;
        private System.Windows.Forms.PictureBox quickReportPictureBox;
        private System.Windows.Forms.PictureBox transRequestPictureBox;
        private System.Windows.Forms.PictureBox wlanPictureBox;
        private System.Windows.Forms.PictureBox wlanBPictureBox;
        private System.Windows.Forms.PictureBox batteryPictureBox;
        private System.Windows.Forms.PictureBox batteryBPictureBox;

        /// <summary>
        /// Owned by this form: opened in the constructor, set up by ScannerSetting on Load, and
        /// released in MenuForm_Closing, so ScannerSetting must not run before Open.
        /// </summary>
        private ScannerNet.Scanner m_Scanner;
        private System.ComponentModel.IContainer components = null;
        private BasicModul basicModul = new BasicModul();
        private Common common = new Common();
        /// <summary>
        /// Starts at 0 so no panel is selected; 1 to 6 map to the order, buy, unitamt, silsa, etc
        /// and trans panels, and the value must still hold the opening choice when
        /// subMenuShow(false) hides that panel.
        /// </summary>
        private int subMenuGubun = 0;
        private WLANNet.WLANNet Wlan = new WLANNet.WLANNet();
        private System.Windows.Forms.Timer sec1timer;
        private System.Windows.Forms.Timer sec60timer;

        public MenuForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_Scanner = new ScannerNet.Scanner();
         	m_Scanner.Open();
            
            // When StaticClass.network is "0" the signal bar and its frame are hidden; the
            // 1-second timer still runs and resizes the hidden bar.
            if(StaticClass.network == "0")
            {
                wlanPictureBox.Visible = false;
                wlanBPictureBox.Visible = false;
            }

            // Both timers are also switched by MenuForm_Activated and MenuForm_Deactivate, so they
            // pause while a modal form covers this one.
            sec1timer = new System.Windows.Forms.Timer();
            sec1timer.Tick += new EventHandler(OnSec1timerEvent);
            sec1timer.Interval = 1000;
            sec1timer.Enabled = true;

            sec60timer = new System.Windows.Forms.Timer();
            sec60timer.Tick += new EventHandler(OnSec60timerEvent);
            sec60timer.Interval = 60000;
            sec60timer.Enabled = true;

        }

        /// <summary>
        /// Sizes the blue Wi-Fi bar from the access point reading once a second: width 0 when the
        /// card state text is exactly "NOT INSERTED" or "NOT ASSOCIATED", otherwise 36 scaled by
        /// 100 + Rssi. Example: Rssi -40 gives 36 * 60 / 100 = 21 pixels with integer division;
        /// Rssi 0 or above gives the full 36.
        /// </summary>
        private  void OnSec1timerEvent(Object source, EventArgs e)
        { 
			WLAN_STATUS status = new WLAN_STATUS();
            
            Wlan.GetCurrentAPInfo(ref status);

            // CardState is a char array, so it becomes a string before the exact text comparisons
            // below.
            String cardState = new String(status.CardState);
        
            if(cardState.CompareTo("NOT INSERTED")==0 || cardState.CompareTo("NOT ASSOCIATED")==0)
                wlanPictureBox.Width  = 0;
            else
            {
                if((100 + status.Rssi) >= 100)
                    wlanPictureBox.Width  = 36;
                else
                    wlanPictureBox.Width = 36 * (100 + status.Rssi) / 100;
            }	
        }



        /// <summary>
        /// Reads the battery percentage once a minute and shrinks the battery image over its grey
        /// backing. Example: 75 percent gives 16 * 75 / 100 = 12 pixels; 100 or more is capped at
        /// the full 16.
        /// </summary>
        private void OnSec60timerEvent(Object source, EventArgs e)
        {	
            int bat = 0;
            
            ScannerNet.SCAN_DEVICE_TYPE devType = m_Scanner.GetDeviceType();
            
            // Only the SD_950 device type reads the level through BasicModul, converting its text
            // with ToInt and 0 as the second argument; other device types ask SystemNet for the
            // percentage.
            if(devType == ScannerNet.SCAN_DEVICE_TYPE.SD_950)
            {			
                bat = basicModul.ToInt(basicModul.BatteryStatus(), 0);
            }
            else 
            {
                SystemNet.SystemNet m3SystemNet = new SystemNet.SystemNet();
                bat = m3SystemNet.GetBatteryLifePercent();
            }

            if(bat >= 100)
                batteryPictureBox.Width = 16;
            else
                batteryPictureBox.Width = 16 * bat / 100;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases designer components only on an explicit dispose; the scanner is closed
            // separately in MenuForm_Closing.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The first control added to a Controls collection is drawn on top, so batteryPictureBox
        /// covers batteryBPictureBox and wlanPictureBox covers wlanBPictureBox, which lets the
        /// timers show a level just by changing Width. The seven sub-panels and mainPanel share
        /// location (0, 56) and size 240 by 238, and previousPictureBox sits in the same
        /// bottom-right slot as the logout button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuForm));
            this.pdaNoLabel = new System.Windows.Forms.Label();
            this.menu6PictureBox = new System.Windows.Forms.PictureBox();
            this.menu5PictureBox = new System.Windows.Forms.PictureBox();
            this.menu4PictureBox = new System.Windows.Forms.PictureBox();
            this.menu3PictureBox = new System.Windows.Forms.PictureBox();
            this.menu2PictureBox = new System.Windows.Forms.PictureBox();
            this.menu1PictureBox = new System.Windows.Forms.PictureBox();
            this.menuButtomLogoutPictureBox = new System.Windows.Forms.PictureBox();
            this.menuButtomLeftPictureBox = new System.Windows.Forms.PictureBox();
            this.menuTopPictureBox = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.previousPictureBox = new System.Windows.Forms.PictureBox();
            this.buyPanel = new System.Windows.Forms.Panel();
            this.notOrderBuyPictureBox = new System.Windows.Forms.PictureBox();
            this.orderPanel = new System.Windows.Forms.Panel();
            this.transRequestPictureBox = new System.Windows.Forms.PictureBox();
            this.orderPictureBox = new System.Windows.Forms.PictureBox();
            this.transPanel = new System.Windows.Forms.Panel();
            this.transDataPictureBox = new System.Windows.Forms.PictureBox();
            this.statisticsPictureBox = new System.Windows.Forms.PictureBox();
            this.unitamtPanel = new System.Windows.Forms.Panel();
            this.inputGoodsPictureBox = new System.Windows.Forms.PictureBox();
            this.boxGoodsPictureBox = new System.Windows.Forms.PictureBox();
            this.unitamtPictureBox = new System.Windows.Forms.PictureBox();
            this.silsaPanel = new System.Windows.Forms.Panel();
            this.quickReportPictureBox = new System.Windows.Forms.PictureBox();
            this.salePictureBox = new System.Windows.Forms.PictureBox();
            this.silsaPictureBox = new System.Windows.Forms.PictureBox();
            this.etcPanel = new System.Windows.Forms.Panel();
            this.spcOkPictureBox = new System.Windows.Forms.PictureBox();
            this.barcodePictureBox = new System.Windows.Forms.PictureBox();
            this.spcPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanPictureBox = new System.Windows.Forms.PictureBox();
            this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
            this.mainPanel.SuspendLayout();
            this.buyPanel.SuspendLayout();
            this.orderPanel.SuspendLayout();
            this.transPanel.SuspendLayout();
            this.unitamtPanel.SuspendLayout();
            this.silsaPanel.SuspendLayout();
            this.etcPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdaNoLabel
            // 
            this.pdaNoLabel.BackColor = System.Drawing.Color.FromArgb(247, 248, 251);
            this.pdaNoLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pdaNoLabel.Location = new System.Drawing.Point(33, 300);
            this.pdaNoLabel.Name = "pdaNoLabel";
            this.pdaNoLabel.Size = new System.Drawing.Size(57, 14);
            this.pdaNoLabel.Text = "PDA#";
            this.pdaNoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // menu6PictureBox
            // 
            this.menu6PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu6PictureBox.Image")));
            this.menu6PictureBox.Location = new System.Drawing.Point(121, 157);
            this.menu6PictureBox.Name = "menu6PictureBox";
            this.menu6PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu6PictureBox.Click += new System.EventHandler(this.menu6PictureBox_Click);
            // 
            // menu5PictureBox
            // 
            this.menu5PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu5PictureBox.Image")));
            this.menu5PictureBox.Location = new System.Drawing.Point(12, 157);
            this.menu5PictureBox.Name = "menu5PictureBox";
            this.menu5PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu5PictureBox.Click += new System.EventHandler(this.menu5PictureBox_Click);
            // 
            // menu4PictureBox
            // 
            this.menu4PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu4PictureBox.Image")));
            this.menu4PictureBox.Location = new System.Drawing.Point(121, 83);
            this.menu4PictureBox.Name = "menu4PictureBox";
            this.menu4PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu4PictureBox.Click += new System.EventHandler(this.menu4PictureBox_Click);
            // 
            // menu3PictureBox
            // 
            this.menu3PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu3PictureBox.Image")));
            this.menu3PictureBox.Location = new System.Drawing.Point(12, 83);
            this.menu3PictureBox.Name = "menu3PictureBox";
            this.menu3PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu3PictureBox.Click += new System.EventHandler(this.menu3PictureBox_Click);
            // 
            // menu2PictureBox
            // 
            this.menu2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu2PictureBox.Image")));
            this.menu2PictureBox.Location = new System.Drawing.Point(121, 9);
            this.menu2PictureBox.Name = "menu2PictureBox";
            this.menu2PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu2PictureBox.Click += new System.EventHandler(this.menu2PictureBox_Click);
            // 
            // menu1PictureBox
            // 
            this.menu1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menu1PictureBox.Image")));
            this.menu1PictureBox.Location = new System.Drawing.Point(12, 9);
            this.menu1PictureBox.Name = "menu1PictureBox";
            this.menu1PictureBox.Size = new System.Drawing.Size(103, 68);
            this.menu1PictureBox.Click += new System.EventHandler(this.menu1PictureBox_Click);
            // 
            // menuButtomLogoutPictureBox
            // 
            this.menuButtomLogoutPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menuButtomLogoutPictureBox.Image")));
            this.menuButtomLogoutPictureBox.Location = new System.Drawing.Point(123, 294);
            this.menuButtomLogoutPictureBox.Name = "menuButtomLogoutPictureBox";
            this.menuButtomLogoutPictureBox.Size = new System.Drawing.Size(117, 26);
            this.menuButtomLogoutPictureBox.Click += new System.EventHandler(this.menuButtomLogoutPictureBox_Click);
            // 
            // menuButtomLeftPictureBox
            // 
            this.menuButtomLeftPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menuButtomLeftPictureBox.Image")));
            this.menuButtomLeftPictureBox.Location = new System.Drawing.Point(-1, 294);
            this.menuButtomLeftPictureBox.Name = "menuButtomLeftPictureBox";
            this.menuButtomLeftPictureBox.Size = new System.Drawing.Size(123, 26);
            // 
            // menuTopPictureBox
            // 
            this.menuTopPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("menuTopPictureBox.Image")));
            this.menuTopPictureBox.Location = new System.Drawing.Point(0, 0);
            this.menuTopPictureBox.Name = "menuTopPictureBox";
            this.menuTopPictureBox.Size = new System.Drawing.Size(240, 54);
            this.menuTopPictureBox.Click += new System.EventHandler(this.menuTopPictureBox_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.menu5PictureBox);
            this.mainPanel.Controls.Add(this.menu6PictureBox);
            this.mainPanel.Controls.Add(this.menu4PictureBox);
            this.mainPanel.Controls.Add(this.menu1PictureBox);
            this.mainPanel.Controls.Add(this.menu3PictureBox);
            this.mainPanel.Controls.Add(this.menu2PictureBox);
            this.mainPanel.Location = new System.Drawing.Point(0, 56);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(240, 238);
            // 
            // previousPictureBox
            // 
            this.previousPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("previousPictureBox.Image")));
            this.previousPictureBox.Location = new System.Drawing.Point(122, 294);
            this.previousPictureBox.Name = "previousPictureBox";
            this.previousPictureBox.Size = new System.Drawing.Size(117, 26);
            this.previousPictureBox.Visible = false;
            this.previousPictureBox.Click += new System.EventHandler(this.previousPictureBox_Click);
            // 
            // buyPanel
            // 
            this.buyPanel.BackColor = System.Drawing.Color.White;
            this.buyPanel.Controls.Add(this.notOrderBuyPictureBox);
            this.buyPanel.Location = new System.Drawing.Point(0, 56);
            this.buyPanel.Name = "buyPanel";
            this.buyPanel.Size = new System.Drawing.Size(240, 238);
            this.buyPanel.Visible = false;
            // 
            // notOrderBuyPictureBox
            // 
            this.notOrderBuyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("notOrderBuyPictureBox.Image")));
            this.notOrderBuyPictureBox.Location = new System.Drawing.Point(15, 21);
            this.notOrderBuyPictureBox.Name = "notOrderBuyPictureBox";
            this.notOrderBuyPictureBox.Size = new System.Drawing.Size(213, 39);
            this.notOrderBuyPictureBox.Click += new System.EventHandler(this.notOrderBuyPictureBox_Click);
            // 
            // orderPanel
            // 
            this.orderPanel.BackColor = System.Drawing.Color.White;
            this.orderPanel.Controls.Add(this.transRequestPictureBox);
            this.orderPanel.Controls.Add(this.orderPictureBox);
            this.orderPanel.Location = new System.Drawing.Point(0, 56);
            this.orderPanel.Name = "orderPanel";
            this.orderPanel.Size = new System.Drawing.Size(240, 238);
            this.orderPanel.Visible = false;
            // 
            // transRequestPictureBox
            // 
            this.transRequestPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("transRequestPictureBox.Image")));
            this.transRequestPictureBox.Location = new System.Drawing.Point(14, 78);
            this.transRequestPictureBox.Name = "transRequestPictureBox";
            this.transRequestPictureBox.Size = new System.Drawing.Size(213, 39);
            this.transRequestPictureBox.Visible = false;
            this.transRequestPictureBox.Click += new System.EventHandler(this.transRequestPictureBox_Click);
            // 
            // orderPictureBox
            // 
            this.orderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("orderPictureBox.Image")));
            this.orderPictureBox.Location = new System.Drawing.Point(15, 21);
            this.orderPictureBox.Name = "orderPictureBox";
            this.orderPictureBox.Size = new System.Drawing.Size(213, 39);
            this.orderPictureBox.Click += new System.EventHandler(this.orderPictureBox_Click);
            // 
            // transPanel
            // 
            this.transPanel.BackColor = System.Drawing.Color.White;
            this.transPanel.Controls.Add(this.transDataPictureBox);
            this.transPanel.Controls.Add(this.statisticsPictureBox);
            this.transPanel.Location = new System.Drawing.Point(0, 56);
            this.transPanel.Name = "transPanel";
            this.transPanel.Size = new System.Drawing.Size(240, 238);
            this.transPanel.Visible = false;
            // 
            // transDataPictureBox
            // 
            this.transDataPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("transDataPictureBox.Image")));
            this.transDataPictureBox.Location = new System.Drawing.Point(15, 78);
            this.transDataPictureBox.Name = "transDataPictureBox";
            this.transDataPictureBox.Size = new System.Drawing.Size(213, 39);
            this.transDataPictureBox.Click += new System.EventHandler(this.transDataPictureBox_Click);
            // 
            // statisticsPictureBox
            // 
            this.statisticsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("statisticsPictureBox.Image")));
            this.statisticsPictureBox.Location = new System.Drawing.Point(15, 21);
            this.statisticsPictureBox.Name = "statisticsPictureBox";
            this.statisticsPictureBox.Size = new System.Drawing.Size(213, 39);
            this.statisticsPictureBox.Click += new System.EventHandler(this.statisticsPictureBox_Click);
            // 
            // unitamtPanel
            // 
            this.unitamtPanel.BackColor = System.Drawing.Color.White;
            this.unitamtPanel.Controls.Add(this.inputGoodsPictureBox);
            this.unitamtPanel.Controls.Add(this.boxGoodsPictureBox);
            this.unitamtPanel.Controls.Add(this.unitamtPictureBox);
            this.unitamtPanel.Location = new System.Drawing.Point(0, 56);
            this.unitamtPanel.Name = "unitamtPanel";
            this.unitamtPanel.Size = new System.Drawing.Size(240, 238);
            this.unitamtPanel.Visible = false;
            // 
            // inputGoodsPictureBox
            // 
            this.inputGoodsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("inputGoodsPictureBox.Image")));
            this.inputGoodsPictureBox.Location = new System.Drawing.Point(15, 135);
            this.inputGoodsPictureBox.Name = "inputGoodsPictureBox";
            this.inputGoodsPictureBox.Size = new System.Drawing.Size(213, 39);
            this.inputGoodsPictureBox.Click += new System.EventHandler(this.inputGoodsPictureBox_Click);
            // 
            // boxGoodsPictureBox
            // 
            this.boxGoodsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("boxGoodsPictureBox.Image")));
            this.boxGoodsPictureBox.Location = new System.Drawing.Point(15, 78);
            this.boxGoodsPictureBox.Name = "boxGoodsPictureBox";
            this.boxGoodsPictureBox.Size = new System.Drawing.Size(213, 39);
            this.boxGoodsPictureBox.Click += new System.EventHandler(this.boxGoodsPictureBox_Click);
            // 
            // unitamtPictureBox
            // 
            this.unitamtPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("unitamtPictureBox.Image")));
            this.unitamtPictureBox.Location = new System.Drawing.Point(15, 21);
            this.unitamtPictureBox.Name = "unitamtPictureBox";
            this.unitamtPictureBox.Size = new System.Drawing.Size(213, 39);
            this.unitamtPictureBox.Click += new System.EventHandler(this.unitamtPictureBox_Click);
            // 
            // silsaPanel
            // 
            this.silsaPanel.BackColor = System.Drawing.Color.White;
            this.silsaPanel.Controls.Add(this.quickReportPictureBox);
            this.silsaPanel.Controls.Add(this.salePictureBox);
            this.silsaPanel.Controls.Add(this.silsaPictureBox);
            this.silsaPanel.Location = new System.Drawing.Point(0, 56);
            this.silsaPanel.Name = "silsaPanel";
            this.silsaPanel.Size = new System.Drawing.Size(240, 238);
            this.silsaPanel.Visible = false;
            // 
            // quickReportPictureBox
            // 
            this.quickReportPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("quickReportPictureBox.Image")));
            this.quickReportPictureBox.Location = new System.Drawing.Point(14, 78);
            this.quickReportPictureBox.Name = "quickReportPictureBox";
            this.quickReportPictureBox.Size = new System.Drawing.Size(213, 39);
            this.quickReportPictureBox.Click += new System.EventHandler(this.quickReportPictureBox_Click);
            // 
            // salePictureBox
            // 
            this.salePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("salePictureBox.Image")));
            this.salePictureBox.Location = new System.Drawing.Point(14, 135);
            this.salePictureBox.Name = "salePictureBox";
            this.salePictureBox.Size = new System.Drawing.Size(213, 39);
            this.salePictureBox.Click += new System.EventHandler(this.salePictureBox_Click);
            // 
            // silsaPictureBox
            // 
            this.silsaPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("silsaPictureBox.Image")));
            this.silsaPictureBox.Location = new System.Drawing.Point(14, 21);
            this.silsaPictureBox.Name = "silsaPictureBox";
            this.silsaPictureBox.Size = new System.Drawing.Size(213, 39);
            this.silsaPictureBox.Click += new System.EventHandler(this.silsaPictureBox_Click);
            // 
            // etcPanel
            // 
            this.etcPanel.BackColor = System.Drawing.Color.White;
            this.etcPanel.Controls.Add(this.spcOkPictureBox);
            this.etcPanel.Controls.Add(this.barcodePictureBox);
            this.etcPanel.Controls.Add(this.spcPictureBox);
            this.etcPanel.Location = new System.Drawing.Point(0, 56);
            this.etcPanel.Name = "etcPanel";
            this.etcPanel.Size = new System.Drawing.Size(240, 238);
            this.etcPanel.Visible = false;
            // 
            // spcOkPictureBox
            // 
            this.spcOkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("spcOkPictureBox.Image")));
            this.spcOkPictureBox.Location = new System.Drawing.Point(15, 78);
            this.spcOkPictureBox.Name = "spcOkPictureBox";
            this.spcOkPictureBox.Size = new System.Drawing.Size(213, 39);
            this.spcOkPictureBox.Click += new System.EventHandler(this.spcOkPictureBox_Click);
            // 
            // barcodePictureBox
            // 
            this.barcodePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("barcodePictureBox.Image")));
            this.barcodePictureBox.Location = new System.Drawing.Point(15, 135);
            this.barcodePictureBox.Name = "barcodePictureBox";
            this.barcodePictureBox.Size = new System.Drawing.Size(213, 39);
            this.barcodePictureBox.Click += new System.EventHandler(this.barcodePictureBox_Click);
            // 
            // spcPictureBox
            // 
            this.spcPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("spcPictureBox.Image")));
            this.spcPictureBox.Location = new System.Drawing.Point(15, 21);
            this.spcPictureBox.Name = "spcPictureBox";
            this.spcPictureBox.Size = new System.Drawing.Size(213, 39);
            this.spcPictureBox.Click += new System.EventHandler(this.spcPictureBox_Click);
            // 
            // wlanPictureBox
            // 
            this.wlanPictureBox.BackColor = System.Drawing.Color.RoyalBlue;
            this.wlanPictureBox.Location = new System.Drawing.Point(182, 41);
            this.wlanPictureBox.Name = "wlanPictureBox";
            this.wlanPictureBox.Size = new System.Drawing.Size(20, 8);
            // 
            // wlanBPictureBox
            // 
            this.wlanBPictureBox.Location = new System.Drawing.Point(181, 40);
            this.wlanBPictureBox.Name = "wlanBPictureBox";
            this.wlanBPictureBox.Size = new System.Drawing.Size(30, 10);
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("batteryPictureBox.Image")));
            this.batteryPictureBox.Location = new System.Drawing.Point(161, 40);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // batteryBPictureBox
            // 
            this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.batteryBPictureBox.Location = new System.Drawing.Point(161, 40);
            this.batteryBPictureBox.Name = "batteryBPictureBox";
            this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
            // 
            // MenuForm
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
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.orderPanel);
            this.Controls.Add(this.buyPanel);
            this.Controls.Add(this.pdaNoLabel);
            this.Controls.Add(this.menuButtomLeftPictureBox);
            this.Controls.Add(this.menuTopPictureBox);
            this.Controls.Add(this.menuButtomLogoutPictureBox);
            this.Controls.Add(this.previousPictureBox);
            this.Controls.Add(this.silsaPanel);
            this.Controls.Add(this.unitamtPanel);
            this.Controls.Add(this.transPanel);
            this.Controls.Add(this.etcPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuForm";
            this.Text = "MenuForm";
            this.Deactivate += new System.EventHandler(this.MenuForm_Deactivate);
            this.Load += new System.EventHandler(this.MenuForm_Load);
            this.Activated += new System.EventHandler(this.MenuForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MenuForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MenuForm_KeyDown);
            this.mainPanel.ResumeLayout(false);
            this.buyPanel.ResumeLayout(false);
            this.orderPanel.ResumeLayout(false);
            this.transPanel.ResumeLayout(false);
            this.unitamtPanel.ResumeLayout(false);
            this.silsaPanel.ResumeLayout(false);
            this.etcPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        		
        /// <summary>
        /// Turns on EAN-13 and UPC-A decoding, reads the Bookland option from configuration, and
        /// registers three hot keys, all with bSuspend false. Called from MenuForm_Load inside a
        /// try, so any exception here leads to the reboot prompt there.
        /// </summary>
        private void ScannerSetting()
        {
            EAN13_PARAMS e13 = new EAN13_PARAMS();            
            e13.bEnable = true;
            UPCA_PARAMS upca = new UPCA_PARAMS();
            upca.bEnable = true;
            upca.bXNum = true;
            upca.bXCD = true;
            // Whether UPC-A is reported as EAN-13 comes from the shared StaticClass setting.
            upca.bUPCA_AS_EAN13 = StaticClass.upcAEAN13Bool;           
            upca.bAddOn = false;

            // Only the first character of the SCANNER_BOOKLAND setting counts: "0" turns Bookland
            // off, and any other value turns it on.
            String bookLandYn = basicModul.ToSubstring(basicModul.ConfigureXmlRead("SCANNER_BOOKLAND"), 0, 1);

            Boolean bookLandBool;

            if(bookLandYn == "0") 
                bookLandBool = false;
            else 
                bookLandBool = true;

            e13.bBOOKLAND = bookLandBool;
            e13.bXCD = true;            
            e13.bAddOn = false;                        
            m_Scanner.SetEAN13(ref e13);
			m_Scanner.SetUPCA(ref upca);
            
            
            Boolean bSuspend = false;            
            m_Scanner.RegHotKey(1, 133, bSuspend);  // enter key               
            m_Scanner.RegHotKey(2, 134, bSuspend);  // ok key                
            // 27 is the ASCII escape code.
            m_Scanner.RegHotKey(3, 27, bSuspend);   // esc key			
           	
            // Focus keeps key presses going to MenuForm_KeyDown after scanner setup.
            this.Focus();
        }	

        /// <summary>
        /// Shows the certification state in the bottom label, configures the scanner, and hides the
        /// sale entry where it does not apply.
        /// </summary>
        private void MenuForm_Load(object sender, EventArgs e)
        {
            String deviceCode =  basicModul.ConfigureXmlRead("DEVICE_CODE");

            // The DEVICE_CODE from configuration must equal Common.GetCertify(); on a mismatch the
            // label turns red instead of showing the PDA number.
            if (deviceCode != common.GetCertify()) 
            {    
                pdaNoLabel.ForeColor = Color.Red ;   
                pdaNoLabel.Text = "인증안됨";
            }
            else 
            {
                pdaNoLabel.ForeColor = Color.Black ;      
                pdaNoLabel.Text = "PDA#" + StaticClass.pdaNo;
            }

		try
		{
               		ScannerSetting();   
		}
		catch
		{
			// The message box only informs; after it closes the device is rebooted.
			DialogResult result = MessageBox.Show("스캐너 초기화 실패!" + "\n" +  "재부팅해야 스캐너를 사용할 수 있습니다." + "\n" + "\n" + "재부팅 합니다.", "프로그램 종료", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);              
                            basicModul.Reboot();
		}
            // The sale button stays visible only when pdaGubun is 3 and network is not "2".
            if(StaticClass.pdaGubun != 3 || StaticClass.network == "2") salePictureBox.Visible = false;              
        }

             
        private void menuButtomLogoutPictureBox_Click(object sender, EventArgs e)
        {
            logout();            
        }        

        /// <summary>
        /// Close raises MenuForm_Closing, which releases the scanner.
        /// </summary>
        private void logout()
        {                       
            Close();
        }

        /// <summary>
        /// Backspace on the main panel logs out and on a sub-panel goes back to the main panel.
        /// Digits 1 to 6 on the main panel choose a sub-panel; on a sub-panel the digit picks its
        /// entries from top to bottom, matching the button order, and the first visible panel in
        /// this chain takes the key.
        /// </summary>
        private void MenuForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back) 
            {
                if(mainPanel.Visible)logout();
                else this.subMenuShow(false); 
            }
            else if (mainPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)
                {
                    subMenuGubun = 1;
                    subMenuShow(true); 
                }
                else if (e.KeyCode == Keys.D2)
                {
                    subMenuGubun = 2;
                    subMenuShow(true); 
                }
                else if (e.KeyCode == Keys.D3)
                {
                    subMenuGubun = 3;
                    subMenuShow(true); 
                }
                else if (e.KeyCode == Keys.D4)
                {
                    subMenuGubun = 4;
                    subMenuShow(true); 
                }
                else if (e.KeyCode == Keys.D5)
                {
                    subMenuGubun = 5;
                    subMenuShow(true); 
                }
                else if (e.KeyCode == Keys.D6)
                {
                    subMenuGubun = 6;
                    subMenuShow(true); 
                }
            }
            else if (orderPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)orderFormShow();
                else if (e.KeyCode == Keys.D2)transRequestFormShow();                     
            }
            else if (buyPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)buyFormShow();
            }
            else if (unitamtPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)unitamtFormShow();
                else if (e.KeyCode == Keys.D2)boxGoodsFormShow();
                else if (e.KeyCode == Keys.D3)inputGoodsFormShow();                
            }
            else if (silsaPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)silsaFormShow();
                else if (e.KeyCode == Keys.D2)quickReportFormShow(); 
                else if (e.KeyCode == Keys.D3)saleFormShow();
            }
            else if (etcPanel.Visible) 
            {
                if (e.KeyCode == Keys.D1)spcFormShow();
                else if (e.KeyCode == Keys.D2)spcOkFormShow();
                else if (e.KeyCode == Keys.D3)barcodeFormShow(); 
            }
            else if (transPanel.Visible)
            {
                if (e.KeyCode == Keys.D1)statisticsFormShow();                    
                else if (e.KeyCode == Keys.D2)transDataFormShow(); 
            }            
        }

        /// <summary>
        /// Shows a wait cursor, then releases the scanner while the form closes. DoEvents and
        /// Refresh let the cursor and screen paint before the thread blocks.
        /// </summary>
        private void MenuForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        { 
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	
			this.Refresh();
            try
            {
                m_Scanner.UnRegHotKey(1);

                // Close is tried up to three times with a 300 ms pause after each try, so the form
                // can wait about 900 ms before giving up; the finally block restores the cursor
                // either way.
                for (int i=0; i<3; i++)
	            {              
                    bool bIsClosed;
                    bIsClosed = m_Scanner.Close();
                    Thread.Sleep(300);	
                    if (bIsClosed)
                    {
                        break;
                    }
	            }
            }
            finally
            {
                Cursor.Current = Cursors.Default; 
            }
        }

        /// <summary>
        /// Restarts both timers when the form comes back to the front and redraws the battery at
        /// once, since the 60-second timer would otherwise leave it stale for a minute; the Wi-Fi
        /// bar catches up within a second.
        /// </summary>
        private void MenuForm_Activated(object sender, System.EventArgs e)
        {           
            sec60timer.Enabled = true;
            sec1timer.Enabled = true;
            OnSec60timerEvent(null, null);        
        }

        /// <summary>
        /// Stops the timers while another form, such as one of the modal forms below, is active.
        /// </summary>
        private void MenuForm_Deactivate(object sender, System.EventArgs e)
        {
            sec60timer.Enabled = false;
            sec1timer.Enabled = false;
        }

        /// <summary>
        /// Pattern shared by the form openers: set a wait cursor, pump messages so it paints, block
        /// in ShowDialog until the child form closes, then return to the main panel.
        /// </summary>
        private void orderFormShow()
        {
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	
            OrderForm orderForm = new OrderForm();
            orderForm.ShowDialog();
            this.subMenuShow(false); 
        }

        private void transRequestFormShow()
        {
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	
            TransRequestForm transRequestForm = new TransRequestForm();
            transRequestForm.ShowDialog();
            this.subMenuShow(false);                                
        }

        /// <summary>
        /// Purchase needs permission: a "0" from ToSubstring(StaticClass.empWork, 1, 1) shows a
        /// message with the user id and name and opens nothing.
        /// </summary>
        private void buyFormShow()
        {
            if(basicModul.ToSubstring(StaticClass.empWork,1,1) == "0") 
                basicModul.MsgBox("매입권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	
                BuyForm buyForm = new BuyForm();
                buyForm.ShowDialog();
                this.subMenuShow(false);  
            }
        }

        /// <summary>
        /// Unit amount changes use the permission at offset 2, the same check as boxGoodsFormShow
        /// and the second check of inputGoodsFormShow.
        /// </summary>
        private void unitamtFormShow()
        {
            if(basicModul.ToSubstring(StaticClass.empWork,2,1) == "0") 
                basicModul.MsgBox("상품변경 권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	   

                UnitamtForm unitamtForm = new UnitamtForm();
                unitamtForm.ShowDialog();
                this.subMenuShow(false);  
            }
        }

        private void boxGoodsFormShow()
        {
            if(basicModul.ToSubstring(StaticClass.empWork,2,1) == "0") 
                basicModul.MsgBox("상품변경 권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	  

                BoxGoodsForm boxGoodsForm = new BoxGoodsForm();
                boxGoodsForm.ShowDialog();
                this.subMenuShow(false);  
            }
        }

        private void silsaFormShow()
        {         
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            SilsaForm silsaForm = new SilsaForm();
            silsaForm.ShowDialog();
            this.subMenuShow(false);    
        }

        /// <summary>
        /// Unlike the other checks, here "6" or "7" at offset 10 of empWork denies access and every
        /// other value allows it.
        /// </summary>
        private void saleFormShow()
        {        
            if(basicModul.ToSubstring(StaticClass.empWork,10,1) == "6" || basicModul.ToSubstring(StaticClass.empWork,10,1) == "7") 
                basicModul.MsgBox("판매(POS) 권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	          
                SaleForm saleForm = new SaleForm();
                saleForm.ShowDialog();                
                this.subMenuShow(false);  
            }
        }

        /// <summary>
        /// Sales lookup uses the permission at offset 4.
        /// </summary>
        private void quickReportFormShow()
        {
            if(basicModul.ToSubstring(StaticClass.empWork,4,1) == "0")
                basicModul.MsgBox("매출조회 권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	           
                QuickReportForm quickReportForm = new QuickReportForm();
                quickReportForm.ShowDialog();
                this.subMenuShow(false);  
            }
        }

        /// <summary>
        /// Checks run in order: when pdaGubun is 2 or 3 and inputGoodsGrade is "1", new goods
        /// cannot be registered whatever the user's rights; only then is the offset 2 permission
        /// tested.
        /// </summary>
        private void inputGoodsFormShow()
        {
            if((StaticClass.pdaGubun == 2 || StaticClass.pdaGubun == 3) && StaticClass.inputGoodsGrade == "1")
                basicModul.MsgBox("신규상품 등록불가!!" + "\n" + "\n" + "통합상품을 사용합니다.","통합상품");
            else if(basicModul.ToSubstring(StaticClass.empWork,2,1) == "0")
                basicModul.MsgBox("상품등록 권한이 없습니다." + "\n" + "\n" + "사용자 : ["  + StaticClass.id + "]" + StaticClass.loginName, "권한설정");
            else
            {
                Cursor.Current = Cursors.WaitCursor;  
                Application.DoEvents();	           
                InputGoodsForm inputGoodsForm = new InputGoodsForm();
                inputGoodsForm.ShowDialog();                
                this.subMenuShow(false);  
            }
        }

        private void statisticsFormShow()
        { 
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            StatisticsForm statisticsForm = new StatisticsForm();
            statisticsForm.ShowDialog();
            this.subMenuShow(false); 
        }

        private void transDataFormShow()
        {            
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            TransDataForm transDataForm = new TransDataForm();
            transDataForm.ShowDialog();
            this.subMenuShow(false);              
        }

        private void spcFormShow()
        {
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            SpcRequestForm spcRequestForm = new SpcRequestForm();
            spcRequestForm.ShowDialog();
            this.subMenuShow(false);  
        }

        private void barcodeFormShow()
        {
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            BarcodeForm barcodeForm = new BarcodeForm();
            barcodeForm.ShowDialog();
            this.subMenuShow(false);
        }

        private void spcOkFormShow()
        {
            Cursor.Current = Cursors.WaitCursor;  
            Application.DoEvents();	   
            SpcOkForm spcOkForm = new SpcOkForm();
            spcOkForm.ShowDialog();
            this.subMenuShow(false);   
        }
        #region 메뉴제어
        /// <summary>
        /// Each of the six top buttons does the same as digit keys 1 to 6 on the main panel.
        /// </summary>
        private void menu1PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 1;
            subMenuShow(true);                       
        }
        private void menu2PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 2;
            subMenuShow(true);                       
        }
        private void menu3PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 3;
            subMenuShow(true);                       
        }
        private void menu4PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 4;
            subMenuShow(true);                       
        }
        private void menu5PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 5;
            subMenuShow(true);                       
        }
        private void menu6PictureBox_Click(object sender, System.EventArgs e)
        {
            this.subMenuGubun = 6;
            subMenuShow(true);                       
        }            

        private void previousPictureBox_Click(object sender, System.EventArgs e)
        {
            subMenuShow(false);
        }

        /// <summary>
        /// Shows (true) or hides (false) the sub-panel chosen by subMenuGubun and swaps mainPanel,
        /// the back button and the logout button, which share the bottom-right slot. Hiding reads
        /// the same subMenuGubun, so it must not change between opening and closing a panel.
        /// </summary>
        private void subMenuShow(bool showBool)
        {
            // When StaticClass.password equals this fixed value, any choice other than 6 closes
            // the form; the method still goes on to switch the panels.
            if(subMenuGubun != 6 && StaticClass.password == "4171")
            {
                Close();
            }
                                             
            if(showBool)
            {
                if(subMenuGubun == 1) orderPanel.Visible    = true;
                else if(subMenuGubun == 2) buyPanel.Visible      = true;
                else if(subMenuGubun == 3) unitamtPanel.Visible  = true;
                else if(subMenuGubun == 4) silsaPanel.Visible    = true;
                else if(subMenuGubun == 5) etcPanel.Visible      = true;
                else if(subMenuGubun == 6) transPanel.Visible    = true;
                previousPictureBox.Visible = true;
                mainPanel.Visible       = false;
                menuButtomLogoutPictureBox.Visible = false;
            }
            else
            {
                if(subMenuGubun == 1) orderPanel.Visible    = false;
                else if(subMenuGubun == 2) buyPanel.Visible      = false;
                else if(subMenuGubun == 3) unitamtPanel.Visible  = false;
                else if(subMenuGubun == 4) silsaPanel.Visible    = false;
                else if(subMenuGubun == 5) etcPanel.Visible      = false;
                else if(subMenuGubun == 6) transPanel.Visible    = false;
                previousPictureBox.Visible = false;
                mainPanel.Visible       = true;
                menuButtomLogoutPictureBox.Visible = true;
                // Focus returns key input to this form after a modal form or a panel change.
                this.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Button handlers call the same open methods as the digit keys, so both paths get the same
        /// permission checks.
        /// </summary>
        private void notOrderBuyPictureBox_Click(object sender, System.EventArgs e)
        {
            buyFormShow();
        }

        private void orderPictureBox_Click(object sender, System.EventArgs e)
        {
            orderFormShow();
        }

        private void transRequestPictureBox_Click(object sender, System.EventArgs e)
        {
            transRequestFormShow();
        }

        private void statisticsPictureBox_Click(object sender, System.EventArgs e)
        {
            statisticsFormShow();
        }

        private void transDataPictureBox_Click(object sender, System.EventArgs e)
        {
            transDataFormShow();
        }

        /// <summary>
        /// Tapping the header image opens the transfer data form from any screen and then returns
        /// to the main panel.
        /// </summary>
        private void menuTopPictureBox_Click(object sender, System.EventArgs e)
        {
            transDataFormShow();
        }

        private void unitamtPictureBox_Click(object sender, System.EventArgs e)
        {
            unitamtFormShow();
        }

        private void boxGoodsPictureBox_Click(object sender, System.EventArgs e)
        {
            boxGoodsFormShow();
        }

        private void silsaPictureBox_Click(object sender, System.EventArgs e)
        {
            silsaFormShow();
        }

        private void salePictureBox_Click(object sender, System.EventArgs e)
        {
            saleFormShow();
        }

        private void quickReportPictureBox_Click(object sender, System.EventArgs e)
        {
            quickReportFormShow();
        }

        private void inputGoodsPictureBox_Click(object sender, System.EventArgs e)
        {
            inputGoodsFormShow();
        }

        private void spcPictureBox_Click(object sender, System.EventArgs e)
        {
            spcFormShow();
        }

        private void barcodePictureBox_Click(object sender, System.EventArgs e)
        {
            barcodeFormShow();
        }

        private void spcOkPictureBox_Click(object sender, System.EventArgs e)
        {
            spcOkFormShow();
        }


    }
}
