/*
 * Reads and deletes rows in the stocktake, special-price and print temporary tables for a handheld
 * client, and reads standard goods data. Each read method builds parameterized SQL, runs it
 * through dbTools with the shared cdStore field first among its parameters, and leaves the result
 * in the shared dataTable field. It then sends gubun followed by "ROWCOUNT=n" with sendData and
 * logs the same count through expression with noPda. Delete methods send gubun followed by
 * "[DELETE]" instead. Any nonzero errCode becomes an exception for the caller.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MART_PDA_SERVER {
	public partial class MainForm : System.Windows.Forms.Form {

		#region SilsaTemp_정보가져오기
		/// <summary>
		/// Collects the stocktake rows for the store's current stocktake month and sends only their
		/// count back. Any of cdGoods, cdWareHouse or noPos passed as an empty string matches every
		/// value of that column.
		/// </summary>
		private void slSilsaTempDB(String gubun, String cdGoods, String cdWareHouse, String noPos) {
			String sql = "";

			try {
				// The month is the first six characters of MS_STORE.YMD_SILSA, so YYYYMMDD becomes
				// YYYYMM. The inner query keeps only SL_SILSA rows with a NULL QTY_SILSA whose
				// goods are in use. QTY_SETTLE is book stock minus the counted quantity; for
				// example, 10 minus 7 gives 3.
				sql
					= "  SELECT  T2.CD_STORE,           	" + "\n"
					+ "          T2.YM_SILSA,           	" + "\n"
					+ "          T2.CD_WAREHOUSE,        	" + "\n"
					+ "          T2.CD_GOODS,           	" + "\n"
					+ "          T2.NM_GOODS,           	" + "\n"
					+ "          T2.NM_UNIT,           		" + "\n"
					+ "          T2.PR_SALE,           		" + "\n"
					+ "          T2.PR_BUY,           		" + "\n"
					+ "          T2.QTY_STOCK,           	" + "\n"
					+ "          T1.QTY_SILSA,          	" + "\n"
					+ "          T2.QTY_STOCK - T1.QTY_SILSA AS QTY_SETTLE,	" + "\n"
					+ "          T1.CD_SAWON_CHG,         	" + "\n"
					+ "          T1.DT_CHANGE,          	" + "\n"
					+ "          T1.YMD_SILSA     		" + "\n"
					+ "  FROM  SL_SILSA_TEMP T1 INNER JOIN   " + "\n"
					+ "           (SELECT  T1.CD_STORE,    " + "\n"
					+ "                   T1.YM_SILSA,    " + "\n"
					+ "                   T1.CD_WAREHOUSE, " + "\n"
					+ "                   T2.CD_GOODS,    " + "\n"
					+ "                   T2.NM_GOODS,    " + "\n"
					+ "                   T2.NM_UNIT,    " + "\n"
					+ "                   T2.PR_SALE,    " + "\n"
					+ "                   T2.PR_BUY,    " + "\n"
					+ "                   T1.QTY_STOCK   " + "\n"
					+ "             FROM  SL_SILSA T1 INNER JOIN   " + "\n"
					+ "                   MS_GOODS T2 ON (T1.CD_STORE = T2.CD_STORE AND T1.CD_GOODS = T2.CD_GOODS_T AND T2.YN_USE = 'Y' AND (T2.CD_GOODS = @cdGoods OR @cdGoods = '') )" + "\n"
					+ "             WHERE  T1.CD_STORE = @cdStore   " + "\n"
					+ "               AND  T1.YM_SILSA = (SELECT  SUBSTRING(YMD_SILSA, 1, 6)   " + "\n"
					+ "                                     FROM  MS_STORE   " + "\n"
					+ "                                     WHERE  CD_STORE = @cdStore   " + "\n"
					+ "                                     )   " + "\n"
					+ "                AND (T1.CD_WAREHOUSE = @cdWareHouse OR @cdWareHouse = '')  " + "\n"
					+ "              AND  T1.QTY_SILSA IS NULL     " + "\n"
					+ "          ) T2 ON (T1.CD_STORE = T2.CD_STORE   " + "\n"
					+ "                AND T1.YM_SILSA = T2.YM_SILSA   " + "\n"
					+ "                AND T1.CD_GOODS = T2.CD_GOODS    " + "\n"
					+ "               AND T1.CD_WAREHOUSE = T2.CD_WAREHOUSE)" + "\n"
					+ "  WHERE  T1.CD_STORE = @cdStore " + "\n"
					+ "    AND  T1.YM_SILSA = (SELECT  SUBSTRING(YMD_SILSA, 1, 6)     " + "\n"
					+ "                            FROM  MS_STORE     " + "\n"
					+ "                              WHERE  CD_STORE = @cdStore   " + "\n"
					+ "                            )     " + "\n"
					+ "    AND (T1.CD_GOODS = @cdGoods OR @cdGoods = '')  " + "\n"
					+ "    AND (T1.CD_WAREHOUSE = @cdWareHouse OR @cdWareHouse = '')  " + "\n"
					+ "    AND (T1.NO_POS = @noPos OR @noPos = '') " + "\n";
				String	errCode = "";
				String	errText = "";
								
				// Names and values are matched by position, so both arrays must keep the same
				// order.
				String[] paramNames = new String[] { "cdStore", "cdGoods", "cdWareHouse", "noPos" };
				String[] paramValues = new String[] { cdStore, cdGoods, cdWareHouse, noPos };

				// The result is stored in the shared dataTable field rather than returned, and
				// "listDataTable" is the table name passed to dbTools.
				dataTable =  dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, paramNames, paramValues, "listDataTable", ref errCode, ref errText);

				// "0000" is the only errCode treated as success; errText becomes the exception
				// message.
				if (errCode != "0000")
				{
					throw (new Exception(errText));
				}

				// The row count is sent before any row data, so the client knows how many rows to
				// expect.
				int rowCount = dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount.ToString());
			} catch (Exception ex) {
				// Callers receive a plain Exception that carries only the message text of the
				// original error.
				throw new Exception(ex.Message);
			}
		}
						
		#endregion

		#region Spc_정보2가져오기
		/// <summary>
		/// Looks up the special-price temp rows for one store, price type and item, and sends their
		/// count. Matching is exact on all three keys, so an empty cdGoods matches only an empty
		/// code.
		/// </summary>
		private void slSpcTempDB(String gubun, String dsSpc, String cdGoods) {
			String sql = "";

			try {
				sql
					= "  SELECT  T1.CD_STORE,  " + "\n"
					+ "          T1.DS_SPC,  " + "\n"
					+ "          T1.CD_GOODS,  " + "\n"
					+ "          T2.NM_GOODS,  " + "\n"
					+ "          T1.PR_SALE,  " + "\n"
					+ "          T1.CD_SAWON,  " + "\n"
					+ "          T1.DT_CREATE,  " + "\n"
					+ "          T1.NO_DEVICE_CHG   " + "\n"
					+ "  FROM  MS_SPC_TEMP T1 INNER JOIN  " + "\n"
					+ "           MS_GOODS T2   " + "\n"
					+ "   ON T1.CD_STORE = T2.CD_STORE AND T1.CD_GOODS = T2.CD_GOODS   " + "\n"
					+ "  WHERE  T1.CD_STORE = @cdStore    " + "\n"
					+ "    AND  T1.DS_SPC   = @dsSpc    " + "\n"
					+ "    AND  T1.CD_GOODS = @cdGoods" + "\n";

				String	errCode = "";
				String	errText = "";
								
				String[] paramNames = new String[] { "cdStore", "dsSpc", "cdGoods"};
				String[] paramValues = new String[] { cdStore, dsSpc, cdGoods };

				dataTable =  dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, paramNames, paramValues, "listDataTable", ref errCode, ref errText);

				if (errCode != "0000")
				{
					throw (new Exception(errText));
				}

				int rowCount = dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount.ToString());
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}
		#endregion

		#region Spc_정보_삭제
		/// <summary>
		/// Removes the special-price temp rows that slSpcTempDB would return for the same dsSpc and
		/// cdGoods. It sends "[DELETE]" with no row count, even when no row matched. There is no
		/// try block here, so a DB error reaches the caller as the original exception.
		/// </summary>
		private void slSpcTempDeleteDB(String gubun, String dsSpc, String cdGoods) {
			String				errCode = "";
			String				errText = "";
			String sql
				= "  DELETE FROM MS_SPC_TEMP WHERE CD_STORE = @cdStore AND DS_SPC = @dsSpc AND CD_GOODS = @cdGoods";

			String[] paramNames
				= new String[] { "cdStore", "dsSpc", "cdGoods" };
			String[] paramValues
				= new String[] { cdStore, dsSpc, cdGoods };
			
			dbTools.DBExecuteSQL(StaticClass.connectionString, sql, paramNames, paramValues, ref errCode, ref errText);
			
			if (errCode != "0000") throw (new Exception(errText));

			sendData(gubun + "[DELETE]");
		}
		#endregion



		#region Print_정보2가져오기
		/// <summary>
		/// Looks up the label-print temp rows for a six-part key and sends their count.
		/// </summary>
		private void slPrintTempDB(String gubun, String dsPrint, String cdTemplate, String cdSawon, String ymdInsert, String cdGoods) {
			String sql = "";

			try {
				// The SELECT left-pads CD_TEMPLATE with zeros to three characters, so a template
				// of 7 is returned as "007". It uses the column alias exactly as written.
				sql
					= "  SELECT  T1.CD_STORE,  "	+ "\n"
					+ "          T1.DS_PRINT,  "	+ "\n"
					+ "          REPLICATE('0', 3-DATALENGTH(CONVERT(VARCHAR(3), T1.CD_TEMPLATE))) + CONVERT(VARCHAR(3), T1.CD_TEMPLATE) AS CD_TEMPALTE,  "	+ "\n"
					+ "          T1.CD_SAWON,  "	+ "\n"
					+ "          T1.YMD_INSERT,  "	+ "\n"
					+ "          T1.CD_GOODS,  "	+ "\n"
					+ "          T2.NM_GOODS,  "	+ "\n"
					+ "          T1.QTY_PRINT,  "	+ "\n"
					+ "          T1.DT_CREATE,  "	+ "\n"
					+ "          T1.NO_DEVICE_CHG   "	+ "\n"
					+ "  FROM  MS_PRINT_TEMP T1 INNER JOIN  "	+ "\n"
					+ "        MS_GOODS T2    "	+ "\n"
					+ "   ON   T1.CD_STORE = T2.CD_STORE    "	+ "\n"
					+ "  AND  T1.CD_GOODS = T2.CD_GOODS   "	+ "\n"
					+ "  WHERE  T1.CD_STORE    = @cdStore    "	+ "\n"
					+ "    AND  T1.DS_PRINT    = @dsPrint   "	+ "\n"
					+ "    AND  T1.CD_TEMPLATE = @cdTemplate   "	+ "\n"
					+ "    AND  T1.CD_SAWON    = @cdSawon   "	+ "\n"
					+ "    AND  T1.YMD_INSERT  = @ymdInsert   "	+ "\n"
					+ "    AND  T1.CD_GOODS    = @cdGoods   "	+ "\n";

				String	errCode = "";
				String	errText = "";

				// cdTemplate goes through basicModul.ToInt with 0 as the fallback and back to
				// text. The WHERE clause then compares against the stored template value rather
				// than the padded text that the SELECT returns.
				String cdTemplateNum = basicModul.ToInt(cdTemplate, 0).ToString();
								
				String[] paramNames = new String[] { "cdStore", "dsPrint", "cdTemplate", "cdSawon", "ymdInsert", "cdGoods" };
				String[] paramValues = new String[] { cdStore, dsPrint, cdTemplateNum, cdSawon, ymdInsert, cdGoods };

				dataTable =  dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, paramNames, paramValues, "listDataTable", ref errCode, ref errText);

				if (errCode != "0000")
				{
					throw (new Exception(errText));
				}

				int rowCount = dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount.ToString());
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}
		#endregion

		#region PrintTem_정보_삭제
		/// <summary>
		/// Deletes the print temp rows matching the same six keys as slPrintTempDB. The template is
		/// normalized the same way, so the DELETE targets the same rows as the read.
		/// </summary>
		private void slPrintTempDeleteDB(String gubun, String dsPrint, String cdTemplate, String cdSawon, String ymdInsert, String cdGoods) {
			String				errCode = "";
			String				errText = "";
			String sql
				= "  DELETE FROM MS_PRINT_TEMP WHERE CD_STORE = @cdStore AND DS_PRINT = @dsPrint AND CD_TEMPLATE = @cdTemplate AND CD_SAWON = @cdSawon AND YMD_INSERT = @ymdInsert AND CD_GOODS = @cdGoods";


			String cdTemplateNum = basicModul.ToInt(cdTemplate, 0).ToString();

			String[] paramNames
				= new String[] { "cdStore", "dsPrint", "cdTemplate", "cdSawon", "ymdInsert", "cdGoods" };
			String[] paramValues
				= new String[] { cdStore, dsPrint, cdTemplateNum, cdSawon, ymdInsert, cdGoods };
			
			dbTools.DBExecuteSQL(StaticClass.connectionString, sql, paramNames, paramValues, ref errCode, ref errText);
			
			if (errCode != "0000") throw (new Exception(errText));

			// A success reply is sent whether zero or many rows were deleted.
			sendData(gubun + "[DELETE]");

		}

		#endregion

		#region GOODS_(PO) 정보_표준품에서 가져오기
		/// <summary>
		/// Reads the goods row for cdGoods from the standard catalogue kept under store code
		/// '0000', whatever the current store is.
		/// </summary>
		private void msGoodsStandardDB(String gubun, String cdGoods) {
			String sql = "";

			try {
				// PR_SALE is converted to INT in the result. The query filters on the literal
				// store '0000', so the cdStore parameter passed below does not affect the rows
				// returned.
				sql
					= "  SELECT  T1.CD_GOODS,  "	+ "\n"
					+ "          T1.NM_GOODS,  "	+ "\n"
					+ "          T1.NM_SPEC,  "	+ "\n"
					+ "          T1.PR_BUY,  "	+ "\n"
					+ "          CONVERT(INT,T1.PR_SALE) AS PR_SALE,   "	+ "\n"
					+ "          T1.DS_TAX    "	+ "\n"
					+ "  FROM  MS_GOODS T1   "	+ "\n"
					+ "    WHERE  T1.CD_STORE = '0000'     "	+ "\n"
					+ "    AND  T1.CD_GOODS = @cdGoods"	+ "\n";

				String	errCode = "";
				String	errText = "";
								
				String[] paramNames = new String[] { "cdStore", "cdGoods"};
				String[] paramValues = new String[] { cdStore, cdGoods };

				dataTable =  dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, paramNames, paramValues, "listDataTable", ref errCode, ref errText);

				if (errCode != "0000")
				{
					throw (new Exception(errText));
				}

				int rowCount = dataTable.Rows.Count;

				// The reply and log format are the same as in the other read methods, so the
				// client can handle all of them in one way.
				sendData(gubun + "ROWCOUNT=" + rowCount.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount.ToString());
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}
		#endregion
	}
}
