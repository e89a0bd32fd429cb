using System.Data;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Detail count stored for one kind of work; 0 when the kind has no row or no number.
    /// </summary>
    class FileDB_STATISTICS_Search
    {
        public int detailCount = 0;

        public FileDB_STATISTICS_Search(string gubun)
        {
            FileDB_STATISTICS_DataSet statisticsDataSet = new FileDB_STATISTICS_DataSet();
            foreach (DataRow row in statisticsDataSet.dataSet.Tables["listDataTable"].Rows)
            {
                if (row["gubun"].ToString() == gubun)
                {
                    detailCount = new BasicModul().ToInt(row["detailCount"], 0);
                    break;
                }
            }
        }
    }
}
