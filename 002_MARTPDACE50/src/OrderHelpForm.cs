/*
 * Shows the current store's purchase order headers in a grid so the user can choose one, returning
 * it through public fields. On load the headers come from the local file database when
 * StaticClass.network is "0" or "1", or from an online query when it is "2". They are then
 * filtered, sorted and copied into the grid's own table. The row matching the date and number
 * passed to the constructor is preselected. Enter, the save image or a double click copy the
 * current row into YmdOrder, NoOrder, CdTrdpl, NmTrdpl and AmtOrder and close. Backspace or cancel
 * close and leave those fields unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
	public class OrderHelpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private BasicModul basicModul = new BasicModul();
		private OnlineDB onlineDB = new OnlineDB();
		public string YmdOrder = "";
		public string NoOrder = "";
		public string CdTrdpl = "";
		public string NmTrdpl = "";
		/// <summary>
		/// Stays -1 when the form closes without a confirmed row.
		/// </summary>
		public int AmtOrder = -1;
		private System.Data.DataTable orderHDataTable = null;
		private System.Windows.Forms.PictureBox savePictureBox;
		private System.Windows.Forms.ImageList treeImageList;
		private System.Windows.Forms.DataGrid listDataGrid;
		System.Data.DataTable listDataTable = new System.Data.DataTable("listDataTable");
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		/// <summary>
		/// Base header of the supplier column; the load step appends the row count to it.
		/// </summary>
		private string orgHeaderText = "거래처";
		private string defaultYmdOrder = "";
		private string defaultNoOrder = "";
		
private System.ComponentModel.IContainer components = null;

		public OrderHelpForm(string ymdOrderArg, string noOrderArg)
		{
			InitializeComponent();
			defaultYmdOrder = ymdOrderArg;
			defaultNoOrder = noOrderArg;
		}

		void OrderHelpForm_Load(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();
			this.Refresh();
			
			// The table is replaced before SetupTableStyles, which binds this instance as the
			// grid's data source and takes its name for the style mapping.
			listDataTable = new DataTableClass().SlOrderHTable();

			// DataGrid 폰트 설정
			listDataGrid.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular);
			listDataGrid.RowHeadersVisible = false;
			listDataGrid.BackColor = System.Drawing.Color.White;
			listDataGrid.ForeColor = System.Drawing.Color.Black;
			listDataGrid.HeaderBackColor = System.Drawing.Color.LightGoldenrodYellow;
			listDataGrid.HeaderForeColor = System.Drawing.Color.DarkBlue;

			SetupTableStyles();

			if (StaticClass.network == "0" || StaticClass.network == "1")
			{
				FileDB_SL_ORDER_H_DataSet sl_order_hDataSet = new FileDB_SL_ORDER_H_DataSet();
				// Any return code other than "0000" shows the error and closes the form before the
				// grid is filled.
				if (sl_order_hDataSet.returnCode != "0000")
				{
					basicModul.MsgBox("자료 검색 실패!\n\n" + sl_order_hDataSet.errorMessage);
					this.Close();
					return;
				}
				orderHDataTable = sl_order_hDataSet.dataSet.Tables["listDataTable"];
			}
			else if (StaticClass.network == "2")
			{
				// Online query with empty arguments; after a "0000" return the rows are read from
				// onlineDB.dataTable.
				string returnValue = onlineDB.SlOrderH("",""); 
				if (returnValue != "0000")
				{
					basicModul.MsgBox(returnValue);
					this.Close();
					return;
				}
				orderHDataTable = onlineDB.dataTable;
			}
			
			// Stays 0 when no row matches the defaults, so the first row is selected.
			int row_ctr = 0;

			// Only the current store's orders are listed, newest order date first and suppliers in
			// ascending name order within a date.
			DataRow[] orderH = orderHDataTable.Select("cdStore = '" + StaticClass.cdStore + "'", "ymdOrder DESC, nmTrdpl ASC");
			
			for (int i = 0; i < orderH.Length; i++)
			{
				DataRow row = listDataTable.NewRow();
				row["cdStore"] = orderH[i]["cdStore"].ToString();
				row["ymdOrder"] = orderH[i]["ymdOrder"].ToString();
				row["noOrder"] = orderH[i]["noOrder"].ToString();
				row["cdTrdpl"] = orderH[i]["cdTrdpl"].ToString();
				row["nmTrdpl"] = orderH[i]["nmTrdpl"].ToString();
				// The amount is stored as an int so the grid's numeric format applies to it.
				row["amtOrder"] = basicModul.ToInt(orderH[i]["amtOrder"]);
				listDataTable.Rows.Add(row);

				// If several rows match the defaults, the last one wins.
				if (row["ymdOrder"].ToString() == defaultYmdOrder && row["noOrder"].ToString() == defaultNoOrder)
					row_ctr = i;
			}

			// An empty list skips selection, leaving the grid with no current row.
			if (orderH.Length > 0)
			{
				listDataGrid.CurrentRowIndex = row_ctr;
				listDataGrid.Select(row_ctr);
			}

			int cntTr = listDataTable.Rows.Count;
			
			// The supplier header becomes the base text plus the row count passed through ToComma.
			listDataGrid.TableStyles[0].GridColumnStyles["nmTrdpl"].HeaderText = orgHeaderText + " " + basicModul.ToComma(cntTr);
			
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Builds four read-only text columns whose MappingName values must match column names in
		/// listDataTable, then binds the table. The style's MappingName must equal the table name
		/// or the grid does not use the style.
		/// </summary>
		private void SetupTableStyles()
		{
			System.Drawing.Color alternatingBackColor = System.Drawing.Color.WhiteSmoke;

			DataGridCustomColumns.DataGridCustomTextBoxColumn dataGridTextBoxColumnYmdOrder = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			dataGridTextBoxColumnYmdOrder.Owner = listDataGrid;
			// Shows the stored date digits as a 4-2-2 pattern joined by dashes.
			dataGridTextBoxColumnYmdOrder.Format = "####-##-##";
			dataGridTextBoxColumnYmdOrder.FormatInfo = null;
			dataGridTextBoxColumnYmdOrder.HeaderText = "발주일자";
			dataGridTextBoxColumnYmdOrder.MappingName = "ymdOrder";
			dataGridTextBoxColumnYmdOrder.NullText = "";
			dataGridTextBoxColumnYmdOrder.Width = 60;
			dataGridTextBoxColumnYmdOrder.Alignment = HorizontalAlignment.Center;
			dataGridTextBoxColumnYmdOrder.AlternatingBackColor = alternatingBackColor;
			dataGridTextBoxColumnYmdOrder.ReadOnly = true;
			dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumnYmdOrder);

			DataGridCustomColumns.DataGridCustomTextBoxColumn dataGridTextBoxColumnNoOrder = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			dataGridTextBoxColumnNoOrder.Owner = listDataGrid;
			dataGridTextBoxColumnNoOrder.HeaderText = "번호";
			dataGridTextBoxColumnNoOrder.MappingName = "noOrder";
			dataGridTextBoxColumnNoOrder.NullText = "0";
			dataGridTextBoxColumnNoOrder.Width = 34;
			dataGridTextBoxColumnNoOrder.Alignment = HorizontalAlignment.Center;
			dataGridTextBoxColumnNoOrder.AlternatingBackColor = alternatingBackColor;
			dataGridTextBoxColumnNoOrder.ReadOnly = true;
			dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumnNoOrder);

			DataGridCustomColumns.DataGridCustomTextBoxColumn dataGridTextBoxColumnNmTrdpl = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			dataGridTextBoxColumnNmTrdpl.Owner = listDataGrid;
			dataGridTextBoxColumnNmTrdpl.HeaderText = orgHeaderText;
			dataGridTextBoxColumnNmTrdpl.MappingName = "nmTrdpl";
			dataGridTextBoxColumnNmTrdpl.NullText = "0";
			dataGridTextBoxColumnNmTrdpl.Width = 100;
			dataGridTextBoxColumnNmTrdpl.Alignment = HorizontalAlignment.Left;
			dataGridTextBoxColumnNmTrdpl.AlternatingBackColor = alternatingBackColor;
			dataGridTextBoxColumnNmTrdpl.ReadOnly = true;
			dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumnNmTrdpl);

			DataGridCustomColumns.DataGridCustomTextBoxColumn dataGridTextBoxColumnDetailCnt = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			dataGridTextBoxColumnDetailCnt.Owner = listDataGrid;
			// Thousands separators for the amount, e.g. 1234567 shows as 1,234,567.
			dataGridTextBoxColumnDetailCnt.Format = "###,##0";
			dataGridTextBoxColumnDetailCnt.HeaderText = "발주금액";
			dataGridTextBoxColumnDetailCnt.MappingName = "amtOrder";
			dataGridTextBoxColumnDetailCnt.NullText = "0";
			dataGridTextBoxColumnDetailCnt.Width = 60;
			dataGridTextBoxColumnDetailCnt.Alignment = HorizontalAlignment.Right;
			dataGridTextBoxColumnDetailCnt.AlternatingBackColor = alternatingBackColor;
			dataGridTextBoxColumnDetailCnt.ReadOnly = true;
			dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumnDetailCnt);

			dataGridTableStyle1.MappingName = listDataTable.TableName;
			listDataGrid.DataSource = listDataTable;
		}

		private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Re-selecting the current row after any cell move keeps the whole row highlighted as
			// the cursor moves.
			listDataGrid.Focus();
			listDataGrid.Select(listDataGrid.CurrentRowIndex);
		}

		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OrderHelpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				okOrder();
			}
			else if(e.KeyCode == Keys.Back)
			{
				this.Close();
			}
		}

		private void savePictureBox_Click(object sender, System.EventArgs e)
		{
			okOrder();
		}

		private void listDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			okOrder();
		}

		private void okOrder()
		{
			// CurrentRowIndex is -1 when the grid has no rows, which is reported instead of
			// reading the table.
			int RowSel = listDataGrid.CurrentRowIndex;
			if (RowSel < 0)
			{
				System.Windows.Forms.MessageBox.Show("선택된 거래처가 없습니다.");
				listDataGrid.Focus();
				return;
			}
			YmdOrder = listDataTable.Rows[RowSel]["ymdOrder"].ToString();
			NoOrder = listDataTable.Rows[RowSel]["noOrder"].ToString();
			CdTrdpl = listDataTable.Rows[RowSel]["cdTrdpl"].ToString();
			NmTrdpl = listDataTable.Rows[RowSel]["nmTrdpl"].ToString();
			AmtOrder = basicModul.ToInt(listDataTable.Rows[RowSel]["amtOrder"], 0);
			this.Close();
		}

protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		if (components != null) 
		{
			components.Dispose();
		}
	}
	base.Dispose( disposing );
}

#region Windows Form Designer generated code
/// <summary>
/// Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderHelpForm));
this.cancelPictureBox = new System.Windows.Forms.PictureBox();
this.treeImageList = new System.Windows.Forms.ImageList();
this.savePictureBox = new System.Windows.Forms.PictureBox();
this.listDataGrid = new System.Windows.Forms.DataGrid();
this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
this.SuspendLayout();
// 
// cancelPictureBox
// 
this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
this.cancelPictureBox.Location = new System.Drawing.Point(123, 183);
this.cancelPictureBox.Name = "cancelPictureBox";
this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
// 
// treeImageList
// 
this.treeImageList.Images.Clear();
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
this.treeImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
// 
// savePictureBox
// 
this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
this.savePictureBox.Location = new System.Drawing.Point(13, 183);
this.savePictureBox.Name = "savePictureBox";
this.savePictureBox.Size = new System.Drawing.Size(92, 41);
this.savePictureBox.Click += new System.EventHandler(this.savePictureBox_Click);
// 
// listDataGrid
// 
this.listDataGrid.BackColor = System.Drawing.Color.White;
this.listDataGrid.BackgroundColor = System.Drawing.Color.White;
this.listDataGrid.Location = new System.Drawing.Point(3, 5);
this.listDataGrid.Name = "listDataGrid";
this.listDataGrid.RowHeadersVisible = false;
this.listDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
this.listDataGrid.Size = new System.Drawing.Size(222, 174);
this.listDataGrid.TabIndex = 53;
this.listDataGrid.TableStyles.Add(this.dataGridTableStyle1);
this.listDataGrid.DoubleClick += new System.EventHandler(this.listDataGrid_DoubleClick);
this.listDataGrid.CurrentCellChanged += new System.EventHandler(this.listDataGrid_CurrentCellChanged);
// 
// OrderHelpForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
this.ClientSize = new System.Drawing.Size(228, 232);
this.Controls.Add(this.listDataGrid);
this.Controls.Add(this.cancelPictureBox);
this.Controls.Add(this.savePictureBox);
this.KeyPreview = true;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "OrderHelpForm";
this.Text = "발주서";
this.TopMost = true;
this.Load += new System.EventHandler(this.OrderHelpForm_Load);
this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderHelpForm_KeyDown);
this.ResumeLayout(false);
}
#endregion
	}
}
