namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves 발주요청 (OrderForm) to NEW_ORDER_REQUEST.txt.
    /// </summary>
    class FileDB_NEW_ORDER_REQUEST_Save : FileDB_Save
    {
        public FileDB_NEW_ORDER_REQUEST_Save() : base("NEW_ORDER_REQUEST.txt")
        {
        }
    }
}
