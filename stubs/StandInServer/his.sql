-- HIS tables: patients and visits, diagnoses, operations and prescriptions, fee lines, catalogue items,
-- dictionaries, and what the plug-in reports back (insurance registrations, settlements).
CREATE TABLE IF NOT EXISTS HIS_Patient (
    PatID INTEGER PRIMARY KEY, PatNo TEXT, Name TEXT NOT NULL, Gend TEXT, Birthday TEXT, CertNo TEXT, Tel TEXT);

-- AdmType O outpatient, I inpatient
CREATE TABLE IF NOT EXISTS HIS_Visit (
    AdmID INTEGER PRIMARY KEY, PatID INTEGER NOT NULL, AdmType TEXT DEFAULT 'O', BeginTime TEXT, EndTime TEXT,
    DeptCode TEXT, DeptName TEXT, DoctorNo TEXT, DoctorName TEXT, DoctorLevel TEXT,
    IptNo TEXT, MedrcdNo TEXT, Bed TEXT, ConerName TEXT, ConerTel TEXT, AdmDiagDscr TEXT, MainCondDscr TEXT,
    BirctrlType TEXT DEFAULT '', MatnType TEXT DEFAULT '', GesoVal TEXT DEFAULT '', FpscNo TEXT DEFAULT '',
    LatechbFlag TEXT DEFAULT '0', Fetts TEXT DEFAULT '', FetusCnt TEXT DEFAULT '', PretFlag TEXT DEFAULT '0', DiseTypeCode TEXT DEFAULT '');

-- DiagType 1 西医主要 2 西医其他 3 中医主病 4 中医主证; DiaTypeCode OPD 门诊, ADD 入院, DIS 出院; MainFlag 1 main
CREATE TABLE IF NOT EXISTS HIS_Diagnosis (
    ID INTEGER PRIMARY KEY, AdmID INTEGER NOT NULL, DiagType TEXT DEFAULT '1', DiaTypeCode TEXT DEFAULT 'OPD',
    MainFlag TEXT DEFAULT '0', DiagCode TEXT, DiagName TEXT, SortNo INTEGER, DoctorNo TEXT, DoctorName TEXT,
    DiagTime TEXT, DeptName TEXT, AdmCond TEXT DEFAULT '');

CREATE TABLE IF NOT EXISTS HIS_Operation (
    ID INTEGER PRIMARY KEY, AdmID INTEGER NOT NULL, OperCode TEXT, OperDesc TEXT, StartTime TEXT);

-- RecipeType 0 中药 1 西药 2 耗材
CREATE TABLE IF NOT EXISTS HIS_Prescription (
    PrescNo TEXT PRIMARY KEY, AdmID INTEGER NOT NULL, PrescTime TEXT, RecipeType TEXT DEFAULT '1', BillsType TEXT DEFAULT '',
    AgentName TEXT DEFAULT '', AgentIDCardNo TEXT DEFAULT '', ValiDays INTEGER DEFAULT 3);

-- Type drugs / diagnosi (诊疗、服务) / consumables; FeeType 0 药品 1 材料 2 诊疗 3 服务设施;
-- TarSubCode, DosageFormCode: codes of HIS_Dict tarSubData, dosageFormData
CREATE TABLE IF NOT EXISTS HIS_Item (
    ID INTEGER PRIMARY KEY, Code TEXT NOT NULL UNIQUE, Descripts TEXT, Alias TEXT DEFAULT '', Type TEXT, FeeType TEXT,
    TarSubCode TEXT DEFAULT '', DosageFormCode TEXT DEFAULT '', GenericName TEXT DEFAULT '', Spec TEXT DEFAULT '',
    Unit TEXT DEFAULT '', MinUnit TEXT DEFAULT '', Conversion TEXT DEFAULT '', Price REAL DEFAULT 0,
    ApprovalNo TEXT DEFAULT '', Manufacturer TEXT DEFAULT '', StandardCode TEXT DEFAULT '');

-- Price empty: the catalogue price; UsageCode: code of HIS_Dict frequenceData (用法); an empty BillID belongs to any bill
CREATE TABLE IF NOT EXISTS HIS_FeeLine (
    ID INTEGER PRIMARY KEY, AdmID INTEGER NOT NULL, BillID TEXT DEFAULT '', PrescNo TEXT DEFAULT '', OrderNo TEXT DEFAULT '',
    ItemCode TEXT NOT NULL, Qty REAL DEFAULT 1, Price REAL, FeeTime TEXT,
    DeptCode TEXT, DeptName TEXT, DoctorCode TEXT, DoctorName TEXT, DoctorID TEXT, ExecDeptCode TEXT, ExecDeptName TEXT,
    Dose TEXT DEFAULT '', DoseUnit TEXT DEFAULT '', UsageCode TEXT DEFAULT '', FreqCode TEXT DEFAULT '', FreqName TEXT DEFAULT '',
    Days TEXT DEFAULT '', DischargeDrug TEXT DEFAULT '0', ApprFlag TEXT DEFAULT '1', ValidFlag TEXT DEFAULT 'Y');

-- Type tarSubData (收费类别), dosageFormData (剂型), frequenceData (用法)
CREATE TABLE IF NOT EXISTS HIS_Dict (ID INTEGER PRIMARY KEY, Type TEXT NOT NULL, Code TEXT, Descripts TEXT);

-- written by 05110002, ValidFlag 0 after 05110004
CREATE TABLE IF NOT EXISTS HIS_InsuReg (
    ID INTEGER PRIMARY KEY, AdmID INTEGER NOT NULL, MdtrtID TEXT, PsnNo TEXT, InsuType TEXT, MedType TEXT, InterfaceDr TEXT,
    BillID TEXT, RegTime TEXT, ValidFlag INTEGER DEFAULT 1, CancelTime TEXT, RegInfo TEXT);

-- Kind PRE (05110019), OP (05110018), IP (05110017); ValidFlag 1 valid, 0 replaced pre-settlement, -1 cancelled (05110008)
CREATE TABLE IF NOT EXISTS HIS_Settlement (
    ID INTEGER PRIMARY KEY, AdmID INTEGER NOT NULL, BillID TEXT, Kind TEXT, SetlID TEXT, MdtrtID TEXT, PsnNo TEXT,
    HisSumAmt REAL, MedfeeSumamt REAL, FundPay REAL, AcctPay REAL, HospPay REAL, CashPay REAL, UpdateUserID TEXT,
    SettleTime TEXT, ValidFlag INTEGER DEFAULT 1, CancelUserID TEXT, CancelTime TEXT, SettleInfo TEXT);
