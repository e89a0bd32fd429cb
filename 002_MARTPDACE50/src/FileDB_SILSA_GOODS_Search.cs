/*
 * Finds the record for one barcode among SILSA_GOODS_start-end.txt range files and copies its five
 * fields into the public fields. It picks the first file whose name range brackets the barcode
 * padded to 14 characters with '0', then reads it until field 2 equals the unpadded barcode.
 * returnCode ends as "0000" on a hit, "1001" when no SILSA_GOODS_ file exists, "1002" when no file
 * covers the barcode or an exception occurs, and "" when the covering file has no matching line.
 */
using System;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    class FileDB_SILSA_GOODS_Search
    {
        public string cdStore;
        public string ymSilsa;
        public string cdGoods;
        public string cdWareHouse;
        public int qtyStock;

        BasicModul basicModul = new BasicModul();

        public string returnCode = ""; 
        public string errorMessage = "";

        public FileDB_SILSA_GOODS_Search(string barcode)
        {
            string path = StaticClass.fileDBPath;
            string logFilePath = "";

            string searchBarcode = barcode.PadRight(14,'0');

            try
            {
                DirectoryInfo dh = new DirectoryInfo(path);
                FileInfo[] fi;

                int fileIndex = -1;
                fi = dh.GetFiles("SILSA_GOODS_*.txt");
                fileIndex = -1;
                for(int i=0; i<fi.Length; i++)
                {
                    string[] splitName = fi[i].Name.Replace("SILSA_GOODS_","").Replace(".txt","").Split('-');
                    if(splitName.Length == 2)
                    {
                        // This is a text comparison, as in the goods search. For example, a
                        // barcode of "12345" is tested as "12345000000000" against each file's
                        // start and end codes.
                        if(splitName[0].CompareTo(searchBarcode) <= 0 && splitName[1].CompareTo(searchBarcode) >= 0)
                        {
                            fileIndex = i;
                            break;
                        }
                    }
                }
                // This is checked after the loop, so an empty folder reports "1001" before the
                // missing-range case below.
                if(fi.Length <= 0)
                {
                    returnCode = "1001";
                    errorMessage = "실사파일이 없습니다.";
                    return;
                }
                // This uses the same code as the exception path, so callers can tell the two apart
                // only by errorMessage.
                if(fileIndex < 0)
                {
                    returnCode = "1002";
                    errorMessage = "해당 상품에 대한 실사파일이 없습니다.";
                    return;
                }
                if(fileIndex >= 0)
                {
                    logFilePath = fi[fileIndex].FullName;

                    FileStream fileStream = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                    string[] strLineList = null;
                                        
                    while(!reader.EndOfStream)
                    {
                        string strLine = reader.ReadLine();
                        strLineList = strLine.Split('†');
                        // In this layout the barcode is field 2, after the store code and ymSilsa.
                        // After a miss, cdGoods keeps the last code scanned.
                        cdGoods = strLineList[2];
                        if (cdGoods == barcode)
                        {
                            cdStore = strLineList[0];
                            ymSilsa = strLineList[1];
                            cdGoods = strLineList[2];
                            cdWareHouse = strLineList[3];
                            qtyStock = basicModul.ToInt(strLineList[4], 0);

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
                errorMessage = "파일디비 검색오류 SILSA_GOODS.txt\n\n" + e.Message;
            }
        }    
    }
}
