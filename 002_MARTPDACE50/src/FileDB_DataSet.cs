using System;
using System.Data;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Reader shared by the FileDB_*_DataSet classes: every file in fileDBPath that matches
    /// fileName (which may hold a wildcard) is loaded into one table named "listDataTable", one row a
    /// line, field i of a line going to column i. No matching file gives an empty table with
    /// returnCode "0000"; a read error gives "1002" and keeps the rows read so far.
    /// </summary>
    class FileDB_DataSet
    {
        public string returnCode = ""; 
        public string errorMessage = "";

        public DataSet dataSet = new DataSet();
        public FileDB_DataSet(DataTable dataTable, string fileName)
        {
            dataSet.Tables.Add(dataTable);

            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(StaticClass.fileDBPath);
                if (directoryInfo.Exists)
                {
                    foreach (FileInfo fileInfo in directoryInfo.GetFiles(fileName))
                    {
                        FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
                        StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                        try
                        {
                            while (!reader.EndOfStream)
                            {
                                string[] strLineList = reader.ReadLine().Split('†');

                                // A line needs at least one field per column; a short line throws
                                // and ends the load as "1002". An empty field in a number column
                                // is stored as DBNull.
                                DataRow dr = dataTable.NewRow();
                                for (int i = 0; i < dataTable.Columns.Count; i++)
                                {
                                    if (strLineList[i] == "" && dataTable.Columns[i].DataType != typeof(string))
                                        dr[i] = DBNull.Value;
                                    else
                                        dr[i] = strLineList[i];
                                }
                                dataTable.Rows.Add(dr);
                            }
                        }
                        finally
                        {
                            reader.Close();
                            fileStream.Close();
                        }
                    }
                }
                returnCode = "0000";
            }
            catch (Exception e)
            {
                returnCode = "1002"; 
                errorMessage = "파일디비 검색오류 " + fileName + " \n\n" + e.Message;
            }
        }
    }
}
