/*
 * Shows a sales flash report on a small borderless form with four tabs: today and the two previous
 * days as figures, an eight-day sales bar chart, payment-method totals, hourly sales, sales by
 * class and a numbered goods list. Load builds the grid column styles and the columns of four
 * backing DataTables, then calls setReport. setReport fetches one report table, from
 * FileDB_QUICK_REPORT_DataSet when StaticClass.network is "0" or "1" or from onlineDB when it is
 * "2", and splits its rows by their gubun code into the labels, the bars and the tables. All four
 * grids follow one pattern: Click, DoubleClick and CurrentCellChanged each call a RowSelect
 * routine, which unselects the remembered row and selects the current one. The refresh button
 * opens TransDataForm as a modal dialog and runs setReport again when it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
	/// <summary>
	/// Summary description for QuickReportForm.
	/// </summary>
	public class QuickReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the report timestamp. setReport overwrites the designer sample text with the '00'
		/// row's item01, formatted as yyyy.MM.dd HH:mm, but only when such a row exists.
		/// </summary>
		private DataGridCustomColumns.UserControlLabel todayUserControlLabel;
		private System.Windows.Forms.PictureBox closePictureBox;
		private System.Windows.Forms.PictureBox topPictureBox;
		private System.Windows.Forms.TabControl quickReportTabControl;
		private System.Windows.Forms.TabPage basicTabPage;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Eight bar/caption pairs inside panel1 make up the weekly chart. setBarValue(-7) fills
		/// bar01 and each later day moves one pair right, so setBarValue(0) fills bar08. Bars are
		/// 60 pixels tall in the designer, which matches barTotalHeight in setBarValue.
		/// </summary>
		private DataGridCustomColumns.UserControlLabel bar01UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar01CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar02UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar02CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar03UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar03CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar04UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar04CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar05UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar05CapUserControlLabel;
        //2014.02.23 extended bar
        private DataGridCustomColumns.UserControlLabel bar06UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar06CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar07UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar07CapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar08UserControlLabel;
		private DataGridCustomColumns.UserControlLabel bar08CapUserControlLabel;

        /// <summary>
        /// The 01 labels are today, the 02 labels the day before and the 03 labels two days before,
        /// all filled by setTableValue. The designer sample numbers stay visible only until
        /// setTableValue overwrites them with values or with empty text.
        /// </summary>
        private DataGridCustomColumns.UserControlLabel basicProfit03UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicPerson03UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicSale03UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicProfit02UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicPerson02UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicSale02UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicProfit01UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicProfitCapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicPerson01UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicPersonCapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicSale01UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicSaleCapUserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicDate03UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicDate02UserControlLabel;
		private DataGridCustomColumns.UserControlLabel basicDate01UserControlLabel;

		/// <summary>
		/// Supplies the value conversions (ToInt, ToDecimal, ToComma, ToDate, ToSubstring) and the
		/// message boxes used throughout the form.
		/// </summary>
		private BasicModul basicModul = new BasicModul();//2009.06.16
		/// <summary>
		/// Used only on the network "2" path: QuickReport() returns a code, and on "0000" its
		/// dataTable property becomes the report table.
		/// </summary>
		private OnlineDB onlineDB = new OnlineDB();//2010.07.11

		/// <summary>
		/// The raw report that every section reads. Each section selects rows by the string column
		/// gubun and reads the generic columns item01 to item06, whose meaning depends on the gubun
		/// code. setReport replaces the whole table reference on each load.
		/// </summary>
		private System.Data.DataTable quickReportDataTable = new System.Data.DataTable();//2013.08.28
		/// <summary>
		/// These four tables back the grids. Load adds their columns once; setReport clears their
		/// rows before refilling them, so a refresh replaces rows rather than adding to them.
		/// </summary>
		private System.Data.DataTable rankDataTable = new System.Data.DataTable();
		private System.Data.DataTable classDataTable = new System.Data.DataTable();
		private System.Data.DataTable hourDataTable = new System.Data.DataTable();
        private System.Data.DataTable payKindDataTable = new System.Data.DataTable();

		/// <summary>
		/// Starts as the time the form object was created and is replaced by the report's own
		/// timestamp once setReport finds a '00' row. Every date label, bar caption and row lookup
		/// is computed from this value by AddDays.
		/// </summary>
		private System.DateTime todayDate = System.DateTime.Now;

        //2014.02.23 extended bar
		private int bar01Top = 0;
		/// <summary>
		/// bar02Top through bar08Top are captured in Load alongside bar01Top. setBarValue computes
		/// every bar's Top from bar01Top; all eight bars share the designer Top of 5, so the stored
		/// values are equal.
		/// </summary>
		private int bar02Top = 0;
		private int bar03Top = 0;
		private int bar04Top = 0;
		private int bar05Top = 0;
		private int bar06Top = 0;
		private int bar07Top = 0;
		private int bar08Top = 0;
        /// <summary>
        /// Holds hourSaleDataGrid, the hourly view, as the second tab (index 1).
        /// </summary>
        private System.Windows.Forms.TabPage detailTabPage;
        private System.Windows.Forms.DataGrid hourSaleDataGrid;
        private System.Windows.Forms.DataGridTableStyle hourSaleDataGridTableStyle;
        private System.Windows.Forms.DataGrid payKindDataGrid;
        private System.Windows.Forms.DataGridTableStyle payKindDataGridTableStyle;
        private System.Windows.Forms.TabPage detail02TabPage;
        private System.Windows.Forms.DataGrid rankSaleDataGrid;
        private System.Windows.Forms.DataGridTableStyle rankSaleDataGridTableStyle;
        private DataGridCustomColumns.UserControlLabel basicDateCapUserControlLabel;
        /// <summary>
        /// Sits at the same location and size as basicDateCapUserControlLabel on the first tab. It
        /// is hidden when StaticClass.network is "2", so in that mode the date caption label shows
        /// instead.
        /// </summary>
        private System.Windows.Forms.Button transButton;
		private System.Windows.Forms.TabPage detail01TabPage;
		private System.Windows.Forms.DataGrid classSaleDataGrid;
		private System.Windows.Forms.DataGridTableStyle classSaleDataGridTableStyle;
		
		/// <summary>
		/// Each holds the row last selected in its grid so that RowSelect can unselect it. The
		/// value -1 means nothing has been selected yet, and RowSelect skips the unselect step in
		/// that case.
		/// </summary>
		private int classSaleBeforeRowIndex = -1;
		private int rankSaleBeforeRowIndex = -1;
		private int hourSaleBeforeRowIndex = -1;
        private int payKindBeforeRowIndex = -1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. Styling, table columns and data loading all wait for the Load
        /// event.
        /// </summary>
        public QuickReportForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer component container, when one exists, before the base form
			// disposes its controls.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickReportForm));
			this.todayUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.closePictureBox = new System.Windows.Forms.PictureBox();
			this.topPictureBox = new System.Windows.Forms.PictureBox();
			this.quickReportTabControl = new System.Windows.Forms.TabControl();
			this.basicTabPage = new System.Windows.Forms.TabPage();
			this.transButton = new System.Windows.Forms.Button();
			this.basicDateCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.payKindDataGrid = new System.Windows.Forms.DataGrid();
			this.payKindDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bar01UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar01CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar02UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar02CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar03UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar03CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar04UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar04CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar05UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar05CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar07UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar06CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar08UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar07CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar06UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.bar08CapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicProfit03UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicPerson03UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicSale03UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicProfit02UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicPerson02UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicSale02UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicProfit01UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicProfitCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicPerson01UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicPersonCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicSale01UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicSaleCapUserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicDate03UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicDate02UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.basicDate01UserControlLabel = new DataGridCustomColumns.UserControlLabel();
			this.detailTabPage = new System.Windows.Forms.TabPage();
			this.hourSaleDataGrid = new System.Windows.Forms.DataGrid();
			this.hourSaleDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.detail01TabPage = new System.Windows.Forms.TabPage();
			this.classSaleDataGrid = new System.Windows.Forms.DataGrid();
			this.classSaleDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.detail02TabPage = new System.Windows.Forms.TabPage();
			this.rankSaleDataGrid = new System.Windows.Forms.DataGrid();
			this.rankSaleDataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.quickReportTabControl.SuspendLayout();
			this.basicTabPage.SuspendLayout();
			this.panel1.SuspendLayout();
			this.detailTabPage.SuspendLayout();
			this.detail01TabPage.SuspendLayout();
			this.detail02TabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// todayUserControlLabel
			// 
			this.todayUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.todayUserControlLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.todayUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.todayUserControlLabel.Location = new System.Drawing.Point(80, 4);
			this.todayUserControlLabel.Name = "todayUserControlLabel";
			this.todayUserControlLabel.Size = new System.Drawing.Size(102, 16);
			this.todayUserControlLabel.TabIndex = 8;
			this.todayUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.todayUserControlLabel.TextBox = "2010.10.04 12:43";
			this.todayUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.todayUserControlLabel.UserText = "2010.10.04 12:43";
			// 
			// closePictureBox
			// 
			this.closePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closePictureBox.Image")));
			this.closePictureBox.Location = new System.Drawing.Point(189, 3);
			this.closePictureBox.Name = "closePictureBox";
			this.closePictureBox.Size = new System.Drawing.Size(43, 18);
			this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
			// 
			// topPictureBox
			// 
			this.topPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("topPictureBox.Image")));
			this.topPictureBox.Location = new System.Drawing.Point(0, 0);
			this.topPictureBox.Name = "topPictureBox";
			this.topPictureBox.Size = new System.Drawing.Size(240, 27);
			// 
			// quickReportTabControl
			// 
			this.quickReportTabControl.Controls.Add(this.basicTabPage);
			this.quickReportTabControl.Controls.Add(this.detailTabPage);
			this.quickReportTabControl.Controls.Add(this.detail01TabPage);
			this.quickReportTabControl.Controls.Add(this.detail02TabPage);
			this.quickReportTabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.quickReportTabControl.Location = new System.Drawing.Point(0, 25);
			this.quickReportTabControl.Name = "quickReportTabControl";
			this.quickReportTabControl.SelectedIndex = 0;
			this.quickReportTabControl.Size = new System.Drawing.Size(240, 295);
			this.quickReportTabControl.TabIndex = 11;
			this.quickReportTabControl.SelectedIndexChanged += new System.EventHandler(this.quickReportTabControl_SelectedIndexChanged);
			// 
			// basicTabPage
			// 
			this.basicTabPage.BackColor = System.Drawing.Color.White;
			this.basicTabPage.Controls.Add(this.transButton);
			this.basicTabPage.Controls.Add(this.basicDateCapUserControlLabel);
			this.basicTabPage.Controls.Add(this.payKindDataGrid);
			this.basicTabPage.Controls.Add(this.panel1);
			this.basicTabPage.Controls.Add(this.basicProfit03UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicPerson03UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicSale03UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicProfit02UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicPerson02UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicSale02UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicProfit01UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicProfitCapUserControlLabel);
			this.basicTabPage.Controls.Add(this.basicPerson01UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicPersonCapUserControlLabel);
			this.basicTabPage.Controls.Add(this.basicSale01UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicSaleCapUserControlLabel);
			this.basicTabPage.Controls.Add(this.basicDate03UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicDate02UserControlLabel);
			this.basicTabPage.Controls.Add(this.basicDate01UserControlLabel);
			this.basicTabPage.Location = new System.Drawing.Point(4, 23);
			this.basicTabPage.Name = "basicTabPage";
			this.basicTabPage.Size = new System.Drawing.Size(232, 268);
			this.basicTabPage.Text = "기본정보";
			// 
			// transButton
			// 
			this.transButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.transButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.transButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.transButton.Location = new System.Drawing.Point(1, 2);
			this.transButton.Name = "transButton";
			this.transButton.Size = new System.Drawing.Size(59, 19);
			this.transButton.TabIndex = 63;
			this.transButton.Text = "갱  신";
			this.transButton.Click += new System.EventHandler(this.transButton_Click);
			// 
			// basicDateCapUserControlLabel
			// 
			this.basicDateCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.basicDateCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicDateCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicDateCapUserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicDateCapUserControlLabel.Location = new System.Drawing.Point(1, 2);
			this.basicDateCapUserControlLabel.Name = "basicDateCapUserControlLabel";
			this.basicDateCapUserControlLabel.Size = new System.Drawing.Size(59, 19);
			this.basicDateCapUserControlLabel.TabIndex = 61;
			this.basicDateCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicDateCapUserControlLabel.TextBox = "일  자";
			this.basicDateCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicDateCapUserControlLabel.UserText = "일  자";
			// 
			// payKindDataGrid
			// 
			this.payKindDataGrid.BackColor = System.Drawing.Color.White;
			this.payKindDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.payKindDataGrid.Location = new System.Drawing.Point(1, 175);
			this.payKindDataGrid.Name = "payKindDataGrid";
			this.payKindDataGrid.RowHeadersVisible = false;
			this.payKindDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.payKindDataGrid.Size = new System.Drawing.Size(229, 90);
			this.payKindDataGrid.TabIndex = 59;
			this.payKindDataGrid.TableStyles.Add(this.payKindDataGridTableStyle);
			this.payKindDataGrid.DoubleClick += new System.EventHandler(this.payKindDataGrid_DoubleClick);
			this.payKindDataGrid.CurrentCellChanged += new System.EventHandler(this.payKindDataGrid_CurrentCellChanged);
			this.payKindDataGrid.Click += new System.EventHandler(this.payKindDataGrid_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.bar01UserControlLabel);
			this.panel1.Controls.Add(this.bar01CapUserControlLabel);
			this.panel1.Controls.Add(this.bar02UserControlLabel);
			this.panel1.Controls.Add(this.bar02CapUserControlLabel);
			this.panel1.Controls.Add(this.bar03UserControlLabel);
			this.panel1.Controls.Add(this.bar03CapUserControlLabel);
			this.panel1.Controls.Add(this.bar04UserControlLabel);
			this.panel1.Controls.Add(this.bar04CapUserControlLabel);
			this.panel1.Controls.Add(this.bar05UserControlLabel);
			this.panel1.Controls.Add(this.bar05CapUserControlLabel);
			this.panel1.Controls.Add(this.bar07UserControlLabel);
			this.panel1.Controls.Add(this.bar06CapUserControlLabel);
			this.panel1.Controls.Add(this.bar08UserControlLabel);
			this.panel1.Controls.Add(this.bar07CapUserControlLabel);
			this.panel1.Controls.Add(this.bar06UserControlLabel);
			this.panel1.Controls.Add(this.bar08CapUserControlLabel);
			this.panel1.Location = new System.Drawing.Point(3, 84);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(226, 89);
			// 
			// bar01UserControlLabel
			// 
			this.bar01UserControlLabel.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.bar01UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar01UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar01UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar01UserControlLabel.Location = new System.Drawing.Point(8, 5);
			this.bar01UserControlLabel.Name = "bar01UserControlLabel";
			this.bar01UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar01UserControlLabel.TabIndex = 15;
			this.bar01UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar01UserControlLabel.TextBox = "";
			this.bar01UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar01UserControlLabel.UserText = "";
			// 
			// bar01CapUserControlLabel
			// 
			this.bar01CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar01CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar01CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar01CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar01CapUserControlLabel.Location = new System.Drawing.Point(8, 66);
			this.bar01CapUserControlLabel.Name = "bar01CapUserControlLabel";
			this.bar01CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar01CapUserControlLabel.TabIndex = 31;
			this.bar01CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar01CapUserControlLabel.TextBox = "수";
			this.bar01CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar01CapUserControlLabel.UserText = "수";
			// 
			// bar02UserControlLabel
			// 
			this.bar02UserControlLabel.BackColor = System.Drawing.Color.PaleVioletRed;
			this.bar02UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar02UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar02UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar02UserControlLabel.Location = new System.Drawing.Point(35, 5);
			this.bar02UserControlLabel.Name = "bar02UserControlLabel";
			this.bar02UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar02UserControlLabel.TabIndex = 16;
			this.bar02UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar02UserControlLabel.TextBox = "";
			this.bar02UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar02UserControlLabel.UserText = "";
			// 
			// bar02CapUserControlLabel
			// 
			this.bar02CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar02CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar02CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar02CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar02CapUserControlLabel.Location = new System.Drawing.Point(35, 66);
			this.bar02CapUserControlLabel.Name = "bar02CapUserControlLabel";
			this.bar02CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar02CapUserControlLabel.TabIndex = 30;
			this.bar02CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar02CapUserControlLabel.TextBox = "목";
			this.bar02CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar02CapUserControlLabel.UserText = "목";
			// 
			// bar03UserControlLabel
			// 
			this.bar03UserControlLabel.BackColor = System.Drawing.Color.YellowGreen;
			this.bar03UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar03UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar03UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar03UserControlLabel.Location = new System.Drawing.Point(62, 5);
			this.bar03UserControlLabel.Name = "bar03UserControlLabel";
			this.bar03UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar03UserControlLabel.TabIndex = 17;
			this.bar03UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar03UserControlLabel.TextBox = "";
			this.bar03UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar03UserControlLabel.UserText = "";
			// 
			// bar03CapUserControlLabel
			// 
			this.bar03CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar03CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar03CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar03CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar03CapUserControlLabel.Location = new System.Drawing.Point(62, 66);
			this.bar03CapUserControlLabel.Name = "bar03CapUserControlLabel";
			this.bar03CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar03CapUserControlLabel.TabIndex = 29;
			this.bar03CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar03CapUserControlLabel.TextBox = "금";
			this.bar03CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar03CapUserControlLabel.UserText = "금";
			// 
			// bar04UserControlLabel
			// 
			this.bar04UserControlLabel.BackColor = System.Drawing.Color.LightSeaGreen;
			this.bar04UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar04UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar04UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar04UserControlLabel.Location = new System.Drawing.Point(89, 5);
			this.bar04UserControlLabel.Name = "bar04UserControlLabel";
			this.bar04UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar04UserControlLabel.TabIndex = 18;
			this.bar04UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar04UserControlLabel.TextBox = "";
			this.bar04UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar04UserControlLabel.UserText = "";
			// 
			// bar04CapUserControlLabel
			// 
			this.bar04CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar04CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar04CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar04CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar04CapUserControlLabel.Location = new System.Drawing.Point(89, 66);
			this.bar04CapUserControlLabel.Name = "bar04CapUserControlLabel";
			this.bar04CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar04CapUserControlLabel.TabIndex = 28;
			this.bar04CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar04CapUserControlLabel.TextBox = "토";
			this.bar04CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar04CapUserControlLabel.UserText = "토";
			// 
			// bar05UserControlLabel
			// 
			this.bar05UserControlLabel.BackColor = System.Drawing.Color.Olive;
			this.bar05UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar05UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar05UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar05UserControlLabel.Location = new System.Drawing.Point(116, 5);
			this.bar05UserControlLabel.Name = "bar05UserControlLabel";
			this.bar05UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar05UserControlLabel.TabIndex = 19;
			this.bar05UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar05UserControlLabel.TextBox = "";
			this.bar05UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar05UserControlLabel.UserText = "";
			// 
			// bar05CapUserControlLabel
			// 
			this.bar05CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar05CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar05CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar05CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar05CapUserControlLabel.Location = new System.Drawing.Point(116, 66);
			this.bar05CapUserControlLabel.Name = "bar05CapUserControlLabel";
			this.bar05CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar05CapUserControlLabel.TabIndex = 27;
			this.bar05CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar05CapUserControlLabel.TextBox = "일";
			this.bar05CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar05CapUserControlLabel.UserText = "일";
			// 
			// bar07UserControlLabel
			// 
			this.bar07UserControlLabel.BackColor = System.Drawing.Color.DarkCyan;
			this.bar07UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar07UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar07UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar07UserControlLabel.Location = new System.Drawing.Point(170, 5);
			this.bar07UserControlLabel.Name = "bar07UserControlLabel";
			this.bar07UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar07UserControlLabel.TabIndex = 20;
			this.bar07UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar07UserControlLabel.TextBox = "";
			this.bar07UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar07UserControlLabel.UserText = "";
			// 
			// bar06CapUserControlLabel
			// 
			this.bar06CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar06CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar06CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar06CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar06CapUserControlLabel.Location = new System.Drawing.Point(143, 66);
			this.bar06CapUserControlLabel.Name = "bar06CapUserControlLabel";
			this.bar06CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar06CapUserControlLabel.TabIndex = 26;
			this.bar06CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar06CapUserControlLabel.TextBox = "월";
			this.bar06CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar06CapUserControlLabel.UserText = "월";
			// 
			// bar08UserControlLabel
			// 
			this.bar08UserControlLabel.BackColor = System.Drawing.Color.Red;
			this.bar08UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar08UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar08UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar08UserControlLabel.Location = new System.Drawing.Point(197, 5);
			this.bar08UserControlLabel.Name = "bar08UserControlLabel";
			this.bar08UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar08UserControlLabel.TabIndex = 21;
			this.bar08UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar08UserControlLabel.TextBox = "";
			this.bar08UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar08UserControlLabel.UserText = "";
			// 
			// bar07CapUserControlLabel
			// 
			this.bar07CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar07CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar07CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar07CapUserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.bar07CapUserControlLabel.Location = new System.Drawing.Point(170, 66);
			this.bar07CapUserControlLabel.Name = "bar07CapUserControlLabel";
			this.bar07CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar07CapUserControlLabel.TabIndex = 25;
			this.bar07CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar07CapUserControlLabel.TextBox = "화";
			this.bar07CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar07CapUserControlLabel.UserText = "화";
			// 
			// bar06UserControlLabel
			// 
			this.bar06UserControlLabel.BackColor = System.Drawing.Color.Gold;
			this.bar06UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar06UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar06UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bar06UserControlLabel.Location = new System.Drawing.Point(143, 5);
			this.bar06UserControlLabel.Name = "bar06UserControlLabel";
			this.bar06UserControlLabel.Size = new System.Drawing.Size(21, 60);
			this.bar06UserControlLabel.TabIndex = 22;
			this.bar06UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.bar06UserControlLabel.TextBox = "";
			this.bar06UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar06UserControlLabel.UserText = "";
			// 
			// bar08CapUserControlLabel
			// 
			this.bar08CapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.bar08CapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.bar08CapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.bar08CapUserControlLabel.ForeColor = System.Drawing.Color.White;
			this.bar08CapUserControlLabel.Location = new System.Drawing.Point(197, 66);
			this.bar08CapUserControlLabel.Name = "bar08CapUserControlLabel";
			this.bar08CapUserControlLabel.Size = new System.Drawing.Size(21, 19);
			this.bar08CapUserControlLabel.TabIndex = 24;
			this.bar08CapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.bar08CapUserControlLabel.TextBox = "수";
			this.bar08CapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bar08CapUserControlLabel.UserText = "수";
			// 
			// basicProfit03UserControlLabel
			// 
			this.basicProfit03UserControlLabel.BackColor = System.Drawing.Color.Navy;
			this.basicProfit03UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicProfit03UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicProfit03UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.basicProfit03UserControlLabel.Location = new System.Drawing.Point(182, 62);
			this.basicProfit03UserControlLabel.Name = "basicProfit03UserControlLabel";
			this.basicProfit03UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicProfit03UserControlLabel.TabIndex = 14;
			this.basicProfit03UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicProfit03UserControlLabel.TextBox = "24.56%";
			this.basicProfit03UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicProfit03UserControlLabel.UserText = "24.56%";
			// 
			// basicPerson03UserControlLabel
			// 
			this.basicPerson03UserControlLabel.BackColor = System.Drawing.Color.Navy;
			this.basicPerson03UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicPerson03UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicPerson03UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.basicPerson03UserControlLabel.Location = new System.Drawing.Point(132, 62);
			this.basicPerson03UserControlLabel.Name = "basicPerson03UserControlLabel";
			this.basicPerson03UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicPerson03UserControlLabel.TabIndex = 13;
			this.basicPerson03UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicPerson03UserControlLabel.TextBox = "3,560";
			this.basicPerson03UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicPerson03UserControlLabel.UserText = "3,560";
			// 
			// basicSale03UserControlLabel
			// 
			this.basicSale03UserControlLabel.BackColor = System.Drawing.Color.Navy;
			this.basicSale03UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicSale03UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicSale03UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.basicSale03UserControlLabel.Location = new System.Drawing.Point(61, 62);
			this.basicSale03UserControlLabel.Name = "basicSale03UserControlLabel";
			this.basicSale03UserControlLabel.Size = new System.Drawing.Size(70, 19);
			this.basicSale03UserControlLabel.TabIndex = 12;
			this.basicSale03UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicSale03UserControlLabel.TextBox = "256,000";
			this.basicSale03UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicSale03UserControlLabel.UserText = "256,000";
			// 
			// basicProfit02UserControlLabel
			// 
			this.basicProfit02UserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
			this.basicProfit02UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicProfit02UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicProfit02UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.basicProfit02UserControlLabel.Location = new System.Drawing.Point(182, 42);
			this.basicProfit02UserControlLabel.Name = "basicProfit02UserControlLabel";
			this.basicProfit02UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicProfit02UserControlLabel.TabIndex = 11;
			this.basicProfit02UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicProfit02UserControlLabel.TextBox = "24.56%";
			this.basicProfit02UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicProfit02UserControlLabel.UserText = "24.56%";
			// 
			// basicPerson02UserControlLabel
			// 
			this.basicPerson02UserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
			this.basicPerson02UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicPerson02UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicPerson02UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.basicPerson02UserControlLabel.Location = new System.Drawing.Point(132, 42);
			this.basicPerson02UserControlLabel.Name = "basicPerson02UserControlLabel";
			this.basicPerson02UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicPerson02UserControlLabel.TabIndex = 10;
			this.basicPerson02UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicPerson02UserControlLabel.TextBox = "3,560";
			this.basicPerson02UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicPerson02UserControlLabel.UserText = "3,560";
			// 
			// basicSale02UserControlLabel
			// 
			this.basicSale02UserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
			this.basicSale02UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicSale02UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicSale02UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.basicSale02UserControlLabel.Location = new System.Drawing.Point(61, 42);
			this.basicSale02UserControlLabel.Name = "basicSale02UserControlLabel";
			this.basicSale02UserControlLabel.Size = new System.Drawing.Size(70, 19);
			this.basicSale02UserControlLabel.TabIndex = 9;
			this.basicSale02UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicSale02UserControlLabel.TextBox = "256,000";
			this.basicSale02UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicSale02UserControlLabel.UserText = "256,000";
			// 
			// basicProfit01UserControlLabel
			// 
			this.basicProfit01UserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.basicProfit01UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicProfit01UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicProfit01UserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicProfit01UserControlLabel.Location = new System.Drawing.Point(182, 22);
			this.basicProfit01UserControlLabel.Name = "basicProfit01UserControlLabel";
			this.basicProfit01UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicProfit01UserControlLabel.TabIndex = 8;
			this.basicProfit01UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicProfit01UserControlLabel.TextBox = "24.56%";
			this.basicProfit01UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicProfit01UserControlLabel.UserText = "24.56%";
			// 
			// basicProfitCapUserControlLabel
			// 
			this.basicProfitCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.basicProfitCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicProfitCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicProfitCapUserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicProfitCapUserControlLabel.Location = new System.Drawing.Point(182, 2);
			this.basicProfitCapUserControlLabel.Name = "basicProfitCapUserControlLabel";
			this.basicProfitCapUserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicProfitCapUserControlLabel.TabIndex = 7;
			this.basicProfitCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicProfitCapUserControlLabel.TextBox = "이익률";
			this.basicProfitCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicProfitCapUserControlLabel.UserText = "이익률";
			// 
			// basicPerson01UserControlLabel
			// 
			this.basicPerson01UserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.basicPerson01UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicPerson01UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicPerson01UserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicPerson01UserControlLabel.Location = new System.Drawing.Point(132, 22);
			this.basicPerson01UserControlLabel.Name = "basicPerson01UserControlLabel";
			this.basicPerson01UserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicPerson01UserControlLabel.TabIndex = 6;
			this.basicPerson01UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicPerson01UserControlLabel.TextBox = "3,560";
			this.basicPerson01UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicPerson01UserControlLabel.UserText = "3,560";
			// 
			// basicPersonCapUserControlLabel
			// 
			this.basicPersonCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.basicPersonCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicPersonCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicPersonCapUserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicPersonCapUserControlLabel.Location = new System.Drawing.Point(132, 2);
			this.basicPersonCapUserControlLabel.Name = "basicPersonCapUserControlLabel";
			this.basicPersonCapUserControlLabel.Size = new System.Drawing.Size(49, 19);
			this.basicPersonCapUserControlLabel.TabIndex = 5;
			this.basicPersonCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicPersonCapUserControlLabel.TextBox = "고객수";
			this.basicPersonCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicPersonCapUserControlLabel.UserText = "고객수";
			// 
			// basicSale01UserControlLabel
			// 
			this.basicSale01UserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.basicSale01UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicSale01UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicSale01UserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicSale01UserControlLabel.Location = new System.Drawing.Point(61, 22);
			this.basicSale01UserControlLabel.Name = "basicSale01UserControlLabel";
			this.basicSale01UserControlLabel.Size = new System.Drawing.Size(70, 19);
			this.basicSale01UserControlLabel.TabIndex = 4;
			this.basicSale01UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.basicSale01UserControlLabel.TextBox = "256,000";
			this.basicSale01UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicSale01UserControlLabel.UserText = "256,000";
			// 
			// basicSaleCapUserControlLabel
			// 
			this.basicSaleCapUserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			this.basicSaleCapUserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicSaleCapUserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicSaleCapUserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicSaleCapUserControlLabel.Location = new System.Drawing.Point(61, 2);
			this.basicSaleCapUserControlLabel.Name = "basicSaleCapUserControlLabel";
			this.basicSaleCapUserControlLabel.Size = new System.Drawing.Size(70, 19);
			this.basicSaleCapUserControlLabel.TabIndex = 3;
			this.basicSaleCapUserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicSaleCapUserControlLabel.TextBox = "판매금액";
			this.basicSaleCapUserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicSaleCapUserControlLabel.UserText = "판매금액";
			// 
			// basicDate03UserControlLabel
			// 
			this.basicDate03UserControlLabel.BackColor = System.Drawing.Color.Navy;
			this.basicDate03UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicDate03UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicDate03UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.basicDate03UserControlLabel.Location = new System.Drawing.Point(1, 62);
			this.basicDate03UserControlLabel.Name = "basicDate03UserControlLabel";
			this.basicDate03UserControlLabel.Size = new System.Drawing.Size(59, 19);
			this.basicDate03UserControlLabel.TabIndex = 2;
			this.basicDate03UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicDate03UserControlLabel.TextBox = "04.07(수)";
			this.basicDate03UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicDate03UserControlLabel.UserText = "04.07(수)";
			// 
			// basicDate02UserControlLabel
			// 
			this.basicDate02UserControlLabel.BackColor = System.Drawing.Color.DarkBlue;
			this.basicDate02UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicDate02UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicDate02UserControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.basicDate02UserControlLabel.Location = new System.Drawing.Point(1, 42);
			this.basicDate02UserControlLabel.Name = "basicDate02UserControlLabel";
			this.basicDate02UserControlLabel.Size = new System.Drawing.Size(59, 19);
			this.basicDate02UserControlLabel.TabIndex = 1;
			this.basicDate02UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicDate02UserControlLabel.TextBox = "04.13(화)";
			this.basicDate02UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicDate02UserControlLabel.UserText = "04.13(화)";
			// 
			// basicDate01UserControlLabel
			// 
			this.basicDate01UserControlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(192)))));
			this.basicDate01UserControlLabel.BorderColor = System.Drawing.Color.Black;
			this.basicDate01UserControlLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.basicDate01UserControlLabel.ForeColor = System.Drawing.Color.White;
			this.basicDate01UserControlLabel.Location = new System.Drawing.Point(1, 22);
			this.basicDate01UserControlLabel.Name = "basicDate01UserControlLabel";
			this.basicDate01UserControlLabel.Size = new System.Drawing.Size(59, 19);
			this.basicDate01UserControlLabel.TabIndex = 0;
			this.basicDate01UserControlLabel.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.basicDate01UserControlLabel.TextBox = "04.14(수)";
			this.basicDate01UserControlLabel.UserBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.basicDate01UserControlLabel.UserText = "04.14(수)";
			// 
			// detailTabPage
			// 
			this.detailTabPage.BackColor = System.Drawing.Color.White;
			this.detailTabPage.Controls.Add(this.hourSaleDataGrid);
			this.detailTabPage.Location = new System.Drawing.Point(4, 23);
			this.detailTabPage.Name = "detailTabPage";
			this.detailTabPage.Size = new System.Drawing.Size(232, 268);
			this.detailTabPage.Text = "시간대별";
			// 
			// hourSaleDataGrid
			// 
			this.hourSaleDataGrid.BackColor = System.Drawing.Color.White;
			this.hourSaleDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.hourSaleDataGrid.Location = new System.Drawing.Point(1, 3);
			this.hourSaleDataGrid.Name = "hourSaleDataGrid";
			this.hourSaleDataGrid.RowHeadersVisible = false;
			this.hourSaleDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.hourSaleDataGrid.Size = new System.Drawing.Size(229, 264);
			this.hourSaleDataGrid.TabIndex = 57;
			this.hourSaleDataGrid.TableStyles.Add(this.hourSaleDataGridTableStyle);
			this.hourSaleDataGrid.DoubleClick += new System.EventHandler(this.hourSaleDataGrid_DoubleClick);
			this.hourSaleDataGrid.CurrentCellChanged += new System.EventHandler(this.hourSaleDataGrid_CurrentCellChanged);
			this.hourSaleDataGrid.Click += new System.EventHandler(this.hourSaleDataGrid_Click);
			// 
			// detail01TabPage
			// 
			this.detail01TabPage.BackColor = System.Drawing.Color.White;
			this.detail01TabPage.Controls.Add(this.classSaleDataGrid);
			this.detail01TabPage.Location = new System.Drawing.Point(4, 23);
			this.detail01TabPage.Name = "detail01TabPage";
			this.detail01TabPage.Size = new System.Drawing.Size(232, 268);
			this.detail01TabPage.Text = "분류별";
			// 
			// classSaleDataGrid
			// 
			this.classSaleDataGrid.BackColor = System.Drawing.Color.White;
			this.classSaleDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.classSaleDataGrid.Location = new System.Drawing.Point(2, 2);
			this.classSaleDataGrid.Name = "classSaleDataGrid";
			this.classSaleDataGrid.RowHeadersVisible = false;
			this.classSaleDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.classSaleDataGrid.Size = new System.Drawing.Size(229, 264);
			this.classSaleDataGrid.TabIndex = 60;
			this.classSaleDataGrid.TableStyles.Add(this.classSaleDataGridTableStyle);
			this.classSaleDataGrid.DoubleClick += new System.EventHandler(this.classSaleDataGrid_DoubleClick);
			this.classSaleDataGrid.CurrentCellChanged += new System.EventHandler(this.classSaleDataGrid_CurrentCellChanged);
			this.classSaleDataGrid.Click += new System.EventHandler(this.classSaleDataGrid_Click);
			// 
			// detail02TabPage
			// 
			this.detail02TabPage.BackColor = System.Drawing.Color.White;
			this.detail02TabPage.Controls.Add(this.rankSaleDataGrid);
			this.detail02TabPage.Location = new System.Drawing.Point(4, 23);
			this.detail02TabPage.Name = "detail02TabPage";
			this.detail02TabPage.Size = new System.Drawing.Size(232, 268);
			this.detail02TabPage.Text = "상품Top20";
			// 
			// rankSaleDataGrid
			// 
			this.rankSaleDataGrid.BackColor = System.Drawing.Color.White;
			this.rankSaleDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.rankSaleDataGrid.Location = new System.Drawing.Point(1, 3);
			this.rankSaleDataGrid.Name = "rankSaleDataGrid";
			this.rankSaleDataGrid.RowHeadersVisible = false;
			this.rankSaleDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.rankSaleDataGrid.Size = new System.Drawing.Size(229, 264);
			this.rankSaleDataGrid.TabIndex = 59;
			this.rankSaleDataGrid.TableStyles.Add(this.rankSaleDataGridTableStyle);
			this.rankSaleDataGrid.DoubleClick += new System.EventHandler(this.rankSaleDataGrid_DoubleClick);
			this.rankSaleDataGrid.CurrentCellChanged += new System.EventHandler(this.rankSaleDataGrid_CurrentCellChanged);
			this.rankSaleDataGrid.Click += new System.EventHandler(this.rankSaleDataGrid_Click);
			// 
			// QuickReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.quickReportTabControl);
			this.Controls.Add(this.todayUserControlLabel);
			this.Controls.Add(this.closePictureBox);
			this.Controls.Add(this.topPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QuickReportForm";
			this.Text = "QuickReportForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.QuickReportForm_Load);
			this.quickReportTabControl.ResumeLayout(false);
			this.basicTabPage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.detailTabPage.ResumeLayout(false);
			this.detail01TabPage.ResumeLayout(false);
			this.detail02TabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once when the form is first shown. It records the bar positions, styles the grids,
		/// defines the table columns and then loads the data. The grid styling and columns are
		/// inside a try block; setReport is outside it, so a failure there still leads to a data
		/// load.
		/// </summary>
		private void QuickReportForm_Load(object sender, System.EventArgs e)
		{
			//2009.09.01 - 0세자리이하 이유로 인해 try-catch를 삽입
			try
			{
                //2014.02.23 extended bar
				bar01Top = bar01UserControlLabel.Top;
				// These reads must happen before setBarValue changes any bar's Top; afterwards the
				// designer positions are no longer available.
				bar02Top = bar02UserControlLabel.Top;
				bar03Top = bar03UserControlLabel.Top;
				bar04Top = bar04UserControlLabel.Top;
				bar05Top = bar05UserControlLabel.Top;
				bar06Top = bar06UserControlLabel.Top;
				bar07Top = bar07UserControlLabel.Top;
				bar08Top = bar08UserControlLabel.Top;

                ////////////////////////////////////////////////////////////
                // payKindDataGrid 초기화
                ////////////////////////////////////////////////////////////
                payKindDataGrid.Font = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);
                // The same font, header colours and hidden row headers are applied to all four
                // grids before each grid's table style is built.
                payKindDataGrid.RowHeadersVisible = false;
                payKindDataGrid.BackColor = Color.White;
                payKindDataGrid.ForeColor = Color.Black;
                payKindDataGrid.HeaderBackColor = Color.LightGoldenrodYellow;
                payKindDataGrid.HeaderForeColor = Color.DarkBlue;

                /////////   보기 설정    /////////////
                this.payKindSetupTableStyles();

                ////////////////////////////////////////////////////////////
                // classSaleDataGrid 초기화
                ////////////////////////////////////////////////////////////
				classSaleDataGrid.Font = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);
				classSaleDataGrid.RowHeadersVisible = false;
				classSaleDataGrid.BackColor = Color.White;
				classSaleDataGrid.ForeColor = Color.Black;
				classSaleDataGrid.HeaderBackColor = Color.LightGoldenrodYellow;
				classSaleDataGrid.HeaderForeColor = Color.DarkBlue;

                /////////   보기 설정    /////////////
				this.classSetupTableStyles();

                ////////////////////////////////////////////////////////////
                // rankSaleDataGrid 초기화
                ////////////////////////////////////////////////////////////
                rankSaleDataGrid.Font = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);
                rankSaleDataGrid.RowHeadersVisible = false;
                rankSaleDataGrid.BackColor = Color.White;
                rankSaleDataGrid.ForeColor = Color.Black;
                rankSaleDataGrid.HeaderBackColor = Color.LightGoldenrodYellow;
                rankSaleDataGrid.HeaderForeColor = Color.DarkBlue;

                /////////   보기 설정    /////////////
                this.rankSetupTableStyles();

                ////////////////////////////////////////////////////////////
                // hourSaleDataGrid 초기화
                ////////////////////////////////////////////////////////////
				hourSaleDataGrid.Font = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);
				hourSaleDataGrid.RowHeadersVisible = false;
				hourSaleDataGrid.BackColor = Color.White;
				hourSaleDataGrid.ForeColor = Color.Black;
				hourSaleDataGrid.HeaderBackColor = Color.LightGoldenrodYellow;
				hourSaleDataGrid.HeaderForeColor = Color.DarkBlue;

                /////////   보기 설정    /////////////
				this.hourSetupTableStyles();

                ////////////////////////////////////////////////////////////
                // DataTable 스칼라 값
                ////////////////////////////////////////////////////////////
				classDataTable.Columns.Add("cdClass", System.Type.GetType("System.String"));
				classDataTable.Columns.Add("nmClass", System.Type.GetType("System.String"));
				classDataTable.Columns.Add("amtSale", System.Type.GetType("System.Int32"));
				classDataTable.Columns.Add("profit", System.Type.GetType("System.Decimal"));
				classDataTable.Columns.Add("share", System.Type.GetType("System.Decimal"));

                // One row per payment method: todayAmt is read from the first '04' report row and
                // yesterdayAmt from the second.
                payKindDataTable.Columns.Add("payKind", System.Type.GetType("System.String"));
                payKindDataTable.Columns.Add("todayAmt", System.Type.GetType("System.Int32"));
                payKindDataTable.Columns.Add("yesterdayAmt", System.Type.GetType("System.Int32"));

                // rank is not in the report; setReport computes it from each row's position in the
                // Select result.
                rankDataTable.Columns.Add("rank", System.Type.GetType("System.Int32"));
				rankDataTable.Columns.Add("cdGoods", System.Type.GetType("System.String"));
				rankDataTable.Columns.Add("nmGoods", System.Type.GetType("System.String"));
				rankDataTable.Columns.Add("amtSale", System.Type.GetType("System.Int32"));
				rankDataTable.Columns.Add("profit", System.Type.GetType("System.Decimal"));

				// hour is kept as a string exactly as the report gives it; the other five columns
				// are per-hour sums and counts.
				hourDataTable.Columns.Add("hour", System.Type.GetType("System.String"));
				hourDataTable.Columns.Add("yesterdayAmtSale", System.Type.GetType("System.Int32"));
				hourDataTable.Columns.Add("yesterdayCntPerson", System.Type.GetType("System.Int32"));
				hourDataTable.Columns.Add("todayAmtSale", System.Type.GetType("System.Int32"));
				hourDataTable.Columns.Add("todayCntPerson", System.Type.GetType("System.Int32"));
				hourDataTable.Columns.Add("todayUnitamtPerson", System.Type.GetType("System.Int32"));

                // Hiding the button removes the path to TransDataForm, so on network "2" the
                // report can only be reloaded by reopening the form.
                if (StaticClass.network == "2") this.transButton.Visible = false;//오라클인 경우 데이터 변경을 할 수 없다.

			}
			catch(Exception err)
			{
				// Any exception in the setup above stops the remaining setup steps and shows a
				// single generic message. Execution then continues to the handle creation and
				// setReport.
				string errString = err.Message;
                basicModul.MsgBox("초기설정에서 오류 발생");
			}

			// Mono's DataGrid takes a current row only once its window exists: the grids on the
			// tabs not shown yet get theirs here.
			foreach (Control grid in new Control[] { hourSaleDataGrid, classSaleDataGrid, rankSaleDataGrid }) grid.Handle.ToInt32();

			// Loads the data only after all grids have handles and bound tables, so the
			// CurrentRowIndex assignments in setReport work on every tab.
			setReport();
			// Restores the normal cursor, for example after a caller switched to a wait cursor
			// before opening the form.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Fills every part of the form from one report table and is also called again after
		/// TransDataForm closes. A fetch failure shows a message and closes the form. Any exception
		/// while filling shows a single message and returns early, leaving the sections that were
		/// already filled in place.
		/// </summary>
		private void setReport()
		{
			System.Data.DataRow[] dataRows;
			System.Data.DataRow tableRow;
			int i = 0;

			// Meant to hold the hourly row to select at the end; it is reset to 0 before the
			// hourly loop.
			int hourIndex = -1;//2011.12.03

            try
            {
                /////////////////////////////////////////////////////////////////////////
                // [2013.08.28] 네트워크에 따라 각기 다르게 데이터를 가져 온다. 
                /////////////////////////////////////////////////////////////////////////
                if (StaticClass.network == "0" || StaticClass.network == "1")
                {
                    //속보 데이터셋 가져오기
                    FileDB_QUICK_REPORT_DataSet fileDB_quickReport_dataSet = new FileDB_QUICK_REPORT_DataSet();

                    // Any code other than "0000" means the file could not be read. The form
                    // closes, and the return keeps the code below from using a missing table.
                    if (fileDB_quickReport_dataSet.returnCode != "0000")
                    {
                        basicModul.MsgBox("속보 txt파일을 읽어올 수 없습니다." + fileDB_quickReport_dataSet.errorMessage, "페이지 읽기");
                        this.Close();
                        return;
                    }
                    // The file dataset exposes the report as its table named listDataTable; the
                    // reference is taken as is, not copied.
                    this.quickReportDataTable = fileDB_quickReport_dataSet.dataSet.Tables["listDataTable"];
                }
                else if (StaticClass.network == "2")
                {
                    // QuickReport returns a status string. On failure that string itself is shown
                    // as the message, and the form closes.
                    string returnCode = onlineDB.QuickReport();

                    if (returnCode != "0000")
                    {
                        basicModul.MsgBox(returnCode);
                        this.Close();
                        return;
                    }

                    // For network values other than "0", "1" and "2" neither branch runs, and
                    // quickReportDataTable keeps whatever it held before.
                    this.quickReportDataTable = onlineDB.dataTable;
                }

                /////////////////////////////////////////////////////////////
                // 조회 일시 
                /////////////////////////////////////////////////////////////
                dataRows = quickReportDataTable.Select("gubun = '00'");//기본정보
                // Without a '00' row, todayDate keeps its previous value, which on the first load
                // is the form's creation time, and the timestamp label keeps its text.
                if (dataRows.Length > 0)
				{
					// Every later section looks up rows by dates derived from this value, so it
					// has to be set before setTableValue and setBarValue run.
					this.todayDate = basicModul.ToDate(dataRows[0]["item01"]);
					todayUserControlLabel.UserText = todayDate.ToString("yyyy.MM.dd HH:mm");
				}

                /////////////////////////////////////////////////////////////
                // 오늘 매출/어제 매출/그저께 매출
                /////////////////////////////////////////////////////////////
                ////기본정보 테이블의 값 설정
                setTableValue(0);//오늘
                // The three calls fill the today, previous-day and two-days-before rows of the
                // first tab. Each call is independent of the others, so their order does not
                // matter.
                setTableValue(-1);//어제
                setTableValue(-2);//그저께

                ///////////////////////////////
                // 각각의 매출 bar를 설정
                ///////////////////////////////
                //2014.02.23 extended bar
                setBarValue(-7);
                // Each call rescans all '01' rows for the maximum, so all eight bars share one
                // scale. Offsets -7 to 0 cover eight consecutive days ending at todayDate.
                setBarValue(-6);
                setBarValue(-5);
                setBarValue(-4);
                setBarValue(-3);
                setBarValue(-2);
                setBarValue(-1);
                setBarValue(0);

                ///////////////////////////////////////////////////////
                // 결제수단별 거래건수
                // gubun = '04' 20,21,22,23,24
                ///////////////////////////////////////////////////////
                dataRows = quickReportDataTable.Select("gubun = '04'");//결제수단별거래건수
                // Cleared even when no '04' rows exist, so after a refresh with no payment data
                // the grid shows no rows.
                this.payKindDataTable.Rows.Clear();
                if (dataRows.Length > 0)
                {
                    // Five rows in a fixed order, one for each payment method. Each row takes one
                    // item column, from item02 to item06, from the first two '04' rows.
                    tableRow = payKindDataTable.NewRow();
                    tableRow["payKind"] = "신용카드";
                    tableRow["todayAmt"] = basicModul.ToInt(dataRows[0]["item02"], 0);
                    // Index 0 is treated as today and index 1 as the previous day, so the code
                    // relies on the report listing the '04' rows in that order.
                    tableRow["yesterdayAmt"] = basicModul.ToInt(dataRows[1]["item02"], 0);
                    payKindDataTable.Rows.Add(tableRow);

                    tableRow = payKindDataTable.NewRow();
                    tableRow["payKind"] = "현금";
                    tableRow["todayAmt"] = basicModul.ToInt(dataRows[0]["item03"], 0);
                    tableRow["yesterdayAmt"] = basicModul.ToInt(dataRows[1]["item03"], 0);
                    payKindDataTable.Rows.Add(tableRow);

                    tableRow = payKindDataTable.NewRow();
                    tableRow["payKind"] = "현.영";
                    tableRow["todayAmt"] = basicModul.ToInt(dataRows[0]["item04"], 0);
                    tableRow["yesterdayAmt"] = basicModul.ToInt(dataRows[1]["item04"], 0);
                    payKindDataTable.Rows.Add(tableRow);

                    tableRow = payKindDataTable.NewRow();
                    tableRow["payKind"] = "수표";
                    tableRow["todayAmt"] = basicModul.ToInt(dataRows[0]["item05"], 0);
                    tableRow["yesterdayAmt"] = basicModul.ToInt(dataRows[1]["item05"], 0);
                    payKindDataTable.Rows.Add(tableRow);

                    tableRow = payKindDataTable.NewRow();
                    tableRow["payKind"] = "기타";
                    tableRow["todayAmt"] = basicModul.ToInt(dataRows[0]["item06"], 0);
                    tableRow["yesterdayAmt"] = basicModul.ToInt(dataRows[1]["item06"], 0);
                    payKindDataTable.Rows.Add(tableRow);
                }
                if (dataRows.Length > 0)
                {
                    // Puts the current row on the first payment row, which raises
                    // CurrentCellChanged and so calls payKindRowSelect.
                    payKindDataGrid.CurrentRowIndex = 0;
                    payKindDataGrid.Select(payKindDataGrid.CurrentRowIndex);
                }

                ///////////////////////////////////////////////////////
                // gubun = '02' 오늘 판매금액 BEST20
                ///////////////////////////////////////////////////////
                dataRows = quickReportDataTable.Select("gubun = '02'");//20위종합정보
                // Top-list rows follow the order returned by Select, and no sort expression is
                // given, so the report's own row order decides the ranking.
                this.rankDataTable.Rows.Clear();
                for (i = 0; i < dataRows.Length; i++)
                {
                    tableRow = rankDataTable.NewRow();
                    // A 1-based position: the first selected row shows rank 1, the twentieth shows
                    // 20.
                    tableRow["rank"] = i + 1;
                    tableRow["cdGoods"] = dataRows[i]["item01"];
                    tableRow["nmGoods"] = dataRows[i]["item02"];
                    tableRow["amtSale"] = basicModul.ToInt(dataRows[i]["item03"], 0);
                    // A missing or unconvertible profit falls back to 0 through the default
                    // argument.
                    tableRow["profit"] = basicModul.ToDecimal(dataRows[i]["item04"], 0);
                    rankDataTable.Rows.Add(tableRow);
                }
                if (dataRows.Length > 0)
                {
                    // Setting CurrentRowIndex raises CurrentCellChanged, so rankSaleRowSelect runs
                    // and records row 0 as the selected row.
                    rankSaleDataGrid.CurrentRowIndex = 0;
                    rankSaleDataGrid.Select(rankSaleDataGrid.CurrentRowIndex);
                }

                //////////////////////////////////
                // gubun = '03' 시간대별
                //////////////////////////////////
                dataRows = quickReportDataTable.Select("gubun = '03'");//시간대별정보
                // Set to 0 before the loop, so the test at the end of the loop body compares it
                // against -1.
                hourIndex = 0;
                this.hourDataTable.Rows.Clear();
                for (i = 0; i < dataRows.Length; i++)
                {
                    tableRow = hourDataTable.NewRow();
                    // item01 to item06 of each '03' row map in order to hour, yesterday sales,
                    // yesterday customers, today sales, today customers and today's per-customer
                    // amount.
                    tableRow["hour"] = dataRows[i]["item01"];
                    tableRow["yesterdayAmtSale"] = basicModul.ToInt(dataRows[i]["item02"], 0);
                    tableRow["yesterdayCntPerson"] = basicModul.ToInt(dataRows[i]["item03"], 0);

                    tableRow["todayAmtSale"] = basicModul.ToInt(dataRows[i]["item04"], 0);
                    tableRow["todayCntPerson"] = basicModul.ToInt(dataRows[i]["item05"], 0);
                    //2014.02.28 객단가 추가
                    tableRow["todayUnitamtPerson"] = basicModul.ToInt(dataRows[i]["item06"], 0);
                    hourDataTable.Rows.Add(tableRow);

                    //2011.12.03 - 마지막 row를 한건이라도 선택을 하기 위해 사용(그래야만 데이터가 다음에 포커스 이동시에 실제 데이터가 보여진다)
                    if ((basicModul.ToInt(dataRows[i]["item02"], 0) > 0 || basicModul.ToInt(dataRows[i]["item04"], 0)> 0) && hourIndex == -1) hourIndex = i;
                }
                //////////////////////일자데이타 선택상태 설정
                hourSaleDataGrid.CurrentRowIndex = dataRows.Length - 1;
                hourSaleDataGrid.Select(hourSaleDataGrid.CurrentRowIndex);

                // hourIndex is 0 at this point, so the grid ends on the first hourly row.
                hourSaleDataGrid.CurrentRowIndex = hourIndex;
                hourSaleDataGrid.Select(hourSaleDataGrid.CurrentRowIndex);

                //////////////////////////////////
                // gubun = '05' 코드 순으로
                //////////////////////////////////
                dataRows = quickReportDataTable.Select("gubun = '05'", "item01 ASC");
                // The Select call sorts by item01 ascending as a string, so class code "10" comes
                // before "9".
                this.classDataTable.Rows.Clear();
                for (i = 0; i < dataRows.Length; i++)
                {
                    tableRow = classDataTable.NewRow();
                    tableRow["cdClass"] = dataRows[i]["item01"];
                    // The displayed name puts the code in brackets before the name, for example
                    // code 12 with name Food gives [12]Food; cdClass keeps the bare code but is
                    // not shown in the grid.
                    tableRow["nmClass"] = "[" + dataRows[i]["item01"] + "]" + dataRows[i]["item02"];
                    tableRow["amtSale"] = basicModul.ToInt(dataRows[i]["item03"], 0);
                    tableRow["profit"] = basicModul.ToDecimal(dataRows[i]["item04"], 0);
                    tableRow["share"] = basicModul.ToDecimal(dataRows[i]["item05"], 0);
                    classDataTable.Rows.Add(tableRow);
                }
                if (dataRows.Length > 0)
                {
                    classSaleDataGrid.CurrentRowIndex = 0;
                    classSaleDataGrid.Select(classSaleDataGrid.CurrentRowIndex);
                }

            }
            catch (Exception err)
            {
                // The message is generic; err.Message is kept only in a local variable. Returning
                // here skips the focus call below.
                string errString = err.Message;
                basicModul.MsgBox("매출을 읽는 과정에서 오류가 발생했습니다.", "조회실패");
                return;
            }
            // Focus goes to the top-list grid even when another tab is visible.
            this.rankSaleDataGrid.Focus();
        }
        
        //[TableStyle 초기화]
		private void classSetupTableStyles()
		{
			// Builds four read-only columns for the class grid and binds the grid to
			// classDataTable. Each column is added to the designer's table style, so calling this
			// a second time would add the columns again.
			System.Drawing.Color bgColor = Color.WhiteSmoke;

            DataGridCustomColumns.DataGridCustomTextBoxColumn classSaleDataGridClassNameTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			classSaleDataGridClassNameTextBoxColumn.Owner = classSaleDataGrid;
			// With no FormatInfo, the Format strings below follow the current culture's number
			// separators.
			classSaleDataGridClassNameTextBoxColumn.FormatInfo = null;
            classSaleDataGridClassNameTextBoxColumn.HeaderText = "분류명";
            classSaleDataGridClassNameTextBoxColumn.MappingName = "nmClass";
            classSaleDataGridClassNameTextBoxColumn.Width = 110;
            classSaleDataGridClassNameTextBoxColumn.Alignment = HorizontalAlignment.Left;
            classSaleDataGridClassNameTextBoxColumn.AlternatingBackColor = bgColor;
			classSaleDataGridClassNameTextBoxColumn.ReadOnly = true;
			classSaleDataGridTableStyle.GridColumnStyles.Add(classSaleDataGridClassNameTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn classSaleDataGridAmtSaleTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			classSaleDataGridAmtSaleTextBoxColumn.Owner = classSaleDataGrid;
            // The pattern groups thousands and drops decimals: 1234567 shows as "1,234,567" and 0
            // shows as "0".
            classSaleDataGridAmtSaleTextBoxColumn.Format = "###,##0";
			classSaleDataGridAmtSaleTextBoxColumn.FormatInfo = null;
            classSaleDataGridAmtSaleTextBoxColumn.HeaderText = "판매금액";
            classSaleDataGridAmtSaleTextBoxColumn.MappingName = "amtSale";
            // DBNull cells display as "0" instead of the grid's default null text.
            classSaleDataGridAmtSaleTextBoxColumn.NullText = "0";  
            classSaleDataGridAmtSaleTextBoxColumn.Width = 65;
			classSaleDataGridAmtSaleTextBoxColumn.Alignment = HorizontalAlignment.Right;
            classSaleDataGridAmtSaleTextBoxColumn.AlternatingBackColor = bgColor;
			classSaleDataGridAmtSaleTextBoxColumn.ReadOnly = true;
			classSaleDataGridTableStyle.GridColumnStyles.Add(classSaleDataGridAmtSaleTextBoxColumn);

            DataGridCustomColumns.DataGridCustomTextBoxColumn classSaleDataGridProfitTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			classSaleDataGridProfitTextBoxColumn.Owner = classSaleDataGrid;
			// Up to two decimals, with trailing zeros dropped: 12.5 shows as "12.5", 12 as "12"
			// and 3.456 as "3.46".
			classSaleDataGridProfitTextBoxColumn.Format = "###,##0.##";
			classSaleDataGridProfitTextBoxColumn.FormatInfo = null;
            classSaleDataGridProfitTextBoxColumn.HeaderText = "이익률(%)";
            classSaleDataGridProfitTextBoxColumn.MappingName = "profit";
			classSaleDataGridProfitTextBoxColumn.NullText = "0";
            classSaleDataGridProfitTextBoxColumn.Width = 65;
			classSaleDataGridProfitTextBoxColumn.Alignment = HorizontalAlignment.Right;
            classSaleDataGridProfitTextBoxColumn.AlternatingBackColor = bgColor;
			classSaleDataGridProfitTextBoxColumn.ReadOnly = true;
			classSaleDataGridTableStyle.GridColumnStyles.Add(classSaleDataGridProfitTextBoxColumn);

			DataGridCustomColumns.DataGridCustomTextBoxColumn classSaleDataGridShareTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			classSaleDataGridShareTextBoxColumn.Owner = classSaleDataGrid;
			classSaleDataGridShareTextBoxColumn.Format = "###,##0.##";
			classSaleDataGridShareTextBoxColumn.FormatInfo = null;
            classSaleDataGridShareTextBoxColumn.HeaderText = "점유율(%)";
            classSaleDataGridShareTextBoxColumn.MappingName = "share";
			classSaleDataGridShareTextBoxColumn.NullText = "0";
            classSaleDataGridShareTextBoxColumn.Width = 65;
			classSaleDataGridShareTextBoxColumn.Alignment = HorizontalAlignment.Right;
            classSaleDataGridShareTextBoxColumn.AlternatingBackColor = bgColor;
			classSaleDataGridShareTextBoxColumn.ReadOnly = true;
			classSaleDataGridTableStyle.GridColumnStyles.Add(classSaleDataGridShareTextBoxColumn);

			// The style is used only for a table whose TableName matches MappingName, which is why
			// it copies the bound table's own name.
			classSaleDataGridTableStyle.MappingName = classDataTable.TableName;
            classSaleDataGrid.DataSource = classDataTable;
		}

        //[payKindTableStyles 초기화]
        private void payKindSetupTableStyles()
        {
            // Builds the payment grid: a method name column, then the previous day's amount before
            // today's, which is the reverse of the table's column order.
            System.Drawing.Color bgColor = Color.WhiteSmoke;

            DataGridCustomColumns.DataGridCustomTextBoxColumn PayKindDataGridKindTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
            PayKindDataGridKindTextBoxColumn.Owner = payKindDataGrid;
            PayKindDataGridKindTextBoxColumn.FormatInfo = null;
            PayKindDataGridKindTextBoxColumn.HeaderText = "결제수단";
            PayKindDataGridKindTextBoxColumn.MappingName = "payKind";
            PayKindDataGridKindTextBoxColumn.Width = 70;
            PayKindDataGridKindTextBoxColumn.Alignment = HorizontalAlignment.Left;
            PayKindDataGridKindTextBoxColumn.AlternatingBackColor = bgColor;
            PayKindDataGridKindTextBoxColumn.ReadOnly = true;
            payKindDataGridTableStyle.GridColumnStyles.Add(PayKindDataGridKindTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn payKindDataGridYesterdayAmtTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
            payKindDataGridYesterdayAmtTextBoxColumn.Owner = payKindDataGrid;
            payKindDataGridYesterdayAmtTextBoxColumn.Format = "###,##0";
            payKindDataGridYesterdayAmtTextBoxColumn.FormatInfo = null;
            // The header includes the date as MM.dd. It is computed when Load runs, before
            // setReport sets todayDate from the report, and it is not rebuilt when setReport runs
            // again.
            payKindDataGridYesterdayAmtTextBoxColumn.HeaderText = "금액" + todayDate.AddDays(-1).ToString("MM.dd");
            payKindDataGridYesterdayAmtTextBoxColumn.MappingName = "yesterdayAmt";
            payKindDataGridYesterdayAmtTextBoxColumn.NullText = "0";
            payKindDataGridYesterdayAmtTextBoxColumn.Width = 70;
            payKindDataGridYesterdayAmtTextBoxColumn.Alignment = HorizontalAlignment.Right;
            payKindDataGridYesterdayAmtTextBoxColumn.AlternatingBackColor = bgColor;
            payKindDataGridYesterdayAmtTextBoxColumn.ReadOnly = true;
            payKindDataGridTableStyle.GridColumnStyles.Add(payKindDataGridYesterdayAmtTextBoxColumn);

            DataGridCustomColumns.DataGridCustomTextBoxColumn payKindDataGridTodayAmtTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
            payKindDataGridTodayAmtTextBoxColumn.Owner = payKindDataGrid;
            payKindDataGridTodayAmtTextBoxColumn.Format = "###,##0";
            payKindDataGridTodayAmtTextBoxColumn.FormatInfo = null;
            payKindDataGridTodayAmtTextBoxColumn.HeaderText = "금액" + todayDate.ToString("MM.dd");
            payKindDataGridTodayAmtTextBoxColumn.MappingName = "todayAmt";
            payKindDataGridTodayAmtTextBoxColumn.NullText = "0";
            payKindDataGridTodayAmtTextBoxColumn.Width = 70;
            payKindDataGridTodayAmtTextBoxColumn.Alignment = HorizontalAlignment.Right;
            payKindDataGridTodayAmtTextBoxColumn.AlternatingBackColor = bgColor;
            payKindDataGridTodayAmtTextBoxColumn.ReadOnly = true;
            payKindDataGridTableStyle.GridColumnStyles.Add(payKindDataGridTodayAmtTextBoxColumn);

            // Binding here, while payKindDataTable has no columns yet, still works: the columns
            // added later in Load appear through the same MappingName match.
            payKindDataGridTableStyle.MappingName = payKindDataTable.TableName;
            payKindDataGrid.DataSource = payKindDataTable;
        }

		//[rankTableStyles 초기화]
		private void rankSetupTableStyles()
		{
			// Builds the top-list grid. The columns total 25 + 114 + 65 + 65 = 269 pixels against
			// a grid width of 229, so not all of them fit in view at once.
			System.Drawing.Color bgColor = Color.WhiteSmoke;

            DataGridCustomColumns.DataGridCustomTextBoxColumn rankSaleDataGridRankTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			rankSaleDataGridRankTextBoxColumn.Owner = rankSaleDataGrid;
			rankSaleDataGridRankTextBoxColumn.FormatInfo = null;
            rankSaleDataGridRankTextBoxColumn.HeaderText = "No";
            rankSaleDataGridRankTextBoxColumn.MappingName = "rank";
            rankSaleDataGridRankTextBoxColumn.Width = 25;
            rankSaleDataGridRankTextBoxColumn.Alignment = HorizontalAlignment.Center;
            rankSaleDataGridRankTextBoxColumn.AlternatingBackColor = bgColor;
			rankSaleDataGridRankTextBoxColumn.ReadOnly = true;
			rankSaleDataGridTableStyle.GridColumnStyles.Add(rankSaleDataGridRankTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn rankSaleDataGridNameTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			rankSaleDataGridNameTextBoxColumn.Owner = rankSaleDataGrid;
			rankSaleDataGridNameTextBoxColumn.FormatInfo = null;
            // The header embeds the date as MM.dd, taken from todayDate when Load runs.
            rankSaleDataGridNameTextBoxColumn.HeaderText = "상품명(" + todayDate.ToString("MM.dd") + ")";
            rankSaleDataGridNameTextBoxColumn.MappingName = "nmGoods";
            rankSaleDataGridNameTextBoxColumn.NullText = "0";  
            rankSaleDataGridNameTextBoxColumn.Width = 114;
            rankSaleDataGridNameTextBoxColumn.Alignment = HorizontalAlignment.Left;
            rankSaleDataGridNameTextBoxColumn.AlternatingBackColor = bgColor;
			rankSaleDataGridNameTextBoxColumn.ReadOnly = true;
			rankSaleDataGridTableStyle.GridColumnStyles.Add(rankSaleDataGridNameTextBoxColumn);

			DataGridCustomColumns.DataGridCustomTextBoxColumn rankSaleDataGridAmtSaleTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			rankSaleDataGridAmtSaleTextBoxColumn.Owner = rankSaleDataGrid;
			rankSaleDataGridAmtSaleTextBoxColumn.Format = "###,##0";
			rankSaleDataGridAmtSaleTextBoxColumn.FormatInfo = null;
            rankSaleDataGridAmtSaleTextBoxColumn.HeaderText = "판매금액";
            rankSaleDataGridAmtSaleTextBoxColumn.MappingName = "amtSale";
            rankSaleDataGridAmtSaleTextBoxColumn.NullText = "0";  
            rankSaleDataGridAmtSaleTextBoxColumn.Width = 65;
			rankSaleDataGridAmtSaleTextBoxColumn.Alignment = HorizontalAlignment.Right;
            rankSaleDataGridAmtSaleTextBoxColumn.AlternatingBackColor = bgColor;
			rankSaleDataGridAmtSaleTextBoxColumn.ReadOnly = true;
			rankSaleDataGridTableStyle.GridColumnStyles.Add(rankSaleDataGridAmtSaleTextBoxColumn);

			DataGridCustomColumns.DataGridCustomTextBoxColumn rankSaleDataGridProfitTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			rankSaleDataGridProfitTextBoxColumn.Owner = rankSaleDataGrid;
			rankSaleDataGridProfitTextBoxColumn.Format = "###,##0.##";
			rankSaleDataGridProfitTextBoxColumn.FormatInfo = null;
            rankSaleDataGridProfitTextBoxColumn.HeaderText = "이익률(%)";
            rankSaleDataGridProfitTextBoxColumn.MappingName = "profit";
			rankSaleDataGridProfitTextBoxColumn.NullText = "0";
            rankSaleDataGridProfitTextBoxColumn.Width = 65;
			rankSaleDataGridProfitTextBoxColumn.Alignment = HorizontalAlignment.Right;
            rankSaleDataGridProfitTextBoxColumn.AlternatingBackColor = bgColor;
			rankSaleDataGridProfitTextBoxColumn.ReadOnly = true;
			rankSaleDataGridTableStyle.GridColumnStyles.Add(rankSaleDataGridProfitTextBoxColumn);

			rankSaleDataGridTableStyle.MappingName = rankDataTable.TableName;
            rankSaleDataGrid.DataSource = rankDataTable;
		}

		//[hourTableStyles 초기화]
		private void hourSetupTableStyles()
		{
			// Builds the hourly grid. The display order (hour, the two sales columns, the
			// per-customer amount, then the two customer counts) comes from the order of the Add
			// calls, not from the column order of hourDataTable.
			System.Drawing.Color bgColor = Color.WhiteSmoke;

            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridHourTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			hourSaleDataGridHourTextBoxColumn.Owner = hourSaleDataGrid;
			hourSaleDataGridHourTextBoxColumn.FormatInfo = null;
            hourSaleDataGridHourTextBoxColumn.HeaderText = "시간대";
            hourSaleDataGridHourTextBoxColumn.MappingName = "hour";
            hourSaleDataGridHourTextBoxColumn.Width = 50;
            hourSaleDataGridHourTextBoxColumn.Alignment = HorizontalAlignment.Center;
            hourSaleDataGridHourTextBoxColumn.AlternatingBackColor = bgColor;
			hourSaleDataGridHourTextBoxColumn.ReadOnly = true;
			hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridHourTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridYesterdayAmtSaleTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			hourSaleDataGridYesterdayAmtSaleTextBoxColumn.Owner = hourSaleDataGrid;
			hourSaleDataGridYesterdayAmtSaleTextBoxColumn.Format = "###,##0";
			hourSaleDataGridYesterdayAmtSaleTextBoxColumn.FormatInfo = null;
            hourSaleDataGridYesterdayAmtSaleTextBoxColumn.HeaderText = "판매" + todayDate.AddDays(-1).ToString("MM.dd");
            hourSaleDataGridYesterdayAmtSaleTextBoxColumn.MappingName = "yesterdayAmtSale";
            hourSaleDataGridYesterdayAmtSaleTextBoxColumn.NullText = "0";
            hourSaleDataGridYesterdayAmtSaleTextBoxColumn.Width = 65;
			hourSaleDataGridYesterdayAmtSaleTextBoxColumn.Alignment = HorizontalAlignment.Right;
            hourSaleDataGridYesterdayAmtSaleTextBoxColumn.AlternatingBackColor = bgColor;
			hourSaleDataGridYesterdayAmtSaleTextBoxColumn.ReadOnly = true;
			hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridYesterdayAmtSaleTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridTodayAmtSaleTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			hourSaleDataGridTodayAmtSaleTextBoxColumn.Owner = hourSaleDataGrid;
			hourSaleDataGridTodayAmtSaleTextBoxColumn.Format = "###,##0";
			hourSaleDataGridTodayAmtSaleTextBoxColumn.FormatInfo = null;
            hourSaleDataGridTodayAmtSaleTextBoxColumn.HeaderText = "판매" + todayDate.ToString("MM.dd");
            hourSaleDataGridTodayAmtSaleTextBoxColumn.MappingName = "todayAmtSale";
            hourSaleDataGridTodayAmtSaleTextBoxColumn.NullText = "0";
            hourSaleDataGridTodayAmtSaleTextBoxColumn.Width = 65;
			hourSaleDataGridTodayAmtSaleTextBoxColumn.Alignment = HorizontalAlignment.Right;
            hourSaleDataGridTodayAmtSaleTextBoxColumn.AlternatingBackColor = bgColor;
			hourSaleDataGridTodayAmtSaleTextBoxColumn.ReadOnly = true;
			hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridTodayAmtSaleTextBoxColumn);

            //2014.02.28 객단가 추가
            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridTodayUnitamtSaleTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.Owner = hourSaleDataGrid;
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.Format = "###,##0";
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.FormatInfo = null;
            // The only today-only column, bound to todayUnitamtPerson, which setReport fills from
            // item06 of each '03' row.
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.HeaderText = "객단가" + todayDate.ToString("MM.dd");
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.MappingName = "todayUnitamtPerson";
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.NullText = "0";
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.Width = 80;
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.Alignment = HorizontalAlignment.Right;
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.AlternatingBackColor = bgColor;
            hourSaleDataGridTodayUnitamtSaleTextBoxColumn.ReadOnly = true;
            hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridTodayUnitamtSaleTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridYesterdayCntPersonTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			hourSaleDataGridYesterdayCntPersonTextBoxColumn.Owner = hourSaleDataGrid;
			hourSaleDataGridYesterdayCntPersonTextBoxColumn.Format = "###,##0";
			hourSaleDataGridYesterdayCntPersonTextBoxColumn.FormatInfo = null;
            hourSaleDataGridYesterdayCntPersonTextBoxColumn.HeaderText = "객수" + todayDate.AddDays(-1).ToString("MM.dd");
            hourSaleDataGridYesterdayCntPersonTextBoxColumn.MappingName = "yesterdayCntPerson";
            hourSaleDataGridYesterdayCntPersonTextBoxColumn.NullText = "0";
            hourSaleDataGridYesterdayCntPersonTextBoxColumn.Width = 65;
			hourSaleDataGridYesterdayCntPersonTextBoxColumn.Alignment = HorizontalAlignment.Right;
            hourSaleDataGridYesterdayCntPersonTextBoxColumn.AlternatingBackColor = bgColor;
			hourSaleDataGridYesterdayCntPersonTextBoxColumn.ReadOnly = true;
			hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridYesterdayCntPersonTextBoxColumn);


            DataGridCustomColumns.DataGridCustomTextBoxColumn hourSaleDataGridTodayCntPersonTextBoxColumn = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			hourSaleDataGridTodayCntPersonTextBoxColumn.Owner = hourSaleDataGrid;
			hourSaleDataGridTodayCntPersonTextBoxColumn.Format = "###,##0";
			hourSaleDataGridTodayCntPersonTextBoxColumn.FormatInfo = null;
            hourSaleDataGridTodayCntPersonTextBoxColumn.HeaderText = "객수" + todayDate.ToString("MM.dd");
            hourSaleDataGridTodayCntPersonTextBoxColumn.MappingName = "todayCntPerson";
            hourSaleDataGridTodayCntPersonTextBoxColumn.NullText = "0";
            hourSaleDataGridTodayCntPersonTextBoxColumn.Width = 65;
			hourSaleDataGridTodayCntPersonTextBoxColumn.Alignment = HorizontalAlignment.Right;
            hourSaleDataGridTodayCntPersonTextBoxColumn.AlternatingBackColor = bgColor;
			hourSaleDataGridTodayCntPersonTextBoxColumn.ReadOnly = true;
			hourSaleDataGridTableStyle.GridColumnStyles.Add(hourSaleDataGridTodayCntPersonTextBoxColumn);

			// Binding happens last, after every column style is in the table style.
			hourSaleDataGridTableStyle.MappingName = hourDataTable.TableName;
            hourSaleDataGrid.DataSource = hourDataTable;
		}

		/// <summary>
		/// All three events for this grid lead to the same routine, so a click that also changes
		/// the cell runs it twice; the second run unselects and reselects the same row.
		/// </summary>
		private void payKindDataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			payKindRowSelect();
		}

		private void payKindDataGrid_Click(object sender, EventArgs e)
		{
			payKindRowSelect();
		}

		private void payKindDataGrid_DoubleClick(object sender, EventArgs e)
		{
			payKindRowSelect();
		}
        
        //[payKindDataGrid의 RowSelect]
		private void payKindRowSelect()
		{
			// The index is read before Focus is called and reused below, so the row the user
			// picked is the one that gets selected.
			int rowIndex = payKindDataGrid.CurrentRowIndex;
			payKindDataGrid.Focus();

            // DataGrid keeps earlier Select highlights, so the remembered row is unselected first.
            // When it lies beyond the current row count, for example after a reload with fewer
            // rows, the last row is unselected instead, keeping the index in range.
            if (payKindBeforeRowIndex >= 0 && this.payKindDataTable.Rows.Count > 0)//2011.09.11 - borland c++에서는 this.xxxx.Count를 사용하나, this를 사용해야만 작동함(-1일 경우에 rankDataTable.Rows.Count를 넘는 경우가 발생하여 에러발생)
            {
                //2011.09.11 - UnSelect의 row번호가 보이지 않는 rank(쿼리조건으로 인해 실제 보여지는 rank는 30개 row일경우엔 20까지만 보여지나 DB데이터에는 30개가 있는 경우엔 UnSelect시에 에러 발생)가 입력되므로 아래처럼 선언처리
                if(payKindBeforeRowIndex < this.payKindDataTable.Rows.Count)
                    payKindDataGrid.UnSelect(payKindBeforeRowIndex);
                else
                    payKindDataGrid.UnSelect(this.payKindDataTable.Rows.Count - 1);
            }

            // With an empty table nothing is selected, and payKindBeforeRowIndex keeps its old
            // value.
            if (this.payKindDataTable.Rows.Count > 0)
			{
				payKindDataGrid.CurrentRowIndex = rowIndex;
				payKindDataGrid.Select(payKindDataGrid.CurrentRowIndex);

				// Remembers this row so that the next call can remove its highlight.
				payKindBeforeRowIndex = payKindDataGrid.CurrentRowIndex;
			}
		}

		/// <summary>
		/// Raised when setReport sets CurrentRowIndex and when the user moves the cell; Click and
		/// DoubleClick below call the same routine.
		/// </summary>
		private void rankSaleDataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			rankSaleRowSelect();
		}

		private void rankSaleDataGrid_Click(object sender, EventArgs e)
		{
			rankSaleRowSelect();
		}

		private void rankSaleDataGrid_DoubleClick(object sender, EventArgs e)
		{
			rankSaleRowSelect();
		}
        
        //[rankSaleDataGrid의 RowSelect]
		private void rankSaleRowSelect()
		{
			// Same routine as payKindRowSelect, applied to the top-list grid and rankDataTable.
			int rowIndex = rankSaleDataGrid.CurrentRowIndex;
			rankSaleDataGrid.Focus();

            // After a reload with fewer goods, for example a remembered row 15 with 10 rows now
            // present, row 9 is unselected instead of row 15.
            if(rankSaleBeforeRowIndex  >= 0 && this.rankDataTable.Rows.Count > 0)//2011.09.11 - borland c++에서는 this.xxxx.Count를 사용하나, this를 사용해야만 작동함(-1일 경우에 rankDataTable.Rows.Count를 넘는 경우가 발생하여 에러발생)
            {
                //2011.09.11 - UnSelect의 row번호가 보이지 않는 rank(쿼리조건으로 인해 실제 보여지는 rank는 30개 row일경우엔 20까지만 보여지나 DB데이터에는 30개가 있는 경우엔 UnSelect시에 에러 발생)가 입력되므로 아래처럼 선언처리
                if(rankSaleBeforeRowIndex < this.rankDataTable.Rows.Count)
                    rankSaleDataGrid.UnSelect(rankSaleBeforeRowIndex);
                else
                    rankSaleDataGrid.UnSelect(this.rankDataTable.Rows.Count - 1);
            }

            // rankSaleBeforeRowIndex changes only when at least one row exists.
            if (this.rankDataTable.Rows.Count > 0)
			{
				rankSaleDataGrid.CurrentRowIndex = rowIndex;
				rankSaleDataGrid.Select(rankSaleDataGrid.CurrentRowIndex);

				rankSaleBeforeRowIndex = rankSaleDataGrid.CurrentRowIndex;
			}
		}

		/// <summary>
		/// Every event of the hourly grid goes to hourSaleRowSelect.
		/// </summary>
		private void hourSaleDataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			hourSaleRowSelect();
		}

		private void hourSaleDataGrid_Click(object sender, EventArgs e)
		{
			hourSaleRowSelect();
		}

		private void hourSaleDataGrid_DoubleClick(object sender, EventArgs e)
		{
			hourSaleRowSelect();
		}

		private void hourSaleRowSelect()
		{
			// Captured before Focus is called, as in the other RowSelect routines.
			int rowIndex = hourSaleDataGrid.CurrentRowIndex;
			hourSaleDataGrid.Focus();

            // Clamps the remembered row to the current row count before UnSelect, as in the other
            // grids.
            if(hourSaleBeforeRowIndex  >= 0 && this.hourDataTable.Rows.Count > 0)//2011.09.11 - borland c++에서는 this.xxxx.Count를 사용하나, this를 사용해야만 작동함(-1일 경우에 rankDataTable.Rows.Count를 넘는 경우가 발생하여 에러발생)
            {
                //2011.09.11 - UnSelect의 row번호가 보이지 않는 rank(쿼리조건으로 인해 실제 보여지는 rank는 30개 row일경우엔 20까지만 보여지나 DB데이터에는 30개가 있는 경우엔 UnSelect시에 에러 발생)가 입력되므로 아래처럼 선언처리
                if(hourSaleBeforeRowIndex < this.hourDataTable.Rows.Count)
                    hourSaleDataGrid.UnSelect(hourSaleBeforeRowIndex);
                else
                    hourSaleDataGrid.UnSelect(this.hourDataTable.Rows.Count - 1);
			}

            // Records the newly selected hourly row for the next call.
            if (this.hourDataTable.Rows.Count > 0)
			{
				hourSaleDataGrid.CurrentRowIndex = rowIndex;
				hourSaleDataGrid.Select(hourSaleDataGrid.CurrentRowIndex);

				hourSaleBeforeRowIndex = hourSaleDataGrid.CurrentRowIndex;
			}
		}

		/// <summary>
		/// Every event of the class grid goes to classSaleRowSelect.
		/// </summary>
		private void classSaleDataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			classSaleRowSelect();
		}

		private void classSaleDataGrid_Click(object sender, EventArgs e)
		{
			classSaleRowSelect();
		}

		private void classSaleDataGrid_DoubleClick(object sender, EventArgs e)
		{
			classSaleRowSelect();
		}
        
        //[classSaleDataGrid의 RowSelect]
		private void classSaleRowSelect()
		{
			// Same unselect-then-select sequence, applied to the class grid and classDataTable.
			int rowIndex = classSaleDataGrid.CurrentRowIndex;
			classSaleDataGrid.Focus();

            // A remembered index past the end, for example after a refresh with fewer classes, is
            // clamped to the last row.
            if (classSaleBeforeRowIndex >= 0 && this.classDataTable.Rows.Count > 0)//2011.09.11 - borland c++에서는 this.xxxx.Count를 사용하나, this를 사용해야만 작동함(-1일 경우에 rankDataTable.Rows.Count를 넘는 경우가 발생하여 에러발생)
            {
                //2011.09.11 - UnSelect의 row번호가 보이지 않는 rank(쿼리조건으로 인해 실제 보여지는 rank는 30개 row일경우엔 20까지만 보여지나 DB데이터에는 30개가 있는 경우엔 UnSelect시에 에러 발생)가 입력되므로 아래처럼 선언처리
                if (classSaleBeforeRowIndex < this.classDataTable.Rows.Count)
                    classSaleDataGrid.UnSelect(classSaleBeforeRowIndex);
                else
                    classSaleDataGrid.UnSelect(this.classDataTable.Rows.Count - 1);
            }

            // Selection and the remembered index change only when classes exist.
            if (this.classDataTable.Rows.Count > 0)
            {
                classSaleDataGrid.CurrentRowIndex = rowIndex;
                classSaleDataGrid.Select(classSaleDataGrid.CurrentRowIndex);

                classSaleBeforeRowIndex = classSaleDataGrid.CurrentRowIndex;
            }
		}

		//[기초테이블 값 설정]
		private void setTableValue(int indexDay)
		{
			// indexDay picks the label row: 0 goes to the 01 labels, -1 to 02 and -2 to 03; any
			// other value matches no branch and changes nothing. The date label gets MM.dd plus
			// the culture's abbreviated weekday in parentheses.
			if(indexDay == 0)//오늘
				basicDate01UserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("MM.dd(ddd)");
			else if(indexDay == -1)//어제
				basicDate02UserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("MM.dd(ddd)");
			else if(indexDay == -2)//그저께
				basicDate03UserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("MM.dd(ddd)");

			// Rows are matched by item01 equal to the day formatted as eight digits, yyyyMMdd, so
			// the report must use the same format for the lookup to find anything.
			System.Data.DataRow[] drArr = quickReportDataTable.Select("gubun = '01' AND item01 = '" + todayDate.AddDays(indexDay).ToString("yyyyMMdd") + "'");//해당일자 기본정보

			// Only the first matching row is used when there are several.
			if(drArr.Length > 0)
			{
				if(indexDay == 0)
				{	
					basicSale01UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item02"]);//매출
					basicPerson01UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item03"]);//고객수
					// item04 goes through the same ToComma formatting as the amounts, and a
					// percent sign is appended.
					basicProfit01UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item04"]) + "%";//이익률
				}
				else if(indexDay == -1)
				{
					basicSale02UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item02"]);//매출
					basicPerson02UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item03"]);//고객수
					basicProfit02UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item04"]) + "%";//이익률
				}
				else if(indexDay == -2)
				{
					basicSale03UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item02"]);//매출
					basicPerson03UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item03"]);//고객수
					basicProfit03UserControlLabel.UserText = basicModul.ToComma(drArr[0]["item04"]) + "%";//이익률
				}
			}
			else//설정값이 없는 경우 =>  빈값으로 초기화
			{
				// With no row for that day, all three value labels are cleared, so values from an
				// earlier load do not stay on screen.
				if(indexDay == 0)
				{	
					basicSale01UserControlLabel.UserText = "";//매출
					basicPerson01UserControlLabel.UserText = "";//고객수
					basicProfit01UserControlLabel.UserText = "";//이익률
				}
				else if(indexDay == -1)
				{
					basicSale02UserControlLabel.UserText = "";//매출
					basicPerson02UserControlLabel.UserText = "";//고객수
					basicProfit02UserControlLabel.UserText = "";//이익률
				}
				else if(indexDay == -2)
				{
					basicSale03UserControlLabel.UserText = "";//매출
					basicPerson03UserControlLabel.UserText = "";//고객수
					basicProfit03UserControlLabel.UserText = "";//이익률
				}
			}
		}

		//[실적 bar값 설정]
		private void setBarValue(int indexDay)
		{
			// Sizes and labels one bar for the day at offset indexDay. Bar height is proportional
			// to that day's item02 relative to the largest item02 among all '01' rows.
			int maxAmtSale = 0;//매출bar설정
			System.Data.DataRow[] drArr = quickReportDataTable.Select("gubun = '01'");//주단위기본정보

			//매출bar설정
			for(int i = 0; i < drArr.Length; i++)
			{
				// ToInt is evaluated twice per row. The result is the largest item02 of any '01'
				// row, not only of the eight charted days, and it stays 0 when all are 0 or there
				// are no rows.
				maxAmtSale = (basicModul.ToInt(drArr[i]["item02"], 0) > maxAmtSale) ? basicModul.ToInt(drArr[i]["item02"], 0) : maxAmtSale;
			}

			//매출bar설정
			int barTotalHeight = 60;
			int barHeight = 0;
			int barTop = 0;
			int amtSale = 0;

			// When the maximum is 0, the bar keeps its previous height, position and text, and its
			// day caption is not updated either.
			if(maxAmtSale > 0)
			{
				// A day with no row leaves amtSale at 0, which gives height 0.
				drArr = quickReportDataTable.Select("gubun = '01' AND item01 = '" + todayDate.AddDays(indexDay).ToString("yyyyMMdd") + "'");//주단위bar값 설정
				if(drArr.Length > 0)
					amtSale = basicModul.ToInt(drArr[0]["item02"], 0);
		
				// The long cast keeps 60 * amtSale from overflowing int for amounts above about
				// 35.7 million. For example, 500000 against a maximum of 1000000 gives 60 * 500000
				// / 1000000 = 30.
				barHeight = basicModul.ToInt((int)((long)barTotalHeight * amtSale / maxAmtSale), 0);


				//2011.12.01 =>바 그래프 높이가 20미만일 경우 10으로 보정한다.
				if(barHeight <20 && amtSale > 0) barHeight = 10;

				// Heights from 1 to 19 with a nonzero amount are set to 10 by the line above. For
				// example, 100000 against 1000000 gives 6, which becomes 10; with height 10,
				// barTop is 60 - 10 = 50, so the bar's bottom stays aligned with the 60-pixel
				// baseline.
				barTop = barTotalHeight - barHeight;

				//2014.02.23 extended bar - 
				//2009.12.29 - 10억까지는 이 방식으로 실행 (.ToString().Length를 사용하여 금액을 표현)
				//2009.12.29 - 값이 너무 작을  경우에는 표시하지 않음
				int labelIndex = (amtSale.ToString().Length - (maxAmtSale.ToString().Length - 3));//문자열 맨뒤에 3자리단위 이유로 - 3
				// labelIndex is the amount's digit count minus (the maximum's digit count - 3).
				// For example, 523000 (6 digits) against 1250000 (7 digits) gives 6 - 4 = 2, and
				// the maximum itself always gets 3. A negative result is raised to 0 here.
				if(labelIndex < 0) labelIndex = 0;//적은 금액의 글자 표시처리

				// The eight offsets from -7 to 0 map in order to bar01 through bar08; the caption
				// shows the culture's abbreviated weekday of that day.
				if(indexDay == -7)
				{	
					bar01CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					// Moves the bar down by barTop and sets its height, so all bars share the same
					// bottom edge at bar01Top + 60.
					bar01UserControlLabel.Top = bar01Top + barTop;
					bar01UserControlLabel.Height = barHeight;
					bar01UserControlLabel.UserText =  basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -6)
				{	
					bar02CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					// All bars are positioned from bar01Top, so they share one baseline.
					bar02UserControlLabel.Top = bar01Top + barTop;
					bar02UserControlLabel.Height = barHeight;
					bar02UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -5)
				{	
					bar03CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar03UserControlLabel.Top = bar01Top + barTop;
					bar03UserControlLabel.Height = barHeight;
					bar03UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -4)
				{							
					bar04CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar04UserControlLabel.Top = bar01Top + barTop;
					bar04UserControlLabel.Height = barHeight;
					bar04UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -3)
				{	
					bar05CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar05UserControlLabel.Top = bar01Top + barTop;
					bar05UserControlLabel.Height = barHeight;
					bar05UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -2)
				{	
					bar06CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar06UserControlLabel.Top = bar01Top + barTop;
					bar06UserControlLabel.Height = barHeight;
					bar06UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == -1)
				{	
					bar07CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar07UserControlLabel.Top = bar01Top + barTop;
					bar07UserControlLabel.Height = barHeight;
					bar07UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
				else if(indexDay == 0)
				{	
					bar08CapUserControlLabel.UserText = todayDate.AddDays(indexDay).ToString("ddd");
					bar08UserControlLabel.Top = bar01Top + barTop;
					bar08UserControlLabel.Height = barHeight;
					bar08UserControlLabel.UserText = basicModul.ToSubstring(amtSale.ToString(),0, labelIndex);
				}
			}
		}

		/// <summary>
		/// The image at the top right acts as the close button, since the form has no border or
		/// control box.
		/// </summary>
		private void closePictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Switching to the first tab gives focus to the top-list grid. The other tabs focus their
		/// own tab page.
		/// </summary>
		private void quickReportTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(quickReportTabControl.SelectedIndex == 0)//2009.10.12
				rankSaleDataGrid.Focus();
			else if(quickReportTabControl.SelectedIndex == 1)//2009.10.12
				detailTabPage.Focus();
			else if(quickReportTabControl.SelectedIndex == 2)
				detail01TabPage.Focus();
			else if(quickReportTabControl.SelectedIndex == 3)//2009.10.12
				detail02TabPage.Focus();
		}

        /// <summary>
        /// Opens the transfer dialog and reloads the report when it closes; the button is hidden on
        /// network "2".
        /// </summary>
        private void transButton_Click(object sender, EventArgs e)
        {
            transDataFormShow();
        }

        private void transDataFormShow()
        {
            // The wait cursor is not reset here; setReport does not change the cursor either.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Lets the message loop process pending messages so that the wait cursor is drawn
            // before the dialog is built.
            Application.DoEvents();//바쁘다 메시지를 나타나게 하기 위함

            TransDataForm transDataForm = new TransDataForm();

            // ShowDialog blocks until TransDataForm closes. setReport then reloads the whole
            // report and refills the four tables; the column headers built in Load stay as they
            // are.
            transDataForm.ShowDialog();

            //전송된 후 다시 화면을 보여 줌
            setReport();
        }
	}
}
