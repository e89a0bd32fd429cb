/*
 * A pop-up picker for finding a member among the rows of the DataTable passed to the constructor
 * and handing the chosen member back through public fields. On load it creates an empty result
 * table and binds the grid to it through custom column styles. A search runs from the Enter key,
 * the search image or the on-screen Ent key. It filters the source table by the current store and
 * by a substring match on several columns, then copies the hits into the result table the grid
 * shows. The consonant buttons append characters to the search box, and backspace and Enter keys
 * are synthesized into it. Confirming copies the current grid row into CdMember, NmMember and
 * DsClass and closes the form; cancelling closes without touching them, so callers see empty
 * strings.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System;
using System.Data;
using System.Text;

using Microsoft.WindowsCE.Forms;

namespace MART_PDA_CE50
{
	public class MemberHelpForm : System.Windows.Forms.Form
	{
		BasicModul basicModul = new BasicModul();
		/// <summary>
		/// Source rows for every search; the constructor replaces this initial empty table with the
		/// caller's table, and search only reads from it.
		/// </summary>
		private DataTable dataTable = new DataTable();
        /// <summary>
        /// Result table shown in the grid; Load replaces it with the table from MsMemberTable,
        /// search refills it, and okParse indexes it with the grid's current row index.
        /// </summary>
        private DataTable listDataTable = new DataTable("listDataTable");

		/// <summary>
		/// Results read by the caller after the form closes; they stay empty unless OK is pressed
		/// with a row selected.
		/// </summary>
		public string CdMember = "";
		public string NmMember = "";
		public string DsClass = "";

		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.PictureBox cancelPictureBox;
		private System.Windows.Forms.PictureBox okPictureBox;
		private System.Windows.Forms.DataGrid listDataGrid;
		private System.Windows.Forms.TextBox keyTextBox;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
		private System.Windows.Forms.PictureBox sipPictureBox;
		private System.Windows.Forms.PictureBox searchPictureBox;
		/// <summary>
		/// Base header of the code column; each search rewrites the header as this text, a space
		/// and the formatted match count.
		/// </summary>
		private string orgHeaderText = "코드";
		private DataGridCustomColumns.UserControlButton name01UserControlButton;
		private DataGridCustomColumns.UserControlButton name02UserControlButton;
		private DataGridCustomColumns.UserControlButton name03UserControlButton;
		private DataGridCustomColumns.UserControlButton name04UserControlButton;
		private DataGridCustomColumns.UserControlButton name05UserControlButton;
		private DataGridCustomColumns.UserControlButton name06UserControlButton;
		private DataGridCustomColumns.UserControlButton name07UserControlButton;
		private DataGridCustomColumns.UserControlButton nameEntUserControlButton;
		private DataGridCustomColumns.UserControlButton name14UserControlButton;
		private DataGridCustomColumns.UserControlButton name13UserControlButton;
		private DataGridCustomColumns.UserControlButton name12UserControlButton;
		private DataGridCustomColumns.UserControlButton name11UserControlButton;
		private DataGridCustomColumns.UserControlButton name10UserControlButton;
		private DataGridCustomColumns.UserControlButton name09UserControlButton;
		private DataGridCustomColumns.UserControlButton name08UserControlButton;
		private DataGridCustomColumns.UserControlButton nameBackUserControlButton;
		private System.Windows.Forms.PictureBox sipSignaturePictureBox;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Keeps the caller's table reference for searching; the grid is never bound to it
		/// directly.
		/// </summary>
		public MemberHelpForm(DataTable trdplDataTable)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			this.dataTable = trdplDataTable;
		}

		private void MemberHelpForm_Load(object sender, System.EventArgs e)
		{
			// Must run before SetupTableStyles, which maps the grid style to this table's
			// TableName and binds the grid to it.
			this.listDataTable = new DataTableClass().MsMemberTable();
			
			this.listDataGrid.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular);
			this.listDataGrid.RowHeadersVisible = false;
			this.listDataGrid.BackColor = System.Drawing.Color.White;
			this.listDataGrid.ForeColor = System.Drawing.Color.Black;
			this.listDataGrid.HeaderBackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.listDataGrid.HeaderForeColor = System.Drawing.Color.DarkBlue;

			this.SetupTableStyles();

			this.keyTextBox.Focus();
			this.keyTextBox.SelectAll();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			System.Windows.Forms.Application.DoEvents();
			this.Refresh();
		}

		/// <summary>
		/// Adds five read-only columns mapped by column name to the result table, shown in the
		/// order added. The dsClass column is filled by search and read by okParse but gets no
		/// style, so it is never displayed.
		/// </summary>
		private void SetupTableStyles()
		{
			Color gridAlternatingBackColor = Color.WhiteSmoke;

						
			DataGridCustomColumns.DataGridCustomTextBoxColumn TextBoxColumn4 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			TextBoxColumn4.Owner = this.listDataGrid;
			TextBoxColumn4.FormatInfo = null;
			TextBoxColumn4.HeaderText = this.orgHeaderText;
			TextBoxColumn4.MappingName = "cdMember";
			TextBoxColumn4.Width = 67;
			TextBoxColumn4.Alignment = HorizontalAlignment.Center;
			TextBoxColumn4.AlternatingBackColor = gridAlternatingBackColor;
			TextBoxColumn4.ReadOnly = true;
			this.dataGridTableStyle1.GridColumnStyles.Add(TextBoxColumn4);

			DataGridCustomColumns.DataGridCustomTextBoxColumn TextBoxColumn5 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			TextBoxColumn5.Owner = this.listDataGrid;
			TextBoxColumn5.HeaderText = "이  름";
			TextBoxColumn5.MappingName = "nmMember";
			TextBoxColumn5.NullText = "0";
			TextBoxColumn5.Width = 95;
			TextBoxColumn5.Alignment = HorizontalAlignment.Left;
			TextBoxColumn5.AlternatingBackColor = gridAlternatingBackColor;
			TextBoxColumn5.ReadOnly = true;
			this.dataGridTableStyle1.GridColumnStyles.Add(TextBoxColumn5);

			DataGridCustomColumns.DataGridCustomTextBoxColumn TextBoxColumn6 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			TextBoxColumn6.Owner = this.listDataGrid;
			TextBoxColumn6.HeaderText = "연락처";
			TextBoxColumn6.MappingName = "tel";
			TextBoxColumn6.NullText = "0";
			TextBoxColumn6.Width = 80;
			TextBoxColumn6.Alignment = HorizontalAlignment.Left;
			TextBoxColumn6.AlternatingBackColor = gridAlternatingBackColor;
			TextBoxColumn6.ReadOnly = true;
			this.dataGridTableStyle1.GridColumnStyles.Add(TextBoxColumn6);
			
			DataGridCustomColumns.DataGridCustomTextBoxColumn TextBoxColumn1 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			TextBoxColumn1.Owner = this.listDataGrid;
			TextBoxColumn1.HeaderText = "구분";
			TextBoxColumn1.MappingName = "nmClass";
			TextBoxColumn1.NullText = "0";
			TextBoxColumn1.Width = 60;
			TextBoxColumn1.Alignment = HorizontalAlignment.Left;
			TextBoxColumn1.AlternatingBackColor = gridAlternatingBackColor;
			TextBoxColumn1.ReadOnly = true;
			this.dataGridTableStyle1.GridColumnStyles.Add(TextBoxColumn1);

			DataGridCustomColumns.DataGridCustomTextBoxColumn TextBoxColumn3 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
			TextBoxColumn3.Owner = this.listDataGrid;
			TextBoxColumn3.HeaderText = "회원등급";
			TextBoxColumn3.MappingName = "dsMemberName";
			TextBoxColumn3.NullText = "0";
			TextBoxColumn3.Width = 80;
			TextBoxColumn3.Alignment = HorizontalAlignment.Left;
			TextBoxColumn3.AlternatingBackColor = gridAlternatingBackColor;
			TextBoxColumn3.ReadOnly = true;
			this.dataGridTableStyle1.GridColumnStyles.Add(TextBoxColumn3);

			// The style applies only when its MappingName equals the bound table's TableName, so
			// these two lines must stay in step.
			this.dataGridTableStyle1.MappingName = this.listDataTable.TableName;
			this.listDataGrid.DataSource = this.listDataTable;
		}

		private void cancelPictureBox_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Selecting the whole current row keeps the highlight on the record okParse will return,
		/// whichever cell was tapped.
		/// </summary>
		private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.listDataGrid.Focus();
			this.listDataGrid.Select(this.listDataGrid.CurrentRowIndex);
		}

		private void sipPictureBox_Click(object sender, System.EventArgs e)
		{
			// The two SIP images sit at the same location; exactly one is visible, showing whether
			// the next tap opens or closes the input panel.
			this.basicModul.ShowSip(this.inputPanel , 1);
			
			this.sipPictureBox.Visible = false;
			this.sipSignaturePictureBox.Visible = true;

			this.keyTextBox.Focus();
			this.keyTextBox.SelectAll();
		}


		private void sipSignaturePictureBox_Click(object sender, System.EventArgs e)
		{
			this.basicModul.ShowSip(this.inputPanel , 0);

			this.sipPictureBox.Visible = true;
			this.sipSignaturePictureBox.Visible = false;

			this.keyTextBox.Focus();
			this.keyTextBox.SelectAll();
		}

		private void searchPictureBox_Click(object sender, System.EventArgs e)
		{
			this.search();
		}

		private void keyTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)	this.search();
		}

		/// <summary>
		/// Prepares text for a LIKE pattern in DataTable.Select: the wildcards and brackets are
		/// wrapped in brackets so they match literally, and a single quote is doubled so the
		/// literal stays closed. Example: a*b'c becomes a[*]b''c.
		/// </summary>
		private string escapeLike(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value)
			{
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'') sb.Append("''");
				else sb.Append(ch);
			}
			return sb.ToString();
		}

		private void search()
		{
			string key = this.keyTextBox.Text;

			// Keys of zero or one character are rejected before any filtering, so a two-character
			// key is the shortest that searches.
			if (key.Length <= 1)
			{
				this.basicModul.MsgBox("검색어는 2글자 이상 입력하세요.");return;
			}

			// DoEvents and Refresh let the wait cursor paint before the Select call blocks the UI
			// thread.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			System.Windows.Forms.Application.DoEvents();
			this.Refresh();

			try 
			{
				string likeKey = this.escapeLike(key);

				// Matches rows of the current store where any of five columns contains the key
				// anywhere, sorted by nmMember ascending. The escaped key goes into every clause.
				DataRow[] dr = this.dataTable.Select
					("cdStore = '" + MART_PDA_CE50.StaticClass.cdStore + "' AND (nmChosung LIKE '%" + likeKey + 
					"%' OR nmMember LIKE '%" + likeKey + 
					"%' OR tel LIKE '%" + likeKey + 
					"%' OR cdMember LIKE '%" + likeKey + 
					"%' OR noCard LIKE '%" + likeKey + "%')", "nmMember ASC");

				// Clearing first means each search replaces the previous list instead of appending
				// to it.
				this.listDataTable.Rows.Clear();

				for (int i = 0; i < dr.Length; i++)
				{
					DataRow ndr = this.listDataTable.NewRow();
					// Each value is copied as a string, so DBNull source values arrive as empty
					// strings.
					ndr["cdMember"] = dr[i]["cdMember"].ToString();
					ndr["nmMember"] = dr[i]["nmMember"].ToString();
					ndr["tel"] = dr[i]["tel"].ToString();
					ndr["nmClass"] = dr[i]["nmClass"].ToString();
					ndr["dsMemberName"] = dr[i]["dsMemberName"].ToString();
					ndr["dsClass"] = dr[i]["dsClass"].ToString();
					this.listDataTable.Rows.Add(ndr);
				}

				//줄수
				int dataCount = dr.Length;
				// The column style is looked up by its mapping name, cdMember.
				this.listDataGrid.TableStyles[0].GridColumnStyles["cdMember"].HeaderText = this.orgHeaderText + " " + this.basicModul.ToComma(dataCount);

				// With hits, the first row becomes current, so okParse can return it without a
				// tap.
				if(dataCount > 0)	this.listDataGrid.CurrentRowIndex = 0;
			}
			catch
			{
				
			}
			finally
			{
				// Any exception in the try block is discarded; this still restores the cursor, and
				// the list keeps whatever rows were added before the failure.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.Application.DoEvents();
				this.Refresh();
			}

			// Disabling the input panel hides the soft keyboard so the results grid is not
			// covered.
			this.inputPanel.Enabled = false;
			this.listDataGrid.Focus();
			
			// CurrentRowIndex is -1 when the grid has no rows, so selection is skipped then.
			if (this.listDataGrid.CurrentRowIndex >= 0) 	this.listDataGrid.Select (this.listDataGrid.CurrentRowIndex) ;
		}

		/// <summary>
		/// Appends one character and moves the caret to the end. Once the box holds MaxLength
		/// characters (8 in the designer settings), further presses are ignored.
		/// </summary>
		private void inputChosung(string chosung)
		{
			if (this.keyTextBox.TextLength < this.keyTextBox.MaxLength)
			{
				this.keyTextBox.Text = this.keyTextBox.Text + chosung;

				if (!this.keyTextBox.Focused) this.keyTextBox.Focus();
				this.keyTextBox.Select(this.keyTextBox.TextLength ,0);
			}
		}

		private void name01UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㄱ");
		}

		private void name02UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㄴ");
		}

		private void name03UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㄷ");
		}

		private void name04UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㄹ");
		}

		private void name05UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅁ");
		}

		private void name06UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅂ");
		}

		private void name07UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅅ");
		}

		private void name08UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅇ");
		}

		private void name09UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅈ");
		}

		private void name10UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅊ");
		}

		private void name11UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅋ");
		}

		private void name12UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅌ");
		}

		private void name13UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅍ");
		}

		private void name14UserControlButton_Click(object sender, System.EventArgs e)
		{
			this.inputChosung("ㅎ");
		}

		private void nameBackUserControlButton_Click(object sender, System.EventArgs e)
		{
			// The synthesized key goes to the focused control, so the text box gets focus and a
			// caret at the end first; backspace then deletes the last character.
			if (!this.keyTextBox.Focused )
			{
				this.keyTextBox.Focus();
				this.keyTextBox.Select(this.keyTextBox.TextLength ,0);
			}

			this.basicModul.SendKey(Keys.Back);
		}

		private void nameEntUserControlButton_Click(object sender, System.EventArgs e)
		{
			if (!this.keyTextBox.Focused )
			{
				this.keyTextBox.Focus();
				this.keyTextBox.Select(this.keyTextBox.TextLength ,0);
			}

			// The synthesized Enter reaches keyTextBox_KeyDown, which starts a search just as the
			// physical key would.
			this.basicModul.SendKey(Keys.Enter);
		}

		private void okPictureBox_Click(object sender, System.EventArgs e)
		{
			this.okParse();	
		}
		
		private void listDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Reads the grid's current row index and uses it directly as the row index into the result
		/// table.
		/// </summary>
		private void okParse()
		{
			int idx = this.listDataGrid.CurrentRowIndex ;

			// An index of -1 means nothing is current; the form stays open with the grid focused.
			if (idx < 0)
			{
				MessageBox.Show("선택된 거래처가 없습니다.");
				this.listDataGrid.Focus();
				return;
			}

			this.CdMember = this.listDataTable.Rows[idx]["cdMember"].ToString();
			this.NmMember = this.listDataTable.Rows[idx]["nmMember"].ToString();
			this.DsClass = this.listDataTable.Rows[idx]["dsClass"].ToString();

			// Closing after the three fields are set lets the caller read them once the dialog
			// returns.
			this.Close();
		}

		#region Windows Form 디자이너에서 생성한 코드 
		/// <summary>
		/// Releases designer-created components when disposing, then lets the base form clean up.
		/// </summary>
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

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberHelpForm));
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass5 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass6 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass7 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass8 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass9 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass10 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass11 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass12 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass13 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass14 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass15 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass16 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass17 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass18 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass19 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			DataGridCustomColumns.UserControlButton.MultiTextClass multiTextClass20 = new DataGridCustomColumns.UserControlButton.MultiTextClass();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.cancelPictureBox = new System.Windows.Forms.PictureBox();
			this.okPictureBox = new System.Windows.Forms.PictureBox();
			this.listDataGrid = new System.Windows.Forms.DataGrid();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
			this.sipPictureBox = new System.Windows.Forms.PictureBox();
			this.searchPictureBox = new System.Windows.Forms.PictureBox();
			this.name01UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name02UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name03UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name04UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name05UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name06UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name07UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.nameEntUserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name14UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name13UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name12UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name11UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name10UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name09UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.name08UserControlButton = new DataGridCustomColumns.UserControlButton();
			this.nameBackUserControlButton = new DataGridCustomColumns.UserControlButton();
			this.sipSignaturePictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// cancelPictureBox
			// 
			this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
			this.cancelPictureBox.Location = new System.Drawing.Point(123, 219);
			this.cancelPictureBox.Name = "cancelPictureBox";
			this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
			this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
			// 
			// okPictureBox
			// 
			this.okPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("okPictureBox.Image")));
			this.okPictureBox.Location = new System.Drawing.Point(13, 219);
			this.okPictureBox.Name = "okPictureBox";
			this.okPictureBox.Size = new System.Drawing.Size(92, 41);
			this.okPictureBox.Click += new System.EventHandler(this.okPictureBox_Click);
			// 
			// listDataGrid
			// 
			this.listDataGrid.BackColor = System.Drawing.Color.White;
			this.listDataGrid.BackgroundColor = System.Drawing.Color.White;
			this.listDataGrid.Location = new System.Drawing.Point(3, 82);
			this.listDataGrid.Name = "listDataGrid";
			this.listDataGrid.RowHeadersVisible = false;
			this.listDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
			this.listDataGrid.Size = new System.Drawing.Size(222, 136);
			this.listDataGrid.TabIndex = 52;
			this.listDataGrid.TableStyles.Add(this.dataGridTableStyle1);
			this.listDataGrid.DoubleClick += new System.EventHandler(this.listDataGrid_DoubleClick);
			this.listDataGrid.CurrentCellChanged += new System.EventHandler(this.listDataGrid_CurrentCellChanged);
			// 
			// keyTextBox
			// 
			this.keyTextBox.Location = new System.Drawing.Point(54, 2);
			this.keyTextBox.MaxLength = 8;
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(120, 23);
			this.keyTextBox.TabIndex = 53;
			this.keyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyTextBox_KeyDown);
			// 
			// sipPictureBox
			// 
			this.sipPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("sipPictureBox.Image")));
			this.sipPictureBox.Location = new System.Drawing.Point(3, 2);
			this.sipPictureBox.Name = "sipPictureBox";
			this.sipPictureBox.Size = new System.Drawing.Size(48, 23);
			this.sipPictureBox.Click += new System.EventHandler(this.sipPictureBox_Click);
			// 
			// searchPictureBox
			// 
			this.searchPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("searchPictureBox.Image")));
			this.searchPictureBox.Location = new System.Drawing.Point(177, 2);
			this.searchPictureBox.Name = "searchPictureBox";
			this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
			this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);
			// 
			// name01UserControlButton
			// 
			this.name01UserControlButton.AutoCarriageReturn = false;
			this.name01UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name01UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name01UserControlButton.BorderLine = false;
			this.name01UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name01UserControlButton.Image = null;
			this.name01UserControlButton.Index = 0;
			this.name01UserControlButton.Location = new System.Drawing.Point(3, 26);
			multiTextClass5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass5.Text = "ㄱ";
			multiTextClass5.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass5.TextColor = System.Drawing.Color.Black;
			this.name01UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass5};
			this.name01UserControlButton.Name = "name01UserControlButton";
			this.name01UserControlButton.PressColor = System.Drawing.Color.White;
			this.name01UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name01UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name01UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name01UserControlButton.TabIndex = 73;
			this.name01UserControlButton.Tag = "";
			this.name01UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name01UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name01UserControlButton.TopColorHeight = 0;
			this.name01UserControlButton.Click += new System.EventHandler(this.name01UserControlButton_Click);
			// 
			// name02UserControlButton
			// 
			this.name02UserControlButton.AutoCarriageReturn = false;
			this.name02UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name02UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name02UserControlButton.BorderLine = false;
			this.name02UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name02UserControlButton.Image = null;
			this.name02UserControlButton.Index = 0;
			this.name02UserControlButton.Location = new System.Drawing.Point(31, 26);
			multiTextClass6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass6.Text = "ㄴ";
			multiTextClass6.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass6.TextColor = System.Drawing.Color.Black;
			this.name02UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass6};
			this.name02UserControlButton.Name = "name02UserControlButton";
			this.name02UserControlButton.PressColor = System.Drawing.Color.White;
			this.name02UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name02UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name02UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name02UserControlButton.TabIndex = 74;
			this.name02UserControlButton.Tag = "";
			this.name02UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name02UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name02UserControlButton.TopColorHeight = 0;
			this.name02UserControlButton.Click += new System.EventHandler(this.name02UserControlButton_Click);
			// 
			// name03UserControlButton
			// 
			this.name03UserControlButton.AutoCarriageReturn = false;
			this.name03UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name03UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name03UserControlButton.BorderLine = false;
			this.name03UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name03UserControlButton.Image = null;
			this.name03UserControlButton.Index = 0;
			this.name03UserControlButton.Location = new System.Drawing.Point(59, 26);
			multiTextClass7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass7.Text = "ㄷ";
			multiTextClass7.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass7.TextColor = System.Drawing.Color.Black;
			this.name03UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass7};
			this.name03UserControlButton.Name = "name03UserControlButton";
			this.name03UserControlButton.PressColor = System.Drawing.Color.White;
			this.name03UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name03UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name03UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name03UserControlButton.TabIndex = 75;
			this.name03UserControlButton.Tag = "";
			this.name03UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name03UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name03UserControlButton.TopColorHeight = 0;
			this.name03UserControlButton.Click += new System.EventHandler(this.name03UserControlButton_Click);
			// 
			// name04UserControlButton
			// 
			this.name04UserControlButton.AutoCarriageReturn = false;
			this.name04UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name04UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name04UserControlButton.BorderLine = false;
			this.name04UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name04UserControlButton.Image = null;
			this.name04UserControlButton.Index = 0;
			this.name04UserControlButton.Location = new System.Drawing.Point(87, 26);
			multiTextClass8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass8.Text = "ㄹ";
			multiTextClass8.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass8.TextColor = System.Drawing.Color.Black;
			this.name04UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass8};
			this.name04UserControlButton.Name = "name04UserControlButton";
			this.name04UserControlButton.PressColor = System.Drawing.Color.White;
			this.name04UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name04UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name04UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name04UserControlButton.TabIndex = 76;
			this.name04UserControlButton.Tag = "";
			this.name04UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name04UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name04UserControlButton.TopColorHeight = 0;
			this.name04UserControlButton.Click += new System.EventHandler(this.name04UserControlButton_Click);
			// 
			// name05UserControlButton
			// 
			this.name05UserControlButton.AutoCarriageReturn = false;
			this.name05UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name05UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name05UserControlButton.BorderLine = false;
			this.name05UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name05UserControlButton.Image = null;
			this.name05UserControlButton.Index = 0;
			this.name05UserControlButton.Location = new System.Drawing.Point(115, 26);
			multiTextClass9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass9.Text = "ㅁ";
			multiTextClass9.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass9.TextColor = System.Drawing.Color.Black;
			this.name05UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass9};
			this.name05UserControlButton.Name = "name05UserControlButton";
			this.name05UserControlButton.PressColor = System.Drawing.Color.White;
			this.name05UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name05UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name05UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name05UserControlButton.TabIndex = 77;
			this.name05UserControlButton.Tag = "";
			this.name05UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name05UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name05UserControlButton.TopColorHeight = 0;
			this.name05UserControlButton.Click += new System.EventHandler(this.name05UserControlButton_Click);
			// 
			// name06UserControlButton
			// 
			this.name06UserControlButton.AutoCarriageReturn = false;
			this.name06UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name06UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name06UserControlButton.BorderLine = false;
			this.name06UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name06UserControlButton.Image = null;
			this.name06UserControlButton.Index = 0;
			this.name06UserControlButton.Location = new System.Drawing.Point(143, 26);
			multiTextClass10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass10.Text = "ㅂ";
			multiTextClass10.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass10.TextColor = System.Drawing.Color.Black;
			this.name06UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass10};
			this.name06UserControlButton.Name = "name06UserControlButton";
			this.name06UserControlButton.PressColor = System.Drawing.Color.White;
			this.name06UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name06UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name06UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name06UserControlButton.TabIndex = 78;
			this.name06UserControlButton.Tag = "";
			this.name06UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name06UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name06UserControlButton.TopColorHeight = 0;
			this.name06UserControlButton.Click += new System.EventHandler(this.name06UserControlButton_Click);
			// 
			// name07UserControlButton
			// 
			this.name07UserControlButton.AutoCarriageReturn = false;
			this.name07UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name07UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name07UserControlButton.BorderLine = false;
			this.name07UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name07UserControlButton.Image = null;
			this.name07UserControlButton.Index = 0;
			this.name07UserControlButton.Location = new System.Drawing.Point(171, 26);
			multiTextClass11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass11.Text = "ㅅ";
			multiTextClass11.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass11.TextColor = System.Drawing.Color.Black;
			this.name07UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass11};
			this.name07UserControlButton.Name = "name07UserControlButton";
			this.name07UserControlButton.PressColor = System.Drawing.Color.White;
			this.name07UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name07UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name07UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name07UserControlButton.TabIndex = 79;
			this.name07UserControlButton.Tag = "";
			this.name07UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name07UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name07UserControlButton.TopColorHeight = 0;
			this.name07UserControlButton.Click += new System.EventHandler(this.name07UserControlButton_Click);
			// 
			// nameEntUserControlButton
			// 
			this.nameEntUserControlButton.AutoCarriageReturn = false;
			this.nameEntUserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.nameEntUserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.nameEntUserControlButton.BorderLine = false;
			this.nameEntUserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.nameEntUserControlButton.Image = null;
			this.nameEntUserControlButton.Index = 0;
			this.nameEntUserControlButton.Location = new System.Drawing.Point(199, 54);
			multiTextClass12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass12.Text = "Ent";
			multiTextClass12.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass12.TextColor = System.Drawing.Color.Black;
			this.nameEntUserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass12};
			this.nameEntUserControlButton.Name = "nameEntUserControlButton";
			this.nameEntUserControlButton.PressColor = System.Drawing.Color.White;
			this.nameEntUserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.nameEntUserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.nameEntUserControlButton.Size = new System.Drawing.Size(26, 27);
			this.nameEntUserControlButton.TabIndex = 90;
			this.nameEntUserControlButton.Tag = "";
			this.nameEntUserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.nameEntUserControlButton.TopColor = System.Drawing.Color.Empty;
			this.nameEntUserControlButton.TopColorHeight = 0;
			this.nameEntUserControlButton.Click += new System.EventHandler(this.nameEntUserControlButton_Click);
			// 
			// name14UserControlButton
			// 
			this.name14UserControlButton.AutoCarriageReturn = false;
			this.name14UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name14UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name14UserControlButton.BorderLine = false;
			this.name14UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name14UserControlButton.Image = null;
			this.name14UserControlButton.Index = 0;
			this.name14UserControlButton.Location = new System.Drawing.Point(171, 54);
			multiTextClass13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass13.Text = "ㅎ";
			multiTextClass13.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass13.TextColor = System.Drawing.Color.Black;
			this.name14UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass13};
			this.name14UserControlButton.Name = "name14UserControlButton";
			this.name14UserControlButton.PressColor = System.Drawing.Color.White;
			this.name14UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name14UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name14UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name14UserControlButton.TabIndex = 89;
			this.name14UserControlButton.Tag = "";
			this.name14UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name14UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name14UserControlButton.TopColorHeight = 0;
			this.name14UserControlButton.Click += new System.EventHandler(this.name14UserControlButton_Click);
			// 
			// name13UserControlButton
			// 
			this.name13UserControlButton.AutoCarriageReturn = false;
			this.name13UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name13UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name13UserControlButton.BorderLine = false;
			this.name13UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name13UserControlButton.Image = null;
			this.name13UserControlButton.Index = 0;
			this.name13UserControlButton.Location = new System.Drawing.Point(143, 54);
			multiTextClass14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass14.Text = "ㅍ";
			multiTextClass14.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass14.TextColor = System.Drawing.Color.Black;
			this.name13UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass14};
			this.name13UserControlButton.Name = "name13UserControlButton";
			this.name13UserControlButton.PressColor = System.Drawing.Color.White;
			this.name13UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name13UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name13UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name13UserControlButton.TabIndex = 88;
			this.name13UserControlButton.Tag = "";
			this.name13UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name13UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name13UserControlButton.TopColorHeight = 0;
			this.name13UserControlButton.Click += new System.EventHandler(this.name13UserControlButton_Click);
			// 
			// name12UserControlButton
			// 
			this.name12UserControlButton.AutoCarriageReturn = false;
			this.name12UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name12UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name12UserControlButton.BorderLine = false;
			this.name12UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name12UserControlButton.Image = null;
			this.name12UserControlButton.Index = 0;
			this.name12UserControlButton.Location = new System.Drawing.Point(115, 54);
			multiTextClass15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass15.Text = "ㅌ";
			multiTextClass15.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass15.TextColor = System.Drawing.Color.Black;
			this.name12UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass15};
			this.name12UserControlButton.Name = "name12UserControlButton";
			this.name12UserControlButton.PressColor = System.Drawing.Color.White;
			this.name12UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name12UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name12UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name12UserControlButton.TabIndex = 87;
			this.name12UserControlButton.Tag = "";
			this.name12UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name12UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name12UserControlButton.TopColorHeight = 0;
			this.name12UserControlButton.Click += new System.EventHandler(this.name12UserControlButton_Click);
			// 
			// name11UserControlButton
			// 
			this.name11UserControlButton.AutoCarriageReturn = false;
			this.name11UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name11UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name11UserControlButton.BorderLine = false;
			this.name11UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name11UserControlButton.Image = null;
			this.name11UserControlButton.Index = 0;
			this.name11UserControlButton.Location = new System.Drawing.Point(87, 54);
			multiTextClass16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass16.Text = "ㅋ";
			multiTextClass16.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass16.TextColor = System.Drawing.Color.Black;
			this.name11UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass16};
			this.name11UserControlButton.Name = "name11UserControlButton";
			this.name11UserControlButton.PressColor = System.Drawing.Color.White;
			this.name11UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name11UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name11UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name11UserControlButton.TabIndex = 86;
			this.name11UserControlButton.Tag = "";
			this.name11UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name11UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name11UserControlButton.TopColorHeight = 0;
			this.name11UserControlButton.Click += new System.EventHandler(this.name11UserControlButton_Click);
			// 
			// name10UserControlButton
			// 
			this.name10UserControlButton.AutoCarriageReturn = false;
			this.name10UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name10UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name10UserControlButton.BorderLine = false;
			this.name10UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name10UserControlButton.Image = null;
			this.name10UserControlButton.Index = 0;
			this.name10UserControlButton.Location = new System.Drawing.Point(59, 54);
			multiTextClass17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass17.Text = "ㅊ";
			multiTextClass17.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass17.TextColor = System.Drawing.Color.Black;
			this.name10UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass17};
			this.name10UserControlButton.Name = "name10UserControlButton";
			this.name10UserControlButton.PressColor = System.Drawing.Color.White;
			this.name10UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name10UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name10UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name10UserControlButton.TabIndex = 85;
			this.name10UserControlButton.Tag = "";
			this.name10UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name10UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name10UserControlButton.TopColorHeight = 0;
			this.name10UserControlButton.Click += new System.EventHandler(this.name10UserControlButton_Click);
			// 
			// name09UserControlButton
			// 
			this.name09UserControlButton.AutoCarriageReturn = false;
			this.name09UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name09UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name09UserControlButton.BorderLine = false;
			this.name09UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name09UserControlButton.Image = null;
			this.name09UserControlButton.Index = 0;
			this.name09UserControlButton.Location = new System.Drawing.Point(31, 54);
			multiTextClass18.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass18.Text = "ㅈ";
			multiTextClass18.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass18.TextColor = System.Drawing.Color.Black;
			this.name09UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass18};
			this.name09UserControlButton.Name = "name09UserControlButton";
			this.name09UserControlButton.PressColor = System.Drawing.Color.White;
			this.name09UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name09UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name09UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name09UserControlButton.TabIndex = 84;
			this.name09UserControlButton.Tag = "";
			this.name09UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name09UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name09UserControlButton.TopColorHeight = 0;
			this.name09UserControlButton.Click += new System.EventHandler(this.name09UserControlButton_Click);
			// 
			// name08UserControlButton
			// 
			this.name08UserControlButton.AutoCarriageReturn = false;
			this.name08UserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.name08UserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.name08UserControlButton.BorderLine = false;
			this.name08UserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.name08UserControlButton.Image = null;
			this.name08UserControlButton.Index = 0;
			this.name08UserControlButton.Location = new System.Drawing.Point(3, 54);
			multiTextClass19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass19.Text = "ㅇ";
			multiTextClass19.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass19.TextColor = System.Drawing.Color.Black;
			this.name08UserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass19};
			this.name08UserControlButton.Name = "name08UserControlButton";
			this.name08UserControlButton.PressColor = System.Drawing.Color.White;
			this.name08UserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.name08UserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.name08UserControlButton.Size = new System.Drawing.Size(26, 27);
			this.name08UserControlButton.TabIndex = 91;
			this.name08UserControlButton.Tag = "";
			this.name08UserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.name08UserControlButton.TopColor = System.Drawing.Color.Empty;
			this.name08UserControlButton.TopColorHeight = 0;
			this.name08UserControlButton.Click += new System.EventHandler(this.name08UserControlButton_Click);
			// 
			// nameBackUserControlButton
			// 
			this.nameBackUserControlButton.AutoCarriageReturn = false;
			this.nameBackUserControlButton.AutoFocus = DataGridCustomColumns.UserControlButton.AutoFocusEnum.Raise;
			this.nameBackUserControlButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.nameBackUserControlButton.BorderLine = false;
			this.nameBackUserControlButton.ButtonStyle = DataGridCustomColumns.UserControlButton.ButtonStyleEnum.Image;
			this.nameBackUserControlButton.Image = null;
			this.nameBackUserControlButton.Index = 0;
			this.nameBackUserControlButton.Location = new System.Drawing.Point(199, 26);
			multiTextClass20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			multiTextClass20.Text = "←";
			multiTextClass20.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			multiTextClass20.TextColor = System.Drawing.Color.Black;
			this.nameBackUserControlButton.MultiText = new DataGridCustomColumns.UserControlButton.MultiTextClass[] {
        multiTextClass20};
			this.nameBackUserControlButton.Name = "nameBackUserControlButton";
			this.nameBackUserControlButton.PressColor = System.Drawing.Color.White;
			this.nameBackUserControlButton.PressState = DataGridCustomColumns.UserControlButton.PressStateEnum.None;
			this.nameBackUserControlButton.PressType = DataGridCustomColumns.UserControlButton.PressTypeEnum.Press;
			this.nameBackUserControlButton.Size = new System.Drawing.Size(26, 27);
			this.nameBackUserControlButton.TabIndex = 92;
			this.nameBackUserControlButton.Tag = "";
			this.nameBackUserControlButton.TextAlign = DataGridCustomColumns.UserControlButton.TextAlignEnum.MiddleCenter;
			this.nameBackUserControlButton.TopColor = System.Drawing.Color.Empty;
			this.nameBackUserControlButton.TopColorHeight = 0;
			this.nameBackUserControlButton.Click += new System.EventHandler(this.nameBackUserControlButton_Click);
			// 
			// sipSignaturePictureBox
			// 
			this.sipSignaturePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("sipSignaturePictureBox.Image")));
			this.sipSignaturePictureBox.Location = new System.Drawing.Point(3, 2);
			this.sipSignaturePictureBox.Name = "sipSignaturePictureBox";
			this.sipSignaturePictureBox.Size = new System.Drawing.Size(48, 23);
			this.sipSignaturePictureBox.Click += new System.EventHandler(this.sipSignaturePictureBox_Click);
			// 
			// MemberHelpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(228, 265);
			this.Controls.Add(this.nameBackUserControlButton);
			this.Controls.Add(this.name08UserControlButton);
			this.Controls.Add(this.nameEntUserControlButton);
			this.Controls.Add(this.name14UserControlButton);
			this.Controls.Add(this.name13UserControlButton);
			this.Controls.Add(this.name12UserControlButton);
			this.Controls.Add(this.name11UserControlButton);
			this.Controls.Add(this.name10UserControlButton);
			this.Controls.Add(this.name09UserControlButton);
			this.Controls.Add(this.name07UserControlButton);
			this.Controls.Add(this.name06UserControlButton);
			this.Controls.Add(this.name05UserControlButton);
			this.Controls.Add(this.name04UserControlButton);
			this.Controls.Add(this.name03UserControlButton);
			this.Controls.Add(this.name02UserControlButton);
			this.Controls.Add(this.name01UserControlButton);
			this.Controls.Add(this.searchPictureBox);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.cancelPictureBox);
			this.Controls.Add(this.okPictureBox);
			this.Controls.Add(this.listDataGrid);
			this.Controls.Add(this.sipPictureBox);
			this.Controls.Add(this.sipSignaturePictureBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MemberHelpForm";
			this.Text = "매출처";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MemberHelpForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
