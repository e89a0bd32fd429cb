/*
 * Shows a pick list built from a table passed in by the caller, and returns the chosen code and
 * name through the public CdTrdpl and NmTrdpl fields. The constructor stores the source table and
 * a default code. Load copies the rows whose dsTrdpl is B or M and whose dsStatus is 0 into
 * listDataTable, ordered by nmTrdpl, binds that table to the grid and preselects the row matching
 * the default code. The initial-letter buttons and the text search only move the grid's current
 * row, and beforeRowIndex carries the last highlighted row between them so that highlight can be
 * cleared first. OK copies the current row into the public fields and closes the form; Cancel
 * closes it without setting them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MART_PDA_CE50
{
    public class TrdHelpForm : System.Windows.Forms.Form
    {
        //가나다라마바사아자차카타파하순으로 검색하기 위한 변수
        private char searchedChosung;

        private System.Windows.Forms.Button name01Button;
        private System.Windows.Forms.Button name02Button;
        private System.Windows.Forms.Button name03Button;
        private System.Windows.Forms.Button name04Button;
        private System.Windows.Forms.Button name05Button;
        private System.Windows.Forms.Button name06Button;
        private System.Windows.Forms.DataGrid listDataGrid;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.PictureBox okPictureBox;
        private System.Windows.Forms.TextBox trdTextBox;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.Windows.Forms.PictureBox sipPictureBox;
        private System.Windows.Forms.PictureBox searchPictureBox;

        /// <summary>
        /// Helper used for the header count text, integer parsing and showing or hiding the soft
        /// input panel.
        /// </summary>
        BasicModul basicModul = new BasicModul();

        /// <summary>
        /// Result fields that the caller reads after the form closes; they stay empty when the form
        /// is cancelled or closed without a valid row.
        /// </summary>
        public string CdTrdpl = "";
        public string NmTrdpl = "";

        System.Data.DataTable dataTable = new System.Data.DataTable();
        /// <summary>
        /// Holds the rows shown in the grid; its table name must match the table style's
        /// MappingName set in SetupTableStyles.
        /// </summary>
        System.Data.DataTable listDataTable = new System.Data.DataTable("listDataTable");

        string defaultCode = "";

        /// <summary>
        /// Row last highlighted by code, or -1; the search methods unselect it before selecting a
        /// new row so only one row stays highlighted.
        /// </summary>
        int beforeRowIndex = -1;

        /// <summary>
        /// Set after a successful initial-sound match so the next search resumes after
        /// beforeRowIndex; typing in the text box clears it.
        /// </summary>
        bool searchBool = false;

        /// <summary>
        /// Base header text of the code column; Load appends the row count to it.
        /// </summary>
        private string orgHeaderText = "코드";




        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //---------------------------------------------------------------


        public TrdHelpForm(System.Data.DataTable trdplDataTable, string defaultCdTrdpl)
        {


            // The controls must exist before Load touches listDataGrid and dataGridTableStyle1.
            InitializeComponent();

            // The caller's table must contain the dsTrdpl, dsStatus, cdTrdpl and nmTrdpl columns
            // that Load filters and copies.
            dataTable = trdplDataTable;
            defaultCode = defaultCdTrdpl;


        } // public TrdHelpForm(System.Data.DataTable trdplDataTable, string defaultCdTrdpl)



//---------------------------------------------------------------
        private void TrdHelpForm_Load(object sender, System.EventArgs e)
        {
            
            // The columns must exist before SetupTableStyles binds the table, since the column
            // styles map to them by name; index records each row's position for mapping Select
            // results back to grid rows.
            listDataTable.Columns.Add("index");
            listDataTable.Columns.Add("cdTrdpl");
            listDataTable.Columns.Add("nmTrdpl");

            

            listDataGrid.Font = new System.Drawing.Font("굴림체", 9, System.Drawing.FontStyle.Regular);
            listDataGrid.RowHeadersVisible = false;

            listDataGrid.BackColor = Color.White;
            listDataGrid.ForeColor = Color.Black;
            listDataGrid.HeaderBackColor = System.Drawing.Color.LightGoldenrodYellow;
            listDataGrid.HeaderForeColor = System.Drawing.Color.DarkBlue;

            // This must run before the header update below, which looks up TableStyles[0] and its
            // cdTrdpl column style.
            SetupTableStyles();

            // Only active rows of type B or M are listed, sorted by name so the letter-button scan
            // can stop at the first name at or after an initial.
            System.Data.DataRow[] change = dataTable.Select("(dsTrdpl = 'B' OR dsTrdpl = 'M') AND dsStatus = '0'", "nmTrdpl ASC");
            
                for (int i = 0; i < change.Length; i++) {
                    System.Data.DataRow NewRow = listDataTable.NewRow();
                   
                    // index equals the row's position in listDataTable because rows are added in
                    // loop order, so Select results can be turned back into grid row numbers.
                    NewRow["index"] = i.ToString();
                    NewRow["cdTrdpl"] = change[i]["cdTrdpl"].ToString();
                    NewRow["nmTrdpl"] = change[i]["nmTrdpl"].ToString();
                   
                    listDataTable.Rows.Add(NewRow);
                    // If several rows share the default code, the last one wins because the loop
                    // keeps overwriting beforeRowIndex.
                    if (NewRow["cdTrdpl"].ToString() == defaultCode) beforeRowIndex = i;
                }

                 // With no matching default code, beforeRowIndex stays -1 and no row is
                 // preselected.
                 if (change.Length > 0 && beforeRowIndex >= 0) {
                    listDataGrid.CurrentRowIndex = beforeRowIndex;
                    listDataGrid.Focus();
                    listDataGrid.Select(beforeRowIndex);
                }
            
            
            int count = listDataTable.Rows.Count;
            // The header shows the base text plus the row count as formatted by ToComma.
            this.listDataGrid.TableStyles[0].GridColumnStyles["cdTrdpl"].HeaderText = orgHeaderText + " " + basicModul.ToComma(count);
            
           // The cursor is reset and pending messages are processed so the grid is painted with
           // its preselected row before the user interacts.
           System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.DoEvents();
            this.Refresh();
        


        }  // private void TrdHelpForm_Load(object sender, System.EventArgs e)




//---------------------------------------------------------------
        private void SetupTableStyles(){
       

            // Both columns share this alternating colour, so the listing reads as striped rows.
            System.Drawing.Color alternatingBackColor = System.Drawing.Color.WhiteSmoke;

           
                // The code column is read-only and centred; each MappingName must equal a
                // listDataTable column name or the column stays empty.
                DataGridCustomColumns.DataGridCustomTextBoxColumn TboxColumn01 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
                TboxColumn01.Owner = this.listDataGrid;
                TboxColumn01.FormatInfo = null;
                TboxColumn01.HeaderText = orgHeaderText;
                TboxColumn01.MappingName = "cdTrdpl";
                TboxColumn01.Width = 57;
                TboxColumn01.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
                TboxColumn01.AlternatingBackColor = alternatingBackColor;
                TboxColumn01.ReadOnly = true;

                dataGridTableStyle1.GridColumnStyles.Add(TboxColumn01);


                // The name column is also read-only, and the index column gets no style, so it
                // stays hidden from the grid.
                DataGridCustomColumns.DataGridCustomTextBoxColumn TboxColumn02 = new DataGridCustomColumns.DataGridCustomTextBoxColumn();
                TboxColumn02.Owner = this.listDataGrid;
                TboxColumn02.HeaderText = "거래처명";
                TboxColumn02.MappingName = "nmTrdpl";
                TboxColumn02.NullText = "0";
                TboxColumn02.Width = 115;
                TboxColumn02.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
                TboxColumn02.AlternatingBackColor = alternatingBackColor;
                TboxColumn02.ReadOnly = true;

                dataGridTableStyle1.GridColumnStyles.Add(TboxColumn02);

            

            // The style applies only when its MappingName equals the bound table's name.
            dataGridTableStyle1.MappingName = listDataTable.TableName;
            this.listDataGrid.DataSource = listDataTable;


        } //  private void SetupTableStyles()


//---------------------------------------------------------------
        private void cancelPictureBox_Click(object sender, System.EventArgs e) {
        
            // Closing here leaves CdTrdpl and NmTrdpl unchanged.
            this.Close();
        }  // private void cancelPictureBox_Click(object sender, System.EventArgs e)

//---------------------------------------------------------------
        private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e) {
            

                // Selecting the whole current row keeps the highlight on the row when the user
                // taps any cell.
                listDataGrid.Focus();
                listDataGrid.Select(listDataGrid.CurrentRowIndex);
            


        }  // private void listDataGrid_CurrentCellChanged(object sender, System.EventArgs e)

//---------------------------------------------------------------
        private void okParse()
        {

            // 현재 선택된 Row Indexf를 구한다.
            int indexRow = listDataGrid.CurrentRowIndex;

            // CurrentRowIndex is -1 when the grid has no current row, for example when the list is
            // empty.
            if (indexRow < 0) {
                MessageBox.Show("선택된 거래처가 없습니다.");
                listDataGrid.Focus();
            }
            else {
                // The grid row number is used directly as a listDataTable row number, which holds
                // as long as the grid shows rows in table order.
                CdTrdpl = listDataTable.Rows[indexRow]["cdTrdpl"].ToString();
                NmTrdpl = listDataTable.Rows[indexRow]["nmTrdpl"].ToString();

                this.Close();
            }
        }  // private void okParse()

//---------------------------------------------------------------
        private void okPictureBox_Click(object sender, System.EventArgs e)
        {
            // OK only acts through okParse, which closes the form only when a row is current.
            okParse();
        }  // private void okPictureBox_Click(object sender, System.EventArgs e)

//---------------------------------------------------------------
        private void listDataGrid_DoubleClick(object sender, System.EventArgs e)
        {
                        
        } // private void listDataGrid_DoubleClick(object sender, System.EventArgs e)

//---------------------------------------------------------------
        private void listDataGrid_Click(object sender, System.EventArgs e)
        {

        } // private void listDataGrid_Click(object sender, System.EventArgs e)

//---------------------------------------------------------------
        private void name01Button_Click(object sender, System.EventArgs e)
        {
            // The A button has no second letter, so every press targets names starting with an
            // ASCII letter.
            searchChosung('A');
        }

//---------------------------------------------------------------
        private void name02Button_Click(object sender, System.EventArgs e)
        {
            // Each button passes its initials in order, and repeated presses step through them;
            // the overloads below pad unused slots with a space.
            searchChosung('가', '나');
        }

//---------------------------------------------------------------
        private void name03Button_Click(object sender, System.EventArgs e)
        {
            searchChosung('다', '라');
        }

//---------------------------------------------------------------
        private void name04Button_Click(object sender, System.EventArgs e)
        {
            searchChosung('마', '바', '사');
        }

//---------------------------------------------------------------
        private void name05Button_Click(object sender, System.EventArgs e)
        {
            searchChosung('아', '자', '차');
        }

//---------------------------------------------------------------
        private void name06Button_Click(object sender, System.EventArgs e)
        {
            searchChosung('카', '타', '파', '하');
        }
//---------------------------------------------------------------
        private void searchChosung(char chosung1)
        {
            // A space marks an unused slot, and the four-argument overload treats it as the end of
            // the cycle.
            searchChosung(chosung1, ' ', ' ', ' ');
        }

//---------------------------------------------------------------
        private void searchChosung(char chosung1, char chosung2)
        {
            searchChosung(chosung1, chosung2, ' ', ' ');
        }

//---------------------------------------------------------------
        private void searchChosung(char chosung1, char chosung2, char chosung3)
        {
            searchChosung(chosung1, chosung2, chosung3, ' ');
        }

//---------------------------------------------------------------
        private void searchChosung(char chosung1, char chosung2, char chosung3, char chosung4)
        {
            // Cycles through the given initials: for ('마','바','사') the presses go 마, 바, 사, then
            // back to 마 because chosung4 is a space; if the last initial came from another button,
            // it restarts at chosung1.
            if (searchedChosung == chosung1)
            {
                if (chosung2 == ' ')
                    searchedChosung = chosung1;
                else
                    searchedChosung = chosung2;
            }
            else if (searchedChosung == chosung2)
            {
                if (chosung3 == ' ')
                    searchedChosung = chosung1;
                else
                    searchedChosung = chosung3;
            }
            else if (searchedChosung == chosung3)
            {
                if (chosung4 == ' ')
                    searchedChosung = chosung1;
                else
                    searchedChosung = chosung4;
            }
            else
            {
                searchedChosung = chosung1;
            }

            // Clears the old highlight, clamped to the last row in case beforeRowIndex is past the
            // end.
            listDataGrid.Focus();
            if (beforeRowIndex >= 0 && listDataTable.Rows.Count > 0)
            {
                if (beforeRowIndex < listDataTable.Rows.Count)
                    listDataGrid.UnSelect(beforeRowIndex);
                else
                    listDataGrid.UnSelect(listDataTable.Rows.Count - 1);
            }

            if (listDataTable.Rows.Count > 0)
            {
                int totalCount = listDataTable.Rows.Count;
                for (int i = 0; i < totalCount; i++)
                {
                    string nmTrdpl = listDataTable.Rows[i]["nmTrdpl"].ToString();
                    if (nmTrdpl.Length > 0)
                    {
                        // Codes 65 to 122 cover ASCII letters, so for the A button the scan picks
                        // the first name whose first character is in that range.
                        if (searchedChosung >= 65 && searchedChosung <= 122)
                        {
                            if (nmTrdpl[0] >= 65 && nmTrdpl[0] <= 122)
                            {
                                listDataGrid.CurrentRowIndex = i;
                                listDataGrid.Focus();
                                listDataGrid.Select(listDataGrid.CurrentRowIndex);
                                beforeRowIndex = i;
                                break;
                            }
                        }
                        else
                        {
                            // For a Hangul initial, the first name whose first character is at or
                            // after the syllable is chosen; with names sorted, 바 lands on the
                            // first name starting from 바 onward, even if no name starts with 바
                            // itself.
                            if (nmTrdpl[0] >= searchedChosung)
                            {
                                listDataGrid.CurrentRowIndex = i;
                                listDataGrid.Focus();
                                listDataGrid.Select(listDataGrid.CurrentRowIndex);
                                beforeRowIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }

//---------------------------------------------------------------
        private void TrdHelpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        } // private void TrdHelpForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)

//---------------------------------------------------------------
        private void searchPictureBox_Click(object sender, System.EventArgs e)
        {
            // Searches in three stages, stopping at the first that finds a row: code prefix, then
            // name prefix, then initial-sound match; fewer than two characters is rejected.
            string search = trdTextBox.Text;
            if (search.Length < 2)
            {
                MessageBox.Show("검색어는 2글자 이상 입력하세요.");
                trdTextBox.Focus();
            }
            else
            {
                listDataGrid.Focus();
                // Removes the previous highlight before any new row is selected, clamped as in
                // searchChosung.
                if (beforeRowIndex >= 0 && listDataTable.Rows.Count > 0)
                {
                    if (beforeRowIndex < listDataTable.Rows.Count)
                        listDataGrid.UnSelect(beforeRowIndex);
                    else
                        listDataGrid.UnSelect(listDataTable.Rows.Count - 1);
                }

                // The text is escaped so characters that LIKE treats specially are matched
                // literally inside the quoted pattern.
                string likeValue = escapeLikeValue(search);
                // Only the first match is used; its index column gives its grid row, so repeated
                // searches for the same prefix keep landing on that row.
                System.Data.DataRow[] findRows = listDataTable.Select("cdTrdpl like '" + likeValue + "%'");
                int rowIndex;

                if (findRows.Length > 0)
                {
                    rowIndex = basicModul.ToInt(findRows[0]["index"]);
                    listDataGrid.CurrentRowIndex = rowIndex;
                    listDataGrid.Focus();
                    listDataGrid.Select(listDataGrid.CurrentRowIndex);
                    beforeRowIndex = rowIndex;
                }
                else
                {
                    findRows = listDataTable.Select("nmTrdpl like '" + likeValue + "%'");
                    if (findRows.Length > 0)
                    {
                        rowIndex = basicModul.ToInt(findRows[0]["index"]);
                        listDataGrid.CurrentRowIndex = rowIndex;
                        listDataGrid.Focus();
                        listDataGrid.Select(listDataGrid.CurrentRowIndex);
                        beforeRowIndex = rowIndex;
                    }
                    else
                    {
                        // Last stage: converts each name to its initial consonants and looks for
                        // the search text inside them, so typing ㄱㄴ can find a name whose first
                        // two syllables start with ㄱ and ㄴ.
                        int findIndex = -1;
                        string nmTrdpl = "";
                        string nmChosung = "";
                        int totalCount = listDataTable.Rows.Count;
                        for (int i = 0; i < totalCount; i++)
                        {
                            // After a previous hit, the scan restarts at the row after it; if that
                            // is past the end it stops with no match, and because searchBool is
                            // now false, the next press starts again from the top.
                            if (searchBool)
                            {
                                i = beforeRowIndex + 1;
                                searchBool = false;
                                if (i >= totalCount)
                                    break;
                            }

                            nmTrdpl = listDataTable.Rows[i]["nmTrdpl"].ToString();
                            nmChosung = firstChar(nmTrdpl);
                            if (nmTrdpl.Length > 0)
                            {
                                if (nmChosung.IndexOf(search) > -1)
                                {
                                    findIndex = i;
                                    break;
                                }
                            }
                        }

                        if (findIndex > -1)
                        {
                            listDataGrid.CurrentRowIndex = findIndex;
                            listDataGrid.Focus();
                            listDataGrid.Select(listDataGrid.CurrentRowIndex);
                            beforeRowIndex = findIndex;
                            // Arms find-next, so pressing search again with the same text moves to
                            // the next matching row.
                            searchBool = true;
                        }
                    }
                }
            }
        }

//---------------------------------------------------------------
        private string escapeLikeValue(string value)
        // LIKE 검색식에 쓰일 특수 문자를 처리한다.
        {
            // Wraps *, %, [ and ] in brackets so they match literally, and doubles a single quote
            // so it cannot end the string literal; for example a%b becomes a[%]b.
            System.Text.StringBuilder escaped = new System.Text.StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char ch = value[i];
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    escaped.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(ch);
            }
            return escaped.ToString();
        } // private string escapeLikeValue(string value)

//---------------------------------------------------------------
        private string firstChar(string value)
        // 초성 문자를 구분한다.
        {
            // Maps each Hangul syllable to its initial consonant by range: firChar lists the first
            // syllable for each initial in code-point order, and secChar gives the matching jamo
            // at the same position.
            string chosung = "";

            string firChar = "가까나다따라마바빠사싸아자짜차카타파하";
            string secChar = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";
            string ksChar1 = "";
            string ksChar2 = "";
            string valChar = "";

            for (int i = 0; i < value.Length; i++)
            {  // 초성 문자를 구분하는 부분입니다.
                valChar = value.Substring(i, 1);
                for (int j = 0; j < firChar.Length; j++)
                {

                    ksChar1 = firChar.Substring(j, 1);
                    // The last range runs from 하 up to, but not including, 힣, so 힣 itself and any
                    // non-Hangul character add nothing to the result.
                    if (j + 1 == firChar.Length)
                        ksChar2 = "힣"; //마지막 문자이면 마지막 한글자로 설정
                    else
                        ksChar2 = firChar.Substring(j + 1, 1);

                    // For example 나 falls between 나 and 다, so j points at ㄴ; a name like 가나
                    // therefore yields ㄱㄴ.
                    if (valChar[0] >= ksChar1[0] && valChar[0] < ksChar2[0])
                    {
                        chosung += secChar.Substring(j, 1);
                        break;
                    }
                }
            }

            return chosung;

        } // private string firstChar(string value)


//---------------------------------------------------------------
        private void trdTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter runs the same search as the search picture box; that handler ignores its
            // arguments, so passing null is accepted.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                searchPictureBox_Click(null, null);
        } // private void trdTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)

//---------------------------------------------------------------
        private void trdTextBox_GotFocus(object sender, System.EventArgs e)
        {
            // The soft input panel is shown while the text box has focus and hidden when it loses
            // focus.
            basicModul.ShowSip(inputPanel, 1);
        }

//---------------------------------------------------------------
        private void trdTextBox_LostFocus(object sender, System.EventArgs e)
        {
            basicModul.HideSip(inputPanel);
        }

//---------------------------------------------------------------
        private void trdTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit cancels find-next, so a changed search term always starts scanning from the
            // first row.
            searchBool = false;
        }

//---------------------------------------------------------------
        private void sipPictureBox_Click(object sender, System.EventArgs e)
        {
            // Opens the input panel and selects the existing text so new typing replaces it.
            basicModul.ShowSip(inputPanel, 1);
            trdTextBox.Focus();
            trdTextBox.SelectAll();
        }

//---------------------------------------------------------------
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // protected override void Dispose( bool disposing )

#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrdHelpForm));
            this.name01Button = new System.Windows.Forms.Button();
            this.name02Button = new System.Windows.Forms.Button();
            this.name03Button = new System.Windows.Forms.Button();
            this.name04Button = new System.Windows.Forms.Button();
            this.name05Button = new System.Windows.Forms.Button();
            this.name06Button = new System.Windows.Forms.Button();
            this.listDataGrid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.okPictureBox = new System.Windows.Forms.PictureBox();
            this.trdTextBox = new System.Windows.Forms.TextBox();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.sipPictureBox = new System.Windows.Forms.PictureBox();
            this.searchPictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();

            // 
            // name01Button
            // 
            this.name01Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name01Button.Location = new System.Drawing.Point(195, 148);
            this.name01Button.Name = "name01Button";
            this.name01Button.Size = new System.Drawing.Size(31, 29);
            this.name01Button.TabIndex = 0;
            this.name01Button.Text = "A";
            this.name01Button.Click += new System.EventHandler(this.name01Button_Click);

            // 
            // name02Button
            // 
            this.name02Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name02Button.Location = new System.Drawing.Point(195, 3);
            this.name02Button.Name = "name02Button";
            this.name02Button.Size = new System.Drawing.Size(31, 29);
            this.name02Button.TabIndex = 1;
            this.name02Button.Text = "ㄱㄴ";
            this.name02Button.Click += new System.EventHandler(this.name02Button_Click);

            // 
            // name03Button
            // 
            this.name03Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name03Button.Location = new System.Drawing.Point(195, 32);
            this.name03Button.Name = "name03Button";
            this.name03Button.Size = new System.Drawing.Size(31, 29);
            this.name03Button.TabIndex = 2;
            this.name03Button.Text = "ㄷㄹ";
            this.name03Button.Click += new System.EventHandler(this.name03Button_Click);

            // 
            // name04Button
            // 
            this.name04Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name04Button.Location = new System.Drawing.Point(195, 61);
            this.name04Button.Name = "name04Button";
            this.name04Button.Size = new System.Drawing.Size(31, 29);
            this.name04Button.TabIndex = 3;
            this.name04Button.Text = "ㅁㅅ";
            this.name04Button.Click += new System.EventHandler(this.name04Button_Click);

            // 
            // name05Button
            // 
            this.name05Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name05Button.Location = new System.Drawing.Point(195, 90);
            this.name05Button.Name = "name05Button";
            this.name05Button.Size = new System.Drawing.Size(31, 29);
            this.name05Button.TabIndex = 4;
            this.name05Button.Text = "ㅇㅊ";
            this.name05Button.Click += new System.EventHandler(this.name05Button_Click);

            // 
            // name06Button
            // 
            this.name06Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.name06Button.Location = new System.Drawing.Point(195, 119);
            this.name06Button.Name = "name06Button";
            this.name06Button.Size = new System.Drawing.Size(31, 29);
            this.name06Button.TabIndex = 5;
            this.name06Button.Text = "ㅋㅎ";
            this.name06Button.Click += new System.EventHandler(this.name06Button_Click);

            // 
            // listDataGrid
            // 
            this.listDataGrid.BackColor = System.Drawing.Color.White;
            this.listDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.listDataGrid.Location = new System.Drawing.Point(3, 26);
            this.listDataGrid.Name = "listDataGrid";
            this.listDataGrid.RowHeadersVisible = false;
            this.listDataGrid.SelectionForeColor = System.Drawing.Color.Orange;
            this.listDataGrid.Size = new System.Drawing.Size(190, 152);
            this.listDataGrid.TabIndex = 43;
            this.listDataGrid.TableStyles.Add(this.dataGridTableStyle1);
            this.listDataGrid.DoubleClick += new System.EventHandler(this.listDataGrid_DoubleClick);
            this.listDataGrid.CurrentCellChanged += new System.EventHandler(this.listDataGrid_CurrentCellChanged);
            this.listDataGrid.Click += new System.EventHandler(this.listDataGrid_Click);

            // 
            // cancelPictureBox
            // 
            this.cancelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("cancelPictureBox.Image")));
            this.cancelPictureBox.Location = new System.Drawing.Point(123, 183);
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.Size = new System.Drawing.Size(92, 41);
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);

            // 
            // okPictureBox
            // 
            this.okPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("okPictureBox.Image")));
            this.okPictureBox.Location = new System.Drawing.Point(13, 183);
            this.okPictureBox.Name = "okPictureBox";
            this.okPictureBox.Size = new System.Drawing.Size(92, 41);
            this.okPictureBox.Click += new System.EventHandler(this.okPictureBox_Click);

            // 
            // trdTextBox
            // 
            this.trdTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.trdTextBox.Location = new System.Drawing.Point(53, 3);
            this.trdTextBox.MaxLength = 14;
            this.trdTextBox.Name = "trdTextBox";
            this.trdTextBox.Size = new System.Drawing.Size(91, 21);
            this.trdTextBox.TabIndex = 58;
            this.trdTextBox.TextChanged += new System.EventHandler(this.trdTextBox_TextChanged);
            this.trdTextBox.GotFocus += new System.EventHandler(this.trdTextBox_GotFocus);
            this.trdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trdTextBox_KeyDown);
            this.trdTextBox.LostFocus += new System.EventHandler(this.trdTextBox_LostFocus);

            // 
            // sipPictureBox
            // 
            this.sipPictureBox.Image = (System.Drawing.Image)(resources.GetObject("sipPictureBox.Image"));
            this.sipPictureBox.Location = new System.Drawing.Point(3, 2);
            this.sipPictureBox.Name = "sipPictureBox";
            this.sipPictureBox.Size = new System.Drawing.Size(48, 23);
            this.sipPictureBox.Click += new System.EventHandler(this.sipPictureBox_Click);

            // 
            // searchPictureBox
            // 
            this.searchPictureBox.Image = (System.Drawing.Image)(resources.GetObject("searchPictureBox.Image"));
            this.searchPictureBox.Location = new System.Drawing.Point(145, 2);
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.Size = new System.Drawing.Size(48, 23);
            this.searchPictureBox.Click += new System.EventHandler(this.searchPictureBox_Click);

           
            // 
            // TrdHelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.ClientSize = new System.Drawing.Size(228, 232);
            this.Controls.Add(this.searchPictureBox);
            this.Controls.Add(this.sipPictureBox);
            this.Controls.Add(this.trdTextBox);
            this.Controls.Add(this.name06Button);
            this.Controls.Add(this.name05Button);
            this.Controls.Add(this.name04Button);
            this.Controls.Add(this.name03Button);
            this.Controls.Add(this.name02Button);
            this.Controls.Add(this.name01Button);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.okPictureBox);
            this.Controls.Add(this.listDataGrid);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrdHelpForm";
            this.Text = "매입처";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TrdHelpForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrdHelpForm_KeyDown);
            this.ResumeLayout(false);
        }
#endregion
    }
}
