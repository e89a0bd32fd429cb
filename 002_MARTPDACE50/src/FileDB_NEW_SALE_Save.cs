namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves one sale slip: every sale header to NEW_SALE_H.txt and this slip's lines to
    /// NEW_SALE_D.key.txt (key = cdStore + ymdSale + noPos + noSeq).
    /// </summary>
    class FileDB_NEW_SALE_Save : FileDB_SlipSave
    {
        public FileDB_NEW_SALE_Save(string cdStore, string ymdSale, string noPos, string noSeq)
            : base("NEW_SALE_H.txt", false, "NEW_SALE_D", new string[] { "cdStore", "ymdSale", "noPos", "noSeq" }, new string[] { cdStore, ymdSale, noPos, noSeq })
        {
        }
    }
}
