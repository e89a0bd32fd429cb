namespace MART_PDA_CE50
{
    /// <summary>
    /// 재고실사, uploaded as [SILSA]; file NEW_SILSA.txt
    /// </summary>
    class FileDB_NEW_SILSA_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_SILSA_DataSet() : base(new DataTableClass().NewSilsaTempTable(), "NEW_SILSA.txt")
        {
        }
    }
}
