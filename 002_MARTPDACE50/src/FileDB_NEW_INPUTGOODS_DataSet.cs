namespace MART_PDA_CE50
{
    /// <summary>
    /// 신규상품, uploaded as [INPUTGOODS]; file NEW_INPUTGOODS.txt
    /// </summary>
    class FileDB_NEW_INPUTGOODS_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_INPUTGOODS_DataSet() : base(new DataTableClass().NewInputGoodsTable(), "NEW_INPUTGOODS.txt")
        {
        }
    }
}
