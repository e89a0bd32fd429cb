namespace MART_PDA_CE50
{
    /// <summary>
    /// 바코드택, uploaded as [BARCODE]; file NEW_BARCODE_REQUEST.txt
    /// </summary>
    class FileDB_NEW_BARCODE_DataSet : FileDB_DataSet
    {
        public FileDB_NEW_BARCODE_DataSet() : base(new DataTableClass().NewBarcodeTempTable(), "NEW_BARCODE_REQUEST.txt")
        {
        }
    }
}
