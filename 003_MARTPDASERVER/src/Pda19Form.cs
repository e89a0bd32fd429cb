/*
 * Defines a MainForm variant that passes the key "PDA_19" to the inherited InitialSetting when the
 * form first loads. The designer code only sets its client size and caption.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

namespace MART_PDA_SERVER
{
    public class Pda19Form : MainForm
    {
        BasicModul basicModul = new BasicModul();
        private string gubunKey = "PDA_19";
        private System.ComponentModel.IContainer components = null;
        public Pda19Form()
        {
            InitializeComponent();
        }

        private void Pda19Form_Load(object sender, EventArgs e)
        {
            // Runs through the Load handler wired in InitializeComponent, so it runs once, just
            // before the form is first shown.
            InitialSetting(gubunKey);
        }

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
            // Pda19Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "Pda19Form";
            this.Text = "Pda19Form";
            this.Load += new System.EventHandler(this.Pda19Form_Load);
            this.ResumeLayout(false);

        }

    }
}
