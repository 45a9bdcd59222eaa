-- Insurance centre tables (CenterService.cs). Flags are text: vali_flag '1' valid, '0' cancelled or reversed.

-- Every enveloped message the centre answered; 2601 reverses one by its msgid
CREATE TABLE IF NOT EXISTS center_msg (
  id INTEGER PRIMARY KEY AUTOINCREMENT, msgid TEXT, infno TEXT, fixmedins_code TEXT, opter TEXT, sign_no TEXT,
  insuplc_admdvs TEXT, psn_no TEXT, inf_time TEXT, input TEXT, infcode INTEGER, err_msg TEXT, vali_flag TEXT DEFAULT '1');
CREATE INDEX IF NOT EXISTS center_msg_msgid ON center_msg (msgid);

-- Sign-ins (9001)
CREATE TABLE IF NOT EXISTS center_signin (
  id INTEGER PRIMARY KEY AUTOINCREMENT, sign_no TEXT, fixmedins_code TEXT, opter_no TEXT, mac TEXT, ip TEXT, sign_time TEXT);

-- Catalogues and dictionaries, by the function that serves them: queries 1201, 1304, 1312, 1316, 1318, 1319,
-- dictionary 1901, and the directory downloads (1301, 1305, 1306, ...; rows carry "ver"). One JSON object per row;
-- a download file writes its values in this order.
CREATE TABLE IF NOT EXISTS center_catalog (
  id INTEGER PRIMARY KEY AUTOINCREMENT, list_no TEXT NOT NULL, row TEXT NOT NULL);

-- The hospital's items mapped to the catalogue: 3301 adds, 3302 cancels, 1317 queries
CREATE TABLE IF NOT EXISTS center_mapping (
  id INTEGER PRIMARY KEY AUTOINCREMENT, fixmedins_code TEXT, medins_list_codg TEXT, medins_list_name TEXT,
  insu_admdvs TEXT, list_type TEXT, med_list_codg TEXT, begndate TEXT, enddate TEXT, aprvno TEXT, dosform TEXT,
  exct_cont TEXT, item_cont TEXT, prcunt TEXT, spec TEXT, pacspec TEXT, memo TEXT, vali_flag TEXT DEFAULT '1',
  rid TEXT, updt_time TEXT, crter_id TEXT, crter_name TEXT, crte_time TEXT, msgid TEXT);

-- Settlements the centre holds (3201/3202 check against them): the insurance client's trades, taken from its
-- trades.xml at each check, with the card's insured area. Amounts are positive; a refund row has refd_setl_flag '1' and counts negative.
CREATE TABLE IF NOT EXISTS center_setl (
  id INTEGER PRIMARY KEY AUTOINCREMENT, setl_id TEXT, psn_no TEXT, insuplc_admdvs TEXT, setl_time TEXT,
  medfee_sumamt REAL, fund_pay_sumamt REAL, acct_pay REAL, psn_cash_pay REAL, refd_setl_flag TEXT DEFAULT '0');

-- Clearing applications: kind 3203 (clr_appy_evt_id) or S3203 (mon_setl_eid); 3204 / S3204 cancel them
CREATE TABLE IF NOT EXISTS center_clr (
  id INTEGER PRIMARY KEY AUTOINCREMENT, clr_appy_evt_id TEXT, kind TEXT, fixmedins_code TEXT, clr_optins TEXT,
  clr_type TEXT, clr_way TEXT, setlym TEXT, psntime TEXT, mon_setl_cnt TEXT, medfee_sumamt REAL, med_sumfee REAL,
  fund_appy_sum REAL, optins_pay_sumamt REAL, cash_payamt REAL, acct_pay REAL, begndate TEXT, enddate TEXT,
  msgid TEXT, vali_flag TEXT DEFAULT '1', crte_time TEXT);

-- Files: uploads (9101), directory files, check results (3202); 9102 hands them out by file_qury_no
CREATE TABLE IF NOT EXISTS center_file (
  id INTEGER PRIMARY KEY AUTOINCREMENT, file_qury_no TEXT, filename TEXT, fixmedins_code TEXT, content BLOB, crte_time TEXT);
