namespace MART_PDA_CE50
{
    /// <summary>
    /// 판매 헤더, uploaded as [SALE_H]; file NEW_SALE_H.txt
    /// </summary>
    class FileDB_NEW_SALE_H_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_SALE_H_DataSet() : base(new DataTableClass().NewSaleHTable(), "NEW_SALE_H.txt")
        {
        }
    }
}
