/*
 * Looks up one product by barcode and copies its record into the public fields. It tries three
 * sources in turn: MS_GOODS_SIMPLE_ range files, then MS_GOODS_ range files, then
 * NEW_INPUTGOODS.txt. In a range file, the first file whose name range brackets the barcode is
 * scanned line by line for an exact match. Between stages, returnCode stays "" to mean "not found
 * yet", so a later source is read only after the earlier ones missed. It ends as "0000" on a hit,
 * "1001" when no MS_GOODS_ file exists, "1002" on any exception, or "" when nothing matched.
 */
using System;
using System.IO;
using System.Text;

namespace MART_PDA_CE50
{
    class FileDB_MS_GOODS_Search
    {
        public string cdStore;
        public string cdGoods;
        public string nmGoods;
        public string dsGoods;
        public int prSale;
        public string dsTax;
        public string dsStock;
        public string nmUnit;
        public string cdTrdpl;
        public decimal prBuy;
        public int qtySafety;
        public string cdClass;
        public string nmSpec;
        public int prBottle;
        public decimal lastPrBuy;
        public int lastPrSale;
        public int qtyStock;
        public string prSaleProfit;
        public string cdThrow;
        public string rateIncentives;
        public string cdPosition;
        public string ynDc;
        public string ynPriceFix;
        public string ynSaleEnd;
        public string cdGoodsT;      
        public int qtyNepum;
        public string ynLink;
        public string cdGoodsL;
		
		/// <summary>
		/// Five extra sale prices, read only when StaticClass.pdaGubun is 3; otherwise they keep
		/// the int default 0.
		/// </summary>
		public int prSaleTrd1;
		public int prSaleTrd2;
		public int prSaleTrd3;
		public int prSaleTrd4;
		public int prSaleTrd5;


        BasicModul basicModul = new BasicModul();

        /// <summary>
        /// Inside the constructor this also acts as the progress flag: "" means no source has
        /// matched yet.
        /// </summary>
        public string returnCode = ""; 
        public string errorMessage = "";

		/// <summary>
		/// All the lookup happens here, and the class has no other method, so callers read the
		/// fields and returnCode right after construction.
		/// </summary>
		public FileDB_MS_GOODS_Search(string barcode)
        {
            string path = StaticClass.fileDBPath;
            string logFilePath = "";

            // Only the file-range test uses this padded form; for example, "880123" becomes
            // "88012300000000". The line match below compares the raw barcode. A barcode already
            // longer than 14 characters is left unchanged by PadRight.
            string searchBarcode = barcode.PadRight(14,'0');

            try
            {
                returnCode = "";
                DirectoryInfo dh = new DirectoryInfo(path);
                FileInfo[] fi;

                int fileIndex = -1;
                fi = dh.GetFiles("MS_GOODS_SIMPLE_*.txt");                
				for(int i=0; i<fi.Length; i++)
				{
					// A name such as MS_GOODS_SIMPLE_88000000000000-88999999999999.txt gives the
					// start "88000000000000" and the end "88999999999999". Names that do not split
					// into exactly two parts on '-' are skipped.
					string[] splitName = fi[i].Name.Replace("MS_GOODS_SIMPLE_","").Replace(".txt","").Split('-');
					if(splitName.Length == 2)
					{
						// CompareTo orders text, not numbers, so the test works as a number range
						// only when start, end and padded barcode have the same length. The first
						// file in GetFiles order that brackets the barcode wins.
						if(splitName[0].CompareTo(searchBarcode) <= 0 && splitName[1].CompareTo(searchBarcode) >= 0)
						{
							fileIndex = i;
							break;
						}
					}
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
                        // cdGoods is overwritten for every line read, so after a miss it holds the
                        // code from the last line scanned, not the input barcode. A line with
                        // fewer than two fields throws here and ends the whole search with "1002".
                        cdGoods = strLineList[1];
                        if (cdGoods == barcode)
                        {
                            cdStore = strLineList[0];
                            cdGoods = strLineList[1];
                            nmGoods = strLineList[2];
                            dsGoods = strLineList[3];
                            prSale = basicModul.ToInt(strLineList[4]);
                            dsTax = strLineList[5];
                            dsStock = strLineList[6];
                            nmUnit = strLineList[7];
                            cdTrdpl = strLineList[8];
                            prBuy = basicModul.ToDecimal(strLineList[9]);
                            qtySafety = basicModul.ToInt(strLineList[10], 0);
                            cdClass = strLineList[11];
                            nmSpec = strLineList[12];
                            prBottle = basicModul.ToInt(strLineList[13], 0);
                            // lastPrBuy and lastPrSale pass -1 as the second argument, where the
                            // other numeric fields pass 0. The NEW_INPUTGOODS stage assigns -1 to
                            // these two fields directly.
                            lastPrBuy = basicModul.ToDecimal(strLineList[14], -1);
                            lastPrSale = basicModul.ToInt(strLineList[15], -1);
                            qtyStock = basicModul.ToInt(strLineList[16], 0);
                            prSaleProfit = strLineList[17];
                            cdThrow = strLineList[18];
                            rateIncentives = strLineList[19];
                            cdPosition = strLineList[20];
                            ynDc = strLineList[21];
                            ynPriceFix = strLineList[22];
                            ynSaleEnd = strLineList[23];
                            cdGoodsT = strLineList[24];
                            qtyNepum = basicModul.ToInt(strLineList[25], 0);
                            ynLink = strLineList[26];
                            cdGoodsL = strLineList[27];

                            // Fields 28 to 32 are read only in this mode. In it, every matching
                            // line needs at least 33 fields, or the lookup fails with "1002".
                            if (StaticClass.pdaGubun == 3)
                            {
                                prSaleTrd1 = basicModul.ToInt(strLineList[28], 0);
                                prSaleTrd2 = basicModul.ToInt(strLineList[29], 0);
                                prSaleTrd3 = basicModul.ToInt(strLineList[30], 0);
                                prSaleTrd4 = basicModul.ToInt(strLineList[31], 0);
                                prSaleTrd5 = basicModul.ToInt(strLineList[32], 0);
                            }

                            // Setting "0000" here is what skips the two fallback stages below.
                            returnCode = "0000";
                            reader.Close();
                            fileStream.Close();
                            break;
                        }
                    }
                    reader.Close();
                    fileStream.Close();
                }

                // This second stage runs when the SIMPLE stage found no covering file, or found
                // one with no matching line.
                if(returnCode == "")
                {
                    // This pattern also matches the MS_GOODS_SIMPLE_ files. After "MS_GOODS_" is
                    // stripped, their start part still begins with "SIMPLE_", so it is compared as
                    // that text against the padded barcode.
                    fi = dh.GetFiles("MS_GOODS_*.txt");
                    fileIndex = -1;
					for(int i=0; i<fi.Length; i++)
					{
						string[] splitName = fi[i].Name.Replace("MS_GOODS_","").Replace(".txt","").Split('-');
						if(splitName.Length == 2)
						{
							if(splitName[0].CompareTo(searchBarcode) <= 0 && splitName[1].CompareTo(searchBarcode) >= 0)
							{
								fileIndex = i;
								break;
							}
						}
					}
                    
                    // This count includes the SIMPLE files and is checked after the scan. With no
                    // MS_GOODS_ file at all, the constructor returns "1001" and never reaches
                    // NEW_INPUTGOODS.txt.
                    if(fi.Length <= 0)
                    {
                        returnCode = "1001";
                        errorMessage = "상품정보 파일이 없습니다.";
                        return;
                    }                  
                    // With no covering file, returnCode stays "" and control falls through to
                    // NEW_INPUTGOODS.txt.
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
                            // The layout matches the SIMPLE files: the barcode is in field 1,
                            // followed by the same 28 base fields and the optional five trade
                            // prices.
                            cdGoods = strLineList[1];
                            if (cdGoods == barcode)
                            {
                                cdStore = strLineList[0];
                                cdGoods = strLineList[1];
                                nmGoods = strLineList[2];
                                dsGoods = strLineList[3];
                                prSale = basicModul.ToInt(strLineList[4]);
                                dsTax = strLineList[5];
                                dsStock = strLineList[6];
                                nmUnit = strLineList[7];
                                cdTrdpl = strLineList[8];
                                prBuy = basicModul.ToDecimal(strLineList[9]);
                                qtySafety = basicModul.ToInt(strLineList[10], 0);
                                cdClass = strLineList[11];
                                nmSpec = strLineList[12];
                                prBottle = basicModul.ToInt(strLineList[13], 0);
                                lastPrBuy = basicModul.ToDecimal(strLineList[14], -1);
                                lastPrSale = basicModul.ToInt(strLineList[15], -1);
                                qtyStock = basicModul.ToInt(strLineList[16], 0);
                                prSaleProfit = strLineList[17];
                                cdThrow = strLineList[18];
                                rateIncentives = strLineList[19];
                                cdPosition = strLineList[20];
                                ynDc = strLineList[21];
                                ynPriceFix = strLineList[22];
                                ynSaleEnd = strLineList[23];
                                cdGoodsT = strLineList[24];
                                qtyNepum = basicModul.ToInt(strLineList[25], 0);
                                ynLink = strLineList[26];
                                cdGoodsL = strLineList[27];

                                if (StaticClass.pdaGubun == 3)
                                {
                                    prSaleTrd1 = basicModul.ToInt(strLineList[28], 0);
                                    prSaleTrd2 = basicModul.ToInt(strLineList[29], 0);
                                    prSaleTrd3 = basicModul.ToInt(strLineList[30], 0);
                                    prSaleTrd4 = basicModul.ToInt(strLineList[31], 0);
                                    prSaleTrd5 = basicModul.ToInt(strLineList[32], 0);
                                }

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

                // Last stage: NEW_INPUTGOODS.txt is searched whole, without any range test.
                if(returnCode == "")
                {
                    logFilePath = path + "\\NEW_INPUTGOODS.txt";

                    FileStream fileStream = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader reader = new StreamReader(fileStream, Encoding.Default);
                    string[] strLineList = null;
                                        
                    while(!reader.EndOfStream)
                    {
                        string strLine = reader.ReadLine();
                        strLineList = strLine.Split('†');
                        cdGoods = strLineList[1];
                        if (cdGoods == barcode)
                        {
                            // This file has its own column order: 0 store, 1 code, 2 name, 3 spec,
                            // 4 buy price, 5 sale price, 6 prSaleProfit, 7 tax, 10 cdPosition, 11
                            // cdTrdpl. Every field not taken from the line gets a fixed value.
                            cdStore = strLineList[0];
                            cdGoods = strLineList[1];
                            nmGoods = strLineList[2];
                            dsGoods = "N";
                            prSale = basicModul.ToInt(strLineList[5]);
                            dsTax = strLineList[7];
                            dsStock = "0";
                            nmUnit = "";
                            cdTrdpl = strLineList[11];
                            prBuy = basicModul.ToDecimal(strLineList[4]);
                            qtySafety = 0;
                            cdClass = "";
                            nmSpec = strLineList[3];
                            prBottle = 0;
                            lastPrBuy = -1;
                            lastPrSale = -1;
                            qtyStock = 0;
                            prSaleProfit = strLineList[6];
                            cdThrow = "";
                            rateIncentives = "0";
                            cdPosition = strLineList[10];
                            ynDc = "Y";
                            ynPriceFix = "N";
                            ynSaleEnd = "N";
                            cdGoodsT = "";
                            qtyNepum = 1;
                            ynLink = "N";
                            cdGoodsL = "";

                            if (StaticClass.pdaGubun == 3)
                            {
                                // This file carries no per-level prices, so all five take the
                                // plain sale price; for example, prSale 1500 gives 1500 for
                                // prSaleTrd1 through prSaleTrd5.
                                prSaleTrd1 = prSale;
                                prSaleTrd2 = prSale;
                                prSaleTrd3 = prSale;
                                prSaleTrd4 = prSale;
                                prSaleTrd5 = prSale;
                            }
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
                // Any exception, from a missing folder to a short line, ends the search here.
                // Fields assigned before the throw keep their values.
                returnCode = "1002";
                errorMessage = "파일디비 검색오류 MS_GOODS.txt\n\n" + e.Message;
            }
        }    
    }
}
