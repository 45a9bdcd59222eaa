-- Insurance platform tables (BS_*, HB_*). Tables and columns named as the plug-in's SQL and requests name them;
-- values are kept as text (SQLite compares them with the plug-in's literals either way).

-- 09010003 interfaces (医保接口)
CREATE TABLE IF NOT EXISTS BS_MedInsuInterface (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceID TEXT,
  InterfaceNO TEXT, InterfaceName TEXT, HospitalNO TEXT, HospitalName TEXT, HospitalLevel TEXT, CenterURL TEXT,
  CenterURL2 TEXT, DLLName TEXT, AreaCode TEXT, UseFlag TEXT, InsuCurrencyCataLogue TEXT, InterfaceName_TY TEXT,
  HospitalDr_TY TEXT);

-- 09010064/09010065 daily sign-in
CREATE TABLE IF NOT EXISTS BS_MedInsuSignIn (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  OperatorNO TEXT, OperatorName TEXT, SignDate TEXT, Mac TEXT, IP TEXT, SignNo TEXT, Division TEXT, CreateTime TEXT);

-- 09010021 centre exchange log, read by 09010060
CREATE TABLE IF NOT EXISTS BS_MedInsuTransactionLog (ID INTEGER PRIMARY KEY, Hospital_Dr TEXT, Interface_Dr TEXT,
  InfDate TEXT, PSNNO TEXT, msgid TEXT, infno TEXT, psn_no TEXT, inf_time TEXT, insuplc_admdvs TEXT,
  mdtrtarea_admvs TEXT, inparam TEXT, outparam TEXT, opter TEXT, validflag TEXT, recer_sys_code TEXT, dev_no TEXT,
  fixmedins_code TEXT, fixmedins_name TEXT, updateUserID TEXT);

-- 09010044 registrations (insert and cancel), read by 09010050
CREATE TABLE IF NOT EXISTS BS_MedInsuRegister (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  AdmDr TEXT, PatientName TEXT, PersonalNO TEXT, InsuRegID TEXT, RegDate TEXT, InsuType TEXT, CertificateType TEXT,
  CertificateNO TEXT, MedicalType TEXT, AttendDoctorNO TEXT, ChiefPhyDocName TEXT, AdmInDiagDesc TEXT,
  AdmInDepCode TEXT, AdmInDepName TEXT, AdmBed TEXT, MainDiagCode TEXT, MainDiagName TEXT, MainConditionDesc TEXT,
  DiseasecCode TEXT, DiseasecName TEXT, OperationCode TEXT, OperationName TEXT, DiseasecTypeCode TEXT,
  InsuranceAreaCode TEXT, TreatmentAreaCode TEXT, RegState TEXT, ValidFlag TEXT, Type TEXT, updateUserID TEXT,
  MSGID TEXT, OccurTime TEXT, ConerName TEXT, Tel TEXT, CancleRegDate TEXT);

-- 09010045 fee lines of a visit with their insurance codes, deleted by 09010048
CREATE TABLE IF NOT EXISTS BS_MedInsuFeeDetail (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  mdtrt_id TEXT, psn_no TEXT, feedetl_sn TEXT, medins_list_codg TEXT, med_list_codg TEXT, med_list_name TEXT,
  det_item_fee_sumamt TEXT, Detail TEXT);

-- 09010051/09010052 settlements, read by 09010059/09010061
CREATE TABLE IF NOT EXISTS BS_MedInsuSettlement (ID INTEGER PRIMARY KEY, Hospital_Dr TEXT, Interface_Dr TEXT,
  Adm_Dr TEXT, AdmID TEXT, RecordID TEXT, BillID TEXT, SettlementID TEXT, OrganSettlementID TEXT, msgid TEXT,
  MdtrtID TEXT, PersonnelNO TEXT, CertificateNO TEXT, PatientName TEXT, MedicalType TEXT, InsuranceType TEXT,
  PersonType TEXT, SettlementDateTime TEXT, SettlementDate TEXT, SettlementTime TEXT, ClearingWay TEXT,
  ClearingType TEXT, ClearingOrgan TEXT, InsuranceAreaCode TEXT, insuplc_admdvs TEXT, Sumamt TEXT,
  FundPaySumamt TEXT, AccountPaySumamt TEXT, PersonCashPay TEXT, PersonPaySumamt TEXT, Balance TEXT,
  SeriousIllnessPay TEXT, LargeExpensesSupplementPay TEXT, EnterpriseSupplementPay TEXT, ActualPayDeductible TEXT,
  InPolicyRangeAmount TEXT, MedicalAssistPay TEXT, "0verLimitAmount" TEXT, OtherPay TEXT, OwnPayAmount TEXT,
  BillType TEXT, ValidFlag TEXT, ReversalFlag TEXT, OccurTime TEXT, admType TEXT, updateUserID TEXT,
  HospitalizationsDays TEXT, HospitalizationsTimes TEXT, HISAdmTime TEXT, HISDischargeTime TEXT, ExpContent TEXT,
  DiseasecCode TEXT, DiseasecName TEXT, SetlInfo TEXT);

-- 09010070 the patient's current insurance information, read by 09010082
CREATE TABLE IF NOT EXISTS BS_MIPatCurrentInsuInfo (ID INTEGER PRIMARY KEY, Hospital_Dr TEXT, Interface_Dr TEXT,
  AdmID TEXT, PatientName TEXT, PersonalNO TEXT, MdtrtID TEXT, PsnCertType TEXT, PsnCertNO TEXT, Gend TEXT,
  naty TEXT, Brdy TEXT, Age TEXT, Balc TEXT, Insutype TEXT, PsnType TEXT, PsnInsuStas TEXT, PsnInsuDate TEXT,
  PausInsuDate TEXT, Cvlservflag TEXT, insuplcAdmdvs TEXT, EmpName TEXT, PsnIdettype TEXT, PsnTypeLv TEXT,
  IdetBegntime TEXT, IdetEndtime TEXT, updateUserID TEXT, ExtField1 TEXT);

-- 09010067 clearing (清算) records
CREATE TABLE IF NOT EXISTS BS_MedInsuClearing (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  ApplyID TEXT, OccurTime TEXT, ClrWay TEXT, ClrType TEXT, ClearYearMonth TEXT, PersonTime TEXT, Sumamt TEXT,
  MedAcceptSumamt TEXT, FundPay TEXT, CashPay TEXT, AccountPay TEXT, Begndate TEXT, Enddate TEXT, OthPlcFlag TEXT,
  ValidFlag TEXT, Operator TEXT, updateUserID TEXT);

-- 09010110 medical-order-sharing records
CREATE TABLE IF NOT EXISTS BS_MedOrderShareInfo (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  AdmDr TEXT, PatientName TEXT, PersonalNO TEXT, CertNo TEXT, Infotype TEXT, MiCode TEXT, ServerDateTime TEXT,
  AllowQueryFlag TEXT, SignInfo TEXT, UpdateTime TEXT, UpdateUserID TEXT, ExTend TEXT, PatientPhoto TEXT);

-- 09010035/09010037/09010042 insurance catalogue (医保目录); HisType 1 drugs, 2 services, 3 materials, 4.. diagnoses etc.
CREATE TABLE IF NOT EXISTS HB_MedInsuDirectory (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  HisType TEXT, HisTypeName TEXT, Code TEXT, Name TEXT, LocateCode TEXT, LocateName TEXT,
  DrugSafetyStandardCode TEXT, DosageFormCode TEXT, DosageFormName TEXT, CategoryCode TEXT, CategoryName TEXT,
  Specification TEXT, SpecificationCode TEXT, UnitOfPackag TEXT, UnitOfValuation TEXT, StartDate TEXT,
  EndDate TEXT, PinyinSearchCode TEXT, Instructions TEXT, ExceptContent TEXT, Connotation TEXT, Note TEXT,
  ValidFlag TEXT, ApprovalNO TEXT, VersionNO TEXT, VersionName TEXT, UseFlag TEXT, SpecialFlag TEXT,
  LimitFlag TEXT, LimitRange TEXT, UniqueRecordNO TEXT, NationalCode TEXT, NationalName TEXT, Manufacturers TEXT,
  UpdateTime TEXT, ChargeItemLevel TEXT, Company TEXT, updateUserID TEXT);

-- 09010040/09010041 HIS ↔ insurance mapping (对照), catalogue (HisType 1..3) and dictionaries (63, 70, 229);
-- read by 09010045, 09010057, 09010058, 09010088, 09010111
CREATE TABLE IF NOT EXISTS HB_DirectoryMapping (ID INTEGER PRIMARY KEY, HospitalDr TEXT, InterfaceDr TEXT,
  HISCode TEXT, HISName TEXT, ChargeItemDr TEXT, DiretoryDr TEXT, State TEXT, HisType TEXT, HisTypeName TEXT,
  InsuCode TEXT, InsuName TEXT, UpdateDate TEXT, NationCode TEXT, NationName TEXT, updateUserID TEXT);

-- 09010073/09010074 insurance dictionaries, read by 09010014 and 09010043
CREATE TABLE IF NOT EXISTS HB_Dictionary (ID INTEGER PRIMARY KEY, InsuCode TEXT, Descripts TEXT,
  Interface_Dr TEXT, HospitalDr TEXT);
CREATE TABLE IF NOT EXISTS HB_DictionaryDataDetail (ID INTEGER PRIMARY KEY, HBDictionary_Dr TEXT, Code TEXT,
  Descripts TEXT, PinyinSearchCode TEXT, HospitalDr TEXT, InterfaceDr TEXT, updateUserID TEXT, CreateDate TEXT,
  CreateTime TEXT);
