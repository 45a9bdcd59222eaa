/*
 * Builds the column layouts for the application's WinForms DataGridView screens. Each public
 * layout method empties one grid's column collection and adds a fixed list of columns, each bound
 * by name to a field of whatever data source the caller attaches afterwards. Every column is
 * created through one of three private helpers, which differ only in cell type: text box, check
 * box, or a combo box fed by a lookup table. Each helper sets the column's Name equal to its
 * DataPropertyName. The class keeps no state, so the only ordering rule is to build a layout
 * before binding data and to run the width-adaptation method after columns and rows exist, because
 * it measures cell contents.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// Has no fields. Every method works only on the grid passed in, so one instance can configure
    /// any number of grids, and calls made for one grid never change another.
    /// </summary>
    class GridViewSetter
    {
        /// <summary>
        /// Appends one text box column to the end of dgv's column collection, so the on-screen
        /// column order is the order of the calls. DataPropertyName ties the column to the source
        /// field of that name once the grid's DataSource is set. Name is given the same string, so
        /// a caller can later reach the column through dgv.Columns[dataPropertyName]. When the
        /// caller omits width, the column is 120 pixels wide.
        /// </summary>
        private void AddDGVColumn(DataGridView dgv,string headerText,string dataPropertyName, int width = 120)
        {
            // A text box column shows the bound value as its formatted string, so numbers, dates
            // and text fields can all use this helper.
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.Width = width;
            column.DataPropertyName = dataPropertyName;
            // Reusing the property name as the column name saves callers from keeping a second set
            // of column identifiers.
            column.Name = dataPropertyName;
            dgv.Columns.Add(column);
        }

        /// <summary>
        /// Works the same way as AddDGVColumn, but the cell is a check box. The bound field should
        /// therefore hold a value the cell can read as checked or unchecked, such as a Boolean,
        /// rather than free text.
        /// </summary>
        private void AddDGVCheckBoxColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            // The variable is typed as the base DataGridViewColumn because only base-class
            // properties are set below. The concrete check box type alone decides how the cell is
            // drawn and edited.
            DataGridViewColumn column = new DataGridViewCheckBoxColumn();
            column.HeaderText = headerText;
            column.Width = width;
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            dgv.Columns.Add(column);
        }

        /// <summary>
        /// Adds a drop-down column whose choices come from dt. Each grid row's bound value is
        /// matched against dt's id column, and the text from the matching descripts column is what
        /// the cell displays. Example: a row whose HospitalDr is 2 shows the descripts text of the
        /// dt row whose id is 2, and picking another entry writes that entry's id back into
        /// HospitalDr. A bound value with no matching id in dt makes the grid raise its DataError
        /// event.
        /// </summary>
        private void AddDGVComboxColumn(DataTable dt,DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            // The column keeps a reference to the caller's table, so rows added to dt later also
            // become choices in the drop-down.
            column.DataSource = dt;
            column.HeaderText = headerText;
            column.Width = width;
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            // These two member names are fixed. Any lookup table passed in must have columns
            // called exactly descripts and id, whatever it describes.
            column.DisplayMember = "descripts";
            column.ValueMember = "id";
            dgv.Columns.Add(column);
        }

        /// <summary>
        /// 设置医保接口维护表的标题
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfInterfaceMaintain(DataTable dt, DataGridView dgv)
        {
            // Clearing first stops a repeated call from adding a second copy of every column. This
            // layout leaves AutoGenerateColumns untouched, so whether other fields of the source
            // also appear as columns depends on the grid's current setting. That setting is true
            // for a new DataGridView.
            dgv.Columns.Clear();
            // Only this layout uses the lookup drop-down. The dt passed in must contain an id for
            // every HospitalDr value in the bound rows, or those cells raise DataError.
            AddDGVComboxColumn(dt, dgv, "医院ID", "HospitalDr",200);
            AddDGVColumn(dgv, "编码", "InterfaceID", 200);
            AddDGVColumn(dgv, "名称", "InterfaceName", 200);
            // Columns added without a width argument get the helper's 120-pixel default.
            AddDGVColumn(dgv, "中心编码", "HospitalNO");
            AddDGVColumn(dgv, "医院等级", "HospitalLevel");
            AddDGVColumn(dgv, "中心网址", "CenterURL");
            AddDGVColumn(dgv, "中心网址2", "CenterURL2");
            AddDGVColumn(dgv, "对应DLL名称", "DLLName");
            AddDGVColumn(dgv, "区划代码", "AreaCode");
            // UseFlag is shown as a check box at 100 pixels, while the other fields of this layout
            // stay as plain text.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag",100);
        }

        /// <summary>
        /// 设置药品目录的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDrug(DataGridView dgv)
        {
            // Rebuilds a 17-column layout without touching AutoGenerateColumns. Unlisted source
            // fields may therefore still be appended as columns if that flag is true when the data
            // is bound.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "编码", "Code",300);
            AddDGVColumn(dgv, "名称", "Name",300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "剂型", "DosageFormCode");
            AddDGVColumn(dgv, "剂型名称", "DosageFormName");
            AddDGVColumn(dgv, "规格", "Specification");
            AddDGVColumn(dgv, "厂家", "Manufacturers");
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag",100);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation",100);
            AddDGVColumn(dgv, "有效标志", "ValidFlag",100);
            // In this layout only UseFlag is a check box. ValidFlag, SpecialFlag and LimitFlag
            // stay text columns, so they show the raw stored value.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag",100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "更新时间", "UpdateTime",180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag");
            AddDGVColumn(dgv, "限制范围", "LimitRange");
            AddDGVColumn(dgv, "版本号", "VersionNO");
            AddDGVColumn(dgv, "国家项目代码", "NationalCode");
        }

        /// <summary>
        /// 设置用Logs页面中-中心日志的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfCenterLog(DataGridView dgv)
        {
            // Turning off automatic column generation before binding means only the 14 columns
            // below appear, whatever other fields the log source carries.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // These snake_case names must match the log source's field names. If a field is
            // renamed in the source, the matching string here must change too, or that column
            // shows blanks.
            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "交易编号", "infno",80);
            AddDGVColumn(dgv, "医保编号", "psn_no", 200);
            AddDGVColumn(dgv, "交易时间", "inf_time", 200);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 100);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 100);
            // inparam and outparam get the 120-pixel default, so long message text is cut off on
            // screen. The full value stays in the cell until the column is widened.
            AddDGVColumn(dgv, "入参", "inparam");
            AddDGVColumn(dgv, "出参", "outparam");
            AddDGVColumn(dgv, "操作员", "opter", 80);
            AddDGVColumn(dgv, "有效标志", "validflag", 60);
            AddDGVColumn(dgv, "接收系统编码", "recer_sys_code", 60);
            AddDGVColumn(dgv, "设备编号", "dev_no", 200);
            AddDGVColumn(dgv, "医疗机构编码", "fixmedins_code", 150);
            AddDGVColumn(dgv, "医疗机构名称", "fixmedins_name", 300);
        }

        /// <summary>
        /// 设置登记日志的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfRegister(DataGridView dgv)
        {
            // Here AutoGenerateColumns is set before Clear. Neither step binds data, so the order
            // makes no difference to the resulting 17 columns.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // The bound names mix styles (AdmID, Pat_Name, med_type, insuplc_admdvs). Each must be
            // spelled exactly like the matching field of the registration source.
            AddDGVColumn(dgv, "HIS就诊号", "AdmID", 80);
            AddDGVColumn(dgv, "姓名", "Pat_Name", 80);
            AddDGVColumn(dgv, "医保编号", "PersonalNO", 300);
            AddDGVColumn(dgv, "医保登记号", "InsuRegID", 250);
            AddDGVColumn(dgv, "中心登记时间", "RegDate", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "险种", "InsuType", 80);
            AddDGVColumn(dgv, "凭证类型", "Cert_Type", 60);
            AddDGVColumn(dgv, "凭证编号", "Cert_NO", 250);
            AddDGVColumn(dgv, "医疗类别", "med_type", 60);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 60);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 60);
            AddDGVColumn(dgv, "登记状态", "RegState", 60);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 60);
            AddDGVColumn(dgv, "类型", "Type", 60);
            AddDGVColumn(dgv, "取消登记时间", "CancleRegDate", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 250);
        }

        /// <summary>
        /// 设置签到日志的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfSign(DataGridView dgv)
        {
            // Builds a ten-column layout for sign-in records, with automatic generation turned off
            // so that only these ten appear.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // HospitalDr and InterfaceDr are plain text columns here, so the raw stored value is
            // shown. The interface-maintenance layout instead passes HospitalDr through a lookup
            // drop-down.
            AddDGVColumn(dgv, "医院代码", "HospitalDr",100);
            AddDGVColumn(dgv, "接口类型", "InterfaceDr",100);
            AddDGVColumn(dgv, "操作员编号", "OperatorNO", 120);
            AddDGVColumn(dgv, "操作员姓名", "OperatorName",120);
            AddDGVColumn(dgv, "签到日期", "SignDate", 140);
            AddDGVColumn(dgv, "MAC", "Mac", 170);
            AddDGVColumn(dgv, "IP", "IP",100);
            AddDGVColumn(dgv, "签到流水号", "SignNo", 130);
            AddDGVColumn(dgv, "Division", "Division", 100);
            AddDGVColumn(dgv, "操作时间", "CreateTime", 180);
        }

        /// <summary>
        /// 设置中药材目录的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfChineseMedicine(DataGridView dgv)
        {
            // Clear runs before AutoGenerateColumns is switched off here. Both happen before any
            // binding, so the result is the same as in the layouts that use the reverse order.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
            // The headers name herbal attributes, but the bound fields are the generic
            // DosageFormCode, DosageFormName, CategoryCode, CategoryName and Specification. The
            // source must place those values in these generic fields for them to show up.
            AddDGVColumn(dgv, "单复方标志", "DosageFormCode", 200);
            AddDGVColumn(dgv, "药用部位", "DosageFormName", 300);
            AddDGVColumn(dgv, "质量等级", "CategoryCode", 200);
            AddDGVColumn(dgv, "中草药年份", "CategoryName", 200);
            AddDGVColumn(dgv, "安全计量", "Specification", 200);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
        }

        /// <summary>
        /// 设置中成药目录的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfPreparation(DataGridView dgv)
        {
            // Builds 15 columns with every width given explicitly. It uses the field names of the
            // drug layout, but moves UpdateTime up to fourth place and includes no Manufacturers
            // or NationalCode column.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "剂型", "DosageFormCode", 100);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 100);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 100);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 100);
            // UseFlag is again the only check box column in the layout.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 100);
            AddDGVColumn(dgv, "限制范围", "LimitRange",120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }

        /// <summary>
        /// 设置肿瘤形态学疾病映射的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfTumorMorphology(DataGridView dgv)
        {
            // Every header is specific, but the fields are the generic slots Code, Name,
            // Connotation, DosageFormCode and the rest. The unique record number is read from Code
            // and the morphology ID from Name, and the creation and update times are read from
            // CategoryCode and CategoryName.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "唯一记录号", "Code", 300);
            AddDGVColumn(dgv, "肿瘤形态学ID", "Name", 200);
            AddDGVColumn(dgv, "肿瘤/细胞类型代码", "Connotation", 200);
            AddDGVColumn(dgv, "形态学分类代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "形态学分类", "DosageFormName", 200);
            AddDGVColumn(dgv, "数据创建时间", "CategoryCode", 200);
            AddDGVColumn(dgv, "数据更新时间", "CategoryName", 200);
            // UpdateTime is a separate field from the two timestamps carried in CategoryCode and
            // CategoryName, so all three appear side by side.
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);

        }

        /// <summary>
        /// 设置中医诊断ICD10疾病映射的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void GetChineseDiagnoseJsonByTxt(DataGridView dgv)
        {
            // This method only rebuilds the grid's columns. It returns nothing and reads no text
            // or JSON itself, so the caller binds the parsed rows once it returns.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医疾病诊断ID", "Code", 300);
            AddDGVColumn(dgv, "疾病分类名称", "Name", 200);
            // LocateCode and LocateName are used only by this layout and the syndrome layout
            // below.
            AddDGVColumn(dgv, "科别类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "科别类目名称", "LocateName", 300);
            AddDGVColumn(dgv, "专科系统分类目代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "专科系统分类目名称", "DosageFormName", 300);
            AddDGVColumn(dgv, "疾病分类代码", "CategoryCode",200);
            AddDGVColumn(dgv, "疾病分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }
        /// <summary>
        /// 设置中医证候ICD8620疾病映射的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void GetTCMSyndromeJsonByTxt(DataGridView dgv)
        {
            // Uses the same eleven fields in the same order as the diagnosis layout above, from
            // Code through VersionName. Rows of one shape can therefore fill either grid, and only
            // the header texts differ.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医证候ID", "Code", 300);
            AddDGVColumn(dgv, "证候类目名称", "Name", 200);
            AddDGVColumn(dgv, "证候类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "证候类目名称", "LocateName", 300);
            // Syndrome attribute values are carried in the generic DosageFormCode and
            // DosageFormName fields, as in the other reused-slot layouts.
            AddDGVColumn(dgv, "证候属性代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "证候属性", "DosageFormName", 300);
            AddDGVColumn(dgv, "证候分类代码", "CategoryCode",200);
            AddDGVColumn(dgv, "证候分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }
        /// <summary>
        /// 设置民族药JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetEthnicMedicineJsonByTxt(DataGridView dgv)
        {
            // Like the other ...JsonByTxt methods, this only lays out columns. It creates 47
            // snake_case columns, most of them 200 pixels wide, so the grid is far wider than a
            // normal form and needs horizontal scrolling.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // This source uses snake_case field names, unlike the PascalCase names of the catalog
            // layouts above. It must therefore be a differently shaped object or table.
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg",300);
            AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
            AddDGVColumn(dgv, "通用名编号", "genname_codg", 200);
            AddDGVColumn(dgv, "药品通用名", "drug_genname", 300);
            AddDGVColumn(dgv, "民族药种类", "ethdrug_type", 200);
            AddDGVColumn(dgv, "化学名称", "chemname", 300);
            AddDGVColumn(dgv, "别名", "alis", 200);
            AddDGVColumn(dgv, "英文名称", "eng_name", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "每次用量", "each_dos", 200);
            AddDGVColumn(dgv, "使用频次", "used_frqu", 200);
            AddDGVColumn(dgv, "国家药品编号", "nat_drug_no", 200);
            AddDGVColumn(dgv, "用法", "used_mtd", 200);
            AddDGVColumn(dgv, "成分", "ing", 200);
            AddDGVColumn(dgv, "性状", "chrt", 200);
            AddDGVColumn(dgv, "不良反应", "defs", 200);
            AddDGVColumn(dgv, "禁忌", "tabo", 200);
            AddDGVColumn(dgv, "注意事项", "mnan", 200);
            AddDGVColumn(dgv, "贮藏", "stog", 200);
            AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
            AddDGVColumn(dgv, "计价单位类型", "prcunt_type", 200);
            AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
            AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
            AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
            AddDGVColumn(dgv, "说明书", "manl", 200);
            AddDGVColumn(dgv, "给药途径", "rute", 200);
            // begndate and enddate are text columns, so dates appear in whatever string form the
            // source value's type produces. No date format is set here.
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "药理分类", "pham_type", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
            AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
            AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
            AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
            AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
            AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
            AddDGVColumn(dgv, "功能主治", "efcc_atd", 200);
            AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            // The final block, from vali_flag to crter_id, holds record metadata (validity, record
            // id, create and update times, creator).
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "数据创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "数据更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
        }
        /// <summary>
        /// 设置医保目录JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuCatalogJsonByTxt(DataGridView dgv)
        {
            // Builds 28 columns for insurance catalog rows. The trailing block from vali_flag
            // through poolarea_no reappears in the correspondence, institution, price and self-pay
            // layouts below, so those fields must keep the same names in every source.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code",300);
            AddDGVColumn(dgv, "医保目录名称", "hilist_name", 200);
            // insu_admdvs is given only 150 pixels, narrower than most columns around it.
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医疗收费项目类别", "med_chrgitm_type", 180);
            AddDGVColumn(dgv, "收费项目等级", "chrgitm_lv", 180);
            AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 180);
            AddDGVColumn(dgv, "目录类别", "list_type", 150);
            AddDGVColumn(dgv, "医疗使用标志", "med_use_flag", 150);
            AddDGVColumn(dgv, "生育使用标志", "matn_used_flag", 150);
            AddDGVColumn(dgv, "医保目录使用类别", "hilist_use_type", 180);
            AddDGVColumn(dgv, "限复方使用类型", "lmt_cpnd_type", 150);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 180);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 180);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no",150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }
        /// <summary>
        /// 设置医保目录对应DataGridView数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuCorrespondencJsonByTxt(DataGridView dgv)
        {
            // Builds 19 columns. The leading pair, med_list_codg and hilist_code, shows which
            // medical list code is linked to which insurance list code. The rest reuses the
            // catalog layout's date and metadata fields.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg",200);
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 150);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "备注", "memo", 300);
            AddDGVColumn(dgv, "有效标志", "vali_flag",200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }
        /// <summary>
        /// 设置医药机构对照信息JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInstCorrespondencJsonByTxt(DataGridView dgv)
        {
            // Builds 28 columns that link an institution's own list code and name
            // (medins_list_codg, medins_list_name) to the central med_list_codg, followed by the
            // shared date and metadata fields.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 200);
            AddDGVColumn(dgv, "定点医药机构目录编号", "medins_list_codg", 200);
            AddDGVColumn(dgv, "定点医药机构目录名称", "medins_list_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            // aprvno, dosform, spec and pacspec are shorter spellings than the ApprovalNO and
            // Specification names used by the PascalCase layouts, so the two families of sources
            // are not interchangeable.
            AddDGVColumn(dgv, "批准文号", "aprvno", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "除外内容", "exct_cont", 200);
            AddDGVColumn(dgv, "项目内涵", "item_cont", 200);
            AddDGVColumn(dgv, "计价单位", "prcunt", 200);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }
        /// <summary>
        /// 设置医保目录定价信息JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuFixedPriceJsonByTxt(DataGridView dgv)
        {
            // Builds 20 columns for price-limit rows. Unlike the three preceding catalog layouts,
            // it adds a tabname column between optins_no and poolarea_no.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code",300);
            AddDGVColumn(dgv, "医保目录限价类型", "hilist_lmtpric_type", 200);
            AddDGVColumn(dgv, "医保目录超限处理方式", "overlmt_dspo_way", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            // The upper price-limit amount is a text column, so it is shown unformatted, exactly
            // as the source value converts to a string.
            AddDGVColumn(dgv, "医保目录定价上限金额", "hilist_pric_uplmt_amt", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 100);
            AddDGVColumn(dgv, "唯一记录号", "rid",300);
            AddDGVColumn(dgv, "更新时间", "updt_time", 180);
            AddDGVColumn(dgv, "创建人", "crter_id", 110);
            AddDGVColumn(dgv, "创建人姓名", "crter_name",150);
            AddDGVColumn(dgv, "创建时间", "crte_time", 180);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no",150);
            AddDGVColumn(dgv, "经办人", "opter_id", 110);
            AddDGVColumn(dgv, "经办人姓名", "opter_name",150);
            AddDGVColumn(dgv, "经办时间", "opt_time",180);
            AddDGVColumn(dgv, "经办机构", "optins_no",150);
            AddDGVColumn(dgv, "表名", "tabname",180);
            AddDGVColumn(dgv, "统筹区", "poolarea_no",150);
        }
        /// <summary>
        /// 设置医保目录自付比列信息JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuFirstPayProportionJsonByTxt(DataGridView dgv)
        {
            // Builds 20 columns for self-payment proportion rows, ending with the same tabname and
            // poolarea_no pair as the price layout.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code",220);
            AddDGVColumn(dgv, "医保目录自付比例人员类别", "selfpay_prop_psn_type", 210);
            AddDGVColumn(dgv, "目录自付比例类别", "selfpay_prop_type",180);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate",180);
            AddDGVColumn(dgv, "结束日期", "enddate",180);
            // selfpay_prop is shown as its raw value. No percentage formatting is applied.
            AddDGVColumn(dgv, "自付比例", "selfpay_prop", 110);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 110);
            AddDGVColumn(dgv, "唯一记录号", "rid", 250);
            AddDGVColumn(dgv, "更新时间", "updt_time",180);
            AddDGVColumn(dgv, "创建人", "crter_id", 100);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 150);
            AddDGVColumn(dgv, "创建时间", "crte_time", 180);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 150);
            AddDGVColumn(dgv, "经办时间", "opt_time", 180);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "表名", "tabname", 180);
            AddDGVColumn(dgv, "统筹区", "poolarea_no",150);
        }
        /// <summary>
        /// 设置医疗机构JSON数据
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedicalInstitutionJsonByTxt(DataGridView dgv)
        {
            // Builds six columns without touching AutoGenerateColumns. Whether extra source fields
            // also appear depends on the grid's current setting.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 180);
            AddDGVColumn(dgv, "定点医药机构名称", "fixmedins_name", 400);
            AddDGVColumn(dgv, "统一社会信用代码", "uscc", 200);
            AddDGVColumn(dgv, "定点医疗服务机构类型", "fixmedins_type", 200);
            AddDGVColumn(dgv, "医院等级", "hosp_lv", 100);
            AddDGVColumn(dgv, "除外内容", "exp_content", 200);
        }
        /// <summary>
        /// 设置数据字典表头
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDictionary(DataGridView dgv)
        {
            // Builds six columns for dictionary entries, with automatic generation switched off.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "大类", "insuCode",120);
            // The code column takes the helper's default 120-pixel width, while its description
            // column is 500 pixels wide.
            AddDGVColumn(dgv, "编码", "code");
            AddDGVColumn(dgv, "名称", "descripts", 500);
            AddDGVColumn(dgv, "查找码", "pinyinSearchCode", 200);
            AddDGVColumn(dgv, "更新日期", "CreateDate", 150);
            AddDGVColumn(dgv, "更新时间", "CreateTime", 150);
        }

        /// <summary>
        /// 设置医疗服务项目目录的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMedicalService(DataGridView dgv)
        {
            // Builds 16 columns with the drug layout's field names minus Manufacturers. Unlike the
            // drug layout, it switches automatic generation off.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO",200);
            AddDGVColumn(dgv, "剂型", "DosageFormCode");
            AddDGVColumn(dgv, "剂型名称", "DosageFormName");
            AddDGVColumn(dgv, "规格", "Specification");
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag");
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation",100);
            AddDGVColumn(dgv, "有效标志", "ValidFlag",100);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag",100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "更新时间", "UpdateTime",180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 100);
            AddDGVColumn(dgv, "限制范围", "LimitRange");
            AddDGVColumn(dgv, "版本号", "VersionNO");
            AddDGVColumn(dgv, "国家项目代码", "NationalCode");
        }
        /// <summary>
        /// 设置医用耗材的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMaterials(DataGridView dgv)
        {
            // Builds the same 17 fields in the same order as the drug layout, but with explicit
            // widths and automatic generation switched off.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code",300);
            AddDGVColumn(dgv, "名称", "Name",300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO",200);
            AddDGVColumn(dgv, "剂型", "DosageFormCode",100);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "厂家", "Manufacturers",120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 120);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag",100);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "更新时间", "UpdateTime",180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag",100);
            AddDGVColumn(dgv, "限制范围", "LimitRange",100);
            AddDGVColumn(dgv, "版本号", "VersionNO",120);
            AddDGVColumn(dgv, "国家项目代码", "NationalCode",120);
        }
        /// <summary>
        /// 设置医疗诊断字典的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDiagnose(DataGridView dgv)
        {
            // Builds two columns bound to Code and Name. The administrative-division layout
            // further down binds the same two fields, with widths of 150 and 300 instead of 200
            // and 500.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
        }
        /// <summary>
        /// 设置医院端映射目录表表头
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMapping_HisDirectory(DataGridView dgv)
        {
            // Builds 15 columns showing a hospital item next to its mapped central item. The
            // hospital side is itemCode and itemDesc, and the central side is insuCode and
            // insuName.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "序号", "tind",50);
            AddDGVColumn(dgv, "医院编码", "itemCode",300);
            AddDGVColumn(dgv, "医院名称", "itemDesc",500);
            AddDGVColumn(dgv, "中心编码", "insuCode", 300);
            AddDGVColumn(dgv, "中心名称", "insuName",500);
            // flag is shown as text, so the mapping state appears as whatever value the source
            // stores.
            AddDGVColumn(dgv, "对照状态", "flag",120);
            AddDGVColumn(dgv, "规格", "spec",200);
            AddDGVColumn(dgv, "单位", "itemUnitDesc", 70);
            AddDGVColumn(dgv, "价格", "itemPrice",120);
            AddDGVColumn(dgv, "批准文号", "pprovalNo",200);
            AddDGVColumn(dgv, "厂家", "ManfDesc",120);
            // The last four columns are only 50 pixels wide, so their contents are mostly hidden
            // unless the columns are resized or the width-adaptation method is run.
            AddDGVColumn(dgv, "MapID", "MapID", 50);
            AddDGVColumn(dgv, "贯标代码", "NationCode", 50);
            AddDGVColumn(dgv, "贯标代码名称", "NationName", 50);
            AddDGVColumn(dgv, "贯标码(HIS)", "standardCode", 50);
        }

        /// <summary>
        /// 设置医疗费用结算汇总表的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfSettlList(DataGridView dgv)
        {
            // Builds 28 columns for settlement records, with automatic generation switched off
            // first so that only the listed fields appear.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 120);
            AddDGVColumn(dgv, "结算编号", "SettlementID", 200);
            AddDGVColumn(dgv, "就诊号", "MdtrtID", 200);
            AddDGVColumn(dgv, "HIS记录ID", "RecordID", 200);
            AddDGVColumn(dgv, "姓名", "PatientName",120);
            AddDGVColumn(dgv, "险种", "InsuranceType",120);
            AddDGVColumn(dgv, "人员类别", "PersonType",120);
            AddDGVColumn(dgv, "结算时间", "SettlementDate", 120);
            AddDGVColumn(dgv, "医疗类别", "MedicalType", 120);
            // All amount columns are text columns, so money values appear in their default string
            // form with no currency or decimal formatting set here.
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "自付金额", "OwnPayAmount", 120);
            AddDGVColumn(dgv, "大病支付金额", "SeriousIllnessPay", 120);
            AddDGVColumn(dgv, "本次支付起付线金额", "ActualPayDeductible", 120);
            AddDGVColumn(dgv, "收费单据号", "OrganSettlementID", 120);
            AddDGVColumn(dgv, "门诊大额支付金额", "LargeExpensesSupplementPay", 120);
            AddDGVColumn(dgv, "单位补充医疗保险(原公疗)支付金额", "EnterpriseSupplementPay", 120);
            AddDGVColumn(dgv, "医保内总金额", "InPolicyRangeAmount", 120);
            AddDGVColumn(dgv, "民政救助支付金额", "MedicalAssistPay", 120);
            AddDGVColumn(dgv, "基金支付", "FundPaySumamt", 120);
            AddDGVColumn(dgv, "超大额自付金额", "0verLimitAmount", 120);
            AddDGVColumn(dgv, "其他支出金额", "OtherPay", 120);
            AddDGVColumn(dgv, "基金支付金额", "FundPaySumamt", 120);
            AddDGVColumn(dgv, "个人支付金额", "PersonPaySumamt", 120);
            AddDGVColumn(dgv, "现金支付金额", "PersonCashPay", 120);
            AddDGVColumn(dgv, "账户余额", "Balance", 120);
            AddDGVColumn(dgv, "异地标志", "ClearingWay",120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "收费单据号", "msgid", 120);
        }

        /// <summary>
        /// 设置医疗费用对账表的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfCheck(DataGridView dgv)
        {
            // Builds eight columns for reconciliation totals.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗费总额", "medfee_sumamt", 150);
            AddDGVColumn(dgv, "基金支付总额", "fund_pay_sumamt", 200);
            AddDGVColumn(dgv, "个人账户支付金额", "acct_pay", 200);
            AddDGVColumn(dgv, "定点医药机构结算笔数", "fixmedins_setl_cnt", 280);
            AddDGVColumn(dgv, "清算类别", "clr_type", 100);
            // This layout binds Interface_dr, while the clearing-data layout binds InterfaceDr.
            // Each spelling must match its own source.
            AddDGVColumn(dgv, "接口ID", "Interface_dr", 80);
            AddDGVColumn(dgv, "结算经办机构", "setl_optins", 180);
            AddDGVColumn(dgv, "险种", "insutype", 100);
        }

        /// <summary>
        /// 设置医疗费清算总表的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfClearing(DataGridView dgv)
        {
            // Builds nine columns for clearing totals. It uses snake_case names such as clr_type
            // and clr_way, whereas the next layout binds ClrType and ClrWay from a differently
            // shaped source.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "清算经办机构", "clr_optins", 120);
            AddDGVColumn(dgv, "医疗费总额", "medfee_sumamt", 80);
            AddDGVColumn(dgv, "基金支付总额", "fund_appy_sum", 200);
            AddDGVColumn(dgv, "医保认可费用总额", "med_sumfee", 300);
            AddDGVColumn(dgv, "现金支付金额", "cash_payamt", 300);
            AddDGVColumn(dgv, "个人账户支付金额", "acct_pay", 300);
            AddDGVColumn(dgv, "清算人次", "psntime", 100);
            AddDGVColumn(dgv, "清算方式", "clr_way", 120);
            AddDGVColumn(dgv, "清算类别", "clr_type", 120);
        }


        /// <summary>
        /// 设置清算汇总信息查询的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfClearingData(DataGridView dgv)
        {
            // Builds 16 columns for stored clearing records, all bound to PascalCase fields.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "接口ID", "InterfaceDr", 80);
            AddDGVColumn(dgv, "清算ID", "ApplyID", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "清算类别", "ClrType", 200);
            AddDGVColumn(dgv, "清算方式", "ClrWay",100);
            // ClearYearMonth is shown as text exactly as stored, with no date formatting applied.
            AddDGVColumn(dgv, "清算年月", "ClearYearMonth", 100);
            AddDGVColumn(dgv, "清算人次", "PersonTime", 120);
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "医保认可金额", "MedAcceptSumamt", 120);
            AddDGVColumn(dgv, "基金支付金额", "FundPay", 120);
            AddDGVColumn(dgv, "现金支付金额", "CashPay", 120);
            AddDGVColumn(dgv, "账户支付金额", "AccountPay", 120);
            AddDGVColumn(dgv, "开始时间", "Begndate", 120);
            AddDGVColumn(dgv, "截止时间", "Enddate", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "经办人", "Operator", 120);
        }

        /// <summary>
        /// 设置医保交易查询（异地）的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfOthPlcCheck(DataGridView dgv)
        {
            // Builds nine columns for transaction queries on records settled away from the home
            // region, with automatic generation switched off.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "人员姓名", "PatientName", 120);
            AddDGVColumn(dgv, "人员编号", "PersonnelNO", 200);
            AddDGVColumn(dgv, "医疗费总额", "Sumamt",180);
            AddDGVColumn(dgv, "基金支付总额", "FundPaySumamt", 200);
            AddDGVColumn(dgv, "个人账户支付", "AccountPaySumamt", 200);
            AddDGVColumn(dgv, "就诊结算时间", "SettlementTime", 300);
            AddDGVColumn(dgv, "交易类型", "BillType",100);
            AddDGVColumn(dgv, "就诊顺序号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算流水号", "SettlementID", 200);
        }

        /// <summary>
        /// 设置HIS结算异常处理列表中得中心已结算列表
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfHisSettlRec(DataGridView dgv)
        {
            // Builds 11 columns for hospital settlement records. The header labelled as a
            // registration number is bound to MdtrtID.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "就诊ID", "AdmID",80);
            AddDGVColumn(dgv, "医保登记号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算ID", "SettlementID", 200);
            AddDGVColumn(dgv, "医保个人编号", "PersonnelNO", 200);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            AddDGVColumn(dgv, "结算时间", "SettlementTime",180);
            // Sumamt takes the default 120 pixels, while the payment columns next to it are
            // narrowed to 80.
            AddDGVColumn(dgv, "总费用", "Sumamt");
            AddDGVColumn(dgv, "账户支付", "AccountPaySumamt", 80);
            AddDGVColumn(dgv, "现金支付", "PersonCashPay", 80);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 80);
            AddDGVColumn(dgv, "单据类型", "BillType", 80);
        }

        /// <summary>
        /// 设置HIS结算异常处理列表中得中心已结算列表
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDgvCenterSetlRec(DataGridView dgv)
        {
            // Builds 11 snake_case columns without touching AutoGenerateColumns, so extra source
            // fields may still be appended when the grid's setting is true.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "序号", "sn", 50);
            AddDGVColumn(dgv, "个人编号", "psn_no", 200);
            AddDGVColumn(dgv, "医保就诊号", "mdtrt_id", 200);
            AddDGVColumn(dgv, "结算ID", "setl_id", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "结果", "stmt_rslt", 50);
            AddDGVColumn(dgv, "退费结算标志", "refd_setl_flag", 120);
            AddDGVColumn(dgv, "备注", "memo", 200);
            // The three amount columns use the helper's 120-pixel default width.
            AddDGVColumn(dgv, "总费用", "medfee_sumamt");
            AddDGVColumn(dgv, "基金支付", "fund_pay_sumamt");
            AddDGVColumn(dgv, "账户支付", "acct_pay");
        }



        /// <summary>
        /// 行政区划
        /// </summary>
        /// <param name="dgv"></param>
        public void SetAdmdvsData(DataGridView dgv)
        {
            // Builds two columns, Code and Name, for administrative division rows.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 150);
            AddDGVColumn(dgv, "名称", "Name", 300);
        }

        /// <summary>
        /// 读卡获取就诊人员医保信息
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMedInsuHosPerInfo(DataGridView dgv)
        {
            // Builds 19 columns describing a patient's insurance and admission details, with
            // widths up to 500 pixels for the address and employer fields.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "HIS住院号", "InHospNo", 120);
            AddDGVColumn(dgv, "HIS就诊号", "Adm_Dr", 120);
            AddDGVColumn(dgv, "医保住院号", "MdtrtID", 120);
            AddDGVColumn(dgv, "姓名", "PatientName", 120);
            AddDGVColumn(dgv, "年龄", "Age",120);
            AddDGVColumn(dgv, "性别", "Gend",120);
            AddDGVColumn(dgv, "参保地", "insuplcAdmdvs",120);
            // The certificate number column is 350 pixels wide, far wider than the value usually
            // needs. The width-adaptation method can shrink it to fit its contents.
            AddDGVColumn(dgv, "身份证号", "PsnCertNO",350);
            AddDGVColumn(dgv, "现住址", "Address",500);
            AddDGVColumn(dgv, "单位或地址", "EmpName",500);
            AddDGVColumn(dgv, "医保类型", "PsnType",300);
            AddDGVColumn(dgv, "病人部门名称", "AdmInDepName",350);
            AddDGVColumn(dgv, "床号", "AdmBed",120);
            AddDGVColumn(dgv, "入院诊断", "MainDiagName",400);
            AddDGVColumn(dgv, "床位医生", "AttendDoctorNO",350);
            AddDGVColumn(dgv, "门诊医生", "ChiefPhyDocName",350);
            AddDGVColumn(dgv, "入院登记人姓名", "OpertName",350);
            AddDGVColumn(dgv, "入院登记时间", "RegDate",350);
            AddDGVColumn(dgv, "状态", "sZTSM", 350);
        }

        /// <summary>
        /// C-HIS对照维护-正在上传病人明细
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMedInsuFee(DataGridView dgv)
        {
            // Builds 16 columns for fee detail lines. The hospital code (hiscode) and the
            // insurance code and name (itemcode, itemname) sit side by side so each line's mapping
            // can be checked.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "序号", "itemno", 50);
            AddDGVColumn(dgv, "处方序号", "recipeno", 300);
            AddDGVColumn(dgv, "医院编码", "hiscode", 500);
            AddDGVColumn(dgv, "医保编码", "itemcode", 300);
            AddDGVColumn(dgv, "医保名称", "itemname", 500);
            AddDGVColumn(dgv, "项目类型", "itemtype",120);
            AddDGVColumn(dgv, "单价", "unitprice",120);
            AddDGVColumn(dgv, "数量", "count",120);
            AddDGVColumn(dgv, "总金额", "fee", 200);
            // feein is only 70 pixels wide and the last four columns only 50, so those values are
            // partly hidden unless resized.
            AddDGVColumn(dgv, "保内金额", "feein", 70);
            AddDGVColumn(dgv, "保外金额", "feeout", 200);
            AddDGVColumn(dgv, "个人自付2", "selfpay2", 120);
            AddDGVColumn(dgv, "分解状态", "state", 50);
            AddDGVColumn(dgv, "收费类别", "fee_type", 50);
            AddDGVColumn(dgv, "社区优惠金额", "preferentialfee", 50);
            AddDGVColumn(dgv, "社区优惠比例", "preferentialscale", 50);
        }

        /// <summary>
        /// 设置DataGridView表格列宽度适应窗体
        /// </summary>
        /// <param name="dgv"></param>
        public void DatagridviewColumnWidthAdaptation(DataGridView dgv)
        {
            // Must run after the columns are added and the rows are bound, because it measures the
            // cells' contents. Each column is first sized once to its widest header or cell, and
            // those widths are summed. If the sum exceeds the grid's width, DisplayedCells mode is
            // chosen; otherwise Fill mode is chosen. Example: columns measured at 100, 150 and 200
            // total 450, so a 600-pixel grid gets Fill and a 400-pixel grid gets DisplayedCells. A
            // grid with no columns sums to 0 and always gets Fill.
            int columntotalwidth = 0;
            // This also affects any later binding of the same grid, not just this call.
            dgv.AutoGenerateColumns = false;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The AllCells measurement includes the header and every row, not only the visible
                // ones, so on a large table this loop takes longer as rows grow. It is a one-time
                // resize and does not keep adjusting afterwards.
                dgv.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
                // The width read here is the one just measured, which replaces the fixed width the
                // layout method gave the column.
                columntotalwidth += dgv.Columns[i].Width;
            }
            // Size.Width is the whole control's width, which also includes the row header area and
            // the borders. The columns therefore only get Fill when their measured sum fits inside
            // the full outer width.
            if (columntotalwidth > dgv.Size.Width)
            {
                // DisplayedCells keeps each column sized to the rows currently on screen, so the
                // grid scrolls horizontally when the columns are wider than the control.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
            else
            {
                // Fill stretches the columns until together they span the grid's visible width,
                // which removes the horizontal scrollbar.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            // Forces an immediate repaint so the new widths show at once, instead of waiting for
            // the next paint cycle.
            dgv.Refresh();
        }

        /// <summary>
        /// 维护页面-关系对照Dr医保接口表的标题（HIS与医保对照病区和部门）
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfRelationShipDr(DataGridView dgv)
        {
            // Builds seven columns that place a hospital ward or department (HISCode, HISName)
            // next to its mapped insurance entry (InsuCode, InsuName), with Flag and State as
            // text.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "序号", "ID", 50);
            AddDGVColumn(dgv, "医院编码", "HISCode", 200);
            AddDGVColumn(dgv, "医院名称", "HISName", 400);
            AddDGVColumn(dgv, "对照状态", "Flag",120);
            AddDGVColumn(dgv, "医保编码", "InsuCode",400);
            AddDGVColumn(dgv, "医保名称", "InsuName", 200);
            AddDGVColumn(dgv, "状态", "State",100);
        }

        /// <summary>
        /// 维护页面-关系对照Dr医保接口表的标题（医保编码对应字典）
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMedInsuDr(DataGridView dgv)
        {
            // Builds two columns, Code and Name, for insurance dictionary entries.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保编码", "Code",100);
            AddDGVColumn(dgv, "医保名称", "Name",200);
        }

        /// <summary>
        /// HIS登记信息查询form表的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfHISRegister(DataGridView dgv)
        {
            // Builds nine columns for hospital registration records. The names here are camelCase
            // (patID, admID), unlike the PascalCase AdmID used by other layouts.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "ID", "id", 80);
            AddDGVColumn(dgv, "就诊PatID", "patID", 300);
            AddDGVColumn(dgv, "就诊AdmID", "admID", 300);
            AddDGVColumn(dgv, "姓名", "patName", 80);
            AddDGVColumn(dgv, "性别", "patSex", 300);
            AddDGVColumn(dgv, "接诊科室", "loc", 250);
            AddDGVColumn(dgv, "接诊医生", "doc", 250);
            AddDGVColumn(dgv, "接诊时间", "dateTime", 250);
            AddDGVColumn(dgv, "处方编号", "prescNo", 250);
        }

        /// <summary>
        /// HIS处方费用查询form表的标题
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfHISPrescFee(DataGridView dgv)
        {
            // Builds 16 camelCase columns for prescription fee lines. The first column, medDesc,
            // is only 80 pixels wide, while most of the others get 250.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "名称", "medDesc", 80);
            AddDGVColumn(dgv, "药品类别", "medCat", 300);
            AddDGVColumn(dgv, "通用名", "drugGenname",300);
            AddDGVColumn(dgv, "剂型名称", "drugDosform",80);
            AddDGVColumn(dgv, "规格", "drugSpec",300);
            AddDGVColumn(dgv, "用法编码", "medcWayCodg",250);
            AddDGVColumn(dgv, "用法名称", "medcWayDscr",250);
            AddDGVColumn(dgv, "数量", "drugCnt",250);
            AddDGVColumn(dgv, "药品剂量单位", "drugDosunt",250);
            AddDGVColumn(dgv, "总量", "drugTotlcnt",250);
            AddDGVColumn(dgv, "总量单位", "drugTotlcntEmp",250);
            AddDGVColumn(dgv, "剂量", "sinDoscnt",250);
            AddDGVColumn(dgv, "剂量单位", "sinDosunt",250);
            AddDGVColumn(dgv, "给药方法编码", "usedFrquCodg",250);
            AddDGVColumn(dgv, "给药方法名称", "usedFrquName",250);
            AddDGVColumn(dgv, "医院审批标志", "hospApprFlag",250);
        }
        /// <summary>
        /// 设置医保结算证查询 DataGridView 列
        /// </summary>
        /// <param name="dgv"></param>
        public void setDgvEcSettlCertList(DataGridView dgv)
        {
            // Builds 12 columns for settlement certificate records, switching automatic generation
            // off before clearing.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "姓名", "Name", 80);
            // The header labelled as a bill record ID is bound to InsuTradeNo.
            AddDGVColumn(dgv, "HIS账单记录ID", "InsuTradeNo", 150);
            AddDGVColumn(dgv, "发票号码", "InvNo", 250);
            AddDGVColumn(dgv, "打印日期", "PrintDate", 100);
            AddDGVColumn(dgv, "打印时间", "PrintTime", 80);
            AddDGVColumn(dgv, "总金额", "PatAmount", 120);
            AddDGVColumn(dgv, "就诊类型", "AdmDesc", 120);
            AddDGVColumn(dgv, "患者ID", "PatDr", 120);
            AddDGVColumn(dgv, "上传批次号", "UpldBchno", 200);
            AddDGVColumn(dgv, "上传成功标志", "UploadFlag", 120);
            AddDGVColumn(dgv, "上传时间", "UpdateDateTime", 180);
            // InvoiceFileUrl is shown as plain text in a text box column, not as a clickable link.
            AddDGVColumn(dgv, "发票PDF地址", "InvoiceFileUrl", 200);
            // Only this layout sets the header row height, to 30 pixels, after its columns have
            // been added.
            dgv.ColumnHeadersHeight = 30;
        }
    }
}
