/*
 * Runs a handheld screen where the user scans or types a barcode and sees the item's name, spec,
 * class, supplier and current buy and sale prices, plus whether it is in an event or already has a
 * pending event request. If it has neither, a sale price can be saved as a new request, and a
 * pending request can be deleted. On load, the request, event header, event detail, goods class
 * and supplier tables come either from FileDB classes (network "0" or "1") or from OnlineDB
 * (network "2"). searchBarcode fills the screen and sets searchBool and barcode, which save and
 * delete both require. In file mode, edits only set changeBool and closeForm writes them back; in
 * online mode each save or delete is sent at once. Timers drive the WLAN and battery bars, and
 * scanBool limits scanner input to when the form is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MART_PDA_CE50
{
	/// <summary>
	/// Summary description for spcOkForm.
	/// </summary>
	public class SpcOkForm : System.Windows.Forms.Form
	{
		private DataGridCustomColumns.UserControlLabel beforePrSaleUserControlLabel;
		private DataGridCustomColumns.UserControlLabel beforePrBuyUserControlLabel;
		private DataGridCustomColumns.UserControlLabel saleAmtUserControlLabel;
		private DataGridCustomColumns.UserControlLabel buyAmtCapUserControlLabel;
		private System.Windows.Forms.Label taxCapLabel;
		private System.Windows.Forms.Label trdplCapLabel;
		private System.Windows.Forms.Label specLabel;
		private System.Windows.Forms.Label specCapLabel;
		private System.Windows.Forms.TextBox goodsNameTextBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		private System.Windows.Forms.TextBox barcodeTextBox;
		private System.Windows.Forms.Label goodsNameCapLabel;
		private System.Windows.Forms.Label barcodeCapLabel;
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.PictureBox closePictureBox;
		/// <summary>
		/// Shows the event buy price from the matched event detail row; it is cleared for items
		/// that are not in an event.
		/// </summary>
		private DataGridCustomColumns.UserControlLabel prBuyUserControlLabel;
		private DataGridCustomColumns.UserControlLabel trdUserControlLabel;
		private DataGridCustomColumns.UserControlLabel goodsClassUserControlLabel;
		/// <summary>
		/// The only editable price: holds the requested or event sale price, formatted with commas
		/// by the basicModul helpers and stripped of commas on save. It is read-only for event
		/// items and for users whose empWork flag is "0".
		/// </summary>
		private System.Windows.Forms.TextBox prSaleTextBox;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.PictureBox deletePictureBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Label nmSpcCapLabel;
		private DataGridCustomColumns.UserControlLabel nmSpcUserControlLabel;
		private DataGridCustomColumns.UserControlLabel weeklyUserControlLabel;
		private DataGridCustomColumns.UserControlLabel timeFromUserControlLabel;
		private System.Windows.Forms.Label weeklyLabel;
		private System.Windows.Forms.Label cautionLabel;
		/// <summary>
		/// Signal bar whose Width, from 0 to 28, is set every second from the RSSI, drawn within
		/// the area of wlanBPictureBox.
		/// </summary>
		private System.Windows.Forms.PictureBox wlanPictureBox;
		private System.Windows.Forms.PictureBox wlanBPictureBox;
		/// <summary>
		/// Width from 0 to 16, scaled from the battery percent; batteryBPictureBox has the same
		/// position and size and shows as the empty part.
		/// </summary>
		private System.Windows.Forms.PictureBox batteryPictureBox;
		private System.Windows.Forms.PictureBox batteryBPictureBox;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so only the base disposal does real
			// work here.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 폼 디자이너에서 생성한 코드 
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpcOkForm));
			this.taxCapLabel = new System.Windows.Forms.Label();
			this.trdplCapLabel = new System.Windows.Forms.Label();
			this.specLabel = new System.Windows.Forms.Label();
			this.specCapLabel = new System.Windows.Forms.Label();
			this.goodsNameTextBox = new System.Windows.Forms.TextBox();
			this.searchPictureBox = new System.Windows.Forms.PictureBox();
			this.barcodeTextBox = new System.Windows.Forms.TextBox();
			this.goodsNameCapLabel = new System.Windows.Forms.Label();
			this.barcodeCapLabel = new System.Windows.Forms.Label();
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
			this.prSaleTextBox = new System.Windows.Forms.TextBox();
			this.goodsClassUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.trdUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.prBuyUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.beforePrSaleUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.beforePrBuyUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.saleAmtUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.buyAmtCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.savePictureBox = new System.Windows.Forms.PictureBox();
			this.deletePictureBox = new System.Windows.Forms.PictureBox();
			this.statusLabel = new System.Windows.Forms.Label();
			this.nmSpcCapLabel = new System.Windows.Forms.Label();
			this.nmSpcUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.weeklyUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.timeFromUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.weeklyLabel = new System.Windows.Forms.Label();
			this.cautionLabel = new System.Windows.Forms.Label();
			this.wlanPictureBox = new System.Windows.Forms.PictureBox();
			this.wlanBPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryPictureBox = new System.Windows.Forms.PictureBox();
			this.batteryBPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// taxCapLabel
			// 
			this.taxCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.taxCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.taxCapLabel.ForeColor = System.Drawing.Color.White;
			this.taxCapLabel.Location = new System.Drawing.Point(4, 144);
			this.taxCapLabel.Name = "taxCapLabel";
			this.taxCapLabel.Size = new System.Drawing.Size(60, 21);
			this.taxCapLabel.Text = "분류";
			this.taxCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trdplCapLabel
			// 
			this.trdplCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.trdplCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.trdplCapLabel.ForeColor = System.Drawing.Color.White;
			this.trdplCapLabel.Location = new System.Drawing.Point(4, 167);
			this.trdplCapLabel.Name = "trdplCapLabel";
			this.trdplCapLabel.Size = new System.Drawing.Size(60, 21);
			this.trdplCapLabel.Text = "매입처";
			this.trdplCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// specLabel
			// 
			this.specLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.specLabel.Location = new System.Drawing.Point(66, 75);
			this.specLabel.Name = "specLabel";
			this.specLabel.Size = new System.Drawing.Size(170, 21);
			// 
			// specCapLabel
			// 
			this.specCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.specCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.specCapLabel.ForeColor = System.Drawing.Color.White;
			this.specCapLabel.Location = new System.Drawing.Point(4, 75);
			this.specCapLabel.Name = "specCapLabel";
			this.specCapLabel.Size = new System.Drawing.Size(60, 21);
			this.specCapLabel.Text = "규   격";
			this.specCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// goodsNameTextBox
			// 
			this.goodsNameTextBox.BackColor = System.Drawing.Color.LightSkyBlue;
			this.goodsNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameTextBox.Location = new System.Drawing.Point(66, 52);
			this.goodsNameTextBox.MaxLength = 14;
			this.goodsNameTextBox.Name = "goodsNameTextBox";
			this.goodsNameTextBox.Size = new System.Drawing.Size(170, 21);
			this.goodsNameTextBox.TabIndex = 265;
			this.goodsNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsNameTextBox_KeyPress);
			// 
			// searchPictureBox
			// 
			this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
			this.searchPictureBox.Location = new System.Drawing.Point(188, 28);
			this.searchPictureBox.Name = "searchPictureBox";
			this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
			this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// barcodeTextBox
			// 
			this.barcodeTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeTextBox.Location = new System.Drawing.Point(66, 29);
			this.barcodeTextBox.MaxLength = 14;
			this.barcodeTextBox.Name = "barcodeTextBox";
			this.barcodeTextBox.Size = new System.Drawing.Size(120, 21);
			this.barcodeTextBox.TabIndex = 264;
			this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
			this.barcodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.barcodeTextBox_KeyDown);
			// 
			// goodsNameCapLabel
			// 
			this.goodsNameCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.goodsNameCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.goodsNameCapLabel.ForeColor = System.Drawing.Color.White;
			this.goodsNameCapLabel.Location = new System.Drawing.Point(4, 52);
			this.goodsNameCapLabel.Name = "goodsNameCapLabel";
			this.goodsNameCapLabel.Size = new System.Drawing.Size(60, 21);
			this.goodsNameCapLabel.Text = "상품명";
			this.goodsNameCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// barcodeCapLabel
			// 
			this.barcodeCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.barcodeCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.barcodeCapLabel.ForeColor = System.Drawing.Color.White;
			this.barcodeCapLabel.Location = new System.Drawing.Point(4, 29);
			this.barcodeCapLabel.Name = "barcodeCapLabel";
			this.barcodeCapLabel.Size = new System.Drawing.Size(60, 21);
			this.barcodeCapLabel.Text = "바코드";
			this.barcodeCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			// prSaleTextBox
			// 
			this.prSaleTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.prSaleTextBox.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.prSaleTextBox.Location = new System.Drawing.Point(66, 121);
			this.prSaleTextBox.MaxLength = 10;
			this.prSaleTextBox.Name = "prSaleTextBox";
			this.prSaleTextBox.Size = new System.Drawing.Size(84, 21);
			this.prSaleTextBox.TabIndex = 352;
			this.prSaleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyDown);
			this.prSaleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.prSaleTextBox_KeyUp);
			this.prSaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prSaleTextBox_KeyPress);
			// 
			// goodsClassUserControlLabel
			// 
			this.goodsClassUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.goodsClassUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.goodsClassUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.goodsClassUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.goodsClassUserControlLabel.Location = new System.Drawing.Point(66, 144);
			this.goodsClassUserControlLabel.Name = "goodsClassUserControlLabel";
			this.goodsClassUserControlLabel.Size = new System.Drawing.Size(170, 21);
			this.goodsClassUserControlLabel.TabIndex = 341;
			this.goodsClassUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.goodsClassUserControlLabel.TextBox = "";
			this.goodsClassUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.goodsClassUserControlLabel.UserText = "";
			// 
			// trdUserControlLabel
			// 
			this.trdUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.trdUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.trdUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.trdUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.trdUserControlLabel.Location = new System.Drawing.Point(66, 167);
			this.trdUserControlLabel.Name = "trdUserControlLabel";
			this.trdUserControlLabel.Size = new System.Drawing.Size(170, 21);
			this.trdUserControlLabel.TabIndex = 340;
			this.trdUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.trdUserControlLabel.TextBox = "";
			this.trdUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.trdUserControlLabel.UserText = "";
			// 
			// prBuyUserControlLabel
			// 
			this.prBuyUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.prBuyUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.prBuyUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.prBuyUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.prBuyUserControlLabel.Location = new System.Drawing.Point(66, 98);
			this.prBuyUserControlLabel.Name = "prBuyUserControlLabel";
			this.prBuyUserControlLabel.Size = new System.Drawing.Size(84, 21);
			this.prBuyUserControlLabel.TabIndex = 302;
			this.prBuyUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.prBuyUserControlLabel.TextBox = "";
			this.prBuyUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.prBuyUserControlLabel.UserText = "";
			// 
			// beforePrSaleUserControlLabel
			// 
			this.beforePrSaleUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.beforePrSaleUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.beforePrSaleUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.beforePrSaleUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.beforePrSaleUserControlLabel.Location = new System.Drawing.Point(152, 121);
			this.beforePrSaleUserControlLabel.Name = "beforePrSaleUserControlLabel";
			this.beforePrSaleUserControlLabel.Size = new System.Drawing.Size(84, 21);
			this.beforePrSaleUserControlLabel.TabIndex = 272;
			this.beforePrSaleUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.beforePrSaleUserControlLabel.TextBox = "";
			this.beforePrSaleUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.beforePrSaleUserControlLabel.UserText = "";
			// 
			// beforePrBuyUserControlLabel
			// 
			this.beforePrBuyUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.beforePrBuyUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.beforePrBuyUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.beforePrBuyUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.beforePrBuyUserControlLabel.Location = new System.Drawing.Point(152, 98);
			this.beforePrBuyUserControlLabel.Name = "beforePrBuyUserControlLabel";
			this.beforePrBuyUserControlLabel.Size = new System.Drawing.Size(84, 21);
			this.beforePrBuyUserControlLabel.TabIndex = 271;
			this.beforePrBuyUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.beforePrBuyUserControlLabel.TextBox = "";
			this.beforePrBuyUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.beforePrBuyUserControlLabel.UserText = "";
			// 
			// saleAmtUserControlLabel
			// 
			this.saleAmtUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
			this.saleAmtUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.saleAmtUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.saleAmtUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.saleAmtUserControlLabel.Location = new System.Drawing.Point(4, 121);
			this.saleAmtUserControlLabel.Name = "saleAmtUserControlLabel";
			this.saleAmtUserControlLabel.Size = new System.Drawing.Size(60, 21);
			this.saleAmtUserControlLabel.TabIndex = 270;
			this.saleAmtUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.saleAmtUserControlLabel.TextBox = "행사판매";
			this.saleAmtUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.saleAmtUserControlLabel.UserText = "행사판매";
			// 
			// buyAmtCapUserControlLabel
			// 
			this.buyAmtCapUserControlLabel.BackColor = System.Drawing.Color.LawnGreen;
			this.buyAmtCapUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(23)), ((System.Byte)(82)), ((System.Byte)(16)));
			this.buyAmtCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.buyAmtCapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(82)), ((System.Byte)(119)));
			this.buyAmtCapUserControlLabel.Location = new System.Drawing.Point(4, 98);
			this.buyAmtCapUserControlLabel.Name = "buyAmtCapUserControlLabel";
			this.buyAmtCapUserControlLabel.Size = new System.Drawing.Size(60, 21);
			this.buyAmtCapUserControlLabel.TabIndex = 269;
			this.buyAmtCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.buyAmtCapUserControlLabel.TextBox = "행사매입";
			this.buyAmtCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.buyAmtCapUserControlLabel.UserText = "행사매입";
			// 
			// savePictureBox
			// 
			this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
			this.savePictureBox.Location = new System.Drawing.Point(22, 265);
			this.savePictureBox.Name = "savePictureBox";
			this.savePictureBox.Size = new System.Drawing.Size(92, 41);
			this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
			// 
			// deletePictureBox
			// 
			this.deletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("deletePictureBox.Image")));
			this.deletePictureBox.Location = new System.Drawing.Point(129, 265);
			this.deletePictureBox.Name = "deletePictureBox";
			this.deletePictureBox.Size = new System.Drawing.Size(92, 41);
			this.deletePictureBox.Click += new System.EventHandler(this.deletePictureBox_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.statusLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.statusLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.statusLabel.Location = new System.Drawing.Point(35, 239);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(186, 20);
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nmSpcCapLabel
			// 
			this.nmSpcCapLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.nmSpcCapLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.nmSpcCapLabel.ForeColor = System.Drawing.Color.White;
			this.nmSpcCapLabel.Location = new System.Drawing.Point(4, 190);
			this.nmSpcCapLabel.Name = "nmSpcCapLabel";
			this.nmSpcCapLabel.Size = new System.Drawing.Size(60, 21);
			this.nmSpcCapLabel.Text = "행사명";
			this.nmSpcCapLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nmSpcUserControlLabel
			// 
			this.nmSpcUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.nmSpcUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.nmSpcUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nmSpcUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.nmSpcUserControlLabel.Location = new System.Drawing.Point(66, 190);
			this.nmSpcUserControlLabel.Name = "nmSpcUserControlLabel";
			this.nmSpcUserControlLabel.Size = new System.Drawing.Size(170, 21);
			this.nmSpcUserControlLabel.TabIndex = 364;
			this.nmSpcUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.nmSpcUserControlLabel.TextBox = "";
			this.nmSpcUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nmSpcUserControlLabel.UserText = "";
			// 
			// weeklyUserControlLabel
			// 
			this.weeklyUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.weeklyUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.weeklyUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.weeklyUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.weeklyUserControlLabel.Location = new System.Drawing.Point(66, 213);
			this.weeklyUserControlLabel.Name = "weeklyUserControlLabel";
			this.weeklyUserControlLabel.Size = new System.Drawing.Size(96, 21);
			this.weeklyUserControlLabel.TabIndex = 365;
			this.weeklyUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.weeklyUserControlLabel.TextBox = "";
			this.weeklyUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.weeklyUserControlLabel.UserText = "";
			// 
			// timeFromUserControlLabel
			// 
			this.timeFromUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(231)), ((System.Byte)(255)));
			this.timeFromUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.timeFromUserControlLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.timeFromUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.timeFromUserControlLabel.Location = new System.Drawing.Point(164, 213);
			this.timeFromUserControlLabel.Name = "timeFromUserControlLabel";
			this.timeFromUserControlLabel.Size = new System.Drawing.Size(72, 21);
			this.timeFromUserControlLabel.TabIndex = 366;
			this.timeFromUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.timeFromUserControlLabel.TextBox = "";
			this.timeFromUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.timeFromUserControlLabel.UserText = "";
			// 
			// weeklyLabel
			// 
			this.weeklyLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(27)), ((System.Byte)(24)), ((System.Byte)(63)));
			this.weeklyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.weeklyLabel.ForeColor = System.Drawing.Color.White;
			this.weeklyLabel.Location = new System.Drawing.Point(4, 213);
			this.weeklyLabel.Name = "weeklyLabel";
			this.weeklyLabel.Size = new System.Drawing.Size(60, 21);
			this.weeklyLabel.Text = "조   건";
			this.weeklyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cautionLabel
			// 
			this.cautionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.cautionLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.cautionLabel.Location = new System.Drawing.Point(21, 307);
			this.cautionLabel.Name = "cautionLabel";
			this.cautionLabel.Size = new System.Drawing.Size(193, 15);
			this.cautionLabel.Text = "저장단추를 눌러야 저장됩니다.";
			// 
			// wlanPictureBox
			// 
			this.wlanPictureBox.BackColor = System.Drawing.Color.RoyalBlue;
			this.wlanPictureBox.Location = new System.Drawing.Point(158, 8);
			this.wlanPictureBox.Name = "wlanPictureBox";
			this.wlanPictureBox.Size = new System.Drawing.Size(20, 8);
			// 
			// wlanBPictureBox
			// 
			this.wlanBPictureBox.Location = new System.Drawing.Point(157, 7);
			this.wlanBPictureBox.Name = "wlanBPictureBox";
			this.wlanBPictureBox.Size = new System.Drawing.Size(30, 10);
			// 
			// batteryPictureBox
			// 
			this.batteryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("batteryPictureBox.Image")));
			this.batteryPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryPictureBox.Name = "batteryPictureBox";
			this.batteryPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// batteryBPictureBox
			// 
			this.batteryBPictureBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(216)), ((System.Byte)(216)));
			this.batteryBPictureBox.Location = new System.Drawing.Point(137, 7);
			this.batteryBPictureBox.Name = "batteryBPictureBox";
			this.batteryBPictureBox.Size = new System.Drawing.Size(16, 10);
			// 
			// SpcOkForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.batteryPictureBox);
			this.Controls.Add(this.batteryBPictureBox);
			this.Controls.Add(this.wlanPictureBox);
			this.Controls.Add(this.wlanBPictureBox);
			this.Controls.Add(this.cautionLabel);
			this.Controls.Add(this.weeklyLabel);
			this.Controls.Add(this.timeFromUserControlLabel);
			this.Controls.Add(this.weeklyUserControlLabel);
			this.Controls.Add(this.nmSpcUserControlLabel);
			this.Controls.Add(this.nmSpcCapLabel);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.savePictureBox);
			this.Controls.Add(this.deletePictureBox);
			this.Controls.Add(this.prSaleTextBox);
			this.Controls.Add(this.goodsClassUserControlLabel);
			this.Controls.Add(this.trdUserControlLabel);
			this.Controls.Add(this.prBuyUserControlLabel);
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.beforePrSaleUserControlLabel);
			this.Controls.Add(this.beforePrBuyUserControlLabel);
			this.Controls.Add(this.saleAmtUserControlLabel);
			this.Controls.Add(this.buyAmtCapUserControlLabel);
			this.Controls.Add(this.taxCapLabel);
			this.Controls.Add(this.trdplCapLabel);
			this.Controls.Add(this.specLabel);
			this.Controls.Add(this.specCapLabel);
			this.Controls.Add(this.goodsNameTextBox);
			this.Controls.Add(this.searchPictureBox);
			this.Controls.Add(this.barcodeTextBox);
			this.Controls.Add(this.goodsNameCapLabel);
			this.Controls.Add(this.barcodeCapLabel);
			this.Controls.Add(this.topPictureBox);
			this.ForeColor = System.Drawing.Color.Red;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpcOkForm";
			this.Text = "spcOkForm";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.SpcOkForm_Deactivate);
			this.Load += new System.EventHandler(this.spcOkForm_Load);
			this.Activated += new System.EventHandler(this.spcOkForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SpcOkForm_Closing);
			this.ResumeLayout(false);
		}

		#endregion
		private System.ComponentModel.IContainer components = null;

		#region 사용자 정의 변수 선언
		BasicModul	basicModul		= new BasicModul();
		OnlineDB		onlineDB		= new OnlineDB();
		/// <summary>
		/// Event header rows, looked up by dsSpc and noSpc once a detail row is found; online mode
		/// replaces them from OnlineDB.SpcH on each event hit.
		/// </summary>
		private System.Data.DataSet spcHDataSet = new System.Data.DataSet();
		/// <summary>
		/// Event detail rows whose cdGoods may hold a barcode, a class code or a supplier code;
		/// online mode replaces its tables on each search via OnlineDB.SpcD.
		/// </summary>
		private System.Data.DataSet spcDDataSet = new System.Data.DataSet();
		/// <summary>
		/// Set true only at the very end of a successful searchBarcode and cleared by initControl;
		/// save and delete refuse to run while it is false.
		/// </summary>
		private bool searchBool							= false;
		/// <summary>
		/// Holds "listDataTable" of pending event requests (dsSpc '0'); file mode loads it once and
		/// saves it on close, while online mode refills it on each search.
		/// </summary>
		private System.Data.DataSet dataSet				= new System.Data.DataSet();
		/// <summary>
		/// Code of the last search, possibly replaced by a linked goods code; save and delete use
		/// this value, not the text box.
		/// </summary>
		private string barcode							= "";
		/// <summary>
		/// Marks unsaved request edits in file mode so closeForm writes the table back; online mode
		/// clears it after each send.
		/// </summary>
		private bool changeBool							= false;
		/// <summary>
		/// Scanner data is ignored while false; it is cleared on Deactivate and while the new-goods
		/// question and dialog are open.
		/// </summary>
		private bool scanBool							= true;
		private WLANNet.WLANNet			Wlan			= new WLANNet.WLANNet();
		private ScannerNet.Scanner			m_Scanner		= null;						//스캐너
		private System.Data.DataTable goodsClassDataTable;
		private System.Data.DataTable trdplDataTable;
		private System.Windows.Forms.Timer sec1timer;
		private System.Windows.Forms.Timer sec60timer;

		#endregion

		/// <summary>
		/// Order matters: the controls must exist before they are hidden, and m_Scanner must exist
		/// before OnSec60timerEvent is called directly at the end, which sets the battery bar at
		/// once instead of after the first minute.
		/// </summary>
		public SpcOkForm()
		{
			// Windows 폼 디자이너 지원에 필요합니다.
			InitializeComponent();
		
			// 스캐너 선언
			m_Scanner = new ScannerNet.Scanner();

			// 이벤트 선언
			m_Scanner.ScannerDataEvent += new ScannerNet.ScannerDataDelegate(OnScanData);

			// 네트워크 구분에 따른 Wlan 이미지 표시
			if(StaticClass.network == "0")	//PC전송용
			{
				wlanPictureBox.Visible = false;
				wlanBPictureBox.Visible = false;
			}
			else	//무선
			{
				// 1초 타이머 생성
				sec1timer = new System.Windows.Forms.Timer();
				// Only wireless mode creates the 1 s timer, so sec1timer stays null otherwise, and
				// Closing checks for that.
				sec1timer.Tick += new EventHandler(OnSec1timerEvent);
				sec1timer.Interval = 1000;
				sec1timer.Enabled = true;
			}

			// 60초 타이머 생성
			sec60timer = new System.Windows.Forms.Timer();
			sec60timer.Tick += new EventHandler(OnSec60timerEvent);
			sec60timer.Interval = 60000;
			sec60timer.Enabled = true;

			OnSec60timerEvent(null,null);
		}

		// 1초 타이머
		private void OnSec1timerEvent(object source, EventArgs e)
		{
			// WLAN 상태 읽기
			WLANNet.WLAN_STATUS Ws;
			Ws = new WLANNet.WLAN_STATUS();
			
			// Fills Ws by reference; CardState is a char array turned into a string below.
			Wlan.GetCurrentAPInfo(ref Ws);

			// WLAN 사용 유무 체크
			string strCardState = new string(Ws.CardState);
			// A missing card or no association empties the bar.
			if(strCardState.CompareTo("NOT INSERTED") == 0 || strCardState.CompareTo("NOT ASSOCIATED") == 0) 		// 무선 장비 미인식 또는 미연결
				wlanPictureBox.Width = 0;
			else 
			{
				// 100 + Rssi gives a level that is scaled to 28 pixels with integer division; e.g.
				// Rssi -60 gives 40 and a width of 28*40/100 = 11, while 100 or more caps the bar
				// at 28.
				if(100 + Ws.Rssi < 100)
					wlanPictureBox.Width = 28 * (100 + Ws.Rssi) / 100;
				else
					wlanPictureBox.Width = 28;
			}
		}

		// 60초 타이머
		private void OnSec60timerEvent(object source, EventArgs e)
		{
			int iBattLife = 0;
			// PDA 종류 얻기
			ScannerNet.SCAN_DEVICE_TYPE devType = m_Scanner.GetDeviceType();
			
			// CONST_PDB5000, CONST_CK30, CN30 - 절전모드 없음=>1분마다 검사
			// 반복해도 결과는 같음.
			if(devType == ScannerNet.SCAN_DEVICE_TYPE.CONST_CK30)
			{
				// ToInt with a default of 0, so an unreadable status gives an empty bar.
				iBattLife = basicModul.ToInt(basicModul.BatteryStatus(),0);
			}
			else
			{
				SystemNet.SystemNet system = new SystemNet.SystemNet();
				iBattLife = system.GetBatteryLifePercent();

			}

			// e.g. 45 percent gives 16*45/100 = 7 pixels, and 100 or more fills all 16.
			if(iBattLife < 100) batteryPictureBox.Width = 16 * iBattLife / 100;
			else batteryPictureBox.Width = 16;
		}

		/// <summary>
		/// Puts the scan into the barcode box, which also clears the screen through TextChanged,
		/// then runs the same search as pressing Enter.
		/// </summary>
		private void OnScanData(object sender, ScannerNet.ScannerDataArgs e)
		{
			if(scanBool)
			{
				this.barcodeTextBox.Text = e.ScanData;
				searchBarcode();
			}
		}

		private void spcOkForm_Activated(object sender, System.EventArgs e)
		{
			// Together with Deactivate, this limits scanning to when this form is in front.
			scanBool = true;
		}

		private void SpcOkForm_Deactivate(object sender, System.EventArgs e)
		{
			scanBool = false;
		}

		private void spcOkForm_Load(object sender, System.EventArgs e)
		{
			// Makes the price box a right-aligned, non-wrapping multiline box before any price is
			// shown.
			this.prSaleTextBox.Multiline = true;
			this.prSaleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.prSaleTextBox.WordWrap = false;

			// File mode loads five tables in order; any returnCode other than "0000" shows the
			// error and closes the form, so the later tables are not read.
			if(StaticClass.network == "0" || StaticClass.network == "1")
			{
				#region 행사조회
				FileDB_NEW_SPC_REQUEST_DataSet fileDB_NEW_SPC_REQUEST_DataSet = new FileDB_NEW_SPC_REQUEST_DataSet();
				if(fileDB_NEW_SPC_REQUEST_DataSet.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_NEW_SPC_REQUEST_DataSet.errorMessage);
					this.Close();
					return;
				}
				this.dataSet = fileDB_NEW_SPC_REQUEST_DataSet.dataSet;
				#endregion

				#region 행사
				FileDB_MS_SPC_H_DataSet fileDB_MS_SPC_H_DataSet = new FileDB_MS_SPC_H_DataSet();
				if(fileDB_MS_SPC_H_DataSet.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_MS_SPC_H_DataSet.errorMessage);
					this.Close();
					return;
				}
				this.spcHDataSet = fileDB_MS_SPC_H_DataSet.dataSet;
				#endregion

				#region 행사
				FileDB_MS_SPC_D_DataSet fileDB_MS_SPC_D_DataSet = new FileDB_MS_SPC_D_DataSet();
				if(fileDB_MS_SPC_D_DataSet.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_MS_SPC_D_DataSet.errorMessage);
					this.Close();
					return;
				}
				this.spcDDataSet = fileDB_MS_SPC_D_DataSet.dataSet;
				#endregion

				#region 상품분류
				FileDB_MS_GOODSCLASS_DataSet fileDB_MS_GOODSCLASS_DataSet = new FileDB_MS_GOODSCLASS_DataSet();
				if(fileDB_MS_GOODSCLASS_DataSet.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + fileDB_MS_GOODSCLASS_DataSet.errorMessage);
					this.Close();
					return;
				}
				this.goodsClassDataTable = fileDB_MS_GOODSCLASS_DataSet.dataSet.Tables["listDataTable"];
				#endregion

				#region 거래처
				FileDB_MS_TRD_DataSet fileDB_MS_TRD_DataSet = new FileDB_MS_TRD_DataSet();
				if(fileDB_MS_TRD_DataSet.returnCode != "0000")
				{
					basicModul.MsgBox("거래처 txt파일을 읽어올 수 없습니다." + fileDB_MS_TRD_DataSet.errorMessage, "페이지 읽기");	
					this.Close();
					return;
				}
				this.trdplDataTable = fileDB_MS_TRD_DataSet.dataSet.Tables["listDataTable"];
				#endregion

			} else if(StaticClass.network == "2")
			{
				#region 행사상품 요청테이블
				// Online mode starts with an empty request table from NewSpcTempTable; searches
				// later replace it with server rows.
				DataTableClass dataTableClass = new DataTableClass();
				System.Data.DataTable dataTable = dataTableClass.NewSpcTempTable();
				dataSet.Tables.Add(dataTable);
				#endregion

				#region 상품분류
				string returnStr = onlineDB.MsGoodsClass();
				if(returnStr != "0000")
				{
					basicModul.MsgBox(returnStr);
					this.Close();
					return;
				}
				this.goodsClassDataTable = this.onlineDB.dataTable;
				#endregion

				#region 거래처
				returnStr = onlineDB.MsTrd("","B");
				if(returnStr != "0000")
				{
					basicModul.MsgBox(returnStr);
					this.Close();
					return;
				}
				this.trdplDataTable = onlineDB.dataTable;
				#endregion

			}

			
			// 부가적인 행사요청자가 아닐 경우 판매단가 셋팅 불가
			if(basicModul.ToSubstring(StaticClass.empWork,2,1) == "0")
				this.prSaleTextBox.ReadOnly = true;
				

			// Resets any wait cursor and puts focus on the barcode box, ready for a scan or a
			// typed code.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			this.barcodeTextBox.Focus();
		}

		// 폼이 닫기 전에 딜리게이트를 삭제한다.
		private void SpcOkForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unhooks the scanner and stops the timers so no scan or tick reaches the form after
			// it closes; a new delegate instance works for removal because delegates compare by
			// target and method.
			m_Scanner.ScannerDataEvent -= new ScannerNet.ScannerDataDelegate(OnScanData);
			if(sec1timer != null)
				sec1timer.Enabled = false;
			sec60timer.Enabled = false;
		}

		#region 바코드텍스트박스 - barcodeTextBox_KeyDown(), 상품명텍스트박스 - goodsNameTextBox_KeyPress(), 바코드텍스트박스 - barcodeTextBox_TextChanged()
		//바코드텍스트박스 - 키다운
		private void barcodeTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter searches; Down moves to the price box only when it is editable, and is marked
			// handled either way.
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
				searchBarcode();
			if(e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				if(!this.prSaleTextBox.ReadOnly)
				{
					this.prSaleTextBox.Focus();
					this.prSaleTextBox.SelectAll();
				}
				e.Handled = true;
			}
		}
		
		//상품명텍스트박스
		private void goodsNameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows every key press, so the goods name box only ever shows what a search puts
			// there.
			e.Handled = true;
		}
		
		//바코드텍스트박스
		private void barcodeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Any change, typed or scanned, clears the last result and searchBool, so save and
			// delete need a fresh search for the new text.
			initControl();
		}

		#endregion
		
		#region 판매단가텍스트박스 - prSaleTextBox_KeyDown(), prLaleTextBox_KeyPress(), prSaleTextBox_KeyUp() 
		//판매단가 키입력 다운
		private void prSaleTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// threeCommaKeyDown runs first for every key; then Up returns to the barcode box and
			// Enter saves.
			basicModul.threeCommaKeyDown(sender, e);
			if(e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				this.barcodeTextBox.Focus();
				this.barcodeTextBox.SelectAll();
				e.Handled = true;
			}
			else if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				saveSpcRequest();
			}
		}

		private void prSaleTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The three threeComma helpers receive the price box's KeyDown, KeyPress and KeyUp
			// events in turn.
			basicModul.threeCommaKeyPress(sender, e);
		}

		private void prSaleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			basicModul.threeCommaKeyUp(sender, e);
		}

		#endregion

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			searchBarcode();
		}

		/// <summary>
		/// Looks up the goods master, then picks one of three outcomes: unregistered, lookup error
		/// or found. A found item is matched against event details by its barcode, class code or
		/// supplier code, and the screen is filled to match.
		/// </summary>
		private void searchBarcode()
		{
			// DoEvents and Refresh let the wait cursor and cleared fields paint before the lookup
			// blocks.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			System.Windows.Forms.Application.DoEvents();
			this.Refresh();

			barcode = this.barcodeTextBox.Text;

			// Cleared at once, so a failed or abandoned search leaves save and delete blocked.
			searchBool = false;
			
			// 검색중인 표시 초기화
			this.statusLabel.Text = "";
			this.cautionLabel.Text = "";
			
			// 저장, 삭제버튼
			this.savePictureBox.Visible = false;
			this.deletePictureBox.Visible = false;

			Sound sound;
			string	returnCode		= "";
			string	nmGoods			= "";
			string	nmSpec			= "";
			decimal	prBuy			= 0;
			int		prSale			= 0;
			string	cdClass			= "";
			string	cdTrdpl			= "";
			string  ynLink          = "";
			string  cdGoodsL        = "";

			// 파일에서 상품마스터 가져오기
			if(StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_MS_GOODS_Search fileDB_MS_GOODS_Search = new FileDB_MS_GOODS_Search(barcode);
				returnCode = fileDB_MS_GOODS_Search.returnCode;
				nmGoods = fileDB_MS_GOODS_Search.nmGoods;
				nmSpec = fileDB_MS_GOODS_Search.nmSpec;
				prBuy = fileDB_MS_GOODS_Search.prBuy;
				prSale = fileDB_MS_GOODS_Search.prSale;
				cdClass = fileDB_MS_GOODS_Search.cdClass;
				cdTrdpl = fileDB_MS_GOODS_Search.cdTrdpl;
				ynLink = fileDB_MS_GOODS_Search.ynLink;
				cdGoodsL = fileDB_MS_GOODS_Search.cdGoodsL;


			}
			// 온라인에서 상품마스터 가져오기
			else if(StaticClass.network == "2")
			{
				// In online mode, "0000" with no rows becomes an empty code, so it is handled like
				// an unregistered item from the file lookup.
				returnCode = onlineDB.MsGoods(barcode, "");
				if(returnCode == "0000")
				{
					if(this.onlineDB.dataTable.Rows.Count > 0)
					{
						nmGoods = this.onlineDB.dataTable.Rows[0]["nmGoods"].ToString();
						nmSpec = this.onlineDB.dataTable.Rows[0]["nmSpec"].ToString();
						prBuy = this.basicModul.ToDecimal(this.onlineDB.dataTable.Rows[0]["prBuy"], 0);
						prSale = this.basicModul.ToInt(this.onlineDB.dataTable.Rows[0]["prSale"], 0);
						cdClass = this.onlineDB.dataTable.Rows[0]["cdClass"].ToString();
						cdTrdpl = this.onlineDB.dataTable.Rows[0]["cdTrdpl"].ToString();
						ynLink = this.onlineDB.dataTable.Rows[0]["ynLink"].ToString();
						cdGoodsL = this.onlineDB.dataTable.Rows[0]["cdGoodsL"].ToString();

					}
					else returnCode = "";
				}
			}

			// For a linked item (ynLink "Y" with a cdGoodsL), the rest of the search and later
			// saves use that code. Setting the text box fires TextChanged, which clears the screen
			// before it is refilled.
			if(ynLink == "Y" && cdGoodsL != "")
			{
				barcode = cdGoodsL; 
				this.barcodeTextBox.Text = cdGoodsL;
			}

			// An empty returnCode means the item was not found.
			if(returnCode == "")
			{
				sound = new Sound("\\Windows\\critical.wav"); 
				sound.Play();

				#region 신규상품 등록(바코드4자리 이상)
				// Only codes of 4 or more characters offer new-item registration; scanning is off
				// while the question and InputGoodsHelpForm are open.
				if(barcode.Length >= 4)
				{
					scanBool = false;
					DialogResult dr;
					dr = MessageBox.Show("미등록 상품입니다.\n\n바코드:"+barcode+"\n\n신규상품 등록하겠습니까?", "신규상품 등록", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (dr == DialogResult.Yes)
					{
						InputGoodsHelpForm inputGoodsHelpForm = new InputGoodsHelpForm(barcode);
						// Centres the dialog horizontally and pins it 5 pixels from the top.
						int formX = Convert.ToInt32(( Screen.PrimaryScreen.Bounds.Width - inputGoodsHelpForm.Size.Width ) / 2); 
						int formY = 5; 
						inputGoodsHelpForm.Location = new Point(formX, formY); 
						inputGoodsHelpForm.ShowDialog();
						scanBool = true;
						// If the dialog reports a change, the search reruns on the current barcode
						// text; either way this call ends here without showing the unregistered
						// text.
						if(inputGoodsHelpForm.ChangeBool == true) searchBarcode();
						return;
					}
					scanBool = true;
				}
				#endregion

				this.specLabel.Text = "미등록 상품!!";
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				this.barcodeTextBox.Focus();
				this.barcodeTextBox.SelectAll();
			}
			else if(returnCode != "0000")
			{
				// Any other code besides "0000" is an error: file mode shows a fixed text, while
				// online mode shows the returned code itself.
				sound = new Sound("\\Windows\\critical.wav"); 
				sound.Play();
				if(StaticClass.network == "0" || StaticClass.network == "1")
					this.specLabel.Text = "상품검색실패!!";
				else if(StaticClass.network == "2")
					this.specLabel.Text = returnCode;

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				this.barcodeTextBox.Focus();
				this.barcodeTextBox.SelectAll();
			}
			else
			{
				#region 분류명, 거래처명
				// Class and supplier names come from the loaded tables filtered by store and code;
				// with no match or no code, the name stays empty.
				string nmClass = "";
				if(cdClass != "")
				{
					System.Data.DataRow[] dataRow = this.goodsClassDataTable.Select("cdStore = '"+StaticClass.cdStore+"' AND cdClass = '"+cdClass+"'");
					if(dataRow.Length > 0)
						nmClass = dataRow[0]["nmClass"].ToString();
				}
				string nmTrdpl = "";
				if(cdTrdpl != "")
				{
					System.Data.DataRow[] dataRow = this.trdplDataTable.Select("cdStore = '"+StaticClass.cdStore+"' AND cdTrdpl = '"+cdTrdpl+"'");
					if(dataRow.Length > 0)
						nmTrdpl = dataRow[0]["nmTrdpl"].ToString();
				}
				#endregion

				#region 온라인일 때 행사저장건 받아오고 소팅
				if(StaticClass.network == "2")
				{
					// Online mode refetches the event details for this barcode, class and supplier
					// and makes them the only table; the Select below reads a table named
					// "listDataTable".
					returnCode = onlineDB.SpcD(barcode, cdClass, cdTrdpl);
					if(returnCode != "0000")
					{
						basicModul.MsgBox(returnCode);
						return;
					}
					this.spcDDataSet.Tables.Clear();
					this.spcDDataSet.Tables.Add(onlineDB.dataTable);
				}
				#endregion

				#region 행사상품
				// Any detail row whose cdGoods equals the barcode, class code or supplier code
				// counts; rows are sorted by dsSpc and only the first is used.
				System.Data.DataRow[] spcDDataRow = this.spcDDataSet.Tables["listDataTable"].Select("cdStore = '"+StaticClass.cdStore+"' AND (cdGoods = '"+barcode+"' OR cdGoods = '"+cdClass+"' OR cdGoods = '"+cdTrdpl+"')", "dsSpc ASC");
				if(spcDDataRow.Length == 0)
				#endregion
				{
					#region 행사상품 아님
					// Restores editability from the user flag, since an earlier event item may
					// have left the box read-only.
					this.prSaleTextBox.ReadOnly = basicModul.ToSubstring(StaticClass.empWork,2,1) == "0";
					#region 행사상품 임시 테이블 가져오기
					// Online mode refreshes the request table for this barcode; the old
					// "listDataTable" is removed first when the set holds any table.
					if(StaticClass.network == "2")
					{
						returnCode = onlineDB.NewSpcTemp("SEARCH", "0", barcode);
						if(returnCode != "0000")
						{
							sound = new Sound("\\Windows\\critical.wav"); 
							sound.Play();
							this.specLabel.Text = returnCode;
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
							this.barcodeTextBox.Focus();
							return;
						}
						if(dataSet.Tables.Count > 0)
							dataSet.Tables.Remove("listDataTable");
						dataSet.Tables.Add(onlineDB.dataTable);
					}
					#endregion

					#region 행사요청 중 여부
					// Pending requests are rows with dsSpc '0' for this store and barcode. With
					// none, save adds a new request and the item's normal sale price is prefilled;
					// with one, its saved price is shown and delete is offered.
					System.Data.DataRow[] newSpcDataRow = this.dataSet.Tables["listDataTable"].Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode+"'");
					if(newSpcDataRow.Length == 0)
					{
						this.statusLabel.Text = "행사상품 아님!!";
						sound = new Sound("\\Windows\\critical.wav"); 
						sound.Play();
						this.cautionLabel.Text = "[저장]을 누르면 행사요청 됩니다.";

						this.savePictureBox.Visible = true;
						this.deletePictureBox.Visible = false;

						this.prBuyUserControlLabel.UserText = "";
						this.prSaleTextBox.Text = basicModul.ToComma(prSale);
					}
					else
					{
						this.statusLabel.Text = "이미 행사상품 요청중";
						sound = new Sound("\\Windows\\asterisk.wav"); 
						sound.Play();
						this.cautionLabel.Text = "";

						this.savePictureBox.Visible = true;
						this.deletePictureBox.Visible = true;

						this.prBuyUserControlLabel.UserText = "";
						this.prSaleTextBox.Text = this.basicModul.ToComma(newSpcDataRow[0]["prSale"]);
					}
					#endregion
					#endregion
				}
				else
				{
					#region 행사상품
					sound = new Sound("\\Windows\\StartUp.wav"); 
					sound.Play();

					// Prices of an existing event cannot be edited here, so focus later returns to
					// the barcode box.
					this.prSaleTextBox.ReadOnly = true;
				
					string dsSpc = spcDDataRow[0]["dsSpc"].ToString();
					string noSpc = spcDDataRow[0]["noSpc"].ToString();

					// 행사 마스터 가져오기
					if(StaticClass.network == "2")
					{
						returnCode = onlineDB.SpcH(dsSpc, noSpc);
						if(returnCode != "0000")
						{
							basicModul.MsgBox(returnCode);
							return;
						}
						this.spcHDataSet.Tables.Clear();
						this.spcHDataSet.Tables.Add(onlineDB.dataTable);
					}

					// Dates are compared as yyyyMMdd integers, which order the same way as the
					// dates they spell.
					string todayStr = System.DateTime.Today.ToString("yyyyMMdd");

					System.Data.DataRow[] spcHDataRow = this.spcHDataSet.Tables["listDataTable"].Select("cdStore = '"+StaticClass.cdStore+"' AND dsSpc = '"+dsSpc+"' AND noSpc = '"+noSpc+"'", "dsSpc ASC");
					
					// 어느행사인지 연결이 끊어짐.
					if(spcHDataRow.Length == 0)
					{
						this.statusLabel.Text = "오류 : 행사마스터 검색 실패!!";
					}
					else
					{
						// Checked in order: a start after today is upcoming, an end on or after
						// today is running, and an end before today is expired; the last test
						// always holds when it is reached.
						if(basicModul.ToInt(spcHDataRow[0]["dtFrom"]) > basicModul.ToInt(todayStr))
							this.statusLabel.Text = "행사상품 예정!!";
						else if(basicModul.ToInt(spcHDataRow[0]["dtTo"]) >= basicModul.ToInt(todayStr))
							this.statusLabel.Text = "행사 진행중!!";
						else if(basicModul.ToInt(spcHDataRow[0]["dtTo"]) < basicModul.ToInt(todayStr))
							this.statusLabel.Text = "행사상품 기간만료!!";

						// 행사명
						this.nmSpcUserControlLabel.UserText = spcHDataRow[0]["nmSpc"].ToString();

						// 조건-appliedDay
						string weekly = spcHDataRow[0]["weekly"].ToString();
						// Each '1' in weekly picks the day at that position from Monday to Sunday;
						// e.g. "1010100" gives 월수금.
						string nm = "월화수목금토일";
						string nmWeekly = "";
						for(int iw=0; iw<weekly.Length;iw++)
						{
							if(weekly[iw] == '1') nmWeekly = nmWeekly + nm[iw];
						}
						this.weeklyUserControlLabel.UserText = nmWeekly;
						this.timeFromUserControlLabel.UserText = spcHDataRow[0]["timeFrom"].ToString() + "~" + spcHDataRow[0]["timeTo"].ToString();
					}
					// The event's own buy and sale prices go in the upper row, while the master
					// prices go in the before boxes below.
					this.prBuyUserControlLabel.UserText = basicModul.ToComma(spcDDataRow[0]["prBuy"]);
					this.prSaleTextBox.Text = basicModul.ToComma(spcDDataRow[0]["prSale"]);
					#endregion
				}
				
				#region 기존 상품 가격 and 분류, 매입처 명
				this.goodsNameTextBox.Text = nmGoods;
				this.specLabel.Text = nmSpec;
				
				this.beforePrBuyUserControlLabel.UserText = this.basicModul.ToComma(prBuy.ToString());
				this.beforePrSaleUserControlLabel.UserText = this.basicModul.ToComma(prSale.ToString());
				
				this.goodsClassUserControlLabel.UserText = nmClass;
				this.trdUserControlLabel.UserText = nmTrdpl;
				#endregion

				#region 포커스 이동
				// Focus goes to the price only if it can be edited; otherwise it goes back to the
				// barcode for the next scan.
				if(!this.prSaleTextBox.ReadOnly)
				{
					this.prSaleTextBox.Focus();
					this.prSaleTextBox.SelectAll();
				}
				else
				{
					this.barcodeTextBox.Focus();
					this.barcodeTextBox.SelectAll();
				}

				// Set last, after the screen is fully filled; every early return above leaves it
				// false.
				searchBool = true;
				
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				#endregion
			}
		}

		// 컨트롤 초기화
		private void resetControl()
		{
			// Besides initControl, also forgets the barcode and empties the box; setting Text
			// fires TextChanged, which runs initControl again.
			initControl();

			barcode = "";
			this.barcodeTextBox.Text = "";
			this.barcodeTextBox.Focus();
			this.barcodeTextBox.SelectAll();
		}

		// 컨트롤 초기화
		private void initControl()
		{
			// Clears all result fields, but not the barcode box, cautionLabel or the save and
			// delete buttons.
			searchBool = false;
			
			this.goodsNameTextBox.Text = "";
			this.specLabel.Text = "";

			this.goodsClassUserControlLabel.UserText = "";
			this.trdUserControlLabel.UserText = "";
			this.prBuyUserControlLabel.UserText = "";
			this.prSaleTextBox.Text = "";
			this.beforePrBuyUserControlLabel.UserText = "";
			this.beforePrSaleUserControlLabel.UserText = "";
			this.nmSpcUserControlLabel.UserText = "";
			this.weeklyUserControlLabel.UserText = "";
			this.timeFromUserControlLabel.UserText = "";

			this.statusLabel.Text = "";
		}

		// 닫기
		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			closeForm();
		}

		// 폼 닫기
		private void closeForm()
		{
			DialogResult dr;
			// Asks before closing. On Yes in file mode, the request table is written back only if
			// changeBool is set, and a successful save records the request row count via
			// Common.SetStatistics. The form closes even if the save fails, after the message.
			dr = MessageBox.Show("창을 닫으시겠습니까?\n\n자료보관으로 인해\n몇초 걸릴 수 있습니다.", "창닫기", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			if (dr == DialogResult.Yes)
			{
				System.Windows.Forms.Application.DoEvents();
				if(StaticClass.network == "0" || StaticClass.network == "1")
				{
					if(changeBool == true)
					{
						FileDB_NEW_SPC_REQUEST_Save fileDB_NEW_SPC_REQUEST_Save = new FileDB_NEW_SPC_REQUEST_Save();
						fileDB_NEW_SPC_REQUEST_Save.dataSet = this.dataSet;
						fileDB_NEW_SPC_REQUEST_Save.Save();
						if(fileDB_NEW_SPC_REQUEST_Save.returnCode != "0000")
							basicModul.MsgBox("자료보관 실패!!\n\n" + fileDB_NEW_SPC_REQUEST_Save.errorMessage);
						else
						{
							Common common = new Common();
							common.SetStatistics("행사요청", "", this.dataSet.Tables["listDataTable"].Rows.Count.ToString());
						}
					}
				}
				this.Close();
			}
		}

		// 저장버튼 클릭시
		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			saveSpcRequest();
		}

		/// <summary>
		/// Adds or updates the single pending request for barcode, using the box price with commas
		/// removed; online mode sends it at once, and file mode marks it for saving on close.
		/// </summary>
		private void saveSpcRequest()
		{
			if(StaticClass.network == "0" || StaticClass.network == "1")
			{
				int rowCount = dataSet.Tables["listDataTable"].Rows.Count;
				// Every full thousand rows from 3000 on (3000, 4000, ...) asks to move data to a
				// PC, but 3500 does not; the check runs before validation, so it also shows on a
				// refused save.
				if(rowCount >= 3000 && rowCount % 1000 == 0)
					this.basicModul.MsgBox("PC로 자료를 옮기십시오.\n\n현재 " + this.basicModul.ToComma(rowCount) + "건 입니다");
			}
			// Requires a completed search and a price above 0; ToInt with a default of 0 makes
			// empty or unreadable text fail too.
			if(!searchBool)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
				this.barcodeTextBox.Focus();
				this.barcodeTextBox.SelectAll();
				return;
			}
			else if(basicModul.ToInt(this.prSaleTextBox.Text, 0) <= 0)
			{
				basicModul.MsgBox("판매단가는 0원 보다 커야 합니다.");
				this.prSaleTextBox.Focus();
				this.prSaleTextBox.SelectAll();
				return;
			}
			DialogResult dr;
			dr = MessageBox.Show("저장하시겠습니까?", "저장확인", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (dr == DialogResult.No) return;

			// At most one pending row is kept per store and barcode; an existing row is updated in
			// place, and its nmGoods and noDeviceChg stay as they were.
			System.Data.DataRow[] newSpcDataRow = this.dataSet.Tables["listDataTable"].Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode+"'");

			if(newSpcDataRow.Length == 0)
			{
				System.Data.DataRow	dataRow	= this.dataSet.Tables["listDataTable"].NewRow();
				dataRow["cdStore"]			= StaticClass.cdStore;
				dataRow["dsSpc"]			= "0";
				dataRow["cdGoods"]			= barcode;
				dataRow["nmGoods"]			= this.goodsNameTextBox.Text;
				dataRow["prSale"]			= this.prSaleTextBox.Text.Replace(",","");
				dataRow["id"]				= StaticClass.id;
				// The timestamp is local time as yyyyMMddHHmmss text.
				dataRow["updateSysDate"]	= System.DateTime.Now.ToString("yyyyMMddHHmmss");
				dataRow["noDeviceChg"]		= StaticClass.pdaNo;
				this.dataSet.Tables["listDataTable"].Rows.Add(dataRow); 
			}
			else
			{
				newSpcDataRow[0]["prSale"] = this.prSaleTextBox.Text.Replace(",","");
				newSpcDataRow[0]["id"] = StaticClass.id;
				newSpcDataRow[0]["updateSysDate"] = System.DateTime.Now.ToString("yyyyMMddHHmmss");
			}

			if(StaticClass.network == "2")
			{
				// Online mode sends the whole request table; on success the local rows are
				// cleared, and on failure the row stays and the screen is not reset.
				onlineDB.dataTable = dataSet.Tables["listDataTable"];
				string returnStr = onlineDB.NewSpcTemp("SAVE", "", "");
				if(returnStr != "0000")
				{
					basicModul.MsgBox(returnStr);
					return;
				}
				this.dataSet.Tables["listDataTable"].Rows.Clear();	// 데이타 초기화
				this.changeBool = false;
			}
			else
				this.changeBool = true;

			// Clears the screen and the barcode after a save, ready for the next scan.
			resetControl();
		}

		// 삭제버튼 클릭시
		private void deletePictureBox_Click(object sender, System.EventArgs e)
		{
			// Requires a search and a pending request row for barcode; online mode deletes on the
			// server first and stops on error, leaving the local row.
			if(!searchBool)
			{
				basicModul.MsgBox("상품조회를 먼저하십시오.", "바코드 조회");
				return;
			}

			System.Data.DataRow[] dataRow;
			dataRow = this.dataSet.Tables["listDataTable"].Select("cdStore='"+StaticClass.cdStore+"' AND dsSpc = '0' AND cdGoods = '"+barcode+"'");
			if(dataRow.Length > 0)
			{
				DialogResult dr;
				dr = MessageBox.Show("상품명:"+this.goodsNameTextBox.Text+"\n\n삭제하시겠습니까?", "삭제", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dr == DialogResult.No) return;
			
				#region 온라인
				if(StaticClass.network == "2")
				{
					string returnStr = onlineDB.NewSpcTemp("DELETE", "0", barcode);
					if(returnStr != "0000")
					{
						basicModul.MsgBox(returnStr);
						return;
					}
				}
				#endregion
				// Marks the row deleted, and DataTable.Select by default returns only current
				// rows, so later lookups no longer find it.
				dataRow[0].Delete();
				if(StaticClass.network != "2")
					this.changeBool = true;
			}
			else
			{
				basicModul.MsgBox("삭제불가!!\n\n행사요청 상품이 아닙니다.");
				return;
			}
			
			resetControl();
		}
	}
}
