using System.Data;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Pending counts per kind of work (신규상품, 발주요청, 매입등록, ..., 전체받기최종일시) kept in
    /// STATISTICS.txt; no file gives an empty table.
    /// </summary>
    class FileDB_STATISTICS_DataSet : FileDB_DataSet
    {
        public FileDB_STATISTICS_DataSet() : base(statisticsTable(), "STATISTICS.txt")
        {
        }

        static DataTable statisticsTable()
        {
            DataTable dataTable = new DataTable("listDataTable");
            dataTable.Columns.Add("gubun");
            dataTable.Columns.Add("masterCount");
            dataTable.Columns.Add("detailCount");
            dataTable.Columns.Add("updateSysDate");
            return dataTable;
        }
    }
}
