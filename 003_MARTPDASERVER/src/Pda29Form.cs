/*
 * Defines the window keyed "PDA_29", derived from MainForm. The constructor runs the designer
 * setup that hooks Load, and the load handler calls InitialSetting with gubunKey.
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
	/// PDA #29 : 판매전표 수신
	/// </summary>
	public class Pda29Form : MainForm
	{
		private BasicModul basicModul = new BasicModul();

		private string gubunKey = "PDA_29";

		private System.ComponentModel.IContainer components = null;

		public Pda29Form()
		{
			InitializeComponent();
		}
		
		private void Pda29Form_Load(object sender, System.EventArgs e)
		{
			InitialSetting(gubunKey);
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Disposes designer components only when disposing explicitly, then defers to MainForm.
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
			// Pda29Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "Pda29Form";
			this.Text = "Pda29Form";
			this.Load += new System.EventHandler(this.Pda29Form_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
