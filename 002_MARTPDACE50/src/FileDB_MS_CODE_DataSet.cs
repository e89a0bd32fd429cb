namespace MART_PDA_CE50
{
    /// <summary>
    /// 공통코드: downloaded [MS_CODE]; file MS_CODE.txt
    /// </summary>
    class FileDB_MS_CODE_DataSet : FileDB_DataSet
    {
        public FileDB_MS_CODE_DataSet() : base(new DataTableClass().MsCodeTable(), "MS_CODE.txt")
        {
        }
    }
}
