/*
 * Turns the current patient's HIS diagnoses and prescriptions into an outpatient medical-insurance
 * registration request. It reads them from hIS.getPatDiagnoses and preloads the
 * OutpatientRegistrationRegisterOP dialog with an insurance type, a medical type and an annotated
 * diagnosis table, then shows it modally. On OK it builds recipe XML, returned in presInfo, and a
 * JSON object with data, mdtrtinfo, diseinfo and settlement sections, returned in regInfo.
 * Global.pat supplies the patient fields, and the method writes Global.pat.SettID_HISJSB,
 * Global.pat.medType and Global.Set.clearingOrgan as side effects. It returns 0 only on the OK
 * path; every other path returns -1 with an explanation in regInfo.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Data;

namespace DordaVik.Business
{
    /// <summary>
    /// HIS交互业务类
    /// </summary>
    partial class HisMainBusiness
    {
        /// <summary>
        /// 门诊挂号界面展示
        /// </summary>
        public int showOutPatRegisterForm(out string regInfo, out string presInfo)
        {
            // presInfo is assigned before any early return, so every failure path leaves it as an
            // empty string.
            presInfo = "";
            string resultInfo;
            string output;

            //查询诊断信息
            int result = hIS.getPatDiagnoses(Global.pat, out resultInfo);
            // A nonzero result ends the method before any UI is built; resultInfo then holds the
            // HIS error text, which is wrapped into exception JSON.
            if (result != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", resultInfo).ToString();
                return -1;
            }
            // regJsonData stays empty unless the dialog is confirmed; its sections are only added
            // on the OK path.
            JObject regJsonData = new JObject();
            // Everything from parsing to building the request sits in this try, so a parse error,
            // failed cast or bad date becomes a plain-text message rather than an exception for
            // the caller.
            try
            {
                JObject jresinfo = JObject.Parse(resultInfo);
                // diseinfo and substituteInfo arrive as JSON text inside the HIS response; if
                // either value is not array text, JArray.Parse throws and the catch block reports
                // it.
                JArray diseinfoArray = JArray.Parse(JsonHelper.getDestValue(jresinfo, "diseinfo"));
                JArray substituteInfo = JArray.Parse(JsonHelper.getDestValue(jresinfo, "substituteInfo"));

                OutpatientRegistrationRegisterOP frmOutPatReg = new OutpatientRegistrationRegisterOP();

                // The combo's DataSource is cast to a DataTable with Code and Name columns. The
                // loop has no break, so if several rows share Global.pat.insuType the last one
                // wins, and if none matches the dialog keeps its own default.
                DataTable dt = (DataTable)frmOutPatReg.dblkcbxInsuranceType.DataSource;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        frmOutPatReg.dblkcbxInsuranceType.Text = dt.Rows[i]["Name"].ToString();
                        frmOutPatReg.insuType = dt.Rows[i]["Code"].ToString();
                    }
                }

                string medType;
                // Registration gets medType "17"; any other operation gets "11" and needs at least
                // one prescription, because that path builds its recipes from substituteInfo.
                if (Global.inf.operationType == "RegisterOP")
                {
                    medType = "17";   //门诊挂号
                }
                else
                {
                    medType = "11";
                    if (substituteInfo.Count == 0)
                    {
                        regInfo = JsonHelper.setExceptionJson(-1, "", "05110014返回处方信息为空").ToString();
                        return -1;
                    }
                }

                // Same lookup as for insurance type. med_type_name set here later decides which
                // recipe format is built after the dialog closes.
                DataTable dtMedType = (DataTable)frmOutPatReg.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtMedType.Rows.Count; i++)
                {
                    if (dtMedType.Rows[i]["Code"].ToString() == medType)
                    {
                        frmOutPatReg.dblkcbxMedicalType.Text = dtMedType.Rows[i]["Name"].ToString();
                        frmOutPatReg.med_type = dtMedType.Rows[i]["Code"].ToString();
                        frmOutPatReg.med_type_name = dtMedType.Rows[i]["Name"].ToString();
                    }
                }

                // Adds a diag_type_name text for diag_type values "1" to "4" so the dialog can
                // show it. Other values get no diag_type_name key. In each case only the string
                // assignment remains in the token.
                for (int i = 0; i < diseinfoArray.Count; i++)
                {
                    string diagtype = JsonHelper.getDestValue((JObject)diseinfoArray[i], "diag_type");
                    switch (diagtype)
                    {
                        case "1":
                            diseinfoArray[i]["diag_type_name"] = new JObject();
                            diseinfoArray[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            diseinfoArray[i]["diag_type_name"] = new JObject();
                            diseinfoArray[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            diseinfoArray[i]["diag_type_name"] = new JObject();
                            diseinfoArray[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            diseinfoArray[i]["diag_type_name"] = new JObject();
                            diseinfoArray[i]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                }
                // The annotated array is converted to a DataTable and handed to the dialog; the
                // same JArray is later sent as diseinfo, so the added keys travel with it.
                frmOutPatReg.DtDiagnose = (DataTable)diseinfoArray.ToObject(typeof(DataTable));

                // ShowDialog blocks until the charge clerk closes the form; any result other than
                // OK falls to the cancel branch.
                if (frmOutPatReg.ShowDialog() == DialogResult.OK)
                {
                    string diseCodg = frmOutPatReg.diseCodg;
                    string diseName = frmOutPatReg.diseName;

                    // Each of code and name falls back to the HIS discharge main diagnosis
                    // independently when the dialog left it empty.
                    if (string.IsNullOrEmpty(frmOutPatReg.diseCodg))
                    {
                        diseCodg = JsonHelper.getDestValue(jresinfo, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(frmOutPatReg.diseName))
                    {
                        diseName = JsonHelper.getDestValue(jresinfo, "mdtrtinfo.dscg_maindiag_name");
                    }

                    // clearingOrgan is set before the same-day registration check, so it stays set
                    // even if that check later fails.
                    Global.Set.clearingOrgan = JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_codg"); 
                    string deptName = JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_name");
                    string clinicalLevelName = JsonHelper.getDestValue(jresinfo, "mdtrtinfo.doclv");//临床医生级别名称
                    string clinicalLevelCode = "";//临床医生级别编码
                    // Order matters because "副主任" contains "主任": a level of "副主任医师" stops at the
                    // second test and gets "02" rather than "03". A level matching none of the
                    // four tests leaves the code empty.
                    if (clinicalLevelName.Contains("主治") || clinicalLevelName.Contains("住院"))
                        clinicalLevelCode = "01";
                    else if (clinicalLevelName.Contains("副主任"))
                        clinicalLevelCode = "02";
                    else if (clinicalLevelName.Contains("主任"))
                        clinicalLevelCode = "03";
                    else if(clinicalLevelName.Contains("专家"))
                        clinicalLevelCode = "04"; 

                    string Recipe = string.Empty;
                    // A medical type whose name contains "挂号" gets a single recipe with empty
                    // diagnosis fields and bill type 1. Registration allows zero prescriptions, so
                    // the first prescription number is used only if one exists, otherwise an empty
                    // JObject yields an empty recipeno.
                    if (frmOutPatReg.med_type_name.Contains("挂号"))
                    {
                        JObject prescJson = substituteInfo.Count > 0 ? (JObject)substituteInfo[0] : new JObject();
                        string prescno = JsonHelper.getDestValue(prescJson, "prescNo");
                        // recipedate uses the current local time in yyyyMMddHHmmss form, not a
                        // prescription time. Department, doctor number and doctor name come from
                        // mdtrtinfo.
                        Recipe = "<recipe><diagnoseno>1</diagnoseno><recipeno>" + prescno + "</recipeno>"
                                        + "<recipedate>"+ DateTime.Now.ToString("yyyyMMddHHmmss") + "</recipedate>"
                                        + "<diagnosename></diagnosename>"
                                        + "<diagnosecode></diagnosecode>"
                                        + "<medicalrecord></medicalrecord>"
                                        + "<sectioncode>10</sectioncode><sectionname>眼科</sectionname>"
                                        + "<hissectionname>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_name") + "</hissectionname>"
                                        + "<drid>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.atddr_no") + "</drid>"
                                        + "<drname>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.chfpdr_name") + "</drname>"
                                        + "<recipetype>1</recipetype>"
                                        + "<helpmedicineflag>0</helpmedicineflag>"
                                        + "<helpmedicinename></helpmedicinename>"
                                        + "<idtype></idtype>"
                                        + "<helpmedicineidno></helpmedicineidno>"
                                        + "<registertradeno></registertradeno>"
                                        + "<billstype>1</billstype>"
                                        + "<DoctorLevel>"+ clinicalLevelCode + "</DoctorLevel></recipe>";
                    }
                    else
                    {
                        JObject joIsSettInfo = new JObject();
                        // Selects the newest (ORDER BY ID DESC, TOP 1) valid settlement row of
                        // medical type 17 or 18 for this hospital, personnel number and
                        // certificate number with a settlement date of today (DateDiff(day, …)=0).
                        // Single quotes in both values are doubled and null becomes an empty
                        // string.
                        string sqlStr = " SELECT top 1 * FROM  BS_MedInsuSettlement  WHERE billType=1 And ValidFlag=1 " +
                            "and MedicalType in ('17','18') and Hospital_Dr=" + Global.inf.hospitalDr + " and PersonnelNO='" + (Global.pat.psn_no ?? "").Replace("'", "''") +
                            "' and CertificateNO='" + (Global.pat.certNO ?? "").Replace("'", "''") + "' and DateDiff(day,SettlementDateTime,getdate())=0 Order By ID DESC ";
                        joIsSettInfo.Add("sqlStr", sqlStr);
                        // The SQL text is passed as sqlStr, and the first row's SettlementID
                        // becomes the registration trade number for every recipe below.
                        JObject joReturn = mIS.QuerySettlementInfo(joIsSettInfo);
                        Global.pat.SettID_HISJSB = JsonHelper.getDestValue(joReturn, "result.data[0].SettlementID");

                        // An empty SettlementID means no same-day registration was found. The
                        // method stops with the department name in the message, leaving
                        // SettID_HISJSB empty.
                        if (Global.pat.SettID_HISJSB == "")
                        {
                            regInfo = JsonHelper.setExceptionJson(-1, "", "未找到该患者当日【" + deptName + "】有效的挂号信息").ToString();
                            return -1;
                        }
                        // Builds one recipe element per prescription and appends them back to back
                        // with no enclosing root element. Each one carries the diagnosis chosen in
                        // the dialog or its fallback.
                        for (int i = 0; i < substituteInfo.Count; i++)
                        {
                            JObject prescJson = (JObject)substituteInfo[i];
                            string prescno = JsonHelper.getDestValue(prescJson, "prescNo");
                            // DateTime.Parse throws on a missing or malformed presDateTime; the
                            // outer catch then reports it and no request is returned.
                            DateTime prestime = DateTime.Parse(JsonHelper.getDestValue(prescJson, "presDateTime"));
                            string agenname = JsonHelper.getDestValue(prescJson, "agentName");
                            string idcardNO = JsonHelper.getDestValue(prescJson, "agentIDCardNo");
                            string recipeType = JsonHelper.getDestValue(prescJson, "recipeType");
                            string billsType = JsonHelper.getDestValue(prescJson, "billstype");
                            string helpmediflag = "0";
                            string idtype = "";
                            // A billstype of "0" is treated the same as a missing one.
                            if (billsType == "0" || billsType == "")
                                billsType = "5";//默认慢病西药处理
                            // A non-empty agent name marks the recipe as having an agent: both the
                            // flag and the ID type become "1". Without one they stay "0" and
                            // empty.
                            if (agenname != "")
                            {
                                helpmediflag = "1";
                                idtype = "1";
                            }
                            // registertradeno ties each recipe to the same-day registration
                            // settlement found above.
                            Recipe = Recipe + "<recipe><diagnoseno>1</diagnoseno><recipeno>" + prescno + "</recipeno>"
                                        + "<recipedate>" + prestime.ToString("yyyyMMddHHmmss") + "</recipedate>"
                                        + "<diagnosename>" + diseName + "</diagnosename>"
                                        + "<diagnosecode>" + diseCodg + "</diagnosecode>"
                                        + "<medicalrecord></medicalrecord>"
                                        + "<sectioncode>10</sectioncode><sectionname>眼科</sectionname>"
                                        + "<hissectionname>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_name") + "</hissectionname>"
                                        + "<drid>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.atddr_no") + "</drid>"
                                        + "<drname>" + JsonHelper.getDestValue(jresinfo, "mdtrtinfo.chfpdr_name") + "</drname>"
                                        + "<recipetype>" + recipeType + "</recipetype>"
                                        + "<helpmedicineflag>" + helpmediflag + "</helpmedicineflag>"
                                        + "<helpmedicinename>" + agenname + "</helpmedicinename>"
                                        + "<idtype>" + idtype + "</idtype>"
                                        + "<helpmedicineidno>" + idcardNO + "</helpmedicineidno>"
                                        + "<registertradeno>" + Global.pat.SettID_HISJSB + "</registertradeno>"
                                        + "<billstype>" + billsType + "</billstype>"
                                        + "<DoctorLevel>" + clinicalLevelCode + "</DoctorLevel></recipe>";
                        }
                    }
                    // presInfo is only filled once all recipes are built, so the early error
                    // returns above leave it empty.
                    presInfo = Recipe;
                    // The data section: ipt_otp_no takes Global.pat.adm_Dr and begntime comes from
                    // mdtrtinfo. The insurance type is whatever the dialog ended with.
                    JObject datajson = new JObject();
                    string currentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    datajson.Add("psn_no", Global.pat.psn_no);
                    datajson.Add("insutype", frmOutPatReg.insuType);
                    datajson.Add("begntime", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.begntime"));
                    datajson.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    datajson.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    datajson.Add("ipt_otp_no", Global.pat.adm_Dr);
                    datajson.Add("atddr_no", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.atddr_no"));
                    datajson.Add("dr_name", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.chfpdr_name"));
                    datajson.Add("dept_code", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_codg"));
                    datajson.Add("dept_name", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.adm_dept_name"));
                    datajson.Add("exp_content", "");
                    datajson.Add("caty", "72");

                    regJsonData.Add("data", datajson);

                    JObject mdtrtinfo = new JObject();
                    // Every diagnosis is marked vali_flag "1" before the array is attached. The
                    // tokens also still carry diag_type_name from the annotation step.
                    for (int i = 0; i < diseinfoArray.Count; i++)
                    {
                        diseinfoArray[i]["vali_flag"] = new JObject();
                        diseinfoArray[i]["vali_flag"] = "1";
                    }
                    mdtrtinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    mdtrtinfo.Add("psn_no", Global.pat.psn_no);
                    // Global.pat.medType is set from the dialog here, and the settlement section
                    // below reads it back, so this assignment must come before that.
                    Global.pat.medType = frmOutPatReg.med_type;
                    mdtrtinfo.Add("med_type", frmOutPatReg.med_type);
                    mdtrtinfo.Add("begntime", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.begntime"));
                    mdtrtinfo.Add("main_cond_dscr", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.main_cond_dscr"));
                    mdtrtinfo.Add("dise_codg", diseCodg);
                    mdtrtinfo.Add("dise_name", diseName);
                    mdtrtinfo.Add("birctrl_type", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.birctrl_type"));
                    mdtrtinfo.Add("birctrl_matn_date", "");
                    mdtrtinfo.Add("matn_type", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.matn_type"));
                    mdtrtinfo.Add("geso_val", JsonHelper.getDestValue(jresinfo, "mdtrtinfo.geso_val"));
                    mdtrtinfo.Add("exp_content", "");

                    regJsonData.Add("mdtrtinfo", mdtrtinfo);
                    regJsonData.Add("diseinfo", diseinfoArray);

                    // The settlement section leaves medfee_sumamt empty. chrg_bchno reuses adm_Dr
                    // as text, and the account-use flag and settlement way come from the dialog.
                    JObject setinfo = new JObject();
                    setinfo.Add("psn_no", Global.pat.psn_no);
                    setinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    setinfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    setinfo.Add("med_type", Global.pat.medType);
                    setinfo.Add("medfee_sumamt", "");
                    setinfo.Add("psn_setlway", frmOutPatReg.psn_setlway);
                    setinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    setinfo.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    setinfo.Add("acct_used_flag", frmOutPatReg.personAccountUsedFlag);
                    setinfo.Add("insutype", frmOutPatReg.insuType);
                    setinfo.Add("pub_hosp_rfom_flag", "");
                    setinfo.Add("exp_content", "");
                    regJsonData.Add("settlement", setinfo);
                    // JObject.ToString() with no arguments produces indented JSON.
                    regInfo = regJsonData.ToString();
                    return 0;
                }
                else
                {
                    // On cancel regInfo is plain text, not the exception JSON used for the HIS and
                    // lookup failures.
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch(Exception ex)
            {
                // The exception message is prefixed and returned as plain text, with -1, just like
                // a cancel.
                regInfo = "登记界面显示异常：" + ex.Message;
                return -1;
            }
        }

    }
}
