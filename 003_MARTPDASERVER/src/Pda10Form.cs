/*
 * Defines the PDA #10 window, derived from MainForm. The constructor runs the designer setup,
 * which hooks Load, and Pda10Form_Load hands gubunKey to InitialSetting for the rest of the
 * configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;

using IWshRuntimeLibrary;											// File 속성 연동

namespace MART_PDA_SERVER
{
	/// <summary>
	/// PDA #10 : 판매리스트
	/// </summary>
	public class Pda10Form : MainForm
	{
		private BasicModul basicModul = new BasicModul();

		private string gubunKey = "PDA_10";
		
		private System.ComponentModel.IContainer components = null;

		#region 생성자 관련
		public Pda10Form()
		{
			InitializeComponent();
		}
		
		private void Pda10Form_Load(object sender, System.EventArgs e)
		{
			InitialSetting(gubunKey);
		}
		#endregion

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Frees designer components only on an explicit dispose, then lets MainForm release its
		/// own resources.
		/// </summary>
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
			// Pda10Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 416);
			this.Name = "Pda10Form";
			this.Text = "PDA #10";
			this.Load += new System.EventHandler(this.Pda10Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
