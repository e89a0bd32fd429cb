namespace MART_PDA_SERVER
{
    partial class MdiForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.설정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.로그폴더열기LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.서버시작ㅁToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.창정렬ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수평바둑판식HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.수직바둑판식VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.계단식CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.환경설정CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.원격지원RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.프로그램종료XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도움말ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ㅈToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.serverStartToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mdiLayoutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.configureToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.remoteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.remotePDAToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.updateSWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.serverIPToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.portToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.noPdaToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.versionToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.localIPToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.설정ToolStripMenuItem,
            this.도움말ToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(786, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // 설정ToolStripMenuItem
            // 
            this.설정ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.로그폴더열기LToolStripMenuItem,
            this.서버시작ㅁToolStripMenuItem,
            this.창정렬ToolStripMenuItem,
            this.환경설정CToolStripMenuItem,
            this.원격지원RToolStripMenuItem,
            this.프로그램종료XToolStripMenuItem});
            this.설정ToolStripMenuItem.Name = "설정ToolStripMenuItem";
            this.설정ToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.설정ToolStripMenuItem.Text = "설정(&S)";
            // 
            // 로그폴더열기LToolStripMenuItem
            // 
            this.로그폴더열기LToolStripMenuItem.Name = "로그폴더열기LToolStripMenuItem";
            this.로그폴더열기LToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.로그폴더열기LToolStripMenuItem.Text = "로그폴더 열기(&L)";
            this.로그폴더열기LToolStripMenuItem.Click += new System.EventHandler(this.로그폴더열기LToolStripMenuItem_Click);
            // 
            // 서버시작ㅁToolStripMenuItem
            // 
            this.서버시작ㅁToolStripMenuItem.Name = "서버시작ㅁToolStripMenuItem";
            this.서버시작ㅁToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.서버시작ㅁToolStripMenuItem.Text = "서버시작(&A)";
            this.서버시작ㅁToolStripMenuItem.Click += new System.EventHandler(this.서버시작ㅁToolStripMenuItem_Click);
            // 
            // 창정렬ToolStripMenuItem
            // 
            this.창정렬ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.수평바둑판식HToolStripMenuItem,
            this.수직바둑판식VToolStripMenuItem,
            this.계단식CToolStripMenuItem});
            this.창정렬ToolStripMenuItem.Name = "창정렬ToolStripMenuItem";
            this.창정렬ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.창정렬ToolStripMenuItem.Text = "창정렬(&B)";
            // 
            // 수평바둑판식HToolStripMenuItem
            // 
            this.수평바둑판식HToolStripMenuItem.Name = "수평바둑판식HToolStripMenuItem";
            this.수평바둑판식HToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.수평바둑판식HToolStripMenuItem.Text = "수평바둑판식(&H)";
            this.수평바둑판식HToolStripMenuItem.Click += new System.EventHandler(this.수평바둑판식HToolStripMenuItem_Click);
            // 
            // 수직바둑판식VToolStripMenuItem
            // 
            this.수직바둑판식VToolStripMenuItem.Name = "수직바둑판식VToolStripMenuItem";
            this.수직바둑판식VToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.수직바둑판식VToolStripMenuItem.Text = "수직바둑판식(&V)";
            this.수직바둑판식VToolStripMenuItem.Click += new System.EventHandler(this.수직바둑판식VToolStripMenuItem_Click);
            // 
            // 계단식CToolStripMenuItem
            // 
            this.계단식CToolStripMenuItem.Name = "계단식CToolStripMenuItem";
            this.계단식CToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.계단식CToolStripMenuItem.Text = "계단식(&C)";
            this.계단식CToolStripMenuItem.Click += new System.EventHandler(this.계단식CToolStripMenuItem_Click);
            // 
            // 환경설정CToolStripMenuItem
            // 
            this.환경설정CToolStripMenuItem.Name = "환경설정CToolStripMenuItem";
            this.환경설정CToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.환경설정CToolStripMenuItem.Text = "환경설정(&C)";
            this.환경설정CToolStripMenuItem.Click += new System.EventHandler(this.환경설정CToolStripMenuItem_Click);
            // 
            // 원격지원RToolStripMenuItem
            // 
            this.원격지원RToolStripMenuItem.Name = "원격지원RToolStripMenuItem";
            this.원격지원RToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.원격지원RToolStripMenuItem.Text = "PC원격지원(&R)";
            this.원격지원RToolStripMenuItem.Click += new System.EventHandler(this.원격지원RToolStripMenuItem_Click);
            // 
            // 프로그램종료XToolStripMenuItem
            // 
            this.프로그램종료XToolStripMenuItem.Name = "프로그램종료XToolStripMenuItem";
            this.프로그램종료XToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.프로그램종료XToolStripMenuItem.Text = "프로그램 종료(&X)";
            this.프로그램종료XToolStripMenuItem.Click += new System.EventHandler(this.프로그램종료XToolStripMenuItem_Click);
            // 
            // 도움말ToolStripMenuItem
            // 
            this.도움말ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ㅈToolStripMenuItem});
            this.도움말ToolStripMenuItem.Name = "도움말ToolStripMenuItem";
            this.도움말ToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.도움말ToolStripMenuItem.Text = "도움말(&H)";
            // 
            // ㅈToolStripMenuItem
            // 
            this.ㅈToolStripMenuItem.Name = "ㅈToolStripMenuItem";
            this.ㅈToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.ㅈToolStripMenuItem.Text = "정보(&A)";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverStartToolStripButton,
            this.mdiLayoutToolStripButton,
            this.configureToolStripButton,
            this.remoteToolStripButton,
            this.remotePDAToolStripButton,
            this.updateSWToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(786, 48);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // serverStartToolStripButton
            // 
            this.serverStartToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.serverStartToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("serverStartToolStripButton.Image")));
            this.serverStartToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.serverStartToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.serverStartToolStripButton.Name = "serverStartToolStripButton";
            this.serverStartToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.serverStartToolStripButton.Text = "toolStripButton1";
            this.serverStartToolStripButton.ToolTipText = "PDA와의 통신준비 시작";
            this.serverStartToolStripButton.Click += new System.EventHandler(this.serverStartToolStripButton_Click);
            // 
            // mdiLayoutToolStripButton
            // 
            this.mdiLayoutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mdiLayoutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mdiLayoutToolStripButton.Image")));
            this.mdiLayoutToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mdiLayoutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mdiLayoutToolStripButton.Name = "mdiLayoutToolStripButton";
            this.mdiLayoutToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.mdiLayoutToolStripButton.Text = "toolStripButton1";
            this.mdiLayoutToolStripButton.Click += new System.EventHandler(this.mdiLayoutToolStripButton_Click);
            // 
            // configureToolStripButton
            // 
            this.configureToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.configureToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("configureToolStripButton.Image")));
            this.configureToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.configureToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configureToolStripButton.Name = "configureToolStripButton";
            this.configureToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.configureToolStripButton.Text = "toolStripButton1";
            this.configureToolStripButton.Click += new System.EventHandler(this.configureToolStripButton_Click);
            // 
            // remoteToolStripButton
            // 
            this.remoteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.remoteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("remoteToolStripButton.Image")));
            this.remoteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.remoteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.remoteToolStripButton.Name = "remoteToolStripButton";
            this.remoteToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.remoteToolStripButton.Text = "toolStripButton1";
            this.remoteToolStripButton.Click += new System.EventHandler(this.remoteToolStripButton_Click);
            // 
            // remotePDAToolStripButton
            // 
            this.remotePDAToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.remotePDAToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("remotePDAToolStripButton.Image")));
            this.remotePDAToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.remotePDAToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.remotePDAToolStripButton.Name = "remotePDAToolStripButton";
            this.remotePDAToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.remotePDAToolStripButton.Text = "toolStripButton1";
            this.remotePDAToolStripButton.Click += new System.EventHandler(this.remotePDAToolStripButton_Click);
            // 
            // updateSWToolStripButton
            // 
            this.updateSWToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.updateSWToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("updateSWToolStripButton.Image")));
            this.updateSWToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.updateSWToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.updateSWToolStripButton.Name = "updateSWToolStripButton";
            this.updateSWToolStripButton.Size = new System.Drawing.Size(124, 45);
            this.updateSWToolStripButton.Text = "toolStripButton1";
            this.updateSWToolStripButton.Click += new System.EventHandler(this.updateSWToolStripButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverIPToolStripStatusLabel,
            this.portToolStripStatusLabel,
            this.noPdaToolStripStatusLabel,
            this.localIPToolStripStatusLabel,
            this.versionToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 445);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(786, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // serverIPToolStripStatusLabel
            // 
            this.serverIPToolStripStatusLabel.AutoSize = false;
            this.serverIPToolStripStatusLabel.Name = "serverIPToolStripStatusLabel";
            this.serverIPToolStripStatusLabel.Size = new System.Drawing.Size(230, 17);
            // 
            // portToolStripStatusLabel
            // 
            this.portToolStripStatusLabel.AutoSize = false;
            this.portToolStripStatusLabel.Name = "portToolStripStatusLabel";
            this.portToolStripStatusLabel.Size = new System.Drawing.Size(120, 17);
            // 
            // noPdaToolStripStatusLabel
            // 
            this.noPdaToolStripStatusLabel.AutoSize = false;
            this.noPdaToolStripStatusLabel.Name = "noPdaToolStripStatusLabel";
            this.noPdaToolStripStatusLabel.Size = new System.Drawing.Size(150, 17);
            // 
            // versionToolStripStatusLabel
            // 
            this.versionToolStripStatusLabel.Name = "versionToolStripStatusLabel";
            this.versionToolStripStatusLabel.Size = new System.Drawing.Size(49, 17);
            this.versionToolStripStatusLabel.Text = "140516";
            // 
            // localIPToolStripStatusLabel
            // 
            this.localIPToolStripStatusLabel.AutoSize = false;
            this.localIPToolStripStatusLabel.Name = "localIPToolStripStatusLabel";
            this.localIPToolStripStatusLabel.Size = new System.Drawing.Size(180, 17);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitXToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 48);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.openToolStripMenuItem.Text = "열기...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            this.exitXToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.exitXToolStripMenuItem.Text = "종료(&X)";
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipTitle = "서버상태";
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "마트PDA 미들웨어";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 300000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 300000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // MdiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(786, 467);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MdiForm";
            this.Text = "마트PDA 미들웨어";
            this.Load += new System.EventHandler(this.MdiForm_Load);
            this.Shown += new System.EventHandler(this.MdiForm_Shown);
            this.Activated += new System.EventHandler(this.MdiForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdiForm_FormClosing);
            this.Resize += new System.EventHandler(this.MdiForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MdiForm_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem 설정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 도움말ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton serverStartToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem 환경설정CToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton mdiLayoutToolStripButton;
        private System.Windows.Forms.ToolStripButton configureToolStripButton;
        private System.Windows.Forms.ToolStripButton remoteToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem 서버시작ㅁToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 창정렬ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수평바둑판식HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 수직바둑판식VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 계단식CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 원격지원RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ㅈToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel serverIPToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel portToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel noPdaToolStripStatusLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripStatusLabel versionToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel localIPToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem 프로그램종료XToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton updateSWToolStripButton;
        private System.Windows.Forms.ToolStripButton remotePDAToolStripButton;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem 로그폴더열기LToolStripMenuItem;
        private System.Windows.Forms.Timer timerUpdate;
    }
}
