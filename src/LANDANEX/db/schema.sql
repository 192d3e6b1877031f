-- LANDANEX security module: tables, sequences and views the DAOs use (MariaDB, sql_mode=ORACLE).
-- Keys are taken from the sequences by the program (OraBaseDAO.GetSNO); seed rows use numbers below 1000.

-- users, user classes and their rights
CREATE TABLE t_causercls (userclsid NUMBER(9) PRIMARY KEY, supperid NUMBER(9) DEFAULT 0 NOT NULL,
  name VARCHAR2(40), remark VARCHAR2(200));
CREATE TABLE t_causer (userid NUMBER(9) PRIMARY KEY, userclsid NUMBER(9), code VARCHAR2(20) NOT NULL,
  name VARCHAR2(50), managerid NUMBER(9), createdate VARCHAR2(10), onlinenum NUMBER(4), organ VARCHAR2(50),
  overduedate VARCHAR2(10), password VARCHAR2(50), remark VARCHAR2(200), state NUMBER(1), type NUMBER(1),
  updatedate VARCHAR2(10), email VARCHAR2(200));
CREATE TABLE t_causersuperdeprelation (itemid NUMBER(9) PRIMARY KEY, userid NUMBER(9), superdepartmentid NUMBER(9));
CREATE TABLE t_caappright (apprightid NUMBER(9) PRIMARY KEY, userid NUMBER(9), apptypeid NUMBER(9),
  managerid NUMBER(9), createdate VARCHAR2(10));
CREATE TABLE t_caaccright (accrightid NUMBER(9) PRIMARY KEY, acctid NUMBER(9), userid NUMBER(9),
  managerid NUMBER(9), createdate VARCHAR2(10));
CREATE TABLE t_caaccfunc (acfuncid NUMBER(9) PRIMARY KEY, accrightid NUMBER(9), menuid NUMBER(9),
  managerid NUMBER(9), createdate VARCHAR2(10));
CREATE TABLE t_caoperright (operrightid NUMBER(9) PRIMARY KEY, acfuncid NUMBER(9), buttonid NUMBER(9),
  managerid NUMBER(9), createdate VARCHAR2(10));
CREATE TABLE t_cadataright (datarightid NUMBER(9) PRIMARY KEY, acfuncid NUMBER(9), scoperuleid NUMBER(9),
  managerid NUMBER(9), createdate VARCHAR2(10));
CREATE TABLE t_cactrllevel (apptypeid NUMBER(9) PRIMARY KEY, ctrllevel NUMBER(1));
CREATE TABLE t_caaccount (itemid NUMBER(9) PRIMARY KEY, userid NUMBER(9), accounttypeid NUMBER(9),
  accountid NUMBER(9), accountcode VARCHAR2(200));

-- data-right rules
CREATE TABLE t_rudatasourcetype (datasourcetypeid NUMBER(9) PRIMARY KEY, datasourcetypename VARCHAR2(50),
  menuid NUMBER(9), acctid NUMBER(9));
CREATE TABLE t_rufield (fieldid NUMBER(9) PRIMARY KEY, datasourcetypeid NUMBER(9), columncode VARCHAR2(50),
  elementcode VARCHAR2(30), elementname VARCHAR2(50), isenum NUMBER(1), datatype VARCHAR2(4));
CREATE TABLE t_rumatchtype (matchtypeid NUMBER(9) PRIMARY KEY, matchtypename VARCHAR2(50), isenum NUMBER(1),
  matchtypeappscope NUMBER(9));
CREATE TABLE t_ruscopemain (scoperuleid NUMBER(9) PRIMARY KEY, scoperulename VARCHAR2(50), remark VARCHAR2(200),
  datasourcetypeid NUMBER(9));
CREATE TABLE t_ruscopeitem (scopeitemid NUMBER(9) PRIMARY KEY, matchtypeid NUMBER(9), fieldid NUMBER(9),
  scoperuleid NUMBER(9), basevalue VARCHAR2(50), elementcode VARCHAR2(30), datatype VARCHAR2(4),
  isenum NUMBER(1), isinclude NUMBER(1), `condition` VARCHAR2(4000), sequenceno NUMBER(3));
CREATE TABLE t_rubasevalue (basevalueid NUMBER(9) PRIMARY KEY, scopeitemid NUMBER(9), basevalue NUMBER(9));

-- tables of other modules: menus, buttons, settings, accounts, workflow, vouchers
CREATE TABLE t_pubmenu (menuid NUMBER(9) PRIMARY KEY, apptypeid NUMBER(9), code VARCHAR2(20), name VARCHAR2(50),
  parentid NUMBER(9) DEFAULT 0, appsystem NUMBER(1), mainbilltypeid NUMBER(9));
CREATE TABLE t_pubtoolbutton (buttonid NUMBER(9) PRIMARY KEY, menuid NUMBER(9), name VARCHAR2(50),
  wholename VARCHAR2(100), buttonorder NUMBER(3));
CREATE TABLE t_pubconfig (userid VARCHAR2(20), apptype VARCHAR2(20), menuid VARCHAR2(20), keycode VARCHAR2(50),
  keyvalue VARCHAR2(200));
CREATE TABLE t_fmsysacct (acctid NUMBER(9) PRIMARY KEY, acctname VARCHAR2(100), acctcode VARCHAR2(20), creater NUMBER(9));
CREATE TABLE t_wfstep (stepid NUMBER(9) PRIMARY KEY, caller NUMBER(9));
CREATE TABLE t_dmdatamanagerinfo (businessmode NUMBER(2));
CREATE TABLE t_vmvouchermainshow (columnid NUMBER(9), voucherid NUMBER(9), isright NUMBER(1));
CREATE TABLE remotingaddress (districtcode VARCHAR2(20), districtname VARCHAR2(100), serveraddress VARCHAR2(100),
  port VARCHAR2(10), addresstype VARCHAR2(2));

-- data dictionary: elements, their tables and columns, and the item tables (ITEMID is the key)
CREATE TABLE t_dictable (tableid NUMBER(9) PRIMARY KEY, tablecode VARCHAR2(30), tablename VARCHAR2(50),
  keycolumn VARCHAR2(30), tabletype NUMBER(1));
CREATE TABLE t_dicelement (elementid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), elementname VARCHAR2(50),
  codetype NUMBER(1), tableid NUMBER(9));
CREATE TABLE t_dictablecolumn (columnid NUMBER(9) PRIMARY KEY, tableid NUMBER(9), columnname VARCHAR2(50),
  sourceelement VARCHAR2(30), datatype VARCHAR2(4));
CREATE TABLE t_dicenumitem (itemid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), itemcode VARCHAR2(50),
  itemname VARCHAR2(100), levelno NUMBER(3), isleaf NUMBER(2), superitemcode VARCHAR2(50));
CREATE TABLE t_dicagency (itemid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), itemcode VARCHAR2(50),
  itemname VARCHAR2(100), levelno NUMBER(3), isleaf NUMBER(2), superitemcode VARCHAR2(50));
CREATE TABLE t_dicdepartmentcontrast (itemid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), itemcode VARCHAR2(50),
  itemname VARCHAR2(100), shortname VARCHAR2(100), wholename VARCHAR2(100), levelno NUMBER(3), isleaf NUMBER(2),
  superitemcode VARCHAR2(30));
CREATE TABLE t_dicbankaccounttype (itemid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), itemcode VARCHAR2(50),
  itemname VARCHAR2(100), shortname VARCHAR2(100), wholename VARCHAR2(100), levelno NUMBER(3), isleaf NUMBER(2),
  superitemcode VARCHAR2(50), accounttype VARCHAR2(30));
CREATE TABLE t_dicbankaccount (itemid NUMBER(9) PRIMARY KEY, elementcode VARCHAR2(30), itemcode VARCHAR2(50),
  itemname VARCHAR2(100), accountname VARCHAR2(100), bankname VARCHAR2(100), bankno VARCHAR2(30), accountno VARCHAR2(50));

CREATE VIEW v_bankaccount AS
  SELECT elementcode, itemid, itemcode, itemname, accountname, bankname, bankno, accountno FROM t_dicbankaccount;

-- every user's granted menus, with the menu's rule fields and the user's rule on each
CREATE VIEW v_causerright AS
  SELECT c.name userclass, u.name username, m.code menucode, m.name menuname,
    CASE WHEN f.fieldid IS NULL THEN '否' ELSE '是' END isrule, f.elementname,
    CASE WHEN si.scopeitemid IS NULL THEN '否' ELSE '是' END isdistributed, mt.matchtypename,
    t.tablecode, bv.basevalue, CASE si.isinclude WHEN 1 THEN '包含' WHEN 0 THEN '不包含' END isclude,
    f.elementcode
  FROM t_causer u
    JOIN t_causercls c ON c.userclsid = u.userclsid
    JOIN t_caaccright a ON a.userid = u.userid
    JOIN t_caaccfunc af ON af.accrightid = a.accrightid
    JOIN t_pubmenu m ON m.menuid = af.menuid
    LEFT JOIN t_rudatasourcetype ds ON ds.menuid = m.menuid AND ds.acctid = a.acctid
    LEFT JOIN t_rufield f ON f.datasourcetypeid = ds.datasourcetypeid
    LEFT JOIN t_cadataright d ON d.acfuncid = af.acfuncid
    LEFT JOIN t_ruscopeitem si ON si.scoperuleid = d.scoperuleid AND si.fieldid = f.fieldid
    LEFT JOIN t_rumatchtype mt ON mt.matchtypeid = si.matchtypeid
    LEFT JOIN t_rubasevalue bv ON bv.scopeitemid = si.scopeitemid
    LEFT JOIN t_dicelement e ON e.elementcode = f.elementcode
    LEFT JOIN t_dictable t ON t.tableid = e.tableid;

CREATE SEQUENCE s_causer START WITH 1000;
CREATE SEQUENCE s_causercls START WITH 1000;
CREATE SEQUENCE s_causersuperdeprelation START WITH 1000;
CREATE SEQUENCE s_caappright START WITH 1000;
CREATE SEQUENCE s_caaccright START WITH 1000;
CREATE SEQUENCE s_caaccfunc START WITH 1000;
CREATE SEQUENCE s_caoperright START WITH 1000;
CREATE SEQUENCE s_cadataright START WITH 1000;
CREATE SEQUENCE s_ruscopemain START WITH 1000;
CREATE SEQUENCE s_ruscopeitem START WITH 1000;
CREATE SEQUENCE s_rubasevalue START WITH 1000;
CREATE SEQUENCE s_rudatasourcetype START WITH 1000;
CREATE SEQUENCE s_rufield START WITH 1000;
CREATE SEQUENCE s_caaccount START WITH 1000;
CREATE SEQUENCE s_dicdepartmentcontrast START WITH 1000;
