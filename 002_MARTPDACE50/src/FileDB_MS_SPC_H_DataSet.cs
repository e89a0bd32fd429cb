namespace MART_PDA_CE50
{
    /// <summary>
    /// 행사 헤더: downloaded [MS_SPC_H]; file MS_SPC_H.txt
    /// </summary>
    class FileDB_MS_SPC_H_DataSet : FileDB_DataSet
    {
        public FileDB_MS_SPC_H_DataSet() : base(new DataTableClass().MsSpcHTable(), "MS_SPC_H.txt")
        {
        }
    }
}
