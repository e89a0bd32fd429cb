-- The store database the server's SQL reads and writes (T-SQL types; tsql.sql runs first).
-- Codes and yyyymmdd dates are varchar, amounts and quantities numeric, DT_* datetime.

CREATE TABLE MS_STORE (
  CD_STORE varchar(10) PRIMARY KEY, NO_BIZER varchar(20), NM_STORE varchar(100), NM_BOSS varchar(50),
  NM_UPJONG varchar(50), NM_UPTAE varchar(50), TEL_OFFICE varchar(20), TEL_FAX varchar(20),
  TEL_MOBIL1 varchar(20), TEL_MOBIL2 varchar(20), NO_POST varchar(10), ADDR1 varchar(200), ADDR2 varchar(200),
  RCP_TITLE1 varchar(100), RCP_TITLE2 varchar(100), RCP_TITLE3 varchar(100), RCP_TITLE4 varchar(100),
  RCP_END1 varchar(100), RCP_END2 varchar(100), RCP_END3 varchar(100), RCP_END4 varchar(100),
  PNT_END1 varchar(100), PNT_END2 varchar(100), PNT_END3 varchar(100),
  TRUST_END1 varchar(100), TRUST_END2 varchar(100), TRUST_END3 varchar(100),
  CARD_END1 varchar(100), CARD_END2 varchar(100), CARD_END3 varchar(100), CARD_END4 varchar(100),
  CASHRCP_END1 varchar(100), CASHRCP_END2 varchar(100), CASHRCP_END3 varchar(100),
  OKC_SAVE_END1 varchar(100), OKC_SAVE_END2 varchar(100), OKC_SAVE_END3 varchar(100),
  OKC_END1 varchar(100), OKC_END2 varchar(100), OKC_END3 varchar(100),
  CONF varchar(500), PNT_MIN_USE numeric(15,0), DC_UNIT numeric(15,0), LEN_CARD int, PREFIX varchar(20),
  GOODS_LENGTH int, GOODS_PREFIX varchar(20), COUPON_PREFIX varchar(20), CUSTOMERNO varchar(20),
  YMD_SILSA varchar(8));

CREATE TABLE MS_CODE (
  CD_STORE varchar(10), CD_KIND varchar(10), CD_CODE varchar(20),
  NM_CODE1 varchar(100), NM_CODE2 varchar(100), NM_CODE3 varchar(100), NM_CODE4 varchar(100), NM_CODE5 varchar(100),
  NM_CODE6 varchar(100), NM_CODE7 varchar(100), NM_CODE8 varchar(100), NM_CODE9 varchar(100), NM_CODE10 varchar(100),
  NM_CODE11 varchar(100), NM_CODE12 varchar(100), NM_CODE13 varchar(100), NM_CODE14 varchar(100), NM_CODE15 varchar(100),
  NM_CODE16 varchar(100), NM_CODE17 varchar(100), NM_CODE18 varchar(100), NM_CODE19 varchar(100), NM_CODE20 varchar(100),
  NM_CODE21 varchar(100), NM_CODE22 varchar(100), NM_CODE23 varchar(100), NM_CODE24 varchar(100), NM_CODE25 varchar(100),
  NM_CODE26 varchar(100), NM_CODE27 varchar(100), NM_CODE28 varchar(100), NM_CODE29 varchar(100), NM_CODE30 varchar(100),
  DS_STATUS varchar(1), CD_SAWON_CHG varchar(20), DT_CHANGE datetime,
  PRIMARY KEY (CD_STORE, CD_KIND, CD_CODE));

CREATE TABLE MS_PRINT_H (
  CD_STORE varchar(10), DS_PRINT varchar(2), CD_TEMPLATE int, NM_TEMPLATE varchar(100), YN_USE varchar(1),
  PRIMARY KEY (CD_STORE, DS_PRINT, CD_TEMPLATE));

CREATE TABLE MS_TRD (
  CD_STORE varchar(10), CD_TRDPL varchar(20), NM_TRDPL varchar(100), DS_TRDPL varchar(1), DS_STATUS varchar(1),
  DS_PRICE_BUY varchar(1), RATE_INCENTIVES numeric(5,2), DS_DUTYFREE varchar(1), CD_POINT varchar(20),
  DS_PRICE varchar(1), TEL_OFFICE varchar(20), TEL_DAMDANG varchar(20), ADDR1 varchar(200), ADDR2 varchar(200),
  YN_TRUST varchar(1), NO_CARD varchar(30), NM_CHOSUNG varchar(50),
  PRIMARY KEY (CD_STORE, CD_TRDPL));

CREATE TABLE MS_MEMBER (
  CD_STORE varchar(10), CD_MEMBER varchar(20), NM_MEMBER varchar(100), DS_MEMBER varchar(20), DS_CLASS varchar(1),
  DS_STATUS varchar(1), TEL_HOME varchar(20), TEL_MOBIL varchar(20), ADDR1 varchar(200), ADDR2 varchar(200),
  YN_TRUST varchar(1), NO_CARD varchar(30), NM_CHOSUNG varchar(50), DS_PRICE varchar(1),
  CNT_VISIT int DEFAULT 0, AMT_SALE numeric(15,0) DEFAULT 0, YMD_VISIT varchar(8),
  PRIMARY KEY (CD_STORE, CD_MEMBER));

CREATE TABLE MS_SAWON (
  CD_STORE varchar(10), CD_SAWON varchar(20), NM_SAWON varchar(50), NO_PASSWORD varchar(100),
  YMD_ENTRANCE varchar(8), YMD_LEAVE varchar(8), NM_RANK varchar(50), YN_USE varchar(1), TEL_HOME varchar(20),
  TEL_MOBIL varchar(20), NO_POST varchar(10), ADDR1 varchar(200), ADDR2 varchar(200), NM_EMAIL varchar(100),
  CD_SAWON_CHG varchar(20), DT_CHANGE datetime, EMP_WORK varchar(20), YN_AUTHORITY varchar(50),
  PRIMARY KEY (CD_STORE, CD_SAWON));

CREATE TABLE MS_GOODS (
  CD_STORE varchar(10), CD_GOODS varchar(20), NM_GOODS varchar(100), NM_GOODS_SHORT varchar(100),
  DS_GOODS varchar(1), YN_DC varchar(1), YN_POINT varchar(1), DS_STOCK varchar(1), CD_GOODS_T varchar(20),
  QTY_NEPUM int DEFAULT 1, NM_SPEC varchar(100), NM_UNIT varchar(50), CD_POSITION varchar(20),
  CD_TRDPL varchar(20), CD_CLASS varchar(20), PR_BUY numeric(15,2), PR_SALE numeric(15,0),
  PR_SALE_PROFIT numeric(7,2), DS_TAX varchar(1), QTY_SAFETY numeric(15,2), CD_BOTTLE varchar(20),
  CD_THROW varchar(20), RATE_INCENTIVES numeric(5,2), YN_PRICEFIX varchar(1), YN_SALEEND varchar(1),
  YN_LINK varchar(1), CD_GOODS_L varchar(20), PR_SALE_TRD1 numeric(15,0), PR_SALE_TRD2 numeric(15,0),
  PR_SALE_TRD3 numeric(15,0), PR_SALE_TRD4 numeric(15,0), PR_SALE_TRD5 numeric(15,0),
  YMD_BUY_FIRST varchar(8), YMD_BUY_LAST varchar(8), YN_USE varchar(1) DEFAULT 'Y',
  PRG_INSERT varchar(20), PRG_CHG varchar(20), CD_SAWON_CHG varchar(20), DT_INSERT datetime, DT_CHANGE datetime,
  PRIMARY KEY (CD_STORE, CD_GOODS));

CREATE TABLE MS_GOODS_TRD (
  CD_STORE varchar(10), CD_TRDPL varchar(20), CD_GOODS varchar(20),
  YMD_BUY varchar(8), PR_BUY numeric(15,2), NO_BUY_RCP varchar(20),
  YMD_BUY_OLD varchar(8), PR_BUY_OLD numeric(15,2), NO_BUY_RCP_OLD varchar(20), DT_CHANGE_BUY datetime,
  YMD_SALE varchar(8), PR_SALE numeric(15,0), NO_SALE_RCP varchar(30),
  YMD_SALE_OLD varchar(8), PR_SALE_OLD numeric(15,0), NO_SALE_RCP_OLD varchar(30), DT_CHANGE_SALE datetime,
  PRIMARY KEY (CD_STORE, CD_TRDPL, CD_GOODS));

CREATE TABLE MS_GOODS_CLASS (
  CD_STORE varchar(10), CD_CLASS varchar(20), NM_CLASS varchar(100), PRIMARY KEY (CD_STORE, CD_CLASS));

CREATE TABLE MS_GOODS_POSITION (
  CD_STORE varchar(10), CD_POSITION varchar(20), NM_POSITION varchar(100), PRIMARY KEY (CD_STORE, CD_POSITION));

CREATE TABLE MS_SPC_H (
  CD_STORE varchar(10), DS_SPC varchar(1), NO_SPC varchar(20), NM_SPC varchar(100), DC_RATE numeric(5,2),
  DT_FROM varchar(8), DT_TO varchar(8), WEEKLY varchar(7), TIME_FROM varchar(4), TIME_TO varchar(4),
  DT_FROM_BUY varchar(8), DT_TO_BUY varchar(8), YN_USE varchar(1),
  PRIMARY KEY (CD_STORE, DS_SPC, NO_SPC));

CREATE TABLE MS_SPC_D (
  CD_STORE varchar(10), DS_SPC varchar(1), NO_SPC varchar(20), CD_GOODS varchar(20),
  PR_BUY numeric(15,2), PR_SALE numeric(15,0), RT_SALE numeric(5,2), QTY_SPC numeric(15,2), RT_BUY numeric(5,2),
  RATE_FEE numeric(5,2), QTY_RCP numeric(15,2), YN_USE varchar(1),
  PRIMARY KEY (CD_STORE, DS_SPC, NO_SPC, CD_GOODS));

CREATE TABLE MS_SPC_TEMP (
  CD_STORE varchar(10), DS_SPC varchar(1), CD_GOODS varchar(20), QTY_PRINT numeric(15,0), PR_SALE numeric(15,0),
  NO_DEVICE_CHG varchar(10), CD_SAWON varchar(20), DT_CREATE datetime,
  PRIMARY KEY (CD_STORE, DS_SPC, CD_GOODS));

CREATE TABLE MS_PRINT_TEMP (
  CD_STORE varchar(10), DS_PRINT varchar(2), CD_TEMPLATE int, CD_SAWON varchar(20), YMD_INSERT varchar(8),
  CD_GOODS varchar(20), QTY_PRINT numeric(15,0), DT_CREATE datetime, NO_DEVICE_CHG varchar(10),
  PRIMARY KEY (CD_STORE, DS_PRINT, CD_TEMPLATE, CD_SAWON, YMD_INSERT, CD_GOODS));

CREATE TABLE SL_ORDER_REQUEST (
  CD_STORE varchar(10), CD_GOODS varchar(20), DS_ORDER varchar(1), QTY_REQUEST numeric(15,2),
  PR_BUY numeric(15,2), PR_SALE numeric(15,0), CD_SAWON varchar(20), DT_CHANGE datetime,
  PRIMARY KEY (CD_STORE, DS_ORDER, CD_GOODS));

CREATE TABLE SL_ORDER_H (
  CD_STORE varchar(10), YMD_ORDER varchar(8), NO_ORDER varchar(10), DS_ORDER varchar(1), DS_STEP varchar(1),
  CD_TRDPL varchar(20), AMT_DUTY numeric(15,0), AMT_TAX numeric(15,0), AMT_DUTYFREE numeric(15,0),
  AMT_BOTTLE numeric(15,0), AMT_ORDER numeric(15,0), AMT_CASH numeric(15,0), AMT_TRUST numeric(15,0),
  NO_BUY_REF varchar(20), CD_SAWON_CHG varchar(20),
  PRIMARY KEY (CD_STORE, YMD_ORDER, NO_ORDER));

CREATE TABLE SL_ORDER_D (
  CD_STORE varchar(10), YMD_ORDER varchar(8), NO_ORDER varchar(10), CD_GOODS varchar(20),
  PR_ORDER numeric(15,2), QTY_ORDER numeric(15,2), AMT_DUTY numeric(15,0), AMT_TAX numeric(15,0),
  AMT_DUTYFREE numeric(15,0), AMT_BOTTLE numeric(15,0), AMT_ORDER numeric(15,0), PR_SALE numeric(15,0),
  QTY_BUY numeric(15,2), PR_BUY numeric(15,2),
  PRIMARY KEY (CD_STORE, YMD_ORDER, NO_ORDER, CD_GOODS));

CREATE TABLE SL_BUY_H (
  CD_STORE varchar(10), YMD_BUY varchar(8), NO_BUY varchar(4), DS_BUY varchar(1), CD_TRDPL varchar(20),
  CD_WAREHOUSE varchar(10), AMT_DUTY numeric(15,0), AMT_TAX numeric(15,0), AMT_DUTYFREE numeric(15,0),
  AMT_BOTTLE numeric(15,0), AMT_CASH numeric(15,0), AMT_TRUST numeric(15,0),
  AMT_BUY numeric(15,0) GENERATED ALWAYS AS (coalesce(AMT_DUTY, 0) + coalesce(AMT_TAX, 0) + coalesce(AMT_DUTYFREE, 0) + coalesce(AMT_BOTTLE, 0)) STORED,
  NO_ACCT_REF varchar(30), REMARK varchar(200), YN_SALE_BUY varchar(1), AMT_DC numeric(15,0),
  AMT_INCENTIVES numeric(15,0), DS_PRICE varchar(1), DS_STATUS varchar(1), DS_TRANS varchar(1),
  CD_SAWON_CHG varchar(20), DT_CHANGE datetime, NO_DEVICE_CHG varchar(10),
  CD_SAWON_INSERT varchar(20), DT_INSERT datetime, NO_DEVICE_INSERT varchar(10),
  PRIMARY KEY (CD_STORE, YMD_BUY, NO_BUY));

CREATE TABLE SL_BUY_D (
  CD_STORE varchar(10), YMD_BUY varchar(8), NO_BUY varchar(4), SEQ numeric(5,0), CD_GOODS varchar(20),
  PR_BUY numeric(15,2), QTY_BUY numeric(15,2), AMT_DUTY numeric(15,0), AMT_TAX numeric(15,0),
  AMT_DUTYFREE numeric(15,0), AMT_BOTTLE numeric(15,0),
  AMT_BUY numeric(15,0) GENERATED ALWAYS AS (coalesce(AMT_DUTY, 0) + coalesce(AMT_TAX, 0) + coalesce(AMT_DUTYFREE, 0) + coalesce(AMT_BOTTLE, 0)) STORED,
  PR_SALE numeric(15,0), AMT_INCENTIVES numeric(15,0), QTY_THROW numeric(15,2), NO_SPC varchar(20),
  PRIMARY KEY (CD_STORE, YMD_BUY, NO_BUY, SEQ));

CREATE TABLE SL_ACCT (
  CD_STORE varchar(10), YMD_OCCUR varchar(8), NO_ACCT varchar(3), DS_ACCT varchar(1), CD_ACCT varchar(20),
  AMT_PAYIN numeric(15,0), AMT_OUT numeric(15,0), AMT_DC numeric(15,0), AMT_REMAIN numeric(15,0),
  NO_POS varchar(10), NO_CLOSE varchar(10), CD_BANK varchar(20), CD_TRDPL varchar(20), CD_MEMBER varchar(20),
  REMARK varchar(200), DS_TRANS varchar(1), CD_SAWON_CHG varchar(20), DT_CHANGE datetime,
  PRIMARY KEY (CD_STORE, YMD_OCCUR, NO_ACCT));

CREATE TABLE SL_SALE_H (
  CD_STORE varchar(10), YMD_SALE varchar(8), NO_POS varchar(10), NO_RCP varchar(4), DS_SALE varchar(1),
  AMT_SALE numeric(15,0), AMT_BUY numeric(15,0), AMT_CASH numeric(15,0), AMT_CHECK numeric(15,0),
  AMT_CASHRCP numeric(15,0), AMT_CARD numeric(15,0), AMT_TRUST numeric(15,0), AMT_GIFT numeric(15,0),
  AMT_OKC numeric(15,0), AMT_TMONEY numeric(15,0), DC_SPC numeric(15,0), DC_GOODS numeric(15,0),
  DC_COUPON numeric(15,0), DC_CMS numeric(15,0), DC_MEMBER numeric(15,0), DC_RECEIPT numeric(15,0),
  DC_ENURI numeric(15,0), DC_CUT numeric(15,0), DC_POINT numeric(15,0), AMT_DUTY numeric(15,0),
  AMT_DUTYFREE numeric(15,0), AMT_TAX numeric(15,0), AMT_BOTTLE numeric(15,0), NO_DELIVERY varchar(20),
  NO_RCP_ORG varchar(30), CD_MEMBER varchar(20), PNT_OCCUR numeric(15,0), PNT_USE numeric(15,0),
  CD_AGE varchar(10), NO_OKC varchar(30), AMT_OKC_SAVE numeric(15,0), OKC_OCCUR numeric(15,0),
  NO_OKC_APPROVAL varchar(30), YMD_OKC_APPROVAL varchar(8), CD_GROUPEVENT varchar(20), NO_CLOSE varchar(10),
  CD_SAWON varchar(20), DT_SALE datetime, DT_CHANGE datetime, DS_TRANS varchar(1), TRANS_TYPE varchar(1),
  CD_TRDPL_SALE varchar(20), TRUST_SIGN_IMAGE image, CD_TIME varchar(10),
  PRIMARY KEY (CD_STORE, YMD_SALE, NO_POS, NO_RCP));

CREATE TABLE SL_SALE_D (
  CD_STORE varchar(10), YMD_SALE varchar(8), NO_POS varchar(10), NO_RCP varchar(4), SEQ numeric(5,0),
  DS_SALE varchar(1), CD_GOODS varchar(20), QTY_SALE numeric(15,2), PR_SALE numeric(15,0), AMT_SALE numeric(15,0),
  AMT_BUY numeric(15,0), DC_SPC numeric(15,0), DC_GOODS numeric(15,0), DC_COUPON numeric(15,0),
  CD_COUPON varchar(20), DC_CMS numeric(15,0), CD_CMS varchar(20), DC_MEMBER numeric(15,0),
  DC_RECEIPT numeric(15,0), DC_ENURI numeric(15,0), DC_CUT numeric(15,0), DC_POINT numeric(15,0),
  DS_TAX varchar(1), AMT_VAT numeric(15,0), AMT_BOTTLE numeric(15,0), MODIFY varchar(1), AMT_FEE numeric(15,0),
  CD_POSITION varchar(20), QTY_COUPON numeric(15,0), QTY_CMS numeric(15,0), NO_SPC varchar(20), QTY_SPC numeric(15,2),
  PRIMARY KEY (CD_STORE, YMD_SALE, NO_POS, NO_RCP, SEQ));

CREATE TABLE SL_CARD (
  CD_STORE varchar(10), YMD_SALE varchar(8), NO_POS varchar(10), NO_RCP varchar(4), SEQ numeric(5,0),
  DS_TRD varchar(1), NO_APPROVAL varchar(30), AMT_APPROVAL numeric(15,0), TYPE_TRD varchar(1),
  DS_CARD varchar(1), CD_SAWON varchar(20),
  PRIMARY KEY (CD_STORE, YMD_SALE, NO_POS, NO_RCP, SEQ));

CREATE TABLE SL_PNT_OCCUR (
  CD_STORE varchar(10), YMD_OCCUR varchar(8), SEQ numeric(10,0), CD_MEMBER varchar(20), CD_CODE varchar(10),
  AMT_CASH numeric(15,0), PNT_CASH numeric(15,0), AMT_CASHRCP numeric(15,0), PNT_CASHRCP numeric(15,0),
  AMT_CARD numeric(15,0), PNT_CARD numeric(15,0), AMT_TRUST numeric(15,0), PNT_TRUST numeric(15,0),
  REMARK varchar(200), LINK varchar(50), CD_SAWON_CHG varchar(20), DT_CHANGE datetime, CD_STORE_OCCUR varchar(10),
  PRIMARY KEY (CD_STORE, YMD_OCCUR, SEQ));

CREATE TABLE SL_SALE_H_SUM (
  CD_STORE varchar(10), YMD_SALE varchar(8), AMT_SALE numeric(15,0), AMT_BUY numeric(15,0), CNT_CUSTOMER int,
  AMT_CARD numeric(15,0), AMT_CASH numeric(15,0), AMT_CASHRCP numeric(15,0), AMT_CHECK numeric(15,0),
  AMT_TRUST numeric(15,0), AMT_GIFT numeric(15,0), AMT_OKC numeric(15,0), AMT_TMONEY numeric(15,0));

CREATE TABLE SL_SALE_D_SUM (
  CD_STORE varchar(10), YMD_SALE varchar(8), CD_GOODS varchar(20), QTY_SALE numeric(15,2),
  AMT_SALE numeric(15,0), AMT_BUY numeric(15,0));

CREATE TABLE SL_STOCK_MONTH (
  CD_STORE varchar(10), YM_STOCK varchar(6), CD_GOODS varchar(20), QTY_BASE numeric(15,2), YN_CLOSE varchar(1),
  PRIMARY KEY (CD_STORE, YM_STOCK, CD_GOODS));

CREATE TABLE SL_SILSA (
  CD_STORE varchar(10), YM_SILSA varchar(6), CD_WAREHOUSE varchar(10), CD_GOODS varchar(20),
  QTY_STOCK numeric(15,2), QTY_SILSA numeric(15,2), QTY_SETTLE numeric(15,2), YMD_SILSA varchar(8), YN_SILSA varchar(1),
  PRIMARY KEY (CD_STORE, YM_SILSA, CD_WAREHOUSE, CD_GOODS));

CREATE TABLE SL_SILSA_TEMP (
  CD_STORE varchar(10), YM_SILSA varchar(6), CD_GOODS varchar(20), CD_WAREHOUSE varchar(10), NO_POS varchar(10),
  QTY_SILSA numeric(15,2), REMARK varchar(200), CD_SAWON_CHG varchar(20), DT_CHANGE datetime, YMD_SILSA varchar(8),
  PRIMARY KEY (CD_STORE, YM_SILSA, CD_GOODS, CD_WAREHOUSE, NO_POS));

CREATE TABLE SL_TRANS_D (
  CD_STORE varchar(10), CD_STORE_RECEIVE varchar(10), YMD_TRANS varchar(8), CD_GOODS varchar(20),
  QTY_TRANS numeric(15,2), DS_STATUS varchar(1));

-- Full class / position name: the names of the code's levels (2, 4, 6, 8 characters), joined by '>'.
CREATE FUNCTION dbo.GetGoodsClassName(cdStore varchar, cdClass varchar) RETURNS varchar LANGUAGE sql STABLE AS $$
  SELECT string_agg(NM_CLASS, '>' ORDER BY length(CD_CLASS)) FROM MS_GOODS_CLASS
   WHERE CD_STORE = cdStore AND length(CD_CLASS) IN (2, 4, 6, 8) AND cdClass LIKE CD_CLASS || '%' $$;

CREATE FUNCTION dbo.GetGoodsPositionName(cdStore varchar, cdPosition varchar) RETURNS varchar LANGUAGE sql STABLE AS $$
  SELECT string_agg(NM_POSITION, '>' ORDER BY length(CD_POSITION)) FROM MS_GOODS_POSITION
   WHERE CD_STORE = cdStore AND length(CD_POSITION) IN (2, 4, 6, 8) AND cdPosition LIKE CD_POSITION || '%' $$;

-- Stock of a goods on a day: the month's base stock, plus purchases, minus sales, plus stock-taking
-- settlements (unless CONF position 92 is '1'), minus transfers out, plus transfers in, all of the
-- month up to that day, counted in units of the goods (QTY_NEPUM per piece).
CREATE FUNCTION dbo.GETSTOCKCOUNT(cdStore varchar, cdGoods varchar, ymd varchar) RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT sum(QTY_BASE) FROM SL_STOCK_MONTH
                    WHERE CD_STORE = cdStore AND YM_STOCK = left(ymd, 6) AND CD_GOODS = cdGoods), 0)
       + coalesce((SELECT sum(B.QTY_BUY * G.QTY_NEPUM) FROM SL_BUY_D B JOIN MS_GOODS G ON G.CD_STORE = B.CD_STORE AND G.CD_GOODS = B.CD_GOODS
                    WHERE B.CD_STORE = cdStore AND G.CD_GOODS_T = cdGoods AND B.YMD_BUY BETWEEN left(ymd, 6) || '01' AND ymd), 0)
       - coalesce((SELECT sum(A.QTY_SALE * G.QTY_NEPUM) FROM SL_SALE_D_SUM A JOIN MS_GOODS G ON G.CD_STORE = A.CD_STORE AND G.CD_GOODS = A.CD_GOODS
                    WHERE A.CD_STORE = cdStore AND G.CD_GOODS_T = cdGoods AND A.YMD_SALE BETWEEN left(ymd, 6) || '01' AND ymd), 0)
       + coalesce((SELECT sum(S.QTY_SETTLE * G.QTY_NEPUM) FROM SL_SILSA S JOIN MS_GOODS G ON G.CD_STORE = S.CD_STORE AND G.CD_GOODS = S.CD_GOODS
                     JOIN MS_STORE T ON T.CD_STORE = S.CD_STORE
                    WHERE S.CD_STORE = cdStore AND G.CD_GOODS_T = cdGoods AND S.YM_SILSA = left(ymd, 6)
                      AND S.YMD_SILSA BETWEEN left(ymd, 6) || '01' AND ymd AND substring(T.CONF, 92, 1) <> '1'), 0)
       - coalesce((SELECT sum(T.QTY_TRANS * CASE WHEN G.QTY_NEPUM = 0 THEN 1 ELSE G.QTY_NEPUM END) FROM SL_TRANS_D T
                     JOIN MS_GOODS G ON T.CD_STORE = G.CD_STORE AND T.CD_GOODS = G.CD_GOODS
                    WHERE T.CD_STORE = cdStore AND G.CD_GOODS_T = cdGoods AND T.DS_STATUS = 'R'
                      AND T.YMD_TRANS BETWEEN left(ymd, 6) || '01' AND ymd), 0)
       + coalesce((SELECT sum(T.QTY_TRANS * CASE WHEN G.QTY_NEPUM = 0 THEN 1 ELSE G.QTY_NEPUM END) FROM SL_TRANS_D T
                     JOIN MS_GOODS G ON T.CD_STORE_RECEIVE = G.CD_STORE AND T.CD_GOODS = G.CD_GOODS
                    WHERE T.CD_STORE_RECEIVE = cdStore AND G.CD_GOODS_T = cdGoods AND T.DS_STATUS = 'R'
                      AND T.YMD_TRANS BETWEEN left(ymd, 6) || '01' AND ymd), 0) $$;

-- Time-slot code of a sale: its hour, "00" to "23" (the slots of the quick report).
CREATE FUNCTION dbo.GetBetweenTime(cdStore varchar, dtSale timestamp) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
  SELECT to_char(dtSale, 'HH24') $$;
