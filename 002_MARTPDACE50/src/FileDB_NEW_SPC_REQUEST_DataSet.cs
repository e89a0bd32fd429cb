namespace MART_PDA_CE50
{
    /// <summary>
    /// 행사요청, uploaded as [SPC]; file NEW_SPC_REQUEST.txt
    /// </summary>
    class FileDB_NEW_SPC_REQUEST_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_SPC_REQUEST_DataSet() : base(new DataTableClass().NewSpcTempTable(), "NEW_SPC_REQUEST.txt")
        {
        }
    }
}
