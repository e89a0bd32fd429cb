/*
 * Opens the window for terminal key PDA_28. The constructor lays out a 784x364 client area
 * captioned "PDA #28" and wires Load, and Load hands the key to the inherited InitialSetting.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace MART_PDA_SERVER
{
    /// <summary>
    /// Terminal window for key "PDA_28". All behaviour lives in MainForm.InitialSetting and runs on
    /// Load.
    /// </summary>
    public class Pda28Form : MainForm
    {
        BasicModul basicModul = new BasicModul();
        /// <summary>
        /// The one per-terminal value this form passes to InitialSetting; the caption "PDA #28"
        /// carries the same number.
        /// </summary>
        private string gubunKey= "PDA_28";
        private System.ComponentModel.IContainer components = null;
        public Pda28Form()
        {
            InitializeComponent();
        }

        private void Pda28Form_Load(object sender, EventArgs e)
        {
            // Setup waits for Load so the designer layout is already applied.
            InitialSetting(gubunKey);
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components, so the check keeps
            // Dispose from touching a null container.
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
            // Pda28Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 364);
            this.Name = "Pda28Form";
            this.Text = "PDA #28";
            this.Load += new System.EventHandler(this.Pda28Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
