/*
 * Defines the PDA #02 window as a MainForm subclass. The designer code sets its size and title and
 * hooks Load, and the load handler passes gubunKey to InitialSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.ComponentModel;

namespace MART_PDA_SERVER
{
	/// <summary>
	/// PDA #02 : 상품정보요청
	/// </summary>
	public class Pda02Form : MainForm
	{
		#region Windows Form 디자이너에서 생성한 코드
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Pda02Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 416);
			this.Name = "Pda02Form";
			this.Text = "PDA #02";
			this.Load += new System.EventHandler(this.Form3_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region 전역 변수 선언부
		private System.ComponentModel.IContainer components = null;
		private BasicModul basicModul = new BasicModul();

		/// <summary>
		/// "PDA_02" is the key this form hands to InitialSetting when it loads.
		/// </summary>
		private string gubunKey = "PDA_02";
		#endregion

		#region 생성자 관련
		public Pda02Form()
		{
			InitializeComponent();
		}

		private void Form3_Load(object sender, System.EventArgs e)
		{
			InitialSetting(gubunKey);
		}
		#endregion
	}
}
