/*
 * Shows a small white window holding one label, and once the form loads it paints that window and
 * then calls reboot(); Main starts the message loop with this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReBoot
{
    public partial class ReBootForm : Form
    {
        public ReBootForm()
        {
            // ユーザー インターフェイスを構築します。
            this.InitializeComponent();
       }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.rebootLabel = new System.Windows.Forms.Label();

            // rebootLabel
            rebootLabel.Location = new Point(40, 32);
            rebootLabel.Size = new Size(112, 20);
            rebootLabel.Text = "재부팅 중입니다...";

            // ReBootForm
            this.BackColor = Color.White;
            this.ClientSize = new Size(186, 88);
            this.Controls.Add(rebootLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "재부팅";
            this.Load += new System.EventHandler(ReBootForm_Load);
        }

        /// <summary>
        /// Entry point that runs the Windows Forms message loop until this form closes.
        /// </summary>
        static void Main()
        {
            Application.Run(new ReBootForm());
        }

        private void ReBootForm_Load(object sender, EventArgs e)
        {
            // Load fires before the form is first shown, so the form paints itself and pending
            // messages are processed here to make the label visible before reboot() runs.
            this.Refresh();
            Application.DoEvents();
            reboot();
        }
    }
}
