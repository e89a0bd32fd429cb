using System;
using System.Data;

namespace MART_PDA_CE50
{
	/// <summary>
	/// Empty tables named "listDataTable". OnlineDB fills a downloaded table by column position and
	/// sends an uploaded one the same way, so each column list follows the order of the server's
	/// SELECT (download) or of its upload reader (upload); the local text files keep that order too.
	/// Columns are text, except those the screens sum or compare as numbers.
	/// </summary>
	class DataTableClass
	{
		public DataTableClass()
		{
		}

		/// <summary>
		/// 테이블 생성 - 쉼표로 구분한 컬럼명을 순서대로 추가
		/// </summary>
		private DataTable newTable(string columns)
		{
			DataTable dataTable = new DataTable("listDataTable");
			foreach (string column in columns.Split(','))
				dataTable.Columns.Add(column.Trim());
			return dataTable;
		}

		/// <summary>
		/// 숫자 컬럼 지정 (행이 없을 때만 가능)
		/// </summary>
		private DataTable setType(DataTable dataTable, Type type, string columns)
		{
			foreach (string column in columns.Split(','))
				dataTable.Columns[column.Trim()].DataType = type;
			return dataTable;
		}

		#region 마스터 [MS_*]
		// 사원 [MS_SAWON]
		public DataTable MsSawonTable()
		{
			return newTable("cdStore, cdSawon, nmSawon, noPassword, ymdEntrance, ymdLeave, nmRank, ynUse, telHome, telMobil, " +
				"noPost, addr1, addr2, nmEmail, cdSawonChg, dtChange, empWork, ynAuthority, inputGoodsGrade");
		}

		// 매장 [MS_STORE]
		public DataTable MsStoreTable()
		{
			return newTable("cdStore, noBizer, nmStore, nmBoss, nmUpjong, nmUptae, telOffice, telFax, telMobil1, telMobil2, " +
				"noPost, addr1, addr2, rcpTitle1, rcpTitle2, rcpTitle3, rcpTitle4, rcpEnd1, rcpEnd2, rcpEnd3, rcpEnd4, " +
				"pntEnd1, pntEnd2, pntEnd3, trustEnd1, trustEnd2, trustEnd3, cardEnd1, cardEnd2, cardEnd3, cardEnd4, " +
				"cashrcpEnd1, cashrcpEnd2, cashrcpEnd3, okcSaveEnd1, okcSaveEnd2, okcSaveEnd3, okcEnd1, okcEnd2, okcEnd3, " +
				"conf, pntMinUse, dcUnit, lenCard, prefix, goodsLength, goodsPrefix, couponPrefix, customerno, ymdSilsa");
		}

		// 상품 [MS_GOODS] - PDA 종류 3은 거래처별 판매가 5개가 더 옴
		public DataTable MsGoodsTable()
		{
			string columns = "cdStore, cdGoods, nmGoods, dsGoods, prSale, dsTax, dsStock, nmUnit, cdTrdpl, prBuy, " +
				"qtySafety, cdClass, nmSpec, prBottle, lastPrBuy, lastPrSale, qtyStock, prSaleProfit, cdThrow, rateIncentives, " +
				"cdPosition, ynDc, ynPriceFix, ynSaleEnd, cdGoodsT, qtyNepum, ynLink, cdGoodsL";
			if (StaticClass.pdaGubun == 3)
				columns += ", prSaleTrd1, prSaleTrd2, prSaleTrd3, prSaleTrd4, prSaleTrd5";
			return newTable(columns);
		}

		// 거래처 [MS_TRD]
		public DataTable MsTrdTable()
		{
			return newTable("cdStore, cdTrdpl, nmTrdpl, dsTrdpl, dsStatus, dsPrice, rateIncentives, dsDutyfree");
		}

		// 공통코드 [MS_CODE]
		public DataTable MsCodeTable()
		{
			string columns = "cdStore, cdKind, cdCode";
			for (int i = 1; i <= 30; i++)
				columns += ", nmCode" + i.ToString();
			return newTable(columns + ", dsStatus");
		}

		// 행사 헤더 [MS_SPC_H]
		public DataTable MsSpcHTable()
		{
			return newTable("cdStore, dsSpc, noSpc, nmSpc, dcRate, dtFrom, dtTo, weekly, timeFrom, timeTo, dtFromBuy, dtToBuy");
		}

		// 행사 상세 [MS_SPC_D]
		public DataTable MsSpcDTable()
		{
			return newTable("cdStore, dsSpc, noSpc, cdGoods, prBuy, prSale, rtSale, qtySpc, rtBuy, rateFee, qtyRcp");
		}

		// 회원/매출처 [MS_MEMBER]
		public DataTable MsMemberTable()
		{
			return newTable("cdStore, cdMember, nmMember, dsMember, dsMemberName, dsClass, nmClass, tel, addr1, addr2, " +
				"ynTrust, noCard, nmChosung, dsPrice");
		}

		// 진열위치 [MS_GOODSPOSITION]
		public DataTable MsGoodsPositionTable()
		{
			return newTable("cdStore, cdPosition, nmPosition, nmFullPosition");
		}

		// 상품분류 [MS_GOODSCLASS]
		public DataTable MsGoodsClassTable()
		{
			return newTable("cdStore, cdClass, nmClass, nmFullClass");
		}

		// 표준상품 [MS_GOODS_STANDARD]
		public DataTable MsGoodsStandardTable()
		{
			return newTable("cdGoods, nmGoods, nmSpec, prBuy, prSale, dsTax");
		}
		#endregion

		#region 조회 [SL_*, CHECK_*, SEARCH_*, QUICK_REPORT]
		// 실사대상 [SILSA_GOODS]
		public DataTable SlSilsaTable()
		{
			return newTable("cdStore, ymSilsa, cdGoods, cdWareHouse, qtyStock");
		}

		// 발주 헤더 [SL_ORDER_H]
		public DataTable SlOrderHTable()
		{
			return newTable("cdStore, ymdOrder, noOrder, dsOrder, cdTrdpl, nmTrdpl, amtDuty, amtTax, amtDutyFree, amtBottle, " +
				"amtOrder, amtCash, amtTrust, noBuyRef, cdSawonChg");
		}

		// 발주 상세 [SL_ORDER_D]
		public DataTable SlOrderDTable()
		{
			return newTable("cdStore, ymdOrder, noOrder, cdGoods, nmGoods, prOrder, qtyOrder, amtDuty, amtTax, amtDutyFree, " +
				"amtBottle, amtOrder, prSale, nmUnit, dsTax, prBottle");
		}

		// 발주 -> 매입 상세 [SL_ORDER_BUY_D]
		public DataTable SlOrderBuyDTable()
		{
			return newTable("cdStore, ymdOrder, noOrder, cdGoods, nmGoods, dsGoods, prBuy, prBuyNet, prSale, unit, " +
				"dsTax, qtyOrder, prOrder, prBottle, rateIncentives, cdThrow, dsSpc, noSpc");
		}

		// 속보 [QUICK_REPORT]
		public DataTable QuickReportTable()
		{
			return newTable("gubun, item01, item02, item03, item04, item05, item06");
		}

		// 실사/월마감 확인 [CHECK_SILSA_CLOSE]
		public DataTable CheckSilsaCloseTable()
		{
			return newTable("ymdSilsa, ynClose, dsStatus");
		}

		// 매입 행사 [SEARCH_SPC]
		public DataTable SearchSpcTable()
		{
			return newTable("dsSpc, noSpc, prBuy, prSale");
		}

		// 매입 중복 [CHECK_DUPPLICATION_BUY]
		public DataTable CheckDupplicationBuyTable()
		{
			return newTable("ymdBuy, seq");
		}
		#endregion

		#region 등록 [NEW_*] - 서버의 업로드 컬럼 순서
		// 발주요청 [ORDER] / [SL_ORDER_REQUEST]
		public DataTable NewOrderRequestTable()
		{
			return newTable("cdStore, dsOrder, cdGoods, nmGoods, unit, qtyRequest, prBuy, prSale, id, updateSysDate");
		}

		// 매입 헤더 [BUY_H] / [SL_BUY_H]
		public DataTable NewBuyHTable()
		{
			return newTable("cdStore, ymdBuy, seq, dsBuy, cdTrdpl, cdWarehouse, amtDuty, amtTax, amtDutyFree, amtBottle, " +
				"amtOrder, amtCash, amtTrust, ymdOrder, noOrder, id, updateSysDate, noDeviceChg, dsPrice, amtDc, " +
				"amtIncentives, dsMaster");
		}

		// 매입 상세 [BUY_D] / [SL_BUY_D]
		public DataTable NewBuyDTable()
		{
			DataTable dataTable = newTable("cdStore, ymdBuy, seq, cdGoods, nmGoods, dsGoods, prBuy, prBuyNet, qtyBuy, amtDuty, " +
				"amtTax, amtDutyFree, amtBottle, amtBuy, prSale, unit, dsTax, qtyOrder, prOrder, prBottle, " +
				"amtIncentives, rateIncentives, qtyThrow, cdThrow, noSpc");
			return setType(dataTable, typeof(int), "qtyBuy, amtDuty, amtTax, amtDutyFree, amtBottle, amtBuy, qtyOrder, amtIncentives");
		}

		// 판매 헤더 [SALE_H] - signImage는 전송할 때 서명 이미지로 채움
		public DataTable NewSaleHTable()
		{
			return newTable("cdStore, ymdSale, noPos, noSeq, dsSale, amtSale, amtBuy, amtCash, amtCashRcp, amtCard, " +
				"amtTrust, dcSpc, dcGoods, dcMember, dcCut, dcReceipt, dcTot, amtDuty, amtDutyFree, amtTax, " +
				"amtBottle, cdMember, cdSawon, dtSale, dtChange, signImage");
		}

		// 판매 상세 [SALE_D]
		public DataTable NewSaleDTable()
		{
			DataTable dataTable = newTable("cdStore, ymdSale, noPos, noSeq, seq, dsSale, cdGoods, nmGoods, spec, qtySale, " +
				"prSale, prSaleDc, prBuy, prBuyOrg, amtSale, amtBuy, dcGoods, dcSpc, dcMember, dcSum, " +
				"dcCut, dcReceipt, dcTot, unit, dsTax, amtVat, prBottle, amtBottle, cdPosition, noSpc, " +
				"qtySpc, ynDc, ynPriceFix, dsGoods");
			setType(dataTable, typeof(decimal), "prSaleDc");
			return setType(dataTable, typeof(int), "seq, qtySale, amtSale, amtBuy, dcGoods, dcSpc, dcMember, dcSum, dcCut, dcReceipt, dcTot, amtVat, amtBottle");
		}

		// 신규상품 [INPUTGOODS]
		public DataTable NewInputGoodsTable()
		{
			return newTable("cdStore, cdGoods, nmGoods, spec, prBuy, prSale, prSaleProfit, dsTax, id, updateSysDate, " +
				"cdPosition, cdTrdpl, cdClass");
		}

		// 단가변경 [UNITAMT]
		public DataTable NewUnitamtTable()
		{
			return newTable("cdStore, cdGoods, nmGoods, unit, prSale, prBuy, prSaleProfit, qtySafety, dsTax, id, " +
				"updateSysDate, cdPosition, cdTrdpl, nmTrdpl, cdClass, ynSaleEnd");
		}

		// 재고실사 [SILSA] / [SL_SILSA_TEMP]
		public DataTable NewSilsaTempTable()
		{
			return newTable("cdStore, ymSilsa, cdWareHouse, cdGoods, nmGoods, unit, prSale, prBuy, qtyStock, qtySilsa, " +
				"qtySettle, id, updateSysDate, ymdSilsa");
		}

		// 행사요청 [SPC] / [SL_SPC_TEMP]
		public DataTable NewSpcTempTable()
		{
			return newTable("cdStore, dsSpc, cdGoods, nmGoods, prSale, id, updateSysDate, noDeviceChg");
		}

		// 바코드택 [BARCODE] / [SL_PRINT_TEMP]
		public DataTable NewBarcodeTempTable()
		{
			return newTable("cdStore, dsPrint, cdTemplate, id, ymdInsert, cdGoods, nmGoods, qtyPrint, updateSysDate, noDeviceChg");
		}

		// 박스상품 [BOXGOODS]
		public DataTable NewBoxGoodsTable()
		{
			return newTable("cdStore, cdBoxGoods, nmBoxGoods, cdGoods, nmGoods, spec, qtyNepum, id, updateSysDate");
		}
		#endregion
	}
}
