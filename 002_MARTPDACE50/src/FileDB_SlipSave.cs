using System;
using System.Data;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Writer shared by the slip savers (매입, 판매): Save() writes the header rows in masterDataSet
    /// and the detail rows of one slip in detailDataSet, each "listDataTable". The detail lines of a
    /// slip go to a file of their own, "PREFIX.key.txt", where the key is the slip's key values
    /// joined; the readers take "PREFIX*.txt" for every slip. returnCode "0000", or "1003" with
    /// errorMessage.
    /// </summary>
    class FileDB_SlipSave
    {
        public string returnCode = ""; 
        public string errorMessage = "";

        public DataSet masterDataSet = null;
        public DataSet detailDataSet = null;

        string masterFileName;
        bool masterBySlip;
        string detailFileName;
        string[] keyColumns;
        string[] keyValues;

        /// <summary>
        /// masterBySlip: the header file holds only this slip's header (masterFileName is then a
        /// prefix like the detail one); otherwise it holds every header.
        /// </summary>
        protected FileDB_SlipSave(string masterFileName, bool masterBySlip, string detailPrefix, string[] keyColumns, string[] keyValues)
        {
            this.masterBySlip = masterBySlip;
            this.masterFileName = masterBySlip ? SlipFileName(masterFileName, keyValues) : masterFileName;
            this.detailFileName = SlipFileName(detailPrefix, keyValues);
            this.keyColumns = keyColumns;
            this.keyValues = keyValues;
        }

        /// <summary>
        /// "PREFIX.key.txt" for one slip, or "PREFIX*.txt" when every key value is empty.
        /// </summary>
        public static string SlipFileName(string prefix, string[] keyValues)
        {
            string key = String.Join("", keyValues);
            return key == "" ? prefix + "*.txt" : prefix + "." + key + ".txt";
        }

        public void Save()
        {
            try
            {
                DataTable masterTable = masterDataSet.Tables["listDataTable"];
                DataTable detailTable = detailDataSet.Tables["listDataTable"];

                FileDB_Save.WriteRows(masterFileName, masterBySlip ? slipRows(masterTable) : masterTable.Select(), null, null);
                FileDB_Save.WriteRows(detailFileName, slipRows(detailTable), null, null);

                masterDataSet.AcceptChanges();
                detailDataSet.AcceptChanges();

                returnCode = "0000";
            }
            catch (Exception e)
            {
                returnCode = "1003";
                errorMessage = "파일디비 저장오류 " + detailFileName + " \n\n" + e.Message;
            }
        }

        /// <summary>
        /// Current rows of the table that belong to this slip.
        /// </summary>
        DataRow[] slipRows(DataTable dataTable)
        {
            DataRow[] rows = dataTable.Select();
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DataRow row in rows)
            {
                bool same = true;
                for (int i = 0; i < keyColumns.Length; i++)
                    if (row[keyColumns[i]].ToString() != keyValues[i]) same = false;
                if (same) list.Add(row);
            }
            return (DataRow[])list.ToArray(typeof(DataRow));
        }
    }
}
