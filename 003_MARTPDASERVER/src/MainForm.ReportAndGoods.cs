/*
 * Builds the data for two PDA download requests: a quick sales report and the goods master list.
 * Each method assembles one SQL text with named parameters and runs it through
 * dbTools.DBExecuteSQLDataTable against StaticClass.connectionString. The result goes into the
 * shared this.dataTable field, and the device gets only a row count through sendData, which is
 * then logged with expression. A QUERYLOG other than "0000" counts as failure, and any exception
 * is rethrown as a new Exception that carries only its message. msGoodsDB first reads the store's
 * price-expiry settings over a connection of its own, then builds a goods query whose shape
 * depends on dsline and pdaGubun.
 */
using System;
using System.Windows.Forms;
using RoundCornerProject;
using System.Data.SqlClient;
using NetFwTypeLib;
using System.Net.Security;
using System.Net.Sockets;

namespace MART_PDA_SERVER
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs one query that stacks five report sections and a header row into a single
        /// seven-column result, tagged by the GUBUN code in the first column ('00' to '05'), all
        /// for the cdStore value and today's date. Sections that need fewer columns pad with '' so
        /// every branch of the UNION ALL lines up. The rows stay in this.dataTable; only
        /// "ROWCOUNT=n", prefixed with gubun, is sent to the device.
        /// </summary>
        private void quickReportDB(string gubun)
        {
            string sql = "";

            try
            {
                // The sale day is always today in yyyyMMdd form, the same form as the YMD_SALE
                // columns it is compared with, so "yesterday" and the week window below are
                // computed from it in SQL.
                string todate = DateTime.Now.ToString("yyyyMMdd");

                sql = "";
                // Header row '00' carries only the database server's current time in style 120
                // (yyyy-mm-dd hh:mi:ss), so the device can see when the report was taken.
                sql += "  SELECT  '00' AS GUBUN,\n";
                sql += "           CONVERT(VARCHAR, GETDATE(), 120),\n";
                sql += "           '',\n";
                sql += "           '',\n";
                sql += "           '',\n";
                sql += "           '',\n";
                sql += "           ''";

                sql += "  UNION ALL  \n";

                // Section '01' holds one row per sale day from the summary table: total sales, a
                // count of customer rows and a margin percentage.
                sql += "  SELECT  '01' AS GUBUN,\n";
                sql += "           T1.YMD_SALE,\n";
                sql += "           CONVERT(VARCHAR,SUM(ISNULL(AMT_SALE,0))) AS AMT_SALE,\n";
                // COUNT on CNT_CUSTOMER counts non-null summary rows for the day; it does not add
                // up the values stored in that column.
                sql += "           CONVERT(VARCHAR,COUNT(T1.CNT_CUSTOMER)) AS CNT_PERSON,\n";
                sql += "           CASE WHEN  SUM(ISNULL(AMT_SALE,0)) = 0 THEN\n";
                sql += "            '0'\n";
                sql += "          ELSE\n";
                // Margin is (sales minus cost) divided by sales, times 100, rounded to two
                // decimals; a day with zero sales gets '0' instead, which avoids division by zero.
                sql += "            CONVERT(VARCHAR,CONVERT(NUMERIC(12,2),ROUND(((SUM(ISNULL(AMT_SALE,0)) - SUM(ISNULL(AMT_BUY,0))) / SUM(ISNULL(AMT_SALE,0))) * 100, 2)))\n";
                sql += "          END AS PROFIT,\n";
                sql += "           '',\n";
                sql += "           ''\n";
                sql += "     FROM  SL_SALE_H_SUM T1\n";
                sql += "    WHERE  T1.CD_STORE = @cdStore";
                // DATEADD(DAY, -7) with an inclusive BETWEEN covers eight sale days: today and the
                // seven before it. Style 112 turns the date back into yyyyMMdd so it compares with
                // YMD_SALE as text.
                sql += "      AND  T1.YMD_SALE BETWEEN CONVERT(VARCHAR(10), DATEADD(DAY, -7, @ymdSale), 112) AND @ymdSale\n";
                sql += " GROUP BY  T1.YMD_SALE";
                
                sql += "  UNION ALL  \n";

                // Section '02' lists today's top 20 goods by sales amount, each with its name and
                // margin percentage, which is computed the same way as in '01'.
                sql += "           SELECT  '02' AS GUBUN,\n";
                sql += "           T1.CD_GOODS,\n";
                sql += "           T2.NM_GOODS,\n";
                sql += "           CONVERT(VARCHAR,T1.AMT_SALE) AS AMT_SALE,\n";
                sql += "           CASE WHEN  ISNULL(AMT_SALE,0) = 0 THEN\n";
                sql += "            '0'\n";
                sql += "          ELSE\n";
                sql += "            CONVERT(VARCHAR,CONVERT(NUMERIC(12,2),ROUND(((ISNULL(AMT_SALE,0) - ISNULL(AMT_BUY,0)) / ISNULL(AMT_SALE,0)) * 100, 2)))\n";
                sql += "          END AS PROFIT,\n";
                sql += "           '',\n";
                sql += "           ''\n";
                // The innermost query totals today's cost and sales per goods code, TOP 20 with
                // ORDER BY keeps the 20 largest sellers, and the join to MS_GOODS then adds names.
                // A goods code with no MS_GOODS row drops out of the list because the join is
                // inner.
                sql += "     FROM (SELECT  TOP 20 T1.CD_STORE,\n";
                sql += "                   T1.CD_GOODS,\n";
                sql += "                   T1.AMT_BUY,\n";
                sql += "                   T1.AMT_SALE\n";
                sql += "              FROM (SELECT  T1.CD_STORE,\n";
                sql += "                            T1.CD_GOODS,\n";
                sql += "                            SUM(ISNULL(T1.AMT_BUY,0)) AS AMT_BUY,\n";
                sql += "                            SUM(ISNULL(T1.AMT_SALE,0)) AS AMT_SALE\n";
                sql += "                      FROM  SL_SALE_D_SUM T1\n";
                sql += "                     WHERE  T1.CD_STORE = @cdStore\n";
                sql += "                       AND  T1.YMD_SALE = @ymdSale\n";
                sql += "                  GROUP BY  T1.CD_STORE, T1.CD_GOODS\n";
                sql += "                   ) T1\n";
                sql += "          ORDER BY  T1.AMT_SALE DESC\n";
                sql += "           ) T1 INNER JOIN\n";
                sql += "           MS_GOODS T2 ON  T1.CD_STORE = T2.CD_STORE\n";
                sql += "                         AND T1.CD_GOODS = T2.CD_GOODS";

                sql += "  UNION ALL  \n";

                // Section '03' gives 24 rows, one per clock hour, showing yesterday's and today's
                // sales and receipt counts side by side, plus today's average sale per receipt.
                sql += "           SELECT  '03' AS GUBUN,\n";
                sql += "           T1.FROM_HOUR + '~' + T1.TO_HOUR AS HOUR,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T3.AMT_SALE,0)) AS YESTERDAY_AMT_SALE,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T3.CNT_PERSON,0)) AS YESTERDAY_CNT_PERSON,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_SALE,0)) AS TODAY_AMT_SALE,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.CNT_PERSON,0)) AS TODAY_CNT_PERSON,\n";
                // The average is sales divided by receipt count, rounded to a whole number; an
                // hour with no receipts today reports '0'.
                sql += "           CASE WHEN  ISNULL(T2.CNT_PERSON,0) = 0 THEN\n";
                sql += "            '0'\n";
                sql += "          ELSE\n";
                sql += "            CONVERT(VARCHAR,CONVERT(INT,ROUND(ISNULL(T2.AMT_SALE,0) / ISNULL(T2.CNT_PERSON,0), 0)))\n";
                sql += "          END AS TODAY_UNITAMT_PERSON\n";
                // This fixed list of 24 hour slots keeps every hour in the output even when it had
                // no sales, since both sales tables are left-joined onto it and a missing hour
                // reads as 0. The last slot wraps from '23' to '00'.
                sql += "     FROM (SELECT  '00' AS FROM_HOUR, '01' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '01' AS FROM_HOUR, '02' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '02' AS FROM_HOUR, '03' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '03' AS FROM_HOUR, '04' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '04' AS FROM_HOUR, '05' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '05' AS FROM_HOUR, '06' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '06' AS FROM_HOUR, '07' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '07' AS FROM_HOUR, '08' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '08' AS FROM_HOUR, '09' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '09' AS FROM_HOUR, '10' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '10' AS FROM_HOUR, '11' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '11' AS FROM_HOUR, '12' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '12' AS FROM_HOUR, '13' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '13' AS FROM_HOUR, '14' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '14' AS FROM_HOUR, '15' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '15' AS FROM_HOUR, '16' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '16' AS FROM_HOUR, '17' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '17' AS FROM_HOUR, '18' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '18' AS FROM_HOUR, '19' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '19' AS FROM_HOUR, '20' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '20' AS FROM_HOUR, '21' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '21' AS FROM_HOUR, '22' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '22' AS FROM_HOUR, '23' AS TO_HOUR UNION ALL\n";
                sql += "           SELECT  '23' AS FROM_HOUR, '00' AS TO_HOUR\n";
                sql += "           ) T1 LEFT OUTER JOIN\n";
                sql += "          (SELECT  T1.HOUR,\n";
                sql += "                   SUM(ISNULL(T1.AMT_SALE,0)) AS AMT_SALE,\n";
                sql += "                   COUNT(T1.HOUR) AS CNT_PERSON\n";
                // Characters 12-13 of style 120 text are the hour, so a receipt at 14:05 gets '14'
                // and falls into the '14~15' slot. Each SL_SALE_H row counts as one person.
                sql += "              FROM (SELECT  SUBSTRING(CONVERT(VARCHAR, T1.DT_SALE, 120), 12, 2) AS HOUR,\n";
                sql += "                            T1.AMT_SALE\n";
                sql += "                      FROM  SL_SALE_H T1\n";
                sql += "                     WHERE  T1.CD_STORE = @cdStore\n";
                sql += "                       AND  T1.YMD_SALE = @ymdSale\n";
                // Receipts with DS_SALE 'V' are left out of both today's and yesterday's hourly
                // figures.
                sql += "                       AND  T1.DS_SALE != 'V'\n";
                sql += "                   ) T1\n";
                sql += "          GROUP BY  T1.HOUR\n";
                sql += "           ) T2 ON T1.FROM_HOUR = T2.HOUR LEFT OUTER JOIN\n";
                sql += "          (SELECT  T1.HOUR,\n";
                sql += "                   SUM(ISNULL(T1.AMT_SALE,0)) AS AMT_SALE,\n";
                sql += "                   COUNT(T1.HOUR) AS CNT_PERSON\n";
                sql += "              FROM (SELECT  SUBSTRING(CONVERT(VARCHAR, T1.DT_SALE, 120), 12, 2) AS HOUR,\n";
                sql += "                            T1.AMT_SALE\n";
                sql += "                      FROM  SL_SALE_H T1\n";
                sql += "                     WHERE  T1.CD_STORE = @cdStore\n";
                // Same aggregation as T2, but for the day before @ymdSale; it fills the YESTERDAY
                // columns.
                sql += "                       AND  T1.YMD_SALE = CONVERT(VARCHAR(10), DATEADD(DAY, -1, @ymdSale), 112) \n";
                sql += "                       AND  T1.DS_SALE != 'V'\n";
                sql += "                   ) T1\n";
                sql += "          GROUP BY  T1.HOUR\n";
                sql += "           ) T3 ON T1.FROM_HOUR = T3.HOUR";

                sql += "  UNION ALL  \n";

                // Section '04' gives two rows, today and yesterday, each with totals by payment
                // type: card, cash, cash receipt, cheque, and everything else added together.
                sql += "           SELECT  '04' AS GUBUN,\n";
                sql += "           T1.SALE_DATE,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_CARD,0)) AS AMT_CARD,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_CASH,0)) AS AMT_CASH,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_CASHRCP,0)) AS AMT_CASHRCP,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_CHECK,0)) AS AMT_CHECK,\n";
                sql += "           CONVERT(VARCHAR,ISNULL(T2.AMT_ETC,0)) AS AMT_ETC\n";
                // The two-date list guarantees a row for each day; if a day has no summary rows,
                // the left join leaves its amounts NULL and ISNULL reports them as 0.
                sql += "     FROM (SELECT   @ymdSale AS SALE_DATE UNION ALL\n";
                sql += "           SELECT   CONVERT(VARCHAR(10), DATEADD(DAY, -1, @ymdSale), 112)  AS SALE_DATE\n";
                sql += "           ) T1 LEFT OUTER JOIN\n";
                sql += "           (SELECT  T1.YMD_SALE,\n";
                sql += "                    SUM(T1.AMT_CARD) AS AMT_CARD,\n";
                sql += "                    SUM(T1.AMT_CASH) AS AMT_CASH,\n";
                sql += "                    SUM(T1.AMT_CASHRCP) AS AMT_CASHRCP,\n";
                sql += "                    SUM(T1.AMT_CHECK) AS AMT_CHECK,\n";
                // AMT_ETC adds the trust, gift, OKC and T-money columns of each summary row before
                // the SUM.
                sql += "                    SUM(T1.AMT_TRUST+T1.AMT_GIFT+T1.AMT_OKC+T1.AMT_TMONEY) AS AMT_ETC\n";
                sql += "              FROM  SL_SALE_H_SUM T1\n";
                sql += "             WHERE  T1.CD_STORE = @cdStore\n";
                sql += "               AND  T1.YMD_SALE = @ymdSale\n";
                sql += "          GROUP BY  T1.CD_STORE, T1.YMD_SALE\n";
                sql += "          UNION ALL\n";
                sql += "            SELECT  T1.YMD_SALE,\n";
                sql += "                    SUM(T1.AMT_CARD) AS AMT_CARD,\n";
                sql += "                    SUM(T1.AMT_CASH) AS AMT_CASH,\n";
                sql += "                    SUM(T1.AMT_CASHRCP) AS AMT_CASHRCP,\n";
                sql += "                    SUM(T1.AMT_CHECK) AS AMT_CHECK,\n";
                sql += "                    SUM(T1.AMT_TRUST+T1.AMT_GIFT+T1.AMT_OKC+T1.AMT_TMONEY) AS AMT_ETC\n";
                sql += "              FROM  SL_SALE_H_SUM T1\n";
                sql += "             WHERE  T1.CD_STORE = @cdStore\n";
                sql += "               AND  T1.YMD_SALE = CONVERT(VARCHAR(10), DATEADD(DAY, -1, @ymdSale), 112) \n";
                sql += "          GROUP BY  T1.CD_STORE, T1.YMD_SALE \n";
                sql += "           ) T2 ON T1.SALE_DATE = YMD_SALE";

                sql += " UNION ALL  \n";

                // Section '05' gives today's sales by goods class, grouped on the first two
                // characters of CD_CLASS. Each row holds the class name, its sales, its margin and
                // its share of the store's total sales.
                sql += "           SELECT  '05' AS GUBUN,\n";
                sql += "          T1.CD_CLASS,\n";
                sql += "          ISNULL(T2.NM_CLASS,'') AS NM_CLASS,\n";
                sql += "          T1.AMT_SALE,\n";
                sql += "          T1.PROFIT,\n";
                // Share is class sales divided by the day's total from SL_SALE_H_SUM, times 100,
                // rounded to two decimals; it is '0' when that total is zero or missing.
                sql += "          CASE WHEN ISNULL(T3.AMT_TOTAL,0) = 0 THEN\n";
                sql += "            '0'\n";
                sql += "          ELSE\n";
                sql += "            CONVERT(VARCHAR,CONVERT(NUMERIC(12,2),ROUND((T1.AMT_SALE / T3.AMT_TOTAL) * 100, 2)))\n";
                sql += "          END AS SHARE,\n";
                sql += "          ''\n";
                // Goods without a class code fall into one group whose CD_CLASS is ''.
                sql += "    FROM (SELECT  LEFT(ISNULL(T2.CD_CLASS,''),2) AS CD_CLASS,\n";
                
                sql += "                   CONVERT(VARCHAR,SUM(ISNULL(T1.AMT_SALE,0))) AS AMT_SALE,";
                // NULL sales count as 0 both in the zero test and in the division below.
                sql += "                  CASE WHEN  SUM(ISNULL(AMT_SALE,0)) = 0 THEN\n";
                sql += "                    '0'\n";
                sql += "                  ELSE \n";
                sql += "                     CONVERT(VARCHAR,CONVERT(NUMERIC(12,2),ROUND(((SUM(ISNULL(AMT_SALE,0)) - SUM(ISNULL(AMT_BUY,0))) / SUM(ISNULL(AMT_SALE,0))) * 100, 2)))\n";
                sql += "                  END AS PROFIT \n";
                
                sql += "            FROM  SL_SALE_D_SUM T1 INNER JOIN\n";
                sql += "                  MS_GOODS T2 ON  T1.CD_STORE = T2.CD_STORE\n";
                sql += "                              AND T1.CD_GOODS = T2.CD_GOODS";
                sql += "           WHERE  T1.CD_STORE = @cdStore";
                sql += "             AND  T1.YMD_SALE = @ymdSale";
                // The two-character prefix is the grouping key, so classes that share their first
                // two characters are reported as one row and looked up by that prefix in
                // MS_GOODS_CLASS.
                sql += "        GROUP BY  LEFT(ISNULL(T2.CD_CLASS,''),2)\n";
                sql += "         ) T1 LEFT OUTER JOIN\n";
                sql += "          MS_GOODS_CLASS T2 ON  T2.CD_STORE = @cdStore\n";
                // The trailing comma cross-joins T3, which always yields one row (the total), so
                // every class row gets the same day total to divide by.
                sql += "                           AND T1.CD_CLASS = T2.CD_CLASS,";
                sql += "         (SELECT  SUM(T1.AMT_SALE) AS AMT_TOTAL\n";
                sql += "            FROM  SL_SALE_H_SUM T1\n";
                sql += "           WHERE  T1.CD_STORE = @cdStore\n";
                sql += "             AND  T1.YMD_SALE = @ymdSale";
                sql += "         ) T3\n";

                string QUERYLOG = "";
                string ERRORSTR = "";
                // The parameter names and values are passed as parallel arrays in matching order:
                // cdStore goes to @cdStore and todate to @ymdSale.
                this.dataTable = this.dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, new string[] { "cdStore", "ymdSale" }, new string[]{cdStore, todate }, "listDataTable", ref QUERYLOG, ref ERRORSTR);

                // The call reports its outcome through QUERYLOG rather than by throwing; anything
                // other than "0000" is turned into an exception that carries ERRORSTR.
                if (QUERYLOG != "0000")
                    throw new Exception(ERRORSTR);

                int rowCount = this.dataTable.Rows.Count;
                // Only the count is sent, prefixed with the request's gubun code; the report rows
                // stay in this.dataTable.
                sendData(gubun + "ROWCOUNT=" + rowCount.ToString());
                expression(gubun, this.noPda, "[다운로드]ROWCOUNT=" + rowCount.ToString());
            }
            catch (Exception e)
            {
                // Wrapping keeps only the message, so callers lose the original exception type and
                // stack trace.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Loads goods master rows for the cdStore value: either all active goods or just the one
        /// matching cdGoods. In full mode it returns all of them; otherwise only those changed
        /// since fixDateTime. Each row carries last supplier prices and current stock. The rows
        /// stay in this.dataTable. The device receives the row count plus a list of goods-code
        /// ranges, one for every 1000 rows.
        /// </summary>
        private void msGoodsDB(string gubun, string pdaGubun, string cdGoods, string cdTrdpl)
        {
            string sql = "";
            try
            {
                #region "< Transection Start >"
                // This connection and transaction serve only the store-settings read below; the
                // goods query later runs through DBExecuteSQLDataTable with the connection string
                // instead.
                System.Data.SqlClient.SqlConnection dbConn = null;
                System.Data.SqlClient.SqlTransaction dbTran = null;

                try
                {
                    dbConn = new SqlConnection(StaticClass.connectionString);
                    dbConn.Open();
                    dbTran = dbConn.BeginTransaction();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                #endregion
                sql = "";
                // Characters 251 and 252 of MS_STORE.CONF hold single-character settings: how many
                // months a supplier's last sale price and last buy price stay valid.
                sql += "  SELECT  SUBSTRING(T1.CONF, 251, 1) AS EXPIRE_MONTH_SALE,\n";
                sql += "          SUBSTRING(T1.CONF, 252, 1) AS EXPIRE_MONTH_BUY\n";
                sql += "     FROM  MS_STORE T1\n";
                sql += "    WHERE  T1.CD_STORE = @cdStore\n";

                string ERRORSTR = "";
                string QUERYLOG = "";
                System.Data.SqlClient.SqlDataReader dsReader;
                // The reader runs on the connection and transaction opened above; its QUERYLOG and
                // ERRORSTR follow the same "0000" success rule as DBExecuteSQLDataTable.
                dsReader = this.dbTools.DBExecuteDataReaderTrans(sql,
                        new string[] { "cdStore" },
                        new string[] { cdStore },
                        dbConn,
                        dbTran,
                        ref QUERYLOG,
                        ref ERRORSTR);

                if (QUERYLOG != "0000")
                {
                    if (dsReader.IsClosed) dsReader.Close();
                    dbConn.Close();
                    throw new Exception(ERRORSTR);
                }

                //< 유통기한 처리 기준 월 구하기 >
                string sltConf = "";
                string bySltConf = "";
                // Only the first row is read; if the store has no row, both settings stay empty.
                if (dsReader.Read())
                {
                    sltConf = dsReader["EXPIRE_MONTH_SALE"].ToString();
                    bySltConf = dsReader["EXPIRE_MONTH_BUY"].ToString();
                }
                dsReader.Close();
                dbConn.Close();

                // A setting character stands for its position in this digit-and-letter sequence.
                // That position is negated to give a number of months back from today.
                string fme = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                int iTmp = -1 * fme.IndexOf(sltConf);
                // A position of 0 is replaced by 240 months back, which in practice keeps every
                // stored price. For example '6' gives -6, so prices recorded more than six months
                // ago are dropped. A character missing from the sequence gives IndexOf -1, which
                // becomes +1 month.
                iTmp = iTmp == 0 ? -240 : iTmp;
               
                // The cutoff is today moved by that many months, in yyyyMMdd form so that it
                // compares as text with YMD_SALE and YMD_BUY in MS_GOODS_TRD.
                string expireDateSale = DateTime.Today.AddMonths(iTmp).ToString("yyyyMMdd");
                iTmp = -1 * fme.IndexOf(bySltConf);
                iTmp = iTmp == 0 ? -240 : iTmp;
                string expireDateBuy = DateTime.Today.AddMonths(iTmp).ToString("yyyyMMdd");

                // Moving fixDateTime back a century makes the DT_CHANGE filter below pass every
                // goods row. This turns the request into a full download whenever no prior sync
                // time is set or the device is in online mode.
                if (fixDateTime == "" || dsline == "[ONLINE]")
                    fixDateTime = DateTime.Now.AddYears(-100).ToString("yyyy-MM-dd hh:mm:ss");

                // The two branches return the same columns; they differ in how QTY_STOCK is
                // obtained and how the DT_CHANGE filter compares times.
                if (dsline == "[ONLINE]")
                {
                    sql = "";
                    sql += "  SELECT  T1.CD_STORE\n";
                    sql += "               ,T1.CD_GOODS\n";
                    // Carriage returns and line feeds are stripped from the name, so a row's text
                    // cannot span lines in whatever format the device receives.
                    sql += "               ,REPLACE(REPLACE(T1.NM_GOODS,CHAR(13),''),CHAR(10),'') AS NM_GOODS\n";
                    sql += "               ,T1.DS_GOODS\n";
                    sql += "               ,T1.PR_SALE \n";
                    sql += "               ,T1.DS_TAX \n";
                    sql += "               ,T1.DS_STOCK\n";
                    sql += "               ,T1.NM_UNIT\n";
                    sql += "               ,T1.CD_TRDPL\n";
                    sql += "               ,T1.PR_BUY\n";
                    sql += "               ,T1.QTY_SAFETY\n";
                    sql += "               ,T1.CD_CLASS\n";
                    sql += "               ,T1.NM_SPEC \n";
                    sql += "               ,T2.PR_BUY AS PR_BOTTLE\n";
                    sql += "            ,T3.PR_BUY AS LAST_PR_BUY \n";
                    sql += "            ,T3.PR_SALE AS LAST_PR_SALE\n";

                    // In online mode, stock comes from a database function evaluated with each
                    // row's own goods code.
                    sql += "           ,dbo.GETSTOCKCOUNT(@cdStore, T1.CD_GOODS, CONVERT(VARCHAR(8),GETDATE(),112)) AS QTY_STOCK\n";

                    sql += "           ,T1.PR_SALE_PROFIT, T1.CD_THROW \n";
                    sql += "           ,ISNULL(T1.RATE_INCENTIVES,0) AS RATE_INCENTIVES\n";
                    sql += "           ,T1.CD_POSITION \n";
                    sql += "           ,T1.YN_DC\n";
                    sql += "           ,T1.YN_PRICEFIX\n";
                    sql += "           ,T1.YN_SALEEND\n";
                    // The parent goods code is reported only when the item is a multi-unit pack
                    // (QTY_NEPUM above 1) of some other goods; otherwise it is ''.
                    sql += "           ,CASE WHEN T1.QTY_NEPUM > 1 AND T1.CD_GOODS != T1.CD_GOODS_T THEN T1.CD_GOODS_T ELSE '' END AS CD_GOODS_T\n";
                    sql += "           ,T1.QTY_NEPUM\n";
                    sql += "           ,T1.YN_LINK\n";
                    // The linked goods code is reported only when YN_LINK is 'Y' and it points to
                    // a different goods; otherwise it is ''.
                    sql += "           ,CASE WHEN T1.YN_LINK = 'Y' AND T1.CD_GOODS != T1.CD_GOODS_L THEN T1.CD_GOODS_L ELSE '' END AS CD_GOODS_L\n";
                    if (pdaGubun == "3") //3:QR프린트버전가면 가격도 포함
                    {
                    sql += "         ,T1.PR_SALE_TRD1\n";
                    sql += "         ,T1.PR_SALE_TRD2\n";
                    sql += "         ,T1.PR_SALE_TRD3\n";
                    sql += "         ,T1.PR_SALE_TRD4\n";
                    sql += "         ,T1.PR_SALE_TRD5\n";
                    }
                    sql += "    FROM  MS_GOODS T1 LEFT OUTER JOIN\n";
                    // This self-join on CD_BOTTLE supplies the buy price of the goods's bottle
                    // item as PR_BOTTLE; goods with an empty bottle code get NULL.
                    sql += "          MS_GOODS T2 ON  T1.CD_STORE = T2.CD_STORE AND T1.CD_BOTTLE = T2.CD_GOODS AND T1.CD_BOTTLE != '' LEFT OUTER JOIN\n";
                    sql += "         (SELECT  T1.CD_STORE,\n";
                    sql += "                  T1.CD_TRDPL,\n";
                    sql += "                  T1.CD_GOODS,\n";
                    // A supplier's last sale or buy price is kept only if it was recorded on or
                    // after the expiry cutoff computed above; older prices come back as NULL.
                    sql += "                  CASE WHEN T1.YMD_SALE >= @expireDateSale THEN\n";
                    sql += "                    T1.PR_SALE\n";
                    sql += "                   ELSE\n";
                    sql += "                    NULL\n";
                    sql += "                  END AS PR_SALE,\n";
                    sql += "                  CASE WHEN T1.YMD_BUY >= @expireDateBuy THEN\n";
                    sql += "                    T1.PR_BUY\n";
                    sql += "                  ELSE\n";
                    sql += "                    NULL\n";
                    sql += "                  END AS PR_BUY\n";
                    sql += "            FROM  MS_GOODS_TRD T1\n";
                    sql += "           WHERE  T1.CD_STORE = @cdStore\n";
                    // Only suppliers of this store with DS_STATUS 0 and DS_PRICE '9' contribute
                    // last prices; a NULL DS_PRICE counts as '0' and is excluded.
                    sql += "              AND  T1.CD_TRDPL IN (SELECT  CD_TRDPL\n";
                    sql += "                                    FROM  MS_TRD T1";
                    sql += "                                   WHERE  T1.CD_STORE  = @cdStore";
                    sql += "                                      AND  T1.DS_STATUS = 0";
                    sql += "                                             AND  ISNULL(T1.DS_PRICE,'0')  = '9'";
                    sql += "                                       )";
                    // In online mode the last prices come from the supplier passed in as cdTrdpl;
                    // otherwise each goods's own CD_TRDPL is used.
                    sql += "         ) T3 ON  T1.CD_STORE = T3.CD_STORE AND T3.CD_TRDPL = CASE WHEN '[ONLINE]' = @dsline THEN @cdTrdpl ELSE T1.CD_TRDPL END AND T1.CD_GOODS = T3.CD_GOODS\n";
                    sql += "   WHERE  T1.CD_STORE = @cdStore\n";
                    // An empty cdGoods selects every goods of the store; a non-empty one selects
                    // that single code. Only goods with YN_USE 'Y' are returned.
                    sql += "          AND (T1.CD_GOODS = @cdGoods OR @cdGoods = '')\n";
                    sql += "     AND  T1.YN_USE   = 'Y' \n";
                    // A NULL DT_CHANGE is treated as the current time, so goods that were never
                    // stamped always pass the since-last-sync filter.
                    sql += "          AND  isnull(T1.DT_CHANGE, getdate()) >= CONVERT(DATETIME, @fixDateTime) ";
                    // Ascending order by goods code is required by the range list built after the
                    // query, which takes the first and last code of each 1000-row block.
                    sql += " ORDER BY  T1.CD_GOODS ASC  ";
                }
                else
                {
                    sql = "";
                    sql += "  SELECT  T1.CD_STORE\n";
                    sql += "               ,T1.CD_GOODS\n";
                    sql += "               ,REPLACE(REPLACE(T1.NM_GOODS,CHAR(13),''),CHAR(10),'') AS NM_GOODS\n";
                    sql += "               ,T1.DS_GOODS\n";
                    sql += "               ,T1.PR_SALE  \n"; //판매가
                    sql += "               ,T1.DS_TAX   \n";//세금
                    sql += "               ,T1.DS_STOCK \n";//재고
                    // Unlike the online branch, the unit and spec text also have line breaks
                    // stripped here.
                    sql += "               ,REPLACE(REPLACE(T1.NM_UNIT,CHAR(13),''),CHAR(10),'') AS NM_UNIT\n";
                    sql += "               ,T1.CD_TRDPL \n";//납품처
                    sql += "               ,T1.PR_BUY  \n";//매입단가
                    sql += "               ,T1.QTY_SAFETY\n";
                    sql += "               ,T1.CD_CLASS \n";
                    sql += "               ,REPLACE(REPLACE(T1.NM_SPEC,CHAR(13),''),CHAR(10),'') AS NM_SPEC\n";
                    sql += "               ,T2.PR_BUY AS PR_BOTTLE\n";
                    sql += "            ,T3.PR_BUY AS LAST_PR_BUY \n";
                    sql += "            ,T3.PR_SALE AS LAST_PR_SALE\n";

                    // In this branch stock comes from the T4 subquery below. It adds up six
                    // sources for the current month, per goods code.
                    sql += "            ,T4.QTY_STOCK \n";
                    sql += "               ,T1.PR_SALE_PROFIT, T1.CD_THROW \n";
                    sql += "               ,ISNULL(T1.RATE_INCENTIVES,0) AS RATE_INCENTIVES\n";
                    sql += "               ,T1.CD_POSITION \n";
                    sql += "               ,T1.YN_DC \n";
                    sql += "           ,T1.YN_PRICEFIX\n";
                    sql += "           ,T1.YN_SALEEND\n";
                    sql += "           ,CASE WHEN T1.QTY_NEPUM > 1 AND T1.CD_GOODS != T1.CD_GOODS_T THEN T1.CD_GOODS_T ELSE '' END AS CD_GOODS_T\n";
                    sql += "           ,T1.QTY_NEPUM\n";
                    sql += "           ,T1.YN_LINK\n";
                    sql += "           ,CASE WHEN T1.YN_LINK = 'Y' AND T1.CD_GOODS != T1.CD_GOODS_L THEN T1.CD_GOODS_L ELSE '' END AS CD_GOODS_L\n";
                    if (pdaGubun == "3") //3:QR프린트버전가면 가격도 포함
                    {
                    sql += "         ,T1.PR_SALE_TRD1\n";
                    sql += "         ,T1.PR_SALE_TRD2\n";
                    sql += "         ,T1.PR_SALE_TRD3\n";
                    sql += "            ,T1.PR_SALE_TRD4  \n";
                    sql += "         ,T1.PR_SALE_TRD5\n";
                    }
                    sql += "    FROM  MS_GOODS T1 LEFT OUTER JOIN\n";
                    sql += "          MS_GOODS T2 ON  T1.CD_STORE = T2.CD_STORE AND T1.CD_BOTTLE = T2.CD_GOODS AND T1.CD_BOTTLE != '' LEFT OUTER JOIN\n";
                    sql += "         (SELECT  T1.CD_STORE,\n";
                    sql += "                  T1.CD_TRDPL,\n";
                    sql += "                  T1.CD_GOODS,\n";
                    sql += "                  CASE WHEN T1.YMD_SALE >= @expireDateSale THEN\n";
                    sql += "                    T1.PR_SALE\n";
                    sql += "                   ELSE\n";
                    sql += "                    NULL\n";
                    sql += "                  END AS PR_SALE,\n";
                    sql += "                  CASE WHEN T1.YMD_BUY >= @expireDateBuy THEN\n";
                    sql += "                    T1.PR_BUY\n";
                    sql += "                  ELSE\n";
                    sql += "                    NULL\n";
                    sql += "                  END AS PR_BUY\n";
                    sql += "            FROM  MS_GOODS_TRD T1\n";
                    sql += "           WHERE  T1.CD_STORE = @cdStore\n";
                    sql += "              AND  T1.CD_TRDPL IN (SELECT  CD_TRDPL\n";
                    sql += "                                    FROM  MS_TRD T1";
                    sql += "                                   WHERE  T1.CD_STORE  = @cdStore";
                    sql += "                                      AND  T1.DS_STATUS = 0";
                    sql += "                                             AND  ISNULL(T1.DS_PRICE,'0')  = '9'";
                    sql += "                                       )";
                    sql += "         ) T3 ON  T1.CD_STORE = T3.CD_STORE AND T3.CD_TRDPL = CASE WHEN '[ONLINE]' = @dsline THEN @cdTrdpl ELSE T1.CD_TRDPL END AND T1.CD_GOODS = T3.CD_GOODS\n";
                    sql += "           LEFT OUTER JOIN\n";
                    sql += "           (SELECT  T1.CD_GOODS,\n";
                    // Stock = the month's opening base + purchases − sales ± stocktake adjustments
                    // − transfers out + transfers in, all from the first of the current month
                    // through today. A source with no rows adds 0.
                    sql += "                     ISNULL(T2.QTY_MONTH,0) + ISNULL(T3.QTY,0) + ISNULL(T4.QTY,0) + ISNULL(T5.QTY,0) + ISNULL(T6.QTY,0) + ISNULL(T7.QTY,0) AS QTY_STOCK\n";
                    sql += "               FROM  MS_GOODS T1 \n";
                    //< 월재고 >
                    sql += "             LEFT OUTER JOIN\n";
                    sql += "                    (SELECT  T1.CD_GOODS,\n";
                    sql += "                             SUM(T1.QTY_BASE) AS QTY_MONTH\n";
                    sql += "                       FROM  SL_STOCK_MONTH T1\n";
                    sql += "                      WHERE  T1.CD_STORE      = @cdStore\n";
                    sql += "                          AND  T1.YM_STOCK      = LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)\n";
                    sql += "                   GROUP BY  T1.CD_GOODS \n";
                    sql += "                    ) T2 ON  T1.CD_GOODS = T2.CD_GOODS"; 
                    sql += "                   LEFT OUTER JOIN\n";
                    sql += "                   (SELECT  G.CD_GOODS_T,\n";
                    // Purchases are converted into units of the parent goods: buying 3 of a pack
                    // with QTY_NEPUM 12 whose CD_GOODS_T is X adds 36 to X. Rows with an empty
                    // CD_GOODS_T are left out.
                    sql += "                             SUM(CONVERT(INT,B.QTY_BUY) * G.QTY_NEPUM) AS QTY\n";
                    sql += "                       FROM  SL_BUY_D AS B INNER JOIN\n";
                    sql += "                             MS_GOODS AS G ON G.CD_STORE = B.CD_STORE AND  G.CD_GOODS = B.CD_GOODS\n";
                    sql += "                      WHERE  B.CD_STORE    = @cdStore";
                    sql += "                         AND  B.YMD_BUY     BETWEEN LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)+'01' AND CONVERT(VARCHAR(8), GETDATE(), 112)";
                    sql += "                         AND  G.CD_GOODS_T != ''";
                    sql += "                   GROUP BY  G.CD_GOODS_T \n";
                    sql += "                    ) T3 ON  T1.CD_GOODS = T3.CD_GOODS_T\n";
                    sql += "                      LEFT OUTER JOIN\n";
                    // Sales are negated, so units sold this month lower stock. They are scaled by
                    // QTY_NEPUM and attributed to CD_GOODS_T in the same way as purchases.
                    sql += "                   (SELECT  G.CD_GOODS_T,\n";
                    sql += "                             -SUM(A.QTY_SALE * G.QTY_NEPUM) AS QTY\n";
                    sql += "                       FROM  SL_SALE_D_SUM AS A INNER JOIN\n";
                    sql += "                             MS_GOODS  AS G ON G.CD_STORE = A.CD_STORE AND G.CD_GOODS = A.CD_GOODS\n";
                    sql += "                      WHERE  A.CD_STORE    = @cdStore";
                    sql += "                         AND  A.YMD_SALE    BETWEEN LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)+'01' AND CONVERT(VARCHAR(8), GETDATE(), 112)";
                    sql += "                   GROUP BY  G.CD_GOODS_T \n";
                    sql += "                    ) T4 ON T1.CD_GOODS = T4.CD_GOODS_T";
                    sql += "                    LEFT OUTER JOIN \n";
                    sql += "                    (SELECT  G.CD_GOODS_T,\n";
                    // Stocktake settlement quantities are multiplied by 0 when character 92 of the
                    // store's CONF is 1, which removes the stocktake term from the stock total;
                    // otherwise they count in full.
                    sql += "                              SUM(S.QTY_SETTLE * G.QTY_NEPUM) * CASE WHEN ISNULL(SUBSTRING(MAX(T1.CONF),92,1),0) = 1 THEN 0 ELSE 1 END AS QTY\n";
                    sql += "                        FROM  SL_SILSA AS S INNER JOIN\n";
                    sql += "                               MS_GOODS AS G ON G.CD_STORE = S.CD_STORE AND  G.CD_GOODS = S.CD_GOODS INNER JOIN\n";
                    sql += "                          MS_STORE AS T1 ON T1.CD_STORE = S.CD_STORE\n";
                    sql += "                     WHERE  S.CD_STORE    = @cdStore";
                    sql += "                          AND  S.YM_SILSA    = LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)";
                    sql += "                         AND  S.YMD_SILSA BETWEEN LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)+'01' AND CONVERT(VARCHAR(8), GETDATE(), 112)";
                    sql += "                         AND  S.QTY_SETTLE  IS NOT NULL";
                    sql += "                    GROUP BY  G.CD_GOODS_T \n";
                    sql += "                  ) T5 ON T1.CD_GOODS = T5.CD_GOODS_T\n";
                    sql += "                  LEFT OUTER JOIN \n";
                    sql += "                  (SELECT  G.CD_GOODS_T,\n";
                    // Transfers sent from this store with status 'R' reduce stock; a QTY_NEPUM of
                    // 0 is treated as 1 so the quantity is not wiped out.
                    sql += "                          -SUM(T.QTY_TRANS * CASE WHEN G.QTY_NEPUM = 0 THEN 1 ELSE G.QTY_NEPUM END) AS QTY\n";
                    sql += "                    FROM  SL_TRANS_D AS T INNER JOIN\n";
                    sql += "                          MS_GOODS AS G ON T.CD_STORE = G.CD_STORE AND T.CD_GOODS = G.CD_GOODS\n";
                    sql += "                    WHERE  T.CD_STORE = @cdStore ";
                    sql += "                     AND  T.YMD_TRANS BETWEEN LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)+'01' AND CONVERT(VARCHAR(8), GETDATE(), 112)";
                    sql += "                        AND  T.DS_STATUS = 'R'";
                    sql += "            GROUP BY  G.CD_GOODS_T \n";
                    sql += "             ) T6 ON T1.CD_GOODS = T6.CD_GOODS_T\n";
                    sql += "             LEFT OUTER JOIN \n";
                    sql += "             (SELECT  G.CD_GOODS_T,\n";
                    // Transfers received by this store, matched on CD_STORE_RECEIVE with status
                    // 'R', add to stock, scaled the same way.
                    sql += "                      SUM(T.QTY_TRANS * CASE WHEN G.QTY_NEPUM = 0 THEN 1 ELSE G.QTY_NEPUM END) AS QTY\n";
                    sql += "               FROM  SL_TRANS_D AS T INNER JOIN\n";
                    sql += "                     MS_GOODS AS G ON T.CD_STORE_RECEIVE = G.CD_STORE AND T.CD_GOODS = G.CD_GOODS\n";
                    sql += "               WHERE  T.CD_STORE_RECEIVE = @cdStore ";
                    sql += "                AND  T.YMD_TRANS BETWEEN LEFT(CONVERT(VARCHAR(8), GETDATE(), 112),6)+'01' AND CONVERT(VARCHAR(8), GETDATE(), 112)";
                    sql += "                   AND  T.DS_STATUS = 'R'";
                    sql += "       GROUP BY  G.CD_GOODS_T \n";
                    sql += "         ) T7 ON T1.CD_GOODS = T7.CD_GOODS_T\n";
                    sql += "          WHERE  T1.CD_STORE = @cdStore\n";
                    sql += "         ) T4 ON T1.CD_GOODS = T4.CD_GOODS\n";
                    sql += "   WHERE  T1.CD_STORE = @cdStore\n";
                    sql += "          AND (T1.CD_GOODS = @cdGoods OR @cdGoods = '')\n";
                    sql += "     AND  T1.YN_USE   = 'Y' \n";
                    // Here the change time is turned into style 120 text and compared as a string
                    // with fixDateTime, so the comparison only holds while both use the same
                    // yyyy-MM-dd hh:mm:ss layout.
                    sql += "          AND  CONVERT(VARCHAR(19), isnull(T1.DT_CHANGE,getdate()), 120) >= @fixDateTime ";
                    sql += " ORDER BY  T1.CD_GOODS ASC  ";
                }

                MainForm f = this;
                // Locking on this form instance serializes the query and the write to
                // this.dataTable with any other code that locks the same MainForm.
                lock (f)
                {
                    // The seven names and values are paired by position, so the two arrays must
                    // stay in the same order. dsline and cdTrdpl are bound in both branches
                    // because the supplier-join CASE uses them.
                    this.dataTable = this.dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, sql, new string[] { "cdStore", "expireDateSale", "expireDateBuy", "cdGoods", "dsline", "cdTrdpl", "fixDateTime" }, new string[] { cdStore, expireDateSale, expireDateBuy, cdGoods, dsline, cdTrdpl, fixDateTime }, "listDataTable", ref QUERYLOG, ref ERRORSTR);
                    if (QUERYLOG != "0000")
                        throw new Exception(ERRORSTR);
                }

                //에러 최소화를 위해 분할하여 걸러줌.
                int tableCount = dataTable.Rows.Count;
                // calcRest becomes the number of 1000-row blocks, rounded up. For example 2500
                // rows give 2 remainder 500, so 3 blocks: rows 0-999, 1000-1999 and 2000-2499.
                // Exactly 1000 rows give one block, and zero rows give none and an empty list.
                int inc = 1000;
                int mod = 0;
                int calcRest = Math.DivRem(tableCount, inc, out mod);
                if(mod > 0)
                    calcRest++;
                string codeList = "";
                for (int i = 0; i < calcRest; i++)
                {
                    // Each block is written as firstCode-lastCode, with each code right-padded
                    // with '0' to 14 characters and '|' between blocks. The last block ends at the
                    // table's final row and has no trailing separator.
                    if(i < calcRest-1)
                        codeList += dataTable.Rows[i*inc]["CD_GOODS"].ToString().PadRight(14, '0') + "-" + dataTable.Rows[((i+1)*inc)-1]["CD_GOODS"].ToString().PadRight(14, '0') + "|";
                    else
                        codeList += dataTable.Rows[i*inc]["CD_GOODS"].ToString().PadRight(14, '0') + "-" + dataTable.Rows[tableCount-1]["CD_GOODS"].ToString().PadRight(14, '0');
                }

                // The reply is gubun, the row count and '†', followed by the block range list.
                sendData(gubun + "ROWCOUNT=" + tableCount.ToString() + "†" + codeList);
                expression(gubun,this.noPda, "[다운로드]ROWCOUNT=" + tableCount.ToString());
            }
            catch (Exception e)
            {
                // As in quickReportDB, only the message survives the rethrow.
                throw new Exception(e.Message);
            }
        }
    }
}
