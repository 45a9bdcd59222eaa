-- Seed rows of the centre tables for a first start. Hospital H41010200001.

-- 1201 medical institutions
INSERT INTO center_catalog (list_no, row) VALUES
('1201', '{"fixmedins_code":"H41010200001","fixmedins_name":"示例市第一人民医院","uscc":"12410100MB0000001A","fixmedins_type":"1","hosp_lv":"02","exp_content":""}'),
('1201', '{"fixmedins_code":"H41010200002","fixmedins_name":"示例市中医院","uscc":"12410100MB0000002B","fixmedins_type":"1","hosp_lv":"03","exp_content":""}'),
('1201', '{"fixmedins_code":"P41010200003","fixmedins_name":"示例大药房","uscc":"91410100MA0000003C","fixmedins_type":"2","hosp_lv":"","exp_content":""}');

-- Directory downloads: 1301 western and patent drugs, 1305 medical services, 1306 consumables
INSERT INTO center_catalog (list_no, row) VALUES
('1301', '{"med_list_codg":"XJ01CAA040A001010100001","drug_prodname":"阿莫西林胶囊","genname_codg":"J01CA04","drug_genname":"阿莫西林","drug_dosform":"胶囊剂","drug_spec":"0.25g*24粒","prcunt":"盒","aprvno":"国药准字H00000001","prodentp_name":"示例制药有限公司","vali_flag":"1","updt_time":"2024-01-10 09:00:00","ver":"20240110090000"}'),
('1301', '{"med_list_codg":"XN02BEB013A001010100002","drug_prodname":"对乙酰氨基酚片","genname_codg":"N02BE01","drug_genname":"对乙酰氨基酚","drug_dosform":"片剂","drug_spec":"0.5g*12片","prcunt":"盒","aprvno":"国药准字H00000002","prodentp_name":"示例药业股份有限公司","vali_flag":"1","updt_time":"2024-02-20 10:30:00","ver":"20240220103000"}'),
('1301', '{"med_list_codg":"ZA01AAK001B001010100003","drug_prodname":"板蓝根颗粒","genname_codg":"ZA01AA","drug_genname":"板蓝根颗粒","drug_dosform":"颗粒剂","drug_spec":"10g*20袋","prcunt":"盒","aprvno":"国药准字Z00000003","prodentp_name":"示例中药厂","vali_flag":"1","updt_time":"2024-03-05 14:00:00","ver":"20240305140000"}'),
('1305', '{"med_list_codg":"001102000010000","servitem_name":"普通门诊诊查费","prcunt":"次","item_cont":"","exct_cont":"","vali_flag":"1","updt_time":"2024-01-15 08:00:00","ver":"20240115080000"}'),
('1305', '{"med_list_codg":"250101001000000","servitem_name":"血常规检查","prcunt":"次","item_cont":"","exct_cont":"","vali_flag":"1","updt_time":"2024-02-01 08:00:00","ver":"20240201080000"}'),
('1306', '{"med_list_codg":"C0301010010000000000001","mcs_name":"一次性使用无菌注射器","spec":"5ml","prcunt":"支","prodentp_name":"示例医疗器械有限公司","vali_flag":"1","updt_time":"2024-01-20 09:00:00","ver":"20240120090000"}');

-- Queries: 1304 ethnic drugs, 1312 insurance list, 1316 list matching, 1318 price limits, 1319 self-pay shares
INSERT INTO center_catalog (list_no, row) VALUES
('1304', '{"med_list_codg":"MZ0000000001","drug_prodname":"七味红花殊胜丸","genname_codg":"MZ001","drug_genname":"七味红花殊胜丸","ethdrug_type":"藏药","dosform":"丸剂","drug_spec":"0.3g*30丸","begndate":"2023-01-01","enddate":"2099-12-31","vali_flag":"1","rid":"R1304000001","updt_time":"2023-06-01 10:00:00"}'),
('1312', '{"hilist_code":"XJ01CAA040A001010100001","hilist_name":"阿莫西林胶囊","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","med_chrgitm_type":"09","chrgitm_lv":"01","lmt_used_flag":"0","list_type":"101","vali_flag":"1","rid":"R1312000001","updt_time":"2024-01-10 09:00:00"}'),
('1312', '{"hilist_code":"001102000010000","hilist_name":"普通门诊诊查费","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","med_chrgitm_type":"01","chrgitm_lv":"01","lmt_used_flag":"0","list_type":"201","vali_flag":"1","rid":"R1312000002","updt_time":"2024-01-15 08:00:00"}'),
('1316', '{"med_list_codg":"XJ01CAA040A001010100001","hilist_code":"XJ01CAA040A001010100001","list_type":"101","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","memo":"","vali_flag":"1","rid":"R1316000001","updt_time":"2024-01-10 09:00:00"}'),
('1316', '{"med_list_codg":"250101001000000","hilist_code":"250101001000000","list_type":"201","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","memo":"","vali_flag":"1","rid":"R1316000002","updt_time":"2024-02-01 08:00:00"}'),
('1318', '{"hilist_code":"C0301010010000000000001","hilist_lmtpric_type":"1","overlmt_dspo_way":"1","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","hilist_pric_uplmt_amt":"0.80","vali_flag":"1","rid":"R1318000001","updt_time":"2024-01-20 09:00:00","tabname":"hilist_lmtpric_b","poolarea_no":"419900"}'),
('1319', '{"hilist_code":"ZA01AAK001B001010100003","selfpay_prop_psn_type":"1","selfpay_prop_type":"1","insu_admdvs":"419900","begndate":"2023-01-01","enddate":"2099-12-31","selfpay_prop":"0.10","vali_flag":"1","rid":"R1319000001","updt_time":"2024-03-05 14:00:00","tabname":"hilist_selfpay_prop_b","poolarea_no":"419900"}');

-- 1901 dictionary
INSERT INTO center_catalog (list_no, row) VALUES
('1901', '{"type":"insutype","label":"职工基本医疗保险","value":"310","parent_value":"","sort":"1","vali_flag":"1","updt_time":"2023-01-01 00:00:00"}'),
('1901', '{"type":"insutype","label":"城乡居民基本医疗保险","value":"390","parent_value":"","sort":"2","vali_flag":"1","updt_time":"2023-01-01 00:00:00"}'),
('1901', '{"type":"med_type","label":"普通门诊","value":"11","parent_value":"","sort":"1","vali_flag":"1","updt_time":"2023-01-01 00:00:00"}'),
('1901', '{"type":"med_type","label":"门诊慢特病","value":"14","parent_value":"","sort":"2","vali_flag":"1","updt_time":"2023-01-01 00:00:00"}'),
('1901', '{"type":"med_type","label":"普通住院","value":"21","parent_value":"","sort":"3","vali_flag":"1","updt_time":"2023-01-01 00:00:00"}');

-- 1317 mapping of the hospital's items
INSERT INTO center_mapping (fixmedins_code, medins_list_codg, medins_list_name, insu_admdvs, list_type, med_list_codg, begndate, enddate, vali_flag, rid, updt_time, crter_id, crter_name, crte_time) VALUES
('H41010200001', 'YP0001', '阿莫西林胶囊', '419900', '101', 'XJ01CAA040A001010100001', '2022-10-01', '2099-12-31', '1', 'SEED3301000001', '2024-01-12 10:00:00', 'admin', '管理员', '2024-01-12 10:00:00');
