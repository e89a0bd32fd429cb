namespace MART_PDA_CE50
{
    partial class SaleProfitHelpForm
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleProfitHelpForm));
            this.prSaleCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.prBuyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.prSaleTextBox = new System.Windows.Forms.TextBox();
            this.prBuyTextBox = new System.Windows.Forms.TextBox();
            this.prSaleProfitTextBox = new System.Windows.Forms.TextBox();
            this.prSaleProfitUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.prSaleUnitLabel = new System.Windows.Forms.Label();
            this.dsCutCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.savePictureBox = new System.Windows.Forms.PictureBox();
            this.dsCutLabel = new System.Windows.Forms.Label();
            this.amtBuyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.amtBuyTextBox = new System.Windows.Forms.TextBox();
            this.qtyBuyCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
            this.qtyBuyTextBox = new System.Windows.Forms.TextBox();
            this.profitPanel = new System.Windows.Forms.Panel();
            this.profitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // prSaleCapUserControlLabel
            // 
            this.prSaleCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
            this.prSaleCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.prSaleCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(119)))));
            this.prSaleCapUserControlLabel.Location = new System.Drawing.Point(4, 29);
            this.prSaleCapUserControlLabel.Name = "prSaleCapUserControlLabel";
            this.prSaleCapUserControlLabel.Size = new System.Drawing.Size(51, 21);
            this.prSaleCapUserControlLabel.TabIndex = 213;
            this.prSaleCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.prSaleCapUserControlLabel.TextBox = "판매단가";
            this.prSaleCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prSaleCapUserControlLabel.UserText = "판매단가";
            // 
            // prBuyCapUserControlLabel
            // 
            this.prBuyCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.prBuyCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.prBuyCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prBuyCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.prBuyCapUserControlLabel.Location = new System.Drawing.Point(4, 5);
            this.prBuyCapUserControlLabel.Name = "prBuyCapUserControlLabel";
            this.prBuyCapUserControlLabel.Size = new System.Drawing.Size(51, 21);
            this.prBuyCapUserControlLabel.TabIndex = 212;
            this.prBuyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.prBuyCapUserControlLabel.TextBox = "매입단가";
            this.prBuyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prBuyCapUserControlLabel.UserText = "매입단가";
            // 
            // prSaleTextBox
            // 
            this.prSaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleTextBox.Location = new System.Drawing.Point(57, 29);
            this.prSaleTextBox.MaxLength = 10;
            this.prSaleTextBox.Name = "prSaleTextBox";
            this.prSaleTextBox.Size = new System.Drawing.Size(79, 21);
            this.prSaleTextBox.TabIndex = 211;
            this.prSaleTextBox.TextChanged += new System.EventHandler(this.prSaleTextBox_TextChanged);
            this.prSaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleTextBox_KeyPress);
            this.prSaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyDown);
            this.prSaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyUp);
            // 
            // prBuyTextBox
            // 
            this.prBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prBuyTextBox.Location = new System.Drawing.Point(57, 5);
            this.prBuyTextBox.MaxLength = 10;
            this.prBuyTextBox.Name = "prBuyTextBox";
            this.prBuyTextBox.Size = new System.Drawing.Size(79, 21);
            this.prBuyTextBox.TabIndex = 210;
            this.prBuyTextBox.TextChanged += new System.EventHandler(this.prBuyTextBox_TextChanged);
            this.prBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prBuyTextBox_KeyPress);
            this.prBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyDown);
            this.prBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prBuyTextBox_KeyUp);
            // 
            // prSaleProfitTextBox
            // 
            this.prSaleProfitTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleProfitTextBox.Location = new System.Drawing.Point(168, 5);
            this.prSaleProfitTextBox.MaxLength = 7;
            this.prSaleProfitTextBox.Name = "prSaleProfitTextBox";
            this.prSaleProfitTextBox.Size = new System.Drawing.Size(40, 21);
            this.prSaleProfitTextBox.TabIndex = 214;
            this.prSaleProfitTextBox.TextChanged += new System.EventHandler(this.prSaleProfitTextBox_TextChanged);
            this.prSaleProfitTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleProfitTextBox_KeyPress);
            this.prSaleProfitTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleProfitTextBox_KeyDown);
            this.prSaleProfitTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleProfitTextBox_KeyUp);
            // 
            // prSaleProfitUserControlLabel
            // 
            this.prSaleProfitUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.prSaleProfitUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.prSaleProfitUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleProfitUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.prSaleProfitUserControlLabel.Location = new System.Drawing.Point(138, 5);
            this.prSaleProfitUserControlLabel.Name = "prSaleProfitUserControlLabel";
            this.prSaleProfitUserControlLabel.Size = new System.Drawing.Size(28, 21);
            this.prSaleProfitUserControlLabel.TabIndex = 217;
            this.prSaleProfitUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.prSaleProfitUserControlLabel.TextBox = "이익";
            this.prSaleProfitUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prSaleProfitUserControlLabel.UserText = "이익";
            // 
            // prSaleUnitLabel
            // 
            this.prSaleUnitLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.prSaleUnitLabel.Location = new System.Drawing.Point(207, 7);
            this.prSaleUnitLabel.Name = "prSaleUnitLabel";
            this.prSaleUnitLabel.Size = new System.Drawing.Size(15, 18);
            this.prSaleUnitLabel.Text = "%";
            // 
            // dsCutCapUserControlLabel
            // 
            this.dsCutCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.dsCutCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.dsCutCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dsCutCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.dsCutCapUserControlLabel.Location = new System.Drawing.Point(4, 53);
            this.dsCutCapUserControlLabel.Name = "dsCutCapUserControlLabel";
            this.dsCutCapUserControlLabel.Size = new System.Drawing.Size(51, 21);
            this.dsCutCapUserControlLabel.TabIndex = 226;
            this.dsCutCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.dsCutCapUserControlLabel.TextBox = "단가처리";
            this.dsCutCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dsCutCapUserControlLabel.UserText = "단가처리";
            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(124, 121);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
            // 
            // savePictureBox
            // 
            this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
            this.savePictureBox.Location = new System.Drawing.Point(14, 121);
            this.savePictureBox.Name = "savePictureBox";
            this.savePictureBox.Size = new System.Drawing.Size(92, 41);
            this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
            // 
            // dsCutLabel
            // 
            this.dsCutLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dsCutLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.dsCutLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dsCutLabel.Location = new System.Drawing.Point(58, 53);
            this.dsCutLabel.Name = "dsCutLabel";
            this.dsCutLabel.Size = new System.Drawing.Size(136, 21);
            // 
            // amtBuyCapUserControlLabel
            // 
            this.amtBuyCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.amtBuyCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.amtBuyCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.amtBuyCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.amtBuyCapUserControlLabel.Location = new System.Drawing.Point(5, 8);
            this.amtBuyCapUserControlLabel.Name = "amtBuyCapUserControlLabel";
            this.amtBuyCapUserControlLabel.Size = new System.Drawing.Size(51, 21);
            this.amtBuyCapUserControlLabel.TabIndex = 228;
            this.amtBuyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.amtBuyCapUserControlLabel.TextBox = "매입금액";
            this.amtBuyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amtBuyCapUserControlLabel.UserText = "매입금액";
            // 
            // amtBuyTextBox
            // 
            this.amtBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.amtBuyTextBox.Location = new System.Drawing.Point(58, 8);
            this.amtBuyTextBox.MaxLength = 10;
            this.amtBuyTextBox.Name = "amtBuyTextBox";
            this.amtBuyTextBox.Size = new System.Drawing.Size(79, 21);
            this.amtBuyTextBox.TabIndex = 229;
            this.amtBuyTextBox.TextChanged += new System.EventHandler(this.amtBuyTextBox_TextChanged);
            this.amtBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.amtBuyTextBox_KeyPress);
            this.amtBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.amtBuyTextBox_KeyDown);
            this.amtBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.amtBuyTextBox_KeyUp);
            // 
            // qtyBuyCapUserControlLabel
            // 
            this.qtyBuyCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(24)))), ((int)(((byte)(63)))));
            this.qtyBuyCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(82)))), ((int)(((byte)(16)))));
            this.qtyBuyCapUserControlLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyBuyCapUserControlLabel.ForeColor = System.Drawing.Color.White;
            this.qtyBuyCapUserControlLabel.Location = new System.Drawing.Point(139, 8);
            this.qtyBuyCapUserControlLabel.Name = "qtyBuyCapUserControlLabel";
            this.qtyBuyCapUserControlLabel.Size = new System.Drawing.Size(28, 21);
            this.qtyBuyCapUserControlLabel.TabIndex = 230;
            this.qtyBuyCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.qtyBuyCapUserControlLabel.TextBox = "수량";
            this.qtyBuyCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.qtyBuyCapUserControlLabel.UserText = "수량";
            // 
            // qtyBuyTextBox
            // 
            this.qtyBuyTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
            this.qtyBuyTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.qtyBuyTextBox.Location = new System.Drawing.Point(169, 8);
            this.qtyBuyTextBox.MaxLength = 7;
            this.qtyBuyTextBox.Name = "qtyBuyTextBox";
            this.qtyBuyTextBox.ReadOnly = true;
            this.qtyBuyTextBox.Size = new System.Drawing.Size(40, 21);
            this.qtyBuyTextBox.TabIndex = 231;
            this.qtyBuyTextBox.TextChanged += new System.EventHandler(this.qtyBuyTextBox_TextChanged);
            this.qtyBuyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qtyBuyTextBox_KeyPress);
            this.qtyBuyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qtyBuyTextBox_KeyDown);
            this.qtyBuyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyBuyTextBox_KeyUp);
            // 
            // profitPanel
            // 
            this.profitPanel.BackColor = System.Drawing.Color.LightCyan;
            this.profitPanel.Controls.Add(this.prBuyCapUserControlLabel);
            this.profitPanel.Controls.Add(this.prBuyTextBox);
            this.profitPanel.Controls.Add(this.prSaleTextBox);
            this.profitPanel.Controls.Add(this.dsCutLabel);
            this.profitPanel.Controls.Add(this.prSaleCapUserControlLabel);
            this.profitPanel.Controls.Add(this.prSaleProfitTextBox);
            this.profitPanel.Controls.Add(this.prSaleProfitUserControlLabel);
            this.profitPanel.Controls.Add(this.dsCutCapUserControlLabel);
            this.profitPanel.Controls.Add(this.prSaleUnitLabel);
            this.profitPanel.Location = new System.Drawing.Point(1, 33);
            this.profitPanel.Name = "profitPanel";
            this.profitPanel.Size = new System.Drawing.Size(226, 81);
            // 
            // SaleProfitHelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(228, 171);
            this.Controls.Add(this.qtyBuyTextBox);
            this.Controls.Add(this.qtyBuyCapUserControlLabel);
            this.Controls.Add(this.amtBuyTextBox);
            this.Controls.Add(this.amtBuyCapUserControlLabel);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.savePictureBox);
            this.Controls.Add(this.profitPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleProfitHelpForm";
            this.Text = "판매 이익률 계산";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SaleProfitHelpForm_Load);
            this.profitPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridCustomColumns.UserControlLabel prSaleCapUserControlLabel;
        private DataGridCustomColumns.UserControlLabel prBuyCapUserControlLabel;
        private System.Windows.Forms.TextBox prSaleTextBox;
        private System.Windows.Forms.TextBox prBuyTextBox;
        private System.Windows.Forms.TextBox prSaleProfitTextBox;
        private DataGridCustomColumns.UserControlLabel prSaleProfitUserControlLabel;
        private System.Windows.Forms.Label prSaleUnitLabel;
        private DataGridCustomColumns.UserControlLabel dsCutCapUserControlLabel;
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.PictureBox savePictureBox;
        private System.Windows.Forms.Label dsCutLabel;

        private DataGridCustomColumns.UserControlLabel amtBuyCapUserControlLabel;
        private System.Windows.Forms.TextBox amtBuyTextBox;
        private DataGridCustomColumns.UserControlLabel qtyBuyCapUserControlLabel;
        private System.Windows.Forms.TextBox qtyBuyTextBox;
        private System.Windows.Forms.Panel profitPanel;
    }
}
