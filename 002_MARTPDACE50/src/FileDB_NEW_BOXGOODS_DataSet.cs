namespace MART_PDA_CE50
{
    /// <summary>
    /// 박스상품, uploaded as [BOXGOODS]; file NEW_BOXGOODS.txt
    /// </summary>
    class FileDB_NEW_BOXGOODS_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_BOXGOODS_DataSet() : base(new DataTableClass().NewBoxGoodsTable(), "NEW_BOXGOODS.txt")
        {
        }
    }
}
