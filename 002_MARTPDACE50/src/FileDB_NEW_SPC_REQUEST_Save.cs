namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves 행사요청 (SpcRequestForm, SpcOkForm) to NEW_SPC_REQUEST.txt.
    /// </summary>
    class FileDB_NEW_SPC_REQUEST_Save : FileDB_Save
    {
        public FileDB_NEW_SPC_REQUEST_Save() : base("NEW_SPC_REQUEST.txt")
        {
        }
    }
}
