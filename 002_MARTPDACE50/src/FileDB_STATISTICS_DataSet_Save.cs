namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves the statistics table read by FileDB_STATISTICS_DataSet back to STATISTICS.txt.
    /// </summary>
    class FileDB_STATISTICS_DataSet_Save : FileDB_Save
    {
        public FileDB_STATISTICS_DataSet_Save() : base("STATISTICS.txt")
        {
        }
    }
}
