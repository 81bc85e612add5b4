-- Stand-in for the ERP's own accounting ledger (posted entries per account and partner); not the real schema.
CREATE TABLE ACCT_LEDGER (
    LEDGER_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CO_CD     VARCHAR(10) NOT NULL,
    DIV_CD    VARCHAR(10) NOT NULL,
    GISU      INT NOT NULL,
    ACCT_CD   VARCHAR(10) NOT NULL,
    ACCT_NM   VARCHAR(100),
    TR_CD     VARCHAR(20),
    TR_NM     VARCHAR(100),
    TRGRP_CD  VARCHAR(10),
    TRGRP_NM  VARCHAR(100),
    FILL_DT   CHAR(8) NOT NULL,
    DR_AM     DECIMAL(19,4) NOT NULL DEFAULT 0,
    CR_AM     DECIMAL(19,4) NOT NULL DEFAULT 0
);
INSERT INTO ACCT_LEDGER (CO_CD, DIV_CD, GISU, ACCT_CD, ACCT_NM, TR_CD, TR_NM, TRGRP_CD, TRGRP_NM, FILL_DT, DR_AM, CR_AM) VALUES
    ('1000', '1000', 10, '10800', '외상매출금', '00001', '(주)가나상사', 'G01', '주요거래처', '20240115', 1000000, 0),
    ('1000', '1000', 10, '10800', '외상매출금', '00001', '(주)가나상사', 'G01', '주요거래처', '20240220',       0, 400000),
    ('1000', '1000', 10, '10800', '외상매출금', '00002', '다라산업',     'G01', '주요거래처', '20240305',  500000, 0),
    ('1000', '1000', 10, '10800', '외상매출금', '00002', '다라산업',     'G01', '주요거래처', '20240410',       0, 200000),
    ('1000', '2000', 10, '10800', '외상매출금', '00003', '마바물산',     'G02', '일반거래처', '20240120',  300000, 0),
    ('1000', '2000', 10, '10800', '외상매출금', '00003', '마바물산',     'G02', '일반거래처', '20240315',       0, 100000),
    ('1000', '1000', 10, '25100', '외상매입금', '00003', '마바물산',     'G02', '일반거래처', '20240201',       0, 700000),
    ('1000', '1000', 10, '25100', '외상매입금', '00003', '마바물산',     'G02', '일반거래처', '20240325',  250000, 0),
    ('1000', '1000',  9, '10800', '외상매출금', '00001', '(주)가나상사', 'G01', '주요거래처', '20231210',  900000, 0);
