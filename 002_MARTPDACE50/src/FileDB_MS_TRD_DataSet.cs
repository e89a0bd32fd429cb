namespace MART_PDA_CE50
{
    /// <summary>
    /// 거래처: downloaded [MS_TRD]; file MS_TRD.txt
    /// </summary>
    class FileDB_MS_TRD_DataSet : FileDB_DataSet
    {
        public FileDB_MS_TRD_DataSet() : base(new DataTableClass().MsTrdTable(), "MS_TRD.txt")
        {
        }
    }
}
