namespace MART_PDA_CE50
{
    /// <summary>
    /// 발주 헤더: downloaded [SL_ORDER_H]; file SL_ORDER_H.txt
    /// </summary>
    class FileDB_SL_ORDER_H_DataSet : FileDB_DataSet
    {
        public FileDB_SL_ORDER_H_DataSet() : base(new DataTableClass().SlOrderHTable(), "SL_ORDER_H.txt")
        {
        }
    }
}
