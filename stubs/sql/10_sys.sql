-- Stand-in for the ERP's own system tables (users, modules, menus, condition titles); not the real schema.

-- Users: the SQL dialog and delete ask for the password of SYSTEM.
CREATE TABLE SYS_USER (
    CO_CD   VARCHAR(10)  NOT NULL,
    USER_CD VARCHAR(20)  NOT NULL,
    USER_NM VARCHAR(50),
    PASSWD  VARCHAR(100),
    PRIMARY KEY (CO_CD, USER_CD)
);
INSERT INTO SYS_USER VALUES
    ('1000', 'SYSTEM', '시스템관리자', 'system1'),
    ('1000', 'USER01', '홍길동',       'user01');

-- Modules; a module's pages have codes starting with its code.
CREATE TABLE SYS_MODULE (
    MODULE_CD VARCHAR(10) NOT NULL PRIMARY KEY,
    MODULE_NM VARCHAR(50) NOT NULL,
    SORT_SQ   INT NOT NULL
);
INSERT INTO SYS_MODULE VALUES
    ('S', '시스템관리', 1),
    ('A', '회계관리',   2),
    ('L', '물류관리',   3),
    ('H', '인사관리',   4);

-- Menus: a folder (MENU_FG 'F') or a page (MENU_FG 'P') inside a folder (PARENT_CD) at MENU_POS;
-- a page runs the page class PAGE_CD, user-report pages run SYZ9000.
CREATE TABLE SYS_MENU (
    MENU_CD   VARCHAR(20) NOT NULL PRIMARY KEY,
    MODULE_CD VARCHAR(10) NOT NULL,
    MENU_NM   VARCHAR(100) NOT NULL,
    MENU_FG   CHAR(1) NOT NULL,
    PARENT_CD VARCHAR(20),
    MENU_POS  INT NOT NULL,
    PAGE_CD   VARCHAR(20)
);
INSERT INTO SYS_MENU VALUES
    ('S100',    'S', '시스템보고서',             'F', NULL,   1, NULL),
    ('SYZ9000', 'S', '사용자정의보고서',         'P', 'S100', 1, 'SYZ9000'),
    ('SYZZ000', 'S', '공통 사용자정의보고서',    'P', 'S100', 2, 'SYZ9000'),
    ('A100',    'A', '회계보고서',               'F', NULL,   1, NULL),
    ('ACL0100', 'A', '전표입력',                 'P', 'A100', 1, 'ACL0100'),
    ('AYZ9000', 'A', '회계 사용자정의보고서',    'P', 'A100', 2, 'SYZ9000'),
    ('L100',    'L', '물류보고서',               'F', NULL,   1, NULL),
    ('LYZ9000', 'L', '물류 사용자정의보고서',    'P', 'L100', 1, 'SYZ9000'),
    ('H100',    'H', '인사보고서',               'F', NULL,   1, NULL);

-- Titles of the numbered condition kinds (CTRL_CD_xx, VACTD_CD_xx, MGM_CD_xx).
CREATE TABLE SYS_CTRL_TITLE (
    CO_CD     VARCHAR(10) NOT NULL,
    CTRL_KIND VARCHAR(20) NOT NULL,
    CTRL_CD   VARCHAR(10) NOT NULL,
    CTRL_NM   VARCHAR(100) NOT NULL,
    PRIMARY KEY (CO_CD, CTRL_KIND, CTRL_CD)
);
INSERT INTO SYS_CTRL_TITLE VALUES
    ('1000', 'CTRL_CD_',  '01', '지역구분'),
    ('1000', 'CTRL_CD_',  '02', '거래처등급'),
    ('1000', 'VACTD_CD_', '01', '부가세신고구분'),
    ('1000', 'MGM_CD_',   '01', '관리항목1');
