-- Sample rows of the store database for runs and tests (loaded by stubs/SqlServer/start.sh).
-- Dates are relative to today, so open orders and live promotions stay current.
-- Staff 0001's password is 1234 (NO_PASSWORD is the PDA's Encrypt(password, 2843)).
TRUNCATE MS_STORE, MS_CODE, MS_PRINT_H, MS_TRD, MS_MEMBER, MS_SAWON, MS_GOODS, MS_GOODS_TRD, MS_GOODS_CLASS,
  MS_GOODS_POSITION, MS_SPC_H, MS_SPC_D, MS_SPC_TEMP, MS_PRINT_TEMP, SL_ORDER_REQUEST, SL_ORDER_H, SL_ORDER_D,
  SL_BUY_H, SL_BUY_D, SL_ACCT, SL_SALE_H, SL_SALE_D, SL_CARD, SL_PNT_OCCUR, SL_SALE_H_SUM, SL_SALE_D_SUM,
  SL_STOCK_MONTH, SL_SILSA, SL_SILSA_TEMP, SL_TRANS_D;

INSERT INTO MS_STORE (CD_STORE, NO_BIZER, NM_STORE, NM_BOSS, TEL_OFFICE, ADDR1, RCP_TITLE1, RCP_END1, CONF,
  PNT_MIN_USE, DC_UNIT, LEN_CARD, GOODS_LENGTH)
VALUES ('0000', '1000000000', '본사', '김대표', '02-000-0000', '서울', '본사', '감사합니다', repeat('0', 300), 1000, 10, 16, 13),
       ('0001', '1234567890', '샘플마트', '홍사장', '02-123-4567', '서울시 중구', '샘플마트', '감사합니다',
        overlay(repeat('0', 300) placing '33' from 251), 1000, 10, 16, 13);

-- POS numbers (kind 01, NM_CODE1: the PDA's POS number 90 is registered); warehouses (kind 58) have three-character codes.
-- Point codes (kinds 05, 09): NM_CODE2 '1' saves points, NM_CODE3 '1' by percent of cash (NM_CODE4),
-- cash receipt (NM_CODE6), card (NM_CODE8) and credit (NM_CODE12).
INSERT INTO MS_CODE (CD_STORE, CD_KIND, CD_CODE, NM_CODE1, NM_CODE2, NM_CODE3, NM_CODE4, NM_CODE6, NM_CODE8, NM_CODE12, DS_STATUS) VALUES
  ('0001', '01', '90', '90', '', '', '', '', '', '', '0'),
  ('0001', '02', '01', '신용카드', '', '', '', '', '', '', '0'),
  ('0001', '05', '01', '일반회원', '1', '1', '1', '1', '1', '1', '0'),
  ('0001', '09', '01', '일반매출처', '1', '1', '1', '1', '1', '1', '0'),
  ('0001', '11', '301', '현금매입', '', '3', '', '', '', '', '0'),
  ('0001', '58', '001', '창고', '', '', '', '', '', '', '0');

INSERT INTO MS_PRINT_H (CD_STORE, DS_PRINT, CD_TEMPLATE, NM_TEMPLATE, YN_USE) VALUES ('0001', '1', 1, '기본라벨', 'Y');

INSERT INTO MS_TRD (CD_STORE, CD_TRDPL, NM_TRDPL, DS_TRDPL, DS_STATUS, DS_PRICE_BUY, RATE_INCENTIVES, DS_DUTYFREE,
  CD_POINT, DS_PRICE, TEL_OFFICE, YN_TRUST) VALUES
  ('0001', '000001', '농심대리점', 'B', '0', '0', 1.5, 'N', '', '9', '02-111-1111', 'N'),
  ('0001', '000002', '코카콜라', 'M', '0', NULL, NULL, NULL, '', '0', '02-222-2222', 'N'),
  ('0001', '000003', '동네식당', 'S', '0', NULL, NULL, NULL, '01', '1', '02-333-3333', 'Y');

INSERT INTO MS_MEMBER (CD_STORE, CD_MEMBER, NM_MEMBER, DS_MEMBER, DS_CLASS, DS_STATUS, TEL_MOBIL, ADDR1, YN_TRUST, NO_CARD, DS_PRICE)
VALUES ('0001', '0000000001', '홍길동', '01', '0', '0', '010-1234-5678', '서울', 'N', '1111222233334444', '0');

INSERT INTO MS_SAWON (CD_STORE, CD_SAWON, NM_SAWON, NO_PASSWORD, YMD_ENTRANCE, NM_RANK, YN_USE, DT_CHANGE, YN_AUTHORITY)
VALUES ('0001', '0001', '관리자', '3A363E2D', '20200101', '점장', 'Y', '2024-01-02 09:00', 'Y');

INSERT INTO MS_GOODS_CLASS (CD_STORE, CD_CLASS, NM_CLASS) VALUES
  ('0001', '01', '식품'), ('0001', '0101', '과자'), ('0001', '010101', '스낵'), ('0001', '02', '음료');
INSERT INTO MS_GOODS_POSITION (CD_STORE, CD_POSITION, NM_POSITION) VALUES ('0001', '01', '1층'), ('0001', '0101', 'A열');

INSERT INTO MS_GOODS (CD_STORE, CD_GOODS, NM_GOODS, NM_GOODS_SHORT, DS_GOODS, YN_DC, YN_POINT, DS_STOCK, CD_GOODS_T,
  QTY_NEPUM, NM_SPEC, NM_UNIT, CD_POSITION, CD_TRDPL, CD_CLASS, PR_BUY, PR_SALE, PR_SALE_PROFIT, DS_TAX, QTY_SAFETY,
  CD_BOTTLE, YN_PRICEFIX, YN_SALEEND, YN_LINK, DT_CHANGE) VALUES
  ('0001', '8801043014809', '새우깡', '새우깡', 'N', 'Y', 'Y', '0', '8801043014809', 1, '90g', '봉', '0101', '000001', '010101', 800, 1200, 33.33, '1', 10, '', 'N', 'N', 'N', '2024-01-02 09:00'),
  ('0001', '8801094013004', '코카콜라', '코카콜라', 'N', 'Y', 'Y', '0', '8801094013004', 1, '1.5L', '병', '0101', '000002', '02', 1500, 2500, 40, '1', 5, '', 'N', 'N', 'N', '2024-01-02 09:00'),
  ('0000', '8801043014809', '새우깡', '새우깡', 'N', 'Y', 'Y', '0', '8801043014809', 1, '90g', '봉', '', '', '010101', 800, 1200, 33.33, '1', 0, '', 'N', 'N', 'N', '2024-01-02 09:00');

INSERT INTO MS_GOODS_TRD (CD_STORE, CD_TRDPL, CD_GOODS, YMD_BUY, PR_BUY, YMD_SALE, PR_SALE) VALUES
  ('0001', '000001', '8801043014809', to_char(current_date, 'YYYYMMDD'), 790, to_char(current_date, 'YYYYMMDD'), 1150);

INSERT INTO MS_SPC_H (CD_STORE, DS_SPC, NO_SPC, NM_SPC, DC_RATE, DT_FROM, DT_TO, WEEKLY, TIME_FROM, TIME_TO, DT_FROM_BUY, DT_TO_BUY, YN_USE)
VALUES ('0001', '0', '0001', '새우깡 특가', 0, to_char(current_date - 1, 'YYYYMMDD'), to_char(current_date + 30, 'YYYYMMDD'),
        '1111111', '0000', '2359', to_char(current_date - 1, 'YYYYMMDD'), to_char(current_date + 30, 'YYYYMMDD'), 'Y');
INSERT INTO MS_SPC_D (CD_STORE, DS_SPC, NO_SPC, CD_GOODS, PR_BUY, PR_SALE, RT_SALE, QTY_SPC, RT_BUY, RATE_FEE, QTY_RCP, YN_USE)
VALUES ('0001', '0', '0001', '8801043014809', 700, 1000, 0, 0, 0, 0, 0, 'Y');

INSERT INTO SL_ORDER_H (CD_STORE, YMD_ORDER, NO_ORDER, DS_ORDER, DS_STEP, CD_TRDPL, AMT_DUTY, AMT_TAX, AMT_DUTYFREE,
  AMT_BOTTLE, AMT_ORDER, AMT_CASH, AMT_TRUST, CD_SAWON_CHG)
VALUES ('0001', to_char(current_date, 'YYYYMMDD'), '0001', '0', '0', '000001', 7273, 727, 0, 0, 8000, 0, 8000, '0001');
INSERT INTO SL_ORDER_D (CD_STORE, YMD_ORDER, NO_ORDER, CD_GOODS, PR_ORDER, QTY_ORDER, AMT_DUTY, AMT_TAX, AMT_DUTYFREE, AMT_BOTTLE, AMT_ORDER, PR_SALE)
VALUES ('0001', to_char(current_date, 'YYYYMMDD'), '0001', '8801043014809', 800, 10, 7273, 727, 0, 0, 8000, 1200);

INSERT INTO SL_STOCK_MONTH (CD_STORE, YM_STOCK, CD_GOODS, QTY_BASE, YN_CLOSE)
VALUES ('0001', to_char(current_date, 'YYYYMM'), '8801043014809', 50, 'N');

INSERT INTO SL_SALE_H_SUM (CD_STORE, YMD_SALE, AMT_SALE, AMT_BUY, CNT_CUSTOMER, AMT_CARD, AMT_CASH, AMT_CASHRCP,
  AMT_CHECK, AMT_TRUST, AMT_GIFT, AMT_OKC, AMT_TMONEY)
VALUES ('0001', to_char(current_date, 'YYYYMMDD'), 10000, 7500, 3, 6000, 4000, 0, 0, 0, 0, 0, 0);
INSERT INTO SL_SALE_D_SUM (CD_STORE, YMD_SALE, CD_GOODS, QTY_SALE, AMT_SALE, AMT_BUY)
VALUES ('0001', to_char(current_date, 'YYYYMMDD'), '8801043014809', 5, 6000, 4000),
       ('0001', to_char(current_date, 'YYYYMMDD'), '8801094013004', 2, 4000, 3500);
