/*
 * Defines the window keyed "PDA_20" as a MainForm subclass. Its designer code sets a smaller
 * client area and uses the class name as title, and Load passes gubunKey to InitialSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.ComponentModel;

namespace MART_PDA_SERVER
{
	/// <summary>
	/// PDA #20 : 일괄발주처리
	/// </summary>
	public class Pda20Form : MainForm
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
			// Pda20Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.Name = "Pda20Form";
			this.Text = "Pda20Form";
			this.Load += new System.EventHandler(this.Pda20Form_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region 전역 변수 선언부
		private System.ComponentModel.IContainer components = null;
		private BasicModul basicModul = new BasicModul();

		/// <summary>
		/// Handed to InitialSetting when the form loads.
		/// </summary>
		private string gubunKey = "PDA_20";
		#endregion

		#region 생성자 관련
		public Pda20Form()
		{
			InitializeComponent();
		}
		
		private void Pda20Form_Load(object sender, System.EventArgs e)
		{
			InitialSetting(gubunKey);
		}
		#endregion
	}
}
