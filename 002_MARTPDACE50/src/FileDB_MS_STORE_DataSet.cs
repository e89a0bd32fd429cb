namespace MART_PDA_CE50
{
    /// <summary>
    /// 매장: downloaded [MS_STORE]; file MS_STORE.txt
    /// </summary>
    class FileDB_MS_STORE_DataSet : FileDB_DataSet
    {
        public FileDB_MS_STORE_DataSet() : base(new DataTableClass().MsStoreTable(), "MS_STORE.txt")
        {
        }
    }
}
