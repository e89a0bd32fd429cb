namespace MART_PDA_CE50
{
    /// <summary>
    /// 단가변경, uploaded as [UNITAMT]; file NEW_UNITAMT.txt
    /// </summary>
    class FileDB_NEW_UNITAMT_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_UNITAMT_DataSet() : base(new DataTableClass().NewUnitamtTable(), "NEW_UNITAMT.txt")
        {
        }
    }
}
