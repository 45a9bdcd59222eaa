-- Seed rows of the platform tables for a first start (tests start without them): the interface row,
-- a few entries of each dictionary the dialogs use, and a few catalogue rows.
INSERT INTO BS_MedInsuInterface (ID, HospitalDr, InterfaceID, InterfaceNO, InterfaceName, HospitalNO, HospitalName,
  HospitalLevel, CenterURL, CenterURL2, DLLName, AreaCode, UseFlag, InsuCurrencyCataLogue, InterfaceName_TY, HospitalDr_TY)
VALUES (1, '1', 'BJSX', 'BJSX', '北京医保', 'H11010500001', '示例医院', '1', 'http://127.0.0.1:18080/center', '',
  'DordaVik.dll', '110100', '1', '', '', '');

INSERT INTO HB_Dictionary (ID, InsuCode, Descripts, Interface_Dr, HospitalDr) VALUES
  (1, 'BAE059', '险种类型', '1', '1'), (2, 'AKA130', '医疗类别', '1', '1'), (3, 'AKA063', '收费类别', '1', '1'),
  (4, 'AKA070', '剂型', '1', '1'), (5, 'BKC229', '用法', '1', '1'), (6, 'JGBM', '经办机构编码', '1', '1');

INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Code, Descripts, PinyinSearchCode, HospitalDr, InterfaceDr, updateUserID, CreateDate, CreateTime) VALUES
  ('1', '310', '职工基本医疗保险', 'ZGJBYLBX', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('1', '320', '公务员医疗补助', 'GWYYLBZ', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('1', '390', '城乡居民基本医疗保险', 'CXJMJBYLBX', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('2', '11', '普通门诊', 'PTMZ', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('2', '14', '门诊慢特病', 'MZMTB', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('2', '17', '门诊挂号', 'MZGH', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('2', '18', '急诊挂号', 'JZGH', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('2', '21', '普通住院', 'PTZY', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('3', '01', '床位费', 'CWF', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('3', '02', '诊察费', 'ZCF', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('3', '03', '检查费', 'JCF', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('3', '09', '西药费', 'XYF', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('4', '01', '片剂', 'PJ', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('4', '02', '胶囊剂', 'JNJ', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('4', '03', '注射剂', 'ZSJ', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('5', '01', '口服', 'KF', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('5', '02', '静脉注射', 'JMZS', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('5', '03', '肌肉注射', 'JRZS', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('6', '110100', '北京市医疗保险事务管理中心', 'BJSYLBXSWGLZX', '1', '1', '0', '2024-01-01', '08:00:00'),
  ('6', '110105', '朝阳区医疗保险事务管理中心', 'CYQYLBXSWGLZX', '1', '1', '0', '2024-01-01', '08:00:00');

INSERT INTO HB_MedInsuDirectory (HospitalDr, InterfaceDr, HisType, HisTypeName, Code, Name, DosageFormCode, DosageFormName,
  Specification, UnitOfPackag, UnitOfValuation, StartDate, EndDate, PinyinSearchCode, ValidFlag, ApprovalNO, VersionNO,
  UseFlag, SpecialFlag, LimitFlag, LimitRange, NationalCode, NationalName, Manufacturers, UpdateTime, ChargeItemLevel) VALUES
  ('1', '1', '1', '药品', 'XJ01CAA040A001010104459', '阿莫西林胶囊', '02', '胶囊剂', '0.25g*24粒', '盒', '粒', '2024-01-01', '2099-12-31',
   'AMXLJN', '1', '国药准字H13023964', '1', '1', '0', '0', '', 'XJ01CAA040A001010104459', '阿莫西林胶囊', '示例制药有限公司', '2024-01-01 08:00:00', '01'),
  ('1', '1', '1', '药品', 'XN02BEA015A001010100155', '对乙酰氨基酚片', '01', '片剂', '0.5g*12片', '盒', '片', '2024-01-01', '2099-12-31',
   'DYXAJFP', '1', '国药准字H11020334', '1', '1', '0', '0', '', 'XN02BEA015A001010100155', '对乙酰氨基酚片', '示例药业股份有限公司', '2024-01-01 08:00:00', '01'),
  ('1', '1', '2', '诊疗', '001102000010000', '普通门诊诊查费', '', '', '', '', '次', '2024-01-01', '2099-12-31',
   'PTMZZCF', '1', '', '1', '1', '0', '0', '', '001102000010000', '普通门诊诊查费', '', '2024-01-01 08:00:00', '01'),
  ('1', '1', '2', '诊疗', '002501000010000', '血常规检查', '', '', '', '', '项', '2024-01-01', '2099-12-31',
   'XCGJC', '1', '', '1', '1', '0', '0', '', '002501000010000', '血常规检查', '', '2024-01-01 08:00:00', '01'),
  ('1', '1', '3', '材料', 'C14010103901001000007', '一次性使用无菌注射器', '', '', '5ml', '支', '支', '2024-01-01', '2099-12-31',
   'YCXSYWJZSQ', '1', '国械注准20153140001', '1', '1', '0', '0', '', 'C14010103901001000007', '一次性使用无菌注射器', '示例医疗器械有限公司', '2024-01-01 08:00:00', '01');
