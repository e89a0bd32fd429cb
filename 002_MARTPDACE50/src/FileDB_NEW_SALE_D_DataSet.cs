namespace MART_PDA_CE50
{
    /// <summary>
    /// Lines of one sale slip (NEW_SALE_D.key.txt), or of every slip when all four arguments are
    /// empty; uploaded as [SALE_D].
    /// </summary>
    class FileDB_NEW_SALE_D_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_SALE_D_DataSet(string cdStore, string ymdSale, string noPos, string noSeq)
            : base(new DataTableClass().NewSaleDTable(), FileDB_SlipSave.SlipFileName("NEW_SALE_D", new string[] { cdStore, ymdSale, noPos, noSeq }))
        {
        }
    }
}
