namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves one purchase slip: its header to NEW_BUY_H.key.txt and its lines to
    /// NEW_BUY_D.key.txt (key = cdStore + ymdBuy + seq); a deleted slip removes both files.
    /// </summary>
    class FileDB_NEW_BUY_Save : FileDB_SlipSave
    {
        public FileDB_NEW_BUY_Save(string cdStore, string ymdBuy, string seq)
            : base("NEW_BUY_H", true, "NEW_BUY_D", new string[] { "cdStore", "ymdBuy", "seq" }, new string[] { cdStore, ymdBuy, seq })
        {
        }
    }
}
