/*
 * Stores one batch of rows uploaded from a handheld terminal into the store database. parseDB
 * opens one connection and one transaction, then walks either dataTable or masterDataTable row by
 * row. A branch chosen by the batch tag in gubun issues parameterized statements through dbTools
 * for each row. Product, order, count, box, promotion and label batches handle each row on its
 * own. Buy and sale detail batches find their header in masterDataTable, write the header work
 * once for each key, and then write the lines. A failed statement throws and the whole batch rolls
 * back, while a finished loop or a break commits and replies through sendData; quoteFilterLiteral
 * escapes the values placed in those header filters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Writes one uploaded batch to the database in a single transaction. The value of gubun
        /// picks which branch handles every row of dataTable. The [BUY_H] and [SALE_H] branches
        /// hold no writes of their own; their rows are looked up from masterDataTable by the
        /// matching [BUY_D] and [SALE_D] passes. Any thrown exception rolls back every row written
        /// in this call and is rethrown with its message only. A break out of the row loop after
        /// setting tempError still commits the rows written before it, and still reaches sendData.
        /// </summary>
        private void parseDB(string gubun)
        {
            // 전송전문의 값 체크
            string checkStatus = "0000";
            // checkStatus and errorMessage are passed by ref to every dbTools call and read right
            // after it. The value "0000" is the only status treated as success, and errorMessage
            // is appended to the exception text when a call fails. Both are shared by every
            // statement of the batch, so each check has to follow its own call before the next
            // call runs.
            string errorMessage = "";

            // arg1 holds parameter names without the @ sign, and arg2 holds the values in the same
            // positions. For every statement the two arrays are built fresh and must have the same
            // length and matching order. Every value is passed as a string, including amounts and
            // quantities, which is why a return sign can be glued on as text further down.
            string[] arg1 = null;
            string[] arg2 = null;

            string query = "";

            // saveKey remembers the header key of the last detail row whose header work has been
            // done. It starts empty in each call, so the first [BUY_D] or [SALE_D] row of a batch
            // always runs its header work.
            string saveKey = "";
            // NEW_NO_BUY carries the buy number from the header pass into every detail row under
            // it. The detail SEQ lookup, the SL_BUY_D insert, the order link and the MS_GOODS_TRD
            // history all read it. It is set from the max + 1 query for a new buy, or from seq on
            // an online edit.
            string NEW_NO_BUY = "";
            // noRcp holds the receipt number generated for the current sale header. Every
            // SL_SALE_D line, the card row, the points row and the partner history reuse it until
            // the next receipt key starts.
            string noRcp = "";

            // This is cleared for each batch so that a skip message from an earlier upload is not
            // reported again.
            tempError = "";

            // These header-level values are assigned only when a header key changes. Detail rows
            // that share the key skip the header block and read whatever the first row of their
            // run left here, so they must stay at method level and must not be reset inside the
            // loop.
            string debitSign = "";
            string ymdOrder = "";
            string noOrder = "";
            string buyGubun = "";
            string cdTrdpl = "";
            string masterGubun = "";
            string sawon = "";
            // updateMasterMaintenance starts at "N" and is set again for each buy header. The
            // detail part reads it on every row, including rows that did not pass through the
            // header block.
            string updateMasterMaintenance = "N";
            // cdMember is kept across rows because the per-line partner history near the end of
            // [SALE_D] tests its length on every detail row, not only on the first row of a
            // receipt.
            string cdMember = "";

            // Both start as null so they are in scope for the catch block at the end. The second
            // try is entered only after both were created, so transaction is never null there.
            SqlConnection connection = null;
            SqlTransaction transaction = null;

            try
            {
                // The connection string comes from StaticClass.connectionString, and each call
                // opens its own connection and closes it on every exit path of the second try.
                connection = new SqlConnection(StaticClass.connectionString);
                connection.Open();
                // Every statement in the loop runs under this one transaction on this one
                // connection. Reads such as the max + 1 number lookups therefore see rows inserted
                // earlier in the same batch, which keeps two headers of one batch from getting the
                // same number.
                transaction = connection.BeginTransaction();
            }
            catch (Exception e)
            {
                // Opening or starting the transaction fails before any row is read, so nothing has
                // been written. Only the message is kept.
                throw new Exception(e.Message);
            }


            // Inside this try, each failed dbTools call closes the open reader, if any, and the
            // connection, then throws. The catch at the end turns that into a rollback, a log
            // entry and a rethrow, and sendData is skipped.
            try
            {
                // business logic 구현
                SqlDataReader dataReader;
                // These scratch locals are reassigned inside single branches. Each branch sets a
                // value before it reads it, so none of them carries meaning from one row to the
                // next.
                string DB_CD_GOODS;
                string DB_YN_USE;

                // ymdBuy, orderGubun, noBuyRef and qtyBuy are used by the [ORDER] and [BUY_D]
                // branches. qtyBuy holds the request quantity in one and the bought quantity in
                // the other.
                string ymdBuy;
                string orderGubun;
                string noBuyRef;

                // noAcctRef, amtCash, NEW_NO_ACCT and CD_ACCT describe the cash ledger entry in
                // SL_ACCT that goes with one buy header. They are cleared and filled again for
                // each header.
                string noAcctRef;
                int amtCash;
                string NEW_NO_ACCT;
                string CD_ACCT;

                // ymdSale, noPos and noSeq are copied from each [SALE_D] row. Together with the
                // store they form the receipt key that groups detail rows.
                string ymdSale;
                string noPos;
                string noSeq;
                int qtyBuy;

                // Header-driven uploads log the size of the master table, and the loop below walks
                // it (dataTable still holds the category sent before them).
                if (gubun == "[BUY_H]" || gubun == "[SALE_H]")
                {
                    // The size is reported through expression before any row is processed, so the
                    // log shows how many rows arrived even when the batch later fails or breaks.
                    expression("전문" + gubun, noPda, "" + "[업로드DB]" + "masterDataTable.Row.Count=" + masterDataTable.Rows.Count.ToString());
                }
                else
                {
                    expression("전문" + gubun, noPda, "" + "[업로드DB]" + "dataTable.Row.Count=" + dataTable.Rows.Count.ToString());
                }

                // Select() returns an array of every row, so the loop is not affected by changes
                // to the table itself.
                foreach (DataRow row in (gubun == "[BUY_H]" || gubun == "[SALE_H]" ? masterDataTable : dataTable).Select())
                {
                    // Registers products entered on the terminal. The row is first looked up by
                    // store and goods code in MS_GOODS, and the result decides among inserting a
                    // new product, switching an unused one back on, or leaving an active one
                    // alone.
                    if (gubun == "[INPUTGOODS]")
                    {
                        dataReader = null;

                        DB_CD_GOODS = "";
                        DB_YN_USE = "";

                        // Only the code and YN_USE are read. The code tells whether any row
                        // exists, and YN_USE tells an unused product from an active one.
                        query = "" +
                            "  SELECT  T1.CD_GOODS, " +
                            "           T1.YN_USE " +
                            "    FROM  MS_GOODS T1 " +
                            "   WHERE  T1.CD_STORE = @cdStore " +
                            "     AND  T1.CD_GOODS = @cdGoods ";

                        arg1 = new string[] { "cdStore", "cdGoods" };
                        // The lookup needs only the store and goods code. The keys used on row are
                        // the terminal's field names, which are not the database column names, so
                        // each branch maps them by hand.
                        arg2 = new string[] { row["cdStore"].ToString(), row["cdGoods"].ToString() };

                        // The reader is closed right after reading, before the next statement on
                        // the shared connection. The error path closes it too before closing the
                        // connection.
                        dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            if (!dataReader.IsClosed) dataReader.Close();
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        // Only the first row is read. An existing product whose YN_USE is NULL
                        // reads as an empty string, so it falls into the skip branch below and not
                        // into the reactivate branch.
                        if (dataReader.Read())
                        {
                            DB_CD_GOODS = dataReader["CD_GOODS"].ToString();
                            DB_YN_USE = dataReader["YN_USE"].ToString();
                        }
                        dataReader.Close();

                        // An empty code means no product row exists, so the product is created.
                        // The short name repeats the full name, CD_GOODS_T is set to the product's
                        // own code, and DT_INSERT and DT_CHANGE both take the upload time.
                        if (DB_CD_GOODS == "")
                        {
                            // DS_GOODS, YN_DC, YN_POINT and DS_STOCK get fixed values in the SQL
                            // text, and PRG_INSERT and PRG_CHG are both set to 'PDA'. None of
                            // these are taken from the uploaded row.
                            query = "" +
                                "  INSERT  INTO MS_GOODS " +
                                "         (CD_STORE, " +
                                "          CD_GOODS, " +
                                "          NM_GOODS, " +
                                "          NM_GOODS_SHORT, " +
                                "          DS_GOODS, " +
                                "          YN_DC, " +
                                "          YN_POINT, " +
                                "          DS_STOCK, " +
                                "          CD_GOODS_T, " +
                                "          NM_SPEC, " +
                                "          CD_POSITION, " +
                                "          CD_TRDPL, " +
                                "          DT_INSERT, " +
                                "          PR_BUY, " +
                                "          PR_SALE, " +
                                "          PR_SALE_PROFIT, " +
                                "          DS_TAX, " +
                                "          CD_SAWON_CHG, " +
                                "          DT_CHANGE, " +
                                "          CD_CLASS, " +
                                "          PRG_INSERT, " +
                                "          PRG_CHG) " +
                                "  VALUES (@cdStore, " +
                                "          @cdGoods, " +
                                "          @nmGoods, " +
                                "          @nmGoods, " +
                                "          'N', " +
                                "          'Y', " +
                                "          'Y', " +
                                "          '0', " +
                                "          @cdGoods, " +
                                "          @nmSpec, " +
                                "          @cdPosition, " +
                                "          @cdTrdpl, " +
                                "          @dtChange, " +
                                "          @prBuy, " +
                                "          @prSale, " +
                                "          @prSaleProfit, " +
                                "          @dsTax, " +
                                "          @cdSawonChg, " +
                                "          @dtChange, " +
                                "          @cdClass, " +
                                "          'PDA', " +
                                "          'PDA') ";

                            // @nmGoods fills both NM_GOODS and NM_GOODS_SHORT, @cdGoods fills both
                            // CD_GOODS and CD_GOODS_T, and @dtChange fills both DT_INSERT and
                            // DT_CHANGE. Each name therefore appears only once in this list.
                            arg1 = new string[] {
                                "cdStore",
                                "cdGoods",
                                "nmGoods",
                                "nmSpec",
                                "cdPosition",
                                "cdTrdpl",
                                "prBuy",
                                "prSale",
                                "prSaleProfit",
                                "dsTax",
                                "cdSawonChg",
                                "dtChange",
                                "cdClass"
                            };
                            // The terminal's spec field feeds NM_SPEC, and id becomes
                            // CD_SAWON_CHG. updateSysDate is formatted without first being padded,
                            // unlike the branches that format it with seconds.
                            arg2 = new string[] {
                                row["cdStore"].ToString(),
                                row["cdGoods"].ToString(),
                                row["nmGoods"].ToString(),
                                row["spec"].ToString(),
                                row["cdPosition"].ToString(),
                                row["cdTrdpl"].ToString(),
                                row["prBuy"].ToString(),
                                row["prSale"].ToString(),
                                row["prSaleProfit"].ToString(),
                                row["dsTax"].ToString(),
                                row["id"].ToString(),
                                basicModul.ToDateString(row["updateSysDate"], "YYYY-MM-DD HH:MM"),
                                row["cdClass"].ToString()
                            };
                            // A failure here closes the connection before throwing, so the catch
                            // finds the transaction without a connection and skips Rollback.
                            // Closing the connection already undoes the uncommitted rows.
                            dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                connection.Close();
                                throw new Exception("" + gubun + errorMessage);
                            }
                        }
                        else
                        {
                            // A product marked unused is switched back on and overwritten with the
                            // uploaded values.
                            if (DB_YN_USE == "N")
                            {
                                // Unlike the insert, this update leaves CD_GOODS_T, DT_INSERT,
                                // PRG_INSERT and the fixed flags such as YN_DC and DS_STOCK as
                                // they were. Only YN_USE, the descriptive fields, the prices and
                                // the change columns are overwritten.
                                query = "" +
                                    "  UPDATE  MS_GOODS " +
                                    "     SET  YN_USE       = 'Y', " +
                                    "          NM_GOODS     = @nmGoods, " +
                                    "          NM_GOODS_SHORT = @nmGoods, " +
                                    "          NM_SPEC      = @nmSpec, " +
                                    "          CD_POSITION  = @cdPosition, " +
                                    "          CD_TRDPL     = @cdTrdpl, " +
                                    "          PR_BUY       = @prBuy, " +
                                    "          PR_SALE      = @prSale, " +
                                    "          PR_SALE_PROFIT = @prSaleProfit, " +
                                    "          DS_TAX       = @dsTax, " +
                                    "          CD_SAWON_CHG = @cdSawonChg, " +
                                    "          DT_CHANGE    = @dtChange, " +
                                    "          CD_CLASS     = @cdClass, " +
                                    "          PRG_CHG      = 'PDA' " +
                                    "   WHERE  CD_STORE = @cdStore " +
                                    "     AND  CD_GOODS = @cdGoods ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "cdGoods",
                                    "nmGoods",
                                    "nmSpec",
                                    "cdPosition",
                                    "cdTrdpl",
                                    "prBuy",
                                    "prSale",
                                    "prSaleProfit",
                                    "dsTax",
                                    "cdSawonChg",
                                    "dtChange",
                                    "cdClass"
                                };
                                // The value list is the same as the insert's and in the same order
                                // as arg1 above, so both paths take the same fields from the row.
                                arg2 = new string[] {
                                    row["cdStore"].ToString(),
                                    row["cdGoods"].ToString(),
                                    row["nmGoods"].ToString(),
                                    row["spec"].ToString(),
                                    row["cdPosition"].ToString(),
                                    row["cdTrdpl"].ToString(),
                                    row["prBuy"].ToString(),
                                    row["prSale"].ToString(),
                                    row["prSaleProfit"].ToString(),
                                    row["dsTax"].ToString(),
                                    row["id"].ToString(),
                                    basicModul.ToDateString(row["updateSysDate"], "YYYY-MM-DD HH:MM"),
                                    row["cdClass"].ToString()
                                };
                                dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                if (checkStatus != "0000")
                                {
                                    connection.Close();
                                    throw new Exception("" + gubun + errorMessage);
                                }
                            }
                            else
                            {
                                // An active product with the same code is left as it is. The row
                                // is only logged, so the upload cannot overwrite an existing
                                // product's prices.
                                string skipMsg = "중복신규상품SKIP" + gubun;
                                // The row is written out as code|name|buy price|sale
                                // price|tax|class so that the skipped values can be seen later. No
                                // statement runs and tempError is not set, so the batch goes on
                                // and the terminal gets the normal reply.
                                string skipPda = noPda;
                                expression(skipMsg, skipPda,
                                    row["cdGoods"].ToString() + "|" +
                                    row["nmGoods"].ToString() + "|" +
                                    row["prBuy"].ToString() + "|" +
                                    row["prSale"].ToString() + "|" +
                                    row["dsTax"].ToString() + "|" +
                                    row["cdClass"].ToString()
                                );
                            }
                        }
                    }
                    else if (gubun == "[ORDER]")
                    {
                        // dsOrder "1" stores the requested quantity negated, so 5 becomes −5.
                        // Every other code keeps it positive.
                        orderGubun = row["dsOrder"].ToString();
                        // basicModul.ToInt turns the uploaded text into an int so the sign can be
                        // applied by arithmetic. This is unlike the buy and sale branches, which
                        // glue a "-" onto the text.
                        qtyBuy = basicModul.ToInt(row["qtyRequest"]);

                        if (orderGubun == "1")
                        {
                            qtyBuy *= -1;
                        }

                        // Deleting first makes the upload replace the standing request for this
                        // store, order kind and goods. If the same goods appear twice in one
                        // batch, only the last row survives.
                        query =
                            "" +
                            "  DELETE FROM SL_ORDER_REQUEST WHERE CD_STORE = @cdStore AND DS_ORDER = @dsOrder AND CD_GOODS = @cdGoods" +
                            "";



                        // The delete key is store, order kind and goods. orderGubun is the raw
                        // dsOrder, so a request of kind "1" and a request of another kind for the
                        // same goods are kept apart and replaced separately.
                        arg1 = new string[] {
                            "cdStore",
                            "cdGoods",
                            "dsOrder"
                        };
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdGoods"].ToString(),
                            orderGubun
                        };

                        // The delete runs before the insert within the same transaction. If the
                        // insert then fails, the batch rolls back and the deleted request comes
                        // back.
                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }



                        // DS_ORDER takes orderGubun unchanged and QTY_REQUEST takes the signed
                        // quantity. PR_BUY and PR_SALE go in as uploaded, and id becomes CD_SAWON.
                        query =
                            "  INSERT  INTO SL_ORDER_REQUEST " +
                            "         (CD_STORE, " +
                            "          CD_GOODS, " +
                            "          DS_ORDER, " +
                            "          QTY_REQUEST, " +
                            "          PR_BUY, " +
                            "          PR_SALE, " +
                            "          CD_SAWON, " +
                            "          DT_CHANGE) " +
                            "  VALUES (@cdStore, " +
                            "          @cdGoods, " +
                            "          @dsOrder, " +
                            "          @qtyRequest, " +
                            "          @prBuy, " +
                            "          @prSale, " +
                            "          @cdSawon, " +
                            "          @dtChange) " +
                            "";

                        arg1 = new string[] {
                            "cdStore",
                            "cdGoods",
                            "dsOrder",
                            "qtyRequest",
                            "prBuy",
                            "prSale",
                            "cdSawon",
                            "dtChange"
                        };
                        // updateSysDate is padded on the right with '0' to 14 characters before
                        // formatting. A 12-character value sent without seconds gains "00" and can
                        // be formatted with a seconds part. [INPUTGOODS], [UNITAMT] and [BOXGOODS]
                        // format the same field without padding and without seconds.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdGoods"].ToString(),
                            orderGubun,
                            qtyBuy.ToString(),
                            row["prBuy"].ToString(),
                            row["prSale"].ToString(),
                            row["id"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"].ToString().PadRight(14, '0'), "YYYY-MM-DD HH:MM:SS"),
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                    else if (gubun == "[UNITAMT]")
                    {
                        // This updates only products that already exist. If no row matches the
                        // store and code, the UPDATE changes nothing and the upload does not
                        // create the product.
                        query =
                            "  UPDATE  MS_GOODS " +
                            "     SET  NM_GOODS = @nmGoods, " +
                            "          NM_GOODS_SHORT = @nmGoods, " +
                            "          PR_SALE = @prSale, " +
                            "          PR_BUY = @prBuy, " +
                            "          PR_SALE_PROFIT = @prSaleProfit, " +
                            "          QTY_SAFETY = @qtySafety, " +
                            "          DS_TAX = @dsTax, " +
                            "          CD_SAWON_CHG = @cdSawonChg, " +
                            "          CD_POSITION = @cdPosition, " +
                            "          CD_TRDPL = @cdTrdpl, " +
                            "          CD_CLASS = @cdClass, " +
                            "          DT_CHANGE = @dtChange, " +
                            "          PRG_CHG = 'PDA', " +
                            "          YN_SALEEND = @ynSaleEnd " +
                            "   WHERE  CD_STORE = @cdStore " +
                            "     AND  CD_GOODS = @cdGoods " +
                            "";

                        // The numbered notes on arg1 follow the order of arg2 below, with id
                        // supplying cdSawonChg and updateSysDate supplying dtChange.
                        arg1 = new string[] {
                            "cdStore",          // 1. 매장코드
                            "cdGoods",          // 2. 상품코드
                            "nmGoods",          // 3. 상품명    
                            "prSale",           // 4. 판매가    
                            "prBuy",            // 5. 매입가    
                            "prSaleProfit",     // 6. 매입이익금
                            "qtySafety",        // 7. 안전재고  
                            "dsTax",            // 8. 과세구분  
                            "cdSawonChg",       // 9. 수정자    
                            "cdPosition",       // 10. 대표분류
                            "cdTrdpl",          // 11. 대표매입처
                            "cdClass",          // 12. 용도코드
                            "dtChange",         // 13. 수정일시
                            "ynSaleEnd"         // 14. 단종여부
                        };
                        // Unlike [INPUTGOODS], this update also writes QTY_SAFETY and YN_SALEEND
                        // and never touches YN_USE. A product marked unused stays unused after a
                        // price change sent through this batch.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdGoods"].ToString(),
                            row["nmGoods"].ToString(),
                            row["prSale"].ToString(),
                            row["prBuy"].ToString(),
                            row["prSaleProfit"].ToString(),
                            row["qtySafety"].ToString(),
                            row["dsTax"].ToString(),
                            row["id"].ToString(),
                            row["cdPosition"].ToString(),
                            row["cdTrdpl"].ToString(),
                            row["cdClass"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"], "YYYY-MM-DD HH:MM"),
                            row["ynSaleEnd"].ToString()
                        };

                        // The call does not report how many rows changed, so an unknown goods code
                        // passes as success.
                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                    else if (gubun == "[SILSA]")
                    {
                        // Stores a counted quantity for each store, count month, goods, warehouse
                        // and terminal in SL_SILSA_TEMP. The store's count mode decides whether a
                        // prepared count date must exist before the count is stored.
                        dataReader = null;

                        // silsaType stays empty when MS_STORE returns no row for the store. The
                        // empty check below runs only inside Read(), so that case does not stop
                        // the loop, and the count is stored without the date check, as for any
                        // mode other than "0".
                        string silsaType = "";

                        //매장실사간편방식 여부
                        query =
                            "  SELECT  SUBSTRING(T1.CONF,207,1) AS SILSA_TYPE " +
                            "    FROM  MS_STORE T1 " +
                            "   WHERE  T1.CD_STORE = @cdStore ";

                        arg1 = new string[] { "cdStore" };
                        arg2 = new string[] { row["cdStore"].ToString() };

                        // SUBSTRING in SQL is 1-based, so the flag is the single character at
                        // position 207 of CONF.
                        dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            if (!dataReader.IsClosed) dataReader.Close();
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        if (dataReader.Read())
                        {
                            silsaType = dataReader["SILSA_TYPE"].ToString();

                            // When the mode cannot be read, the loop stops. Rows already written
                            // in this batch are still committed, and tempError tells the terminal
                            // the data was skipped.
                            if (silsaType == "")
                            {
                                // The message ends in a bracketed tag. [DATA_SKIP] here and
                                // [DATA_DEL] below are the only difference between the two stops
                                // as far as this method is concerned; both commit the rows before
                                // them.
                                tempError = "실사저장실패! 매장의 간편실사 여부가 확인되지 않습니다.[DATA_SKIP]";
                                dataReader.Close();
                                // break leaves the foreach, not just this branch, so the rest of
                                // the batch's rows are not stored either.
                                break;
                            }
                        }
                        dataReader.Close();

                        // Mode "0" requires the store to have a count date prepared. Without one,
                        // the loop stops with [DATA_DEL] rather than storing the count.
                        if (silsaType == "0")
                        {
                            // This second read of MS_STORE runs only in mode "0". Other modes
                            // store the count whether or not a count date is prepared.
                            dataReader = null;

                            query =
                                "  SELECT  YMD_SILSA " +
                                "    FROM  MS_STORE " +
                                "   WHERE  CD_STORE = @cdStore  ";

                            arg1 = new string[] { "cdStore" };
                            arg2 = new string[] { row["cdStore"].ToString() };

                            dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                if (!dataReader.IsClosed) dataReader.Close();
                                connection.Close();
                                throw new Exception("" + gubun + errorMessage);
                            }

                            if (dataReader.Read())
                            {
                                // An empty YMD_SILSA, including NULL, means no count is prepared.
                                // When MS_STORE has no row for the store, Read() is false and the
                                // count is stored anyway.
                                if (dataReader["YMD_SILSA"].ToString() == "")
                                {
                                    tempError = "실사 준비가 안되었습니다." + "\n\n" +
                                        "실사한 PDA자료는 삭제합니다.[DATA_DEL]";
                                    dataReader.Close();
                                    break;
                                }
                            }
                            dataReader.Close();
                        }

                        //가간편실사의 실사구분이 변경된 경우 DELETE후 INSERT
                        query =
                            "  DELETE  FROM SL_SILSA_TEMP " +
                            "   WHERE  CD_STORE     = @cdStore " +
                            "     AND  YM_SILSA     = @ymSilsa " +
                            "     AND  CD_GOODS     = @cdGoods " +
                            "     AND  CD_WAREHOUSE = @cdWareHouse " +
                            "     AND  NO_POS       = @noPos " +
                            "";

                        // The delete key is the insert's full key: store, month, goods, warehouse
                        // and terminal. Uploading the same goods again for the same month,
                        // warehouse and terminal replaces the earlier count instead of adding a
                        // second one.
                        arg1 = new string[] {
                            "cdStore",
                            "ymSilsa",
                            "cdGoods",
                            "cdWareHouse",
                            "noPos"
                        };
                        // NO_POS is taken from noPda, the terminal of this upload, and not from
                        // the row. Counts from different terminals are therefore kept side by side
                        // for the same goods.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["ymSilsa"].ToString(),
                            row["cdGoods"].ToString(),
                            row["cdWareHouse"].ToString(),
                            noPda
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        // YM_SILSA is the month key and YMD_SILSA the day the count belongs to.
                        // Both are copied from the row as sent.
                        query =
                            "  INSERT  INTO SL_SILSA_TEMP " +
                            "         (CD_STORE, " +
                            "          YM_SILSA, " +
                            "          CD_GOODS, " +
                            "          CD_WAREHOUSE, " +
                            "          NO_POS, " +
                            "          QTY_SILSA, " +
                            "          REMARK, " +
                            "          CD_SAWON_CHG, " +
                            "          DT_CHANGE, " +
                            "          YMD_SILSA) " +
                            "  VALUES (@cdStore, " +
                            "          @ymSilsa, " +
                            "          @cdGoods, " +
                            "          @cdWareHouse, " +
                            "          @noPos, " +
                            "          @qtySilsa, " +
                            "          @remark, " +
                            "          @cdSawonChg, " +
                            "          @dtChange, " +
                            "          @ymdSilsa) " +
                            "";

                        arg1 = new string[] {
                            "cdStore",
                            "ymSilsa",
                            "cdGoods",
                            "cdWareHouse",
                            "noPos",
                            "qtySilsa",
                            "remark",
                            "cdSawonChg",
                            "dtChange",
                            "ymdSilsa"
                        };
                        // REMARK is always written empty, and id becomes CD_SAWON_CHG. DT_CHANGE
                        // comes from updateSysDate padded to 14 characters.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["ymSilsa"].ToString(),
                            row["cdGoods"].ToString(),
                            row["cdWareHouse"].ToString(),
                            noPda,
                            row["qtySilsa"].ToString(),
                            "",
                            row["id"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"].ToString().PadRight(14, '0'), "YYYY-MM-DD HH:MM:SS"),
                            row["ymdSilsa"].ToString()
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                    else if (gubun == "[BUY_H]")
                    {
                        //실사체크
                        string silsaResult = checkSilsa(connection, transaction, gubun, cdStore);

                        // While a stock count is in progress, the whole purchase upload is
                        // refused. Nothing is written, but the empty transaction still commits and
                        // sendData is still reached.
                        if (silsaResult != "")
                        {
                            // checkSilsa gets the form's cdStore member, not a value from the
                            // header row, and runs inside the same transaction. Any non-empty
                            // result refuses the batch.
                            tempError = "실사도중에는 매입을 저장 할 수 없습니다." + "[DATA_SKIP]";
                            // Detail rows are handled only in a call whose gubun is [BUY_D], so
                            // this break does not by itself stop them; it only ends the header
                            // pass.
                            break;
                        }
                    }
                    else if (gubun == "[BUY_D]")
                    {
                        dataReader = null;

                        //매입마스터에서 해당하는 값 읽어오기
                        string cdStoreRow = row["cdStore"].ToString();
                        // ymdBuy and seq come from the detail row. With the store they must match
                        // a master row, and only the first match is used.
                        ymdBuy = row["ymdBuy"].ToString();

                        // seq doubles as the buy number to edit on an online upload and as the
                        // marker "0000" for a new buy, so its text is compared exactly and is not
                        // converted.
                        string seq = row["seq"].ToString();

                        // saveKey is store + buy date + seq, so header work (ledger entry, buy
                        // number, header row, order link) runs once for each run of consecutive
                        // detail rows that share a header. It runs again whenever the key changes,
                        // so detail rows for one header must arrive together. If they are
                        // interleaved with another header, a second buy header is created for the
                        // same master row.
                        if (saveKey != cdStoreRow + ymdBuy + seq)
                        {
                            // quoteFilterLiteral keeps a quote inside a key from ending the
                            // DataTable filter literal early. A missing header row stops the
                            // batch, because detail rows cannot be written without it.
                            DataRow[] foundRow = masterDataTable.Select("cdStore = '" + quoteFilterLiteral(cdStoreRow) + "' AND ymdBuy = '" + quoteFilterLiteral(ymdBuy) + "' AND seq = '" + quoteFilterLiteral(seq) + "'");

                            if (foundRow.Length == 0)
                            {
                                throw new Exception("" +
                                    gubun + "매입마스터 정보가 없습니다." + ymdBuy + "-" + seq);
                            }

                            // The header values are copied into method-level locals. Detail rows
                            // after the first skip this block and still need them.
                            ymdOrder = foundRow[0]["ymdOrder"].ToString();
                            noOrder = foundRow[0]["noOrder"].ToString();
                            buyGubun = foundRow[0]["dsBuy"].ToString();
                            cdTrdpl = foundRow[0]["cdTrdpl"].ToString();

                            // dsBuy "1" or "9" books the buy as a return. The "-" is glued in
                            // front of the uploaded text of every amount and quantity, so "1500"
                            // becomes "-1500". The rule assumes the terminal sends unsigned
                            // values. Price fields such as prBuy and prSale never get the sign.
                            if (buyGubun == "1" || buyGubun == "9") debitSign = "-";
                            else debitSign = "";

                            // dsMaster decides which product master fields this buy refreshes, and
                            // id names the employee written as CD_SAWON_CHG on the master. Both
                            // apply to every detail row of the header.
                            masterGubun = foundRow[0]["dsMaster"].ToString();
                            sawon = foundRow[0]["id"].ToString();

                            // checkCloseMonth is called for each new header before any ledger or
                            // buy row is written, with the open transaction and the master row. If
                            // it throws, the catch below rolls back the whole batch.
                            string ymdMonth = basicModul.ToSubstring(row["ymdBuy"].ToString(), 0, 6);

                            // The month is the first 6 characters of the buy date, for example
                            // "202401" from "20240105".
                            checkCloseMonth(connection, transaction, gubun, ymdMonth, foundRow[0]);

                            // noBuyRef is cleared for each header, so a reference read for an
                            // earlier header cannot make this one skip.
                            noBuyRef = "";

                            // An order's existing buy reference is looked up only for offline
                            // uploads or seq "0000". That is when the buy would be newly created
                            // and could duplicate one already booked from the order.
                            if (dsline == "[OFFLINE]" || seq == "0000")
                            {
                                // 발주에 대한 매입이면
                                if (foundRow[0]["noOrder"].ToString() != "")
                                {
                                    // NO_BUY_REF on the order header holds the buy that the order
                                    // was booked into. The SL_ORDER_H update further down writes
                                    // it as buy date + buy number.
                                    query = "" +
                                        "  SELECT  T1.NO_BUY_REF " +
                                        "    FROM  SL_ORDER_H T1 " +
                                        "   WHERE  T1.CD_STORE  = @cdStore " +
                                        "     AND  T1.YMD_ORDER = @ymdOrder " +
                                        "     AND  T1.NO_ORDER  = @noOrder ";

                                    arg1 = new string[] { "cdStore", "ymdOrder", "noOrder" };
                                    // The order date and number come from the master row, and the
                                    // store comes from the detail row.
                                    arg2 = new string[] { cdStoreRow, foundRow[0]["ymdOrder"].ToString(), foundRow[0]["noOrder"].ToString() };

                                    dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        if (!dataReader.IsClosed) dataReader.Close();
                                        connection.Close();
                                        throw new Exception("" + gubun + errorMessage);
                                    }

                                    // A NULL NO_BUY_REF reads as empty. The update below stores
                                    // NULL for an empty reference, so an empty value means the
                                    // order has no buy yet.
                                    if (dataReader.Read())
                                    {
                                        noBuyRef = dataReader["NO_BUY_REF"].ToString();
                                    }
                                    dataReader.Close();
                                }
                            }

                            // The flag is reset here so each header decides its own skip, with no
                            // carry-over from the previous header.
                            updateMasterMaintenance = "N";

                            // When the linked order already carries a buy reference,
                            // updateMasterMaintenance is "Y". The header and every detail row
                            // under this key are then skipped entirely, both here and at the
                            // detail insert below, so the same order is not booked twice. An
                            // [ONLINE] upload with a non-"0000" seq never reads noBuyRef, so it
                            // always stays "N".
                            if (noBuyRef != "" && ((dsline == "[OFFLINE]") || (dsline == "[ONLINE]" && seq == "0000")))
                            {
                                updateMasterMaintenance = "Y";
                            }

                            if (updateMasterMaintenance == "N")
                            {
                                // The ledger number and account code are cleared for each header,
                                // so values from an earlier header are never reused.
                                NEW_NO_ACCT = "";
                                CD_ACCT = "";

                                // amtCash comes from the master row. It is the cash paid for the
                                // whole buy, not per line, and a value that fails to convert is
                                // passed with 0 as the fallback argument.
                                amtCash = basicModul.ToInt(foundRow[0]["amtCash"], 0);
                                noAcctRef = "";

                                // An [ONLINE] upload whose seq is not "0000" edits an existing
                                // buy, and seq is that buy's NO_BUY. Its current ledger reference
                                // is read here so the cash entry can be updated or deleted instead
                                // of duplicated.
                                if (dsline == "[ONLINE]" && seq != "0000")
                                {
                                    query = "" +
                                        "  SELECT  T1.NO_ACCT_REF " +
                                        "    FROM  SL_BUY_H T1 " +
                                        "   WHERE  T1.CD_STORE = @cdStore " +
                                        "     AND  T1.YMD_BUY  = @ymdBuy " +
                                        "     AND  T1.NO_BUY   = @noBuy ";

                                    arg1 = new string[] { "cdStore", "ymdBuy", "noBuy" };
                                    // seq is used directly as NO_BUY, which is why an online edit
                                    // must send the existing buy number in seq.
                                    arg2 = new string[] { cdStoreRow, ymdBuy, seq };

                                    dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        if (!dataReader.IsClosed) dataReader.Close();
                                        connection.Close();
                                        throw new Exception("" + gubun + "[SL_BUY_H]SELECT" + errorMessage);
                                    }

                                    if (dataReader.Read())
                                    {
                                        // A NULL NO_ACCT_REF reads as empty, which routes the edit
                                        // to the insert path below as if no ledger entry existed.
                                        noAcctRef = dataReader["NO_ACCT_REF"].ToString();
                                    }
                                    dataReader.Close();
                                }

                                // A cash amount of 0 removes any existing ledger entry, and no new
                                // one is created. In that case noAcctRef is still blank for a new
                                // buy, so the header stores an empty NO_ACCT_REF.
                                if (amtCash == 0)
                                {
                                    if (noAcctRef != "")
                                    {
                                        // The delete matches on the concatenation of store, date
                                        // and ledger number. This is the same form in which
                                        // noAcctRef is built when an entry is created further
                                        // down.
                                        query = "" +
                                            "  DELETE  FROM SL_ACCT " +
                                            "   WHERE  CD_STORE + YMD_OCCUR + NO_ACCT  =  @noAcctRef ";

                                        arg1 = new string[] { "noAcctRef" };
                                        arg2 = new string[] { noAcctRef };

                                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            connection.Close();
                                            throw new Exception("" + gubun + "[SL_ACCT]DELETE" + errorMessage);
                                        }
                                    }
                                }
                                else
                                {
                                    if (noAcctRef != "")
                                    {
                                        // The existing entry keeps its date and number. The
                                        // account code, amounts, employee, device and supplier are
                                        // rewritten, DT_CHANGE takes the server clock and DS_TRANS
                                        // goes back to '0'. The amounts carry debitSign, so a
                                        // return writes a negative AMT_OUT and AMT_DC.
                                        query = "" +
                                            "  UPDATE  SL_ACCT " +
                                            "     SET  CD_ACCT = (SELECT  TOP 1 CD_CODE FROM MS_CODE WHERE CD_STORE = @cdStore AND CD_KIND = '11' AND NM_CODE3 = '3'), " +
                                            "          AMT_OUT = @amtOut, " +
                                            "          AMT_DC  = @amtDc, " +
                                            "          CD_SAWON_CHG = @cdSawonChg, " +
                                            "          NO_POS  = @noDevice, " +
                                            "          CD_TRDPL = @cdTrdpl, " +
                                            "          DT_CHANGE = GETDATE(), " +
                                            "          DS_TRANS  = '0' " +
                                            "   WHERE  CD_STORE + YMD_OCCUR + NO_ACCT  =  @noAcctRef ";

                                        arg1 = new string[] { "cdStore", "noAcctRef", "amtOut", "amtDc", "cdSawonChg", "noDevice", "cdTrdpl" };
                                        // The store parameter here is the form's cdStore member,
                                        // while the key in noAcctRef was built from the row's
                                        // store when the entry was created.
                                        arg2 = new string[] { cdStore, noAcctRef,
                                            debitSign + amtCash, debitSign + foundRow[0]["amtDc"].ToString(),
                                            foundRow[0]["id"].ToString(), foundRow[0]["noDeviceChg"].ToString(), foundRow[0]["cdTrdpl"].ToString()
                                        };

                                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            connection.Close();
                                            throw new Exception("" + gubun + "[SL_ACCT]UPDATE" + errorMessage);
                                        }
                                    }
                                    else
                                    {
                                        // One query yields both the next ledger number and the
                                        // account code. The inner aggregate always returns exactly
                                        // one row, so Read() succeeds, and the join on a constant
                                        // key attaches the first matching code, or NULL when none
                                        // exists. The number is max + 1 for the store and date,
                                        // padded to 3 characters: no entries give "001", and a
                                        // maximum of 41 gives "042".
                                        query =
                                            "  SELECT  T1.NEW_NO_ACCT, " +
                                            "          T2.CD_CODE AS CD_ACCT " +
                                            "    FROM (SELECT  '1' AS KEY1, " +
                                            "                  REPLICATE('0', 3-DATALENGTH(CONVERT(VARCHAR(3), ISNULL(MAX(T1.NO_ACCT),0)+1))) + CONVERT(VARCHAR(3), ISNULL(MAX(T1.NO_ACCT),0)+1) AS NEW_NO_ACCT " +
                                            "            FROM  SL_ACCT T1 " +
                                            "           WHERE  T1.CD_STORE   = @cdStore " +
                                            "             AND  T1.YMD_OCCUR  = @ymdOccur " +
                                            "         ) AS T1 LEFT OUTER JOIN " +
                                            "          (SELECT  TOP 1 '1' AS KEY1, " +
                                            "                  CD_CODE " +
                                            "            FROM  MS_CODE T1 " +
                                            "           WHERE  T1.CD_STORE   = @cdStore " +
                                            "             AND  T1.CD_KIND    = '11' " +
                                            "             AND  NM_CODE3      = '3' " +
                                            "         ) AS T2 ON T1.KEY1 = T2.KEY1 ";

                                        // The ledger date is the buy date, so ledger numbers
                                        // restart for each store and day.
                                        arg1 = new string[] { "cdStore", "ymdOccur" };
                                        arg2 = new string[] { cdStoreRow, ymdBuy };

                                        dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            if (!dataReader.IsClosed) dataReader.Close();
                                            connection.Close();
                                            throw new Exception("" + gubun + errorMessage);
                                        }

                                        if (dataReader.Read())
                                        {
                                            NEW_NO_ACCT = dataReader["NEW_NO_ACCT"].ToString();
                                            CD_ACCT = dataReader["CD_ACCT"].ToString();
                                            // The reference has the form store + buy date + new
                                            // ledger number. It is written into the buy header's
                                            // NO_ACCT_REF, which is how a later online edit finds
                                            // this entry again.
                                            noAcctRef = cdStoreRow + ymdBuy + NEW_NO_ACCT;
                                        }
                                        dataReader.Close();

                                        // Without an account code of kind '11' with NM_CODE3 '3',
                                        // the ledger entry cannot be written. The exception rolls
                                        // back the whole batch.
                                        if (CD_ACCT == "") throw new Exception("" + gubun + "MS_CODE.CD_ACCT를 읽어올 수 없습니다.");

                                        // A NULL account code from the join reads as an empty
                                        // string, which is what the check just above tests.
                                        query = "" +
                                            "  INSERT  INTO SL_ACCT " +
                                            "         (CD_STORE, " +
                                            "          YMD_OCCUR, " +
                                            "          NO_ACCT, " +
                                            "          DS_ACCT, " +
                                            "          CD_ACCT, " +
                                            "          AMT_PAYIN, " +
                                            "          AMT_OUT, " +
                                            "          AMT_DC, " +
                                            "          CD_SAWON_CHG, " +
                                            "          NO_POS, " +
                                            "          NO_CLOSE, " +
                                            "          CD_BANK, " +
                                            "          CD_TRDPL, " +
                                            "          CD_MEMBER, " +
                                            "          REMARK, " +
                                            "          DT_CHANGE, " +
                                            "          DS_TRANS, " +
                                            "          AMT_REMAIN) " +
                                            "  VALUES (@cdStore, " +
                                            "          @ymdOccur, " +
                                            "          @noAcct, " +
                                            "          @dsAcct, " +
                                            "          @cdAcct, " +
                                            "          @amtPayin, " +
                                            "          @amtOut, " +
                                            "          @amtDc, " +
                                            "          @cdSawonChg, " +
                                            "          @noDevice, " +
                                            "          @noClose, " +
                                            "          @cdBank, " +
                                            "          @cdTrdpl, " +
                                            "          @cdMember, " +
                                            "          @remark, " +
                                            "          @dtChange, " +
                                            "          @dsTrans, " +
                                            "          @amtRemain) ";

                                        arg1 = new string[] {
                                            "cdStore",
                                            "ymdOccur",
                                            "noAcct",
                                            "dsAcct",
                                            "cdAcct",
                                            "amtPayin",
                                            "amtOut",
                                            "amtDc",
                                            "cdSawonChg",
                                            "noDevice",
                                            "noClose",
                                            "cdBank",
                                            "cdTrdpl",
                                            "cdMember",
                                            "remark",
                                            "dtChange",
                                            "dsTrans",
                                            "amtRemain"
                                        };
                                        // DS_ACCT, AMT_PAYIN, DS_TRANS and AMT_REMAIN are fixed at
                                        // "0", and NO_CLOSE, CD_BANK and CD_MEMBER are empty.
                                        // DT_CHANGE takes the master row's updateSysDate as sent,
                                        // without formatting. A return stores a negative AMT_OUT
                                        // and AMT_DC through debitSign, while AMT_PAYIN stays "0".
                                        arg2 = new string[] {
                                            cdStoreRow,
                                            ymdBuy,
                                            NEW_NO_ACCT,
                                            "0",
                                            CD_ACCT,
                                            "0",
                                            debitSign + amtCash,
                                            debitSign + foundRow[0]["amtDc"].ToString(),
                                            foundRow[0]["id"].ToString(),
                                            foundRow[0]["noDeviceChg"].ToString(),
                                            "",
                                            "",
                                            foundRow[0]["cdTrdpl"].ToString(),
                                            "",
                                            "PDA에서 등록",
                                            foundRow[0]["updateSysDate"].ToString(),
                                            "0",
                                            "0"
                                        };

                                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            connection.Close();
                                            throw new Exception("" + gubun + "[SL_ACCT]INSERT" + errorMessage);
                                        }
                                    }
                                }

                                // Offline uploads and seq "0000" always create a new buy. Online
                                // uploads with any other seq take the else branch and reuse seq as
                                // the buy number.
                                if (dsline == "[OFFLINE]" || seq == "0000")
                                {
                                    // The buy number is max + 1 for the store and date, padded to
                                    // 4 characters. The first buy of a day gets "0001", and one
                                    // after "0012" gets "0013". The query runs in the batch
                                    // transaction, so a second header for the same date in the
                                    // same batch sees the first insert and gets the next number.
                                    query = "" +
                                        "  SELECT  REPLICATE('0', 4-DATALENGTH(CONVERT(VARCHAR(4), ISNULL(MAX(T1.NO_BUY),0)+1))) + CONVERT(VARCHAR(4), ISNULL(MAX(T1.NO_BUY),0)+1) AS NEW_NO_BUY " +
                                        "    FROM  SL_BUY_H T1 " +
                                        "   WHERE  T1.CD_STORE = @cdStore " +
                                        "     AND  T1.YMD_BUY  = @ymdBuy ";

                                    arg1 = new string[] { "cdStore", "ymdBuy" };
                                    arg2 = new string[] { cdStoreRow, ymdBuy };

                                    dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        if (!dataReader.IsClosed) dataReader.Close();
                                        connection.Close();
                                        throw new Exception("" + gubun + errorMessage);
                                    }

                                    if (dataReader.Read())
                                    {
                                        // An aggregate without GROUP BY returns one row even when
                                        // no buy exists yet, so NEW_NO_BUY is always filled here.
                                        NEW_NO_BUY = dataReader["NEW_NO_BUY"].ToString();
                                    }
                                    dataReader.Close();

                                    // The supplier is checked only after the number has been read,
                                    // but before anything is inserted. A failure here rolls back
                                    // the ledger work already done for this header.
                                    if (foundRow[0]["cdTrdpl"].ToString() == "")
                                    {
                                        throw new Exception("" + gubun + "매입처(CD_TRDPL) 코드가 없습니다.");
                                    }

                                    // YN_SALE_BUY and DS_STATUS get fixed values in the SQL text.
                                    // NO_ACCT_REF takes whatever noAcctRef holds after the ledger
                                    // step: the new entry's reference, or empty when the cash
                                    // amount was 0.
                                    query = "" +
                                        "  INSERT  INTO SL_BUY_H " +
                                        "         (CD_STORE, " +
                                        "          YMD_BUY, " +
                                        "          NO_BUY, " +
                                        "          DS_BUY, " +
                                        "          CD_TRDPL, " +
                                        "          CD_WAREHOUSE, " +
                                        "          AMT_DUTY, " +
                                        "          AMT_TAX, " +
                                        "          AMT_DUTYFREE, " +
                                        "          AMT_BOTTLE, " +
                                        "          AMT_CASH, " +
                                        "          AMT_TRUST, " +
                                        "          NO_ACCT_REF, " +
                                        "          REMARK, " +
                                        "          CD_SAWON_CHG, " +
                                        "          DT_CHANGE, " +
                                        "          NO_DEVICE_CHG, " +
                                        "          YN_SALE_BUY, " +
                                        "          AMT_DC, " +
                                        "          AMT_INCENTIVES, " +
                                        "          DS_PRICE, " +
                                        "          DS_STATUS, " +
                                        "          DT_INSERT, " +
                                        "          CD_SAWON_INSERT, " +
                                        "          NO_DEVICE_INSERT) " +
                                        "  VALUES (@cdStore, " +
                                        "          @ymdBuy, " +
                                        "          @noBuy, " +
                                        "          @dsBuy, " +
                                        "          @cdTrdpl, " +
                                        "          @cdWarehouse, " +
                                        "          @amtDuty, " +
                                        "          @amtTax, " +
                                        "          @amtDutyfree, " +
                                        "          @amtBottle, " +
                                        "          @amtCash, " +
                                        "          @amtTrust, " +
                                        "          @noAcctRef, " +
                                        "          @remark, " +
                                        "          @cdSawonChg, " +
                                        "          @dtChange, " +
                                        "          @noDeviceChg, " +
                                        "          'N', " +
                                        "          @amtDc, " +
                                        "          @amtIncentives, " +
                                        "          @dsPrice, " +
                                        "          'B', " +
                                        "          @dtInsert, " +
                                        "          @cdSawonInsert, " +
                                        "          @noDeviceInsert) ";

                                    arg1 = new string[] {
                                        "cdStore",
                                        "ymdBuy",
                                        "noBuy",
                                        "dsBuy",
                                        "cdTrdpl",
                                        "cdWarehouse",
                                        "amtDuty",
                                        "amtTax",
                                        "amtDutyfree",
                                        "amtBottle",
                                        "amtCash",
                                        "amtTrust",
                                        "noAcctRef",
                                        "remark",
                                        "cdSawonChg",
                                        "dtChange",
                                        "noDeviceChg",
                                        "amtDc",
                                        "amtIncentives",
                                        "dsPrice",
                                        "dtInsert",
                                        "cdSawonInsert",
                                        "noDeviceInsert"
                                    };
                                    // Every amount, including cash, discount and incentives,
                                    // carries debitSign, while dsBuy, dsPrice and the codes go in
                                    // unchanged. updateSysDate fills both DT_CHANGE and DT_INSERT
                                    // as sent, and id and noDeviceChg fill both the insert and
                                    // change columns.
                                    arg2 = new string[] {
                                        cdStoreRow,
                                        ymdBuy,
                                        NEW_NO_BUY,
                                        foundRow[0]["dsBuy"].ToString(),
                                        foundRow[0]["cdTrdpl"].ToString(),
                                        foundRow[0]["cdWarehouse"].ToString(),
                                        debitSign + foundRow[0]["amtDuty"].ToString(),
                                        debitSign + foundRow[0]["amtTax"].ToString(),
                                        debitSign + foundRow[0]["amtDutyFree"].ToString(),
                                        debitSign + foundRow[0]["amtBottle"].ToString(),
                                        debitSign + amtCash,
                                        debitSign + foundRow[0]["amtTrust"].ToString(),
                                        noAcctRef,
                                        "",
                                        foundRow[0]["id"].ToString(),
                                        foundRow[0]["updateSysDate"].ToString(),
                                        foundRow[0]["noDeviceChg"].ToString(),
                                        debitSign + foundRow[0]["amtDc"].ToString(),
                                        debitSign + foundRow[0]["amtIncentives"].ToString(),
                                        foundRow[0]["dsPrice"].ToString(),
                                        foundRow[0]["updateSysDate"].ToString(),
                                        foundRow[0]["id"].ToString(),
                                        foundRow[0]["noDeviceChg"].ToString()
                                    };

                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + "[SL_BUY_H]INSERT" + errorMessage);
                                    }
                                }
                                else
                                {
                                    if (dsline == "[ONLINE]" && seq != "0000")
                                    {
                                        // On an online edit the buy keeps its number. seq is
                                        // copied into NEW_NO_BUY so the detail rows and the order
                                        // link below use it.
                                        NEW_NO_BUY = seq;

                                        // DS_BUY, REMARK and the insert-only columns are left as
                                        // they are by an edit. DT_CHANGE takes the server clock
                                        // rather than the upload time, and DS_TRANS is reset to
                                        // '0'.
                                        query =
                                            "  UPDATE  SL_BUY_H " +
                                            "     SET  CD_TRDPL = @cdTrdpl, " +
                                            "          CD_WAREHOUSE = @cdWarehouse, " +
                                            "          AMT_DUTY = @amtDuty, " +
                                            "          AMT_TAX = @amtTax, " +
                                            "          AMT_DUTYFREE = @amtDutyfree, " +
                                            "          AMT_BOTTLE = @amtBottle, " +
                                            "          AMT_CASH = @amtCash, " +
                                            "          AMT_TRUST = @amtTrust, " +
                                            "          NO_ACCT_REF = @noAcctRef, " +
                                            "          CD_SAWON_CHG = @cdSawonChg, " +
                                            "          DT_CHANGE = GETDATE(), " +
                                            "          NO_DEVICE_CHG = @noDeviceChg, " +
                                            "          DS_TRANS = '0', " +
                                            "          AMT_DC = @amtDc, " +
                                            "          AMT_INCENTIVES = @amtIncentives, " +
                                            "          DS_PRICE = @dsPrice " +
                                            "   WHERE  CD_STORE   = @cdStore " +
                                            "     AND  YMD_BUY    = @ymdBuy " +
                                            "     AND  NO_BUY     = @noBuy ";

                                        arg1 = new string[] {
                                            "cdStore",
                                            "ymdBuy",
                                            "noBuy",
                                            "cdTrdpl",
                                            "cdWarehouse",
                                            "amtDuty",
                                            "amtTax",
                                            "amtDutyfree",
                                            "amtBottle",
                                            "amtCash",
                                            "amtTrust",
                                            "noAcctRef",
                                            "cdSawonChg",
                                            "noDeviceChg",
                                            "amtDc",
                                            "amtIncentives",
                                            "dsPrice"
                                        };
                                        // The amounts are signed by the same debitSign as a new
                                        // buy, so the header's dsBuy of this upload decides their
                                        // sign even though DS_BUY itself is not rewritten.
                                        arg2 = new string[] {
                                            cdStoreRow,
                                            ymdBuy,
                                            seq,
                                            foundRow[0]["cdTrdpl"].ToString(),
                                            foundRow[0]["cdWarehouse"].ToString(),
                                            debitSign + foundRow[0]["amtDuty"].ToString(),
                                            debitSign + foundRow[0]["amtTax"].ToString(),
                                            debitSign + foundRow[0]["amtDutyFree"].ToString(),
                                            debitSign + foundRow[0]["amtBottle"].ToString(),
                                            debitSign + amtCash,
                                            debitSign + foundRow[0]["amtTrust"].ToString(),
                                            noAcctRef,
                                            foundRow[0]["id"].ToString(),
                                            foundRow[0]["noDeviceChg"].ToString(),
                                            debitSign + foundRow[0]["amtDc"].ToString(),
                                            debitSign + foundRow[0]["amtIncentives"].ToString(),
                                            foundRow[0]["dsPrice"].ToString()
                                        };

                                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            connection.Close();
                                            throw new Exception("" + gubun + "[SL_BUY_H]UPDATE" + errorMessage);
                                        }

                                        // The existing detail lines are deleted so that the
                                        // uploaded lines fully replace them. The loop below then
                                        // re-adds them with SEQ starting again at 1.
                                        query = "" +
                                            "  DELETE  FROM SL_BUY_D " +
                                            "   WHERE  CD_STORE = @cdStore " +
                                            "     AND  YMD_BUY  = @ymdBuy " +
                                            "     AND  NO_BUY   = @noBuy ";

                                        // The delete key is the same buy key as the header update,
                                        // so only the lines of the edited buy are removed.
                                        arg1 = new string[] { "cdStore", "ymdBuy", "noBuy" };
                                        arg2 = new string[] { cdStoreRow, ymdBuy, seq };

                                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                        if (checkStatus != "0000")
                                        {
                                            connection.Close();
                                            throw new Exception("" + gubun + "[SL_BUY_D]DELETE" + errorMessage);
                                        }
                                    }
                                }

                                // 발주정보 UPDATE
                                if (foundRow[0]["noOrder"].ToString() != "")
                                {
                                    // The order is set to step '4' and linked to the buy as buy
                                    // date followed by buy number, so a buy numbered "0003" gives
                                    // a reference ending in "0003". This runs for new buys and
                                    // online edits alike, and it is what the NO_BUY_REF lookup
                                    // above reads on a later upload.
                                    query =
                                        "  UPDATE  SL_ORDER_H " +
                                        "     SET  DS_STEP = '4', " +
                                        "          NO_BUY_REF = CASE WHEN @noBuyRef = '' THEN NULL ELSE @noBuyRef END " +
                                        "   WHERE  CD_STORE  = @cdStore " +
                                        "     AND  YMD_ORDER = @ymdOrder " +
                                        "     AND  NO_ORDER  = @noOrder ";

                                    arg1 = new string[] {
                                        "cdStore",
                                        "ymdOrder",
                                        "noOrder",
                                        "noBuyRef"
                                    };
                                    // The store comes from the detail row, and the order date and
                                    // number from the master row.
                                    arg2 = new string[] {
                                        cdStoreRow,
                                        foundRow[0]["ymdOrder"].ToString(),
                                        foundRow[0]["noOrder"].ToString(),
                                        ymdBuy + NEW_NO_BUY
                                    };

                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + "[SL_ORDER_H]UPDATE" + errorMessage);
                                    }
                                }
                            }

                            // The key is stored even when the header was skipped, so the remaining
                            // rows of the same header do not repeat the header work.
                            saveKey = cdStoreRow + ymdBuy + seq;

                        }


                        // This flag holds the value set for the current header, so every detail
                        // row of a header that was skipped is skipped as well. Nothing is written
                        // for it: no detail row, no order quantity, no product master change.
                        if (updateMasterMaintenance == "N")
                        {
                            // The test below uses the converted uploaded quantity, before any sign
                            // is glued on.
                            qtyBuy = basicModul.ToInt(row["qtyBuy"], 0);

                            // A quantity that converts to 0 or below writes no detail line, no
                            // order quantity and no master update. Returns are expressed through
                            // debitSign, not through a negative uploaded quantity.
                            if (qtyBuy > 0)
                            {
                                // Detail line numbers are max + 1 within the buy. NEW_NO_BUY here
                                // is either the number created for this header or the seq being
                                // edited.
                                query = "" +
                                    "  SELECT  ISNULL(MAX(T1.SEQ),0)+1 AS NEW_SEQ " +
                                    "    FROM  SL_BUY_D T1 " +
                                    "   WHERE  T1.CD_STORE = @cdStore " +
                                    "     AND  T1.YMD_BUY  = @ymdBuy " +
                                    "     AND  T1.NO_BUY   = @noBuy ";

                                // For a new buy the first line gets SEQ 1. Each later line sees
                                // the earlier insert in the same transaction and gets the next
                                // number, so SEQ follows the order in which the rows arrive.
                                arg1 = new string[] { "cdStore", "ymdBuy", "noBuy" };
                                arg2 = new string[] { row["cdStore"].ToString(), row["ymdBuy"].ToString(), NEW_NO_BUY };

                                dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                if (checkStatus != "0000")
                                {
                                    if (!dataReader.IsClosed) dataReader.Close();
                                    connection.Close();
                                    throw new Exception("" + gubun + errorMessage);
                                }

                                string newSeq = "";

                                // An aggregate without GROUP BY returns one row even for a buy
                                // with no lines, so newSeq is filled on every successful call.
                                if (dataReader.Read()) newSeq = dataReader["NEW_SEQ"].ToString();
                                dataReader.Close();

                                // Columns not listed, if any, are left to the table. NO_SPC is
                                // copied from the row as sent.
                                query = "" +
                                    "  INSERT  INTO SL_BUY_D " +
                                    "         (CD_STORE, " +
                                    "          YMD_BUY, " +
                                    "          NO_BUY, " +
                                    "          CD_GOODS, " +
                                    "          PR_BUY, " +
                                    "          QTY_BUY, " +
                                    "          AMT_DUTY, " +
                                    "          AMT_TAX, " +
                                    "          AMT_DUTYFREE, " +
                                    "          AMT_BOTTLE, " +
                                    "          PR_SALE, " +
                                    "          AMT_INCENTIVES, " +
                                    "          QTY_THROW, " +
                                    "          SEQ, " +
                                    "          NO_SPC) " +
                                    "  VALUES (@cdStore, " +
                                    "          @ymdBuy, " +
                                    "          @noBuy, " +
                                    "          @cdGoods, " +
                                    "          @prBuy, " +
                                    "          @qtyBuy, " +
                                    "          @amtDuty, " +
                                    "          @amtTax, " +
                                    "          @amtDutyfree, " +
                                    "          @amtBottle, " +
                                    "          @prSale, " +
                                    "          @amtIncentives, " +
                                    "          @qtyThrow, " +
                                    "          @seq, " +
                                    "          @noSpc) ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "ymdBuy",
                                    "noBuy",
                                    "cdGoods",
                                    "prBuy",
                                    "qtyBuy",
                                    "amtDuty",
                                    "amtTax",
                                    "amtDutyfree",
                                    "amtBottle",
                                    "prSale",
                                    "amtIncentives",
                                    "qtyThrow",
                                    "seq",
                                    "noSpc"
                                };
                                // PR_BUY and PR_SALE are stored as uploaded. Quantity, amounts,
                                // incentives and QTY_THROW carry debitSign, so a return of 5 units
                                // stores QTY_BUY "-5". NO_BUY comes from the header pass, not from
                                // the row.
                                arg2 = new string[] {
                                    row["cdStore"].ToString(),
                                    row["ymdBuy"].ToString(),
                                    NEW_NO_BUY,
                                    row["cdGoods"].ToString(),
                                    row["prBuy"].ToString(),
                                    debitSign + row["qtyBuy"].ToString(),
                                    debitSign + row["amtDuty"].ToString(),
                                    debitSign + row["amtTax"].ToString(),
                                    debitSign + row["amtDutyFree"].ToString(),
                                    debitSign + row["amtBottle"].ToString(),
                                    row["prSale"].ToString(),
                                    debitSign + row["amtIncentives"].ToString(),
                                    debitSign + row["qtyThrow"].ToString(),
                                    newSeq,
                                    row["noSpc"].ToString()
                                };

                                dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                if (checkStatus != "0000")
                                {
                                    connection.Close();
                                    throw new Exception("" + gubun + "[SL_BUY_D]INSERT" + errorMessage);
                                }

                                // noOrder is the header's order number cached above, so each line
                                // of a buy made from an order updates that order's line for the
                                // same goods. If the order has no line for the goods, the update
                                // changes nothing.
                                if (noOrder != "")
                                {
                                    // 수량 UPDATE MASTER
                                    query =
                                        "  UPDATE  SL_ORDER_D " +
                                        "     SET  QTY_BUY = @qtyBuy, " +
                                        "          PR_BUY  = @prBuy " +
                                        "   WHERE  CD_STORE = @cdStore " +
                                        "     AND  YMD_ORDER = @ymdOrder " +
                                        "     AND  NO_ORDER  = @noOrder " +
                                        "     AND  CD_GOODS  = @cdGoods ";

                                    arg1 = new string[] {
                                        "cdStore",
                                        "ymdOrder",
                                        "noOrder",
                                        "cdGoods",
                                        "qtyBuy",
                                        "prBuy"
                                    };
                                    // The order line gets the quantity and price as uploaded,
                                    // without debitSign.
                                    arg2 = new string[] {
                                        row["cdStore"].ToString(),
                                        ymdOrder,
                                        noOrder,
                                        row["cdGoods"].ToString(),
                                        row["qtyBuy"].ToString(),
                                        row["prBuy"].ToString()
                                    };

                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + "[SL_ORDER_D]UPDATE" + errorMessage);
                                    }
                                }

                                //UPDATE MASTER INFORMATION
                                if (buyGubun == "0")
                                {
                                    // dsBuy "0" is the only code that refreshes the product master
                                    // and the supplier history. Returns ("1", "9") and any other
                                    // code skip both.
                                    string masterDsMaster = "";

                                    // dsMaster "2" or "3" sends the header's supplier into
                                    // CD_TRDPL. For "1", the value is left empty, but the SQL CASE
                                    // keeps the old CD_TRDPL for that code, so the empty value is
                                    // never written.
                                    if (masterGubun == "2" || masterGubun == "3")
                                    {
                                        masterDsMaster = cdTrdpl;
                                    }

                                    // The prices are parsed to decimal here, so MS_GOODS receives
                                    // the decimal's text rather than the raw uploaded string. That
                                    // text is also used for the margin below.
                                    var rowPrBuy = new decimal(0);
                                    var rowPrSale = new decimal(0);
                                    var rowPrSaleProfit = new decimal(0);

                                    rowPrBuy = basicModul.ToDecimal(row["prBuy"].ToString(), new decimal(0));
                                    rowPrSale = basicModul.ToDecimal(row["prSale"].ToString(), new decimal(0));

                                    // The margin is (sale − buy) / sale × 100, rounded to 2
                                    // places. For example, buy 800 and sale 1000 give 20.00. A
                                    // sale price of 0 or below leaves the margin at 0 and avoids
                                    // dividing by zero.
                                    if (rowPrSale > 0) rowPrSaleProfit = basicModul.Round((rowPrSale - rowPrBuy) / rowPrSale * 100, 2);

                                    // dsMaster "1" updates name and prices, "2" updates the
                                    // supplier, and "3" updates both. Any other value matches no
                                    // row because of the IN test in WHERE, so first and last buy
                                    // dates are not touched either. YMD_BUY_FIRST is written only
                                    // while it is still NULL.
                                    query =
                                        "  UPDATE  MS_GOODS " +
                                        "     SET  NM_GOODS = CASE WHEN (@dsMasterTemp = '1' OR @dsMasterTemp = '3') THEN " +
                                        "                           @nmGoods " +
                                        "                      ELSE NM_GOODS END, " +
                                        "          NM_GOODS_SHORT = CASE WHEN (@dsMasterTemp = '1' OR @dsMasterTemp = '3') THEN " +
                                        "                           @nmGoods " +
                                        "                      ELSE NM_GOODS_SHORT END, " +
                                        "          CD_TRDPL = CASE WHEN (@dsMasterTemp = '2' OR @dsMasterTemp = '3') THEN " +
                                        "                               @cdTrdplValue " +
                                        "                        ELSE CD_TRDPL END, " +
                                        "          PR_BUY         = CASE WHEN @dsMasterTemp = '1' OR @dsMasterTemp = '3' THEN @prBuyValue ELSE PR_BUY END, " +
                                        "          PR_SALE        = CASE WHEN @dsMasterTemp = '1' OR @dsMasterTemp = '3' THEN @prSaleValue ELSE PR_SALE END, " +
                                        "          PR_SALE_PROFIT = CASE WHEN @dsMasterTemp = '1' OR @dsMasterTemp = '3' THEN @prSaleProfitValue ELSE PR_SALE_PROFIT END, " +
                                        "          YMD_BUY_FIRST  = CASE WHEN YMD_BUY_FIRST IS NULL THEN @ymdBuy ELSE YMD_BUY_FIRST END, " +
                                        "          YMD_BUY_LAST   = @ymdBuy, " +
                                        "          DT_CHANGE      = GETDATE(), " +
                                        "          CD_SAWON_CHG   = @cdSawonChg, " +
                                        "          PRG_CHG        = 'PDA' " +
                                        "    WHERE  CD_STORE = @cdStore " +
                                        "      AND  CD_GOODS = @cdGoods " +
                                        "      AND  @dsMasterTemp IN ('1','2','3') ";

                                    // Unlike the other MS_GOODS updates, this one takes DT_CHANGE
                                    // from the server clock.
                                    arg1 = new string[] {
                                        "cdStore",
                                        "cdGoods",
                                        "dsMasterTemp",
                                        "nmGoods",
                                        "cdTrdplValue",
                                        "prBuyValue",
                                        "prSaleValue",
                                        "prSaleProfitValue",
                                        "ymdBuy",
                                        "cdSawonChg"
                                    };
                                    // sawon, the header's id, becomes CD_SAWON_CHG for every line
                                    // of the header. The detail row's own id is not used here.
                                    arg2 = new string[] {
                                        row["cdStore"].ToString(),
                                        row["cdGoods"].ToString(),
                                        masterGubun,
                                        row["nmGoods"].ToString(),
                                        masterDsMaster,
                                        rowPrBuy.ToString(),
                                        rowPrSale.ToString(),
                                        rowPrSaleProfit.ToString(),
                                        row["ymdBuy"].ToString(),
                                        sawon,
                                    };

                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + "[MS_GOODS]UPDATE" + errorMessage);
                                    }

                                    // The history row is keyed by store, the header's supplier and
                                    // goods. The header supplier is used whatever dsMaster says,
                                    // so the history is kept even when the master's CD_TRDPL is
                                    // not changed.
                                    query =
                                        "  SELECT  T1.YMD_BUY, " +
                                        "          T1.PR_BUY, " +
                                        "          T1.NO_BUY_RCP " +
                                        "    FROM  MS_GOODS_TRD T1 " +
                                        "   WHERE  T1.CD_STORE = @cdStore " +
                                        "     AND  T1.CD_TRDPL = @cdTrdpl " +
                                        "     AND  T1.CD_GOODS = @cdGoods ";

                                    arg1 = new string[] {
                                        "cdStore",
                                        "cdTrdpl",
                                        "cdGoods"
                                    };
                                    // cdTrdpl is the header's supplier cached at the header pass.
                                    arg2 = new string[] {
                                        row["cdStore"].ToString(),
                                        cdTrdpl,
                                        row["cdGoods"].ToString(),
                                    };

                                    dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        if (!dataReader.IsClosed) dataReader.Close();
                                        connection.Close();
                                        throw new Exception("" + gubun + errorMessage);
                                    }

                                    bool foundGoodsTrd = false;
                                    string YMD_BUY_OLD = "";
                                    string PR_BUY_OLD = "";
                                    string NO_BUY_RCP_OLD = "";

                                    // NULL columns read as empty strings. An old price that was
                                    // NULL therefore moves into PR_BUY_OLD as an empty value.
                                    if (dataReader.Read())
                                    {
                                        foundGoodsTrd = true;
                                        YMD_BUY_OLD = dataReader["YMD_BUY"].ToString();
                                        PR_BUY_OLD = dataReader["PR_BUY"].ToString();
                                        NO_BUY_RCP_OLD = dataReader["NO_BUY_RCP"].ToString();
                                    }
                                    dataReader.Close();

                                    // This keeps the same last-and-previous history as the sale
                                    // side, here per supplier and goods. The new buy number
                                    // becomes NO_BUY_RCP and the previous one moves into
                                    // NO_BUY_RCP_OLD.
                                    if (foundGoodsTrd)
                                    {
                                        // Example: a row holding buy "0002" at 900 receives buy
                                        // "0005" at 950. Afterwards NO_BUY_RCP is "0005" and
                                        // PR_BUY 950, with "0002" and 900 in the _OLD columns. A
                                        // second line for the same goods in the same buy repeats
                                        // this, so the old values then point to this same buy.
                                        query =
                                            "  UPDATE  MS_GOODS_TRD " +
                                            "     SET  YMD_BUY        = @ymdBuy, " +
                                            "          PR_BUY         = @prBuy, " +
                                            "          NO_BUY_RCP     = @noBuyRcp, " +
                                            "          YMD_BUY_OLD    = @ymdBuyOld, " +
                                            "          PR_BUY_OLD     = @prBuyOld, " +
                                            "          NO_BUY_RCP_OLD = @noBuyRcpOld, " +
                                            "          DT_CHANGE_BUY  = GETDATE() " +
                                            "   WHERE  CD_STORE = @cdStore " +
                                            "     AND  CD_TRDPL = @cdTrdpl " +
                                            "     AND  CD_GOODS = @cdGoods ";

                                        arg1 = new string[] {
                                            "cdStore",
                                            "cdTrdpl",
                                            "cdGoods",
                                            "ymdBuy",
                                            "prBuy",
                                            "noBuyRcp",
                                            "ymdBuyOld",
                                            "prBuyOld",
                                            "noBuyRcpOld",
                                        };
                                        // YMD_BUY and PR_BUY take the row's date and uploaded
                                        // price, while NO_BUY_RCP takes the buy number from the
                                        // header pass.
                                        arg2 = new string[] {
                                            row["cdStore"].ToString(),
                                            cdTrdpl,
                                            row["cdGoods"].ToString(),
                                            row["ymdBuy"].ToString(),
                                            row["prBuy"].ToString(),
                                            NEW_NO_BUY,
                                            YMD_BUY_OLD,
                                            PR_BUY_OLD,
                                            NO_BUY_RCP_OLD,
                                        };
                                    }
                                    else
                                    {
                                        // Only the buy columns and DT_CHANGE_BUY are listed, so
                                        // the sale columns of a new history row are not given
                                        // values here.
                                        query = "" +
                                            "  INSERT  INTO MS_GOODS_TRD " +
                                            "         (CD_STORE, " +
                                            "          CD_TRDPL, " +
                                            "          CD_GOODS, " +
                                            "          YMD_BUY, " +
                                            "          PR_BUY, " +
                                            "          NO_BUY_RCP, " +
                                            "          YMD_BUY_OLD, " +
                                            "          PR_BUY_OLD, " +
                                            "          NO_BUY_RCP_OLD, " +
                                            "          DT_CHANGE_BUY) " +
                                            "  VALUES (@cdStore, " +
                                            "          @cdTrdpl, " +
                                            "          @cdGoods, " +
                                            "          @ymdBuy, " +
                                            "          @prBuy, " +
                                            "          @noBuyRcp, " +
                                            "          @ymdBuyOld, " +
                                            "          @prBuyOld, " +
                                            "          @noBuyRcpOld, " +
                                            "          GETDATE()) ";

                                        arg1 = new string[] {
                                            "cdStore",
                                            "cdTrdpl",
                                            "cdGoods",
                                            "ymdBuy",
                                            "prBuy",
                                            "noBuyRcp",
                                            "ymdBuyOld",
                                            "prBuyOld",
                                            "noBuyRcpOld",
                                        };
                                        // A first buy for this supplier and goods starts with an
                                        // empty old date and old number and an old price of "0".
                                        arg2 = new string[] {
                                            row["cdStore"].ToString(),
                                            cdTrdpl,
                                            row["cdGoods"].ToString(),
                                            row["ymdBuy"].ToString(),
                                            row["prBuy"].ToString(),
                                            NEW_NO_BUY,
                                            "",
                                            "0",
                                            "",
                                        };
                                    }

                                    // The same call runs whichever statement was chosen above, and
                                    // the error text names the one that failed.
                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + (foundGoodsTrd ? "[MS_GOODS_TRD]UPDATE" : "[MS_GOODS_TRD]INSERT") + errorMessage);
                                    }
                                }
                            }
                        }
                    }
                    else if (gubun == "[SALE_H]")
                    {
                        // 실사체크
                        string silsaResult = checkSilsa(connection, transaction, gubun, cdStore);

                        // While a stock count is in progress, the whole sale upload is refused, as
                        // with purchases.
                        if (silsaResult != "")
                        {
                            // As with [BUY_H], checkSilsa receives the form's cdStore member and
                            // the open transaction, and only a non-empty result stops the loop.
                            tempError = "실사도중에는 판매를 저장 할 수 없습니다." + "[DATA_SKIP]";
                            break;
                        }
                    }
                    else if (gubun == "[SALE_D]")
                    {
                        #region

                        dataReader = null;

                        // The store and receipt values come from the detail row. They are used
                        // both for the master lookup and as the receipt columns on the header and
                        // the lines.
                        string cdStoreRow = row["cdStore"].ToString();
                        ymdSale = row["ymdSale"].ToString();
                        noPos = row["noPos"].ToString();
                        noSeq = row["noSeq"].ToString();

                        string cardNo = "";
                        // cardNo and cdTrdplSale are cleared on every row. Only the header block
                        // fills them, and only the header insert reads them.
                        string cdTrdplSale = "";

                        // saveKey groups detail rows by receipt: store + date + terminal + noSeq.
                        // The header, card, points and member writes run once when the key
                        // changes, so a receipt's detail rows must be consecutive.
                        if (saveKey != cdStoreRow + ymdSale + noPos + noSeq)
                        {
                            // The master row is matched on all four key parts, with each value
                            // escaped for the filter literal.
                            DataRow[] foundRow = masterDataTable.Select("cdStore = '" + quoteFilterLiteral(cdStoreRow) + "' AND ymdSale = '" + quoteFilterLiteral(ymdSale) + "' AND noPos = '" + quoteFilterLiteral(noPos) + "' AND noSeq = '" + quoteFilterLiteral(noSeq) + "'");
                            if (foundRow.Length == 0)
                            {
                                throw new Exception("" +
                                    gubun + "판매마스터 정보가 없습니다." + ymdSale + "-" + noPos + "-" + noSeq);
                            }

                            // cdMember is read from the master row, so every line of a receipt
                            // shares the same member or partner code.
                            cdMember = foundRow[0]["cdMember"].ToString();
                            // The sign comes from dsSale on the first detail row of a receipt and
                            // is kept in debitSign for the rest of that receipt's rows. Only "B"
                            // gives a negative sign; every other code, "V" included, is written
                            // positive.
                            if (row["dsSale"].ToString() == "B") debitSign = "-";
                            else debitSign = "";

                            // The month is the first 6 characters of the sale date, as with buys.
                            string ymdMonth = basicModul.ToSubstring(row["ymdSale"].ToString(), 0, 6);

                            // As with buys, this runs before any write for the receipt.
                            checkCloseMonth(connection, transaction, gubun, ymdMonth, foundRow[0]);

                            // amtCash, amtCashRcp, amtCard and amtTrust each earn their own part.
                            // A part stays 0 when its amount converts to 0 or less, and the total
                            // is their sum.
                            int amtSaving = 0;
                            int savingCash = 0;
                            int savingCashRcp = 0;
                            int savingCard = 0;
                            int savingTrust = 0;

                            // Points are earned only on a normal sale ("S") that has a member
                            // code. A 10-character code is looked up as a member in MS_MEMBER with
                            // code kind '05'. A 6-character code is looked up as a trading partner
                            // in MS_TRD with code kind '09'. Any other length earns nothing and
                            // leaves amtSaving at 0.
                            if (cdMember != "" && row["dsSale"].ToString() == "S")
                            {
                                if (cdMember.Length == 10)
                                {
                                    // When character 257 of the store's CONF is '1', the member is
                                    // looked up under store "0000" instead of this store. The code
                                    // kind must be '05' and its NM_CODE2 must be '1' or '3';
                                    // otherwise no row comes back and no points are earned.
                                    query =
                                        "       SELECT  T2.NM_CODE3, " +
                                        "               T2.NM_CODE4, " +
                                        "               T2.NM_CODE5, " +
                                        "               T2.NM_CODE6, " +
                                        "               T2.NM_CODE7, " +
                                        "               T2.NM_CODE8, " +
                                        "               T2.NM_CODE9, " +
                                        "               T2.NM_CODE12, " +
                                        "               T2.NM_CODE13 " +
                                        "         FROM  MS_MEMBER T1 INNER JOIN " +
                                        "               MS_CODE T2  ON  T1.CD_STORE = T2.CD_STORE " +
                                        "                            AND  T2.CD_KIND = '05' " +
                                        "                           AND  T1.DS_MEMBER = T2.CD_CODE " +
                                        "                          AND  T2.NM_CODE2 IN ('1','3') " +
                                        "        WHERE  T1.CD_STORE   IN  (SELECT  CASE WHEN SUBSTRING(T1.CONF,257,1) = '1' THEN " +
                                        "                                        '0000' " +
                                        "                                      ELSE " +
                                        "                                        @cdStore " +
                                        "                                        END " +
                                        "                                FROM  MS_STORE T1 " +
                                        "                               WHERE  T1.CD_STORE   = @cdStore " +
                                        "                                 ) " +
                                        "           AND  T1.CD_MEMBER = @cdTrdplTemp ";
                                }
                                else if (cdMember.Length == 6)
                                {
                                    // For a partner, the rule is found through CD_POINT on MS_TRD
                                    // with code kind '09', under the same NM_CODE2 condition. The
                                    // lookup stays within this store.
                                    query =
                                        "       SELECT  T2.NM_CODE3, " +
                                        "               T2.NM_CODE4, " +
                                        "               T2.NM_CODE5, " +
                                        "               T2.NM_CODE6, " +
                                        "               T2.NM_CODE7, " +
                                        "               T2.NM_CODE8, " +
                                        "               T2.NM_CODE9, " +
                                        "               T2.NM_CODE12, " +
                                        "               T2.NM_CODE13 " +
                                        "         FROM  MS_TRD T1 INNER JOIN " +
                                        "               MS_CODE T2  ON  T1.CD_STORE = T2.CD_STORE " +
                                        "                            AND  T2.CD_KIND = '09' " +
                                        "                           AND  T1.CD_POINT = T2.CD_CODE " +
                                        "                          AND  T2.NM_CODE2 IN ('1','3') " +
                                        "        WHERE  T1.CD_STORE = @cdStore " +
                                        "          AND  T1.CD_TRDPL = @cdTrdplTemp ";
                                }

                                // This repeats the length test because query holds a point query
                                // only for these two lengths. For any other length no statement
                                // runs.
                                if (cdMember.Length == 10 || cdMember.Length == 6)
                                {
                                    arg1 = new string[] {
                                        "cdStore",
                                        "cdTrdplTemp"
                                    };
                                    // Both queries use @cdTrdplTemp for the member or partner
                                    // code, so one pair of arrays serves either one.
                                    arg2 = new string[] { cdStoreRow, cdMember
                                    };

                                    dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        if (!dataReader.IsClosed) dataReader.Close();
                                        connection.Close();
                                        throw new Exception("" + gubun + errorMessage);
                                    }

                                    if (dataReader.Read())
                                    {
                                        // NM_CODE3 "0" means points per fixed amount: points =
                                        // NM_CODE5 × amount / NM_CODE4. The arithmetic is integer,
                                        // so it truncates before Round. For example, NM_CODE4 =
                                        // 1000 and NM_CODE5 = 10 on 25,350 cash gives 253500 /
                                        // 1000 = 253. A zero divisor throws DivideByZeroException,
                                        // which rolls back the whole batch.
                                        if (dataReader["NM_CODE3"].ToString() == "0")
                                        {
                                            // Each part is computed only when its amount is above
                                            // 0, so a zero divisor matters only for a tender that
                                            // was actually used.
                                            if (basicModul.ToInt(foundRow[0]["amtCash"], 0) > 0)
                                                savingCash = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE5"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCash"], 0)
                                                    / basicModul.ToInt(dataReader["NM_CODE4"], 0));

                                            if (basicModul.ToInt(foundRow[0]["amtCashRcp"], 0) > 0)
                                                savingCashRcp = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE7"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCashRcp"], 0)
                                                    / basicModul.ToInt(dataReader["NM_CODE6"], 0));

                                            if (basicModul.ToInt(foundRow[0]["amtCard"], 0) > 0)
                                                savingCard = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE9"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCard"], 0)
                                                    / basicModul.ToInt(dataReader["NM_CODE8"], 0));

                                            if (basicModul.ToInt(foundRow[0]["amtTrust"], 0) > 0)
                                                savingTrust = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE13"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtTrust"], 0)
                                                    / basicModul.ToInt(dataReader["NM_CODE12"], 0));
                                        }
                                        else if (dataReader["NM_CODE3"].ToString() == "1")
                                        {
                                            // NM_CODE3 "1" reads NM_CODE4, NM_CODE6, NM_CODE8 and
                                            // NM_CODE12 as percentages of each amount, again with
                                            // integer division. A rate of 3 on a cash amount of
                                            // 1,250 gives 3750 / 100 = 37 points.
                                            if (basicModul.ToInt(foundRow[0]["amtCash"], 0) > 0)
                                                savingCash = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE4"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCash"], 0) / 100);

                                            if (basicModul.ToInt(foundRow[0]["amtCashRcp"], 0) > 0)
                                                savingCashRcp = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE6"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCashRcp"], 0) / 100);

                                            if (basicModul.ToInt(foundRow[0]["amtCard"], 0) > 0)
                                                savingCard = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE8"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtCard"], 0) / 100);

                                            if (basicModul.ToInt(foundRow[0]["amtTrust"], 0) > 0)
                                                savingTrust = basicModul.Round(basicModul.ToInt(dataReader["NM_CODE12"], 0)
                                                    * basicModul.ToInt(foundRow[0]["amtTrust"], 0) / 100);
                                        }

                                        // The total goes into PNT_OCCUR on the sale header and
                                        // decides whether an SL_PNT_OCCUR row is written. When
                                        // NM_CODE3 is neither "0" nor "1", every part stays 0.
                                        amtSaving = savingCash + savingCashRcp + savingCard + savingTrust;
                                    }
                                    // The reader is opened only inside the length test, so it is
                                    // closed there too.
                                    dataReader.Close();
                                }
                            }

                            // The receipt number is max + 1 per store, date and terminal,
                            // zero-padded to 4 characters, for example "0042". The uploaded noSeq
                            // is used only to group rows and never becomes NO_RCP.
                            query =
                                "  SELECT  REPLICATE('0', 4-DATALENGTH(CONVERT(VARCHAR(4), ISNULL(MAX(T1.NO_RCP),0)+1))) + CONVERT(VARCHAR(4), ISNULL(MAX(T1.NO_RCP),0)+1) AS NEW_NO_RCP " +
                                "    FROM  SL_SALE_H T1 " +
                                "   WHERE  T1.CD_STORE = @cdStore " +
                                "     AND  T1.YMD_SALE = @ymdSale " +
                                "     AND  T1.NO_POS   = @noPos ";

                            // The number restarts for each store, date and terminal, so two
                            // terminals can hold the same NO_RCP on the same day.
                            arg1 = new string[] { "cdStore", "ymdSale", "noPos" };
                            arg2 = new string[] { cdStoreRow, ymdSale, noPos };

                            dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                if (!dataReader.IsClosed) dataReader.Close();
                                connection.Close();
                                throw new Exception("" + gubun + errorMessage);
                            }

                            if (dataReader.Read())
                            {
                                // With two receipts for the same terminal and day in one batch,
                                // the second sees the first insert in the transaction and gets the
                                // next number.
                                noRcp = dataReader["NEW_NO_RCP"].ToString();
                            }
                            dataReader.Close();

                            // Columns with no uploaded counterpart get fixed zeros or empty
                            // strings in the SQL text, including DS_TRANS and TRANS_TYPE. CD_TIME
                            // comes from the database function dbo.GetBetweenTime, called with the
                            // store and dtSale cast to Datetime.
                            query =
                                "  INSERT  INTO SL_SALE_H " +
                                "         (CD_STORE, " +
                                "          YMD_SALE, " +
                                "          NO_POS, " +
                                "          NO_RCP, " +
                                "          DS_SALE, " +
                                "          AMT_SALE, " +
                                "          AMT_BUY, " +
                                "          AMT_CASH, " +
                                "          AMT_CHECK, " +
                                "          AMT_CASHRCP, " +
                                "          AMT_CARD, " +
                                "          AMT_TRUST, " +
                                "          AMT_GIFT, " +
                                "          AMT_OKC, " +
                                "          AMT_TMONEY, " +
                                "          DC_SPC, " +
                                "          DC_GOODS, " +
                                "          DC_COUPON, " +
                                "          DC_CMS, " +
                                "          DC_MEMBER, " +
                                "          DC_RECEIPT, " +
                                "          DC_ENURI, " +
                                "          DC_CUT, " +
                                "          DC_POINT, " +
                                "          AMT_DUTY, " +
                                "          AMT_DUTYFREE, " +
                                "          AMT_TAX, " +
                                "          AMT_BOTTLE, " +
                                "          NO_DELIVERY, " +
                                "          NO_RCP_ORG, " +
                                "          CD_MEMBER, " +
                                "          PNT_OCCUR, " +
                                "          PNT_USE, " +
                                "          CD_AGE, " +
                                "          NO_OKC, " +
                                "          AMT_OKC_SAVE, " +
                                "          OKC_OCCUR, " +
                                "          NO_OKC_APPROVAL, " +
                                "          YMD_OKC_APPROVAL, " +
                                "          CD_GROUPEVENT, " +
                                "          NO_CLOSE, " +
                                "          CD_SAWON, " +
                                "          DT_SALE, " +
                                "          DT_CHANGE, " +
                                "          DS_TRANS, " +
                                "          TRANS_TYPE, " +
                                "          CD_TRDPL_SALE, " +
                                "          TRUST_SIGN_IMAGE, " +
                                "          CD_TIME) " +
                                "  VALUES (@cdStore, " +
                                "          @ymdSale, " +
                                "          @noPos, " +
                                "          @noRcp, " +
                                "          @dsSale, " +
                                "          @amtSale, " +
                                "          @amtBuy, " +
                                "          @amtCash, " +
                                "          0, " +
                                "          @amtCashRcp, " +
                                "          @amtCard, " +
                                "          @amtTrust, " +
                                "          0, " +
                                "          0, " +
                                "          0, " +
                                "          @dcSpc, " +
                                "          @dcGoods, " +
                                "          0, " +
                                "          0, " +
                                "          @dcMember, " +
                                "          @dcReceipt, " +
                                "          0, " +
                                "          @dcCut, " +
                                "          0, " +
                                "          @amtDuty, " +
                                "          @amtDutyFree, " +
                                "          @amtTax, " +
                                "          @amtBottle, " +
                                "          '', " +
                                "          '', " +
                                "          @cdMember, " +
                                "          @pntOccur, " +
                                "          0, " +
                                "          '', " +
                                "          '', " +
                                "          0, " +
                                "          0, " +
                                "          '', " +
                                "          '', " +
                                "          '', " +
                                "          '', " +
                                "          @cdSawon, " +
                                "          @dtSale, " +
                                "          @dtChange, " +
                                "          0, " +
                                "          0, " +
                                "          @cdTrdplSale, " +
                                "          @trustSignImage, " +
                                "          dbo.GetBetweenTime(@cdStore,CAST(@dtSale as Datetime))) ";

                            // The same member code goes to exactly one column. A 10-character code
                            // is stored in CD_MEMBER as the card number. A 6-character code is
                            // stored in CD_TRDPL_SALE as the trading partner. Any other length
                            // leaves both empty.
                            if (foundRow[0]["cdMember"].ToString().Length == 10)
                            {
                                cardNo = foundRow[0]["cdMember"].ToString();
                            }
                            else if (foundRow[0]["cdMember"].ToString().Length == 6)
                            {
                                cdTrdplSale = foundRow[0]["cdMember"].ToString();
                            }

                            // The last name carries a ":image" suffix and is passed to dbTools as
                            // written. Its value is the master row's signImage text.
                            arg1 = new string[]{
                                "cdStore",
                                "ymdSale",
                                "noPos",
                                "noRcp",
                                "dsSale",
                                "amtSale",
                                "amtBuy",
                                "amtCash",
                                "amtCashRcp",
                                "amtCard",
                                "amtTrust",
                                "dcSpc",
                                "dcGoods",
                                "dcMember",
                                "dcReceipt",
                                "dcCut",
                                "amtDuty",
                                "amtDutyFree",
                                "amtTax",
                                "amtBottle",
                                "cdMember",
                                "pntOccur",
                                "cdSawon",
                                "dtSale",
                                "dtChange",
                                "cdTrdplSale",
                                "trustSignImage:image",
                            };
                            // Header amounts and most discounts carry debitSign, while dsSale and
                            // dcMember go in unchanged. CD_MEMBER gets cardNo and CD_TRDPL_SALE
                            // gets cdTrdplSale as chosen above. PNT_OCCUR gets the unsigned point
                            // total, and dtSale and dtChange are passed as sent.
                            arg2 = new string[]{
                                cdStoreRow,
                                ymdSale,
                                noPos,
                                noRcp,
                                foundRow[0]["dsSale"].ToString(),
                                debitSign + foundRow[0]["amtSale"].ToString(),
                                debitSign + foundRow[0]["amtBuy"].ToString(),
                                debitSign + foundRow[0]["amtCash"].ToString(),
                                debitSign + foundRow[0]["amtCashRcp"].ToString(),
                                debitSign + foundRow[0]["amtCard"].ToString(),
                                debitSign + foundRow[0]["amtTrust"].ToString(),
                                debitSign + foundRow[0]["dcSpc"].ToString(),
                                debitSign + foundRow[0]["dcGoods"].ToString(),
                                foundRow[0]["dcMember"].ToString(),
                                debitSign + foundRow[0]["dcReceipt"].ToString(),
                                debitSign + foundRow[0]["dcCut"].ToString(),
                                debitSign + foundRow[0]["amtDuty"].ToString(),
                                debitSign + foundRow[0]["amtDutyFree"].ToString(),
                                debitSign + foundRow[0]["amtTax"].ToString(),
                                debitSign + foundRow[0]["amtBottle"].ToString(),
                                cardNo,
                                amtSaving.ToString(),
                                foundRow[0]["cdSawon"].ToString(),
                                foundRow[0]["dtSale"].ToString(),
                                foundRow[0]["dtChange"].ToString(),
                                cdTrdplSale,
                                foundRow[0]["signImage"].ToString(),
                            };

                            dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                connection.Close();
                                throw new Exception("" + gubun + errorMessage);
                            }

                            // One card approval row is written for any card amount above zero. The
                            // amount is stored as uploaded, without the return sign, and its SEQ
                            // is max + 1 within the receipt.
                            if (basicModul.ToInt(foundRow[0]["amtCard"], 0) > 0)
                            {
                                // The row records a card approval with fixed values for DS_TRD,
                                // NO_APPROVAL, TYPE_TRD and DS_CARD. The SEQ subquery counts card
                                // rows of this receipt only, so for a newly numbered receipt it
                                // gives 1.
                                query = "" +
                                    "  INSERT  INTO SL_CARD " +
                                    "         (CD_STORE, " +
                                    "          YMD_SALE, " +
                                    "          NO_POS, " +
                                    "          NO_RCP, " +
                                    "          SEQ, " +
                                    "          DS_TRD, " +
                                    "          NO_APPROVAL, " +
                                    "          AMT_APPROVAL, " +
                                    "          TYPE_TRD, " +
                                    "          DS_CARD, " +
                                    "          CD_SAWON) " +
                                    "  VALUES (@cdStore, " +
                                    "          @ymdSale, " +
                                    "          @noPos, " +
                                    "          @noRcp, " +
                                    "          (SELECT  ISNULL(MAX(T1.SEQ),0)+1 " +
                                    "             FROM  SL_CARD T1 " +
                                    "            WHERE  T1.CD_STORE = @cdStore" +
                                    "              AND  T1.YMD_SALE = @ymdSale" +
                                    "              AND T1.NO_POS = @noPos" +
                                    "              AND T1.NO_RCP = @noRcp)," +
                                    "          '1', " +
                                    "          '카드단말기', " +
                                    "          @amtApproval, " +
                                    "          'O', " +
                                    "          'C', " +
                                    "          @cdSawon) ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "ymdSale",
                                    "noPos",
                                    "noRcp",
                                    "amtApproval",
                                    "cdSawon"
                                };
                                // The approval amount is the master row's amtCard text, and
                                // cdSawon comes from the master row.
                                arg2 = new string[] {
                                    cdStoreRow,
                                    ymdSale,
                                    noPos,
                                    noRcp,
                                    foundRow[0]["amtCard"].ToString(),
                                    foundRow[0]["cdSawon"].ToString()
                                };

                                dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                if (checkStatus != "0000")
                                {
                                    connection.Close();
                                    throw new Exception("SL_CARD 에러!!" + "" + gubun + errorMessage);
                                }
                            }

                            // A points row exists only when some tender earned more than 0 points.
                            // Each tender's amount is stored next to the points it earned.
                            if (amtSaving > 0)
                            {
                                // SEQ is max + 1 over all points rows for the store and date, not
                                // per member. LINK ties the row to the receipt as store + date +
                                // terminal + receipt number. REMARK and CD_CODE are fixed in the
                                // SQL text, and DT_CHANGE is the server clock.
                                query = "" +
                                    "  INSERT  INTO SL_PNT_OCCUR " +
                                    "          (CD_STORE, " +
                                    "           YMD_OCCUR, " +
                                    "           SEQ, " +
                                    "           CD_MEMBER, " +
                                    "           CD_CODE, " +
                                    "           AMT_CASH, " +
                                    "           PNT_CASH, " +
                                    "           AMT_CASHRCP, " +
                                    "           PNT_CASHRCP, " +
                                    "           AMT_CARD, " +
                                    "           PNT_CARD, " +
                                    "           AMT_TRUST, " +
                                    "           PNT_TRUST, " +
                                    "           REMARK, " +
                                    "           LINK, " +
                                    "           CD_SAWON_CHG, " +
                                    "           DT_CHANGE, " +
                                    "           CD_STORE_OCCUR) " +
                                    "  VALUES  (@cdStore, " +
                                    "           @ymdOccur, " +
                                    "           (SELECT  ISNULL(MAX(T1.SEQ),0)+1  FROM  SL_PNT_OCCUR T1  WHERE  T1.CD_STORE = @cdStore  AND  T1.YMD_OCCUR = @ymdOccur)," +
                                    "           @cdTrdplTemp, " +
                                    "           '001', " +
                                    "           @amtCash, " +
                                    "           @pntCash, " +
                                    "           @amtCashRcp, " +
                                    "           @pntCashRcp, " +
                                    "           @amtCard, " +
                                    "           @pntCard, " +
                                    "           @amtTrust, " +
                                    "           @pntTrust, " +
                                    "           'PDA판매', " +
                                    "           @link, " +
                                    "           @cdSawonChg, " +
                                    "           getdate(), " +
                                    "           @cdStore) ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "ymdOccur",
                                    "cdTrdplTemp",
                                    "amtCash",
                                    "pntCash",
                                    "amtCashRcp",
                                    "pntCashRcp",
                                    "amtCard",
                                    "pntCard",
                                    "amtTrust",
                                    "pntTrust",
                                    "link",
                                    "cdSawonChg"
                                };
                                // CD_MEMBER receives cdMember as uploaded, so a partner code
                                // appears here just as a member card does. The amounts are
                                // unsigned, and only a normal sale can reach this point with
                                // points above 0.
                                arg2 = new string[] {
                                    cdStoreRow,
                                    ymdSale,
                                    cdMember,
                                    foundRow[0]["amtCash"].ToString(),
                                    savingCash.ToString(),
                                    foundRow[0]["amtCashRcp"].ToString(),
                                    savingCashRcp.ToString(),
                                    foundRow[0]["amtCard"].ToString(),
                                    savingCard.ToString(),
                                    foundRow[0]["amtTrust"].ToString(),
                                    savingTrust.ToString(),
                                    cdStoreRow + ymdSale + noPos + noRcp,
                                    foundRow[0]["cdSawon"].ToString()
                                };

                                dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                if (checkStatus != "0000")
                                {
                                    connection.Close();
                                    throw new Exception("SL_PNT_OCCUR 에러!!" + "" + gubun + errorMessage);
                                }
                            }

                            // Void sales ("V") do not touch the member record. Returns ("B") still
                            // count as a visit, but they subtract from AMT_SALE because of the
                            // sign. A 6-character partner code also runs this update against
                            // MS_MEMBER; if no member has that code, nothing changes.
                            if (foundRow[0]["dsSale"].ToString() != "V")
                            {
                                // An empty member code skips the update. Any non-empty code is
                                // tried against MS_MEMBER, whatever its length.
                                if (foundRow[0]["cdMember"].ToString() != "")
                                {
                                    // The visit count grows by one per receipt because this block
                                    // runs once per key. The sale amount is added with its sign,
                                    // so a return of 3,000 lowers AMT_SALE by 3,000.
                                    query =
                                        "  UPDATE  MS_MEMBER " +
                                        "     SET  CNT_VISIT = CNT_VISIT + 1, " +
                                        "          AMT_SALE  = AMT_SALE + @amtSale, " +
                                        "          YMD_VISIT = @ymdVisit " +
                                        "   WHERE  CD_STORE  = @cdStore " +
                                        "     AND  CD_MEMBER = @cdMember ";

                                    arg1 = new string[] {
                                        "cdStore",
                                        "cdMember",
                                        "amtSale",
                                        "ymdVisit"
                                    };
                                    // YMD_VISIT takes the first 10 characters of dtSale and drops
                                    // the hyphens, so a value shaped yyyy-MM-dd hh:mm:ss becomes 8
                                    // digits.
                                    arg2 = new string[] {
                                        cdStoreRow,
                                        foundRow[0]["cdMember"].ToString(),
                                        debitSign + foundRow[0]["amtSale"].ToString(),
                                        basicModul.ToSubstring(foundRow[0]["dtSale"].ToString(), 0, 10).Replace("-", "")
                                    };

                                    dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                                    if (checkStatus != "0000")
                                    {
                                        connection.Close();
                                        throw new Exception("" + gubun + errorMessage);
                                    }
                                }
                            }

                            // The key is stored only after the header, card, points and member
                            // writes succeed. The lines of this receipt that follow then skip
                            // straight to the detail insert.
                            saveKey = cdStoreRow + ymdSale + noPos + noSeq;
                        }

                        // Every detail row reaches this insert, whether or not it ran the header
                        // block. Columns with no uploaded counterpart get fixed zeros or empty
                        // strings.
                        query = "" +
                            "  INSERT  INTO SL_SALE_D " +
                            "          (CD_STORE, " +
                            "           YMD_SALE, " +
                            "           NO_POS, " +
                            "           NO_RCP, " +
                            "           SEQ, " +
                            "           DS_SALE, " +
                            "           CD_GOODS, " +
                            "           QTY_SALE, " +
                            "           PR_SALE, " +
                            "           AMT_BUY, " +
                            "           DC_SPC, " +
                            "           DC_GOODS, " +
                            "           DC_COUPON, " +
                            "           CD_COUPON, " +
                            "           DC_CMS, " +
                            "           CD_CMS, " +
                            "           DC_MEMBER, " +
                            "           DC_RECEIPT, " +
                            "           DC_ENURI, " +
                            "           DC_CUT, " +
                            "           DC_POINT, " +
                            "           DS_TAX, " +
                            "           AMT_VAT, " +
                            "           AMT_BOTTLE, " +
                            "           MODIFY, " +
                            "           AMT_FEE, " +
                            "           CD_POSITION, " +
                            "           QTY_COUPON, " +
                            "           QTY_CMS, " +
                            "           NO_SPC, " +
                            "           QTY_SPC, " +
                            "           AMT_SALE)" +
                            "   VALUES (@cdStore, " +
                            "           @ymdSale, " +
                            "           @noPos, " +
                            "           @noRcp, " +
                            "           @seq, " +
                            "           @dsSale, " +
                            "           @cdGoods, " +
                            "           @qtySale, " +
                            "           @prSale, " +
                            "           @amtBuy, " +
                            "           @dcSpc, " +
                            "           @dcGoods, " +
                            "           0, " +
                            "           '', " +
                            "           0, " +
                            "           '', " +
                            "           @dcMember, " +
                            "           @dcReceipt, " +
                            "           0, " +
                            "           @dcCut, " +
                            "           0, " +
                            "           @dsTax, " +
                            "           @amtVat, " +
                            "           @amtBottle, " +
                            "           '', " +
                            "           0, " +
                            "           @cdPosition, " +
                            "           0, " +
                            "           0, " +
                            "           @noSpc, " +
                            "           @qtySpc, " +
                            "           @amtSale) ";

                        arg1 = new string[] {
                            "cdStore",
                            "ymdSale",
                            "noPos",
                            "noRcp",
                            "seq",
                            "dsSale",
                            "cdGoods",
                            "qtySale",
                            "prSale",
                            "amtBuy",
                            "dcSpc",
                            "dcGoods",
                            "dcMember",
                            "dcReceipt",
                            "dcCut",
                            "dsTax",
                            "amtVat",
                            "amtBottle",
                            "cdPosition",
                            "noSpc",
                            "qtySpc",
                            "amtSale"
                        };
                        // SEQ is the row's own seq as uploaded, unlike buy lines, which are
                        // renumbered, and NO_RCP is the server-generated noRcp. The sign from the
                        // receipt's first row goes on quantity, amounts and most discounts.
                        // prSale, dsTax, dcCut and the codes are stored as sent.
                        arg2 = new string[] {
                            cdStoreRow,
                            ymdSale,
                            noPos,
                            noRcp,
                            row["seq"].ToString(),
                            row["dsSale"].ToString(),
                            row["cdGoods"].ToString(),
                            debitSign + row["qtySale"].ToString(),
                            row["prSale"].ToString(),
                            debitSign + row["amtBuy"].ToString(),
                            debitSign + row["dcSpc"].ToString(),
                            debitSign + row["dcGoods"].ToString(),
                            debitSign + row["dcMember"].ToString(),
                            debitSign + row["dcReceipt"].ToString(),
                            row["dcCut"].ToString(),
                            row["dsTax"].ToString(),
                            debitSign + row["amtVat"].ToString(),
                            debitSign + row["amtBottle"].ToString(),
                            row["cdPosition"].ToString(),
                            row["noSpc"].ToString(),
                            debitSign + row["qtySpc"].ToString(),
                            debitSign + row["amtSale"].ToString()
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        // Per-partner sale history is kept only for normal sales to a 6-character
                        // partner code. It is done for every detail row, not once per receipt.
                        if (row["dsSale"].ToString() == "S" && cdMember.Length == 6)
                        {
                            // cdMember is the value cached from the receipt's master row, so the
                            // test applies to every line of a partner receipt. Returns and voids
                            // keep no history.
                            query = "" +
                                "  SELECT  T1.YMD_SALE, " +
                                "          T1.PR_SALE, " +
                                "          T1.NO_SALE_RCP " +
                                "    FROM  MS_GOODS_TRD T1 " +
                                "   WHERE  T1.CD_STORE = @cdStore " +
                                "     AND  T1.CD_TRDPL = @cdTrdpl " +
                                "     AND  T1.CD_GOODS = @cdGoods ";

                            arg1 = new string[] {
                                "cdStore",
                                "cdTrdpl",
                                "cdGoods"
                            };
                            // The partner code serves as CD_TRDPL in MS_GOODS_TRD, the same column
                            // the buy side fills with the supplier code.
                            arg2 = new string[] {
                                row["cdStore"].ToString(),
                                cdMember,
                                row["cdGoods"].ToString(),
                            };

                            dataReader = dbTools.DBExecuteDataReaderTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                if (!dataReader.IsClosed) dataReader.Close();
                                connection.Close();
                                throw new Exception("" + gubun + errorMessage);
                            }

                            // NULL columns read as empty strings, so a NULL old price moves into
                            // PR_SALE_OLD as an empty value.
                            bool foundGoodsTrd = false;
                            string YMD_SALE_OLD = "";
                            string PR_SALE_OLD = "";
                            string NO_SALE_RCP_OLD = "";

                            if (dataReader.Read())
                            {
                                foundGoodsTrd = true;
                                YMD_SALE_OLD = dataReader["YMD_SALE"].ToString();
                                PR_SALE_OLD = dataReader["PR_SALE"].ToString();
                                NO_SALE_RCP_OLD = dataReader["NO_SALE_RCP"].ToString();
                            }
                            dataReader.Close();

                            // The existing sale date, price and receipt number move into the *_OLD
                            // columns before the new values are written, so exactly one previous
                            // sale is remembered. A first sale for the partner and goods starts
                            // with empty old values and an old price of "0".
                            if (foundGoodsTrd)
                            {
                                query =
                                    "  UPDATE  MS_GOODS_TRD " +
                                    "     SET  YMD_SALE        = @ymdSale, " +
                                    "          PR_SALE         = @prSale, " +
                                    "          NO_SALE_RCP     = @noSaleRcp, " +
                                    "          YMD_SALE_OLD    = @ymdSaleOld, " +
                                    "          PR_SALE_OLD     = @prSaleOld, " +
                                    "          NO_SALE_RCP_OLD = @noSaleRcpOld, " +
                                    "          DT_CHANGE_SALE  = GETDATE() " +
                                    "   WHERE  CD_STORE = @cdStore " +
                                    "     AND  CD_TRDPL = @cdTrdpl " +
                                    "     AND  CD_GOODS = @cdGoods ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "cdTrdpl",
                                    "cdGoods",
                                    "ymdSale",
                                    "prSale",
                                    "noSaleRcp",
                                    "ymdSaleOld",
                                    "prSaleOld",
                                    "noSaleRcpOld",
                                };
                                // NO_SALE_RCP receives the server receipt number noRcp, not the
                                // uploaded noSeq. Two lines of the same goods in one receipt make
                                // the second line move the first line's values, from this same
                                // receipt, into the _OLD columns.
                                arg2 = new string[] {
                                    row["cdStore"].ToString(),
                                    cdMember,
                                    row["cdGoods"].ToString(),
                                    row["ymdSale"].ToString(),
                                    row["prSale"].ToString(),
                                    noRcp,
                                    YMD_SALE_OLD,
                                    PR_SALE_OLD,
                                    NO_SALE_RCP_OLD,
                                };
                            }
                            else
                            {
                                query = "" +
                                    "  INSERT  INTO MS_GOODS_TRD " +
                                    "         (CD_STORE, " +
                                    "          CD_TRDPL, " +
                                    "          CD_GOODS, " +
                                    "          YMD_SALE, " +
                                    "          PR_SALE, " +
                                    "          NO_SALE_RCP, " +
                                    "          YMD_SALE_OLD, " +
                                    "          PR_SALE_OLD, " +
                                    "          NO_SALE_RCP_OLD, " +
                                    "          DT_CHANGE_SALE) " +
                                    "  VALUES (@cdStore, " +
                                    "          @cdTrdpl, " +
                                    "          @cdGoods, " +
                                    "          @ymdSale, " +
                                    "          @prSale, " +
                                    "          @noSaleRcp, " +
                                    "          @ymdSaleOld, " +
                                    "          @prSaleOld, " +
                                    "          @noSaleRcpOld, " +
                                    "          GETDATE()) ";

                                arg1 = new string[] {
                                    "cdStore",
                                    "cdTrdpl",
                                    "cdGoods",
                                    "ymdSale",
                                    "prSale",
                                    "noSaleRcp",
                                    "ymdSaleOld",
                                    "prSaleOld",
                                    "noSaleRcpOld",
                                };
                                arg2 = new string[] {
                                    row["cdStore"].ToString(),
                                    cdMember,
                                    row["cdGoods"].ToString(),
                                    row["ymdSale"].ToString(),
                                    row["prSale"].ToString(),
                                    noRcp,
                                    "",
                                    "0",
                                    "",
                                };
                            }

                            // As on the buy side, the same call runs whichever statement was
                            // chosen, and the error text names the one that failed.
                            dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                            if (checkStatus != "0000")
                            {
                                connection.Close();
                                throw new Exception("" + gubun + (foundGoodsTrd ? "[MS_GOODS_TRD]UPDATE" : "[MS_GOODS_TRD]INSERT") + errorMessage);
                            }
                        }
                        #endregion
                    }
                    else if (gubun == "[BOXGOODS]")
                    {
                        // Only the link fields, the employee and the change time are written, so
                        // names and prices of the box product stay as they were. If the box code
                        // has no MS_GOODS row, nothing changes and no error is raised.
                        query = "" +
                            "  UPDATE  MS_GOODS " +
                            "     SET  CD_GOODS_T = @cdGoodsT, " +
                            "          QTY_NEPUM = @qtyNepum, " +
                            "          CD_SAWON_CHG = @cdSawonChg, " +
                            "          DT_CHANGE = @dtChange, " +
                            "          PRG_CHG = 'PDA' " +
                            "   WHERE  CD_STORE = @cdStore " +
                            "     AND  CD_GOODS = @cdGoods ";

                        // The names follow the SQL placeholders. The crosswise pairing is in the
                        // values below.
                        arg1 = new string[] {
                            "cdStore",
                            "cdGoods",
                            "cdGoodsT",
                            "qtyNepum",
                            "cdSawonChg",
                            "dtChange"
                        };
                        // The values are paired crosswise. The row keyed by the box code
                        // (cdBoxGoods) gets the unit product's code in CD_GOODS_T, together with
                        // QTY_NEPUM.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdBoxGoods"].ToString(),
                            row["cdGoods"].ToString(),
                            row["qtyNepum"].ToString(),
                            row["id"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"], "YYYY-MM-DD HH:MM")
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                    else if (gubun == "[SPC]")
                    {
                        // Only one pending promotion entry (DS_SPC '0') is kept per goods. The
                        // delete lets a re-upload replace it, and a new entry starts with
                        // QTY_PRINT 0.
                        query =
                            "  DELETE FROM MS_SPC_TEMP WHERE CD_STORE = @cdStore AND DS_SPC = '0' AND CD_GOODS = @cdGoods";

                        // DS_SPC is fixed at '0' in both the delete and the insert, so entries
                        // with any other DS_SPC are never touched by this upload.
                        arg1 = new string[] {
                            "cdStore",
                            "cdGoods"
                        };
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdGoods"].ToString()
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        // QTY_PRINT and DS_SPC come from the SQL text. The isnull on @prSale
                        // applies only when the parameter arrives as NULL.
                        query = "" +
                            "  INSERT  INTO MS_SPC_TEMP " +
                            "         (CD_STORE, " +
                            "           DS_SPC, " +
                            "           CD_GOODS, " +
                            "           QTY_PRINT, " +
                            "           PR_SALE, " +
                            "           NO_DEVICE_CHG, " +
                            "           CD_SAWON, " +
                            "           DT_CREATE) " +
                            "  VALUES (@cdStore, " +
                            "           '0', " +
                            "           @cdGoods, " +
                            "           '0', " +
                            "           isnull(@prSale,0), " +
                            "           @noDeviceChg, " +
                            "           @cdSawon, " +
                            "           @dtCreate) ";

                        arg1 = new string[] {
                            "cdStore",
                            "cdGoods",
                            "prSale",
                            "noDeviceChg",
                            "cdSawon",
                            "dtCreate"
                        };
                        // noDeviceChg and id record the device and employee that created the
                        // entry. DT_CREATE is updateSysDate padded to 14 characters.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["cdGoods"].ToString(),
                            row["prSale"].ToString(),
                            row["noDeviceChg"].ToString(),
                            row["id"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"].ToString().PadRight(14, '0'), "YYYY-MM-DD HH:MM:SS"),
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                    else if (gubun == "[BARCODE]")
                    {
                        // The template code goes through a number conversion so that "007" and "7"
                        // delete and insert the same key. A value that does not convert becomes
                        // "0".
                        string tempCdTemplate = basicModul.ToInt(row["cdTemplate"].ToString(), 0).ToString();

                        // The delete key matches the insert, so a label request uploaded again for
                        // the same template, employee, day and goods replaces the previous
                        // quantity instead of adding another row.
                        query = "" +
                            "  DELETE FROM MS_PRINT_TEMP WHERE CD_STORE = @cdStore AND DS_PRINT = @dsPrint AND CD_TEMPLATE = @cdTemplate AND CD_SAWON = @cdSawon AND YMD_INSERT = @ymdInsert AND CD_GOODS = @cdGoods";

                        // tempCdTemplate is used in both the delete and the insert, so both see
                        // the same converted value.
                        arg1 = new string[] {
                            "cdStore",
                            "dsPrint",
                            "cdTemplate",
                            "cdSawon",
                            "ymdInsert",
                            "cdGoods"
                        };
                        // The employee in the key is the uploader's id, so two employees can hold
                        // separate label requests for the same goods, template and day.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["dsPrint"].ToString(),
                            tempCdTemplate,
                            row["id"].ToString(),
                            row["ymdInsert"].ToString(),
                            row["cdGoods"].ToString()
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }

                        // QTY_PRINT goes through isnull in the SQL, so only a NULL parameter
                        // becomes 0.
                        query = "" +
                            "  INSERT  INTO MS_PRINT_TEMP" +
                            "         (CD_STORE, " +
                            "           DS_PRINT," +
                            "           CD_TEMPLATE," +
                            "           CD_SAWON," +
                            "           YMD_INSERT," +
                            "           CD_GOODS," +
                            "           QTY_PRINT," +
                            "           DT_CREATE," +
                            "           NO_DEVICE_CHG) " +
                            "  VALUES (@cdStore, " +
                            "          @dsPrint," +
                            "          @cdTemplate, " +
                            "          @cdSawon, " +
                            "          @ymdInsert," +
                            "          @cdGoods," +
                            "          isnull(@qtyPrint,0), " +
                            "          @dtCreate, " +
                            "          @noDeviceChg) ";

                        arg1 = new string[] {
                            "cdStore",
                            "dsPrint",
                            "cdTemplate",
                            "cdSawon",
                            "ymdInsert",
                            "cdGoods",
                            "qtyPrint",
                            "dtCreate",
                            "noDeviceChg"
                        };
                        // qtyPrint is stored as uploaded. Because of the delete above, the last
                        // upload wins instead of adding to the earlier quantity.
                        arg2 = new string[] {
                            row["cdStore"].ToString(),
                            row["dsPrint"].ToString(),
                            tempCdTemplate,
                            row["id"].ToString(),
                            row["ymdInsert"].ToString(),
                            row["cdGoods"].ToString(),
                            row["qtyPrint"].ToString(),
                            basicModul.ToDateString(row["updateSysDate"].ToString().PadRight(14, '0'), "YYYY-MM-DD HH:MM:SS"),
                            row["noDeviceChg"].ToString(),
                        };

                        dbTools.DBExecuteSQLTrans(query, arg1, arg2, connection, transaction, ref checkStatus, ref errorMessage);

                        if (checkStatus != "0000")
                        {
                            connection.Close();
                            throw new Exception("" + gubun + errorMessage);
                        }
                    }
                }

                // The commit is reached both after the last row and after a break, so the rows
                // written before a break are kept.
                transaction.Commit();
                // The connection is closed only after Commit returns. If Commit throws, control
                // passes to the catch, where transaction.Connection decides whether Rollback is
                // attempted.
                connection.Close();
            }
            catch (Exception e)
            {
                // Every statement in this call is undone (the failing paths have closed the
                // connection already, which rolls back; the transaction then has no connection).
                // The failure is logged with the batch type before the message is rethrown, and
                // sendData is not reached.
                if (transaction.Connection != null) transaction.Rollback();
                // Close is also called on the paths that closed the connection before throwing.
                // Calling Close on an already closed SqlConnection does not throw.
                connection.Close();

                // The entry uses the same title as the batch-size entry at the start, with an
                // error tag, so both can be matched by gubun and noPda.
                expression("전문" + gubun, noPda, "" + "[업로드DB에러]" + e.Message);

                throw new Exception(e.Message);
            }

            // The reply is sent only after a successful commit. It carries the batch type followed
            // by the row index.
            sendData(gubun + dbRowIndex.ToString());
        }

        // DataTable 필터식의 문자열 리터럴 안에서 작은따옴표를 이스케이프
        private static string quoteFilterLiteral(string value)
        {
            // A null value becomes an empty literal. Each quote is doubled for DataTable filter
            // syntax, so O'Neil becomes O''Neil.
            return (value ?? "").Replace("'", "''");
        }
    }
}
