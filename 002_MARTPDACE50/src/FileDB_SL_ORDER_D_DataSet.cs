namespace MART_PDA_CE50
{
    /// <summary>
    /// 발주 상세: downloaded [SL_ORDER_D]; file SL_ORDER_D.txt
    /// </summary>
    class FileDB_SL_ORDER_D_DataSet : FileDB_DataSet
    {
        public FileDB_SL_ORDER_D_DataSet() : base(new DataTableClass().SlOrderDTable(), "SL_ORDER_D.txt")
        {
        }
    }
}
