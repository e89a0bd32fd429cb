/*
 * Provides shared price arithmetic, local statistics storage and device certification code
 * generation. Rounding, conversion and encryption are all delegated to one BasicModul instance.
 * GetCalPrBuy and GetCalPrSale convert between buy and sale price around a margin taken on the
 * sale price. GetCalPrSale reads the store's rounding rule through GetDsCut before applying it.
 * GetCertify picks a GUID source, then encrypts it behind the PDA_GUBUN setting.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;

using System.Data;

using System.Windows.Forms;

using SystemNet;
using M3SystemNet;
using M3DeviceInfoCeNet;
using InkUserControl;
using ScannerNet;

using System.Security;

namespace MART_PDA_CE50
{
	/// <summary>
	/// Common에 대한 요약 설명입니다.
	/// </summary>
	internal class Common
	{
		BasicModul basicModul = new BasicModul();

		public Common()
		{
		}

		/// <summary>
		/// 매입가 계산
		/// </summary>
		public decimal GetCalPrBuy(decimal profit, decimal prSale)
		{
			// Margin is a share of the sale price, so e.g. profit 20 and prSale 1000 give 1000 -
			// 200 = 800.00.
			return basicModul.Round(prSale - ((profit / 100) * prSale), 2);
		}

		/// <summary>
		/// 수익률 계산
		/// </summary>
		public decimal GetCalPrSaleProfit(decimal prBuy, decimal prSale)
		{
			decimal profit = 0;
			// A zero sale price leaves the margin at 0 instead of dividing by zero. For example,
			// prBuy 800 and prSale 1000 give 200 / 1000 * 100 = 20.00, and a loss is reported as
			// 0.
			if (prSale != 0)
				profit = basicModul.Round((prSale - prBuy) / prSale * 100, 2);
			if (profit < 0)
				profit = 0;
			return profit;
		}

		/// <summary>
		/// 판매가 계산
		/// </summary>
		public decimal GetCalPrSale(decimal profit, decimal prBuy)
		{
			string dsCut = "";
			int    unit = -1;
			string gubun = "";
			string nmGubun = "";

			GetDsCut(out dsCut, out unit, out gubun, out nmGubun);

			decimal prSale = 0;
			// At 100 or more the divisor 1 - profit/100 is zero or negative, so the buy price is
			// used unchanged.
			if (profit < 100)
			{
				// This is the inverse of GetCalPrBuy: e.g. prBuy 800 at profit 20 gives 800 / 0.8
				// = 1000 before rounding.
				string val = basicModul.ToString(prBuy / (1 - profit / 100));
				// Setting "0" rounds to a whole number. Other codes use GetDsCut's unit and mode,
				// and a code it does not recognise leaves gubun empty, so prSale stays 0.
				if (dsCut == "0")
					prSale = basicModul.Round(val, 0);
				else
				{
					if (gubun == "0")
						prSale = basicModul.ToDecimal(basicModul.coinFloor(val, unit));
					else if (gubun == "1")
						prSale = basicModul.ToDecimal(basicModul.coinRound(val, unit));
					else if (gubun == "2")
						prSale = basicModul.ToDecimal(basicModul.coinCeiling(val, unit));
				}
			}
			else
			{
				prSale = prBuy;
			}
			return prSale;
		}

		/// <summary>
		/// 절사문구 설정
		/// </summary>
		public void GetDsCut(out string dsCut, out int unit, out string gubun, out string nmGubun)
		{
			string txt = "ABCDEFGHIJKLMNOPQRSTUVWX";
			// The rule is one character read from StaticClass.conf at offset 140. The 24 letters
			// encode 8 units times 3 modes.
			dsCut = basicModul.ToSubstring(StaticClass.conf, 140, 1);
			unit = -1;
			gubun = "";
			nmGubun = "";
			int xno = txt.IndexOf(dsCut);
			int ino;
			if (xno >= 0)
			{
				// Position within each group of three picks the mode: 0 ceiling, 1 round, 2 floor.
				if (xno % 3 == 0)
					gubun = "2";
				else if (xno % 3 == 1)
					gubun = "1";
				else if (xno % 3 == 2)
					gubun = "0";

				// The group number picks the unit. For example, 'E' is index 4: 4 % 3 = 1 gives
				// round and 4 / 3 = 1 gives unit 10, labelled "10원 단위 반올림".
				ino = basicModul.Floor(xno / 3);
				if (ino == 0)
					unit = 1;
				else if (ino == 1)
					unit = 10;
				else if (ino == 2)
					unit = 50;
				else if (ino == 3)
					unit = 100;
				else if (ino == 4)
					unit = 500;
				else if (ino == 5)
					unit = 1000;
				else if (ino == 6)
					unit = 5000;
				else if (ino == 7)
					unit = 10000;

				nmGubun = unit.ToString() + "원 단위 ";
				if (gubun == "0")
					nmGubun += "절사";
				else if (gubun == "1")
					nmGubun += "반올림";
				else if (gubun == "2")
					nmGubun += "절상";
			}	
		}

		/// <summary>
		/// Statistics - Master, Detail 갯수 Local 저장
		/// </summary>
		public void SetStatistics(string gubun, string masterCount, string detailCount)
		{
			FileDB_STATISTICS_DataSet statisticsDataSet = new FileDB_STATISTICS_DataSet();

			// Rows are keyed by gubun. A matching row is overwritten and a missing one is added,
			// both stamped with the current time, then the whole dataset is saved back.
			DataRow[] dr = statisticsDataSet.dataSet.Tables["listDataTable"].Select("gubun = '" + gubun + "'");

			if (dr.Length == 0)
			{
				DataRow row = statisticsDataSet.dataSet.Tables["listDataTable"].NewRow();
				row["gubun"] = gubun;
				row["masterCount"] = masterCount;
				row["detailCount"] = detailCount;
				row["updateSysDate"] = DateTime.Now.ToString("yyyy.MM.dd HH:mm");
				statisticsDataSet.dataSet.Tables["listDataTable"].Rows.Add(row);
			}
			else
			{
				dr[0]["masterCount"] = masterCount;
				dr[0]["detailCount"] = detailCount;
				dr[0]["updateSysDate"] = DateTime.Now.ToString("yyyy.MM.dd HH:mm");
			}

			FileDB_STATISTICS_DataSet_Save statisticsDataSetSave = new FileDB_STATISTICS_DataSet_Save();
			statisticsDataSetSave.dataSet = statisticsDataSet.dataSet;
			statisticsDataSetSave.Save();
		}
		/// <summary>
		/// Statistics - Master, Detail 갯수 Local 가져오기
		/// </summary>
		public void GetStatistics(string gubun, out string masterCount, out string detailCount)
		{
			masterCount = "";
			detailCount = "";

			FileDB_STATISTICS_DataSet statisticsDataSet = new FileDB_STATISTICS_DataSet();

			DataRow[] dr = statisticsDataSet.dataSet.Tables["listDataTable"].Select("gubun = '" + gubun + "'");

			// Without a matching row both counts stay empty strings.
			if (dr.Length > 0)
			{
				masterCount = dr[0]["masterCount"].ToString();
				detailCount = dr[0]["detailCount"].ToString();
			}
		}
		/// <summary>
		/// 인증코드 생성
		/// </summary>
		public string GetCertify()
		{
			ScannerNet.Scanner scannerNet = new Scanner();
			SCAN_DEVICE_TYPE scanType = scannerNet.GetDeviceType();

			string guid = "";
			bool deviceCodeDefault = false;
			// A stored DEVICE_CODE that decrypts to the all-f GUID text forces the M3 device-info
			// path even on other scanner types.
			if (basicModul.ToSubstring(basicModul.Decrypt(basicModul.ConfigureXmlRead("DEVICE_CODE"), 2843), 1) == "ffffffff-ffff-ffff-ffff-ffffffffffff")
				deviceCodeDefault = true;

			if (scanType == SCAN_DEVICE_TYPE.SM3X || deviceCodeDefault)
			{
				M3DeviceInfoCeNet.M3DeviceInfoCeNet m3InfoCeNet = new M3DeviceInfoCeNet.M3DeviceInfoCeNet();
				Guid guidInfo = new Guid();
				m3InfoCeNet.GetGuidCe(ref guidInfo);
				// Bytes are printed in ToByteArray order, so the first three groups differ from
				// what Guid.ToString would show.
				byte[] bytes = guidInfo.ToByteArray();

				guid = String.Format("{0:x2}{1:x2}{2:x2}{3:x2}-{4:x2}{5:x2}-{6:x2}{7:x2}-{8:x2}{9:x2}-{10:x2}{11:x2}{12:x2}{13:x2}{14:x2}{15:x2}",
					bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5], bytes[6], bytes[7], bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
			}
			else
			{
				SystemNet.SystemNet systemNet = new SystemNet.SystemNet();
				// This source prefixes its text with "GUID : ", which is stripped.
				guid = systemNet.GetGuid().Replace("GUID : ", "");
			}

			// The PDA_GUBUN setting is prepended, and the result is encrypted with the same key
			// used to decrypt DEVICE_CODE above.
			string tmpValue = basicModul.ConfigureXmlRead("PDA_GUBUN") + guid;

			string certifyEncrypt = basicModul.Encrypt(tmpValue, 2843);
	
			return certifyEncrypt;
		}
	}
}
