/*
 * Shows the insured person's details that the insurance centre returned for a card read. It takes
 * either an XML string or a parsed JSON object, plus a flag where 0 means local and any other
 * value means out-of-region. Each constructor first pulls raw fields from one of two layouts.
 * Local data is split between an ic node and a net node. Out-of-region data lies entirely under ic
 * and adds area code, servant, poor and admission-count fields. Raw codes are then mapped to
 * Chinese labels in the text boxes. The insurance number, the insurance type label and, for
 * out-of-region reads, the area code are written into the shared Global.pat object for later
 * steps, and the caller reads the outcome through DialogResult, which the two buttons set.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;

namespace DordaVik
{
    public partial class ReadCardInfo : Form
    {
        /// <summary>
        /// Parser helper used only by the XML constructor to load the string and to fetch nodes and
        /// element text.
        /// </summary>
        AnalysisXML AnXML = new AnalysisXML();

        public ReadCardInfo()
        {
            InitializeComponent();

            // Only this parameterless constructor centres the dialog on its parent; the two data
            // constructors keep the designer's start position.
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 加载默认的xml文件
        /// </summary>
        /// <param name="patInfo">Xml字符串</param>
        /// <param name="iOtherProvLocal">判断标志：0.本地  1.异地</param>
        public ReadCardInfo(string patInfo, int iOtherProvLocal)
        {
            InitializeComponent();

            // Every local starts empty so that fields the chosen branch never reads can still be
            // compared below. On the out-of-region path strJzfs, jhb and isHaveRedList stay empty,
            // which gives 不在红名单, no change to edt_BRDDYY, and 否.
            string hospFlag = "", strCureId = "", strJzfs = "", jhb = "", isHaveRedList = "", strXb = "", strYt = "", fundType = "", disability = "", servantFlag = "",
                poorFlag = "", inHospitalNumber = "", areaCode = "";
            // The whole reply is parsed once, and both branches look up nodes relative to its
            // document element, so the string must have output/ic beneath its root, and output/net
            // as well for local reads.
            XmlDocument xmlDoc = AnXML.GetXmlDoc(patInfo);

            // Any flag other than 0 takes the out-of-region layout, not just 1.
            if (iOtherProvLocal == 0)
            {
                // Local replies keep card data under output/ic and network status (person type,
                // designated-hospital, chronic and red-list flags, balance) under output/net, so
                // each field below must be read from the matching node.
                XmlNode xn1 = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/ic");
                XmlNode xn2 = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/net");
                edt_YBBH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "ic_no", 0);
                strCureId = AnXML.FormatXMLElement(xmlDoc, xn2, "persontype", 0);
                strJzfs = AnXML.FormatXMLElement(xmlDoc, xn2, "isspecifiedhosp", 0);
                jhb = AnXML.FormatXMLElement(xmlDoc, xn2, "ischronichosp", 0);
                isHaveRedList = AnXML.FormatXMLElement(xmlDoc, xn2, "isinredlist", 0);
                strXb = AnXML.FormatXMLElement(xmlDoc, xn1, "sex", 0);
                hospFlag = AnXML.FormatXMLElement(xmlDoc, xn1, "hospflag", 0);
                strYt = AnXML.FormatXMLElement(xmlDoc, xn1, "isyt", 0);
                disability = AnXML.FormatXMLElement(xmlDoc, xn1, "jclevel", 0);
                fundType = AnXML.FormatXMLElement(xmlDoc, xn1, "fundtype", 0);

                edt_XM.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "personname", 0);
                edt_KH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "card_no", 0);
                edt_SFZH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "id_no", 0);
                edt_CSRQ.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "birthday", 0);
                edt_ZZSX.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "fromhospdate", 0);
                edt_ZZYYBM.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "fromhosp", 0);
                edt_MBBM.Text = AnXML.FormatXMLElement(xmlDoc, xn2, "chroniccode", 0);
                // The account balance comes from the net node for local reads and from ic for
                // out-of-region reads.
                edt_ZHYE.Text = AnXML.FormatXMLElement(xmlDoc, xn2, "personcount", 0);
            }
            else
            {
                XmlNode xn1 = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/ic");
                // Out-of-region replies carry the insurance number in Person_manage rather than
                // ic_no; it still lands in edt_YBBH, which feeds Global.pat.psn_no below.
                edt_YBBH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "Person_manage", 0);
                strCureId = AnXML.FormatXMLElement(xmlDoc, xn1, "persontype", 0);
                strXb = AnXML.FormatXMLElement(xmlDoc, xn1, "sex", 0);
                hospFlag = AnXML.FormatXMLElement(xmlDoc, xn1, "hospflag", 0);
                strYt = AnXML.FormatXMLElement(xmlDoc, xn1, "isyt", 0);
                disability = AnXML.FormatXMLElement(xmlDoc, xn1, "jclevel", 0);
                fundType = AnXML.FormatXMLElement(xmlDoc, xn1, "fundtype", 0);
                // These four fields exist only in out-of-region replies and fill the boxes in the
                // lower rows of the dialog, which stay empty for local reads.
                servantFlag = AnXML.FormatXMLElement(xmlDoc, xn1, "ServantFlag", 0);
                poorFlag = AnXML.FormatXMLElement(xmlDoc, xn1, "PoorFlag", 0);
                inHospitalNumber = AnXML.FormatXMLElement(xmlDoc, xn1, "InHospitalNumber", 0);
                areaCode = AnXML.FormatXMLElement(xmlDoc, xn1, "AreaCode", 0);

                edt_XM.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "personname", 0);
                edt_KH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "card_no", 0);
                edt_SFZH.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "id_no", 0);
                edt_CSRQ.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "birthday", 0);
                edt_ZZSX.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "fromhospdate", 0);
                edt_ZZYYBM.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "fromhosp", 0);
                edt_ZHYE.Text = AnXML.FormatXMLElement(xmlDoc, xn1, "personcount", 0);

                // The out-of-region area code is stored for later steps; the local branch leaves
                // Global.pat.insuplc_admdvs as it was.
                Global.pat.insuplc_admdvs = areaCode;
                edt_AreaCode.Text = areaCode;
                edt_ServantFlag.Text = servantFlag;
                edt_PoorFlag.Text = poorFlag;
                edt_InHospitalNumber.Text = inHospitalNumber;
            }
            // Copied from the text box after either branch, so whatever the branch put there, even
            // an empty value, becomes the patient number that later steps use.
            Global.pat.psn_no = edt_YBBH.Text;

            // Unlisted person-type codes leave edt_RYLB unchanged; for example "22" shows 退休异地安置.
            switch (strCureId)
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
            }

            // Only "1" shows male; any other value, including an empty or missing sex, shows
            // female.
            if (strXb == "1")
                edt_XB.Text = "男";
            else
                edt_XB.Text = "女";

            // Compared case-sensitively against lowercase "true", so "True" or "1" would show the
            // person as not on the red list.
            if (isHaveRedList == "true")
                edt_SFHMD.Text = "是";
            else
                edt_SFHMD.Text = "不在红名单";

            // An unmatched value, including the empty string of the out-of-region path, leaves the
            // designer's default text, which is the same text as the "0" label.
            if (strJzfs == "0")
            {
                edt_BRDDYY.Text = "本地红名单,默认为定点医院";
            }
            else if (strJzfs == "1")
            {
                edt_BRDDYY.Text = "是本人定点医院";
            }
            else if (strJzfs == "2")
            {
                edt_BRDDYY.Text = "不是本人定点医院";
            }
            else if (strJzfs == "3")
            {
                edt_BRDDYY.Text = "转诊医院";
            }

            // XML replies are mapped with the short code table only; a three-digit code such as
            // "310" leaves edt_XZLX unchanged here, while the JSON constructor maps it.
            switch (fundType)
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
            }

            // The label, not the code, is stored, so the mapping above decides what later steps
            // see; an unmatched code passes on whatever edt_XZLX already held.
            Global.pat.insuTypeName = edt_XZLX.Text;

            // Only "0" counts as an ordinary person; any other value, empty included, is shown as
            // 预提人员.
            if (strYt == "0")
                edt_YTRYBS.Text = "普通人员";
            else
                edt_YTRYBS.Text = "预提人员";

            // Admission state codes; an unlisted code leaves edt_ZYBS unchanged.
            switch (hospFlag)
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
            }

            // Disability grades 0 to 6; any other value leaves edt_JCDJ unchanged.
            switch (disability)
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
            }

            // Same exact lowercase "true" rule as the red-list flag; out-of-region reads always
            // show 否 because jhb is never filled there.
            if (jhb == "true")
                edt_MXBDDYY.Text = "是";
            else
                edt_MXBDDYY.Text = "否";
        }

        /// <summary>
        /// 加载json字符串
        /// </summary>
        /// <param name="patInfo">json字符串</param>
        /// <param name="iOtherProvLocal">判断标志：0.本地  1.异地</param>
        public ReadCardInfo(JObject joPatInfo, int iOtherProvLocal)
        {
            InitializeComponent();

            // Unlike the XML constructor these locals start unassigned; this compiles because
            // servantFlag, poorFlag, inHospitalNumber and areaCode are read only inside the
            // out-of-region branch that assigns them.
            string strCureId, strXb, hospFlag, fundType, disability, strYt, servantFlag, poorFlag, inHospitalNumber, areaCode;
            string isHaveRedList = "", strJzfs = "", jhb = "";

            #region 解析json数据
            if (iOtherProvLocal == 0)
            {
                // The title tells staff which layout was parsed; the XML constructor keeps the
                // designer title.
                TitleText.Text = "医保中心返回参保人员信息（本地）";

                // Paths are dot-separated from the root and mirror the XML layout under
                // root.output.ic and root.output.net.
                edt_YBBH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ic_no");
                strCureId = JsonHelper.getDestValue(joPatInfo, "root.output.net.persontype");
                strJzfs = JsonHelper.getDestValue(joPatInfo, "root.output.net.isspecifiedhosp");
                jhb = JsonHelper.getDestValue(joPatInfo, "root.output.net.ischronichosp");
                isHaveRedList = JsonHelper.getDestValue(joPatInfo, "root.output.net.isinredlist");
                strXb = JsonHelper.getDestValue(joPatInfo, "root.output.ic.sex");
                hospFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.hospflag");
                strYt = JsonHelper.getDestValue(joPatInfo, "root.output.ic.isyt");
                disability = JsonHelper.getDestValue(joPatInfo, "root.output.ic.jclevel");
                fundType = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fundtype");

                edt_XM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personname");
                edt_KH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.card_no");
                edt_SFZH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.id_no");
                edt_CSRQ.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.birthday");
                edt_ZZSX.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhospdate");
                edt_ZZYYBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhosp");
                // As in the XML constructor, the chronic-disease code is read from the net section.
                edt_MBBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.net.chroniccode");
                edt_ZHYE.Text = JsonHelper.getDestValue(joPatInfo, "root.output.net.personcount");
            }
            else
            {
                TitleText.Text = "医保中心返回参保人员信息（异地）";

                edt_YBBH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.Person_manage");
                strCureId = JsonHelper.getDestValue(joPatInfo, "root.output.ic.persontype");
                strXb = JsonHelper.getDestValue(joPatInfo, "root.output.ic.sex");
                hospFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.hospflag");
                strYt = JsonHelper.getDestValue(joPatInfo, "root.output.ic.isyt");
                disability = JsonHelper.getDestValue(joPatInfo, "root.output.ic.jclevel");
                fundType = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fundtype");
                servantFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ServantFlag");
                poorFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.PoorFlag");
                inHospitalNumber = JsonHelper.getDestValue(joPatInfo, "root.output.ic.InHospitalNumber");
                areaCode = JsonHelper.getDestValue(joPatInfo, "root.output.ic.AreaCode");

                edt_XM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personname");
                edt_KH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.card_no");
                edt_SFZH.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.id_no");
                edt_CSRQ.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.birthday");
                edt_ZZSX.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhospdate");
                edt_ZZYYBM.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhosp");
                edt_ZHYE.Text = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personcount");

                edt_AreaCode.Text = areaCode;
                // As in the XML constructor, only the out-of-region path updates
                // Global.pat.insuplc_admdvs.
                Global.pat.insuplc_admdvs = areaCode;
                edt_ServantFlag.Text = servantFlag;
                edt_PoorFlag.Text = poorFlag;
                edt_InHospitalNumber.Text = inHospitalNumber;
            }
            
            

            // Set after both branches, so the number shown in edt_YBBH is always the one stored.
            Global.pat.psn_no = edt_YBBH.Text;


            switch (strCureId)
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
            }
            // Only this constructor records the person-type label in Global.pat; an unmatched code
            // passes on edt_RYLB's unchanged text.
            Global.pat.psnTypeName = edt_RYLB.Text;
            
            if (strXb == "1")
                edt_XB.Text = "男";
            else
                edt_XB.Text = "女";

            if (isHaveRedList == "true")
                edt_SFHMD.Text = "是";
            else
                edt_SFHMD.Text = "不在红名单";

            if (strJzfs == "0")
            {
                edt_BRDDYY.Text = "本地红名单,默认为定点医院";
            }
            else if (strJzfs == "1")
            {
                edt_BRDDYY.Text = "是本人定点医院";
            }
            else if (strJzfs == "2")
            {
                edt_BRDDYY.Text = "不是本人定点医院";
            }
            else if (strJzfs == "3")
            {
                edt_BRDDYY.Text = "转诊医院";
            }

            // Extends the XML table with three- and five-digit codes. Some labels repeat across
            // code sets: "30" and "320" both give 公务员医疗补助, "93" and "391" both give 城镇居民基本医疗保险,
            // and "5" and "510" both give 生育保险, so the stored label does not identify the code.
            switch (fundType)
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

            }

            // The stored insurance type is the label chosen above; for example "380" stores
            // 新型农村合作医疗.
            Global.pat.insuTypeName = edt_XZLX.Text;

            if (strYt == "0")
                edt_YTRYBS.Text = "普通人员";
            else
                edt_YTRYBS.Text = "预提人员";

            switch (hospFlag)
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
            }

            switch (disability)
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
            }

            if (jhb == "true")
                edt_MXBDDYY.Text = "是";
            else
                edt_MXBDDYY.Text = "否";
            #endregion

        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form and hands OK back to the caller of
        /// ShowDialog; Global.pat was already written in the constructor.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns Cancel the same way; the values the constructor stored in Global.pat are not
            // undone.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
