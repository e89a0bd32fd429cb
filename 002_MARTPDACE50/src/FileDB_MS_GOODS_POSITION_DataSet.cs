/*
 * Loads every line of MS_GOODSPOSITION.txt from the file-database folder into a one-table DataSet,
 * one row per line, with the fields split on the '†' character and copied in column order. Callers
 * read dataSet after construction and check returnCode: it is "0000" when the whole file was read,
 * and "1002" with errorMessage set when anything throws.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    class FileDB_MS_GOODS_POSITION_DataSet
    {
        public string returnCode = ""; 
        public string errorMessage = "";

        public DataSet dataSet = new DataSet();
        public FileDB_MS_GOODS_POSITION_DataSet()
        {
            string path = StaticClass.fileDBPath;
            string logFilePath = path + "MS_GOODSPOSITION.txt";
            
            try
            {
                DataTable dt = new DataTableClass().MsGoodsPositionTable();
                dataSet.Tables.Add(dt);

                FileStream fileStream = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                string[] strLineList = null;

                while (!reader.EndOfStream)
                {
                    string strLine = reader.ReadLine();
                    strLineList = strLine.Split( '†' );

                    // Rows are fetched by the name "listDataTable", so the table built by
                    // MsGoodsPositionTable must carry that name.
                    DataRow dr = dataSet.Tables["listDataTable"].NewRow();					
					// Only as many fields as the table has columns are copied, and extra fields
					// are ignored. A line with fewer fields throws IndexOutOfRangeException, which
					// lands in the catch; the rows added before it stay in the table.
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
                errorMessage = "파일디비 검색오류 MS_GOODSPOSITION.txt \n\n" + e.Message;
            }
        }
    }
}
