/*
 * Defines the window keyed "PDA_23", derived from MainForm. The designer setup gives it a small
 * client area with the class name as title and wires Load, which calls InitialSetting with
 * gubunKey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.IO;
using System.ComponentModel;

using IWshRuntimeLibrary;											// File 속성 연동

namespace MART_PDA_SERVER
{
	/// <summary>
	/// PDA #23 : 창고조정처리
	/// </summary>
	public class Pda23Form : MainForm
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
			// Pda23Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "Pda23Form";
			this.Text = "Pda23Form";
			this.Load += new System.EventHandler(this.Pda23Form_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region 전역 변수 선언부
		private System.ComponentModel.IContainer components = null;
		private BasicModul basicModul = new BasicModul();

		/// <summary>
		/// "PDA_23", passed as the key to InitialSetting.
		/// </summary>
		private string gubunKey = "PDA_23";
		#endregion

		#region 생성자 관련
		public Pda23Form()
		{
			InitializeComponent();
		}
		
		private void Pda23Form_Load(object sender, System.EventArgs e)
		{
			InitialSetting(gubunKey);
		}
		#endregion

	}
}
