/*
 * Exchanges table data with a server over a TCP socket on a handheld device: it downloads query
 * results into the public dataTable and uploads that table's rows. Each public method sets a
 * timeout in seconds and calls TransData with a direction tag, a kind tag and a payload. It
 * returns "0000" on success or the exception text. TransData picks an empty table schema for
 * downloads, starts a watchdog thread, connects, sends the framed request and hands over to
 * RecieveFromServer, which runs a request and reply loop driven by dbRowLength and dbRowIndex.
 * Downloads go through setFile and fileDBCreate; uploads go through sendRow. The table, the
 * counters, timeout and sendRowString are fields shared across calls, and a SAVE needs the caller
 * to fill dataTable first.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;

using System.Threading;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using System.IO;

namespace MART_PDA_CE50
{
	#region Class

	/// <summary>
	/// 서버 소켓 온라인 송수신
	/// </summary>
	internal class OnlineDB
	{
		#region 변수 선언

        /// <summary>
        /// 소켓 변수
        /// </summary>
        System.Net.Sockets.Socket SocketClient;
        /// <summary>
        /// The address, port and endpoint are rebuilt by startConnect each time it opens a new
        /// socket, from the SOCKET_IP and SOCKET_PORT configuration entries.
        /// </summary>
        System.Net.IPAddress ServerIPAddress;
        int PORT;
        System.Net.IPEndPoint ServerIPEndPoint;

		/// <summary>
		/// 타임아웃 쓰레드
		/// </summary>
		Thread timoutThread;
	
		/// <summary>
		/// BasicModul 클래스
		/// </summary>
		BasicModul basicModul = new BasicModul();
        Common common = new Common();

		/// <summary>
		/// 행 길이
		/// </summary>
		int dbRowLength = 0;

		/// <summary>
		/// 행 인덱스
		/// </summary>
		int dbRowIndex = 0;

		/// <summary>
		/// 행 수
		/// </summary>
		int rowStringLength = 20;

		/// <summary>
		/// DAT를 셋팅할 DataTable
		/// </summary>
		public DataTable dataTable = null;
		
		/// <summary>
		/// 송신 스타트 패리티 체크
		/// </summary>
		string parityStringStart = "º";

		/// <summary>
		/// 송신 엔드 패리티 체크
		/// </summary>
		string parityStringEnd = "№";

		/// <summary>
		/// 송신한 마지막행 문자열
		/// </summary>
		string sendRowString = "";

		/// <summary>
		/// 파일 저장용 SUM 행 길이
		/// </summary>
		int sumLength = 10;

		/// <summary>
		/// 파일 저장용 SUM 행 문자열
		/// </summary>
		string sumRowString = "";

		/// <summary>
		/// 파일 저장용 SUM 행 인덱스
		/// </summary>
		int sumIndex = 0;

		/// <summary>
		/// 타임아웃
		/// </summary>
		int timeout = 0;
		#endregion

		#region 생성자
		public OnlineDB()
		{
		}
		#endregion

		#region 메소드
		/// <summary>
		/// 타임아웃 쓰레드 시작
		/// </summary>
		void startTimeout()
		{
			// A new watchdog thread is created on every TransData call, and endTimeout aborts it
			// in TransData's finally block.
			timoutThread = new Thread(new ThreadStart(socketTimeout));
			timoutThread.Start();
		}

		/// <summary>
		/// 타임 아웃
		/// </summary>
		void socketTimeout()
		{
			// The watchdog wakes once per second and counts ticks only while timeout is above
			// zero. The count is not reset by traffic, so the limit covers the whole exchange, not
			// each read. Example: with timeout = 5, the socket is closed on the sixth tick, about
			// six seconds after the start. Closing the socket makes a blocked Connect or Receive
			// on the working thread fail, which ends the transfer with an exception.
			int count = 0;

			while(true)
			{
				Thread.Sleep(1000);

				if(timeout > 0)
				{
					count++;

					if(count > timeout)
					{
						this.stopConnect();
						count = 0;
						// Zeroing timeout stops counting until a caller sets a new limit.
						timeout = 0;
					}
				}
				else
					count = 0;
			}
		}

		/// <summary>
		/// 타임아웃 종료
		/// </summary>
		void endTimeout()
		{
			// The loop in socketTimeout never exits on its own, so Abort is what ends the thread.
			this.timoutThread.Abort();
		}

		/// <summary>
		/// 서버 시간조회
		/// </summary>
		public string ServerDateTime()
		{
			// "0000" is the success value. Any exception from TransData replaces it with that
			// exception's message.
			string result_msg = "0000";

			try
			{
				timeout = 5;
                // The kind "[START]" selects no table in TransData. The server's reply is handled
                // by the "[DATETIME]" branch of RecieveFromServer, which sets the device clock
                // through basicModul.SetDateTime. The PDA number is followed by the field mark
                // "†".
                this.TransData("[DOWNLOAD]", "[START]",	"[NOPDA]" + StaticClass.pdaNo + "†");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		/// <summary>
		/// Download queries build their payload as "[KEY=value]" pairs followed by "ROWCOUNT",
		/// which asks the server for a row count first. Values are concatenated exactly as passed.
		/// </summary>
		public string MsSawon(string pdaGubun, string cdSawon)
		{
			string result_msg = "0000";

			try
			{
				timeout = 5;
                this.TransData("[DOWNLOAD]", "[MS_SAWON]", "[PDA_GUBUN=" + pdaGubun +
                    "][CD_SAWON=" + cdSawon + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		public string MsStore()
		{
			string result_msg = "0000";

			try
			{
				timeout = 5;
				this.TransData("[DOWNLOAD]", "[MS_STORE]", "ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		public string MsGoods(string cdGoods, string cdTrdpl)
		{
			string result_msg = "0000";

			try
			{
                // An empty goods code returns a message at once, without opening a connection or
                // replacing dataTable.
                if (cdGoods == "")
                {
                    result_msg = "상품코드가 없습니다.";
                }
                else
                {
                    timeout = 3;
                    this.TransData("[DOWNLOAD]", "[MS_GOODS]",
                        "[PDA_GUBUN=" + StaticClass.pdaGubun.ToString() +
                        "][CD_GOODS=" + cdGoods + "][CD_TRDPL=" + cdTrdpl + "]ROWCOUNT");
                }
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		public string MsTrd(string cdTrdpl, string dsTrdpl)
		{
			string result_msg = "0000";

			try
			{
				// Timeouts differ per query, from 3 to 20 seconds for searches and 30 for saves
				// and deletes, and each one bounds the whole transfer.
				timeout = 10;
                this.TransData("[DOWNLOAD]", "[MS_TRD]",
                        "[CD_TRDPL=" + cdTrdpl + "][DS_TRDPL=" + dsTrdpl + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

        public string MsCode(string cdKind)
        {
            string result_msg = "0000";

            try
            {
                timeout = 10;
                this.TransData("[DOWNLOAD]", "[MS_CODE]",
                        "[CD_KIND=" + cdKind + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

		public string SpcH(string dsSpc, string noSpc)
		{
			string result_msg = "0000";

			try
			{
				timeout = 6;
				this.TransData("[DOWNLOAD]", "[MS_SPC_H]", "[DS_SPC=" + dsSpc +
					"][NO_SPC=" + noSpc + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;

		}

		public string SpcD(string cdGoods, string cdClass, string cdTrdpl)
		{
			string result_msg = "0000";

			try
			{
				timeout = 10;
				this.TransData("[DOWNLOAD]", "[MS_SPC_D]",
					"[CD_GOODS=" + cdGoods + "][CD_CLASS=" + cdClass + "][CD_TRDPL=" + cdTrdpl + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;

		}

		public string MsGoodsPosition()
		{
			string result_msg = "0000";

			try
			{
				timeout = 8;
				this.TransData("[DOWNLOAD]", "[MS_GOODSPOSITION]", "ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		public string MsGoodsClass()
		{
			string result_msg = "0000";

			try
			{
				timeout = 8;
				this.TransData("[DOWNLOAD]", "[MS_GOODSCLASS]", "ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

		public string SlSilsa(string cdGoods, string cdWareHouse)
		{
			string result_msg = "0000";

			try
			{
				timeout = 5;
				this.TransData("[DOWNLOAD]", "[SILSA_GOODS]",
					"[CD_GOODS=" + cdGoods + "][CD_WAREHOUSE=" + cdWareHouse + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

        public string QuickReport()
        {
            string result_msg = "0000";

            try
            {
                timeout = 10;
                this.TransData("[DOWNLOAD]", "[QUICK_REPORT]", "ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

		public string SlOrderH(string ymdOrder, string noOrder)
		{
			string result_msg = "0000";

			try
			{
				timeout = 10;
				this.TransData("[DOWNLOAD]", "[SL_ORDER_H]",
					"[YMD_ORDER=" + ymdOrder + "][NO_ORDER=" + noOrder + "]ROWCOUNT");
			}
			catch(Exception e)
			{
				result_msg = e.Message;
			}

			return result_msg;
		}

        public string SlOrderD(string ymdOrder, string noOrder, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                timeout = 20;
                this.TransData("[DOWNLOAD]", "[SL_ORDER_D]",
                    "[YMD_ORDER=" + ymdOrder + "][NO_ORDER=" + noOrder + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string CheckSilsaClose(string ymdBuy, string noBuy)
        {
            string result_msg = "0000";

            try
            {
                timeout = 3;
                this.TransData("[DOWNLOAD]", "[CHECK_SILSA_CLOSE]",
                    "[YMD_BUY=" + ymdBuy + "][NO_BUY=" + noBuy + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string SearchSpc(string ymdBuy, string cdGoods, string cdTrdpl, string cdClass)
        {
            string result_msg = "0000";

            try
            {
                timeout = 3;
                this.TransData("[DOWNLOAD]", "[SEARCH_SPC]",
                    "[YMD_BUY=" + ymdBuy + "][CD_GOODS=" + cdGoods + "][CD_TRDPL=" + cdTrdpl + "][CD_CLASS=" + cdClass + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string SlOrderBuyD(string ymdOrder, string noOrder, string ymdBuy, string cdTrdpl, string dsPrice)
        {
            string result_msg = "0000";

            try
            {
                timeout = 5;
                this.TransData("[DOWNLOAD]", "[SL_ORDER_BUY_D]",
                    "[YMD_ORDER=" + ymdOrder + "][NO_ORDER=" + noOrder + "][YMD_BUY=" + ymdBuy + "][CD_TRDPL=" + cdTrdpl + "][DS_PRICE=" + dsPrice + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string MsGoodsStandard(string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                timeout = 5;
                this.TransData("[DOWNLOAD]", "[MS_GOODS_STANDARD]",
                    "[CD_GOODS=" + cdGoods + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string CheckDupplicationBuy(string ymdBuy, string cdTrdpl, string amtBuy)
        {
            string result_msg = "0000";

            try
            {
                timeout = 5;
                this.TransData("[DOWNLOAD]", "[CHECK_DUPPLICATION_BUY]",
                    "[YMD_BUY=" + ymdBuy + "][CD_TRDPL=" + cdTrdpl + "][AMT_BUY=" + amtBuy + "]ROWCOUNT");
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        /// <summary>
        /// prGubun selects one of three actions: SEARCH downloads, SAVE uploads the rows already in
        /// dataTable, and DELETE sends a download request tagged "[DELETE]". Any other value
        /// returns "0000" without contacting the server. For SAVE, a null dataTable throws inside
        /// the try block, and its message is returned.
        /// </summary>
        public string NewSlOrderRequest(string prGubun, string dsOrder, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                if (prGubun == "SEARCH")
                {
                    timeout = 3;
                    this.TransData("[DOWNLOAD]", "[SL_ORDER_REQUEST]",
                        "[DS_ORDER=" + dsOrder + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    // dbRowLength must hold the row total before TransData runs, because the
                    // upload loop compares the server's requested index against it. With zero
                    // rows, the first reply ends the upload at once.
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[ORDER]", "ROWCOUNT=" + dbRowLength.ToString());
                }
                else if (prGubun == "DELETE")
                {
                    timeout = 30;
                    // Because this goes out as a download, TransData also replaces dataTable with
                    // an empty table of this kind. The receive loop ends as soon as a reply
                    // contains "[DELETE]".
                    this.TransData("[DOWNLOAD]", "[SL_ORDER_REQUEST]",
                        "[DELETE][DS_ORDER=" + dsOrder + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewSlBuyH(string prGubun, string ymdBuy, string noBuy, string cdTrdpl)
        {
            string result_msg = "0000";

            try
            {
                if (prGubun == "SEARCH")
                {
                    timeout = 5;
                    this.TransData("[DOWNLOAD]", "[SL_BUY_H]",
                        "[YMD_BUY=" + ymdBuy + "][NO_BUY=" + noBuy + "][CD_TRDPL=" + cdTrdpl + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    // Same upload pattern as the order save: the caller's dataTable rows are
                    // counted, then sent in chunks at the indices the server asks for.
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[BUY_H]", "ROWCOUNT=" + dbRowLength.ToString());
                }
                else if (prGubun == "DELETE")
                {
                    timeout = 30;
                    // This delete request carries only the purchase date and number, not the
                    // trading partner code.
                    this.TransData("[DOWNLOAD]", "[SL_BUY_H]",
                        "[DELETE][YMD_BUY=" + ymdBuy + "][NO_BUY=" + noBuy + "]ROWCOUNT");
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        /// <summary>
        /// Only SEARCH and SAVE are handled here, and any other prGubun returns "0000" with no
        /// exchange.
        /// </summary>
        public string NewSlBuyD(string prGubun, string ymdBuy, string noBuy)
        {
            string result_msg = "0000";

            try
            {
                if (prGubun == "SEARCH")
                {
                    timeout = 5;
                    this.TransData("[DOWNLOAD]", "[SL_BUY_D]",
                    "[YMD_BUY=" + ymdBuy + "][NO_BUY=" + noBuy + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[BUY_D]", "ROWCOUNT=" + dbRowLength.ToString());
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewUnitamt(string prGubun, string dsOrder, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                // Only SAVE triggers an exchange, and the upload content comes entirely from
                // dataTable.
                if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[UNITAMT]", "ROWCOUNT=" + dbRowLength.ToString());
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewInputGoods(string prGubun, string dsOrder, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                // Only SAVE triggers an exchange, uploading dataTable's rows under the
                // "[INPUTGOODS]" kind.
                if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[INPUTGOODS]", "ROWCOUNT=" + dbRowLength.ToString());
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewBoxGoods(string prGubun, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                // Only SAVE triggers an exchange, uploading dataTable's rows under the
                // "[BOXGOODS]" kind.
                if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[BOXGOODS]", "ROWCOUNT=" + dbRowLength.ToString());
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewSilsaTemp(string prGubun, string cdGoods, string cdWareHouse, string noPos)
        {
            string result_msg = "0000";

            try
            {
                // SEARCH downloads into a fresh temp-stock table, and SAVE uploads dataTable under
                // the "[SILSA]" kind, whose tag an "[ERROR]" reply rewrites into a readable label.
                if (prGubun == "SEARCH")
                {
                    timeout = 3;
                    this.TransData("[DOWNLOAD]", "[SL_SILSA_TEMP]",
                        "[CD_GOODS=" + cdGoods + "][CD_WAREHOUSE=" + cdWareHouse + "][NO_POS=" + noPos + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[SILSA]", "ROWCOUNT=" + dbRowLength.ToString());
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewSpcTemp(string prGubun, string dsSpc, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                // Same three-way dispatch as the order request. DELETE reuses the download kind
                // with a "[DELETE]" prefix, so dataTable is reset to the empty schema for that
                // kind.
                if (prGubun == "SEARCH")
                {
                    timeout = 3;
                    this.TransData("[DOWNLOAD]", "[SL_SPC_TEMP]",
                        "[DS_SPC=" + dsSpc + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[SPC]", "ROWCOUNT=" + dbRowLength.ToString());
                }
                else if (prGubun == "DELETE")
                {
                    timeout = 30;
                    this.TransData("[DOWNLOAD]", "[SL_SPC_TEMP]",
                        "[DELETE][DS_SPC=" + dsSpc + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        public string NewBarcodeTemp(string prGubun, string dsPrint, string cdTemplate,
            string cdSawon, string ymdInsert, string cdGoods)
        {
            string result_msg = "0000";

            try
            {
                // The search and delete requests carry the same five keys. Only the "[DELETE]"
                // prefix tells the server which action to take.
                if (prGubun == "SEARCH")
                {
                    timeout = 3;
                    this.TransData("[DOWNLOAD]", "[SL_PRINT_TEMP]",
                        "[DS_PRINT=" + dsPrint + "][CD_TEMPLATE=" + cdTemplate + "][CD_SAWON=" + cdSawon +
                        "][YMD_INSERT=" + ymdInsert + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
                else if (prGubun == "SAVE")
                {
                    timeout = 30;
                    dbRowLength = dataTable.Rows.Count;
                    this.TransData("[UPLOAD]", "[BARCODE]", "ROWCOUNT=" + dbRowLength.ToString());
                }
                else if (prGubun == "DELETE")
                {
                    timeout = 30;
                    this.TransData("[DOWNLOAD]", "[SL_PRINT_TEMP]",
                        "[DELETE][DS_PRINT=" + dsPrint + "][CD_TEMPLATE=" + cdTemplate + "][CD_SAWON=" + cdSawon +
                        "][YMD_INSERT=" + ymdInsert + "][CD_GOODS=" + cdGoods + "]ROWCOUNT");
                }
            }
            catch (Exception e)
            {
                result_msg = e.Message;
            }

            return result_msg;
        }

        /////////////////////////////////////////////////////////////////////
        private string startConnect()
        {
            // Returns "" when a socket is already connected or a new connection succeeds, and a
            // non-empty message when Connect fails. A closed socket reports Connected as false, so
            // it is replaced by a new one here.
            string result_msg = "";

            if (SocketClient != null)
            {
                if (SocketClient.Connected)
                {
                    return result_msg;
                }
            }

            SocketClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Remote End 세팅
            string ipAddress = basicModul.ConfigureXmlRead("SOCKET_IP");

            // UrlType decides whether the configured value is a literal address or a host name.
            // For a host name, the first resolved address is used.
            if (basicModul.UrlType(ipAddress) == "IP")
                ServerIPAddress = IPAddress.Parse(ipAddress);
            else
                ServerIPAddress = System.Net.Dns.Resolve(ipAddress).AddressList[0];

            // A non-numeric port makes int.Parse throw here, outside the try block. The exception
            // reaches TransData's catch instead of producing a message.
            PORT = int.Parse(basicModul.ConfigureXmlRead("SOCKET_PORT"));

            ServerIPEndPoint = new IPEndPoint(ServerIPAddress, PORT);

            // 서버 접속
            try
            {
                SocketClient.Connect(ServerIPEndPoint);
            }
            catch (Exception e)
            {
                string message = e.Message;

                // The message depends on StaticClass.network ("0", "1" or "2"). TransData only
                // checks that it is non-empty and throws its own text, so this wording does not
                // reach the caller.
                if (StaticClass.network == "0")
                    result_msg = "통신연결 실패!\n\n크래들(네트워크)이 잘 꽂혀있는지 확인하세요";
                else if (StaticClass.network == "1")
                    result_msg = "통신연결 실패!\n\n크래들 또는 무선구역으로 이동해 주세요.";
                else if (StaticClass.network == "2")
                    result_msg = "통신연결 실패!\n\n무선구역으로 이동해 주세요.";
            }

            return result_msg;
        }

        /// <summary>
        /// Runs on both the calling thread and the watchdog thread. SocketClient stays non-null
        /// after Close, and startConnect replaces it because Connected is then false.
        /// </summary>
        private void stopConnect()
        {
            if (SocketClient != null)
                SocketClient.Close();
        }

        /// <summary>
        /// 데이터 전송
        /// </summary>
        /// <param name="transGubun"></param>
        /// <param name="gubun"></param>
        /// <param name="sendString"></param>
        private void TransData(string transGubun, string gubun, string sendString)
        {
            // For downloads, dataTable is replaced by an empty table whose columns match the kind,
            // so rows from the previous call are dropped. Kinds not listed, such as "[START]",
            // leave dataTable as it was. Uploads never reach this branch, so their table is kept
            // to be sent.
            if(transGubun == "[DOWNLOAD]")
            {
                if(gubun == "[MS_SAWON]")
                    dataTable = new DataTableClass().MsSawonTable();
                else if(gubun == "[MS_STORE]")
                    dataTable = new DataTableClass().MsStoreTable();
                else if(gubun == "[MS_GOODS]")
                    dataTable = new DataTableClass().MsGoodsTable();
                else if(gubun == "[MS_TRD]")
                    dataTable = new DataTableClass().MsTrdTable();
                else if(gubun == "[MS_CODE]")
                    dataTable = new DataTableClass().MsCodeTable();
                else if (gubun == "[MS_SPC_H]")
                    dataTable = new DataTableClass().MsSpcHTable();
                else if (gubun == "[MS_SPC_D]")
                    dataTable = new DataTableClass().MsSpcDTable();
                else if (gubun == "[SL_ORDER_REQUEST]")
                    dataTable = new DataTableClass().NewOrderRequestTable();
                else if (gubun == "[SL_BUY_H]")
                    dataTable = new DataTableClass().NewBuyHTable();
                else if (gubun == "[SL_BUY_D]")
                    dataTable = new DataTableClass().NewBuyDTable();
                else if (gubun == "[CHECK_SILSA_CLOSE]")
                    dataTable = new DataTableClass().CheckSilsaCloseTable();
                else if (gubun == "[SEARCH_SPC]")
                    dataTable = new DataTableClass().SearchSpcTable();
                else if (gubun == "[MS_GOODSPOSITION]")
                    dataTable = new DataTableClass().MsGoodsPositionTable();
                else if (gubun == "[MS_GOODSCLASS]")
                    dataTable = new DataTableClass().MsGoodsClassTable();
                else if (gubun == "[SILSA_GOODS]")
                    dataTable = new DataTableClass().SlSilsaTable();
                else if (gubun == "[SL_SILSA_TEMP]")
                    dataTable = new DataTableClass().NewSilsaTempTable();
                else if (gubun == "[QUICK_REPORT]")
                    dataTable = new DataTableClass().QuickReportTable();
                else if (gubun == "[SL_SPC_TEMP]")
                    dataTable = new DataTableClass().NewSpcTempTable();
                else if (gubun == "[SL_PRINT_TEMP]")
                    dataTable = new DataTableClass().NewBarcodeTempTable();
                else if (gubun == "[SL_ORDER_H]")
                    dataTable = new DataTableClass().SlOrderHTable();
                else if (gubun == "[SL_ORDER_D]")
                    dataTable = new DataTableClass().SlOrderDTable();
                else if (gubun == "[SL_ORDER_BUY_D]")
                    dataTable = new DataTableClass().SlOrderBuyDTable();
                else if (gubun == "[MS_GOODS_STANDARD]")
                    dataTable = new DataTableClass().MsGoodsStandardTable();
                else if (gubun == "[CHECK_DUPPLICATION_BUY]")
                    dataTable = new DataTableClass().CheckDupplicationBuyTable();
            }

            try
            {
                // The watchdog starts before connecting, so a hanging connect is also bounded by
                // the timeout.
                this.startTimeout();

                string conn_msg = this.startConnect();

                if (conn_msg != "")
                {
                    // Clearing timeout stops the watchdog from counting before the exception is
                    // raised.
                    timeout = 0;
                    throw new Exception("네트워크 연결 실패!\n\n무선구역으로 이동");
                }
                
                // Example: "[DOWNLOAD]" + "[MS_STORE]" + "ROWCOUNT" gives
                // "[DOWNLOAD][MS_STORE]ROWCOUNT". sendData then wraps it in the start and end
                // marks with "[ONLINE]".
                sendString = transGubun + gubun + sendString;
                sendData(sendString);

                // If the watchdog has already closed the socket, the receive loop is skipped and
                // the method finishes without an error.
                if(SocketClient.Connected)
                    RecieveFromServer(transGubun, gubun);

                // 소켓 종료
                this.stopConnect();
            }
            catch(Exception e)
            {
                string message = e.Message;

                // Only the message is carried on. The public methods turn it into their return
                // value.
                throw new Exception(message);
            }
            finally
            {
                // The watchdog is always stopped, whether the transfer succeeded or threw.
                timeout = 0;
                this.endTimeout();
            }
        }

        /// <summary>
        /// 서버(Host)에서 데이터 수신
        /// </summary>
        private void RecieveFromServer(string transGubun, string gubun)
        {
            // Loops on blocking reads until a branch returns or an exception leaves. One UTF-16
            // little-endian decoder is kept for the whole loop, so a character whose two bytes
            // arrive in separate reads is still joined correctly.
            string ReceiveData = null;
            string pendingData = "";
            System.Text.Decoder receiveDecoder = System.Text.Encoding.Unicode.GetDecoder();

            while (true)
            {

                try
                {
                    // 8192 bytes hold up to 4096 UTF-16 characters per read.
                    byte[] ReceiveBytes = new byte[8192];
                    int DataSize = SocketClient.Receive(ReceiveBytes);

                    if (DataSize > 0)
                    {
                        char[] receiveChars = new char[receiveDecoder.GetCharCount(ReceiveBytes, 0, DataSize)];
                        receiveDecoder.GetChars(ReceiveBytes, 0, DataSize, receiveChars, 0);
                        // NUL characters are removed, and any unfinished frame kept from the
                        // previous read is put in front of the new text.
                        ReceiveData = pendingData + new string(receiveChars).Replace("\0", "");
                        pendingData = "";
                        
                        // 에러(파이프라인 ERROR)
                        if(ReceiveData.IndexOf("[ERROR]") > -1)
                        {
                            // Some upload kind tags are swapped for readable labels in the
                            // server's error text. The throw is caught below, which closes the
                            // socket and adds a further prefix.
                            string message = "서버오류!!\n\n" + ReceiveData.Replace("[ERROR]", "").Replace("[ORDER]", "[발주요청]").Replace("[UNITAMT]", "[단가변경]").Replace("[SILSA]", "[재고실사]").Replace("[BUY_H]", "[매입헤더]").Replace("[BUY_D]", "[매입상세]");
                            throw new Exception(message);
                        }

                        /////////////////////////////////////////////////////
                        if(transGubun == "[DOWNLOAD]")
                        {
                            // A download reply that does not begin with the start mark is
                            // discarded, and the loop reads again.
                            if(basicModul.ToSubstring(ReceiveData, 0, 1) != parityStringStart)
                                continue;

                            // A missing end mark means the frame is still arriving. The piece is
                            // kept and the next read is appended to it.
                            if(basicModul.ToSubstring(ReceiveData, ReceiveData.Length - 1, 1) != parityStringEnd)
                            {
                                pendingData = ReceiveData;
                                continue;
                            }

                            // Both marks are removed wherever they appear, not only at the ends.
                            ReceiveData = ReceiveData.Replace(parityStringStart, "").Replace(parityStringEnd, "");

                            // A clock reply ends the exchange at once: the rest of the text is
                            // handed to SetDateTime, and no table rows are read.
                            if(ReceiveData.IndexOf("[DATETIME]") > -1)
                            {
                                gubun = "[DATETIME]";
                                ReceiveData = ReceiveData.Replace(gubun, "");
                                string dateTime = ReceiveData;

                                basicModul.SetDateTime(dateTime);
                                
                                return;
                            }

                            // Removing the kind tag leaves only the count header or the row data.
                            ReceiveData = ReceiveData.Replace(gubun, "");
                            
                            if (ReceiveData.IndexOf("[DELETE]") > -1)
                                return;

                            // The first reply carries "ROWCOUNT=n" before the first field mark.
                            // setFile stores n, and index 0 is requested next. Example:
                            // "ROWCOUNT=45†..." sets dbRowLength to 45 and sends
                            // "[DOWNLOAD][MS_STORE]0".
                            if(ReceiveData.IndexOf("ROWCOUNT") > -1)
                            {
                                setFile(gubun, ReceiveData);
                                this.sendData(transGubun + gubun + "0");
                            }
                            else
                            {
                                // Each later reply is one chunk of rows. With a count of zero,
                                // nothing is parsed, and the index check below ends the loop
                                // because both values are 0.
                                if(dbRowLength > 0)
                                    this.fileDBCreate(transGubun, gubun, ReceiveData);

                                // fileDBCreate moves dbRowIndex forward by 20 and clamps it to
                                // dbRowLength, so reaching equality means every chunk has arrived.
                                if(dbRowIndex == dbRowLength)
                                    return;
                            }
                        }
                        /////////////////////////////////////////////////////
                        else if(transGubun == "[UPLOAD]")
                        {
                            // Upload replies are not required to begin with the start mark; the
                            // marks are simply removed.
                            ReceiveData = ReceiveData.Replace(parityStringStart, "").Replace(parityStringEnd, "");

                            if(ReceiveData.Trim().IndexOf("[RESEND]") > -1)
                            {
                                // sendRowString holds the last unframed message, so a "[RESEND]"
                                // reply repeats exactly the previous chunk or request.
                                this.sendData(sendRowString);
                                continue;
                            }

                            if(ReceiveData.IndexOf("[TEMPERROR]") > -1)
                            {
                                int first = ReceiveData.IndexOf("[TEMPERROR]");
                                // The error text is taken from the "[TEMPERROR]" tag onward, with
                                // the tags removed, and it ends the upload.
                                string message = basicModul.ToSubstring(ReceiveData, first).Replace("[TEMPERROR]", "").Replace("[DATA_SKIP]", "").Replace("[DATA_DEL]", "");

                                throw new Exception(message);
                            }

                            ReceiveData = ReceiveData.Replace(gubun, "");
                            // Any other reply is the index of the next row the server wants, and
                            // it overrides the local counter set by sendRow.
                            dbRowIndex = basicModul.ToInt(ReceiveData.Trim().Replace(gubun, ""));

                            // The counters are zeroed on completion so the next call starts clean.
                            // Example with 45 rows: the server asks for 0, 20 and 40, and a reply
                            // of 45 or more ends the upload.
                            if(dbRowLength == 0 || dbRowIndex >= dbRowLength) // 처음 or 완료
                            {
                                dbRowLength = 0;
                                dbRowIndex = 0;
                                Cursor.Current = Cursors.Default;
                                return;
                            }

                            this.sendRow(transGubun, gubun);

                            // The wait cursor appears once the requested index nears the end. With
                            // 45 rows, this happens when the index is 24 or more.
                            if(dbRowIndex >= dbRowLength - 1 - rowStringLength)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                Application.DoEvents();
                            }
                        }						
                    }
                }
                catch(Exception e)
                {
                    // Any failure in the loop closes the socket, and the message is thrown with a
                    // prefix. TransData then rethrows the same text.
                    if(SocketClient.Connected)
                        SocketClient.Close();

                    string message = e.Message;

                    throw new Exception("통신실패!\n" + e.Message.ToString());
                }
            }
        }

        /// <summary>
        /// DataTable 행을 서버로 전송
        /// </summary>
        /// <param name="transGubun"></param>
        /// <param name="gubun"></param>
        private void sendRow(string transGubun, string gubun)
        {
            // Builds one message from up to 20 rows starting at dbRowIndex. Fields are joined with
            // "†", and each row ends with "‡". dbRowIndex is incremented 20 times even past the
            // last row. Example: 45 rows and index 40 send rows 40 to 44 and leave the index at
            // 60.
            string sendDataString = "";

            for (int i = 0; i < rowStringLength; i++)
            {
                if (dbRowIndex < dataTable.Rows.Count)
                {
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        sendDataString += dataTable.Rows[dbRowIndex][j].ToString();

                        if (j < dataTable.Columns.Count - 1)
                            sendDataString += "†";
                    }

                    // Each appended row gets a trailing row mark, and the last one is cut off
                    // before sending.
                    if (i < rowStringLength && dbRowIndex < dataTable.Rows.Count)
                        sendDataString += "‡";
                }
                dbRowIndex++;
            }

            // Removing the final character drops the last row mark, so the message ends with the
            // last field of the last row.
            this.sendData(transGubun + gubun + sendDataString.Remove(sendDataString.Length - 1, 1));
            sendDataString = "";
        }

        private void setFile(string gubun, string ReceiveData)
        {
            // Only the first field-mark-separated part is used, and its "ROWCOUNT=" prefix is
            // removed before ToInt parses the number.
            string[] sKindData = ReceiveData.Trim().Split('†');
            dbRowLength = basicModul.ToInt(sKindData[0].Replace("ROWCOUNT=", ""));

            // The index and the chunk buffer are reset so a new download starts from row 0.
            dbRowIndex = 0;

            sumRowString = "";
        }   

        /// <summary>
        /// Each received chunk is appended to sumRowString. The buffer is parsed into dataTable
        /// after 10 chunks or when the chunk is the last one. Fields are assigned by column
        /// position, so a row with fewer fields than the table has columns throws, and the error
        /// ends the download.
        /// </summary>
        private void fileDBCreate(string transGubun, string gubun, string rowString)
        {
            try
            {
                // Decided from the index before it moves forward. Example with 45 rows: chunks at
                // 0 and 20 are not last, because 24 is the threshold, and the chunk at 40 is, so
                // it flushes.
                bool rowLast = dbRowIndex >= dbRowLength - 1 - rowStringLength ? true : false;

                //ROW셋팅 시작
                if(sumIndex < sumLength)
                {
                    sumRowString += rowString;
                    sumIndex++;
                }

                if(sumIndex == sumLength || rowLast)
                {
                    // The last two characters are dropped. Line feeds are then removed and
                    // carriage returns become row marks, so CR-terminated rows and "‡"-separated
                    // rows split the same way.
                    sumRowString = sumRowString.Remove(sumRowString.Length - 2, 2);
                    sumRowString = sumRowString.Replace("\n", "");
                    sumRowString = sumRowString.Replace("\r", "‡");

                    string[] rows = sumRowString.Split('‡');

                    for(int i = 0; i < rows.Length; i++)
                    {
                        string[] fields = rows[i].Split('†');

                        DataRow dr = dataTable.NewRow();
			
                        for(int j = 0; j < dataTable.Columns.Count; j++)
                            dr[j] = fields[j];
					
                        dataTable.Rows.Add(dr);
                    }

                    // The counters are reset only after a flush, so unflushed chunks carry over in
                    // sumRowString.
                    sumIndex = 0;
                    sumRowString = "";
                }
                //ROW셋팅 끝

                dbRowIndex = dbRowIndex + rowStringLength;

                // Clamping keeps the index equal to the total after the final chunk, which is the
                // condition the receive loop uses to stop. Example: 40 + 20 = 60 becomes 45.
                if(dbRowIndex >= dbRowLength)
                    dbRowIndex = dbRowLength;

                // When rows remain, the next start index is requested, for example
                // "[DOWNLOAD][MS_STORE]20". Otherwise nothing is sent, and the receive loop
                // returns.
                if(dbRowIndex >= dbRowLength)
                    dbRowIndex = dbRowLength;
                else
                    this.sendData(transGubun + gubun + dbRowIndex.ToString());
            }
            catch(Exception e)
            {
                string message = e.Message;
                throw new Exception(message);
            }
        }		
		
        /// <summary>
        /// 서버로 데이터 전송
        /// </summary>
        /// <param name="sendString"></param>
        private void sendData(string sendString)
        {
            // The unframed message is stored before framing so a "[RESEND]" reply can send it
            // again unchanged.
            sendRowString = sendString;
            sendString = parityStringStart + "[ONLINE]" + sendString + parityStringEnd;

            // When the socket is not connected, nothing is sent and no error is raised. The caller
            // finds out through the Connected check or a failing receive.
            if (SocketClient.Connected)
            {
                Byte[] sendBytes;

                // The framed text is trimmed and sent as UTF-16 little-endian bytes in a single
                // Send call, matching the decoder used on receive.
                string data = string.Format("{0}", sendString.Trim());

                sendBytes = Encoding.Unicode.GetBytes(data);

                SocketClient.Send(sendBytes, 0, sendBytes.Length, SocketFlags.None);
            }
        }
        #endregion
    }

	#endregion
}
