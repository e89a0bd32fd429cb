/*
 * Answers PDA requests by querying the store database through dbTools, keeping each lookup's
 * result in the shared dataTable field and sending the PDA a reply that begins with the caller's
 * gubun prefix. Lookups reply with "ROWCOUNT=" and the row count (stock-count goods also get a
 * list of code ranges) and pass the same count to expression together with noPda. The two
 * deletions reply "[DELETE]" only after all their database work has succeeded. Each method passes
 * the cdStore field as a query parameter and treats any noAuth other than "0000" from dbTools as a
 * failure, throwing msgError. Purchase deletion alone runs its statements on one connection and
 * transaction, so the accounting, order and purchase tables change together.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;// IP
using System.Data.SqlClient;
using System.Net.NetworkInformation;	// 포트
using NetFwTypeLib;	// 방화벽




namespace MART_PDA_SERVER
{
	public partial class MainForm : Form
	{
		// 선택물품설정
		void silsaGoodsDB(string gubun, string cdGoods, string cdWareHouse)
		{
			// The query picks the stock-count rows still waiting to be counted, and the code below
			// turns them into code ranges for the PDA.
			string query = "";
			
			try
			{
				// Only SL_SILSA rows for the month held in MS_STORE.YMD_SILSA (its first six
				// characters), with YN_SILSA 'N' and no QTY_SILSA yet, are returned. An empty
				// @cdGoods or @cdWareHouse matches every goods or warehouse. The join goes through
				// MS_GOODS.CD_GOODS_T, so the goods code sent back is the MS_GOODS one. Ordering
				// by goods code lets the first and last row of each chunk act as range bounds.
				query = " SELECT T1.CD_STORE, "
						+ "      T1.YM_SILSA, "
						+ "      T2.CD_GOODS, "
						+ "      T1.CD_WAREHOUSE, "
						+ "      T1.QTY_STOCK "
						+ "  FROM SL_SILSA T1 INNER JOIN "
						+ "       MS_GOODS T2 ON (T1.CD_STORE  = T2.CD_STORE "
						+ "                       AND T1.CD_GOODS  = T2.CD_GOODS_T "
						+ "                       AND T2.YN_USE = 'Y' "		// 상품사용구분 조건
						+ "                       AND (T2.CD_GOODS = @cdGoods OR @cdGoods = '') )" 
						+ " WHERE (T1.CD_STORE = @cdStore) "
						+ "    AND  T1.YN_SILSA = 'N' "
						+ "    AND (T1.YM_SILSA = (SELECT SUBSTRING(YMD_SILSA,1,6) "
						+ "							FROM MS_STORE "
						+ "							WHERE CD_STORE = @cdStore "
						+ "							) "
						+ "        ) "
						+ "    AND (T1.CD_WAREHOUSE = @cdWareHouse OR @cdWareHouse = '') "
						+ "    AND T1.QTY_SILSA IS NULL "
						+ "ORDER BY T2.CD_GOODS, T1.CD_WAREHOUSE  ";
						
			
				// dbTools fills noAuth and msgError through ref; "0000" is the only value treated
				// as success.
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"cdGoods",
													"cdWareHouse"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 cdGoods,
													 cdWareHouse};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				// On failure dataTable is not read, and the PDA is sent nothing.
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;
				
				// Rows are split into chunks of this many rows, and each chunk becomes one range
				// in the reply.
				int limitRecord = 1000;		// 전송 단위
				int remainder = 0;			// 잔량
				// Chunk count is rows divided by limitRecord, rounded up. For 2500 rows, DivRem
				// gives 2 with remainder 500, so the next line makes it 3. For exactly 1000 rows
				// it stays 1, and for 0 rows it is 0.
				int dividend = Math.DivRem(rows, limitRecord, out remainder);

				// This adds one more chunk for the leftover rows, which the last chunk holds.
				if(remainder > 0) dividend += 1;

				// Example for 2500 rows: the string ends up as the codes of rows 0-999, "|",
				// 1000-1999, "|", 2000-2499. Each range is written as first code "-" last code.
				// With no rows it stays empty, so the reply ends right after the separator.
				string goods = "";

				// 상품을 1000건씩 '-'(대쉬)로 연결해서 전송할 문자열
				for(int i = 0; i < dividend; i++)
				{
					// Full chunks end at row (i + 1) * 1000 - 1. Only the last chunk uses the true
					// last row, because it may be short.
					if(i < dividend - 1)
					{
						// PadRight fills each code out to 14 characters with '0' on the right, and
						// codes of 14 or more characters are left as they are. A '|' follows every
						// range except the last.
						goods = goods 
							+ dataTable.Rows[i * limitRecord]["CD_GOODS"].ToString().PadRight(14, '0')
							+ "-"
							+ dataTable.Rows[((i + 1) * limitRecord) - 1]["CD_GOODS"].ToString().PadRight(14, '0')
							+ "|";
					}
					
					else
					{
						goods = goods 
							+ dataTable.Rows[i * limitRecord]["CD_GOODS"].ToString().PadRight(14, '0')
							+ "-"
							+ dataTable.Rows[rows - 1]["CD_GOODS"].ToString().PadRight(14, '0');
					}
				}

				// 서버 -> PDA로 조회 건수 + 상품 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString() + "†" + goods);
				// The row count and ranges go to the PDA first; this records the same count
				// through expression.
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				// Only the message is carried over into the new exception, so the caller gets its
				// text and not the first exception's type.
				throw new Exception(ex.Message);
			}
		}
		
		
		// 발주요청 정보
		void slOrderRequestDB(string gubun, string dsOrder, string cdGoods)
		{
			// Looks up one order-request line by store, order type and goods code. Only the row
			// count is sent back.
			string query = "";
			
			try
			{
				// The inner join to MS_GOODS drops requests whose goods code has no MS_GOODS row
				// in the same store, so such requests count as 0.
				query = " SELECT T1.CD_STORE, "
						+ "      T1.DS_ORDER, "
						+ "      T1.CD_GOODS, "
						+ "      T2.NM_GOODS, "
						+ "      T2.NM_UNIT, "
						+ "      T1.QTY_REQUEST, "
						+ "      T1.PR_BUY, "
						+ "      T1.PR_SALE, "
						+ "      T1.CD_SAWON, "
						+ "      T1.DT_CHANGE "
						+ "  FROM SL_ORDER_REQUEST T1 "
						+ " INNER JOIN "
						+ "       MS_GOODS T2 "
						+ "  ON  T1.CD_STORE = T2.CD_STORE "
						+ "  AND T1.CD_GOODS = T2.CD_GOODS "
						+ "WHERE T1.CD_STORE = @cdStore "
						+ "   AND T1.DS_ORDER = @dsOrder "
						+ "   AND T1.CD_GOODS = @cdGoods ";
						
			
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"dsOrder",
													"cdGoods"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 dsOrder,
													 cdGoods};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				// The count is sent only when the query succeeded.
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
				
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		// 발주요청 삭제
		void slOrderRequestDeleteDB(string gubun, string dsOrder, string cdGoods)
		{
			// Deletes one order-request line. There is no try block here, so a dbTools failure
			// surfaces as the msgError exception thrown below.
			string noAuth = "";
			string msgError = "";

			string query = "DELETE FROM SL_ORDER_REQUEST "
						+" WHERE CD_STORE = @cdStore "
						+" AND DS_ORDER = @dsOrder "
						+" AND CD_GOODS = @cdGoods";
						
			// 매개변수
			string[] paramNames = new string[] {"cdStore",
												"dsOrder",
												"cdGoods"};
			// 실제값
			string[] paramValues = new string[] {cdStore,
												 dsOrder,
												 cdGoods};
			
			// The affected-row count is not checked, so "[DELETE]" is still sent when no line
			// matched.
			dbTools.DBExecuteSQL(StaticClass.connectionString, query, paramNames, paramValues, ref noAuth, ref msgError);

			if(noAuth != "0000")
			{
				throw new Exception(msgError);
			}
			
			// 서버 -> PDA(삭제 되었음을 전송하여, PDA에서도 목록배열을 삭제 하도록)
			sendData(gubun + "[DELETE]");
		}
		
		
		// 주문 상세 - 영업사원 주문서 조회
		void slOrderBuyDDB(string gubun, string ymdOrder, string noOrder, string ymdBuy, string cdTrdpl, string dsPrice)
		{
			// Loads a salesperson's order lines with the buy and sale prices worked out, and keeps
			// one row per goods.
			string query = "";
			
			try
			{
				// Without a special price, dsPrice '0' takes MS_GOODS prices. dsPrice '9' takes
				// MS_GOODS_TRD prices for the cdTrdpl partner and falls back to MS_GOODS when that
				// price is NULL. A special price valid on ymdBuy may match by goods code, class
				// code or cdTrdpl, so one goods can get several rows. PR_BUY_NET divides PR_BUY by
				// 1.1 when DS_TAX is not '0', for example 1100 becomes 1000.00. CONVERT to INT
				// drops the fraction, so 1234.9 becomes 1234.
				query = " SELECT T1.CD_STORE, "
						+"       T1.YMD_ORDER, "
						+"       T1.NO_ORDER, "
						+"       T1.CD_GOODS, "
						+"       T1.NM_GOODS, "
						+"       T1.DS_GOODS, "
						+"       T1.PR_BUY, "
						+"       CASE WHEN T1.DS_TAX = '0' THEN "	// 매입단가 세금포함, 면세
						+"         T1.PR_BUY "
						+"       ELSE "							// 매입단가 세금별도
						+"         CONVERT(DECIMAL(10,2), T1.PR_BUY / 1.1)"
						+"       END AS PR_BUY_NET, "
						+"       CONVERT(INT,ISNULL(T1.PR_SALE,0)) AS PR_SALE, "
						+"       T1.UNIT, "
						+"       T1.DS_TAX, "
						+"       CONVERT(INT,ISNULL(T1.QTY_ORDER,0)) AS QTY_ORDER, "
						+"       CONVERT(INT,ISNULL(T1.PR_ORDER,0)) AS PR_ORDER, "
						+"       CONVERT(INT,ISNULL(T1.PR_BOTTLE,0)) AS PR_BOTTLE, "
						+"       T1.RATE_INCENTIVES, "
						+"       T1.CD_THROW, "
						+"       T1.DS_SPC, "
						+"       T1.NO_SPC "
						+" FROM (SELECT  T1.CD_STORE, "
						+"               T1.YMD_ORDER, "
						+"               T1.NO_ORDER, "
						+"               T1.CD_GOODS, "
						+"               T2.NM_GOODS, "
						+"               T2.DS_GOODS, "
						+"               CASE WHEN T4.NO_SPC IS NULL THEN "	  // 특가 미해당
						+"                   CASE WHEN @dsPrice = '0' OR (@dsPrice = '9' AND T5.PR_BUY IS NULL) THEN"
						+"						ISNULL(T2.PR_BUY,0) "
						+"					WHEN @dsPrice = '9' THEN "
						+"                        ISNULL(T5.PR_BUY,0) "
						+"					END "
						+"              ELSE "
						+"                CASE WHEN T4.DS_SPC = '0' THEN "	// 특가해당: 금액 조정일, 영업원 특가적용 조정단가 적용
						+"                     T4.PR_BUY"					// 특가해당: 매입율 조정일, 영업원 특가적용 조정단가 적용
						+"                WHEN T4.DS_SPC = '1' OR T4.DS_SPC = '3' THEN "
						+"                     CONVERT(DECIMAL(10,2), ISNULL(T2.PR_BUY,0) * (1 - T4.RT_BUY / 100))"
						+"                END "
						+"              END PR_BUY, "
						+"              CASE WHEN T4.NO_SPC IS NULL THEN "	// 특가 미해당
						+"                   CASE WHEN @dsPrice = '0' OR (@dsPrice = '9' AND T5.PR_SALE IS NULL) THEN"
						+"					   ISNULL(T2.PR_SALE,0) "
						+"					WHEN @dsPrice = '9' THEN "
						+"                       ISNULL(T5.PR_SALE,0) "
						+"					END "
						+"				ELSE "
						+"                   CASE WHEN T4.DS_SPC = '0' THEN " 	//	특가해당: 금액 조정일 영업원 특가적용 조정단가 적용
						+"                        T4.PR_SALE "					//	특가해당: 판매율 조정일 영업원 특가적용 조정단가 적용	
						+"                   WHEN T4.DS_SPC = '1' OR T4.DS_SPC = '3' THEN "
						+"                        CONVERT(INT, ISNULL(T2.PR_SALE,0) * (1 - T4.RT_SALE / 100))"
						+"                   END "
						+"               END PR_SALE, "	
						+"               T2.NM_UNIT AS UNIT, "
						+"               T2.DS_TAX, "
						+"               T1.QTY_ORDER, "
						+"               T1.PR_ORDER, "
						+"               CONVERT(INT,ISNULL(T3.PR_BUY,0)) AS PR_BOTTLE, "
						+"               T2.RATE_INCENTIVES, "
						+"               T2.CD_THROW, "
						+"               T4.DS_SPC, "
						+"               T4.NO_SPC "
						+"       FROM  SL_ORDER_D T1 "
						+" INNER JOIN "
						+"		  MS_GOODS T2 "
						+"       ON   T1.CD_STORE = T2.CD_STORE "
						+"       AND  T1.CD_GOODS = T2.CD_GOODS "
						+" LEFT OUTER JOIN "
						+  "        MS_GOODS T3 "
						+"       ON   T2.CD_STORE = T3.CD_STORE "
						+"       AND  T2.CD_BOTTLE = T3.CD_GOODS "
						+"       AND T2.CD_BOTTLE != '' "
						+" LEFT OUTER JOIN "
						+      "(SELECT T1.CD_STORE, "
						+"              T1.DS_SPC, "
						+"              T1.NO_SPC, "
						+"              T2.CD_GOODS, "
						+"              T2.PR_BUY, "
						+"              T2.RT_BUY, "
						+"              T2.PR_SALE, "
						+"              T2.RT_SALE "
						+"        FROM  MS_SPC_H T1 INNER JOIN " 
						+"              MS_SPC_D T2 ON T1.CD_STORE = T2.CD_STORE "
						+"                         AND T1.DS_SPC   = T2.DS_SPC "
						+"                         AND T1.NO_SPC   = T2.NO_SPC "
						+"       WHERE  T1.CD_STORE = @cdStore "
						+"        AND  @ymdBuy BETWEEN T1.DT_FROM_BUY AND T1.DT_TO_BUY "
						+"      ) T4"
						+" ON   T1.CD_STORE   = T4.CD_STORE "
						+" AND  T4.CD_GOODS IN (T1.CD_GOODS, T2.CD_CLASS, @cdTrdpl) "
						+" LEFT OUTER JOIN "
						+"       MS_GOODS_TRD T5 "
						+" ON   T1.CD_STORE   = T5.CD_STORE "
						+" AND  T5.CD_TRDPL   = @cdTrdpl "
						+" AND  T1.CD_GOODS   = T5.CD_GOODS "
						+"WHERE  T1.CD_STORE  = @cdStore "
						+" AND  T1.YMD_ORDER  = @ymdOrder "
						+" AND  T1.NO_ORDER   = @noOrder "
						+"      ) T1 "
						+"ORDER BY T1.CD_STORE, "
						+"         T1.YMD_ORDER, "
						+"         T1.NO_ORDER, "
						+"         T1.CD_GOODS, "
						+"         T1.DS_SPC, "
						+"         T1.NO_SPC ";
				string noAuth = "";
				string msgError = "";

				// 주문상세 결과에서 '중복 상품 라인'을 삭제
				
				string old_search = "";
				// search is the row key made from store, order date, order number and goods code;
				// old_search holds the key of the last row kept.
				string search = "";

				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdOrder",
													"noOrder",
													"ymdBuy",
													"cdTrdpl",
													"dsPrice"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdOrder,
													 noOrder,
													 ymdBuy,
													 cdTrdpl,
													 dsPrice};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				// The ORDER BY puts rows with the same key next to each other, lowest DS_SPC and
				// NO_SPC first. So only the first row per goods is kept, and each later duplicate
				// is dropped.
				for (int i = 0 ; i < dataTable.Rows.Count ; i++)
				{
					search = dataTable.Rows[i]["CD_STORE"].ToString () + dataTable.Rows[i]["YMD_ORDER"].ToString () + dataTable.Rows[i]["NO_ORDER"].ToString () + dataTable.Rows[i]["CD_GOODS"].ToString ();

					if (old_search == search)
					{
						// Delete only marks the row. It stays in Rows, so later indexes do not
						// shift while the loop runs.
						dataTable.Rows[i].Delete();
					}
					
					else old_search = search;
				}
				// AcceptChanges removes the marked rows, so the count below covers only the kept
				// ones.
				dataTable.AcceptChanges();

				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄				
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		
		// 입고 헤더 조회			// ymdBuy[, int], noBuy[, int], cdTrdpl[, string]
		void slBuyHDB(string gubun, string ymdBuy, string noBuy, string cdTrdpl)
		{
			// Reads purchase headers. Any of ymdBuy, noBuy or cdTrdpl may be passed empty to match
			// everything.
			string query = "";
			
			try
			{
				// The SL_ORDER_H join matches headers whose NO_BUY_REF equals the string YMD_BUY +
				// NO_BUY of this purchase. A header with no such order still comes back, with NULL
				// order columns. ABS turns negative amounts positive, so the PDA never sees a
				// sign. DS_PRICE defaults to '0', DS_MASTER is always '0', and the newest dates
				// come first.
				query =  " SELECT  T1.CD_STORE,"
						+ "       T1.YMD_BUY, "
						+ "       T1.NO_BUY, "
						+ "       T1.DS_BUY, "
						+ "       T1.CD_TRDPL, "
						+ "       T1.CD_WAREHOUSE, "
						+ "       ABS(CONVERT(INT,T1.AMT_DUTY)) AS AMT_DUTY, "		// 면세
						+ "       ABS(CONVERT(INT,T1.AMT_TAX)) AS AMT_TAX, "		// 세금
						+ "       ABS(CONVERT(INT,T1.AMT_DUTYFREE)) AS AMT_DUTYFREE, "	//SET&과세
						+ "       ABS(CONVERT(INT,T1.AMT_BOTTLE)) AS AMT_BOTTLE, "	// 공병
						+ "       ABS(CONVERT(INT,T2.AMT_ORDER)) AS AMT_ORDER, "	// 전표의
						+ "       ABS(CONVERT(INT,T1.AMT_CASH)) AS AMT_CASH, "		// 현금
						+ "       ABS(CONVERT(INT,T1.AMT_TRUST)) AS AMT_TRUST, "	// 수표
						+ "       T2.YMD_ORDER, "
						+ "       T2.NO_ORDER, "
						+ "       T1.CD_SAWON_CHG, " 
						+ "       CONVERT(VARCHAR,T1.DT_CHANGE,120) AS DT_CHANGE, " 
						+ "       T1.NO_DEVICE_CHG, "
						+ "       ISNULL(T1.DS_PRICE,'0') AS DS_PRICE, "
						+ "       ABS(CONVERT(INT,T1.AMT_DC)) AS AMT_DC, "				// 할인금액(사원특가)
						+ "       ABS(CONVERT(INT,T1.AMT_INCENTIVES)) AS AMT_INCENTIVES, "  // 인센티브 금액
						+ "       '0' AS DS_MASTER "
						+ "  FROM SL_BUY_H T1 "
						+" LEFT OUTER JOIN "
						+"        SL_ORDER_H T2 "
						+"  ON   T1.CD_STORE = T2.CD_STORE "
						+"  AND  T1.YMD_BUY + T1.NO_BUY = T2.NO_BUY_REF "
						+" WHERE  T1.CD_STORE = @cdStore "
						+"  AND (T1.YMD_BUY  = @ymdBuy OR @ymdBuy = '') "
						+"  AND (T1.NO_BUY   = @noBuy  OR @noBuy = '') "
						+"  AND (T1.CD_TRDPL = @cdTrdpl OR @cdTrdpl = '') "
						+"ORDER BY "
						+"       T1.CD_STORE ASC, "
						+"		 T1.YMD_BUY DESC, "
						+"		 T1.NO_BUY ASC ";
			
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdBuy",
													"noBuy",
													"cdTrdpl"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdBuy,
													 noBuy,
													 cdTrdpl};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		
		// 입고 상세 조회			// ymdBuy[, int], noBuy[, int]
		void slBuyDDB(string gubun, string ymdBuy, string noBuy)
		{
			// Reads the lines of one purchase, identified by both ymdBuy and noBuy, with any
			// linked order quantities.
			string query = "";
			
			try
			{
				// Order quantity and price come through SL_ORDER_H via NO_BUY_REF and then
				// SL_ORDER_D for the same goods, and are 0 when there is no linked order.
				// PR_BOTTLE is the MS_GOODS buy price of the goods in CD_BOTTLE, and is 0 when
				// CD_BOTTLE is empty or has no match. NO_BUY is renamed SEQ in the output, while
				// the rows are sorted by the table's own SEQ column.
				query = " SELECT T1.CD_STORE, "
						+"       T1.YMD_BUY, "
						+"       T1.NO_BUY AS SEQ, "
						+"       T1.CD_GOODS, "
						+"       T2.NM_GOODS, "
						+"       T2.DS_GOODS, "
						+"       T1.PR_BUY, "
						+"       CASE WHEN T2.DS_TAX = '0' THEN "	// 매입단가 세금 포함, 면세
						+"         T1.PR_BUY "						
						+"       ELSE "						// 매입단가 세금 별도
						+"         CONVERT(DECIMAL(10,2), T1.PR_BUY / 1.1)"
						+"       END AS PR_BUY_NET, "
						+"       ABS(CONVERT(INT,T1.QTY_BUY)) QTY_BUY, "
						+"       ABS(CONVERT(INT,T1.AMT_DUTY)) AS AMT_DUTY, "	// 면세
						+"       ABS(CONVERT(INT,T1.AMT_TAX)) AS AMT_TAX, "		// 세금
						+"       ABS(CONVERT(INT,T1.AMT_DUTYFREE)) AS AMT_DUTYFREE, " 	// 세트과세
						+"       ABS(CONVERT(INT,T1.AMT_BOTTLE)) AS AMT_BOTTLE, "	// 공병
						+"       ABS(CONVERT(INT,T1.AMT_BUY)) AS AMT_BUY, "			// 매입금액
						+"       CONVERT(INT,T1.PR_SALE) AS PR_SALE, "
						+"       T2.NM_UNIT AS UNIT, "
						+"       T2.DS_TAX, "
						+"       ABS(CONVERT(INT,ISNULL(T5.QTY_ORDER,0))) AS QTY_ORDER, "
						+"       ABS(CONVERT(DECIMAL(10,2),ISNULL(T5.PR_ORDER,0))) AS PR_ORDER, "
						+"       CONVERT(INT,ISNULL(T3.PR_BUY,0)) AS PR_BOTTLE, "
						+"      ABS(CONVERT(INT,ISNULL(T1.AMT_INCENTIVES,0))) AS AMT_INCENTIVES, "
						+"      T2.RATE_INCENTIVES, "
						+"      T1.QTY_THROW, "
						+"      T2.CD_THROW, "
						+"      T1.NO_SPC "
						+"  FROM SL_BUY_D T1 "
						+"  INNER JOIN "
						+"       MS_GOODS T2 "
						+"  ON   T1.CD_STORE   = T2.CD_STORE "
						+"  AND  T1.CD_GOODS   = T2.CD_GOODS "
						+" LEFT OUTER JOIN "
						+"       MS_GOODS T3 "
						+"  ON   T2.CD_STORE   = T3.CD_STORE "
						+"  AND  T2.CD_BOTTLE  = T3.CD_GOODS "
						+"  AND T2.CD_BOTTLE != '' "
						+" LEFT OUTER JOIN "
						+"       SL_ORDER_H T4 "  // 입고에서 주문건 수주는 SL_ORDER_H에 남아 있어야 이력이 남아 있으므로.
						+"  ON   T1.CD_STORE   = T4.CD_STORE "
						+"  AND  T1.YMD_BUY + T1.NO_BUY = T4.NO_BUY_REF "
						+" LEFT OUTER JOIN"
						+"		SL_ORDER_D T5"
						+"  ON   T4.CD_STORE  = T5.CD_STORE "
						+"  AND  T4.YMD_ORDER = T5.YMD_ORDER "
						+"  AND  T4.NO_ORDER  = T5.NO_ORDER "
						+"  AND  T1.CD_GOODS  = T5.CD_GOODS "
						+" WHERE  T1.CD_STORE = @cdStore "
						+"   AND  T1.YMD_BUY  = @ymdBuy "
						+"   AND  T1.NO_BUY   = @noBuy "
						+"ORDER BY  T1.SEQ ASC   " ; 
				
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdBuy",
													"noBuy"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdBuy,
													 noBuy};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		
		// 입고 삭제			// ymdBuy[, int], noBuy[, int]
		void slBuyDeleteDB(string gubun, string ymdBuy, string noBuy)
		{
			// Deletes one purchase and undoes its links to accounting and orders. All statements
			// share conn and trans, and nothing is committed until every step has succeeded.
			SqlConnection conn = null;
			SqlTransaction trans = null;
			
			// 1. 트렌잭션 시작
			try
			{
				// A failure to open the connection or begin the transaction is thrown before any
				// statement runs.
				conn = new SqlConnection(StaticClass.connectionString);
				conn.Open();
				trans = conn.BeginTransaction();
			}

			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}

			string noAuth = "";
			string msgError = "";

			string query = "";
			
			// 2. 회계 NO_ACCT - 입고 NO_ACCT_REF 추출
			query = "  SELECT  T1.NO_ACCT_REF "
				  + "    FROM  SL_BUY_H T1 "
				  + "   WHERE  T1.CD_STORE = @cdStore "
				  + "     AND  T1.YMD_BUY = @ymdBuy "
				  + "     AND  T1.NO_BUY = @noBuy ";
			
			// 매개변수
			string[] paramNames1 = new string[] {"cdStore",
												"ymdBuy",
												"noBuy"};
			
			// 실제값
			string[] paramValues1 = new string[] {cdStore,
												 ymdBuy,
												 noBuy};
			
            // 조회시작!!
            SqlDataReader reader = dbTools.DBExecuteDataReaderTrans(query, paramNames1, paramValues1, conn, trans, ref noAuth, ref msgError);
            
			// On a failed read the reader is closed before the connection. Closing a connection
			// with the transaction uncommitted leaves none of its statements applied.
			if(noAuth != "0000")
			{
				if(!reader.IsClosed) reader.Close();
				conn.Close();
				// Only this failure puts gubun in front of the message.
				throw new Exception(gubun + msgError);
			}
			
			string noAcct = "";
			// NO_ACCT_REF is read first, while the SL_BUY_H row still exists. With no header row,
			// noAcct stays empty and the accounting delete is skipped.
			if(reader.Read()) noAcct = reader["NO_ACCT_REF"].ToString();
			// The reader has to be closed before the next command runs on the same connection,
			// because it holds that connection while open.
			reader.Close();
			
			// 3. 회계 테이블에서 회계 입고 반제 및 사입 정산 삭제
			if(noAcct != "")
			{
				noAuth = "";
				msgError = "";
				// The accounting row is found by joining store, occurrence date and account number
				// into one string and comparing it with NO_ACCT_REF.
				query = "  DELETE  T1 FROM SL_ACCT T1 "
					  + "   WHERE  T1.CD_STORE + T1.YMD_OCCUR + T1.NO_ACCT = @noAcctRef ";
				
				// 매개변수
				string[] paramNames2 = new string[] {"noAcctRef"};
				
				// 실제값
				string[] paramValues2 = new string[] {noAcct};

				dbTools.DBExecuteSQLTrans(query, paramNames2, paramValues2, conn, trans, ref noAuth, ref msgError);
				
				if(noAuth != "0000")
				{
					conn.Close();
					throw new Exception(msgError);
				}
			}



			// 딸리는 주문에서 SET 처리 풀기
			noAuth = "";
			msgError = "";
			
			// This must run before SL_ORDER_H.NO_BUY_REF is cleared below. The subquery finds the
			// linked orders through that reference, so running it later would match no order
			// lines.
			query = "  UPDATE  SL_ORDER_D SET "
					+"           QTY_BUY = NULL, "
					+"           PR_BUY  = NULL "
					+"    WHERE  CD_STORE = @cdStore "
					+"      AND  YMD_ORDER + NO_ORDER IN (SELECT  YMD_ORDER + NO_ORDER "
					+"                                      FROM  SL_ORDER_H "
					+"                                     WHERE  CD_STORE   = @cdStore "
					+"                                       AND  NO_BUY_REF = @ymdBuy + @noBuy) ";
				
			// 매개변수
			string[] paramNames3 = new string[] {"cdStore",
												 "ymdBuy",
												 "noBuy"};
			
			// 실제값
			string[] paramValues3 = new string[] {cdStore,
												  ymdBuy,
												  noBuy};

			dbTools.DBExecuteSQLTrans(query, paramNames3, paramValues3, conn, trans, ref noAuth, ref msgError);

			if(noAuth != "0000")
			{
				conn.Close();
				throw new Exception(msgError);
			}
				
			// 딸리는 주문에서 SET 처리 풀기
			noAuth = "";
			msgError = "";
			
			// This sets the linked order headers back to DS_STEP '0' and drops their reference to
			// this purchase.
			query = "  UPDATE  SL_ORDER_H SET"
					+"          DS_STEP = '0', "
					+"          NO_BUY_REF = NULL "
					+"   WHERE  CD_STORE = @cdStore "
					+"     AND  NO_BUY_REF = @ymdBuy + @noBuy ";
				
			// 매개변수
			string[] paramNames4 = new string[] {"cdStore",
												 "ymdBuy",
												 "noBuy"};
			
			// 실제값
			string[] paramValues4 = new string[] {cdStore,
												 ymdBuy,
												 noBuy};

			dbTools.DBExecuteSQLTrans(query, paramNames4, paramValues4, conn, trans, ref noAuth, ref msgError);

			if(noAuth != "0000")
			{
				conn.Close();
				throw new Exception(msgError);
			}
			
			noAuth = "";
			msgError = "";
			
			// The header and lines are deleted last, after every reference to them has been
			// cleared.
			query = "DELETE FROM SL_BUY_H WHERE CD_STORE = @cdStore AND YMD_BUY = @ymdBuy AND NO_BUY = @noBuy";
			
			// 매개변수
			string[] paramNames1a = new string[] {"cdStore",
												"ymdBuy",
												"noBuy"};
			// 실제값
			string[] paramValues1a = new string[] {cdStore,
												 ymdBuy,
												 noBuy};
			
			dbTools.DBExecuteSQLTrans(query, paramNames1a, paramValues1a, conn, trans, ref noAuth, ref msgError);

			if(noAuth != "0000")
			{
				conn.Close();
				throw new Exception(msgError);
			}
			
			noAuth = "";
			msgError = "";
			
			query = "DELETE FROM SL_BUY_D WHERE CD_STORE = @cdStore AND YMD_BUY = @ymdBuy AND NO_BUY = @noBuy";
			
			// 매개변수
			string[] paramNames2a = new string[] {"cdStore",
												"ymdBuy",
												"noBuy"};
			// 실제값
			string[] paramValues2a = new string[] {cdStore,
												 ymdBuy,
												 noBuy};
			
			dbTools.DBExecuteSQLTrans(query, paramNames2a, paramValues2a, conn, trans, ref noAuth, ref msgError);

			if(noAuth != "0000")
			{
				conn.Close();
				throw new Exception(msgError);
			}

			// Commit runs only here, after all five statements have succeeded; "[DELETE]" goes to
			// the PDA after the connection is closed.
			trans.Commit();
			conn.Close();
			
			
			
			// 서버 -> PDA로 삭제 되었음 메세지 보냄
			sendData(gubun + "[DELETE]");
		}
		
		// 장부 마감 체크
		void checkSilsaCloseDB(string gubun, string ymdBuy, string noBuy)
		{
			// Returns a single row when the store exists. YN_CLOSE is 'Y' only if SL_STOCK_MONTH
			// has a closed row for the month in the first six characters of ymdBuy, and 'N'
			// otherwise.
			string query = "";
			
			try
			{
				// The left joins keep the store row even when the month is not closed or the
				// purchase does not exist. DS_STATUS then defaults to 'B'.
				query = " SELECT CASE WHEN SUBSTRING(T1.CONF,207,1) = '1' THEN "	//	207번째 설정값이 '1'이면 장부 시재 날짜를 비움
						+"           ''"
						+"        ELSE "
						+"           T1.YMD_SILSA "
						+"        END AS YMD_SILSA, "
						+"        ISNULL(T2.YN_CLOSE,'N') AS YN_CLOSE, "
						+"        ISNULL(T3.DS_STATUS,'B') AS DS_STATUS "
						+"  FROM  MS_STORE T1 "
						+" LEFT OUTER JOIN "
						+"        (SELECT  TOP 1 CD_STORE, YN_CLOSE "
						+"           FROM  SL_STOCK_MONTH "
						+"          WHERE  CD_STORE = @cdStore "
						+"           AND  YM_STOCK = SUBSTRING(@ymdBuy, 1, 6) "
						+"           AND  YN_CLOSE = 'Y' "
						+"        ) T2 "
						+"       ON   T2.CD_STORE = T1.CD_STORE "
						+" LEFT OUTER JOIN "
						+"        SL_BUY_H T3 "
						+"   ON   T3.CD_STORE = T1.CD_STORE "
						+"   AND  T3.YMD_BUY  = @ymdBuy "
						+"   AND  T3.NO_BUY   = @noBuy "
						+" WHERE  T1.CD_STORE = @cdStore";
					
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdBuy",
													"noBuy"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdBuy,
													 noBuy};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		
		// 입고상세 저장 시 사원특가가 존재하는지 체크(적용템)
		void searchSpcDB(string gubun, string ymdBuy, string cdGoods, string cdTrdpl, string cdClass)
		{
			// Looks for the special price that applies to a purchase line on ymdBuy. The row count
			// tells the PDA whether one was found (0 or 1).
			string query = "";
			
			try
			{
				// TOP 1 together with the ORDER BY picks the special price with the lowest DS_SPC,
				// then the lowest NO_SPC. The match can be by goods code, by trading partner code
				// or by class code. The percentage types take the rate off the MS_GOODS price of
				// the goods in cdGoods.
				query = " SELECT  TOP 1 T1.* "
						+"     FROM (SELECT  T1.DS_SPC, "
						+"                   T1.NO_SPC, "
						+"                   CASE WHEN T1.DS_SPC = '0' THEN "	//	특가 조정 일 경우 조정 매입단가
						+"                    T2.PR_BUY "
						+"                  WHEN T1.DS_SPC = '1' OR T1.DS_SPC = '3' THEN "	// 특가 조정율 일 경우 매입단가 * (1-조정율)
						+"                    CONVERT(DECIMAL(10,2), ISNULL(T3.PR_BUY,0) * (1 - T2.RT_BUY / 100))"
						+"                  END AS PR_BUY, "
						+"                  CASE WHEN T1.DS_SPC = '0' THEN "	//	특가 조정 일 경우 조정 판매단가
						+"                    T2.PR_SALE "
						+"                  WHEN T1.DS_SPC = '1' OR T1.DS_SPC = '3' THEN "	//	특가 조정율 일 경우 판매단가 * (1-조정율)
						+"                    CONVERT(INT, ISNULL(T3.PR_SALE,0) * (1 - T2.RT_SALE / 100))"
						+"                  END AS PR_SALE"
						+"            FROM  MS_SPC_H T1 INNER JOIN " 
						+"                  MS_SPC_D T2 ON   T1.CD_STORE = T2.CD_STORE "
						+"                              AND  T1.DS_SPC = T2.DS_SPC  "
						+"                              AND  T1.NO_SPC = T2.NO_SPC "
						+"                              AND  T2.CD_GOODS IN (@cdGoods, @cdTrdpl, @cdClass) " // 상품코드, 거래선코드, 분류코드
						+" INNER JOIN "
						+"                  MS_GOODS T3 ON  T2.CD_STORE = T3.CD_STORE "
						+"                             AND  T3.CD_GOODS = @cdGoods "
						+"           WHERE  T1.CD_STORE = @cdStore "
						+"              AND  @ymdBuy BETWEEN T1.DT_FROM_BUY AND T1.DT_TO_BUY "
						+"          ) T1 " 
						+" ORDER BY  T1.DS_SPC ASC, T1.NO_SPC ASC "  	// DS_SPC 낮은게 우선, NO_SPC 낮은게 우선
						;
						
				// cdTrdpl and cdClass are compared against the same MS_SPC_D.CD_GOODS column as
				// cdGoods.
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdBuy",
													"cdGoods",
													"cdTrdpl",
													"cdClass"};
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdBuy,
													 cdGoods,
													 cdTrdpl,
													 cdClass};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
			                                              query,
			                                              paramNames,
			                                              paramValues,
			                                              "listDataTable",
			                                              ref noAuth,
			                                              ref msgError);
				
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;

				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
				
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		
		/// <summary>
		/// Counts purchase headers for the same store, date, trading partner and total amount, so
		/// the PDA can tell whether an identical purchase already exists.
		/// </summary>
		void checkDuplicationBuy(string gubun, string ymdBuy, string cdTrdpl, string amtBuy)
		{
			string query = "";
			
			try
			{
				// AMT_BUY is compared with the amtBuy string, which SQL Server converts for the
				// comparison. YMD_BUY and NO_BUY are selected, but only the row count leaves this
				// method.
				query = " SELECT T1.YMD_BUY, "
						+"       T1.NO_BUY "
						+"  FROM  SL_BUY_H T1 "
						+" WHERE  T1.CD_STORE  = @cdStore "
						+"  AND  T1.YMD_BUY   = @ymdBuy "
						+"  AND  T1.CD_TRDPL  = @cdTrdpl "
						+"  AND  T1.AMT_BUY   = @amtBuy ";
					
				string noAuth = "";
				string msgError = "";
				
				// 매개변수
				string[] paramNames = new string[] {"cdStore",
													"ymdBuy",
													"cdTrdpl",
													"amtBuy"};
				
				// 실제값
				string[] paramValues = new string[] {cdStore,
													 ymdBuy,
													 cdTrdpl,
													 amtBuy};
				
				// 조회시작!!
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString,
													  query,
													  paramNames,
													  paramValues,
													  "listDataTable",
													  ref noAuth,
													  ref msgError);
				
				if(noAuth != "0000")
				{
					throw new Exception(msgError);
				}
				
				// 조회 Row Count
				int rows = dataTable.Rows.Count;
				
				// 서버 -> PDA로 조회 건수 보냄
				sendData(gubun + "ROWCOUNT=" + rows.ToString());
				// A count above zero means at least one purchase already matches all four values.
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rows.ToString());
			}
			
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
	}
}
