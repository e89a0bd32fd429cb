/*
 * Shows an empty 이동요청 screen with a title image and a close button. Because KeyPreview is true,
 * the form sees the Back key before any control and closes on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 이동요청 화면 (발주 메뉴 2번). 화면만 열고 닫는다.
	/// </summary>
	public class TransRequestForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.PictureBox closePictureBox;

		public TransRequestForm()
		{
			InitializeComponent();
		}

		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void TransRequestForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back) this.Close();
		}

		#region Windows Form 디자이너에서 생성한 코드
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransRequestForm));
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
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
			this.closePictureBox.Location = new System.Drawing.Point(189, 3);
			this.closePictureBox.Name = "closePictureBox";
			this.closePictureBox.Size = new System.Drawing.Size(43, 18);
			this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
			// 
			// TransRequestForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.topPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransRequestForm";
			this.Text = "이동요청";
			this.TopMost = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransRequestForm_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
