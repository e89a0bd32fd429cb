/*
 * Builds the data sets that a PDA downloads for the current store and pushes them over the
 * accepted TCP socket. Each loader method runs one parameterized SQL query with the store code
 * taken from the cdStore field, stores the result in the shared dataTable field, and sends only a
 * header message, gubun + "ROWCOUNT=" + n, which it also logs through expression. The rows go out
 * later through sendRow, which pages through that same dataTable from the dbRowIndex field,
 * rowStringLength rows per message. sendRow therefore must follow the loader whose rows it should
 * send, because a later loader replaces the table. Every message passes through sendData, which
 * frames it, adds any pending tempError text, encodes it as UTF-16 and writes it to the socket.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Xml.Serialization;
namespace MART_PDA_SERVER
{
	/// <summary>
	/// MainForm에 대한 요약 설명입니다.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region MSCODE
		/// <summary>
		/// Loads code-table rows for the store, optionally narrowed to one code kind, and announces
		/// the row count. An empty cdKind returns every kind the three query branches allow.
		/// </summary>
		private void msCodeDB(string gubun, string cdKind)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// Three UNION ALL branches, each with 34 columns in the same order. Kind '05'
				// comes from store '0000' when character 257 of this store's MS_STORE.CONF is '1',
				// otherwise from the store itself, and is always labelled with @cdStore. Kinds 01,
				// 02, 09, 11 and 58 always come from the store itself. Active print templates
				// appear as pseudo kind 'PN', with DS_PRINT as the code, the template code and
				// name in NM_CODE1/2, blank text elsewhere and status '0'. Example: cdKind '02'
				// can match only the second branch.
				dataSQL	=
					"  SELECT  @cdStore AS CD_STORE            " + "\n" +
					"         ,CD_KIND             " + "\n" +
					"         ,CD_CODE             " + "\n" +
					"         ,NM_CODE1            " + "\n" +
					"         ,NM_CODE2            " + "\n" +
					"         ,NM_CODE3            " + "\n" +
					"         ,NM_CODE4            " + "\n" +
					"         ,NM_CODE5            " + "\n" +
					"         ,NM_CODE6            " + "\n" +
					"         ,NM_CODE7            " + "\n" +
					"         ,NM_CODE8            " + "\n" +
					"         ,NM_CODE9            " + "\n" +
					"         ,NM_CODE10            " + "\n" +
					"         ,NM_CODE11            " + "\n" +
					"         ,NM_CODE12            " + "\n" +
					"         ,NM_CODE13            " + "\n" +
					"         ,NM_CODE14            " + "\n" +
					"         ,NM_CODE15            " + "\n" +
					"         ,NM_CODE16            " + "\n" +
					"         ,NM_CODE17            " + "\n" +
					"         ,NM_CODE18            " + "\n" +
					"         ,NM_CODE19            " + "\n" +
					"         ,NM_CODE20            " + "\n" +
					"         ,NM_CODE21            " + "\n" +
					"         ,NM_CODE22            " + "\n" +
					"         ,NM_CODE23            " + "\n" +
					"         ,NM_CODE24            " + "\n" +
					"         ,NM_CODE25            " + "\n" +
					"         ,NM_CODE26            " + "\n" +
					"         ,NM_CODE27            " + "\n" +
					"         ,NM_CODE28            " + "\n" +
					"         ,NM_CODE29            " + "\n" +
					"         ,NM_CODE30            " + "\n" +
					"         ,DS_STATUS       " + "\n" +
					"  FROM  MS_CODE        " + "\n" +
					"  WHERE  CD_STORE   IN  (SELECT  CASE WHEN SUBSTRING(T1.CONF,257,1) = '1' THEN" + "\n" +
					"                                        '0000'" + "\n" +
					"                                      ELSE" + "\n" +
					"                                        @cdStore" + "\n" +
					"                                        END" + "\n" +
					"                                FROM  MS_STORE T1" + "\n" +
					"                               WHERE  T1.CD_STORE   = @cdStore  )      " + "\n" + 
					"      AND (CD_KIND  = @cdKind OR @cdKind = '')       " + "\n" +
					"      AND  CD_KIND IN ('05')  " + "\n" +
					"  UNION ALL    " + "\n" +
					"  SELECT  CD_STORE            " + "\n" +
					"         ,CD_KIND             " + "\n" +
					"         ,CD_CODE             " + "\n" +
					"         ,NM_CODE1            " + "\n" +
					"         ,NM_CODE2            " + "\n" +
					"         ,NM_CODE3            " + "\n" +
					"         ,NM_CODE4            " + "\n" +
					"         ,NM_CODE5            " + "\n" +
					"         ,NM_CODE6            " + "\n" +
					"         ,NM_CODE7            " + "\n" +
					"         ,NM_CODE8            " + "\n" +
					"         ,NM_CODE9            " + "\n" +
					"         ,NM_CODE10            " + "\n" +
					"         ,NM_CODE11            " + "\n" +
					"         ,NM_CODE12            " + "\n" +
					"         ,NM_CODE13            " + "\n" +
					"         ,NM_CODE14            " + "\n" +
					"         ,NM_CODE15            " + "\n" +
					"         ,NM_CODE16            " + "\n" +
					"         ,NM_CODE17            " + "\n" +
					"         ,NM_CODE18            " + "\n" +
					"         ,NM_CODE19            " + "\n" +
					"         ,NM_CODE20            " + "\n" +
					"         ,NM_CODE21            " + "\n" +
					"         ,NM_CODE22            " + "\n" +
					"         ,NM_CODE23            " + "\n" +
					"         ,NM_CODE24            " + "\n" +
					"         ,NM_CODE25            " + "\n" +
					"         ,NM_CODE26            " + "\n" +
					"         ,NM_CODE27            " + "\n" +
					"         ,NM_CODE28            " + "\n" +
					"         ,NM_CODE29            " + "\n" +
					"         ,NM_CODE30            " + "\n" +
					"         ,DS_STATUS       " + "\n" +
					"  FROM  MS_CODE        " + "\n" +
					"  WHERE  CD_STORE = @cdStore       " + "\n" +
					"      AND (CD_KIND  = @cdKind OR @cdKind = '')       " + "\n" +
					"      AND  CD_KIND IN ('01','02','09','11','58')  " + "\n" +
					"  UNION ALL    " + "\n" +
					"  SELECT  T1.CD_STORE           " + "\n" +
					"         ,'PN' AS CD_KIND           " + "\n" +
					"         ,CONVERT(VARCHAR,T1.DS_PRINT) AS CD_CODE           " + "\n" +
					"         ,CONVERT(VARCHAR,T1.CD_TEMPLATE) AS NM_CODE1           " + "\n" +
					"         ,T1.NM_TEMPLATE AS NM_CODE2           " + "\n" +
					"         ,'' AS NM_CODE3            " + "\n" +
					"         ,'' AS NM_CODE4            " + "\n" +
					"         ,'' AS NM_CODE5            " + "\n" +
					"         ,'' AS NM_CODE6            " + "\n" +
					"         ,'' AS NM_CODE7            " + "\n" +
					"         ,'' AS NM_CODE8            " + "\n" +
					"         ,'' AS NM_CODE9            " + "\n" +
					"         ,'' AS NM_CODE10            " + "\n" +
					"         ,'' AS NM_CODE11            " + "\n" +
					"         ,'' AS NM_CODE12            " + "\n" +
					"         ,'' AS NM_CODE13            " + "\n" +
					"         ,'' AS NM_CODE14            " + "\n" +
					"         ,'' AS NM_CODE15            " + "\n" +
					"         ,'' AS NM_CODE16            " + "\n" +
					"         ,'' AS NM_CODE17            " + "\n" +
					"         ,'' AS NM_CODE18            " + "\n" +
					"         ,'' AS NM_CODE19            " + "\n" +
					"         ,'' AS NM_CODE20            " + "\n" +
					"         ,'' AS NM_CODE21            " + "\n" +
					"         ,'' AS NM_CODE22            " + "\n" +
					"         ,'' AS NM_CODE23            " + "\n" +
					"         ,'' AS NM_CODE24            " + "\n" +
					"         ,'' AS NM_CODE25            " + "\n" +
					"         ,'' AS NM_CODE26            " + "\n" +
					"         ,'' AS NM_CODE27            " + "\n" +
					"         ,'' AS NM_CODE28            " + "\n" +
					"         ,'' AS NM_CODE29            " + "\n" +
					"         ,'' AS NM_CODE30            " + "\n" +
					"         ,'0' AS DS_STATUS       " + "\n" +
					"  FROM  MS_PRINT_H T1     " + "\n" +
					"  WHERE  T1.CD_STORE = @cdStore       " + "\n" +
					"      AND ('PN' = @cdKind OR @cdKind = '')       " + "\n" +
					"      AND  T1.YN_USE = 'Y'  " + "\n" +
					"  ORDER BY  CD_STORE ASC," + "\n" +
					"            CD_KIND ASC," + "\n" +
					"            CD_CODE ASC " + "\n";


			
				// Names and values pair up by position. cdStore is the form's field, not a
				// parameter of this method.
				string[] colName	= {"cdStore"	,"cdKind"	};
				string[] colValue	= {cdStore		,cdKind		};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				// The result replaces the shared dataTable field, so any rows not yet paged out by
				// sendRow from the previous query are lost.
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				// dbTools reports success with the code "0000". Any other code becomes an
				// exception carrying the message from dbTools, and nothing is sent.
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				// Only the count goes out here. For example, 12 rows send gubun + "ROWCOUNT=12".
				// The rows themselves follow through sendRow.
				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				// The caller receives a new exception that holds only the message text. The
				// original exception type and stack trace are dropped.
				throw new Exception(exception.Message);
			}
		}
		#endregion

		#region MSSTORE
		/// <summary>
		/// Loads store master rows for the PDA and announces how many there are.
		/// </summary>
		private void msStoreDB(string gubun)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// There is no WHERE clause, so every store in MS_STORE is returned. The receipt,
				// configuration and card columns are filled only for the row of the current store.
				// Because each CASE has no ELSE, those columns are NULL for every other store.
				dataSQL	=
					"  SELECT  CD_STORE," + "\n" +
					"         NO_BIZER," + "\n" +
					"         NM_STORE," + "\n" +
					"         NM_BOSS," + "\n" +
					"         NM_UPJONG," + "\n" +
					"         NM_UPTAE," + "\n" +
					"         TEL_OFFICE," + "\n" +
					"         TEL_FAX," + "\n" +
					"         TEL_MOBIL1," + "\n" +
					"         TEL_MOBIL2," + "\n" +
					"         NO_POST," + "\n" +
					"         ADDR1," + "\n" +
					"         ADDR2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_TITLE1 END AS RCP_TITLE1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_TITLE2 END AS RCP_TITLE2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_TITLE3 END AS RCP_TITLE3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_TITLE4 END AS RCP_TITLE4," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_END1 END AS RCP_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_END2 END AS RCP_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_END3 END AS RCP_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN RCP_END4 END AS RCP_END4," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN PNT_END1 END AS PNT_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN PNT_END2 END AS PNT_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN PNT_END3 END AS PNT_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN TRUST_END1 END AS TRUST_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN TRUST_END2 END AS TRUST_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN TRUST_END3 END AS TRUST_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CARD_END1 END AS CARD_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CARD_END2 END AS CARD_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CARD_END3 END AS CARD_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CARD_END4 END AS CARD_END4," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CASHRCP_END1 END AS CASHRCP_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CASHRCP_END2 END AS CASHRCP_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CASHRCP_END3 END AS CASHRCP_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_SAVE_END1 END AS OKC_SAVE_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_SAVE_END2 END AS OKC_SAVE_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_SAVE_END3 END AS OKC_SAVE_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_END1 END AS OKC_END1," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_END2 END AS OKC_END2," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN OKC_END3 END AS OKC_END3," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CONF END AS CONF," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN PNT_MIN_USE END AS PNT_MIN_USE," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN DC_UNIT END AS DC_UNIT," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN LEN_CARD END AS LEN_CARD," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN PREFIX END AS PREFIX," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN GOODS_LENGTH END AS GOODS_LENGTH," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN GOODS_PREFIX END AS GOODS_PREFIX," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN COUPON_PREFIX END AS COUPON_PREFIX," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN CUSTOMERNO END AS CUSTOMERNO," + "\n" +
					"         CASE WHEN CD_STORE = @cdStore THEN YMD_SILSA  END AS  YMD_SILSA  " + "\n" +
					"  FROM  MS_STORE " + "\n";
			
				string[] colName	= {"cdStore"};
				string[] colValue	= {cdStore	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				// Same execution and "0000" error check as the other loaders. The table stays in
				// dataTable for sendRow.
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}
		#endregion

		#region MSTRD
		/// <summary>
		/// Loads active buying-side trading partners, optionally narrowed to one partner code and
		/// one partner type.
		/// </summary>
		private void msTrdDB(string gubun, string cdTrdpl, string dsTrdpl)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// Only rows with DS_STATUS '0' and type B or M are eligible. dsTrdpl 'B' matches
				// both B and M, 'M' matches only M, and '' matches both. Any other value matches
				// nothing. NULLs are replaced: price class becomes '0', incentive rate 0 and
				// duty-free flag 'N'.
				dataSQL	=
					"  SELECT  CD_STORE" + "\n" +
					"         ,CD_TRDPL" + "\n" +
					"         ,NM_TRDPL" + "\n" +
					"         ,DS_TRDPL" + "\n" +
					"         ,DS_STATUS" + "\n" +
					"         ,ISNULL(DS_PRICE_BUY,'0') AS DS_PRICE" + "\n" +
					"         ,ISNULL(RATE_INCENTIVES,0) AS RATE_INCENTIVES" + "\n" +
					"         ,ISNULL(DS_DUTYFREE,'N') AS DS_DUTYFREE" + "\n" +
					"  FROM  MS_TRD" + "\n" +
					"  WHERE  CD_STORE = @cdStore" + "\n" +
					"      AND (CD_TRDPL = @cdTrdpl OR @cdTrdpl = '')" + "\n" +
					"      AND (DS_TRDPL = @dsTrdpl OR DS_TRDPL = CASE WHEN @dsTrdpl = 'B' THEN 'M' END OR @dsTrdpl = '')" + "\n" +
					"      AND  DS_TRDPL IN ('B','M')" + "\n" +
					"      AND  DS_STATUS   = '0'" + "\n" +
					"  ORDER BY  CD_TRDPL ASC " + "\n";
			
				string[] colName	= {"cdStore"	,"cdTrdpl"	,"dsTrdpl"	};
				string[] colValue	= {cdStore		,cdTrdpl	,dsTrdpl	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}
		#endregion

		#region MSMEMBER
		/// <summary>
		/// Loads customers for the PDA. These can be members, sales-side trading partners, both, or
		/// neither, depending on dsClass.
		/// </summary>
		private void msMemberDB(string gubun, string dsClass)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// The first branch returns members with class '0' and status '0'. They come from
				// store '0000' or from this store, decided by CONF character 257 as in msCodeDB.
				// Their grade name comes from code kind '05' of the member's own store, and their
				// phone is the mobile number, or the home number when mobile is NULL. The second
				// branch returns MS_TRD partners of type S or M as class '1', with a text label
				// built from DS_PRICE. Because '9' is tested before the >= '1' text comparison, it
				// gets its own label. Each branch is switched on or off by its own parameter.
				dataSQL	=
					"  SELECT  @cdStore AS CD_STORE," + "\n" +	//원본(frNo)
					" 			 T1.CD_MEMBER," + "\n" +			//원본(frNo)
					"         	 T1.NM_MEMBER," + "\n" +			//원본(frName)
					"         	 T1.DS_MEMBER," + "\n" +			//원본(frDiv)
					"         	 T2.NM_CODE1 AS DS_MEMBER_NAME," + "\n" +
					"        	'0' AS DS_CLASS, " + "\n" +
					"         	'회원' AS NM_CLASS," + "\n" +
					"        	CASE WHEN T1.TEL_MOBIL IS NULL THEN " + "\n" +
					"           	  T1.TEL_HOME " + "\n" +
					"        	ELSE " + "\n" +
					"           	  T1.TEL_MOBIL " + "\n" +
					"        	END AS TEL," + "\n" +
					"        	 T1.ADDR1," + "\n" +				//원본(jCodeAdd):수정(Addr정보로 변경)
					"         	 T1.ADDR2," + "\n" +				//원본(frAddDet):수정(Addr정보로 변경)
					"         	 T1.YN_TRUST," + "\n" +				//원본(YN_TRUST):수정(미수사용여부 추가)
					"         	 T1.NO_CARD," + "\n" +				//원본(NO_CARD):수정(카드번호 추가)
					"         	 T1.NM_CHOSUNG," + "\n" +			//원본(NM_CHOSUNG):수정(초성 추가-당좌번호 X)
					"         	 ISNULL(T1.DS_PRICE,'0') AS DS_PRICE" + "\n" +//수정(회원등급)
					"  FROM  MS_MEMBER AS T1 LEFT OUTER JOIN" + "\n" +//원본(MS_CUST)
					"        MS_CODE AS T2 ON T1.CD_STORE = T2.CD_STORE AND T1.DS_MEMBER = T2.CD_CODE AND T2.CD_KIND = '05'" + "\n" +
					"  WHERE  T1.CD_STORE   IN  (SELECT  CASE WHEN SUBSTRING(T1.CONF,257,1) = '1' THEN" + "\n" +
					"                                        '0000'" + "\n" +
					"                                      ELSE" + "\n" +
					"                                        @cdStore" + "\n" +
					"                                        END" + "\n" +
					"                                FROM  MS_STORE T1" + "\n" +
					"                               WHERE  T1.CD_STORE   = @cdStore  )      " + "\n" + 
					"      AND  T1.DS_CLASS   = '0'       " + "\n" +
					"      AND  T1.DS_STATUS  = '0'       	" + "\n" +
					"	   AND  @dsClass01	  = '0' " + "\n" +
					"  UNION ALL    " + "\n" +
					"  SELECT  T1.CD_STORE," + "\n" +					//원본(frNo)
					" 			 T1.CD_TRDPL AS CD_MEMBER," + "\n" +	//원본(frNo)
					"         	 T1.NM_TRDPL AS NM_MEMBER," + "\n" +	//원본(frName)
					"         	 T1.CD_POINT AS DS_MEMBER ," + "\n" +	//원본(frDiv)
					"        CASE WHEN T1.DS_PRICE = '0' THEN " + "\n" +
					"          '상품마스터'" + "\n" +
					"        WHEN T1.DS_PRICE = '9' THEN " + "\n" +
					"          '최종판매'" + "\n" +
					"        WHEN T1.DS_PRICE >= '1' THEN" + "\n" +
					"          T1.DS_PRICE + '등급'" + "\n" +
					"        ELSE" + "\n" +
					"          ''" + "\n" +
					"        END AS DS_MEMBER_NAME, " + "\n" +
					"        '1' AS DS_CLASS, " + "\n" +
					"         '매출처' AS NM_CLASS," + "\n" +
					"        CASE WHEN T1.TEL_OFFICE IS NULL THEN " + "\n" +
					"           T1.TEL_DAMDANG " + "\n" +
					"        ELSE " + "\n" +
					"           T1.TEL_OFFICE" + "\n" +
					"        END AS TEL,			" + "\n" +
					"        T1.ADDR1," + "\n" +					//원본(jCodeAdd):수정(Addr정보로 변경)
					"        T1.ADDR2," + "\n" +					//원본(frAddDet):수정(Addr정보로 변경)
					"        T1.YN_TRUST," + "\n" +					//원본(YN_TRUST):수정(미수사용여부 추가)
					"        T1.NO_CARD," + "\n" +					//원본(NO_CARD):수정(카드번호 추가)
					"        T1.NM_CHOSUNG," + "\n" +					//원본(NM_CHOSUNG):수정(초성 추가-당좌번호 X)
					"       ISNULL(T1.DS_PRICE,'0') AS DS_PRICE" + "\n" +//수정(회원등급)
					"  FROM  MS_TRD T1" + "\n" +						//원본(MS_CUST)
					"  WHERE  T1.CD_STORE   = @cdStore       " + "\n" + 
					"      AND  T1.DS_TRDPL  IN ('S','M')" + "\n" +	//원본(frDiv)
					"      AND  T1.DS_STATUS  = '0'       	 " + "\n" +
					"	   AND  @dsClass02	  = '1' " + "\n" +
					"  ORDER BY  T1.CD_MEMBER ASC   " + "\n";

				// The two flags decide which UNION branch can return rows. The first branch needs
				// dsClass01 = '0' and the second needs dsClass02 = '1'.
				string[] colName	= {"cdStore","dsClass01","dsClass02"	};
				string dsClass01	= "";
				string dsClass02	= "";

				// With dsClass "0", both members and partners are returned. With "1", only
				// partners. With "2", neither. Any other value leaves both flags empty, which also
				// returns no rows.
				if(dsClass	== "0"){
					dsClass01	= "0";
					dsClass02	= "1";
				}else if(dsClass	== "1"){
					dsClass01	= "1";
					dsClass02	= "1";
				}else if(dsClass	== "2"){
					dsClass01	= "2";
					dsClass02	= "2";
				}

				// The values must stay in the same order as colName, because the two arrays pair
				// up by position.
				string[] colValue	= {cdStore	,dsClass01	,dsClass02		};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}
		#endregion

		#region MSSAWON
		/// <summary>
		/// Loads employee rows for the store, optionally narrowed to one employee code. pdaGubun
		/// chooses between two query shapes.
		/// </summary>
		private void msSawonDB(string gubun, string pdaGubun, string cdSawon)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// For pdaGubun "1", the authority and goods-grade columns are sent as empty text.
				// Every column still appears, so the row layout matches the other shape.
				if(pdaGubun	== "1"){	//체크인,체크아웃
					dataSQL	=
						"  SELECT  CD_STORE" + "\n" +
						"         ,CD_SAWON" + "\n" +
						"         ,NM_SAWON" + "\n" +
						"         ,NO_PASSWORD" + "\n" +
						"         ,YMD_ENTRANCE" + "\n" +
						"         ,YMD_LEAVE" + "\n" +
						"         ,NM_RANK" + "\n" +
						"         ,YN_USE" + "\n" +
						"         ,TEL_HOME" + "\n" +
						"         ,TEL_MOBIL" + "\n" +
						"         ,NO_POST" + "\n" +
						"         ,ADDR1" + "\n" +
						"         ,ADDR2" + "\n" +
						"         ,NM_EMAIL" + "\n" +
						"         ,CD_SAWON_CHG" + "\n" +
						"         ,CONVERT(VARCHAR(10), DT_CHANGE, 112) AS DT_CHANGE  " + "\n" +
						"         ,EMP_WORK" + "\n" +
						"         ,'' AS YN_AUTHORIT" + "\n" +
						"         ,'' AS INPUT_GOODS_GRADE" + "\n" +
						"  FROM  MS_SAWON  " + "\n" +
						"  WHERE  CD_STORE = @cdStore  " + "\n" +
						"      AND (CD_SAWON = @cdSawon OR @cdSawon = '')" + "\n" +
						"ORDER BY  CD_SAWON ASC" + "\n";
					}else{
					// Joins a one-row derived table built from store '0000', taking CONF character
					// 253 as INPUT_GOODS_GRADE. That row is labelled with @cdStore, so it attaches
					// to every employee of the current store. If store '0000' has no row, the LEFT
					// JOIN leaves the column NULL.
					dataSQL	=
						"  SELECT  T1.CD_STORE  " + "\n" +
						"         ,T1.CD_SAWON  " + "\n" +
						"         ,T1.NM_SAWON  " + "\n" +
						"         ,T1.NO_PASSWORD  " + "\n" +
						"         ,T1.YMD_ENTRANCE  " + "\n" +
						"         ,T1.YMD_LEAVE  " + "\n" +
						"         ,T1.NM_RANK  " + "\n" +
						"         ,T1.YN_USE  " + "\n" +
						"         ,T1.TEL_HOME  " + "\n" +
						"         ,T1.TEL_MOBIL  " + "\n" +
						"         ,T1.NO_POST  " + "\n" +
						"         ,T1.ADDR1  " + "\n" +
						"         ,T1.ADDR2  " + "\n" +
						"         ,T1.NM_EMAIL  " + "\n" +
						"         ,T1.CD_SAWON_CHG  " + "\n" +
						"         ,CONVERT(VARCHAR(10), T1.DT_CHANGE, 112) AS DT_CHANGE    " + "\n" +
						"         ,T1.EMP_WORK  " + "\n" +
						"         ,T1.YN_AUTHORITY" + "\n" +
						"         ,T3.INPUT_GOODS_GRADE" + "\n" +
						"  FROM  MS_SAWON T1 LEFT OUTER JOIN  " + "\n" +
						"           (SELECT  @cdStore AS CD_STORE," + "\n" +
						"                    SUBSTRING(T1.CONF,253,1) AS INPUT_GOODS_GRADE" + "\n" +
						"              FROM  MS_STORE T1" + "\n" +
						"             WHERE  T1.CD_STORE = '0000'" + "\n" +
						"           ) T3" + "\n" +
						"                ON   T1.CD_STORE = T3.CD_STORE" + "\n" +
						"             WHERE  T1.CD_STORE = @cdStore  " + "\n" +
						"       AND (T1.CD_SAWON = @cdSawon OR @cdSawon = '')" + "\n" +
						"  ORDER BY  T1.CD_SAWON ASC   " + "\n";
				}
				// Both query shapes use only these two parameters, and both return 19 columns.
				// DT_CHANGE is formatted with style 112, which gives yyyymmdd.
				string[] colName	= {"cdStore"	,"cdSawon"	};
				string[] colValue	= {cdStore		,cdSawon	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion
		#region SLORDERH
		/// <summary>
		/// Loads open sales order headers for the store, optionally narrowed to one order date and
		/// order number.
		/// </summary>
		private void slOrderHDB(string gubun, string ymdOrder, string noOrder)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// An order qualifies when DS_ORDER and DS_STEP are both '0', NO_BUY_REF is NULL or
				// empty, and the partner is type B or M. The order date must also be later than
				// today minus orderDays, formatted as yyyymmdd and compared as text. Example: with
				// orderDays "7", only orders dated after the day seven days back are returned. The
				// inner join drops orders whose partner is missing from MS_TRD.
				dataSQL	=
					"  SELECT  T1.CD_STORE," + "\n" +
					"         T1.YMD_ORDER," + "\n" +
					"         T1.NO_ORDER," + "\n" +
					"         T1.DS_ORDER," + "\n" +
					"         T1.CD_TRDPL," + "\n" +
					"         T2.NM_TRDPL," + "\n" +
					"         T1.AMT_DUTY," + "\n" +
					"         T1.AMT_TAX, " + "\n" +
					"         T1.AMT_DUTYFREE," + "\n" +
					"         T1.AMT_BOTTLE," + "\n" +
					"         T1.AMT_ORDER," + "\n" +
					"         T1.AMT_CASH," + "\n" +
					"         T1.AMT_TRUST," + "\n" +
					"         T1.NO_BUY_REF," + "\n" +
					"         T1.CD_SAWON_CHG" + "\n" +
					"  FROM  SL_ORDER_H AS T1 " + "\n" +
					" INNER JOIN" + "\n" +
					"        MS_TRD     AS T2 " + "\n" +
					"     ON  T1.CD_STORE = T2.CD_STORE" + "\n" +
					"    AND  T1.CD_TRDPL = T2.CD_TRDPL" + "\n" +
					" WHERE (T1.CD_STORE = @cdStore) " + "\n" +
					"   AND (T1.YMD_ORDER = @ymdOrder OR @ymdOrder = '')" + "\n" +
					"   AND  T1.YMD_ORDER > CONVERT(VARCHAR(8), GETDATE()-CONVERT(INT, @orderDays), 112)" + "\n" +
					"	AND (T1.NO_ORDER  = @noOrder  OR @noOrder  = '')" + "\n" +
					"   AND (T1.DS_ORDER = '0')" + "\n" +
					"   AND  T1.DS_STEP = '0'  " + "\n" +
					"   AND (T1.NO_BUY_REF IS NULL  OR T1.NO_BUY_REF = '') " + "\n" +
					"   AND  T2.DS_TRDPL IN ('B','M')" + "\n" +
					" ORDER BY T1.CD_STORE, T1.YMD_ORDER, T1.NO_ORDER  "  + "\n";
			
				// orderDays is read from a form field. It is converted with CONVERT(INT), so it
				// has to hold whole-number text.
				string[] colName	= {"cdStore"	,"ymdOrder"	,"noOrder"	,"orderDays"	};
				string[] colValue	= {cdStore		,ymdOrder	,noOrder	,orderDays	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion

		#region SLORDERD
		/// <summary>
		/// Loads the lines of open sales orders, using the same header filters as slOrderHDB. They
		/// can also be narrowed to one goods code.
		/// </summary>
		private void slOrderDDB(string gubun, string ymdOrder, string noOrder, string cdGoods)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// The inner joins drop lines whose goods or partner rows are missing. The second
				// MS_GOODS join looks up the linked bottle item and returns its PR_BUY as
				// PR_BOTTLE. That value is NULL when CD_BOTTLE is empty or has no match. Sorting
				// uses only the header keys, so the order of lines within one order is not fixed.
				dataSQL	=
					"  SELECT  T2.CD_STORE," + "\n" +
					"         T2.YMD_ORDER," + "\n" +
					"         T2.NO_ORDER," + "\n" +
					"         T2.CD_GOODS," + "\n" +
					"         T3.NM_GOODS," + "\n" +
					"         T2.PR_ORDER," + "\n" +
					"         T2.QTY_ORDER," + "\n" +
					"         T2.AMT_DUTY," + "\n" +
					"         T2.AMT_TAX," + "\n" +
					"         T2.AMT_DUTYFREE," + "\n" +
					"         T2.AMT_BOTTLE," + "\n" +
					"         T2.AMT_ORDER," + "\n" +
					"         T2.PR_SALE," + "\n" +
					"         T3.NM_UNIT," + "\n" +
					"         T3.DS_TAX," + "\n" +
					"         T4.PR_BUY AS PR_BOTTLE" + "\n" +
					"  FROM  SL_ORDER_H AS T1 " + "\n" +
					" INNER JOIN" + "\n" +
					"        SL_ORDER_D AS T2 " + "\n" +
					"     ON  T1.CD_STORE = T2.CD_STORE " + "\n" +
					"    AND  T1.YMD_ORDER = T2.YMD_ORDER " + "\n" +
					"    AND  T1.NO_ORDER = T2.NO_ORDER " + "\n" +
					" INNER JOIN" + "\n" +
					"        MS_GOODS   AS T3 " + "\n" +
					"     ON  T2.CD_STORE = T3.CD_STORE " + "\n" +
					"    AND  T2.CD_GOODS  = T3.CD_GOODS " + "\n" +
					" LEFT OUTER JOIN" + "\n" +
					"        MS_GOODS   AS T4 " + "\n" +
					"     ON  T3.CD_STORE = T4.CD_STORE " + "\n" +
					"    AND  T3.CD_BOTTLE = T4.CD_GOODS" + "\n" +
					"    AND  T3.CD_BOTTLE != '' " + "\n" +
					" INNER JOIN" + "\n" +
					"        MS_TRD     AS T5 " + "\n" +
					"     ON  T1.CD_STORE = T5.CD_STORE " + "\n" +
					"    AND  T1.CD_TRDPL = T5.CD_TRDPL " + "\n" +
					" WHERE (T1.CD_STORE = @cdStore) " + "\n" +
					"   AND ((T1.YMD_ORDER = @ymdOrder) OR (@ymdOrder = ''))" + "\n" +
					"   AND  T1.YMD_ORDER > CONVERT(VARCHAR(8), GETDATE()-CONVERT(INT, @orderDays), 112)" + "\n" +
					"   AND ((T1.NO_ORDER  = @noOrder) OR (@noOrder  = ''))" + "\n" +
					"   AND ((T2.CD_GOODS  = @cdGoods) OR  (@cdGoods  = ''))" + "\n" +
					"   AND (T1.DS_ORDER = '0') " + "\n" +
					"   AND  T1.DS_STEP = '0' " + "\n" +
					"   AND (T1.NO_BUY_REF IS NULL  OR  T1.NO_BUY_REF = '') " + "\n" +
					"   AND  T5.DS_TRDPL IN ('B','M')" + "\n" +
					" ORDER BY T1.CD_STORE, T1.YMD_ORDER, T1.NO_ORDER  " + "\n";
			
				// The parameter names and values pair up by position. orderDays comes from the
				// same form field that slOrderHDB uses.
				string[] colName	= {"cdStore"	,"ymdOrder"	,"noOrder"	,"cdGoods"	,"orderDays"	};
				string[] colValue	= {cdStore		,ymdOrder	,noOrder	,cdGoods	,orderDays		};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion

		#region MSSPCH
		/// <summary>
		/// Loads promotion headers of types 0, 1 and 3 that are in use and not yet expired. They
		/// can be narrowed to one type and number.
		/// </summary>
		private void msSpcHDB(string gubun, string dsSpc, string noSpc)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// The expiry test compares today, as yyyymmdd text, with DT_TO. DT_FROM is not
				// checked, so promotions that have not started yet are included. An empty dsSpc or
				// noSpc means that filter is not applied.
				dataSQL	=
					"  SELECT  T1.CD_STORE," + "\n" +
					"  		   T1.DS_SPC," + "\n" +
					"  		   T1.NO_SPC," + "\n" +
					"  		   T1.NM_SPC," + "\n" +
					"  		   T1.DC_RATE," + "\n" +
					"  		   T1.DT_FROM," + "\n" +
					"  		   T1.DT_TO," + "\n" +
					"  		   T1.WEEKLY," + "\n" +
					"  		   T1.TIME_FROM," + "\n" +
					"  		   T1.TIME_TO," + "\n" +
					"  		   T1.DT_FROM_BUY," + "\n" +
					"  		   T1.DT_TO_BUY" + "\n" +
					"    FROM  MS_SPC_H T1 " + "\n" +
					"   WHERE  T1.CD_STORE = @cdStore " + "\n" +
					"     AND  T1.DS_SPC IN ('0', '1', '3')" + "\n" +
					"     AND ((T1.DS_SPC = @dsSpc) OR (@dsSpc = ''))" + "\n" +
					"     AND ((T1.NO_SPC = @noSpc) OR (@noSpc = ''))" + "\n" +
					"     AND  T1.YN_USE = 'Y'" + "\n" +
					"     AND  CONVERT(VARCHAR(8), GETDATE(), 112)  <=  T1.DT_TO" + "\n" +
					"ORDER BY  T1.DS_SPC ASC, T1.NO_SPC ASC " + "\n";
			
				string[] colName	= {"cdStore"	,"dsSpc"	,"noSpc"	};
				string[] colValue	= {cdStore		,dsSpc		,noSpc		};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion

		#region MSSPCD
		/// <summary>
		/// Loads promotion detail rows whose header is in use and not expired, matched by goods,
		/// class or partner code.
		/// </summary>
		private void msSpcDDB(string gubun, string cdGoods, string cdClass, string cdTrdpl)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// All three codes are compared against the same column, CD_GOODS. Only when all
				// three are empty are all detail rows returned. Example: cdGoods 'X' with empty
				// class and partner becomes IN ('X','',''), which also matches rows whose CD_GOODS
				// is empty.
				dataSQL	=
					"  SELECT  T1.CD_STORE," + "\n" +
					"  		   T1.DS_SPC," + "\n" +
					"  		   T1.NO_SPC," + "\n" +
					"  		   T1.CD_GOODS," + "\n" +
					"  		   T1.PR_BUY," + "\n" +
					"  		   T1.PR_SALE," + "\n" +
					"  		   T1.RT_SALE," + "\n" +
					"  		   T1.QTY_SPC," + "\n" +
					"  		   T1.RT_BUY," + "\n" +
					"  		   T1.RATE_FEE," + "\n" +
					"  		   T1.QTY_RCP" + "\n" +
					"    FROM  MS_SPC_D T1 " + "\n" +
					"   INNER JOIN " + "\n" +
					"           MS_SPC_H T2 " + "\n" +
					"        ON  T1.CD_STORE = T2.CD_STORE " + "\n" +
					"       AND T1.DS_SPC = T2.DS_SPC " + "\n" +
					"       AND T1.NO_SPC = T2.NO_SPC " + "\n" +
					"       AND CONVERT(VARCHAR(8), GETDATE(), 112)  <=  T2.DT_TO" + "\n" +
					"       AND T2.YN_USE = 'Y'" + "\n" +
					"   WHERE  T1.CD_STORE = @cdStore " + "\n" +
					"     AND (T1.CD_GOODS IN (@cdGoods, @cdClass, @cdTrdpl) OR (@cdGoods = '' AND @cdClass = '' AND @cdTrdpl = ''))" + "\n" +
					"     AND  T1.DS_SPC IN ('0','1','3')  " + "\n" +
					"     AND  T1.YN_USE = 'Y'" + "\n" +
					"ORDER BY  T1.DS_SPC ASC, T1.NO_SPC ASC  " + "\n";
			
				string[] colName	= {"cdStore"	,"cdGoods"	,"cdClass"	,"cdTrdpl"	};
				string[] colValue	= {cdStore		,cdGoods	,cdClass	,cdTrdpl	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion
		#region MSGOODSCLASS
		/// <summary>
		/// Loads every goods class of the store, with a full name computed by the database function
		/// dbo.GetGoodsClassName.
		/// </summary>
		private void msGoodsClassDB(string gubun)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// There is no optional filter, so the count sent afterwards is the number of
				// classes in the store.
				dataSQL	=
					"  SELECT  CD_STORE" + "\n" +
					"         ,CD_CLASS" + "\n" +
					"         ,NM_CLASS" + "\n" +
					"         ,dbo.GetGoodsClassName(CD_STORE, CD_CLASS) AS NM_FULL_CLASS " + "\n" +
					"  FROM  MS_GOODS_CLASS " + "\n" +
					"  WHERE  CD_STORE = @cdStore" + "\n" +
					"ORDER BY  CD_CLASS ASC " + "\n";
			
				string[] colName	= {"cdStore"};
				string[] colValue	= {cdStore	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion

		#region MSGOODSPOSITION
		/// <summary>
		/// Loads every goods position of the store, with a full name computed by
		/// dbo.GetGoodsPositionName.
		/// </summary>
		private void msGoodsPositionDB(string gubun)
		{

			//Data Access
			string dataSQL = "";

			try
			{
				// The rows are sorted by position code, and sendRow pages them out in that order.
				dataSQL	=
					"  SELECT  T1.CD_STORE," + "\n" +
					"  		   T1.CD_POSITION," + "\n" +
					"  		   T1.NM_POSITION," + "\n" +
					"  		   dbo.GetGoodsPositionName(T1.CD_STORE, T1.CD_POSITION) AS NM_FULL_POSITION" + "\n" +
					"    FROM  MS_GOODS_POSITION T1 " + "\n" +
					"   WHERE  T1.CD_STORE = @cdStore" + "\n" +
					"ORDER BY  T1.CD_POSITION ASC " + "\n";
			
				string[] colName	= {"cdStore"};
				string[] colValue	= {cdStore	};

				//Error Check
				string errorCode	= ""; //에러Check
				string errorMessage	= ""; //시스템 Message

				#region[DB연결]
				dataTable = dbTools.DBExecuteSQLDataTable(StaticClass.connectionString, dataSQL, colName, colValue,"listDataTable",ref errorCode,ref errorMessage);
				if (errorCode != "0000")
				{
					throw new Exception(errorMessage);
				}
				#endregion 
				int rowCount				= dataTable.Rows.Count;

				sendData(gubun + "ROWCOUNT=" + rowCount);
				expression(gubun, noPda, "[다운로드]ROWCOUNT=" + rowCount);
			}
			catch (Exception exception)
			{
				throw new Exception(exception.Message);
			}
		}

		#endregion
		#region 전송처리-공통
		/// <summary>
		/// Sends one page of the rows held in dataTable, starting at dbRowIndex. Each column value
		/// is turned to text, joined with "†", and each row ends with "\r\n". The whole page goes
		/// out as one message prefixed with gubun.
		/// </summary>
		private void sendRow(string gubun)
		{
			string sendString 				= "";
			int sendRowCount				= 0;
			// The loop always runs rowStringLength times. Example: with rowStringLength 3 and 5
			// rows starting at index 0, the first call sends rows 0 to 2, the second sends rows 3
			// and 4 and leaves dbRowIndex at 6.
			while(sendRowCount < rowStringLength)
			{
				// Indexes past the last row add nothing. A call made after the table is exhausted
				// therefore sends gubun alone.
				if(dbRowIndex < dataTable.Rows.Count)
				{
					for(int i = 0;i < dataTable.Columns.Count;i++)
					{
						// ToString turns a database NULL into an empty string, so a NULL column
						// looks the same as an empty text value.
						sendString+= dataTable.Rows[dbRowIndex][i].ToString();
						// No separator follows the last column, so a row with n columns has n - 1
						// separators.
						if(i != dataTable.Columns.Count - 1)
							sendString	+= "†";
					}
					sendString	+= "\r\n";
				}
				// The index advances even past the end of the table. The next call continues from
				// wherever this one stopped.
				dbRowIndex++;
				sendRowCount++;
			}
			// One message is sent per page. This is the same framing path used for the ROWCOUNT
			// header.
			sendData(gubun + sendString);
			sendString 				= "";
		}
		/// <summary>
		/// Frames one message and writes it to the accepted client socket.
		/// </summary>
		private void sendData(string msg)
		{
			// Any exception from framing or sending is caught and discarded, so callers get no
			// signal that a message did not go out.
			try
			{
				// The unframed message is kept in sendRowString before the markers are added.
				sendRowString = msg;
				// The message is wrapped in the start and end markers held in the
				// parityStringStart and parityStringEnd fields.
				msg = parityStringStart + msg + parityStringEnd;
				// When the socket is not connected, nothing is sent and any pending tempError text
				// is kept for a later call.
				if(TCPListnerAcceptSocket.Connected == true)
				{
					// Pending error text is marked with "[TEMPERROR]" and sent after the framed
					// message, outside the end marker.
					if(tempError != "")
						tempError = "[TEMPERROR]" + tempError;
					string lengthMask 				= string.Format("{0}", msg + tempError);
					// Encoding.Unicode is UTF-16 little-endian, so each character of the message
					// becomes two bytes.
					byte[] RowData	 				= Encoding.Unicode.GetBytes(lengthMask);
					TCPListnerAcceptSocket.Send(RowData, 0, RowData.Length, SocketFlags.None);
					// The pending error text is cleared only after Send returns, so it is attached
					// to exactly one successfully sent message.
					tempError						= "";
				}
			}
			catch
			{}

		}
		#endregion

	}
}
