/*
 * Runs the tray-resident main window of the middleware: on load it builds the database connection
 * string from ini settings, fills the status bar, applies any files staged in an update folder,
 * adds a startup shortcut, and opens one MDI child window per configured PDA. The window then
 * hides itself to the tray icon and comes back on double-click or the tray menu. Closing is split
 * in two: a window-close command only hides the form, while the exit menu item really closes it
 * and disposes the tray icon. Admin actions (settings, software update) are gated by a password
 * compared against the ini file, and a five-minute timer logs total CPU load.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace MART_PDA_SERVER
{
    public partial class MdiForm : Form
    {
        /// <summary>
        /// Sampled by timer_Tick. It is configured before InitializeComponent so it exists before
        /// any timer tick can read it.
        /// </summary>
        private PerformanceCounter cpuConter;
        /// <summary>
        /// Set by WndProc when a window-close command arrives. FormClosing then reads it to choose
        /// between hiding to the tray and really closing; hideForm and the exit menu reset it to
        /// false.
        /// </summary>
        bool applicationExitBool = false;

        private BasicModul basicModul = new BasicModul();

        /// <summary>
        /// Number of PDA windows serverStart opens, read from the ini file in MdiForm_Load; it
        /// stays 0 until then.
        /// </summary>
        int pdaCount = 0;

        public MdiForm()
        {
            cpuConter = new PerformanceCounter();
            cpuConter.CategoryName = "Processor";
            cpuConter.CounterName = "% Processor Time";
            cpuConter.InstanceName = "_Total";

            InitializeComponent();
        }

        /// <summary>
        /// Re-tiles the children vertically on every resize, except while a child captioned "환경설정"
        /// is open, so the settings window keeps its own size and place.
        /// </summary>
        private void MdiForm_Resize(object sender, EventArgs e)
        {
            bool isClosed = true;

            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Text == "환경설정")
                    isClosed = false;
            }

            if (isClosed)
                this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Each time the main form becomes active, any open child captioned "환경설정" is closed and
        /// the rest are tiled. The settings window therefore only lasts until the main form is next
        /// activated, and the check matches only if ConfigureForm's caption is exactly that text.
        /// </summary>
        private void MdiForm_Activated(object sender, EventArgs e)
        {
            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.Text == "환경설정")
                    childForm.Close();
            }

            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void MdiForm_Load(object sender, EventArgs e)
        {
            string application = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            FireWall.SetApplication("샘플 MartPDA 미들웨어", application);

            // pdaCount decides how many PDA windows serverStart opens; 1 is passed alongside the
            // ini text to ToInt.
            pdaCount = basicModul.ToInt(basicModul.ReadIni("PDA", "PDA수량"), 1);

            string dbIP = new BasicModul().ReadIni("공통", "DB_IP");
            string dbName = new BasicModul().ReadIni("공통", "DB_NAME");
            string dbUser = new BasicModul().ReadIni("공통", "DB_USER");
            string dbPort = new BasicModul().ReadIni("공통", "DB_PORT");
            string dbPassword = new BasicModul().ReadIni("공통", "DB_PASSWORD");
            string connect = "";

            connect = "server=" + dbIP;
            if (dbPort != "")
                connect += "," + dbPort;

            connect += ";database=" + dbName + ";uid=" + dbUser + ";pwd=" + dbPassword;
            // Stored in a shared static so code outside this form can open connections with the
            // same settings.
            StaticClass.connectionString = connect;

            // A warning appears only when a fixed marker substring occurs anywhere in the
            // connection string, including inside the user or password parts.
            if (StaticClass.connectionString.IndexOf("fenvotia") >= 0)
                MessageBox.Show("주의! 개발서버(DB)로 연결됩니다.\n\n실환경의 경우는 관리자에게 문의하세요.\n\n연락처 : 0000-0000", "주의사항");

            // With an empty port this label still shows "()" after the address, because the port
            // is concatenated without a check.
            this.serverIPToolStripStatusLabel.Text = "DB주소 : " + dbIP + "(" + dbPort + ")";
            this.portToolStripStatusLabel.Text = "DB명 : " + dbName;
            this.noPdaToolStripStatusLabel.Text = "PDA수량 : " + pdaCount.ToString() + "대";
            this.localIPToolStripStatusLabel.Text = "현주소 : " + basicModul.localIP();


            string currentPath = StaticClass.currentPath;
            // Files staged in the Update02 subfolder replace same-named files in the program
            // folder. StaticClass.currentPath must end with a separator for these concatenations
            // to form valid paths.
            DirectoryInfo updateDir = new DirectoryInfo(currentPath + "Update02\\");
            if (updateDir.Exists)
            {
                FileInfo[] files = updateDir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    string newpath = files[i].FullName;
                    string oldpath = currentPath + files[i].Name;
                    FileInfo fi = new FileInfo(newpath);

                    if (fi.Exists)
                    {
                        FileInfo fioldpath = new FileInfo(oldpath);
                        // FileInfo.Delete does nothing when the target is missing, so new files
                        // with no old counterpart are moved in as well.
                        fioldpath.Delete();
                        // The two-second pause runs once per staged file on the UI thread during
                        // Load. Three staged files block startup for at least six seconds before
                        // the window appears.
                        Thread.Sleep(2000);

                        // MoveTo fails if the target still exists, which is why the old copy is
                        // deleted first.
                        fi.MoveTo(oldpath);
                    }
                }
            }

            //자동시작 등록을 확인한다.
            string src = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup); //자동시작폴더
            // Removed from the executable path to get the working directory. Example:
            // C:\App\MART_PDA_SERVER.exe becomes C:\App. Replace is case-sensitive, so a renamed
            // executable leaves the full file path as the working directory.
            string shortCut = "\\MART_PDA_SERVER.exe";
            // Used only for the "Debug" check below, which keeps runs from a Debug build folder
            // from registering themselves for autostart.
            string dest1 = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
            string dest2 = "\\마트PDA 미들웨어.lnk";

            // The shortcut is created only when missing, so the notice below appears once per user
            // Startup folder rather than on every launch.
            FileInfo fi1 = new FileInfo(src + dest2);
            if (!fi1.Exists && dest1.IndexOf("Debug") < 0)
            {
                // Uses the Windows Script Host COM object to write the .lnk file into the Startup
                // folder.
                WshShellClass wsh = new WshShellClass();
                IWshRuntimeLibrary.IWshShortcut MyShortcut = (IWshRuntimeLibrary.IWshShortcut)wsh.CreateShortcut(src + dest2);
                MyShortcut.TargetPath = Application.ExecutablePath; //원본파일
                MyShortcut.WorkingDirectory = Application.ExecutablePath.Replace(shortCut, ""); //원본파일이 있는 폴더
                MyShortcut.Save();

                MessageBox.Show("시작프로그램에 자동 등록되었습니다.", "자동시작");
            }

            // Starts the server as soon as loading finishes. The button is still enabled at this
            // point, and serverStart disables it afterwards.
            this.serverStartToolStripButton.PerformClick();
        }

        private void MdiForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the PDA windows are already open when the form hides
            // itself; the program starts in the tray.
            hideForm();
        }

        private void MdiForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on this form, so Escape pressed in any child window reaches this
            // handler and hides the whole application.
            if (e.KeyCode == Keys.Escape)
                hideForm();
        }

        /// <summary>
        /// Double-clicking the tray icon toggles the window: a minimized (hidden) form is shown and
        /// restored, any other state hides it again.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            //바탕화면으로 나가서 아이콘을 더블클릭하면 다시 나타남
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            else
            {
                this.hideForm();
            }
        }

        /// <summary>
        /// Unlike the double-click toggle, the tray menu's open item always restores and activates
        /// the window.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// Intercepts window messages before normal processing. Every message is still passed on to
        /// base.WndProc, so none is blocked here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)//메시지를 체크해서
            {
                case 0x16:
                    break;
                // For WM_SYSCOMMAND with SC_CLOSE (the title-bar close button, Alt+F4 or the
                // taskbar close), the flag is set so that MdiForm_FormClosing cancels the close
                // and hides the form instead of exiting.
                case 0x0112:
                    if (m.WParam.ToInt32() == 0xf060) this.applicationExitBool = true;
                    break; //창 닫기를 연타하거나  작업 표시 줄에서 닫기를 눌렀을 때
                case 0x0010:
                    break;
            }
            base.WndProc(ref m);
        }

        private void remoteToolStripButton_Click(object sender, EventArgs e)
        {
            remoteBrowsing();
        }

        private void 원격지원RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remoteBrowsing();
        }

        /// <summary>
        /// Both the toolbar button and the menu item route here. The confirmation defaults to "No"
        /// (Button2), so pressing Enter does not open the remote support page.
        /// </summary>
        private void remoteBrowsing()
        {
            DialogResult result = MessageBox.Show("PC원격은 문제가 발생시에 지원하기 위한 기능입니다.\n\n원격지원 창을 띄우시겠습니까?", "원격지원", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
                basicModul.ExecuteBrowsing("http://remote.example/fenvotia/", "원격지원", ProcessWindowStyle.Maximized);
        }

        /// <summary>
        /// Only Cancel exits early; any other dialog result goes on to the password check. The
        /// password is read from the ini file on each call, so edits take effect without a restart.
        /// </summary>
        private void updateSWToolStripButton_Click(object sender, EventArgs e)
        {
            PasswordForm passwordForm = new PasswordForm();
            DialogResult dr = passwordForm.ShowDialog();

            if (dr == DialogResult.Cancel)
                return;

            if (passwordForm.passwordTextBox.Text != basicModul.ReadIni("공통", "ADMIN_PASSWORD"))
            {
                MessageBox.Show("비밀번호가 일치하지 않습니다", "비밀번호 오류");
                return;
            }

            // The updater is started before this form closes. DoEvents lets pending messages run
            // first, and Close then goes through FormClosing with the flag normally false, so the
            // tray icon is disposed and the form really closes.
            basicModul.ExecuteProgram("UPDATER_SERVER.exe", ProcessWindowStyle.Normal);
            Application.DoEvents();
            this.Close();
        }

        /// <summary>
        /// Same confirmation pattern as remoteBrowsing, but it launches a local executable instead
        /// of opening a web page.
        /// </summary>
        private void remotePDAToolStripButton_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("PDA원격은 문제가 발생시에 지원하기 위한 기능입니다.\n\n원격지원 창을 띄우시겠습니까?", "원격지원", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
                basicModul.ExecuteProgram("PDA원격연결.exe", ProcessWindowStyle.Normal);
        }

        private void 환경설정CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configure();
        }

        private void configureToolStripButton_Click(object sender, EventArgs e)
        {
            configure();
        }

        /// <summary>
        /// Shared by the menu item and toolbar button. After the password check, a new
        /// ConfigureForm is created and either shown as an MDI child or, if a child with the same
        /// caption is already open, disposed while duplicateForm brings the existing one to the
        /// front.
        /// </summary>
        private void configure()
        {
            PasswordForm passwordForm = new PasswordForm();
            DialogResult dr = passwordForm.ShowDialog();

            if (dr == DialogResult.Cancel)
                return;

            if (passwordForm.passwordTextBox.Text != basicModul.ReadIni("공통", "ADMIN_PASSWORD"))
            {
                MessageBox.Show("비밀번호가 일치하지 않습니다", "비밀번호 오류");
                return;
            }


            Form configureForm = new ConfigureForm();

            if (this.duplicateForm(configureForm.Text))
            {
                configureForm.MdiParent = this;
                configureForm.Show();
            }
            else
            {
                configureForm.Dispose();
            }
        }

        private void mdiLayoutToolStripButton_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void 수평바둑판식HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void 수직바둑판식VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void 계단식CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void 아이콘축소IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void serverStartToolStripButton_Click(object sender, EventArgs e)
        {
            serverStart();
        }

        private void 서버시작ㅁToolStripMenuItem_Click(object sender, EventArgs e)
        {
            serverStart();
        }

        /// <summary>
        /// Opens PDA windows from number pdaCount down to 1, each guarded by duplicateForm so a
        /// window that is already open is focused and the fresh instance disposed. Example:
        /// pdaCount 3 opens Pda03Form, Pda02Form and Pda01Form in that order. Values above 30 open
        /// all thirty, and 0 or less opens none. Either way both start controls are disabled at the
        /// end, so the UI cannot start the server twice.
        /// </summary>
        private void serverStart()
        {
            if (pdaCount >= 30)
            {
                Pda30Form pda30Form = new Pda30Form();
                if (duplicateForm(pda30Form.Text))
                {
                    pda30Form.MdiParent = this;
                    pda30Form.Show();
                }
                else
                {
                    pda30Form.Dispose();
                }
            }

            if (pdaCount >= 29)
            {
                Pda29Form pda29Form = new Pda29Form();
                if (duplicateForm(pda29Form.Text))
                {
                    pda29Form.MdiParent = this;
                    pda29Form.Show();
                }
                else
                {
                    pda29Form.Dispose();
                }
            }

            if (pdaCount >= 28)
            {
                Pda28Form pda28Form = new Pda28Form();
                if (duplicateForm(pda28Form.Text))
                {
                    pda28Form.MdiParent = this;
                    pda28Form.Show();
                }
                else
                {
                    pda28Form.Dispose();
                }
            }

            if (pdaCount >= 27)
            {
                Pda27Form pda27Form = new Pda27Form();
                if (duplicateForm(pda27Form.Text))
                {
                    pda27Form.MdiParent = this;
                    pda27Form.Show();
                }
                else
                {
                    pda27Form.Dispose();
                }
            }

            if (pdaCount >= 26)
            {
                Pda26Form pda26Form = new Pda26Form();
                if (duplicateForm(pda26Form.Text))
                {
                    pda26Form.MdiParent = this;
                    pda26Form.Show();
                }
                else
                {
                    pda26Form.Dispose();
                }
            }

            if (pdaCount >= 25)
            {
                Pda25Form pda25Form = new Pda25Form();
                if (duplicateForm(pda25Form.Text))
                {
                    pda25Form.MdiParent = this;
                    pda25Form.Show();
                }
                else
                {
                    pda25Form.Dispose();
                }
            }

            if (pdaCount >= 24)
            {
                Pda24Form pda24Form = new Pda24Form();
                if (duplicateForm(pda24Form.Text))
                {
                    pda24Form.MdiParent = this;
                    pda24Form.Show();
                }
                else
                {
                    pda24Form.Dispose();
                }
            }

            if (pdaCount >= 23)
            {
                Pda23Form pda23Form = new Pda23Form();
                if (duplicateForm(pda23Form.Text))
                {
                    pda23Form.MdiParent = this;
                    pda23Form.Show();
                }
                else
                {
                    pda23Form.Dispose();
                }
            }

            if (pdaCount >= 22)
            {
                Pda22Form pda22Form = new Pda22Form();
                if (duplicateForm(pda22Form.Text))
                {
                    pda22Form.MdiParent = this;
                    pda22Form.Show();
                }
                else
                {
                    pda22Form.Dispose();
                }
            }

            if (pdaCount >= 21)
            {
                Pda21Form pda21Form = new Pda21Form();
                if (duplicateForm(pda21Form.Text))
                {
                    pda21Form.MdiParent = this;
                    pda21Form.Show();
                }
                else
                {
                    pda21Form.Dispose();
                }
            }

            if (pdaCount >= 20)
            {
                Pda20Form pda20Form = new Pda20Form();
                if (duplicateForm(pda20Form.Text))
                {
                    pda20Form.MdiParent = this;
                    pda20Form.Show();
                }
                else
                {
                    pda20Form.Dispose();
                }
            }

            if (pdaCount >= 19)
            {
                Pda19Form pda19Form = new Pda19Form();
                if (duplicateForm(pda19Form.Text))
                {
                    pda19Form.MdiParent = this;
                    pda19Form.Show();
                }
                else
                {
                    pda19Form.Dispose();
                }
            }

            if (pdaCount >= 18)
            {
                Pda18Form pda18Form = new Pda18Form();
                if (duplicateForm(pda18Form.Text))
                {
                    pda18Form.MdiParent = this;
                    pda18Form.Show();
                }
                else
                {
                    pda18Form.Dispose();
                }
            }

            if (pdaCount >= 17)
            {
                Pda17Form pda17Form = new Pda17Form();
                if (duplicateForm(pda17Form.Text))
                {
                    pda17Form.MdiParent = this;
                    pda17Form.Show();
                }
                else
                {
                    pda17Form.Dispose();
                }
            }

            if (pdaCount >= 16)
            {
                Pda16Form pda16Form = new Pda16Form();
                if (duplicateForm(pda16Form.Text))
                {
                    pda16Form.MdiParent = this;
                    pda16Form.Show();
                }
                else
                {
                    pda16Form.Dispose();
                }
            }

            if (pdaCount >= 15)
            {
                Pda15Form pda15Form = new Pda15Form();
                if (duplicateForm(pda15Form.Text))
                {
                    pda15Form.MdiParent = this;
                    pda15Form.Show();
                }
                else
                {
                    pda15Form.Dispose();
                }
            }

            if (pdaCount >= 14)
            {
                Pda14Form pda14Form = new Pda14Form();
                if (duplicateForm(pda14Form.Text))
                {
                    pda14Form.MdiParent = this;
                    pda14Form.Show();
                }
                else
                {
                    pda14Form.Dispose();
                }
            }

            if (pdaCount >= 13)
            {
                Pda13Form pda13Form = new Pda13Form();
                if (duplicateForm(pda13Form.Text))
                {
                    pda13Form.MdiParent = this;
                    pda13Form.Show();
                }
                else
                {
                    pda13Form.Dispose();
                }
            }

            if (pdaCount >= 12)
            {
                Pda12Form pda12Form = new Pda12Form();
                if (duplicateForm(pda12Form.Text))
                {
                    pda12Form.MdiParent = this;
                    pda12Form.Show();
                }
                else
                {
                    pda12Form.Dispose();
                }
            }

            if (pdaCount >= 11)
            {
                Pda11Form pda11Form = new Pda11Form();
                if (duplicateForm(pda11Form.Text))
                {
                    pda11Form.MdiParent = this;
                    pda11Form.Show();
                }
                else
                {
                    pda11Form.Dispose();
                }
            }

            if (pdaCount >= 10)
            {
                Pda10Form pda10Form = new Pda10Form();
                if (duplicateForm(pda10Form.Text))
                {
                    pda10Form.MdiParent = this;
                    pda10Form.Show();
                }
                else
                {
                    pda10Form.Dispose();
                }
            }

            if (pdaCount >= 9)
            {
                Pda09Form pda09Form = new Pda09Form();
                if (duplicateForm(pda09Form.Text))
                {
                    pda09Form.MdiParent = this;
                    pda09Form.Show();
                }
                else
                {
                    pda09Form.Dispose();
                }
            }

            if (pdaCount >= 8)
            {
                Pda08Form pda08Form = new Pda08Form();
                if (duplicateForm(pda08Form.Text))
                {
                    pda08Form.MdiParent = this;
                    pda08Form.Show();
                }
                else
                {
                    pda08Form.Dispose();
                }
            }

            if (pdaCount >= 7)
            {
                Pda07Form pda07Form = new Pda07Form();
                if (duplicateForm(pda07Form.Text))
                {
                    pda07Form.MdiParent = this;
                    pda07Form.Show();
                }
                else
                {
                    pda07Form.Dispose();
                }
            }

            if (pdaCount >= 6)
            {
                Pda06Form pda06Form = new Pda06Form();
                if (duplicateForm(pda06Form.Text))
                {
                    pda06Form.MdiParent = this;
                    pda06Form.Show();
                }
                else
                {
                    pda06Form.Dispose();
                }
            }

            if (pdaCount >= 5)
            {
                Pda05Form pda05Form = new Pda05Form();
                if (duplicateForm(pda05Form.Text))
                {
                    pda05Form.MdiParent = this;
                    pda05Form.Show();
                }
                else
                {
                    pda05Form.Dispose();
                }
            }

            if (pdaCount >= 4)
            {
                Pda04Form pda04Form = new Pda04Form();
                if (duplicateForm(pda04Form.Text))
                {
                    pda04Form.MdiParent = this;
                    pda04Form.Show();
                }
                else
                {
                    pda04Form.Dispose();
                }
            }

            if (pdaCount >= 3)
            {
                Pda03Form pda03Form = new Pda03Form();
                if (duplicateForm(pda03Form.Text))
                {
                    pda03Form.MdiParent = this;
                    pda03Form.Show();
                }
                else
                {
                    pda03Form.Dispose();
                }
            }

            if (pdaCount >= 2)
            {
                Pda02Form pda02Form = new Pda02Form();
                if (duplicateForm(pda02Form.Text))
                {
                    pda02Form.MdiParent = this;
                    pda02Form.Show();
                }
                else
                {
                    pda02Form.Dispose();
                }
            }

            if (pdaCount >= 1)
            {
                Pda01Form pda01Form = new Pda01Form();
                if (duplicateForm(pda01Form.Text))
                {
                    pda01Form.MdiParent = this;
                    pda01Form.Show();
                }
                else
                {
                    pda01Form.Dispose();
                }
            }

            // Tiles after all children exist so the layout covers every PDA window opened above.
            this.LayoutMdi(MdiLayout.TileVertical);
            this.serverStartToolStripButton.Enabled = false;
            this.서버시작ㅁToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Returns true when no MDI child has this caption, meaning the caller should show its new
        /// form. On a match it brings that child to the front and returns false, so callers dispose
        /// their unused instance. Caption equality is the only identity check, so two different
        /// form classes with the same Text count as duplicates.
        /// </summary>
        private bool duplicateForm(String formText)
        {
            foreach (Form form in this.MdiChildren)
            {
                if (formText.Equals(form.Text))
                {
                    form.BringToFront();
                    form.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// With the flag set by a window-close command, the close is cancelled and the form only
        /// hides; hideForm clears the flag. Otherwise the close goes ahead after the tray icon is
        /// disposed.
        /// </summary>
        private void MdiForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.applicationExitBool)
            {
                e.Cancel = true;
                hideForm();
            }
            else
            {
                closeApplicatoin();
            }
        }

        private void 프로그램종료XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both exit entries share the tray menu's confirmation and closing path.
            exitXToolStripMenuItem.PerformClick();
        }

        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("프로그램을 종료하시겠습니까?", "마트PDA 미들웨어", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            // The flag is cleared before Close so that FormClosing really closes the form instead
            // of hiding it.
            if (dr == DialogResult.Yes)
            {
                this.applicationExitBool = false;
                this.Close();
            }

        }

        /// <summary>
        /// Disposing the tray icon on the real close path removes it from the notification area
        /// before the form goes away.
        /// </summary>
        private void closeApplicatoin()
        {
            if (this.notifyIcon != null)
            {
                this.notifyIcon.Dispose();
            }
        }

        /// <summary>
        /// Minimizing before Hide matters because notifyIcon_DoubleClick checks for the Minimized
        /// state to decide whether to restore the window.
        /// </summary>
        private void hideForm()
        {
            applicationExitBool = false;
            WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        private void 로그폴더열기LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            logFolderOpen();
        }

        private void logFolderOpen()
        {
            String logPath = basicModul.GetLocalCurrentPath() + "LOG_DATA";
            // The path is quoted so that Explorer receives a folder containing spaces as a single
            // argument.
            Process.Start("explorer.exe", "\"" + logPath + "\"");
        }

        /// <summary>
        /// Runs every 300000 ms (five minutes) as set in the designer. A rate counter's first
        /// NextValue reads 0, so the first log entry after startup is 0. The log folder is given
        /// relative to the process's current directory.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            string cpuRate = cpuConter.NextValue().ToString();
            basicModul.LogSave(cpuRate, ".\\LOG_DATA\\", "CPU 카운터");
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
        }
    }
}
