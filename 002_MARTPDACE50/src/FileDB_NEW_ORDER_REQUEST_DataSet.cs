namespace MART_PDA_CE50
{
    /// <summary>
    /// 발주요청, uploaded as [ORDER]; file NEW_ORDER_REQUEST.txt
    /// </summary>
    class FileDB_NEW_ORDER_REQUEST_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_ORDER_REQUEST_DataSet() : base(new DataTableClass().NewOrderRequestTable(), "NEW_ORDER_REQUEST.txt")
        {
        }
    }
}
