/*
 * A payment confirmation dialog for a sale or return slip. The caller fills the public fields
 * before the form loads. Load builds the signature GIF path, creates its folder if needed and
 * shows the amounts. Each edit to the receipt discount is checked and the net amount recomputed.
 * Pay kind 0 turns on a signature pad that can preload a saved image. Confirming checks the pay
 * kind, saves or deletes the GIF, and writes DcReceipt and OkBool back as the results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

using InkUserControl;

namespace MART_PDA_CE50  {
	public class SignatureForm : System.Windows.Forms.Form {
		private System.Windows.Forms.PictureBox okPictureBox;
		private InkUserControl.InkUserControl inkUserControl;
		private DataGridCustomColumns.UserControlLabel realAmtUserControlLabel;
		private System.Windows.Forms.Label realAmtCapLabel;
		private System.Windows.Forms.Label dcSumCapLabel;
		private System.Windows.Forms.ComboBox paykindComboBox;
		private System.Windows.Forms.TextBox dcReceiptAmtTextBox;
		private System.Windows.Forms.Label paykindLabel;
		private System.Windows.Forms.Label dcReceiptCapAmtLabel;
		private System.Windows.Forms.Label saleAmtCapLabel;
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private System.Windows.Forms.PictureBox clearDeletePictureBox;
		private System.Windows.Forms.Label rtMemberCapLabel;
		private System.Windows.Forms.Label memberCapLabel;
		private DataGridCustomColumns.UserControlLabel trdplUserControlLabel;
		private DataGridCustomColumns.UserControlLabel dsPriceUserControlLabel;
		private DataGridCustomColumns.UserControlLabel saleAmtUserControlLabel;
		private DataGridCustomColumns.UserControlLabel dcSumAmtUserControlLabel;
		private System.Windows.Forms.Panel panel1;

		// 호출하는 쪽에서 전달받는 데이터
		public string YmdSale = "";
		public string NoPos = "";
		public string NoSeq = "";
		public string DsSale = "";
		public string NmPrice = "";
		public string NmMember = "";
		public string CdMember = "";
		public int AmtSale = 0;
		public int DcReceipt = 0;
		public int DcSum = 0;
		/// <summary>
		/// Used directly as paykindComboBox.SelectedIndex, so it must be 0 to 3 in the item order
		/// set in InitializeComponent; the default 1 selects cash.
		/// </summary>
		public int Paykind = 1;
		public string YnTrust = "";

		/// <summary>
		/// When true, no saved signature is loaded and no old file is deleted, since the slip has
		/// no image yet.
		/// </summary>
		public bool NewSaleBool = false;
		/// <summary>
		/// Becomes true only when the confirm button passes all checks; cancel leaves it as it was.
		/// </summary>
		public bool OkBool = false;
		/// <summary>
		/// The path is relative to StaticClass.currentPath; Load creates the folder if it is
		/// missing, so the later Save has a place to write.
		/// </summary>
		string filePath = StaticClass.currentPath+@"\..\DB\SignImages";
		private string noSale = ""; 
		private string signFile = "";

		BasicModul basicModul = new BasicModul();

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public SignatureForm() {
			// Windows Form 디자이너 지원에 필요합니다.
			InitializeComponent();
		}

		// 화면 로드
		private void SignatureForm_Load(object sender, EventArgs e) {
			
			DirectoryInfo di = new DirectoryInfo(filePath);
			if (!di.Exists) di.Create();

			// The file name joins store code, sale date, POS number and sequence, so each slip has
			// its own image file.
			noSale = StaticClass.cdStore+YmdSale+NoPos+NoSeq;
			signFile = System.IO.Path.Combine(filePath, noSale)+".gif";

			this.dcReceiptAmtTextBox.Multiline = true;
			this.dcReceiptAmtTextBox.TextAlign = HorizontalAlignment.Right;
			this.dcReceiptAmtTextBox.WordWrap = false;

			// Only "S" and "B" add a suffix to the title; other values leave it unchanged.
			if(this.DsSale == "S") this.Text += " - 판매";
			else if(this.DsSale == "B") this.Text += " - 반품";
			
			// 매매처
			this.trdplUserControlLabel.UserText = (this.NmMember=="") ? "비회원 판매" : this.NmMember;
			// 기준
			this.dsPriceUserControlLabel.UserText = this.NmPrice;
			// 총금액 
			this.saleAmtUserControlLabel.UserText = this.basicModul.ToComma(this.AmtSale);
			// 할인
			this.dcSumAmtUserControlLabel.UserText = this.basicModul.ToComma(this.DcSum);
			// 영수할인
			this.dcReceiptAmtTextBox.Text = this.basicModul.ToComma(this.DcReceipt);

			// 결제방법
			this.paykindComboBox.SelectedIndex = Paykind;

			// 초기화
			this.dcReceiptAmtTextBox.Focus();
			// Focus first, then SelectAll, so the first keystroke replaces the initial discount.
			this.dcReceiptAmtTextBox.SelectAll();

			Cursor.Current = Cursors.Default;
		}
		
		#region "영수 할인 입력"

		/// <summary>
		/// The three key handlers hand all comma-formatting input work to basicModul.
		/// </summary>
		private void dcReceiptAmtTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			this.basicModul.threeCommaKeyDown(sender, e);
		}

		private void dcReceiptAmtTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.basicModul.threeCommaKeyPress(sender, e);
		}

		private void dcReceiptAmtTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			this.basicModul.threeCommaKeyUp(sender, e);
		}

		private void dcReceiptAmtTextBox_GotFocus(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// A positive discount above total minus discount is rejected. For example, with total
		/// 10,000 and discount 2,000, an entry of 9,000 exceeds 8,000, so the text reverts to Tag,
		/// the last accepted value, or to "0". An entry of exactly 8,000 is accepted. Zero skips
		/// the check and does not update Tag.
		/// </summary>
		private void dcReceiptAmtTextBox_TextChanged(object sender, EventArgs e)
		{
			// 영수 할인
			int dcReceiptTemp = this.basicModul.ToInt(this.dcReceiptAmtTextBox.Text, 0);

			// 판매 총액 
			int amtTemp = this.basicModul.ToInt(this.saleAmtUserControlLabel.UserText, 0);

			// 할인 총액 
			int dcTemp = this.basicModul.ToInt(this.dcSumAmtUserControlLabel.UserText, 0);

			if(dcReceiptTemp > 0) {

				// 실수돈이 0이하가 되면
				if(dcReceiptTemp > amtTemp-dcTemp){ 
					this.basicModul.MsgBox("영수증 할인액("+this.dcReceiptAmtTextBox.Text+")이 지나치게 높습니다.\n\n실수령액이 0원 이하가 됩니다.");
					// Assigning Text raises TextChanged again, this time with the reverted value.
					this.dcReceiptAmtTextBox.Text = (this.dcReceiptAmtTextBox.Tag == null) ? "0" : this.dcReceiptAmtTextBox.Tag.ToString();
					this.dcReceiptAmtTextBox.SelectAll();
					this.dcReceiptAmtTextBox.Focus();
					return;
				}
				else {
					this.dcReceiptAmtTextBox.Tag = this.dcReceiptAmtTextBox.Text;
				}
				
			}
			
			// 실수령액 세팅
			setRealAmt();
		}

		/// <summary>
		/// The net amount is total minus discount minus receipt discount, less the remainder cut
		/// off by getDcCut. If coinFloor returns 12,300 for 12,345 at unit 100, the cut is 45 and
		/// the label shows 12,300.
		/// </summary>
		private void setRealAmt()
		{
			int saleAmtTemp  = this.basicModul.ToInt(this.saleAmtUserControlLabel.UserText);
			int dcSumAmtTemp = this.basicModul.ToInt(this.dcSumAmtUserControlLabel.UserText);		
			int dcReceiptTemp = this.basicModul.ToInt(this.dcReceiptAmtTextBox.Text);

			int tempSum = saleAmtTemp - dcSumAmtTemp - dcReceiptTemp;
			int dcCut = getDcCut(tempSum);
			this.realAmtUserControlLabel.UserText = this.basicModul.ToComma(saleAmtTemp - dcSumAmtTemp - dcCut - dcReceiptTemp);
		}

		private int getDcCut(int amtTemp)
		{
			int realDcCut = 0;
			int tempDcCut = 0;
			
			// One character at offset 166 of StaticClass.conf picks the rounding unit. Only codes
			// "0" to "4" set tempDcCut.
			string cdDCCut = basicModul.ToSubstring(StaticClass.conf, 166, 1);

			if(cdDCCut == "0") tempDcCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 1  )); // 일단위
			else if(cdDCCut == "1") tempDcCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 10 )); // 십단위
			else if(cdDCCut == "2") tempDcCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 50 )); // 오십단위
			else if(cdDCCut == "3") tempDcCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 100)); // 백
			else if(cdDCCut == "4") tempDcCut = basicModul.ToInt(basicModul.coinFloor(amtTemp.ToString(), 500)); // 오백
				
			realDcCut = amtTemp - tempDcCut;
			
			return realDcCut;
		}

		#endregion
		#region "싸인 패드 조작"

		/// <summary>
		/// Stores the chosen index in Paykind. The pad is live only for index 0 when
		/// StaticClass.saleSign is 0. For an existing slip with a saved GIF, changedBool is set to
		/// true, so confirming accepts the stored signature without a new one. Otherwise
		/// changedBool is false and the user must sign.
		/// </summary>
		private void setSignPad() {

			Paykind = paykindComboBox.SelectedIndex;

			if(paykindComboBox.SelectedIndex == 0) {

				if(StaticClass.saleSign == 0) {

					// 판매 전표
					if(!NewSaleBool) {
						FileInfo fi = new FileInfo(signFile);
						if(fi.Exists) {				
							inkUserControl.LoadImage(signFile);
							inkUserControl.changedBool = true;
						}
						else {
							inkUserControl.Clear(true);
							inkUserControl.changedBool = false;
						}
					}
					// 신규 전표
					else {
						inkUserControl.Clear(true);
						inkUserControl.changedBool = false;
					}
					inkUserControl.Enabled = true;
					clearDeletePictureBox.Enabled = true;
				}
				else {
					inkUserControl.Disable();
					inkUserControl.Enabled = false;
					clearDeletePictureBox.Enabled = false;
				}
			}
			else {
				inkUserControl.Disable();
				inkUserControl.Enabled = false;
				clearDeletePictureBox.Enabled = false;
			}
		}		

		/// <summary>
		/// Load assigning SelectedIndex also raises this event, which is how the pad is first set
		/// up.
		/// </summary>
		private void paykindComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			setSignPad();
		}

		private void clearDeletePictureBox_Click(object sender, EventArgs e) {

			// DoEvents and Refresh let the wait cursor appear before the pad is cleared.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();

			// Pen
			inkUserControl.Clear(true);

			Cursor.Current = Cursors.Default;
		}
		#endregion

		/// <summary>
		/// The checks run in order: credit for a customer whose YnTrust is "N" is refused, then any
		/// index of 3 or more is refused. Cash or card on an existing slip deletes its old GIF.
		/// Credit with signing on requires changedBool, then saves the pad to signFile.
		/// </summary>
		private void completePictureBox_Click(object sender, EventArgs e) {

			// 외상거래 불가 체크
			if(this.paykindComboBox.SelectedIndex == 0 && this.YnTrust == "N") {
				basicModul.MsgBox("외상으로 결제할 수 없는 거래처입니다.", "외상확인");
				paykindComboBox.Focus();
			}
			else if(paykindComboBox.SelectedIndex >= 3) {
				basicModul.MsgBox("결제방식은 외상,현금,카드만 가능합니다.");
				paykindComboBox.Focus();
			}
			else {
				// 현금,카드
				if(paykindComboBox.SelectedIndex == 1 || this.paykindComboBox.SelectedIndex == 2 || this.paykindComboBox.SelectedIndex == 3) {
					
					// 신규거래 아니면
					if(!NewSaleBool) {

						// 파일 존재하감
						FileInfo fi = new FileInfo(signFile);

						if(fi.Exists) fi.Delete();					
					}
				}
				// 외상
				else if(paykindComboBox.SelectedIndex == 0) {
					
					if(StaticClass.saleSign == 0) {

						// 싸인하지 않았으면 
						if(!inkUserControl.changedBool) {
							basicModul.MsgBox("싸인을 하지 않았습니다.\n\n싸인해 주십시오.", "싸인이미지");
							return;
						}
		
						// 싸인이미지 파일저장
						inkUserControl.Save(signFile);
						
						// 메모리로부터 싸인이미지 제거
						inkUserControl.Clear(false);
					}
				}
				// DcReceipt is copied back only here, so cancelling keeps the caller's value.
				DcReceipt = basicModul.ToInt(dcReceiptAmtTextBox.Text, 0);
				OkBool = true;
				Cursor.Current = Cursors.Default;
				this.Close();
			}	
		}

		/// <summary>
		/// Closes without touching OkBool or DcReceipt.
		/// </summary>
		private void cancelPictureBox_Click(object sender, EventArgs e) {
			this.Close();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The order of paykindComboBox items fixes the meaning of Paykind: 0 credit, 1 cash, 2
		/// card terminal, 3 cash with receipt.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignatureForm));
			this.okPictureBox = new System.Windows.Forms.PictureBox();
			this.realAmtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.realAmtCapLabel = new System.Windows.Forms.Label();
			this.dcSumCapLabel = new System.Windows.Forms.Label();
			this.paykindComboBox = new System.Windows.Forms.ComboBox();
			this.dcReceiptAmtTextBox = new System.Windows.Forms.TextBox();
			this.paykindLabel = new System.Windows.Forms.Label();
			this.dcReceiptCapAmtLabel = new System.Windows.Forms.Label();
			this.saleAmtCapLabel = new System.Windows.Forms.Label();
			this.cancelPictureBox = new System.Windows.Forms.PictureBox();
			this.clearDeletePictureBox = new System.Windows.Forms.PictureBox();
			this.rtMemberCapLabel = new System.Windows.Forms.Label();
			this.memberCapLabel = new System.Windows.Forms.Label();
			this.trdplUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.dsPriceUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.saleAmtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.dcSumAmtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.inkUserControl = new InkUserControl.InkUserControl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// okPictureBox
			// 
			this.okPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("okPictureBox.Image")));
			this.okPictureBox.Location = new System.Drawing.Point(20, 245);
			this.okPictureBox.Name = "okPictureBox";
			this.okPictureBox.Size = new System.Drawing.Size(92, 41);
			this.okPictureBox.Click += new System.EventHandler(this.completePictureBox_Click);
			// 
			// realAmtUserControlLabel
			// 
			this.realAmtUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.realAmtUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.realAmtUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.realAmtUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.realAmtUserControlLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.realAmtUserControlLabel.Location = new System.Drawing.Point(49, 72);
			this.realAmtUserControlLabel.Name = "realAmtUserControlLabel";
			this.realAmtUserControlLabel.Size = new System.Drawing.Size(74, 21);
			this.realAmtUserControlLabel.TabIndex = 357;
			this.realAmtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.realAmtUserControlLabel.TextBox = "";
			this.realAmtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.realAmtUserControlLabel.UserText = "";
			// 
			// realAmtCapLabel
			// 
			this.realAmtCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.realAmtCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.realAmtCapLabel.ForeColor = System.Drawing.Color.White;
			this.realAmtCapLabel.Location = new System.Drawing.Point(2, 72);
			this.realAmtCapLabel.Name = "realAmtCapLabel";
			this.realAmtCapLabel.Size = new System.Drawing.Size(45, 21);
			this.realAmtCapLabel.Text = "실수금";
			this.realAmtCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dcSumCapLabel
			// 
			this.dcSumCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.dcSumCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.dcSumCapLabel.ForeColor = System.Drawing.Color.White;
			this.dcSumCapLabel.Location = new System.Drawing.Point(125, 49);
			this.dcSumCapLabel.Name = "dcSumCapLabel";
			this.dcSumCapLabel.Size = new System.Drawing.Size(34, 21);
			this.dcSumCapLabel.Text = "할인";
			this.dcSumCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// paykindComboBox
			// 
			this.paykindComboBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.paykindComboBox.Items.Add("외상");
			this.paykindComboBox.Items.Add("현금");
			this.paykindComboBox.Items.Add("카드(단말기)");
			this.paykindComboBox.Items.Add("현금(영수증발행)");
			this.paykindComboBox.Location = new System.Drawing.Point(49, 95);
			this.paykindComboBox.Name = "paykindComboBox";
			this.paykindComboBox.Size = new System.Drawing.Size(131, 21);
			this.paykindComboBox.TabIndex = 356;
			this.paykindComboBox.SelectedIndexChanged += new System.EventHandler(this.paykindComboBox_SelectedIndexChanged);
			// 
			// dcReceiptAmtTextBox
			// 
			this.dcReceiptAmtTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dcReceiptAmtTextBox.Location = new System.Drawing.Point(49, 49);
			this.dcReceiptAmtTextBox.MaxLength = 10;
			this.dcReceiptAmtTextBox.Name = "dcReceiptAmtTextBox";
			this.dcReceiptAmtTextBox.Size = new System.Drawing.Size(74, 20);
			this.dcReceiptAmtTextBox.TabIndex = 355;
			this.dcReceiptAmtTextBox.TextChanged += new System.EventHandler(this.dcReceiptAmtTextBox_TextChanged);
			this.dcReceiptAmtTextBox.GotFocus += new System.EventHandler(this.dcReceiptAmtTextBox_GotFocus);
			this.dcReceiptAmtTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dcReceiptAmtTextBox_KeyDown);
			this.dcReceiptAmtTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dcReceiptAmtTextBox_KeyUp);
			this.dcReceiptAmtTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dcReceiptAmtTextBox_KeyPress);
			// 
			// paykindLabel
			// 
			this.paykindLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.paykindLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.paykindLabel.ForeColor = System.Drawing.Color.White;
			this.paykindLabel.Location = new System.Drawing.Point(2, 95);
			this.paykindLabel.Name = "paykindLabel";
			this.paykindLabel.Size = new System.Drawing.Size(45, 21);
			this.paykindLabel.Text = "결   제";
			this.paykindLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dcReceiptCapAmtLabel
			// 
			this.dcReceiptCapAmtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.dcReceiptCapAmtLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.dcReceiptCapAmtLabel.ForeColor = System.Drawing.Color.White;
			this.dcReceiptCapAmtLabel.Location = new System.Drawing.Point(2, 49);
			this.dcReceiptCapAmtLabel.Name = "dcReceiptCapAmtLabel";
			this.dcReceiptCapAmtLabel.Size = new System.Drawing.Size(45, 21);
			this.dcReceiptCapAmtLabel.Text = "영수DC";
			this.dcReceiptCapAmtLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// saleAmtCapLabel
			// 
			this.saleAmtCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.saleAmtCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.saleAmtCapLabel.ForeColor = System.Drawing.Color.White;
			this.saleAmtCapLabel.Location = new System.Drawing.Point(2, 26);
			this.saleAmtCapLabel.Name = "saleAmtCapLabel";
			this.saleAmtCapLabel.Size = new System.Drawing.Size(45, 21);
			this.saleAmtCapLabel.Text = "총금액";
			this.saleAmtCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cancelPictureBox
			// 
			this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
			this.cancelPictureBox.Location = new System.Drawing.Point(127, 245);
			this.cancelPictureBox.Name = "cancelPictureBox";
			this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
			this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
			// 
			// clearDeletePictureBox
			// 
			this.clearDeletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("clearDeletePictureBox.Image")));
			this.clearDeletePictureBox.Location = new System.Drawing.Point(184, 95);
			this.clearDeletePictureBox.Name = "clearDeletePictureBox";
			this.clearDeletePictureBox.Size = new System.Drawing.Size(48, 23);
			this.clearDeletePictureBox.Click += new System.EventHandler(this.clearDeletePictureBox_Click);
			// 
			// rtMemberCapLabel
			// 
			this.rtMemberCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.rtMemberCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.rtMemberCapLabel.ForeColor = System.Drawing.Color.White;
			this.rtMemberCapLabel.Location = new System.Drawing.Point(125, 26);
			this.rtMemberCapLabel.Name = "rtMemberCapLabel";
			this.rtMemberCapLabel.Size = new System.Drawing.Size(34, 21);
			this.rtMemberCapLabel.Text = "기준";
			this.rtMemberCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// memberCapLabel
			// 
			this.memberCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.memberCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.memberCapLabel.ForeColor = System.Drawing.Color.White;
			this.memberCapLabel.Location = new System.Drawing.Point(2, 3);
			this.memberCapLabel.Name = "memberCapLabel";
			this.memberCapLabel.Size = new System.Drawing.Size(45, 21);
			this.memberCapLabel.Text = "매출처";
			this.memberCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trdplUserControlLabel
			// 
			this.trdplUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.trdplUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.trdplUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trdplUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.trdplUserControlLabel.Location = new System.Drawing.Point(49, 2);
			this.trdplUserControlLabel.Name = "trdplUserControlLabel";
			this.trdplUserControlLabel.Size = new System.Drawing.Size(185, 21);
			this.trdplUserControlLabel.TabIndex = 384;
			this.trdplUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.trdplUserControlLabel.TextBox = "";
			this.trdplUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trdplUserControlLabel.UserText = "";
			// 
			// dsPriceUserControlLabel
			// 
			this.dsPriceUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.dsPriceUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.dsPriceUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dsPriceUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dsPriceUserControlLabel.Location = new System.Drawing.Point(160, 26);
			this.dsPriceUserControlLabel.Name = "dsPriceUserControlLabel";
			this.dsPriceUserControlLabel.Size = new System.Drawing.Size(74, 21);
			this.dsPriceUserControlLabel.TabIndex = 385;
			this.dsPriceUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.dsPriceUserControlLabel.TextBox = "";
			this.dsPriceUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dsPriceUserControlLabel.UserText = "";
			// 
			// saleAmtUserControlLabel
			// 
			this.saleAmtUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.saleAmtUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.saleAmtUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.saleAmtUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.saleAmtUserControlLabel.Location = new System.Drawing.Point(49, 26);
			this.saleAmtUserControlLabel.Name = "saleAmtUserControlLabel";
			this.saleAmtUserControlLabel.Size = new System.Drawing.Size(74, 21);
			this.saleAmtUserControlLabel.TabIndex = 398;
			this.saleAmtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.saleAmtUserControlLabel.TextBox = "";
			this.saleAmtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.saleAmtUserControlLabel.UserText = "";
			// 
			// dcSumAmtUserControlLabel
			// 
			this.dcSumAmtUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.dcSumAmtUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.dcSumAmtUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dcSumAmtUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.dcSumAmtUserControlLabel.Location = new System.Drawing.Point(160, 49);
			this.dcSumAmtUserControlLabel.Name = "dcSumAmtUserControlLabel";
			this.dcSumAmtUserControlLabel.Size = new System.Drawing.Size(74, 21);
			this.dcSumAmtUserControlLabel.TabIndex = 399;
			this.dcSumAmtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.dcSumAmtUserControlLabel.TextBox = "";
			this.dcSumAmtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dcSumAmtUserControlLabel.UserText = "";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panel1.Controls.Add(this.inkUserControl);
			this.panel1.Location = new System.Drawing.Point(8, 120);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(222, 122);
			// 
			// inkUserControl
			// 
			this.inkUserControl.BackColor = System.Drawing.Color.White;
			this.inkUserControl.Location = new System.Drawing.Point(1, 1);
			this.inkUserControl.Name = "inkUserControl";
			this.inkUserControl.Size = new System.Drawing.Size(220, 120);
			this.inkUserControl.TabIndex = 18;
			// 
			// SignatureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(238, 295);
			this.Controls.Add(this.dcSumAmtUserControlLabel);
			this.Controls.Add(this.saleAmtUserControlLabel);
			this.Controls.Add(this.dsPriceUserControlLabel);
			this.Controls.Add(this.trdplUserControlLabel);
			this.Controls.Add(this.rtMemberCapLabel);
			this.Controls.Add(this.memberCapLabel);
			this.Controls.Add(this.clearDeletePictureBox);
			this.Controls.Add(this.cancelPictureBox);
			this.Controls.Add(this.realAmtUserControlLabel);
			this.Controls.Add(this.realAmtCapLabel);
			this.Controls.Add(this.dcSumCapLabel);
			this.Controls.Add(this.paykindComboBox);
			this.Controls.Add(this.dcReceiptAmtTextBox);
			this.Controls.Add(this.paykindLabel);
			this.Controls.Add(this.dcReceiptCapAmtLabel);
			this.Controls.Add(this.saleAmtCapLabel);
			this.Controls.Add(this.okPictureBox);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SignatureForm";
			this.Text = "결제확인";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SignatureForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
