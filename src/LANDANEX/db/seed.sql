-- LANDANEX seed rows: what the screens and the jobs start from (IDs below 1000; sequences start at 1000).

-- passwords are kept as given: encryption is off (the DES key of OraUserDAO is a placeholder)
INSERT INTO t_pubconfig VALUES ('-1', 'EMPTY', '-1', 'isEncrypt', '0');

-- data dictionary
INSERT INTO t_dictable VALUES (1, 't_dicenumitem', '枚举项', 'ITEMID', 3), (2, 't_dicagency', '预算单位', 'ITEMID', 2);
INSERT INTO t_dicelement VALUES (1, 'APPTYPE', '应用类型', 1, 1), (2, 'SYSACCOUNT', '账套', 1, 1),
  (3, 'FUNDTYPE', '资金性质', 1, 1), (4, 'AGENCY', '预算单位', 2, 2);
INSERT INTO t_dictablecolumn VALUES (1, 1, 'ITEMID', NULL, 'N'), (2, 2, 'ITEMID', NULL, 'N'),
  (11, 0, '预算单位', 'AGENCY', 'N'), (12, 0, '资金性质', 'FUNDTYPE', 'N'), (13, 0, '金额', 'AMT', 'N');
INSERT INTO t_dicenumitem VALUES
  (1, 'APPTYPE', '01', '预算编制', 1, 1, NULL), (7, 'APPTYPE', '07', '国库支付', 1, 1, NULL),
  (64, 'APPTYPE', '64', '会计核算', 1, 1, NULL), (66, 'APPTYPE', '66', '预算执行', 1, 1, NULL),
  (101, 'SYSACCOUNT', '001', '行政单位账套', 1, 1, NULL), (102, 'SYSACCOUNT', '002', '事业单位账套', 1, 1, NULL),
  (201, 'FUNDTYPE', '1', '一般预算资金', 1, 1, NULL), (202, 'FUNDTYPE', '2', '政府性基金', 1, 1, NULL),
  (203, 'FUNDTYPE', '3', '专户资金', 1, 1, NULL);
INSERT INTO t_dicagency VALUES
  (1, 'AGENCY', '001', '财政局', 1, 0, NULL), (2, 'AGENCY', '001001', '局机关', 2, 1, '001'),
  (3, 'AGENCY', '001002', '信息中心', 2, 1, '001'), (4, 'AGENCY', '002', '教育局', 1, 0, NULL),
  (5, 'AGENCY', '002001', '第一中学', 2, 1, '002'), (6, 'AGENCY', '002002', '第二中学', 2, 1, '002');

-- accounts (the SYSACCOUNT items)
INSERT INTO t_fmsysacct VALUES (101, '行政单位账套', '001', 1), (102, '事业单位账套', '002', 1);

-- menus: app menus (appsystem 1) by app type, system menus (appsystem 0); bill menus have a main bill type
INSERT INTO t_pubmenu VALUES
  (1, 1, '01', '预算编制', 0, 1, NULL), (2, 1, '0101', '预算录入', 1, 1, 1), (3, 1, '0102', '预算审核', 1, 1, 1),
  (4, 7, '07', '国库支付', 0, 1, NULL), (5, 7, '0701', '支付申请', 4, 1, 2), (6, 7, '0702', '支付查询', 4, 1, NULL),
  (7, 64, '64', '会计核算', 0, 1, NULL), (8, 64, '6401', '凭证录入', 7, 1, 3), (9, 64, '6402', '账簿查询', 7, 1, NULL),
  (10, 66, '66', '预算执行', 0, 1, NULL), (11, 66, '6605', '用款计划', 10, 1, NULL),
  (12, 66, '660501', '计划管理', 11, 1, NULL), (13, 66, '66050101', '计划录入', 12, 1, 1),
  (14, 66, '66050103', '计划审核', 12, 1, 1),
  (50, 0, '90', '系统管理', 0, 0, NULL), (51, 0, '9001', '用户管理', 50, 0, NULL), (52, 0, '9002', '权限设置', 50, 0, NULL);
INSERT INTO t_pubtoolbutton VALUES
  (1, 2, '新增', '新增预算', 1), (2, 2, '修改', '修改预算', 2), (3, 2, '删除', '删除预算', 3),
  (4, 3, '审核', '审核预算', 1), (5, 3, '退回', '退回预算', 2),
  (6, 5, '新增', '新增申请', 1), (7, 5, '送审', '申请送审', 2), (8, 6, '查询', '支付查询', 1),
  (9, 8, '新增', '新增凭证', 1), (10, 8, '记账', '凭证记账', 2), (11, 9, '打印', '打印账簿', 1),
  (12, 13, '新增', '新增计划', 1), (13, 14, '审核', '审核计划', 1);

-- control level of each app type: 1 app type, 2 menu, 3 button
INSERT INTO t_cactrllevel VALUES (1, 3), (7, 2), (64, 3), (66, 1);

-- match types: operators for values, 3-5 for dictionary items
INSERT INTO t_rumatchtype VALUES (1, '=', 0, 0), (2, '>=', 0, 0), (3, '多选', 1, 0), (4, '末级', 1, 0),
  (5, '全部', 1, 0), (6, '<=', 0, 0);

-- voucher columns open to data rules
INSERT INTO t_vmvouchermainshow VALUES (11, 1, 1), (12, 1, 1), (13, 1, 1), (11, 2, 1), (13, 2, 1), (11, 3, 1), (12, 3, 1);

-- user classes and users
INSERT INTO t_causercls VALUES (1, 0, '系统管理', '管理员'), (2, 0, '财政局', NULL), (3, 2, '预算科', NULL),
  (4, 2, '国库科', NULL);
INSERT INTO t_causer VALUES
  (1, 1, 'admin', '管理员', 1, '2017-01-01', 1, '财政局', '2030-12-31', 'admin', NULL, 1, 0, '2017-01-01', 'admin@example.org'),
  (2, 3, 'zhangsan', '张三', 1, '2017-01-01', 1, '预算科', '2030-12-31', '1', NULL, 1, 0, '2017-01-01', NULL),
  (3, 4, 'lisi', '李四', 1, '2017-01-01', 1, '国库科', '2030-12-31', '1', NULL, 1, 0, '2017-01-01', NULL);
INSERT INTO t_wfstep VALUES (1, 1);

-- rights of zhangsan: budget app, virtual account 0 (menus 0101, 0102 with buttons), account 101 (6401)
INSERT INTO t_caappright VALUES (1, 2, 1, 1, '2017-01-01'), (2, 2, 64, 1, '2017-01-01');
INSERT INTO t_caaccright VALUES (1, 0, 2, 1, '2017-01-01'), (2, 101, 2, 1, '2017-01-01');
INSERT INTO t_caaccfunc VALUES (1, 1, 1, 1, '2017-01-01'), (2, 1, 2, 1, '2017-01-01'), (3, 1, 3, 1, '2017-01-01'),
  (4, 2, 7, 1, '2017-01-01'), (5, 2, 8, 1, '2017-01-01');
INSERT INTO t_caoperright VALUES (1, 2, 1, 1, '2017-01-01'), (2, 2, 2, 1, '2017-01-01'), (3, 3, 4, 1, '2017-01-01'),
  (4, 5, 9, 1, '2017-01-01');

-- data rule of menu 0101 (virtual account): agency and fund type; zhangsan sees agencies 局机关 and 信息中心
INSERT INTO t_rudatasourcetype VALUES (1, '预算录入', 2, 0);
INSERT INTO t_rufield VALUES (1, 1, 'ITEMID', 'AGENCY', '预算单位', 1, 'N'), (2, 1, 'ITEMID', 'FUNDTYPE', '资金性质', 1, 'N');
INSERT INTO t_ruscopemain VALUES (1, '张三预算录入', NULL, 1);
INSERT INTO t_ruscopeitem VALUES (1, 3, 1, 1, NULL, 'AGENCY', 'N', 1, 1,
  '(EXISTS (Select 0 from T_RuBaseValue where x.AGENCY=T_RuBaseValue.Basevalue AND T_RuBaseValue.Scopeitemid=1))', 0);
INSERT INTO t_rubasevalue VALUES (1, 1, 2), (2, 1, 3);
INSERT INTO t_cadataright VALUES (1, 2, 1, 1, '2017-01-01');

-- bank accounts
INSERT INTO t_dicbankaccounttype VALUES (1, 'BANKACCOUNTTYPE', '01', '零余额账户', '零余额', '零余额账户', 1, 1, NULL, 'ZEROACCOUNT'),
  (2, 'BANKACCOUNTTYPE', '02', '基本账户', '基本户', '基本账户', 1, 1, NULL, 'BASICACCOUNT');
INSERT INTO t_dicbankaccount VALUES
  (1, 'ZEROACCOUNT', '001', '局机关零余额', '财政局局机关', '工商银行', '102', '6222000000000001'),
  (2, 'ZEROACCOUNT', '002', '信息中心零余额', '财政局信息中心', '工商银行', '102', '6222000000000002'),
  (3, 'BASICACCOUNT', '003', '第一中学基本户', '第一中学', '建设银行', '105', '6217000000000003');
INSERT INTO t_caaccount VALUES (1, 2, 1, 1, '6222000000000001');

-- superior departments, business mode, server addresses
INSERT INTO t_dicdepartmentcontrast VALUES (1, 'SUPERDEP', '001', '省财政厅', '省厅', '省财政厅', 1, 1, NULL);
INSERT INTO t_causersuperdeprelation VALUES (1, 2, 1);
INSERT INTO t_dmdatamanagerinfo VALUES (2);
INSERT INTO remotingaddress VALUES ('110000', '上级财政', 'localhost', '8085', '0'),
  ('110100', '本级财政', 'localhost', '8086', '2'), ('000000', '公共服务', 'localhost', '8087', '3');

-- rule setup and copy: a third bill menu outside the accounting app, so that a menu's rule can be copied
-- to two others that the rule screen lists
INSERT INTO t_pubmenu VALUES (15, 7, '0703', '支付审核', 4, 1, 2);
