namespace MART_PDA_CE50
{
    /// <summary>
    /// Lines of one purchase slip (NEW_BUY_D.key.txt), or of every slip when all three arguments
    /// are empty; uploaded as [BUY_D].
    /// </summary>
    class FileDB_NEW_BUY_D_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_BUY_D_DataSet(string cdStore, string ymdBuy, string seq)
            : base(new DataTableClass().NewBuyDTable(), FileDB_SlipSave.SlipFileName("NEW_BUY_D", new string[] { cdStore, ymdBuy, seq }))
        {
        }
    }
}
