using System.Data;

namespace MART_PDA_CE50
{
    /// <summary>
    /// Looks up one staff member by staff number in MS_SAWON.txt for the offline login; returnCode
    /// "0000" found, "" not found (also when the file is missing), "1002" read error.
    /// </summary>
    class FileDB_MS_SAWON_Search
    {
        public string cdStore;
        public string cdSawon;
        public string nmSawon;
        public string noPassword;
        public string empWork;
        public string inputGoodsGrade;
        public string ynAuthority;

        public string returnCode = ""; 
        public string errorMessage = "";

        public FileDB_MS_SAWON_Search(string id)
        {
            FileDB_DataSet sawonDataSet = new FileDB_DataSet(new DataTableClass().MsSawonTable(), "MS_SAWON.txt");
            if (sawonDataSet.returnCode != "0000")
            {
                returnCode = sawonDataSet.returnCode;
                errorMessage = sawonDataSet.errorMessage;
                return;
            }

            foreach (DataRow row in sawonDataSet.dataSet.Tables["listDataTable"].Rows)
            {
                if (row["cdSawon"].ToString() == id)
                {
                    cdStore = row["cdStore"].ToString();
                    cdSawon = row["cdSawon"].ToString();
                    nmSawon = row["nmSawon"].ToString();
                    noPassword = row["noPassword"].ToString();
                    empWork = row["empWork"].ToString();
                    inputGoodsGrade = row["inputGoodsGrade"].ToString();
                    ynAuthority = row["ynAuthority"].ToString();

                    returnCode = "0000";
                    break;
                }
            }
        }
    }
}
