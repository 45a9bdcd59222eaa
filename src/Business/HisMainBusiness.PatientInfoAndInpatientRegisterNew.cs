/*
 * Reads the result of an insurance card read, given either as XML text or as a JObject, into the
 * shared Global.pat patient record. It then turns a diagnosis query into the JSON used for
 * inpatient registration. Global.pat links the steps: the card-reading overloads fill it, and
 * GetInPatRegisterFormNew reads psn_no, insuType, mdtrtcertType, mdtrtcertNO and insuplc_admdvs
 * from it, so a card read has to be stored first. Both card overloads branch on
 * Global.pat.iOtherProvLocal, which must already be set by the caller. Every method returns 0 for
 * success and -1 for failure, with the detail in an out string.
 */
using System;
using System.Data;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System.Windows.Forms;
using System.Xml;
using DordaVik.Forms;

namespace DordaVik.Business
{
    // HIS接口主人交互业务类
    partial class HisMainBusiness
    {
        //读卡成功后后将数据加入全局患者信息
        public int setGlobalPatAfaterShowPatInfo(string patInfo, out string errMsg)
        {
            // Parses patInfo as XML and copies the output/ic node into Global.pat, plus the
            // output/net node for local patients. Fields a branch does not touch keep their
            // earlier values. Anything thrown while reading, including from the birthday slicing
            // below, is caught and turned into -1 with the message in errMsg.
            errMsg = "";
            try
            {
                //xml字符串
                XmlDocument xmlDoc = AnXML.GetXmlDoc(patInfo);
                //获取身份信息节点
                XmlNode xmlNodeIc = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/ic");
                // A value of 0 takes the local branch: it reads both the ic and net nodes and
                // fixes the insured area code. There cvlserv_flag becomes 0 only when chroniccode
                // is exactly "false", and 1 for any other text, including empty. Any other value
                // reads only the referral fields from the ic node, and the insured area code then
                // comes from AreaCode.
                if (Global.pat.iOtherProvLocal == 0)//本省本地
                {
                    //获取联网信息节点
                    XmlNode xmlNodeNet = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/net");
                    //个人编号
                    Global.pat.psn_no = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "ic_no");
                    //参保统筹区 此处就是北京的没有默认
                    Global.pat.insuplc_admdvs = "110100";
                    //人员类别
                    Global.pat.psn_type = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "persontype");
                    //是否在慢病范围
                    Global.pat.isinredlist = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "isinredlist");
                    //是否纳入指定医院
                    Global.pat.isspecifiedhosp = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "isspecifiedhosp");
                    //可以去已签对的医院就诊
                    Global.pat.ischronichosp = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "ischronichosp");
                    //本次就诊人次
                    Global.pat.balc = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "personcount", 1);
                    //慢性病病种名称
                    Global.pat.DiseasecCode = AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "chroniccode");
                    //是否鉴定特殊病种
                    if (AnXML.FormatXMLElement(xmlDoc, xmlNodeNet, "chroniccode") == "false")
                        Global.pat.cvlserv_flag = "0";
                    else
                        Global.pat.cvlserv_flag = "1";
                    //转诊医院编号
                    Global.pat.fromhospdate = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "fromhospdate");
                    //转诊医院名称
                    Global.pat.fromhosp = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "fromhosp");
                    //是否鉴定使用医疗机构制剂
                    Global.pat.isyt = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "isyt");
                    //剂型级别名称
                    Global.pat.jclevel = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "jclevel");//剂型级别名称
                }
                else//本省异地
                {
                    // Non-local patients take the personal number from Person_manage instead of
                    // ic_no. psn_type, the net flags and the chronic fields are not read here, so
                    // they keep whatever Global.pat held before.
                    Global.pat.psn_no = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "Person_manage");//个人编号
                    Global.pat.servantFlag = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "ServantFlag");//公务员标志
                    Global.pat.poorFlag = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "PoorFlag");//优抚人员标志
                    Global.pat.inHospitalNumber = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "InHospitalNumber");//转诊患者在转出医院住院号
                    Global.pat.insuplc_admdvs = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "AreaCode");//转诊者医保统筹区编码
                }
                // These fields are read from the ic node for every patient, whichever branch ran
                // above.
                Global.pat.name = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "personname");//姓名
                // card_no also feeds mdtrtcertNO below when the certificate type is 03.
                Global.pat.card.NO = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "card_no");//医保电子凭证（卡号）
                Global.pat.certNO = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "id_no");//社会保障号码
                Global.pat.gend = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "sex");//性别
                Global.pat.hospflag = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "hospflag");//鉴定医院标识
                Global.pat.insuType = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "fundtype");//险种类型
                string birthday = AnXML.FormatXMLElement(xmlDoc, xmlNodeIc, "birthday");//出生日期
                // The trimmed birthday is expected as yyyyMMdd and becomes yyyy-MM-dd by slicing
                // positions 0–4, 4–6 and 6–8. Text shorter than eight characters makes Substring
                // throw, which the catch turns into -1.
                Global.pat.brdy = birthday.Trim().Substring(0, 4) + "-" + birthday.Trim().Substring(4, 2) + "-" + birthday.Trim().Substring(6, 2);//出生日期转换为yyyy-MM-dd格式
                // Age is the current year minus the birth year plus one, counting years only, so
                // someone born in the current year gets 1 and the month and day are ignored.
                Global.pat.age = (int.Parse(DateTime.Now.ToString("yyyy")) - int.Parse(birthday.Trim().Substring(0, 4)) + 1).ToString();

                // Only certificate type 03 copies the card number into the medical certificate
                // number; other types leave mdtrtcertNO unchanged.
                if (Global.pat.mdtrtcertType == "03")
                    Global.pat.mdtrtcertNO = Global.pat.card.NO;//北京市看就诊卡号
                

                // This fixed area code is written on every call, overriding any earlier value.
                Global.pat.mdtrtarea_admvs = "110105";//医疗地行政区划

                return 0;
            }
            catch (Exception ex)
            {
                // Global.pat may already hold part of the new card's fields at this point, since
                // the assignments above are not rolled back.
                errMsg = "获取患者信息发生异常：" + ex.Message;
                return -1;
            }
        }


        //读卡成功后后将数据加入全局患者信息(此接口在本地时由于本地调用同读卡接口一起调用故传入参数改为xml格式,
        //此处错误信息返回方式xml情况下不应该使用错误信息信息返回，否则xml会出现格式错误而无法被客户端解析，
        //而当函数返回为token和其身份信息分别返回时此处错误信息还出错误信息应为json情况),
        //而此处身份信息调用回调使用时
        public int setGlobalPatAfaterShowPatInfo(JObject joPatInfo,out JObject joRtn, out string errMsg)
        {
            // JSON counterpart of the XML overload. It reads the same fields by dotted paths under
            // root.output, stores them in Global.pat, and builds two JSON views of the result. On
            // success joRtn holds output.baseinfo, and errMsg ends up holding the flat data object
            // as text rather than an error.
            errMsg = "";
            // joRtn stays null on any failure, because it is assigned only after every field has
            // been read and built.
            joRtn = null;
            try
            {
                // Local patients (0) get the fixed insured area code and the net fields.
                // cvlserv_flag is then derived from the chronic code already stored: "false" gives
                // 0, and any other text, including empty, gives 1.
                if (Global.pat.iOtherProvLocal == 0)//本地调用（上层调用时为约定为0）本省本地
                {
                    //参保统筹区 此处就是北京的没有默认
                    Global.pat.insuplc_admdvs = "110100";
                    //个人编号
                    Global.pat.psn_no = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ic_no");
                    //人员类别
                    Global.pat.psn_type = JsonHelper.getDestValue(joPatInfo, "root.output.net.persontype");
                    //是否在慢病范围
                    Global.pat.isinredlist = JsonHelper.getDestValue(joPatInfo, "root.output.net.isinredlist");
                    //是否纳入指定医院
                    Global.pat.isspecifiedhosp = JsonHelper.getDestValue(joPatInfo, "root.output.net.isspecifiedhosp");
                    //可以去已签对的医院就诊
                    Global.pat.ischronichosp = JsonHelper.getDestValue(joPatInfo, "root.output.net.ischronichosp");
                    //本次就诊人次
                    Global.pat.balc = JsonHelper.getDestValue(joPatInfo, "root.output.net.personcount");
                    //慢性病病种名称
                    Global.pat.DiseasecCode = JsonHelper.getDestValue(joPatInfo, "root.output.net.chroniccode");
                    //转诊医院编号
                    Global.pat.fromhospdate = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhospdate");
                    //转诊医院名称
                    Global.pat.fromhosp = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fromhosp");
                    //是否鉴定使用医疗机构制剂
                    Global.pat.isyt = JsonHelper.getDestValue(joPatInfo, "root.output.ic.isyt");
                    //剂型级别名称
                    Global.pat.jclevel = JsonHelper.getDestValue(joPatInfo, "root.output.ic.jclevel");//剂型级别名称
                    //是否鉴定特殊病种
                    if (Global.pat.DiseasecCode == "false")
                        Global.pat.cvlserv_flag = "0";
                    else
                        Global.pat.cvlserv_flag = "1";
                }
                else//本省异地
                {
                    // The non-local branch reads psn_type from the ic node rather than the net
                    // node. As in the XML overload, it leaves the net and chronic fields
                    // untouched.
                    Global.pat.psn_no = JsonHelper.getDestValue(joPatInfo, "root.output.ic.Person_manage");//个人编号
                    Global.pat.psn_type = JsonHelper.getDestValue(joPatInfo, "root.output.ic.persontype");//人员类别
                    Global.pat.servantFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.ServantFlag");//公务员标志
                    Global.pat.poorFlag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.PoorFlag");//优抚人员标志
                    Global.pat.inHospitalNumber = JsonHelper.getDestValue(joPatInfo, "root.output.ic.InHospitalNumber");//转诊患者在转出医院住院号
                    Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joPatInfo, "root.output.ic.AreaCode");//转诊者医保统筹区编码
                }
                // Common fields for both branches, all read from root.output.ic.
                Global.pat.name = JsonHelper.getDestValue(joPatInfo, "root.output.ic.personname");//姓名
                Global.pat.card.NO = JsonHelper.getDestValue(joPatInfo, "root.output.ic.card_no");//医保电子凭证（卡号）
                Global.pat.certNO = JsonHelper.getDestValue(joPatInfo, "root.output.ic.id_no");//社会保障号码
                Global.pat.gend = JsonHelper.getDestValue(joPatInfo, "root.output.ic.sex");//性别
                Global.pat.hospflag = JsonHelper.getDestValue(joPatInfo, "root.output.ic.hospflag");//鉴定医院标识
                Global.pat.insuType = JsonHelper.getDestValue(joPatInfo, "root.output.ic.fundtype");//险种类型
                string birthday = JsonHelper.getDestValue(joPatInfo, "root.output.ic.birthday");//出生日期
                // Same yyyyMMdd to yyyy-MM-dd slicing as the XML overload; a birthday shorter than
                // eight characters throws into the catch.
                Global.pat.brdy = birthday.Trim().Substring(0, 4) + "-" + birthday.Trim().Substring(4, 2) + "-" + birthday.Trim().Substring(6, 2);//出生日期转换为yyyy-MM-dd格式
                Global.pat.age = (int.Parse(DateTime.Now.ToString("yyyy")) - int.Parse(birthday.Substring(0, 4)) + 1).ToString();

                // Certificate type 03 copies the card number into mdtrtcertNO; other types keep
                // the previous value.
                if (Global.pat.mdtrtcertType == "03")
                    Global.pat.mdtrtcertNO = Global.pat.card.NO;//北京市看就诊卡号

                // Fixed treatment area code, overwritten on every call.
                Global.pat.mdtrtarea_admvs = "110105";//医疗地行政区划

                // data flattens the card fields back under their source key names. It includes
                // fields from both branches, so the ones the current branch skipped carry values
                // left in Global.pat by an earlier read.
                JObject data = new JObject();
                data.Add("card_no", Global.pat.card.NO);//卡号
                data.Add("id_no", Global.pat.certNO);//身份证号
                data.Add("personname", Global.pat.name);
                data.Add("sex", Global.pat.gend);
                data.Add("hospflag", Global.pat.hospflag);
                data.Add("fundtype", Global.pat.insuType);
                data.Add("ic_no", Global.pat.psn_no);
                data.Add("persontype", Global.pat.psn_type);//人员类别
                data.Add("isinredlist", Global.pat.isinredlist);//是否在慢病范围
                data.Add("isspecifiedhosp", Global.pat.isspecifiedhosp);//是否纳入指定医院
                data.Add("ischronichosp", Global.pat.ischronichosp);//可以去已签对的医院就诊
                data.Add("personcount", Global.pat.balc);//本次就诊人次
                data.Add("chroniccode", Global.pat.DiseasecCode);//慢性病病种名称
                data.Add("fromhospdate", Global.pat.fromhospdate);//转诊医院编号
                data.Add("fromhosp", Global.pat.fromhosp);//转诊医院名称
                data.Add("isyt", Global.pat.isyt);//是否鉴定使用医疗机构制剂
                data.Add("jclevel", Global.pat.jclevel);//剂型级别名称
                data.Add("ServantFlag", Global.pat.servantFlag);//公务员标志
                data.Add("PoorFlag", Global.pat.poorFlag);//优抚人员标志
                data.Add("InHospitalNumber", Global.pat.inHospitalNumber);//转诊患者在转出医院住院号
                // AreaCode always reports insuplc_admdvs. For local patients this is the fixed
                // code set above rather than a value from the card.
                data.Add("AreaCode", Global.pat.insuplc_admdvs);//转诊者医保统筹区编码
                data.Add("birthday", Global.pat.brdy);//出生日期
                data.Add("iOtherProvLocal", Global.pat.iOtherProvLocal);//区分本省本地、本省异地、异省

                // baseinfo uses the registration-side field names and is wrapped as
                // output.baseinfo before being returned through joRtn.
                JObject root = new JObject();
                JObject baseinfo = new JObject();
                baseinfo.Add("psn_name", Global.pat.name);//姓名
                baseinfo.Add("certno", Global.pat.certNO);//身份证号
                baseinfo.Add("gend", Global.pat.gend);//性别
                baseinfo.Add("age", Global.pat.age);//年龄
                baseinfo.Add("brdy", Global.pat.brdy);//出生日期
                baseinfo.Add("psn_no", Global.pat.psn_no);//个人编号
                baseinfo.Add("insutype", Global.pat.insuType);//险种类型
                baseinfo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);//参保统筹区代码
                baseinfo.Add("psn_type", Global.pat.psn_type);//人员类别代码
                baseinfo.Add("card_no", Global.pat.card.NO);//卡号
                // The certificate type is always sent as 03 with the card number, regardless of
                // the values held in Global.pat.mdtrtcertType and mdtrtcertNO.
                baseinfo.Add("mdtrtcertType", "03");
                baseinfo.Add("mdtrtcertNO", Global.pat.card.NO);
                baseinfo.Add("iOtherProvLocal", Global.pat.iOtherProvLocal);//区分本省本地、本省异地

                root.Add("baseinfo", baseinfo);
                JObject output = new JObject();
                output.Add("output",root);
                errMsg = output.ToString();
                joRtn = output;

                // On success the caller finds the flat data JSON text in errMsg and the wrapped
                // baseinfo object in joRtn.
                errMsg = data.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "获取患者信息发生异常：" + ex.Message;
                return -1;
            }
        }

		/// <summary>
		/// Builds the inpatient registration request. It fetches the patient's diagnoses, keeps one
		/// group of them, numbers them, and records the discharge diagnosis and operations in
		/// Global.pat. It returns an object with mdtrtinfo and diseinfo as JSON text in regInfo.
		/// Along the way it prepares a registration form with the insurance type, medical type 21
		/// and the diagnosis table.
		/// </summary>
		public int GetInPatRegisterFormNew(out string regInfo)
        {
            // A nonzero result from getPatDiagnoses counts as failure. Its text output is then
            // wrapped as the message of an exception JSON, so regInfo is still JSON in this case.
            if (hIS.getPatDiagnoses(Global.pat, out string dialist) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", dialist).ToString();
                return -1;
            }

            // Parsing happens before the try block, so text that is not a JSON object throws to
            // the caller instead of returning -1.
            JObject joDialist = JObject.Parse(dialist);
            JObject output = new JObject();
            try
            {
                //获取手术代码
                string OperationCode = "", OperationName = "";
                JArray arOper = new JArray();
                // operationArr holds JSON array text; an empty value skips the loop and leaves
                // both strings empty. Each operation is appended with a trailing semicolon, so
                // codes A and B give "A;B;".
                if (JsonHelper.getDestValue(joDialist, "mdtrtinfo.operationInfo.operationArr") != "")
                {
                    //operationArr操作字段其数据格式为数组格式，不能通过getDestValue值取值了
                    arOper = JArray.Parse(JsonHelper.getDestValue(joDialist, "mdtrtinfo.operationInfo.operationArr"));
                    for (int i = 0; i < arOper.Count; i++)
                    {
                        OperationCode = OperationCode + JsonHelper.getDestValue((JObject)arOper[i], "operationCode") + ";";
                        OperationName = OperationName + JsonHelper.getDestValue((JObject)arOper[i], "operationDesc") + ";";
                    }
                }

                //诊断的主诊断
                string maincode = "";
                string maindesc = "";
                // diseinfo must be JSON array text; an empty value or non-array text makes
                // JArray.Parse throw into the catch.
                JArray joarDisease = JArray.Parse(JsonHelper.getDestValue(joDialist, "diseinfo"));

                for (int i = 0; i < joarDisease.Count; i++)
                {
                    //北京市不去除项目
                    string diaTypeCode = JsonHelper.getDestValue((JObject)joarDisease[i], "diag_type");                    
                    //类型的代码转换成描述
                    switch (diaTypeCode)
                    {
                        // Codes 1 to 4 get a readable diag_type_name; any other code leaves the
                        // entry without that field.
                        case "1":
                            joarDisease[i]["diag_type_name"] = new JObject();
                            joarDisease[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            joarDisease[i]["diag_type_name"] = new JObject();
                            joarDisease[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            joarDisease[i]["diag_type_name"] = new JObject();
                            joarDisease[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            joarDisease[i]["diag_type_name"] = new JObject();
                            joarDisease[i]["diag_type_name"] = "中医主证诊断";
                            break;
                        default:
                            break;
                    }
                }

                //根据业务要求需要区分出患者是市内转诊还是门特使用的诊断 市内转诊
                JArray ADDList = new JArray();
                //门特
                JArray OPDList = new JArray();
                for (int i = 0; i < joarDisease.Count; i++)
                {
                    // Each entry must carry diaTypeCode, because a missing key yields a null token
                    // and ToString then throws into the catch. ADD entries take priority: if at
                    // least one exists, only ADD entries are kept. Otherwise the OPD entries are
                    // kept, which may be none. Entries with any other code are dropped.
                    if (joarDisease[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        ADDList.Add(joarDisease[i]);
                    }
                    if (joarDisease[i]["diaTypeCode"].ToString() == "OPD")
                    {
                        OPDList.Add(joarDisease[i]);
                    }
                }
                //优先使用住院登记弹出页面的数据(如果登记页面有诊断则默认加载界面的。如果没有才加载门诊里面的)
                if (ADDList.Count > 0)
                {
                    //保险登记默认诊断
                    joarDisease = (JArray)ADDList.DeepClone();
                }
                else
                {
                    //门特界面默认诊断
                    joarDisease = (JArray)OPDList.DeepClone();
                }

                //根据第一步的数组添加诊断序号，主诊断
                for (int i = 0; i < joarDisease.Count; i++)
                {
                    // Numbers the kept diagnoses 1, 2, 3 in list order. If several entries have
                    // maindiag_flag 1, the last one sets maincode and maindesc. A missing
                    // maindiag_flag throws just like a missing diaTypeCode.
                    joarDisease[i]["diag_srt_no"] = i + 1;
                    if (joarDisease[i]["maindiag_flag"].ToString() == "1")
                    {
                        maincode = joarDisease[i]["diag_code"].ToString();
                        maindesc = joarDisease[i]["diag_name"].ToString();
                    }
                }

                //业务数组转换
                OutpatientRegistrationRegisterOP regForm = new DordaVik.Forms.OutpatientRegistrationRegisterOP();
                // The insurance type list is matched by Code against Global.pat.insuType. The last
                // matching row sets the displayed text and regForm.insuType; with no match, both
                // are left as the form set them.
                DataTable dt = (DataTable)regForm.dblkcbxInsuranceType.DataSource;
                int rn = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        rn = i;
                        regForm.dblkcbxInsuranceType.Text = dt.Rows[i]["Name"].ToString();
                        regForm.insuType = dt.Rows[i]["Code"].ToString();
                    }
                }
                // The medical type is fixed to 21 here, matching the med_type sent in mdtrtinfo
                // below.
                DataTable dtmedtype = (DataTable)regForm.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtmedtype.Rows.Count; i++)
                {
                    if (dtmedtype.Rows[i]["Code"].ToString() == "21")
                    {
                        regForm.dblkcbxMedicalType.Text = dtmedtype.Rows[i]["Name"].ToString();
                        regForm.med_type = dtmedtype.Rows[i]["Code"].ToString();
                    }
                }
                // Newtonsoft converts the diagnosis array into a DataTable with one column per
                // property name.
                regForm.DtDiagnose = (DataTable)joarDisease.ToObject(typeof(DataTable));

                //保存到Global中
                DataTable dtdis = (DataTable)joarDisease.ToObject(typeof(DataTable));
                // Global.pat stores the discharge main diagnosis from mdtrtinfo, not the
                // maindiag_flag entry found above, together with the semicolon-joined operation
                // strings.
                string disCode = JsonHelper.getDestValue(joDialist, "mdtrtinfo.dscg_maindiag_code");
                string disName = JsonHelper.getDestValue(joDialist, "mdtrtinfo.dscg_maindiag_name");
                Global.pat.disCode = disCode;
                Global.pat.disName = disName;
                Global.pat.OperationCode = OperationCode;
                Global.pat.OperationName = OperationName;
                //登记里用到的信息字段
                JObject mdtrtinfo = new JObject();
                // mdtrtinfo combines three sources: identity and certificate fields from
                // Global.pat, admission data copied by path from the diagnosis result, and fixed
                // values such as med_type 21 and several empty strings.
                mdtrtinfo.Add("psn_no", Global.pat.psn_no);//人员编号
                mdtrtinfo.Add("insutype", Global.pat.insuType);//险种类型
                mdtrtinfo.Add("coner_name", JsonHelper.getDestValue(joDialist, "mdtrtinfo.coner_name"));
                mdtrtinfo.Add("tel", JsonHelper.getDestValue(joDialist, "mdtrtinfo.tel"));
                mdtrtinfo.Add("begntime", JsonHelper.getDestValue(joDialist, "mdtrtinfo.begntime"));
                mdtrtinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                mdtrtinfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                mdtrtinfo.Add("med_type", "21");
                mdtrtinfo.Add("ipt_no", JsonHelper.getDestValue(joDialist, "mdtrtinfo.ipt_no"));
                mdtrtinfo.Add("medrcdno", JsonHelper.getDestValue(joDialist, "mdtrtinfo.medrcdno"));
                mdtrtinfo.Add("atddr_no", JsonHelper.getDestValue(joDialist, "mdtrtinfo.atddr_no"));
                mdtrtinfo.Add("chfpdr_name", JsonHelper.getDestValue(joDialist, "mdtrtinfo.chfpdr_name"));
                mdtrtinfo.Add("adm_diag_dscr", JsonHelper.getDestValue(joDialist, "mdtrtinfo.adm_diag_dscr"));
                mdtrtinfo.Add("adm_dept_codg", JsonHelper.getDestValue(joDialist, "mdtrtinfo.adm_dept_codg"));
                mdtrtinfo.Add("adm_dept_name", JsonHelper.getDestValue(joDialist, "mdtrtinfo.adm_dept_name"));
                mdtrtinfo.Add("adm_bed", JsonHelper.getDestValue(joDialist, "mdtrtinfo.adm_bed"));
                mdtrtinfo.Add("dscg_maindiag_code", JsonHelper.getDestValue(joDialist, "mdtrtinfo.dscg_maindiag_code"));
                mdtrtinfo.Add("dscg_maindiag_name", JsonHelper.getDestValue(joDialist, "mdtrtinfo.dscg_maindiag_name"));
                mdtrtinfo.Add("main_cond_dscr", JsonHelper.getDestValue(joDialist, "mdtrtinfo.main_cond_dscr"));
                mdtrtinfo.Add("dise_codg", "");
                mdtrtinfo.Add("dise_name", "");
                mdtrtinfo.Add("oprn_oprt_code", OperationCode);
                mdtrtinfo.Add("oprn_oprt_name", OperationName);
                mdtrtinfo.Add("fpsc_no", JsonHelper.getDestValue(joDialist, "mdtrtinfo.fpsc_no"));
                mdtrtinfo.Add("matn_type", JsonHelper.getDestValue(joDialist, "mdtrtinfo.matn_type"));
                mdtrtinfo.Add("birctrl_type", JsonHelper.getDestValue(joDialist, "mdtrtinfo.birctrl_type"));
                mdtrtinfo.Add("latechb_flag", JsonHelper.getDestValue(joDialist, "mdtrtinfo.latechb_flag"));
                mdtrtinfo.Add("geso_val", JsonHelper.getDestValue(joDialist, "mdtrtinfo.geso_val"));
                mdtrtinfo.Add("fetts", JsonHelper.getDestValue(joDialist, "mdtrtinfo.fetts"));
                mdtrtinfo.Add("fetus_cnt", JsonHelper.getDestValue(joDialist, "mdtrtinfo.fetus_cnt"));
                mdtrtinfo.Add("pret_flag", JsonHelper.getDestValue(joDialist, "mdtrtinfo.pret_flag"));
                mdtrtinfo.Add("birctrl_matn_date", "");
                mdtrtinfo.Add("dise_type_code", JsonHelper.getDestValue(joDialist, "mdtrtinfo.dise_type_code"));
                mdtrtinfo.Add("exp_content", "");
                mdtrtinfo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);//参保地区划
                // The treatment area comes from Global.inf.areaCode, not from
                // Global.pat.mdtrtarea_admvs set when the card was read.
                mdtrtinfo.Add("mdtrtarea_admvs", Global.inf.areaCode);//就医地区划
                //挂号传过去的诊断是全部的诊断
                output.Add("mdtrtinfo", mdtrtinfo);
                // diseinfo is the selected ADD or OPD list, with diag_type_name and diag_srt_no
                // added, rather than every diagnosis returned.
                output.Add("diseinfo", joarDisease);
                regInfo = output.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Unlike the early getPatDiagnoses failure, this message is plain text rather than
                // JSON.
                regInfo = "住院登记界面弹框异常：" + ex.Message;
                return -1;
            }
        }
    }
}
