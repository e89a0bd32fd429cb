/*
 * Reads QUICK_REPORT.txt from the file-database folder into a one-table DataSet, one row per line,
 * with fields split on '†' and copied by column position. After construction, dataSet holds the
 * rows and returnCode is "0000" on success, or "1002" with errorMessage when an exception
 * occurred.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    class FileDB_QUICK_REPORT_DataSet
    {
        public string returnCode = ""; 
        public string errorMessage = "";

        public DataSet dataSet = new DataSet();
        public FileDB_QUICK_REPORT_DataSet()
        {
            string path = StaticClass.fileDBPath;
            string logFilePath = path + "QUICK_REPORT.txt";
            
            try
            {
                DataTable dt = new DataTableClass().QuickReportTable();
                dataSet.Tables.Add(dt);

                FileStream fileStream = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                string[] strLineList = null;

                while (!reader.EndOfStream)
                {
                    string strLine = reader.ReadLine();
                    strLineList = strLine.Split( '†' );

                    // The table is fetched by the name "listDataTable", so QuickReportTable must
                    // create it under that name.
                    DataRow dr = dataSet.Tables["listDataTable"].NewRow();					
					// Fields beyond the column count are dropped. A line with too few fields
					// throws and ends the read in the catch, keeping the rows already added.
					for(int i=0; i<dataSet.Tables["listDataTable"].Columns.Count; i++)
						dr[i] = strLineList[i];
                    dataSet.Tables["listDataTable"].Rows.Add(dr);
                }
                
                reader.Close();
                fileStream.Close();
                
                returnCode = "0000";
            }
            catch (Exception e)
            {
                returnCode = "1002"; 
                errorMessage = "파일디비 검색오류 QUICK_REPORT.txt \n\n" + e.Message;
            }
        }
    }
}
