namespace MART_PDA_CE50
{
    /// <summary>
    /// 매입 헤더 of every slip (one file a slip, written by FileDB_NEW_BUY_Save), uploaded as [BUY_H]; file NEW_BUY_H*.txt
    /// </summary>
    class FileDB_NEW_BUY_H_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_BUY_H_DataSet() : base(new DataTableClass().NewBuyHTable(), "NEW_BUY_H*.txt")
        {
        }
    }
}
