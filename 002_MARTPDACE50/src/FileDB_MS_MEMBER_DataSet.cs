namespace MART_PDA_CE50
{
    /// <summary>
    /// 회원/매출처: downloaded [MS_MEMBER]; file MS_MEMBER.txt
    /// </summary>
    class FileDB_MS_MEMBER_DataSet : FileDB_DataSet
    {
        public FileDB_MS_MEMBER_DataSet() : base(new DataTableClass().MsMemberTable(), "MS_MEMBER.txt")
        {
        }
    }
}
