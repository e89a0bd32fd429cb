using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Writer shared by the FileDB_*_Save classes: Save() rewrites fileName under fileDBPath with
    /// the rows of dataSet's "listDataTable", one row a line, columns in table order joined by '†',
    /// in the layout the matching FileDB_*_DataSet reads back. Rows marked deleted are left out and
    /// the changes are accepted afterwards; a table with no rows removes the file.
    /// returnCode "0000", or "1003" with errorMessage.
    /// </summary>
    class FileDB_Save
    {
        public string returnCode = ""; 
        public string errorMessage = "";

        public DataSet dataSet = null;

        string fileName;

        public FileDB_Save(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Screens with a save panel show it while the rows are written.
        /// </summary>
        protected virtual Panel savePanel { get { return null; } }
        protected virtual ProgressBar savePanelProgressBar { get { return null; } }

        public void Save()
        {
            try
            {
                WriteRows(fileName, dataSet.Tables["listDataTable"].Select(), savePanel, savePanelProgressBar);
                dataSet.AcceptChanges();

                returnCode = "0000";
            }
            catch (Exception e)
            {
                returnCode = "1003";
                errorMessage = "파일디비 저장오류 " + fileName + " \n\n" + e.Message;
            }
        }

        /// <summary>
        /// Writes the rows to fileDBPath + fileName, replacing the file; no rows deletes it.
        /// Select() has already left out rows marked deleted.
        /// </summary>
        public static void WriteRows(string fileName, DataRow[] rows, Panel panel, ProgressBar progressBar)
        {
            string path = StaticClass.fileDBPath;
            string filePath = path + fileName;

            if (rows.Length == 0)
            {
                if (File.Exists(filePath)) File.Delete(filePath);
                return;
            }

            if (path != "" && !Directory.Exists(path)) Directory.CreateDirectory(path);

            if (panel != null)
            {
                progressBar.Minimum = 0;
                progressBar.Maximum = rows.Length;
                progressBar.Value = 0;
                panel.Visible = true;
                panel.BringToFront();
                panel.Refresh();
            }

            FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(fileStream, Encoding.Default);
            try
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    object[] items = rows[i].ItemArray;
                    string[] fields = new string[items.Length];
                    for (int j = 0; j < items.Length; j++)
                        fields[j] = items[j].ToString();
                    writer.WriteLine(String.Join("†", fields));

                    if (panel != null)
                    {
                        progressBar.Value = i + 1;
                        progressBar.Refresh();
                    }
                }
            }
            finally
            {
                writer.Close();
                fileStream.Close();
                if (panel != null) panel.Visible = false;
            }
        }
    }
}
