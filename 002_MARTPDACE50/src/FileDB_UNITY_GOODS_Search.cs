/*
 * Looks up one product by barcode in the UNITY_FILE_DB subfolder. It picks the
 * UNITY_GOODS_start-end.txt file whose name range brackets the barcode padded to 14 characters
 * with '0', then scans it for a line whose field 0 equals the unpadded barcode. On a hit, eleven
 * fields are copied into the public fields, with both name fields passed through
 * basicModul.Decrypt. returnCode ends as "0000" on a hit, "1001" when no UNITY_GOODS_ file exists,
 * "1002" on any exception, and "" when no file covers the barcode or no line matches.
 */
using System;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    class FileDB_UNITY_GOODS_Search
    {
        public string cdGoods;
        public string nmGoods;
        public string nmGoodsShort;
        public string nmSpec;
        public string nmUnit;
        public string dsTax;
        public decimal prBuy;
        public int prSale;
        public string ynAdult;
        public string cdGoodsT;
        public int qtyNepum;

        BasicModul basicModul = new BasicModul();

        public string returnCode = ""; 
        public string errorMessage = "";

        public FileDB_UNITY_GOODS_Search(string barcode)
        {
            // Files are looked up in a subfolder of the file-database folder, not in the folder
            // itself.
            string path = StaticClass.fileDBPath + "UNITY_FILE_DB\\";
            string logFilePath = "";

            string searchBarcode = barcode.PadRight(14,'0');

            try
            {
                DirectoryInfo dh = new DirectoryInfo(path);
                FileInfo[] fi;

                int fileIndex = -1;
                fi = dh.GetFiles("UNITY_GOODS_*.txt");
                fileIndex = -1;
                for (int i = 0; i < fi.Length; i++)
                {
                    string[] splitName = fi[i].Name.Replace("UNITY_GOODS_", "").Replace(".txt", "").Split('-');
                    if (splitName.Length == 2)
                    {
                        // This is the same text-ordered range test as the other searches; the
                        // first bracketing file in GetFiles order is used.
                        if (splitName[0].CompareTo(searchBarcode) <= 0 && splitName[1].CompareTo(searchBarcode) >= 0)
                        {
                            fileIndex = i;
                            break;
                        }
                    }
                }

                // Unlike the SILSA search, a missing covering file is not reported as an error
                // here; returnCode just stays "".
                if (fi.Length <= 0)
                {
                    returnCode = "1001";
                    errorMessage = "상품정보 파일이 없습니다.";
                    return;
                }
                if (fileIndex >= 0)
                {
                    logFilePath = fi[fileIndex].FullName;

                    FileStream fileStream = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                    string[] strLineList = null;

                    while (!reader.EndOfStream)
                    {
                        string strLine = reader.ReadLine();
                        strLineList = strLine.Split('†');
                        // The barcode is field 0 in this layout, not field 1 as in the MS_GOODS
                        // files. After a miss, cdGoods holds the last code scanned.
                        cdGoods = strLineList[0];
                        if (cdGoods == barcode)
                        {
                            cdGoods = strLineList[0];
                            // Both name fields pass through basicModul.Decrypt with 2843 as the
                            // second argument; the other text fields are copied as stored.
                            nmGoods = basicModul.Decrypt(strLineList[1], 2843);
                            nmGoodsShort = basicModul.Decrypt(strLineList[2], 2843);
                            nmSpec = strLineList[3];
                            nmUnit = strLineList[4];
                            dsTax = strLineList[5];
                            prBuy = basicModul.ToDecimal(strLineList[6]);
                            prSale = basicModul.ToInt(strLineList[7]);
                            ynAdult = strLineList[8];
                            cdGoodsT = strLineList[9];
                            // Here prSale and qtyNepum use the one-argument ToInt, whereas the
                            // MS_GOODS search passes 0 as a second argument for qtyNepum.
                            qtyNepum = basicModul.ToInt(strLineList[10]);

                            returnCode = "0000";
                            reader.Close();
                            fileStream.Close();
                            break;
                        }
                    }
                    reader.Close();
                    fileStream.Close();
                }
            }
            catch(Exception e)
            {
                returnCode = "1002";
                errorMessage = "파일디비 검색오류 MS_GOODS.txt\n\n" + e.Message;
            }
        }
    }
}
