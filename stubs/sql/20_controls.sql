-- Stand-in for the ERP tables that the condition controls and lookups read (code helps, code lists,
-- items, sales orders, lots, customer items, VAT periods); not the real schema.

-- Standard code helps: one row per code of a help ID (CODEHELP_DEF member name) and company. The
-- help's query aliases this table A; the page's WhereClauses name the extra columns.
CREATE TABLE SYS_CODEHELP (
    HELP_ID    VARCHAR(20)  NOT NULL,
    CO_CD      VARCHAR(10)  NOT NULL,
    CD         VARCHAR(30)  NOT NULL,
    NM         VARCHAR(100) NOT NULL,
    BASELOC_FG CHAR(1),
    BASELOC_CD VARCHAR(10),
    TR_CD      VARCHAR(20),
    CUST_CD    VARCHAR(20),
    USE_YN     CHAR(1),
    TR_FG      CHAR(1),
    CTRL_CD    VARCHAR(10),
    MODULE_CD  VARCHAR(10),
    KEY (HELP_ID, CO_CD, CD)
);
INSERT INTO SYS_CODEHELP (HELP_ID, CO_CD, CD, NM, BASELOC_FG, BASELOC_CD, TR_CD, CUST_CD, USE_YN, TR_FG, CTRL_CD, MODULE_CD) VALUES
    ('DIV',        '1000', '1000',   '본사',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('DIV',        '1000', '2000',   '공장',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('DEPT',       '1000', 'D100',   '관리부',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('DEPT',       '1000', 'D200',   '영업부',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('EMP',        '1000', 'USER01', '홍길동',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('EMP',        '1000', 'USER02', '김철수',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('TR',         '1000', 'T001',   '(주)가나상사', NULL, NULL,   'T001', NULL,   '1',  '1',  NULL, NULL),
    ('TR',         '1000', 'T002',   '다라물산',     NULL, NULL,   'T002', NULL,   '1',  '3',  NULL, NULL),
    ('TR',         '1000', 'T003',   '마바무역',     NULL, NULL,   'T003', NULL,   '1',  '7',  NULL, NULL),
    ('TR',         '1000', 'T004',   '사아유통',     NULL, NULL,   'T004', NULL,   '0',  '1',  NULL, NULL),
    ('SHIP_TR',    '1000', 'S0001',  '가나 본점',    NULL, NULL,   NULL,   'T001', NULL, NULL, NULL, NULL),
    ('SHIP_TR',    '1000', 'S0002',  '가나 지점',    NULL, NULL,   NULL,   'T001', NULL, NULL, NULL, NULL),
    ('SHIP_TR',    '1000', 'S0003',  '다라 창고',    NULL, NULL,   NULL,   'T002', NULL, NULL, NULL, NULL),
    ('ITEMGRP',    '1000', 'G001',   '원자재',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('ITEMGRP',    '1000', 'G002',   '제품',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LOC',        '1000', 'W001',   '자재창고',     '0',  NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LOC',        '1000', 'W002',   '제품창고',     '0',  NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LOC',        '1000', 'P001',   '가공공정',     '1',  NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LOC',        '1000', 'O001',   '외주공정',     '2',  NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('INLOC',      '1000', 'L001',   '자재A구역',    NULL, 'W001', 'T001', NULL,   NULL, NULL, NULL, NULL),
    ('INLOC',      '1000', 'L002',   '자재B구역',    NULL, 'W001', NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('INLOC',      '1000', 'L003',   '제품구역',     NULL, 'W002', NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('INLOC',      '1000', 'L101',   '가공1라인',    NULL, 'P001', NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('INLOC',      '1000', 'L201',   '외주A위치',    NULL, 'O001', 'T002', NULL,   NULL, NULL, NULL, NULL),
    ('MGM_LS',     '1000', 'M01',    '관리구분1',    NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('MGM_LP',     '1000', 'M02',    '관리구분2',    NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('PJT',        '1000', 'P2024',  '2024 신제품',  NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('EXCH',       '1000', 'KRW',    '원화',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('EXCH',       '1000', 'USD',    '미국달러',     NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LMLOT',      '1000', 'LOT-A1', 'A1 로트',      NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('SYSCODE',    '1000', '001',    '서울',         NULL, NULL,   NULL,   NULL,   NULL, NULL, '01', NULL),
    ('SYSCODE',    '1000', '002',    '부산',         NULL, NULL,   NULL,   NULL,   NULL, NULL, '01', NULL),
    ('SYSCODE',    '1000', '001',    'A등급',        NULL, NULL,   NULL,   NULL,   NULL, NULL, '02', NULL),
    ('SYS_CTRL_H', '1000', '01',     '지역구분',     NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, 'A'),
    ('SYS_CTRL_H', '1000', '02',     '거래처등급',   NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, 'S'),
    ('SYS_CTRL_H', '1000', '03',     '직급',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, 'H'),
    ('VACTD',      '1000', '001',    '일반과세',     NULL, NULL,   NULL,   NULL,   NULL, NULL, '01', NULL),
    ('VACTD',      '1000', '002',    '영세율',       NULL, NULL,   NULL,   NULL,   NULL, NULL, '01', NULL),
    ('SYS_MGM',    '1000', 'MG001',  '관리항목값1',  NULL, NULL,   NULL,   NULL,   NULL, NULL, '01', NULL),
    ('ACCT',       '1000', '10100',  '현금',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('ACCT',       '1000', '10800',  '외상매출금',   NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('EMP_PLN_NO', '1000', 'E0001',  '홍길동',       NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('SYS_PLNS',   '1000', 'PG001',  '영업1팀',      NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LAS_ASBAD',  '1000', 'B001',   '부품 불량',    NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LAS_SYMP',   '1000', 'Y001',   '소음',         NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL),
    ('LAS_MANA',   '1000', 'R001',   '부품 교체',    NULL, NULL,   NULL,   NULL,   NULL, NULL, NULL, NULL);

-- Partner of a base location: read by the EXISTS condition of the TR_CD_BASELOC_CD_x lookups.
CREATE TABLE SLOC (
    CO_CD      VARCHAR(10) NOT NULL,
    BASELOC_CD VARCHAR(10) NOT NULL,
    TR_CD      VARCHAR(20) NOT NULL,
    PRIMARY KEY (CO_CD, BASELOC_CD, TR_CD)
);
INSERT INTO SLOC VALUES
    ('1000', 'W001', 'T001'),
    ('1000', 'O001', 'T002');

-- Code lists of the combo conditions (CtrlCode.GetCodeData): FIELD_CD is the flag name.
CREATE TABLE SYS_CODE (
    CO_CD    VARCHAR(10)  NOT NULL,
    FIELD_CD VARCHAR(20)  NOT NULL,
    FLAG_CD  VARCHAR(10)  NOT NULL,
    FLAG_NM  VARCHAR(100) NOT NULL,
    PRIMARY KEY (CO_CD, FIELD_CD, FLAG_CD)
);
INSERT INTO SYS_CODE VALUES
    ('1000', 'SO_FG',     '1', '내수'),
    ('1000', 'SO_FG',     '2', '수출'),
    ('1000', 'VAT_FG',    '1', '과세'),
    ('1000', 'VAT_FG',    '2', '면세'),
    ('1000', 'ACCT_FG',   '0', '원재료'),
    ('1000', 'ACCT_FG',   '2', '제품'),
    ('1000', 'ODR_FG',    '0', '구매'),
    ('1000', 'ODR_FG',    '1', '생산'),
    ('1000', 'SUNGIN_FG', '0', '미승인'),
    ('1000', 'SUNGIN_FG', '1', '승인'),
    ('1000', 'USE_YN',    '0', '미사용'),
    ('1000', 'USE_YN',    '1', '사용'),
    ('1000', 'EXPIRE_YN', '0', '미마감'),
    ('1000', 'EXPIRE_YN', '1', '마감'),
    ('1000', 'DOC_FG',    '1', '입고'),
    ('1000', 'DOC_FG',    '2', '출고'),
    ('1000', 'QC_FG',     '0', '무검사'),
    ('1000', 'QC_FG',     '1', '검사'),
    ('1000', 'SUB_TP',    '1', '정상'),
    ('1000', 'SUB_TP',    '2', '재작업');

-- Items (BPM_SITEM_HELP).
CREATE TABLE SITEM (
    CO_CD      VARCHAR(10)  NOT NULL,
    ITEM_CD    VARCHAR(30)  NOT NULL,
    ITEM_NM    VARCHAR(100) NOT NULL,
    ITEM_DC    VARCHAR(100),
    UNIT_DC    VARCHAR(10),
    ITEMGRP_CD VARCHAR(10),
    ACCT_FG    CHAR(1),
    PRIMARY KEY (CO_CD, ITEM_CD)
);
INSERT INTO SITEM VALUES
    ('1000', 'A100', '볼트',   'M10x30', 'EA', 'G001', '0'),
    ('1000', 'A200', '너트',   'M10',    'EA', 'G001', '0'),
    ('1000', 'B100', '펌프',   'P-200',  'SET', 'G002', '2');

-- Sales orders (BPM_SONB_HELP).
CREATE TABLE SSO (
    CO_CD     VARCHAR(10) NOT NULL,
    SO_NB     VARCHAR(20) NOT NULL,
    SO_DT     CHAR(8)     NOT NULL,
    TR_CD     VARCHAR(20) NOT NULL,
    REMARK_DC VARCHAR(100),
    PRIMARY KEY (CO_CD, SO_NB)
);
INSERT INTO SSO VALUES
    ('1000', 'SO2401000001', '20240105', 'T001', '볼트 납품'),
    ('1000', 'SO2401000002', '20240112', 'T001', '너트 납품'),
    ('1000', 'SO2402000001', '20240203', 'T002', '펌프 수출');

-- Lots of a year (the page's LOT_NB lookup: SELECT LOT_NB FROM VL_LOTNB WHERE CO_CD AND P_YR).
CREATE TABLE VL_LOTNB (
    CO_CD  VARCHAR(10) NOT NULL,
    P_YR   CHAR(4)     NOT NULL,
    LOT_NB VARCHAR(20) NOT NULL,
    PRIMARY KEY (CO_CD, P_YR, LOT_NB)
);
INSERT INTO VL_LOTNB VALUES
    ('1000', '2024', 'LOT2024-001'),
    ('1000', '2024', 'LOT2024-002'),
    ('1000', '2025', 'LOT2025-001'),
    ('1000', '2026', 'LOT2026-001');

-- Customer items of a partner (the page's CITEM_CD lookup).
CREATE TABLE LX_CITEM (
    CO_CD    VARCHAR(10)  NOT NULL,
    TR_CD    VARCHAR(20)  NOT NULL,
    CITEM_CD VARCHAR(30)  NOT NULL,
    CITEM_NM VARCHAR(100) NOT NULL,
    CITEM_DC VARCHAR(100),
    CUNIT_DC VARCHAR(10),
    PRIMARY KEY (CO_CD, TR_CD, CITEM_CD)
);
INSERT INTO LX_CITEM VALUES
    ('1000', 'T001', 'C-A100', '가나 볼트', 'M10x30', 'EA'),
    ('1000', 'T001', 'C-A200', '가나 너트', 'M10',    'EA'),
    ('1000', 'T002', 'C-B100', '다라 펌프', 'P-200',  'SET');

-- VAT periods of a division and year (the page's CHASU lookup; its SQL Server text fails on MariaDB).
CREATE TABLE CIV_CHASU (
    CO_CD  VARCHAR(10) NOT NULL,
    DIV_CD VARCHAR(10) NOT NULL,
    P_YR   CHAR(4)     NOT NULL,
    CHASU  VARCHAR(3)  NOT NULL,
    SMM    CHAR(6)     NOT NULL,
    FMM    CHAR(6)     NOT NULL,
    PRIMARY KEY (CO_CD, DIV_CD, P_YR, CHASU)
);
INSERT INTO CIV_CHASU VALUES
    ('1000', '1000', '2024', '1', '202401', '202406'),
    ('1000', '1000', '2024', '2', '202407', '202412');
