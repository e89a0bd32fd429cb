/*
 * Serves one PDA client on its own thread, reading UTF-16 messages from that client's socket and
 * answering on the same connection. Each message is routed first by its [UPLOAD] or [DOWNLOAD]
 * marker, then by the first tag that matches in a long else-if chain. Uploads arrive in chunks: a
 * ROWCOUNT header builds a fresh DataTable, each data chunk appends rows and moves dbRowIndex on
 * by rowStringLength, and the reply asks for the next index until parseDB takes the table.
 * Downloads pass bracketed parameters to per-tag query methods, then answer row-index requests
 * through sendRow. The loop ends with StopTheThread.
 */
using System;
using System.Runtime.InteropServices;                           // Interop 관련
using System.Drawing;                                           // Graphics 네임스페이스
using System.Drawing.Imaging;                                   // 이미지포맷관련 네임스페이스
using System.Drawing.Text;                                      // 폰트속성
using System.Drawing.Drawing2D;
using System.Diagnostics;                                       // Process 클래스 관련
using System.Windows.Forms;                                     // Windows 메시지박스 관련
using System.Collections;                                       // 동적배열 관련
using System.IO;                                                // File Class 관련
using System.Threading;                                         // 쓰레드 관련
using System.Timers;                                            // 타이머 관련
using System.Data;                                              // Table
using System.Net;                                               // 네트워크관련 
using System.Net.Sockets;                                       // 네트워크관련

namespace MART_PDA_SERVER {

    /// <summary>
    /// MainForm에 대한 요약 설명입니다.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// Blocks on Receive in an endless loop and returns only after a break: when the socket no
        /// longer reports itself connected, when Receive returns zero bytes, or when an exception
        /// is caught and the socket is then found disconnected. Each break falls through to
        /// StopTheThread, so the cleanup for this client runs once at the end of the call.
        /// </summary>
        public void ReadingServerSocket() {

            // Client 당 Thread 를 함수로 생성
            // 서버소켓 찾는다. 해당번호 찾기
            long currentIndex = ConnectedSocketCount;   // 연결된게 하나이므로 count하면 해당 pda번호가 나옴.

            // The holder's indexer returns an untyped value, hence the cast; the key is the boxed
            // long currentIndex, so the socket has to be stored under a key of that same type and
            // value for the lookup to find it.
            Socket currentSocket = (Socket)HTSocketHolder[currentIndex];

            // 소켓 연결이 유지되는 동안 byte를 받는다...
            while (true) {
                // There is no loop condition; only the break statements leave the loop, and the
                // continue statements used for parity and resend handling jump straight back to
                // the next Receive without touching any of the shared upload state.
                try {
                    // Connected reflects the state seen at the most recent socket operation, so a
                    // client that disappears without closing is only noticed after a later Receive
                    // or send fails.
                    if (currentSocket.Connected) {
                        // A new zero-filled buffer on every pass matters here: the decode below
                        // reads the whole buffer, and the untouched tail has to be zeros so that
                        // it turns into NUL characters that can then be stripped.
                        byte[] revBuffer = new byte[8192];                  // receive byte 용 버퍼

                        // Receive blocks until bytes arrive and returns zero once the client has
                        // closed its side. One call can return only part of what the client sent,
                        // or more than one message; no framing is done here beyond the parity
                        // characters checked for uploads.
                        int count = currentSocket.Receive(revBuffer, revBuffer.Length, SocketFlags.None);       // 소켓에서 데이타 받음

                        // A zero count means the peer closed the connection, and the matching else
                        // breaks out of the loop.
                        if (count > 0) {

                            // byte[] 에서 string 으로 바꾸는 부분.
                            string recData = null;
                            // parseCode holds the tag of the branch taken; it prefixes every reply
                            // of the chunk protocol, for example [ORDER]20, and is handed to
                            // parseDB, the query methods and sendRow.
                            string parseCode = "";

                            // GetString decodes all 8192 bytes, not only the count received, as
                            // UTF-16 little-endian with two bytes per character, giving at most
                            // 4096 characters per Receive. For example a 40-byte receive yields 20
                            // real characters followed by 4076 NUL characters from the unused part
                            // of the buffer.
                            recData = System.Text.Encoding.Unicode.GetString(revBuffer);                                // 바이트에서 데이타 해석
                            // Removing NUL characters trims that unused tail; it also drops any
                            // NUL the client itself put inside the text.
                            recData = recData.Replace("\0", "");

                            // ******************
                            // 온라인 / 오프라인 해석
                            if (recData.IndexOf("[ONLINE]") >= 0) dsline = "[ONLINE]";
                            else dsline = "[OFFLINE]";
                            // dsline is a field, so the chosen marker stays set after this
                            // message. When [ONLINE] is absent it becomes [OFFLINE] whether or not
                            // that marker was sent, and Replace then removes every occurrence of
                            // the chosen marker, doing nothing if it is not there.
                            recData = recData.Replace(dsline, "");


                            // 업로드 분석
                            if (recData.IndexOf("[UPLOAD]") >= 0) {


                                // Once the marker is removed, an intact upload message begins with
                                // parityStringStart and ends with parityStringEnd; the two checks
                                // below rely on that.
                                recData = (recData.Replace("[UPLOAD]", ""));                                        // Parsing Start/End 에 대한 cut ^^
                                // A message whose first character is not parityStringStart is
                                // dropped with no reply and no log entry; the loop goes straight
                                // back to Receive, so the client hears nothing about it.
                                if (basicModul.ToSubstring(recData, 0, 1) != parityStringStart) continue;     // PDa에서 왔는지 안왔는지 확인 절차. Start & End 문자로 판단함.
                                // A missing end character is taken as a truncated message, the
                                // case when the client's text is split over several Receive calls
                                // or exceeds the 4096 characters one buffer holds, and the client
                                // is asked to send the whole message again.
                                if (basicModul.ToSubstring(recData, recData.Length - 1, 1) != parityStringEnd) {
                                    // 구분자 문제로 오류가 발생하는 단점이 있음.
                                    System.Threading.Thread.Sleep(1000);
                                    // The one-second pause blocks only this client's thread and
                                    // delays the [RESEND] request that follows.
                                    sendData("[RESEND]");
                                    // Math.Min keeps Substring in range for messages shorter than
                                    // 50 characters, so at most the first 50 characters reach the
                                    // log, filed under this client's noPda.
                                    basicModul.LogSave("[RESEND]" + recData.Substring(0, Math.Min(50, recData.Length)), ".\\LOG_DATA\\", noPda);
                                    // continue skips all tag handling, so dbRowIndex and both
                                    // tables keep their values and the resent message is handled
                                    // as if this one had never arrived.
                                    continue;
                                }

                                // Replace removes every occurrence of both parity strings, not
                                // only the first and last character, so those characters cannot
                                // survive anywhere inside the row data.
                                recData = (recData.Replace(parityStringStart, "").Replace(parityStringEnd, ""));    // Parsing Start/End 에 대한 cut ^^


                                // **************************
                                //    시작
                                // **************************
                                if (recData.Trim().IndexOf("[START]") >= 0) {
                                    // Send Client Time
                                    sendData("[DATETIME]" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                                    // After the reply carrying the server clock as fourteen
                                    // yyyyMMddHHmmss digits, the thread waits one second before it
                                    // logs the start and reads the next message.
                                    System.Threading.Thread.Sleep(1000);

                                    // 로그작성
                                    expression("[START]", noPda, "[업로드]시작");
                                }
                                // **************************
                                //    입출고
                                // **************************
                                else if (recData.Trim().IndexOf("[INPUTGOODS]") >= 0) {
                                    // Every upload branch follows the same two-phase protocol: a
                                    // header containing ROWCOUNT sets up the table, then data
                                    // chunks are appended until dbRowIndex reaches dbRowLength.
                                    // This branch does not set rowStringLength, so it uses the
                                    // value last assigned, for example by a [SALE_H], [SALE_D] or
                                    // [BOXGOODS] header or by the catch block.
                                    parseCode = "[INPUTGOODS]";

                                    // With the tag removed, recData holds either ROWCOUNT=n or a
                                    // run of rows.
                                    recData = recData.Replace(parseCode, "");

                                    // Any text containing ROWCOUNT is taken as the header, so a
                                    // data chunk that contained that word would restart the upload
                                    // with a new empty table.
                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        // The count comes from whatever remains once ROWCOUNT= is
                                        // removed, so ROWCOUNT=45 gives 45. dbRowLength is shared
                                        // by all branches and is overwritten by the next header of
                                        // any tag.
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // A new table replaces any partial one from an earlier
                                        // upload. Rows are filled by position, so the column order
                                        // added here has to match the field order the PDA sends.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("spec");
                                        dataTable.Columns.Add("prBuy");
                                        dataTable.Columns.Add("prSale");         // XP70 [2012/04/10]
                                        dataTable.Columns.Add("prSaleProfit");   // XP70 [2012/04/10]
                                        dataTable.Columns.Add("dsTax");          // XP70 [2012/05/23]
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");

                                        dataTable.Columns.Add("cdPosition"); // POS

                                        // 추가분
                                        dataTable.Columns.Add("cdTrdpl");
                                        // Thirteen columns in all; a row carrying more fields than
                                        // that makes the fill loop index past the last column and
                                        // throw, which the catch block answers with [ERROR].
                                        dataTable.Columns.Add("cdClass");

                                        // Resetting the index and replying [INPUTGOODS]0 asks the
                                        // PDA for the first chunk; each later reply names the
                                        // index of the next chunk wanted.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        // The log line records the announced row count under this
                                        // client's noPda.
                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);

                                    }
                                    else {
                                        // Chunks arriving after the count has been reached are
                                        // ignored with no reply. With ROWCOUNT=0 the test 0 <= -1
                                        // fails, so no data chunk is ever stored and parseDB is
                                        // never called for that upload.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            // Rows are separated by ‡ and the fields inside a row
                                            // by †. Split keeps empty pieces, so a trailing ‡ adds
                                            // a row whose first column is an empty string and
                                            // whose other columns are DBNull.
                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                // NewRow gives a row shaped like this table without
                                                // adding it; the fields fill columns left to right,
                                                // and a row with fewer fields than columns leaves
                                                // the later columns DBNull.
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // The index moves on by rowStringLength, the expected
                                            // rows per chunk, not by the number of rows actually
                                            // parsed. With rowStringLength 20 and ROWCOUNT=45 the
                                            // replies are [INPUTGOODS]20 and [INPUTGOODS]40, and
                                            // the third chunk takes the index to 60.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            // Clamping turns 60 into 45 in that example, so the
                                            // equality test below can fire on the last, shorter
                                            // chunk.
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // On the final chunk the whole table goes to parseDB
                                            // with the tag; otherwise the reply asks for the chunk
                                            // at the new index.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }

                                // **************************
                                //    발주데이타
                                // **************************
                                else if (recData.Trim().IndexOf("[ORDER]") >= 0) {
                                    // [ORDER] uses the same header and chunk protocol as
                                    // [INPUTGOODS]; rowStringLength is not set here either and
                                    // carries over from earlier messages on this connection.
                                    parseCode = "[ORDER]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        // Overwrites the shared dbRowLength; an upload of another
                                        // tag still in progress on this connection loses its count
                                        // here, and its table is replaced just below.
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Ten columns filled by position; the second field of each
                                        // row lands in dsOrder, ahead of cdGoods, unlike the goods
                                        // uploads where cdGoods comes second.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("dsOrder");         // XP70 판매, 발주 구분.
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("unit");            // XP70 [2012/04/10]
                                        dataTable.Columns.Add("qtyRequest");
                                        dataTable.Columns.Add("prBuy");           // XP70 [2012/04/10]
                                        dataTable.Columns.Add("prSale");          // XP70 [2012/04/10]
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");

                                        // Resetting to zero and replying [ORDER]0 starts the chunk
                                        // requests over for the new table.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // Same guard as the other uploads: once dbRowIndex equals
                                        // dbRowLength, further [ORDER] chunks are dropped without
                                        // a reply.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                // Each field is stored as a string, since every
                                                // column of this table was added without a type.
                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // For example, with rowStringLength still 1 from an
                                            // earlier [SALE_H] upload, ROWCOUNT=3 produces the
                                            // replies [ORDER]1 and [ORDER]2, and parseDB runs on
                                            // the third chunk.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB is given only the tag; the rows stay in the
                                            // dataTable field filled above.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }

                                // **************************
                                //    단가  // 회전관련
                                // **************************
                                else if (recData.Trim().IndexOf("[UNITAMT]") >= 0) {
                                    // [UNITAMT] follows the same protocol; its table puts prSale
                                    // before prBuy, the reverse of [INPUTGOODS], so the PDA has to
                                    // send those two fields in that order.
                                    parseCode = "[UNITAMT]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));


                                        // Sixteen columns, the widest goods table here; a row with
                                        // only eleven fields leaves cdPosition, cdTrdpl, nmTrdpl,
                                        // cdClass and ynSaleEnd as DBNull.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("unit");
                                        dataTable.Columns.Add("prSale");
                                        dataTable.Columns.Add("prBuy");
                                        dataTable.Columns.Add("prSaleProfit");   // XP70 [2012/04/10]
                                        dataTable.Columns.Add("qtySafety");
                                        dataTable.Columns.Add("dsTax");          // XP70 [2012/05/23]
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");


                                        dataTable.Columns.Add("cdPosition"); // POS

                                        // 추가분
                                        dataTable.Columns.Add("cdTrdpl");
                                        dataTable.Columns.Add("nmTrdpl");
                                        dataTable.Columns.Add("cdClass");
                                        dataTable.Columns.Add("ynSaleEnd");      // XP70

                                        // Starts the chunk requests at index 0 with the reply
                                        // [UNITAMT]0.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // Only chunks received while dbRowIndex is still below
                                        // dbRowLength are stored.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {

                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // With rowStringLength 20 and ROWCOUNT=20 the first
                                            // chunk moves the index to exactly 20, so parseDB runs
                                            // without any further request.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // Either hands the finished table to parseDB or asks
                                            // for the next chunk, never both.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }

                                // **************************
                                //    실사
                                // **************************
                                else if (recData.Trim().IndexOf("[SILSA]") >= 0) {
                                    // [SILSA] uses the same protocol with fourteen columns; the
                                    // quantities qtyStock, qtySilsa and qtySettle are stored as
                                    // text like every other field.
                                    parseCode = "[SILSA]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // cdWareHouse is third, between ymSilsa and cdGoods, so
                                        // field positions differ from the goods uploads and
                                        // cdGoods is the fourth field of each row.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("ymSilsa");
                                        dataTable.Columns.Add("cdWareHouse");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("unit");
                                        dataTable.Columns.Add("prSale");
                                        dataTable.Columns.Add("prBuy");
                                        dataTable.Columns.Add("qtyStock");
                                        dataTable.Columns.Add("qtySilsa");
                                        dataTable.Columns.Add("qtySettle");
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");
                                        dataTable.Columns.Add("ymdSilsa");

                                        // Replies [SILSA]0 to request the first chunk.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // Chunks after completion are ignored, as in the other
                                        // upload branches.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // For a count smaller than one chunk, ROWCOUNT=7 with
                                            // rowStringLength 20 gives 20, clamped to 7, so a
                                            // single chunk completes the upload.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB receives [SILSA] and the rows left in
                                            // dataTable.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }
                                // **************************
                                //    사입 마스터
                                // **************************
                                else if (recData.Trim().IndexOf("[BUY_H]") >= 0) {
                                    // Header rows are kept in masterDataTable rather than
                                    // dataTable, so a later [BUY_D] upload, which replaces
                                    // dataTable, leaves them in place.
                                    parseCode = "[BUY_H]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Twenty-two columns; the last four, dsPrice, amtDc,
                                        // amtIncentives and dsMaster, stay DBNull when a row
                                        // carries only the first eighteen fields.
                                        masterDataTable = new DataTable();
                                        masterDataTable.Columns.Add("cdStore");
                                        masterDataTable.Columns.Add("ymdBuy");
                                        masterDataTable.Columns.Add("seq");
                                        masterDataTable.Columns.Add("dsBuy");
                                        masterDataTable.Columns.Add("cdTrdpl");
                                        masterDataTable.Columns.Add("cdWarehouse");
                                        masterDataTable.Columns.Add("amtDuty");
                                        masterDataTable.Columns.Add("amtTax");
                                        masterDataTable.Columns.Add("amtDutyFree");
                                        masterDataTable.Columns.Add("amtBottle");
                                        masterDataTable.Columns.Add("amtOrder");
                                        masterDataTable.Columns.Add("amtCash");
                                        masterDataTable.Columns.Add("amtTrust");
                                        masterDataTable.Columns.Add("ymdOrder");
                                        masterDataTable.Columns.Add("noOrder");
                                        masterDataTable.Columns.Add("id");
                                        masterDataTable.Columns.Add("updateSysDate");
                                        masterDataTable.Columns.Add("noDeviceChg");

                                        // 추가
                                        masterDataTable.Columns.Add("dsPrice");           // 단가(매입/매가구분코드)
                                        masterDataTable.Columns.Add("amtDc");             // 관계사할인금액
                                        masterDataTable.Columns.Add("amtIncentives");     // 장려금
                                        masterDataTable.Columns.Add("dsMaster");          // 일반 사입 구분 

                                        // Replies [BUY_H]0, starting the chunk requests for the
                                        // header table.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // The guard uses the shared dbRowIndex and dbRowLength,
                                        // the same pair every upload tag uses.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                // NewRow and Rows.Add go to masterDataTable here,
                                                // matching the table the header built.
                                                DataRow drow = masterDataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                masterDataTable.Rows.Add(drow);
                                            }

                                            // rowStringLength is not set in this branch, so the
                                            // chunk size is whatever was last assigned.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB is called with [BUY_H]; the rows are in
                                            // masterDataTable, not in dataTable.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }
                                // **************************
                                //    사입 디테일
                                // **************************
                                else if (recData.Trim().IndexOf("[BUY_D]") >= 0) {
                                    // Detail rows go into dataTable, so a masterDataTable built by
                                    // an earlier [BUY_H] upload is untouched by this branch.
                                    parseCode = "[BUY_D]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Twenty-five columns filled by position, from cdStore
                                        // through noSpc.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("ymdBuy");
                                        dataTable.Columns.Add("seq");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("dsGoods");
                                        dataTable.Columns.Add("prBuy");
                                        dataTable.Columns.Add("prBuyNet");
                                        dataTable.Columns.Add("qtyBuy");
                                        dataTable.Columns.Add("amtDuty");
                                        dataTable.Columns.Add("amtTax");
                                        dataTable.Columns.Add("amtDutyFree");
                                        dataTable.Columns.Add("amtBottle");
                                        dataTable.Columns.Add("amtBuy");
                                        dataTable.Columns.Add("prSale");
                                        dataTable.Columns.Add("unit");
                                        dataTable.Columns.Add("dsTax");
                                        dataTable.Columns.Add("qtyOrder");
                                        dataTable.Columns.Add("prOrder");
                                        dataTable.Columns.Add("prBottle");
                                        dataTable.Columns.Add("amtIncentives");
                                        dataTable.Columns.Add("rateSubsidy");
                                        dataTable.Columns.Add("qtyThrow");
                                        dataTable.Columns.Add("cdThrow");
                                        dataTable.Columns.Add("noSpc");


                                        // Replies [BUY_D]0 to ask for the first chunk of detail
                                        // rows.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // Once the announced count is reached, later [BUY_D]
                                        // chunks are dropped without a reply.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // Example: rowStringLength 20 and ROWCOUNT=25 give
                                            // replies [BUY_D]20, then 40 clamped to 25 finishes
                                            // the upload.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // The finished detail table goes to parseDB with the
                                            // [BUY_D] tag.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }
                                // **************************
                                //    영수증
                                // **************************
                                else if (recData.Trim().IndexOf("[SALE_H]") >= 0) {
                                    // Receipt headers use masterDataTable and, unlike the earlier
                                    // branches, set their own chunk size.
                                    parseCode = "[SALE_H]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        // Setting rowStringLength to 1 makes every chunk count as
                                        // one row, so with ROWCOUNT=3 the replies are [SALE_H]1
                                        // and [SALE_H]2 and parseDB runs after the third chunk.
                                        // Being a field, the 1 stays in effect for later uploads
                                        // that do not set their own value.
                                        rowStringLength = 1;
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Twenty-six columns in masterDataTable; signImage is the
                                        // last one, index 25, and its text is unescaped while the
                                        // row is filled.
                                        masterDataTable = new DataTable();

                                        masterDataTable.Columns.Add("cdStore");
                                        masterDataTable.Columns.Add("ymdSale");
                                        masterDataTable.Columns.Add("noPos");
                                        masterDataTable.Columns.Add("noSeq");
                                        masterDataTable.Columns.Add("dsSale");
                                        masterDataTable.Columns.Add("amtSale");
                                        masterDataTable.Columns.Add("amtBuy");
                                        masterDataTable.Columns.Add("amtCash");
                                        masterDataTable.Columns.Add("amtCashRcp");
                                        masterDataTable.Columns.Add("amtCard");
                                        masterDataTable.Columns.Add("amtTrust");
                                        masterDataTable.Columns.Add("dcSpc"); // 특가 할인
                                        masterDataTable.Columns.Add("dcGoods"); // 상품 할인
                                        masterDataTable.Columns.Add("dcMember"); // 회원 할인
                                        masterDataTable.Columns.Add("dcCut"); // 묶음 할인
                                        masterDataTable.Columns.Add("dcReceipt"); // 합계 할인
                                        masterDataTable.Columns.Add("dcTot"); // 총 할인금액
                                        masterDataTable.Columns.Add("amtDuty");
                                        masterDataTable.Columns.Add("amtDutyFree");
                                        masterDataTable.Columns.Add("amtTax");
                                        masterDataTable.Columns.Add("amtBottle");
                                        masterDataTable.Columns.Add("cdMember");
                                        masterDataTable.Columns.Add("cdSawon");

                                        masterDataTable.Columns.Add("dtSale");
                                        masterDataTable.Columns.Add("dtChange");

                                        masterDataTable.Columns.Add("signImage");

                                        // Replies [SALE_H]0 to ask for the first receipt.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // Receipts after the announced count are ignored.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                // Rows are built on masterDataTable so they match
                                                // the header's columns.
                                                DataRow drow = masterDataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {

                                                    // Inside signImage, §§ becomes † and ¶¶ becomes ‡;
                                                    // this runs after both splits, so those characters
                                                    // reach the table without breaking row or field
                                                    // boundaries. For example a field ab§§cd is stored
                                                    // as ab†cd. Fields of every other column are copied
                                                    // unchanged.
                                                    if (masterDataTable.Columns[i].ColumnName == "signImage") drow[i] = sEach[i].Replace("§§", "†").Replace("¶¶", "‡");
                                                    else drow[i] = sEach[i];

                                                }
                                                masterDataTable.Rows.Add(drow);
                                            }

                                            // With rowStringLength 1, each receipt moves the index
                                            // by exactly one.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB receives [SALE_H] once the last receipt has
                                            // arrived.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }
                                // **************************
                                //    판매내역
                                // **************************
                                else if (recData.Trim().IndexOf("[SALE_D]") >= 0) {
                                    // Sale detail rows go back into dataTable, leaving the receipt
                                    // headers in masterDataTable.
                                    parseCode = "[SALE_D]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        // Back to 20 rows per chunk; since rowStringLength is a
                                        // field, this also replaces the 1 set by [SALE_H] for any
                                        // later upload that does not set its own value.
                                        rowStringLength = 20;
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Thirty-four columns, the widest table in this method.
                                        dataTable = new DataTable();

                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("ymdSale");
                                        dataTable.Columns.Add("noPos");
                                        dataTable.Columns.Add("noSeq");
                                        // seq is the only typed column in these uploads: the
                                        // string field is converted to Int32 when assigned, and a
                                        // non-numeric or empty text throws, which the catch block
                                        // reports as [ERROR] while discarding the rows gathered so
                                        // far.
                                        dataTable.Columns.Add("seq", Type.GetType("System.Int32"));
                                        dataTable.Columns.Add("dsSale");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("spec");
                                        dataTable.Columns.Add("qtySale");
                                        dataTable.Columns.Add("prSale");
                                        dataTable.Columns.Add("prSaleDc"); // 원가
                                        dataTable.Columns.Add("prBuy");
                                        dataTable.Columns.Add("prBuyOrg"); // 매입가
                                        dataTable.Columns.Add("amtSale");
                                        dataTable.Columns.Add("amtBuy");
                                        // dcGoods comes before dcSpc here, the reverse of the
                                        // receipt header table, so the two uploads carry those
                                        // discounts in different positions.
                                        dataTable.Columns.Add("dcGoods"); // 상품 할인
                                        dataTable.Columns.Add("dcSpc"); // 특가 할인
                                        dataTable.Columns.Add("dcMember"); // 회원 할인
                                        dataTable.Columns.Add("dcSum"); // 금액 할인
                                        dataTable.Columns.Add("dcCut"); // 묶음 할인
                                        dataTable.Columns.Add("dcReceipt"); // 합계 할인
                                        dataTable.Columns.Add("dcTot"); // 총 할인금액
                                        dataTable.Columns.Add("unit");
                                        dataTable.Columns.Add("dsTax");
                                        dataTable.Columns.Add("amtVat");
                                        dataTable.Columns.Add("prBottle");
                                        dataTable.Columns.Add("amtBottle");
                                        dataTable.Columns.Add("cdPosition");
                                        dataTable.Columns.Add("noSpc");
                                        dataTable.Columns.Add("qtySpc");
                                        dataTable.Columns.Add("ynDc");
                                        dataTable.Columns.Add("ynPriceFix");
                                        dataTable.Columns.Add("dsGoods");

                                        // Replies [SALE_D]0 to ask for the first chunk.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        // The guard stops storing once the count is reached.
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // With rowStringLength 20 and ROWCOUNT=50 the replies
                                            // are [SALE_D]20 and [SALE_D]40, and the third chunk
                                            // is clamped from 60 to 50.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB receives [SALE_D] on the final chunk.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }


                                // **************************
                                //    BOXGoods
                                // **************************
                                else if (recData.Trim().IndexOf("[BOXGOODS]") >= 0) {
                                    // [BOXGOODS] follows the same protocol as the other uploads.
                                    parseCode = "[BOXGOODS]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        // Also sets 20 rows per chunk, independent of whatever an
                                        // earlier upload left behind.
                                        rowStringLength = 20;
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Nine columns, from cdStore through updateSysDate, with
                                        // qtyNepum seventh.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("cdBoxGoods");
                                        dataTable.Columns.Add("nmBoxGoods");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("spec");
                                        dataTable.Columns.Add("qtyNepum");
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");

                                        // Replies [BOXGOODS]0 to begin the chunk requests.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // For ROWCOUNT=15 the first chunk takes the index to
                                            // 20, clamped to 15, and finishes the upload.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }

                                // **************************
                                //    행사상품관련
                                // **************************
                                else if (recData.Trim().IndexOf("[SPC]") >= 0) {
                                    // [SPC] uses the same protocol with eight columns and no
                                    // rowStringLength of its own.
                                    parseCode = "[SPC]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Columns run cdStore, dsSpc, cdGoods, nmGoods, prSale,
                                        // id, updateSysDate and noDeviceChg, filled in that order.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("dsSpc");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("prSale");
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("updateSysDate");
                                        dataTable.Columns.Add("noDeviceChg");

                                        // Replies [SPC]0 to ask for the first chunk.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // With rowStringLength 20 and ROWCOUNT=40 the second
                                            // chunk lands exactly on 40, so no clamp is needed.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // Either hands the table to parseDB or requests the
                                            // next chunk.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);


                                        }
                                    }
                                }

                                // **************************
                                //    바코드출력
                                // **************************
                                else if (recData.Trim().IndexOf("[BARCODE]") >= 0) {
                                    // [BARCODE] is the last tag of the chunked upload protocol.
                                    parseCode = "[BARCODE]";

                                    recData = recData.Replace(parseCode, "");

                                    if (recData.IndexOf("ROWCOUNT") >= 0) {
                                        dbRowLength = basicModul.ToInt(recData.Replace("ROWCOUNT=", ""));

                                        // Ten columns, ending with noDeviceChg.
                                        dataTable = new DataTable();
                                        dataTable.Columns.Add("cdStore");
                                        dataTable.Columns.Add("dsPrint");
                                        dataTable.Columns.Add("cdTemplate");
                                        dataTable.Columns.Add("id");
                                        dataTable.Columns.Add("ymdInsert");
                                        dataTable.Columns.Add("cdGoods");
                                        dataTable.Columns.Add("nmGoods");
                                        dataTable.Columns.Add("qtyPrint");
                                        dataTable.Columns.Add("updateSysDate");

                                        dataTable.Columns.Add("noDeviceChg");

                                        // Replies [BARCODE]0 to ask for the first chunk.
                                        dbRowIndex = 0;
                                        sendData(parseCode + dbRowIndex);

                                        expression(parseCode, noPda, "[업로드]ROWCOUNT=" + dbRowLength);
                                    }
                                    else {
                                        if (dbRowIndex <= dbRowLength - 1) {

                                            foreach (string kk in recData.Split('‡')) {


                                                string[] sEach = kk.Split('†');
                                                DataRow drow = dataTable.NewRow();
                                                for (int i = 0; i < sEach.Length; i++) {
                                                    drow[i] = sEach[i];
                                                }
                                                dataTable.Rows.Add(drow);
                                            }

                                            // The index advances by the shared chunk size, as in
                                            // the other uploads.
                                            dbRowIndex = dbRowIndex + rowStringLength;
                                            if (dbRowIndex >= dbRowLength) dbRowIndex = dbRowLength;

                                            // parseDB receives [BARCODE] when the announced count
                                            // is reached.
                                            if (dbRowIndex == dbRowLength) parseDB(parseCode);
                                            else sendData(parseCode + dbRowIndex);
                                        }
                                    }
                                }

                                // **************************
                                //    데이타 테이블 개수 확인[완료]
                                // **************************
                                else if (recData.Trim().IndexOf("[COMPLETE]") >= 0) {
                                    // [COMPLETE] ends the tag chain without touching any table or
                                    // index.
                                    parseCode = "[COMPLETE]";

                                    // alertMessage is a field; whatever text it holds is appended
                                    // to the [COMPLETE] reply, and an empty value gives a bare
                                    // [COMPLETE].
                                    string sendMsg = parseCode + alertMessage;
                                    // Cleared before sending, so a later [COMPLETE] does not
                                    // repeat the same text.
                                    alertMessage = "";

                                    sendData(sendMsg);

                                }

                                // **************************
                                //    종료
                                // **************************
                                else if (recData.Trim().IndexOf("[END]") >= 0) {
                                    // 로그작성
                                    expression("[END]", noPda, "[업로드]종료");
                                    // A fresh empty dataTable drops any rows left from an
                                    // unfinished upload; masterDataTable, dbRowIndex and
                                    // dbRowLength keep their values.
                                    dataTable = new DataTable();
                                    // [NET_STEP] is the reply to the upload [END] tag.
                                    sendData("[NET_STEP]");


                                }
                            }



                            else if (recData.IndexOf("[DOWNLOAD]") >= 0) {
                                // Download messages skip the start and end checks applied to
                                // uploads; the parity characters are only stripped after the
                                // resend test.
                                recData = (recData.Replace("[DOWNLOAD]", ""));

                                // 데이타 다시 보내기 요청이 있을 때 처리..이 메소드는 sendData와 연계..
                                if (recData.Trim().IndexOf("[RESEND]") >= 0) {
                                    // A [RESEND] request repeats the stored sendRowString after a
                                    // one-second pause; the log line joins the request text with
                                    // up to 50 characters of what was resent.
                                    System.Threading.Thread.Sleep(1000);
                                    sendData(sendRowString);
                                    basicModul.LogSave(recData + sendRowString.Substring(0, Math.Min(50, sendRowString.Length)), ".\\LOG_DATA\\", noPda);
                                    // continue skips the tag chain, so dbRowIndex is not changed
                                    // by a resend.
                                    continue;
                                }


                                // Parsing Start/End 에 대한 cut ^^
                                recData = (recData.Replace(parityStringStart, "").Replace(parityStringEnd, ""));


                                // **************************
                                //    시작
                                // **************************
                                if (recData.Trim().IndexOf("[START]") >= 0) {
                                    // Send Client Time
                                    fixDateTime = recData.Replace("[START][NOPDA]", "").Split('†')[1];
                                    // By now fixDateTime holds the second †-separated field of the
                                    // start message; a start message without † makes that index
                                    // throw and the client gets [ERROR] instead of this time. The
                                    // download start replies without the one-second wait used for
                                    // uploads.
                                    sendData("[DATETIME]" + DateTime.Now.ToString("yyyyMMddHHmmss"));

                                    // 로그작성
                                    expression("[START]", noPda, "[다운로드]시작");
                                }

                                // **************************
                                //    상품분류구분 <- 실상품(제외) ^^
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_CODE]") >= 0) {
                                    // Every download branch has two forms: a message containing
                                    // ROWCOUNT carries query parameters for the matching DB
                                    // method, and any other message carries a row index for
                                    // sendRow.
                                    parseCode = "[MS_CODE]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // Parameters are read as [NAME=value] pairs. For
                                        // [MS_CODE]ROWCOUNT[CD_KIND=A1], firstIndex is the
                                        // position of [CD_KIND= plus its 9 characters, lastIndex
                                        // is the next ], and the Substring between them is A1.
                                        string CD_KIND = "[CD_KIND=";
                                        int intStr = recData.IndexOf(CD_KIND);
                                        string sendStr = "";

                                        // When the pair is absent the parameter stays an empty
                                        // string and is still passed on. A pair with no closing ]
                                        // gives lastIndex -1, Substring throws, and the catch
                                        // block answers [ERROR].
                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_KIND) + CD_KIND.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            sendStr = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msCodeDB gets the tag and the extracted kind code, empty
                                        // when none was sent.
                                        msCodeDB(parseCode, sendStr);
                                    }
                                    else {
                                        // For a request such as [MS_CODE]40 the tag is removed and
                                        // 40 is left in dbRowIndex; sendRow receives only the tag,
                                        // so the index travels in the field.
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    영업점정보
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_STORE]") >= 0) {
                                    parseCode = "[MS_STORE]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // [MS_STORE] takes no parameters, so only the tag is
                                        // handed to msStoreDB.
                                        msStoreDB(parseCode);
                                    }
                                    else {
                                        // Same row-index request form as [MS_CODE].
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    거래처정보
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_TRD]") >= 0) {
                                    parseCode = "[MS_TRD]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // Two independent pairs are read; each is searched
                                        // anywhere in the message, so their order in the text does
                                        // not matter, and one that is absent is passed as an empty
                                        // string.
                                        string CD_TRDPL = "[CD_TRDPL=";
                                        int intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string DS_TRDPL = "[DS_TRDPL=";
                                        intStr = recData.IndexOf(DS_TRDPL);
                                        string dsTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(DS_TRDPL) + DS_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            dsTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msTrdDB receives both values in the order they were
                                        // read.
                                        msTrdDB(parseCode, cdTdrpl, dsTdrpl);
                                    }
                                    else {
                                        // The row index is parsed from what remains after the tag
                                        // is removed.
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }


                                // **************************
                                //    회원구분용
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_MEMBER]") >= 0) {
                                    parseCode = "[MS_MEMBER]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // The group marker picks the code passed to msMemberDB:
                                        // [TRD_01] gives 0, [TRD_02] gives 1 and [TRD_03] gives 2.
                                        // A header with none of the three calls nothing, so this
                                        // method sends no reply to it.
                                        if (recData.Trim().IndexOf("[TRD_01]") >= 0) msMemberDB(parseCode, "0");
                                        else if (recData.Trim().IndexOf("[TRD_02]") >= 0) msMemberDB(parseCode, "1");
                                        else if (recData.Trim().IndexOf("[TRD_03]") >= 0) msMemberDB(parseCode, "2");

                                        recData = recData.Replace("[TRD_01]", "").Replace("[TRD_02]", "");
                                    }
                                    else {
                                        // Row-index requests for members follow the same form as
                                        // the other download tags.
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    사원(LO/검수, 로테이션직원은 여기에서빼랍디다.)
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_SAWON]") >= 0) {
                                    parseCode = "[MS_SAWON]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // [PDA_GUBUN=...] and [CD_SAWON=...] are read the same way
                                        // as the other pairs; either may be absent and is then
                                        // passed as an empty string.
                                        string PDA_GUBUN = "[PDA_GUBUN=";
                                        int intStr = recData.IndexOf(PDA_GUBUN);
                                        string pda_gubun = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(PDA_GUBUN) + PDA_GUBUN.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            pda_gubun = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_SAWON = "[CD_SAWON=";
                                        intStr = recData.IndexOf(CD_SAWON);
                                        string cd_sawon = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_SAWON) + CD_SAWON.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_sawon = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msSawonDB receives the tag, the PDA_GUBUN value and the
                                        // CD_SAWON value, in that order.
                                        msSawonDB(parseCode, pda_gubun, cd_sawon);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    발주 헤더
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_ORDER_H]") >= 0) {
                                    parseCode = "[SL_ORDER_H]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // For [SL_ORDER_H]ROWCOUNT[YMD_ORDER=X][NO_ORDER=Y] the
                                        // two reads yield X and Y.
                                        string YMD_ORDER = "[YMD_ORDER=";
                                        int intStr = recData.IndexOf(YMD_ORDER);
                                        string ymd_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_ORDER = "[NO_ORDER=";
                                        intStr = recData.IndexOf(NO_ORDER);
                                        string no_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_ORDER) + NO_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // slOrderHDB receives the order date and number as read,
                                        // without checking their format.
                                        slOrderHDB(parseCode, ymd_order, no_order);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    발주 디테일
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_ORDER_D]") >= 0) {
                                    parseCode = "[SL_ORDER_D]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // The detail query reads the same two order pairs as the
                                        // header query plus a goods code.
                                        string YMD_ORDER = "[YMD_ORDER=";
                                        int intStr = recData.IndexOf(YMD_ORDER);
                                        string ymd_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_ORDER = "[NO_ORDER=";
                                        intStr = recData.IndexOf(NO_ORDER);
                                        string no_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_ORDER) + NO_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }


                                        // slOrderDDB receives all three values; an absent goods
                                        // code arrives as an empty string.
                                        slOrderDDB(parseCode, ymd_order, no_order, cd_goods);
                                    }
                                    else {
                                        // Row-index request form, as in the other download
                                        // branches.
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    행사상품 헤더
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_SPC_H]") >= 0) {
                                    parseCode = "[MS_SPC_H]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // Two pairs for the header query: DS_SPC and NO_SPC.
                                        string DS_SPC = "[DS_SPC=";
                                        int intStr = recData.IndexOf(DS_SPC);
                                        string ds_spc = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + DS_SPC.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ds_spc = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_SPC = "[NO_SPC=";
                                        intStr = recData.IndexOf(NO_SPC);
                                        string no_spc = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_SPC) + NO_SPC.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_spc = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msSpcHDB receives both values in the order read.
                                        msSpcHDB(parseCode, ds_spc, no_spc);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }
                                // **************************
                                //    행사상품 디테일
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_SPC_D]") >= 0) {
                                    parseCode = "[MS_SPC_D]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // Three pairs are read here: CD_GOODS, CD_CLASS and
                                        // CD_TRDPL.
                                        string CD_GOODS = "[CD_GOODS=";
                                        int intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_CLASS = "[CD_CLASS=";
                                        intStr = recData.IndexOf(CD_CLASS);
                                        string cd_class = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_CLASS) + CD_CLASS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_class = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msSpcDDB receives goods, class and CD_TRDPL values in
                                        // that order.
                                        msSpcDDB(parseCode, cd_goods, cd_class, cdTdrpl);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    상품분류
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_GOODSCLASS]") >= 0) {
                                    parseCode = "[MS_GOODSCLASS]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // No parameters are read for [MS_GOODSCLASS]; only the tag
                                        // is passed.
                                        msGoodsClassDB(parseCode);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }
                                // **************************
                                //    상품진열
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_GOODSPOSITION]") >= 0) {
                                    parseCode = "[MS_GOODSPOSITION]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // No parameters are read for [MS_GOODSPOSITION] either.
                                        msGoodsPositionDB(parseCode);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }
                                // ********************
                                //    QUICK 리포트
                                // ********************
                                else if (recData.Trim().IndexOf("[QUICK_REPORT]") >= 0) {
                                    parseCode = "[QUICK_REPORT]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // [QUICK_REPORT] also goes to its DB method with the tag
                                        // alone.
                                        quickReportDB(parseCode);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    상품정보
                                // **************************
                                else if (recData.Trim().IndexOf("[MS_GOODS]") >= 0) {
                                    // This test comes after [MS_GOODSCLASS] and [MS_GOODSPOSITION]
                                    // in the chain; neither of those tags, nor
                                    // [MS_GOODS_STANDARD], contains the text [MS_GOODS] with its
                                    // closing bracket, so each still reaches its own branch.
                                    parseCode = "[MS_GOODS]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        string PDA_GUBUN = "[PDA_GUBUN=";
                                        int intStr = recData.IndexOf(PDA_GUBUN);
                                        string pda_gubun = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(PDA_GUBUN) + PDA_GUBUN.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            pda_gubun = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msGoodsDB receives the PDA_GUBUN, CD_GOODS and CD_TRDPL
                                        // values, each empty if its pair was not sent.
                                        msGoodsDB(parseCode, pda_gubun, cd_goods, cdTdrpl);

                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    재고
                                // **************************
                                else if (recData.Trim().IndexOf("[SILSA_GOODS]") >= 0) {
                                    // [SILSA_GOODS] is a download tag and is distinct from the
                                    // [SILSA] upload tag, which only the upload chain tests.
                                    parseCode = "[SILSA_GOODS]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        string CD_GOODS = "[CD_GOODS=";
                                        int intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_WAREHOUSE = "[CD_WAREHOUSE=";
                                        intStr = recData.IndexOf(CD_WAREHOUSE);
                                        string cd_wareHouse = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_WAREHOUSE) + CD_WAREHOUSE.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_wareHouse = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // silsaGoodsDB receives the goods code and the warehouse
                                        // code.
                                        silsaGoodsDB(parseCode, cd_goods, cd_wareHouse);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    발주정보
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_ORDER_REQUEST]") >= 0) {
                                    parseCode = "[SL_ORDER_REQUEST]";

                                    // The header may also carry a [DELETE] marker; with it
                                    // slOrderRequestDeleteDB is called instead of
                                    // slOrderRequestDB, both with the same ds_order and cd_goods
                                    // values.
                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        string DS_ORDER = "[DS_ORDER=";
                                        int intStr = recData.IndexOf(DS_ORDER);
                                        string ds_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(DS_ORDER) + DS_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ds_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // 삭제
                                        if (recData.Trim().IndexOf("[DELETE]") >= 0) slOrderRequestDeleteDB(parseCode, ds_order, cd_goods);
                                        // 조회
                                        else slOrderRequestDB(parseCode, ds_order, cd_goods);


                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    사입관리
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_BUY_H]") >= 0) {
                                    parseCode = "[SL_BUY_H]";

                                    // With [DELETE], slBuyDeleteDB gets only ymd_buy and no_buy
                                    // and the cdTdrpl value read below is not passed; without it,
                                    // slBuyHDB gets all three.
                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        string YMD_BUY = "[YMD_BUY=";
                                        int intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_BUY = "[NO_BUY=";
                                        intStr = recData.IndexOf(NO_BUY);
                                        string no_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_BUY) + NO_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // 삭제
                                        if (recData.Trim().IndexOf("[DELETE]") >= 0) slBuyDeleteDB(parseCode, ymd_buy, no_buy);
                                        // 조회
                                        else slBuyHDB(parseCode, ymd_buy, no_buy, cdTdrpl);

                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    사입관리 상품
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_BUY_D]") >= 0) {
                                    parseCode = "[SL_BUY_D]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        string YMD_BUY = "[YMD_BUY=";
                                        int intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_BUY = "[NO_BUY=";
                                        intStr = recData.IndexOf(NO_BUY);
                                        string no_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_BUY) + NO_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // slBuyDDB receives the date and number pair read above.
                                        slBuyDDB(parseCode, ymd_buy, no_buy);

                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    사입발주하면서 단가가져올때
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_ORDER_BUY_D]") >= 0) {
                                    parseCode = "[SL_ORDER_BUY_D]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {
                                        // Five pairs are gathered, in the same order they are
                                        // passed to slOrderBuyDDB; each defaults to an empty
                                        // string when absent.
                                        string YMD_ORDER = "[YMD_ORDER=";
                                        int intStr = recData.IndexOf(YMD_ORDER);
                                        string ymd_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_ORDER = "[NO_ORDER=";
                                        intStr = recData.IndexOf(NO_ORDER);
                                        string no_order = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_ORDER) + NO_ORDER.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_order = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string YMD_BUY = "[YMD_BUY=";
                                        intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }


                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string DS_PRICE = "[DS_PRICE="; // 매가 매입 구분 코드(1:매입단가)
                                        intStr = recData.IndexOf(DS_PRICE);
                                        string dsPrice = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + DS_PRICE.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            dsPrice = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // All five values go to slOrderBuyDDB in one call.
                                        slOrderBuyDDB(parseCode, ymd_order, no_order, ymd_buy, cdTdrpl, dsPrice);

                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    실사마감인지의 관계가 여겨있음.
                                // **************************
                                else if (recData.Trim().IndexOf("[CHECK_SILSA_CLOSE]") >= 0) {
                                    parseCode = "[CHECK_SILSA_CLOSE]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string YMD_BUY = "[YMD_BUY=";
                                        int intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_BUY = "[NO_BUY=";
                                        intStr = recData.IndexOf(NO_BUY);
                                        string no_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_BUY) + NO_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // checkSilsaCloseDB receives the YMD_BUY and NO_BUY
                                        // values, empty when absent.
                                        checkSilsaCloseDB(parseCode, ymd_buy, no_buy);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    행사중인지 검색
                                // **************************
                                else if (recData.Trim().IndexOf("[SEARCH_SPC]") >= 0) {
                                    parseCode = "[SEARCH_SPC]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string YMD_BUY = "[YMD_BUY=";
                                        int intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_CLASS = "[CD_CLASS=";
                                        intStr = recData.IndexOf(CD_CLASS);
                                        string cd_class = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_CLASS) + CD_CLASS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_class = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // searchSpcDB receives four values: date, goods, CD_TRDPL
                                        // and class.
                                        searchSpcDB(parseCode, ymd_buy, cd_goods, cdTdrpl, cd_class);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    사입중복체크
                                // **************************
                                else if (recData.Trim().IndexOf("[CHECK_DUPPLICATION_BUY]") >= 0) {
                                    parseCode = "[CHECK_DUPPLICATION_BUY]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string YMD_BUY = "[YMD_BUY=";
                                        int intStr = recData.IndexOf(YMD_BUY);
                                        string ymd_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + YMD_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TRDPL = "[CD_TRDPL=";
                                        intStr = recData.IndexOf(CD_TRDPL);
                                        string cdTdrpl = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + CD_TRDPL.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cdTdrpl = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string AMT_BUY = "[AMT_BUY=";
                                        intStr = recData.IndexOf(AMT_BUY);
                                        string amt_buy = "";

                                        if (intStr >= 0) {
                                            int firstIndex = intStr + AMT_BUY.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            amt_buy = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // amt_buy stays text here; checkDuplicationBuy receives it
                                        // as a string alongside the date and CD_TRDPL value.
                                        checkDuplicationBuy(parseCode, ymd_buy, cdTdrpl, amt_buy);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }


                                // **************************
                                //    통팔기[테이블에 바로 insert처리..]
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_SILSA_TEMP]") >= 0) {
                                    parseCode = "[SL_SILSA_TEMP]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string CD_GOODS = "[CD_GOODS=";
                                        int intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_WAREHOUSE = "[CD_WAREHOUSE=";
                                        intStr = recData.IndexOf(CD_WAREHOUSE);
                                        string cd_wareHouse = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_WAREHOUSE) + CD_WAREHOUSE.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_wareHouse = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string NO_POS = "[NO_POS=";
                                        intStr = recData.IndexOf(NO_POS);
                                        string no_pos = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(NO_POS) + NO_POS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            no_pos = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // slSilsaTempDB receives goods, warehouse and NO_POS
                                        // values.
                                        slSilsaTempDB(parseCode, cd_goods, cd_wareHouse, no_pos);


                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }


                                // **************************
                                //    행사대상[테이블에 바로 insert처리..]
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_SPC_TEMP]") >= 0) {
                                    parseCode = "[SL_SPC_TEMP]";

                                    // As with the other temp tags, a [DELETE] marker in the header
                                    // switches the call to slSpcTempDeleteDB; both variants
                                    // receive ds_spc and cd_goods.
                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string DS_SPC = "[DS_SPC=";
                                        int intStr = recData.IndexOf(DS_SPC);
                                        string ds_spc = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(DS_SPC) + DS_SPC.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ds_spc = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // 삭제
                                        if (recData.Trim().IndexOf("[DELETE]") >= 0) slSpcTempDeleteDB(parseCode, ds_spc, cd_goods);
                                        // 조회
                                        else slSpcTempDB(parseCode, ds_spc, cd_goods);


                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }
                                }

                                // **************************
                                //    라벨출력[테이블에 바로 insert처리..]
                                // **************************
                                else if (recData.Trim().IndexOf("[SL_PRINT_TEMP]") >= 0) {
                                    parseCode = "[SL_PRINT_TEMP]";

                                    // Five pairs are read; [DELETE] selects slPrintTempDeleteDB,
                                    // otherwise slPrintTempDB, and both receive the same five
                                    // values in the same order.
                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string DS_PRINT = "[DS_PRINT=";
                                        int intStr = recData.IndexOf(DS_PRINT);
                                        string ds_print = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(DS_PRINT) + DS_PRINT.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ds_print = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_TEMPLATE = "[CD_TEMPLATE=";
                                        intStr = recData.IndexOf(CD_TEMPLATE);
						                string cd_template = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_TEMPLATE) + CD_TEMPLATE.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_template = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_SAWON = "[CD_SAWON=";
                                        intStr = recData.IndexOf(CD_SAWON);
                                        string cd_sawon = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_SAWON) + CD_SAWON.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_sawon = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string YMD_INSERT = "[YMD_INSERT=";
                                        intStr = recData.IndexOf(YMD_INSERT);
                                        string ymd_insert = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(YMD_INSERT) + YMD_INSERT.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            ymd_insert = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        string CD_GOODS = "[CD_GOODS=";
                                        intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // 삭제
                                        if (recData.Trim().IndexOf("[DELETE]") >= 0) slPrintTempDeleteDB(parseCode, ds_print, cd_template, cd_sawon, ymd_insert, cd_goods);
                                        // 조회
                                        else slPrintTempDB(parseCode, ds_print, cd_template, cd_sawon, ymd_insert, cd_goods);

                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }

                                // *************************************
                                //    상품표준정보 
                                // *************************************
                                else if (recData.Trim().IndexOf("[MS_GOODS_STANDARD]") >= 0) {
                                    parseCode = "[MS_GOODS_STANDARD]";

                                    if (recData.Trim().IndexOf("ROWCOUNT") >= 0) {

                                        string CD_GOODS = "[CD_GOODS=";
                                        int intStr = recData.IndexOf(CD_GOODS);
                                        string cd_goods = "";

                                        if (intStr >= 0) {
                                            int firstIndex = recData.IndexOf(CD_GOODS) + CD_GOODS.Length;
                                            int lastIndex = recData.IndexOf("]", firstIndex);

                                            cd_goods = recData.Substring(firstIndex, lastIndex - firstIndex);
                                        }

                                        // msGoodsStandardDB receives only the goods code.
                                        msGoodsStandardDB(parseCode, cd_goods);
                                    }
                                    else {
                                        dbRowIndex = basicModul.ToInt(recData.Trim().Replace(parseCode, ""));
                                        sendRow(parseCode);
                                    }

                                }

                                // **************
                                //     종료
                                // **************
                                else if (recData.Trim().IndexOf("[END]") >= 0) {
                                    // 로그작성
                                    expression("[END]", noPda, "[다운로드]종료");
                                    // Resets dataTable like the upload [END], but no reply is sent
                                    // for a download end.
                                    dataTable = new DataTable();

                                }
                            }
                        } else break;
                    } else break;
                } catch (Exception ex) {
                    // On any exception the upload state is reset: rowStringLength returns to 20
                    // and dataTable is emptied, so a partly received upload has to start again
                    // from its ROWCOUNT header. dbRowIndex, dbRowLength and masterDataTable keep
                    // their values.
                    rowStringLength = 20;
                    dataTable = new DataTable();
                    // The client receives [ERROR] followed by the exception message, and the same
                    // message is logged under noPda.
                    sendData("[ERROR]" + ex.Message);
                    expression("송수신오류", noPda, ex.Message);

                    // Only a disconnected socket ends the loop here; otherwise the thread goes
                    // back to Receive and keeps serving the client.
                    if (currentSocket.Connected == false) {
                        expression("송수신오류", noPda, "클라이언트가 종료했습니다.");
                        break;
                    }
                }
            }

            // Reached after any break, with the index captured when the thread started.
            StopTheThread(currentIndex);
        }


    }
}
