/*
 * Shows the insured person's details from the insurance centre's reply, lets the clerk choose the
 * registration options, and writes the results into the shared Global.pat record. The constructor
 * does all the display work. It fills the two lookup combos with dictionary rows fetched through
 * GetDBLKComboxTable, then reads joPatInfo by JSON path. Local and out-of-region replies use
 * different paths, and the code values are turned into display texts through switch tables. The
 * two AfterSelector handlers store the chosen codes as soon as a row is picked. btnOK copies the
 * check-box and visitor-group choices before closing with OK. Load only binds DtDiagnose, so the
 * caller must set it before showing the dialog.
 */
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class OutpatientRegistrationRegisterOP : Form
    {
        DataTable dtDisease;
        DataTable dtDiseaseType;
        DataTable dtInsuranceType;
        DataTable dtMedicalType;
        DataTable dtOperation;
        DataTable dtSettelmentType;

        /// <summary>
        /// 是否使用个人账户支付标志：0-否；1-是
        /// </summary>
        public string personAccountUsedFlag = "0";

        /// <summary>
        /// Set only by dblkcbxInsuranceType_AfterSelector from the Code column of the picked row;
        /// stays null if the clerk never picks one.
        /// </summary>
        public string insuType { get; set; }

        public string insuTypeName { get; set; }
        /// <summary>
        /// Set only by dblkcbxMedicalType_AfterSelector; med_type_name gets the Name column of the
        /// same row.
        /// </summary>
        public string med_type { get; set; }
        public string med_type_name { get; set; }
        public string diseCodg { get; set; }
        public string diseName { get; set; }
        public string oprn_oprt_code { get; set; }

        public string oprn_oprt_name { get; set; }
        public string dise_type_code { get; set; }
        public string dise_type_name { get; set; }

        public string psn_setlway { get; set; }
        public string psn_setlway_name { get; set; }
        /// <summary>
        /// Read once in the Load handler, so assigning it after the form has loaded does not
        /// refresh the grid.
        /// </summary>
        public DataTable DtDiagnose { get; set; }

        /// <summary>
        /// 不带参保人员信息：只按下面构造函数的方式填险种类型和医疗类别两个下拉框，不改动Global.pat
        /// </summary>
        public OutpatientRegistrationRegisterOP()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            string whereStrHB = " and A.Interface_Dr = '" + Global.inf.interfaceDr.ToString() + "'";//公共条件
            string sqlStrDic = " SELECT B.Code,B.Descripts AS Name,B.PinyinSearchCode AS SearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr WHERE ";
            if (Global.pat.RYorCY == "2")
            {
                SetDBLKCombox(ref dblkcbxInsuranceType, sqlStrDic + "B.Code='" + EscapeSqlValue(Global.pat.insuType) + "' and A.InsuCode = 'BAE059'" + whereStrHB);
                SetDBLKCombox(ref dblkcbxMedicalType, sqlStrDic + "B.Code='" + EscapeSqlValue(Global.pat.medType) + "' and A.InsuCode = 'AKA130'" + whereStrHB);
            }
            else
            {
                SetDBLKCombox(ref dblkcbxInsuranceType, sqlStrDic + "A.InsuCode = 'BAE059'" + whereStrHB);//险种类型
                SetDBLKCombox(ref dblkcbxMedicalType, sqlStrDic + "A.InsuCode = 'AKA130'" + whereStrHB);//医疗类别
            }
            //个人账户
            cbxAccountPay.Checked = true;
            personAccountUsedFlag = "1";
        }

        /// <summary>
        /// joPatInfo is the centre's reply with root.output.ic and root.output.net objects. An
        /// iOtherProvLocal of 0 selects the local paths, and any other value selects the
        /// out-of-region paths. Text boxes that get no value keep their designer text.
        /// </summary>
        public OutpatientRegistrationRegisterOP(JObject joPatInfo, int iOtherProvLocal)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            //获取医疗类别和险种类型
            string whereStrHB = " and A.Interface_Dr = '" + Global.inf.interfaceDr.ToString() + "'";//公共条件
            string persontype, sex, hospflag, isyt, jclevel, fundtype;
            // When Global.pat.RYorCY is "2", both combos are restricted to the single code already
            // held in Global.pat.insuType or Global.pat.medType. Otherwise the whole dictionary
            // for that InsuCode is offered.
            if (Global.pat.RYorCY == "2")
            {
                // The patient values pass through EscapeSqlValue before being embedded in the
                // quoted literal. A null value concatenates as an empty string, giving B.Code=''.
                string sqlStrInsuranceType = " SELECT B.Code,B.Descripts AS Name,B.PinyinSearchCode AS SearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr   WHERE B.Code='" + EscapeSqlValue(Global.pat.insuType) + "' and A.InsuCode = 'BAE059'" + whereStrHB;
                SetDBLKCombox(ref dblkcbxInsuranceType, sqlStrInsuranceType);
                string sqlStrMedicalType = " SELECT B.Code,B.Descripts AS Name,B.PinyinSearchCode AS SearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr WHERE B.Code='" + EscapeSqlValue(Global.pat.medType) + "' and A.InsuCode = 'AKA130'" + whereStrHB;
                SetDBLKCombox(ref dblkcbxMedicalType, sqlStrMedicalType);
            }
            else
            {
                //险种类型
                string sqlStrInsuranceType = " SELECT B.Code,B.Descripts AS Name,B.PinyinSearchCode AS SearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr   WHERE A.InsuCode = 'BAE059'" + whereStrHB;
                SetDBLKCombox(ref dblkcbxInsuranceType, sqlStrInsuranceType);
                //医疗类别
                sqlStrInsuranceType = " SELECT B.Code,B.Descripts AS Name,B.PinyinSearchCode AS SearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr  WHERE A.InsuCode = 'AKA130'" + whereStrHB;
                SetDBLKCombox(ref dblkcbxMedicalType, sqlStrInsuranceType);
            }
            //个人账户
            cbxAccountPay.Checked = true;
            // Matches the pre-checked cbxAccountPay. Global.pat.personAccountUsedFlag itself is
            // only written in btnOK_Click.
            personAccountUsedFlag = "1";

            // These three are read only in the local branch. In the out-of-region branch they stay
            // empty, so the red-list, designated-hospital and chronic-hospital texts below fall
            // through to their fallback cases.
            string in_dre_hosp_flag = "";
            string ip_flag = "";
            string is_mdtrtcert_lock = "";

            if (iOtherProvLocal == 0)//参保地
            {
                TitleText.Text = "医保中心返回参保人员信息（本地）";
                edt_YBBH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ic_no");
                persontype = JsonHelper.getDestValue(joPatInfo, "root.output.net.persontype");
                in_dre_hosp_flag = JsonHelper.getDestValue(joPatInfo, "root.output.net.isspecifiedhosp");
                is_mdtrtcert_lock = JsonHelper.getDestValue(joPatInfo, "root.output.net.ischronichosp");
                ip_flag = JsonHelper.getDestValue(joPatInfo, "root.output.net.isinredlist");
                sex = JsonHelper.getDestValue(joPatInfo, "root.output.ic.sex");
                hospflag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.hospflag");
                isyt = JsonHelper.getDestValue(joPatInfo, "root.output.ic.isyt");
                jclevel = JsonHelper.getDestValue(joPatInfo, "root.output.ic.jclevel");
                fundtype = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fundtype");
                edt_XM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personname");
                edt_KH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.card_no");
                edt_SFZH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.id_no");
                edt_CSRQ.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.birthday");
                edt_ZZSX.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhospdate");
                edt_ZZYYBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhosp");
                edt_MBBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.net.chroniccode");
                // The local reply carries the account balance under net, while the out-of-region
                // reply carries it under ic.
                edt_ZHYE.Text = JsonHelper.getDestValue(joPatInfo, "root.output.net.personcount");
            }
            else//参保地外
            {
                TitleText.Text = "医保中心返回参保人员信息（异地）";
                // The out-of-region reply supplies the person number as Person_manage instead of
                // ic_no.
                edt_YBBH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.Person_manage");
                persontype = JsonHelper.getDestValue(joPatInfo, "root.output.ic.persontype");
                sex = JsonHelper.getDestValue(joPatInfo, "root.output.ic.sex");
                hospflag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.hospflag");
                isyt = JsonHelper.getDestValue(joPatInfo, "root.output.ic.isyt");
                jclevel = JsonHelper.getDestValue(joPatInfo, "root.output.ic.jclevel");
                fundtype = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fundtype");
                string ServantFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ServantFlag");
                string PoorFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.PoorFlag");
                string InHospitalNumber = JsonHelper.getDestValue(joPatInfo, "root.output.ic.InHospitalNumber");

                string AreaCode = JsonHelper.getDestValue(joPatInfo, "root.output.ic.AreaCode");

                edt_XM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personname");
                edt_KH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.card_no");
                edt_SFZH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.id_no");
                edt_CSRQ.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.birthday");
                edt_ZZSX.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhospdate");
                edt_ZZYYBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhosp");
                edt_ZHYE.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personcount");
                edt_AreaCode.Text = AreaCode;
                // Only the out-of-region path sets Global.pat.insuplc_admdvs. A local registration
                // leaves whatever value it already held.
                Global.pat.insuplc_admdvs = AreaCode;
            }
            // Placed after both branches so that psn_no always takes the number shown in edt_YBBH,
            // whichever path filled it.
            Global.pat.psn_no = edt_YBBH.Text;// 人员编号

            // Maps the two-digit person type to its label; for example, "21" shows 退休. An unlisted
            // or empty code leaves edt_RYLB empty, and that empty text is then copied into
            // Global.pat.psnTypeName.
            switch (persontype)
            {
                case "10":
                    edt_RYLB.Text = "本市复读的学生";
                    break;
                case "11":
                    edt_RYLB.Text = "在职职工";
                    break;
                case "12":
                    edt_RYLB.Text = "在职长期驻外";
                    break;
                case "21":
                    edt_RYLB.Text = "退休";
                    break;
                case "22":
                    edt_RYLB.Text = "退休异地安置";
                    break;
                case "31":
                    edt_RYLB.Text = "离休";
                    break;
                case "32":
                    edt_RYLB.Text = "二等乙级伤残军人";
                    break;
                case "33":
                    edt_RYLB.Text = "离休异地安置";
                    break;
                case "41":
                    edt_RYLB.Text = "遗孀";
                    break;
                case "91":
                    edt_RYLB.Text = "其他人员";
                    break;
                default:
                    break;
            }
            Global.pat.psnTypeName = edt_RYLB.Text;

            // Any value other than "1", including an empty one, shows 女.
            if (sex == "1")
                edt_XB.Text = "男";
            else
                edt_XB.Text = "女";
            // The comparison is exact and case-sensitive, so only the lowercase string "true"
            // counts as on the red list.
            if (ip_flag == "true")
                edt_SFHMD.Text = "是";
            else
                edt_SFHMD.Text = "不在红名单";
            // Codes 0 to 3 each set their own text. Any other value, including the empty string
            // from the out-of-region branch, keeps the designer default, which is the same text as
            // code "0".
            if (in_dre_hosp_flag == "0")
            {
                edt_BRDDYY.Text = "本地红名单,默认为定点医院";
            }
            else if (in_dre_hosp_flag == "1")
            {
                edt_BRDDYY.Text = "是本人定点医院";
            }
            else if (in_dre_hosp_flag == "2")
            {
                edt_BRDDYY.Text = "不是本人定点医院";
            }
            else if (in_dre_hosp_flag == "3")
            {
                edt_BRDDYY.Text = "转诊医院";
            }
            // Both short and three-digit fund codes are listed, and some share a label; for
            // example, "30" and "320" both show 公务员医疗补助. An unlisted code leaves edt_XZLX empty,
            // and so Global.pat.insuTypeName becomes empty.
            switch (fundtype)
            {
                case "1":
                    edt_XZLX.Text = "基本养老保险";
                    break;
                case "2":
                    edt_XZLX.Text = "失业保险";
                    break;
                case "3":
                    edt_XZLX.Text = "基本医疗保险";
                    break;
                case "4":
                    edt_XZLX.Text = "工伤保险";
                    break;
                case "5":
                    edt_XZLX.Text = "生育保险";
                    break;
                case "6":
                    edt_XZLX.Text = "企业补充养老保险";
                    break;
                case "7":
                    edt_XZLX.Text = "个人储蓄性养老保险";
                    break;
                case "8":
                    edt_XZLX.Text = "预提补充医疗保险";
                    break;
                case "81":
                    edt_XZLX.Text = "退休人员统一补充医疗保险";
                    break;
                case "20":
                    edt_XZLX.Text = "大额医疗互助";
                    break;
                case "30":
                    edt_XZLX.Text = "公务员医疗补助";
                    break;
                case "31":
                    edt_XZLX.Text = "离休医疗费统筹";
                    break;
                case "32":
                    edt_XZLX.Text = "公费医疗";
                    break;
                case "33":
                    edt_XZLX.Text = "征地超转人员医疗保险";
                    break;
                case "91":
                    edt_XZLX.Text = "学生儿童大病医疗保险";
                    break;
                case "92":
                    edt_XZLX.Text = "城镇无保障老年人大病医疗保险";
                    break;
                case "93":
                    edt_XZLX.Text = "城镇居民基本医疗保险";
                    break;
                case "310":
                    edt_XZLX.Text = "职工基本医疗保险";
                    break;
                case "320":
                    edt_XZLX.Text = "公务员医疗补助";
                    break;
                case "330":
                    edt_XZLX.Text = "大额医疗费用补助";
                    break;
                case "340":
                    edt_XZLX.Text = "离休人员医疗保障";
                    break;
                case "350":
                    edt_XZLX.Text = "一至六级残废军人医疗补助";
                    break;
                case "360":
                    edt_XZLX.Text = "老红军医疗保障";
                    break;
                case "370":
                    edt_XZLX.Text = "企业补充医疗保险";
                    break;
                case "380":
                    edt_XZLX.Text = "新型农村合作医疗";
                    break;
                case "390":
                    edt_XZLX.Text = "城乡居民基本医疗保险";
                    break;
                case "391":
                    edt_XZLX.Text = "城镇居民基本医疗保险";
                    break;
                case "392":
                    edt_XZLX.Text = "城乡居民大病医疗保险";
                    break;
                case "399":
                    edt_XZLX.Text = "其他特殊人员医疗保障";
                    break;
                case "510":
                    edt_XZLX.Text = "生育保险";
                    break;
                case "410":
                    edt_XZLX.Text = "长期照护保险";
                    break;
                case "39906":
                    edt_XZLX.Text = "意外伤害保险";
                    break;
                default:
                    break;
            }
            // Global.pat.insuTypeName comes from the fund type text shown here, not from the
            // insurance-type combo. That combo's handler writes only the code to Global.pat.
            Global.pat.insuTypeName = edt_XZLX.Text;

            // Only "0" counts as an ordinary person. Any other value, including empty, shows 预提人员.
            if (isyt == "0")
                edt_YTRYBS.Text = "普通人员";
            else
                edt_YTRYBS.Text = "预提人员";
            // An unlisted status code leaves edt_ZYBS empty.
            switch (hospflag)
            {
                case "0":
                    edt_ZYBS.Text = "未住院状态";
                    break;
                case "1":
                    edt_ZYBS.Text = "住院状态";
                    break;
                case "2":
                    edt_ZYBS.Text = "急诊留观";
                    break;
                case "3":
                    edt_ZYBS.Text = "家庭病床";
                    break;
                case "4":
                    edt_ZYBS.Text = "住院计划生育手术";
                    break;
                case "41":
                    edt_ZYBS.Text = "工伤保险住院状态";
                    break;
                case "51":
                    edt_ZYBS.Text = "生育保险住院状态";
                    break;
                default:
                    break;
            }
            // Levels 0 to 6 are mapped. Anything else leaves edt_JCDJ empty.
            switch (jclevel)
            {
                case "0":
                    edt_JCDJ.Text = "不享受伤残待遇";
                    break;
                case "1":
                    edt_JCDJ.Text = "享受一级伤残待遇";
                    break;
                case "2":
                    edt_JCDJ.Text = "享受二级伤残待遇";
                    break;
                case "3":
                    edt_JCDJ.Text = "享受三级伤残待遇";
                    break;
                case "4":
                    edt_JCDJ.Text = "享受四级伤残待遇";
                    break;
                case "5":
                    edt_JCDJ.Text = "享受五级伤残待遇";
                    break;
                case "6":
                    edt_JCDJ.Text = "享受六级伤残待遇";
                    break;
                default:
                    break;
            }
            // Same exact "true" test as the red-list flag. In the out-of-region branch the value
            // is empty, so the box always shows 否.
            if (is_mdtrtcert_lock == "true")
                edt_MXBDDYY.Text = "是";
            else
                edt_MXBDDYY.Text = "否";
        }

        /// <summary>
        /// SQL 字符串值中的单引号转义
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example, A'B becomes A''B. A null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 设置下拉框
        /// </summary>
        /// <param name="dblcbx"></param>
        /// <param name="sqlStr"></param>
        private void SetDBLKCombox(ref DBLookupCombox dblcbx, string sqlStr)
        {
            // The display and key field lists, popup widths and column names are applied around
            // the DataSource assignment. sDisplayMember names 名称, the label that column 1 receives
            // a few lines below. The queries alias the description column as Name and the pinyin
            // code as SearchCode so that they match these field lists.
            dblcbx.sDisplayField = "Code,Name,SearchCode";
            dblcbx.sDisplayMember = "名称";
            dblcbx.sKeyWords = "Code,SearchCode";
            dblcbx.DataSource = this.GetDBLKComboxTable(sqlStr);
            dblcbx.RowFilterVisible = true;
            dblcbx.TextBox.Width = 400;
            dblcbx.DataGridView.Width = 400;
            dblcbx.DataGridView.Columns[0].Name = "编码";
            dblcbx.DataGridView.Columns[1].Name = "名称";
            dblcbx.DataGridView.Columns[2].Name = "查找码";
            dblcbx.DataGridView.Columns[0].Width = 100;
            dblcbx.DataGridView.Columns[1].Width = 200;
        }

        private void OutpatientRegistrationRegisterOP_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer columns appear, and each one binds
            // through its DataPropertyName. A null DtDiagnose leaves the grid empty.
            dgvDiagnose.AutoGenerateColumns = false;
            dgvDiagnose.DataSource = DtDiagnose;
            dgvDiagnose.ReadOnly = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The account-pay choice is kept in two forms: a string on the form for the caller and
            // an integer on Global.pat.
            if (cbxAccountPay.Checked)
            {
                personAccountUsedFlag = "1";
                Global.pat.personAccountUsedFlag = 1;
            }
            else
            {
                personAccountUsedFlag = "0";
                Global.pat.personAccountUsedFlag = 0;
            }

            // The third-party and injury check boxes become 1 or 0 flags on Global.pat.
            if (chk_SJDSFBZ.Checked) Global.pat.relttpflag = 1; else Global.pat.relttpflag = 0;
            if (chk_WSBZ.Checked) Global.pat.trumflag = 1; else Global.pat.trumflag = 0;
            // Takes the leading digit of the chosen item; for example, "3.新冠肺炎疑似患者" gives "3".
            // With nothing selected, Global.pat.mdtrtgrptype keeps its previous value.
            if (cbb_JZRQLX.SelectedIndex >= 0)
                Global.pat.mdtrtgrptype = cbb_JZRQLX.Text.Trim().Substring(0, 1);

            // Setting DialogResult closes a modal dialog, and the caller sees OK only through this
            // path.
            DialogResult = DialogResult.OK;
        }

        private void dblkcbxInsuranceType_AfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // The event value is expected to be the popup's DataGridViewRow, bound to a
            // DataRowView that has Code and Name columns.
            DataGridViewRow dgr = e.Value as DataGridViewRow;
            DataRowView drv = dgr.DataBoundItem as DataRowView;
            insuType = drv["Code"].ToString().Trim();
            insuTypeName = drv["Name"].ToString().Trim();
            // The code is pushed to Global.pat as soon as the row is picked, so closing with
            // Cancel afterwards does not undo it.
            Global.pat.insuType = insuType;
        }

        private void dblkcbxMedicalType_AfterSelector(object sender, AfterSelectorEventArgs e)
        {
            DataGridViewRow dgr = e.Value as DataGridViewRow;
            DataRowView drv = dgr.DataBoundItem as DataRowView;
            med_type = drv["Code"].ToString().Trim();
            med_type_name = drv["Name"].ToString().Trim();
            // Unlike the insurance-type handler, this one writes both the code and the name to
            // Global.pat immediately.
            Global.pat.medType = med_type;
            Global.pat.medTypeName = med_type_name;
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves every Global.pat field that btnOK_Click would set untouched. Codes already
            // written by the AfterSelector handlers stay as they are.
            DialogResult = DialogResult.Cancel;
        }

        #region 调用dll
        DataTable GetDBLKComboxTable(string sqlStr)
        {
            // Builds a request of the form {"params":[{"sqlStr":...}],"code":"09010014"} and
            // passes it to InvokeHelper.invokeInsuService together with a description text.
            InvokeHelper invokeHelper = new InvokeHelper();
            dynamic functionData = new JObject();
            dynamic paramsData = new JObject();
            paramsData.sqlStr = sqlStr;

            JArray paramsArr = new JArray();
            paramsArr.Add(paramsData);
            functionData.Add("params", JArray.FromObject(paramsArr));
            functionData.code = "09010014";

            string returnStr = functionData.ToString();
            JObject jsonObj = invokeHelper.invokeInsuService(returnStr, "获取下拉框消息");
            // The reply's result member is converted straight into a DataTable. A reply without
            // result throws at this point, and the exception reaches the constructor.
            DataTable dtDBLKCombox = (DataTable)jsonObj["result"].ToObject(typeof(DataTable));
            return dtDBLKCombox;
        }
        #endregion
    }
}
