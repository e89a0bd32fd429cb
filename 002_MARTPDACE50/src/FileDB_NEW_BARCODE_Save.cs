namespace MART_PDA_CE50
{
    /// <summary>
    /// Saves 바코드택 (BarcodeForm) to NEW_BARCODE_REQUEST.txt.
    /// </summary>
    class FileDB_NEW_BARCODE_Save : FileDB_Save
    {
        public FileDB_NEW_BARCODE_Save() : base("NEW_BARCODE_REQUEST.txt")
        {
        }
    }
}
