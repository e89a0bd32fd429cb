namespace MART_PDA_CE50
{
    /// <summary>
    /// 행사 상세: downloaded [MS_SPC_D]; file MS_SPC_D.txt
    /// </summary>
    class FileDB_MS_SPC_D_DataSet : FileDB_DataSet
    {
        public FileDB_MS_SPC_D_DataSet() : base(new DataTableClass().MsSpcDTable(), "MS_SPC_D.txt")
        {
        }
    }
}
