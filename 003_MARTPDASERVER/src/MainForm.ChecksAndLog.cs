/*
 * Runs per-request database checks for the PDA server, and handles its logging and shutdown. Both
 * check methods run SQL through dbTools on a connection and transaction owned by the caller. Any
 * recCount other than "0000" counts as failure: the reader is closed if open, the connection is
 * closed, and an exception carries the error text with gubun in front. checkCloseMonth can reopen
 * a closed stock month, and it reports this by appending a flag to alertMessage. expression writes
 * each event to the grid and to a log file, and endSocket tears down clients, threads and the
 * listener when the form closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;
using System.Data.SqlClient;

namespace MART_PDA_SERVER
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private long ConnectedSocketCount = 0;

		/*
		#############################################################################
			매장의 실사일자를 조회한다.
		#############################################################################
		*/
		private string checkSilsa(SqlConnection sqlConnection, SqlTransaction sqlTransaction, string gubun, string cdStore)
		{
			// Returns the store's YMD_SILSA as text, or an empty string when no MS_STORE row
			// matches cdStore or the value is empty or NULL, since DBNull converts to "".
			SqlDataReader reader = null;
			string sql = "";
			string recCount = "";
			string errMessage = "";
			string result = "";

			sql = "";
			sql = sql + "  SELECT  YMD_SILSA						";
			sql = sql + "    FROM  MS_STORE							";
			sql = sql + "   WHERE  CD_STORE = @cdStore				";
			
			string[] bindName = new string[]{"cdStore"};
			string[] bindVar = new string[]{cdStore};
			
			reader = dbTools.DBExecuteDataReaderTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
			// A failed query throws with gubun prefixed: gubun "[BUY_D]" and errMessage "X" give
			// the message "[BUY_D]X".
			if(recCount != "0000")
			{
				if(!reader.IsClosed)
					reader.Close();
				sqlConnection.Close();
				
				// Exception 처리 : SQL 실행 오류
				throw new Exception(gubun + errMessage);
			}
			
			result = "";
			// Only the first row is read, so any further rows for the same store are ignored.
			if(reader.Read())
			{
				if(reader["YMD_SILSA"].ToString() != "")
				{
					result = reader["YMD_SILSA"].ToString();
				}
			}
			reader.Close();

			return result;
		}

		/*
		#############################################################################
			판매마감된 월보다 이전의 판매 건이 올라왔을 때 마감 처리 관련 함수
		#############################################################################
		*/
		private void checkCloseMonth(SqlConnection sqlConnection, SqlTransaction sqlTransaction, string gubun, string closeMonth, DataRow dr)
		{
			// dr must hold cdStore, plus either ymdBuy and id or ymdSale and cdSawon. If
			// closeMonth is closed for the store, the method logs the month once under code kind
			// '60', deletes later month rows, reopens the month and flags alertMessage. If the
			// month is open or missing, nothing changes.
			SqlDataReader reader = null;
			string sql = "";
			string recCount = "";
			string errMessage = "";
			string closeCheck = "";

			sql = "";
			sql = sql + "  SELECT  TOP 1 YN_CLOSE									";
			sql = sql + "    FROM  SL_STOCK_MONTH									";
			sql = sql + "   WHERE  CD_STORE = @cdStore								";
			sql = sql + "     AND  YM_STOCK = @ymStock								";
			sql = sql + "     AND  YN_CLOSE = 'Y'									";
			
			string[] bindName = new string[]{"cdStore", "ymStock"};
			string[] bindVar = new string[]{dr["cdStore"].ToString(), closeMonth};
			
			reader = dbTools.DBExecuteDataReaderTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
			if(recCount != "0000")
			{
				if(!reader.IsClosed)
					reader.Close();
				sqlConnection.Close();
				
				// Exception 처리 : SQL 실행 오류
				throw new Exception(gubun + errMessage);
			}
			
			closeCheck = "";
			// Because of TOP 1 and the YN_CLOSE = 'Y' filter, closeCheck becomes "Y" only when the
			// month row exists and is closed.
			if(reader.Read())
			{
				closeCheck = reader["YN_CLOSE"].ToString();
			}
			reader.Close();

			if(closeCheck == "Y")
			{
				sql = "";
				// A kind-'60' row whose NM_CODE1 already equals closeMonth skips the insert, so
				// reopening the same month twice adds no second code row.
				sql = sql + "  SELECT  T1.CD_CODE											";
				sql = sql + "    FROM  MS_CODE T1											";
				sql = sql + "   WHERE  T1.CD_STORE = @cdStore								";
				sql = sql + "     AND  T1.CD_KIND = '60'									";
				sql = sql + "     AND  T1.NM_CODE1 = @closeMonth							";
				
				bindName = new string[]{"cdStore", "closeMonth"};
				bindVar = new string[]{dr["cdStore"].ToString(), closeMonth};
				
				reader = dbTools.DBExecuteDataReaderTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
				if(recCount != "0000")
				{
					if(!reader.IsClosed)
						reader.Close();
					sqlConnection.Close();
					
					// Exception 처리 : SQL 실행 오류
					throw new Exception(gubun + errMessage);
				}

				bool result_row = false;
				if(reader.Read())
					result_row = true;
				reader.Close();

				if(!result_row)
				{
					sql = "";
					// The next code is MAX(CD_CODE)+1, left-padded to four characters. A max of 7
					// gives '8', DATALENGTH is 1, so three zeros make '0008'. With no kind-'60'
					// rows, ISNULL yields 0 and the code is '0001'.
					sql = sql + "  SELECT  REPLICATE('0', 4-DATALENGTH(CONVERT(VARCHAR(4), ISNULL(MAX(T1.CD_CODE),0)+1))) + CONVERT(VARCHAR(4), ISNULL(MAX(T1.CD_CODE),0)+1) AS NEW_CD_CODE		";
					sql = sql + "    FROM  MS_CODE T1															";
					sql = sql + "   WHERE  T1.CD_STORE = @cdStore												";
					sql = sql + "     AND  T1.CD_KIND = '60'													";
					
					bindName = new string[]{"cdStore"};
					bindVar = new string[]{dr["cdStore"].ToString()};
					
					reader = dbTools.DBExecuteDataReaderTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
					if(recCount != "0000")
					{
						if(!reader.IsClosed)
							reader.Close();
						sqlConnection.Close();
					
						// Exception 처리 : SQL 실행 오류
						throw new Exception(gubun + errMessage);
					}

					string codeResult = "";
					if(reader.Read())
						codeResult = reader["NEW_CD_CODE"].ToString();
					reader.Close();

					// NM_CODE1 is set to closeMonth so the lookup above finds this row next time;
					// DS_STATUS is fixed at '0'.
					sql = "";
					sql = sql + "  INSERT  INTO MS_CODE			";
					sql = sql + "			(CD_STORE,				";
					sql = sql + "			CD_KIND,				";
					sql = sql + "			CD_CODE,				";
					sql = sql + "			NM_CODE1,				";
					sql = sql + "			NM_CODE2,				";
					sql = sql + "			NM_CODE3,				";
					sql = sql + "			DS_STATUS,				";
					sql = sql + "			CD_SAWON_CHG,			";
					sql = sql + "			DT_CHANGE)				";
					sql = sql + "   VALUES (@cdStore,				";
					sql = sql + "			'60',					";
					sql = sql + "			@cdCode,				";
					sql = sql + "			@nmCode1,				";
					sql = sql + "			@nmCode2,				";
					sql = sql + "			@nmCode3,				";
					sql = sql + "			'0',					";
					sql = sql + "			@cdSawonChg,			";
					sql = sql + "			@dtChange	)			";
			
					bindName = new string[]{"cdStore", "cdCode", "nmCode1", "nmCode2", "nmCode3", "cdSawonChg", "dtChange"};
					// The [SALE_H] master row holds ymdSale and cdSawon where the [BUY_H] one holds ymdBuy and id.
					bool buy = dr.Table.Columns.Contains("ymdBuy");
					bindVar = new string[]{dr["cdStore"].ToString(), codeResult, closeMonth, "판매전표", dr[buy ? "ymdBuy" : "ymdSale"].ToString(), dr[buy ? "id" : "cdSawon"].ToString(), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")};
					
					// NM_CODE3 stores the slip date and CD_SAWON_CHG the staff member whose slip
					// triggered the reopen.
					dbTools.DBExecuteSQLTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
					if(recCount != "0000")
					{
						sqlConnection.Close();
					
						// Exception 처리 : SQL 실행 오류
						throw new Exception(gubun + errMessage);
					}
				}

				sql = "";
				// All stock rows for this store after closeMonth are removed before the month
				// itself is reopened.
				sql = sql + "  DELETE  FROM  SL_STOCK_MONTH		";
				sql = sql + "   WHERE  CD_STORE  = @cdStore		";
				sql = sql + "     AND  YM_STOCK  > @ymStock			";
			
				bindName = new string[]{"cdStore", "ymStock"};
				bindVar = new string[]{dr["cdStore"].ToString(), closeMonth};
					
				dbTools.DBExecuteSQLTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
				if(recCount != "0000")
				{
					sqlConnection.Close();
					
					// Exception 처리 : SQL 실행 오류
					throw new Exception(gubun + errMessage);
				}

				sql = "";
				sql = sql + "  UPDATE  SL_STOCK_MONTH SET			";
				sql = sql + "          YN_CLOSE = 'N'				";
				sql = sql + "   WHERE  CD_STORE  = @cdStore			";
				sql = sql + "     AND  YM_STOCK  = @ymStock			";
					
				// Reuses the bindName and bindVar from the DELETE, since both statements bind the
				// same cdStore and ymStock.
				dbTools.DBExecuteSQLTrans(sql, bindName, bindVar, sqlConnection, sqlTransaction, ref recCount, ref errMessage);
				if(recCount != "0000")
				{
					sqlConnection.Close();
					
					// Exception 처리 : SQL 실행 오류
					throw new Exception(gubun + errMessage);
				}

				// Flag is appended, not replaced, so several reopens in one request accumulate in
				// alertMessage. The caller's transaction stays open: it commits the reopen with
				// the slip.
				alertMessage = alertMessage + (gubun == "[BUY_D]" ? "[ALERT_BUY_TEMP]" : "[ALERT_SALE_TEMP]");
			}
		}

		#region 화면에 평션 띄우기
		private void expression(string gubun, string pdaNo, string message)
		{
			// The timestamp is taken once, so the grid row and the log line share it. The log line
			// joins timestamp, gubun, pdaNo and message with '†'. The empty catch swallows any
			// display or file error.
			try
			{
				// 문자열 조합하기
				string dateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			
				// 현재 수행중인 작업 목록 보여주기
				if(viewGridCheckBox.Checked)
				{
					// The bound table is changed only on the UI thread.
					MethodInvoker addRow = delegate
					{
						DataRow dr = listDataTable.NewRow();
						dr["dateTime"] = dateTime;
						dr["gubun"] = gubun;
						dr["pdaNo"] = pdaNo;
						dr["message"] = message;
						// Adding the 21st row deletes row 0, the oldest entry.
						listDataTable.Rows.Add(dr);
					
						// 20건씩만 보여주기
						if(listDataTable.Rows.Count > 20)
							listDataTable.Rows[0].Delete();
					
						// Already on the UI thread here, so setListDataTable invalidates the grid
						// directly.
						setListDataTable();
					};
					// Invoke is synchronous: a worker thread waits here until the row has been
					// added.
					if(this.InvokeRequired)
						this.Invoke(addRow);
					else
						addRow();
				}
				
				// 문자열 조합하기
				string strMsg = dateTime + "†" + gubun + "†" + pdaNo + "†" + message;

				// 파일에 LOG 기록하기
				basicModul.LogSave(strMsg, @".\LOG_DATA\", noPda);
			}
			catch
			{}
		}
		#endregion

		#region 그리드뷰에 내용 보여주기 (Thread)
		private delegate void listDataTableCallback();

		/// <summary>
		/// When called off the UI thread, it re-enters itself through Invoke, then invalidates
		/// dataGridView so the grid repaints from listDataTable.
		/// </summary>
		private void setListDataTable()
		{
			try
			{
				if(this.InvokeRequired)
				{
					listDataTableCallback d = new listDataTableCallback(setListDataTable);
					Invoke(d, new object[] { });
				}
				else
				{
					dataGridView.Invalidate();
				}
			}
			catch
			{}
		}
		#endregion

		#region 전체 소켓 종료
		/// <summary>
		/// Closes only sockets that are still connected and aborts only threads that are still
		/// alive, then stops the listener if one exists; both holder tables keep their entries.
		/// </summary>
		private void endSocket()
		{
			// 연결된 Client들의 소켓들을 모두 닫는다.
			foreach(Socket EachSocket in HTSocketHolder.Values)
			{
				if(EachSocket.Connected)
					EachSocket.Close();
			}

			// 접속해 있는 스레드들을 종료한다.
			foreach(Thread EachThread in HTThreadHolder.Values)
			{
				if(EachThread.IsAlive)
					EachThread.Abort();
			}

			// 서버도 정지함.
			if(ServerTCPListner != null)
				ServerTCPListner.Stop();
		}
		#endregion
		
		#region 폼이 종료될 때
		/// <summary>
		/// Shuts down connections first, then logs the stop with fixed labels.
		/// </summary>
		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// 전체 연결 종료하기
			endSocket();

			// 현재 수행중인 작업 보여주기
			expression("서버종료", "서버", "프로그램 종료");
		}
		#endregion

		#region CLEAR 버튼 클릭시
		/// <summary>
		/// 그리드뷰 목록 삭제하기
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void clearButton_Click(object sender, System.EventArgs e)
		{
			// Deletes from the last index down, so removing a row never shifts an index not yet
			// visited.
			int iCnt=listDataTable.Rows.Count;
			for (int idx = iCnt-1; idx >= 0; idx--)
				listDataTable.Rows[idx].Delete();
		}
		#endregion
	}
}
