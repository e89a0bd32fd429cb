namespace MART_PDA_CE50
{
    /// <summary>
    /// 상품분류: downloaded [MS_GOODSCLASS]; file MS_GOODSCLASS.txt
    /// </summary>
    class FileDB_MS_GOODSCLASS_DataSet : FileDB_DataSet
    {
        public FileDB_MS_GOODSCLASS_DataSet() : base(new DataTableClass().MsGoodsClassTable(), "MS_GOODSCLASS.txt")
        {
        }
    }
}
