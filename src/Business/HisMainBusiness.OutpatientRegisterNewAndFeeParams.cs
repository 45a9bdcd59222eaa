/*
 * Prepares outpatient medical-insurance data from HIS data for the current patient in Global.pat.
 * The registration method reads diagnoses and prescriptions, preloads
 * OutpatientRegistrationRegisterOP (built from jo and Global.pat.iOtherProvLocal) and, after OK,
 * returns recipe XML in presInfo and data, mdtrtinfo, diseinfo and settlement JSON in regInfo. The
 * two fee methods share a pipeline: hIS.getHisFee, then mIS.convertHisFeeWithInsuCode, then either
 * uploadFeeToCenter or writeFeeToFile, with -1, -2 and -3 naming the failing stage. writeDisToFile
 * splits diagnoses into the main one, stored in Global.pat, and the rest, collects operations, and
 * joins everything into one parameter string through comp.SetParamsAHS.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        /// <summary>
        /// Returns 0 only when the dialog is confirmed and the request is built; otherwise -1 with
        /// an explanation in regInfo. jo is used only to construct the dialog.
        /// </summary>
        public int showOutPatRegisterFormNew(JObject jo, out string regInfo, out string presInfo)
        {
            // Set first so every early return leaves presInfo empty.
            presInfo = "";
            //读取一次His信息
            if (hIS.getPatDiagnoses(Global.pat, out string outParam) != 0)
            {
                // The HIS error text in outParam is wrapped into exception JSON.
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", outParam).ToString();
                return -1;
            }

            // newJo receives its four sections only on the OK path.
            JObject newJo = new JObject();
            // Parse, cast and date failures inside this block become a plain-text message with -1.
            try
            {
                JObject hisJo = JObject.Parse(outParam);
                JArray diseinfo = JArray.Parse(JsonHelper.getDestValue(hisJo, "diseinfo"));
                // Both arrays are JSON text inside the HIS response; text that is not an array
                // makes JArray.Parse throw into the catch block.
                JArray presInfoArr = JArray.Parse(JsonHelper.getDestValue(hisJo, "substituteInfo"));

                // The dialog takes jo and the patient's iOtherProvLocal value at construction;
                // what it does with them is up to the form.
                OutpatientRegistrationRegisterOP rgf = new OutpatientRegistrationRegisterOP(jo, Global.pat.iOtherProvLocal);

                //默认赋值险种
                DataTable dtInsuType = (DataTable)rgf.dblkcbxInsuranceType.DataSource;
                // Selects the row whose Code equals Global.pat.insuType. There is no break, so the
                // last match wins; with no match the form's default stays.
                for (int i = 0; i < dtInsuType.Rows.Count; i++)
                {
                    if (dtInsuType.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        rgf.dblkcbxInsuranceType.Text = dtInsuType.Rows[i]["Name"].ToString();
                        rgf.insuType = dtInsuType.Rows[i]["Code"].ToString();
                    }
                }
                string medType;
                // Registration means medical type "17"; any other operation means "11" and
                // requires at least one prescription.
                if (Global.inf.operationType == "RegisterOP")
                {
                    medType = "17";
                }
                else
                {
                    medType = "11";
                    if (presInfoArr.Count == 0)
                    {
                        regInfo = JsonHelper.setExceptionJson(-1, "", "05110014返回处方信息为空").ToString();
                        return -1;
                    }
                }

                //默认赋值医疗类别
                DataTable dtMedType = (DataTable)rgf.dblkcbxMedicalType.DataSource;
                // med_type_name set here later decides between the single registration recipe and
                // the per-prescription recipes.
                for (int i = 0; i < dtMedType.Rows.Count; i++)
                {
                    if (dtMedType.Rows[i]["Code"].ToString() == medType)
                    {
                        rgf.dblkcbxMedicalType.Text = dtMedType.Rows[i]["Name"].ToString();
                        rgf.med_type = dtMedType.Rows[i]["Code"].ToString();
                        rgf.med_type_name = dtMedType.Rows[i]["Name"].ToString();
                    }
                }
                //诊断类别名称
                for (int i = 0; i < diseinfo.Count; i++)
                {
                    // Only diag_type "1" to "4" receive a display name; the string assignment
                    // replaces the empty object set just before it.
                    string diag_type = JsonHelper.getDestValue((JObject)diseinfo[i], "diag_type");
                    switch (diag_type)
                    {
                        case "1":
                            diseinfo[i]["diag_type_name"] = new JObject();
                            diseinfo[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            diseinfo[i]["diag_type_name"] = new JObject();
                            diseinfo[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            diseinfo[i]["diag_type_name"] = new JObject();
                            diseinfo[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            diseinfo[i]["diag_type_name"] = new JObject();
                            diseinfo[i]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                }
                // The annotated array feeds the dialog's DtDiagnose. The same JArray is later sent
                // as diseinfo, so the added keys go with it.
                rgf.DtDiagnose = (DataTable)diseinfo.ToObject(typeof(DataTable));

                // Blocks until the dialog closes; anything but OK drops to the cancel message
                // below.
                if (rgf.ShowDialog() == DialogResult.OK)
                {
                    // Dialog selections win; the two checks below fill each value separately from
                    // the HIS discharge main diagnosis when it is empty.
                    string diseCodg = rgf.diseCodg;
                    string diseName = rgf.diseName;
                    if (string.IsNullOrEmpty(rgf.diseCodg))  //如果选择看门诊的时候选择找不到自己的病种
                    {
                        diseCodg = JsonHelper.getDestValue(hisJo, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(rgf.diseName))  //如果选择看门诊的时候选择找不到自己的病种
                    {
                        diseName = JsonHelper.getDestValue(hisJo, "mdtrtinfo.dscg_maindiag_name");
                    }
                    //科室相关ID、名称
                    Global.Set.clearingOrgan = JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_codg");
                    // deptName is only used in the message when no same-day registration is found.
                    string deptName = JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_name");

                    //主治医生以上等级
                    string docLv = JsonHelper.getDestValue(hisJo, "mdtrtinfo.doclv");
                    string doctorLevel = "";  //主治医师:01  副主任医师:02  主任医师:03  专家:04
                    // "副主任" is tested before "主任" because the latter is contained in the former;
                    // for example "副主任医师" yields "02". No match leaves the level empty.
                    if (docLv.Contains("主治") || docLv.Contains("住院"))
                        doctorLevel = "01";
                    else if (docLv.Contains("副主任"))
                        doctorLevel = "02";
                    else if (docLv.Contains("主任"))
                        doctorLevel = "03";
                    else if (docLv.Contains("专家"))
                        doctorLevel = "04";
                    //处方参数
                    string pres = string.Empty;

                    //当医疗类别为挂号专用时候
                    if (rgf.med_type_name.Contains("挂号"))
                    {
                        // Registration allows an empty prescription list, so prescNo falls back to
                        // an empty string instead of indexing into it.
                        string prescNo = presInfoArr.Count > 0 ? JsonHelper.getDestValue((JObject)presInfoArr[0], "prescNo") : "";
                        // A single recipe stamped with the current time, empty diagnosis fields,
                        // recipe type 1 and bill type 1.
                        pres = "<recipe>"
                        + "<diagnoseno>1</diagnoseno>"
                        + "<recipeno>" + prescNo + "</recipeno>"
                        + "<recipedate>" + DateTime.Now.ToString("yyyyMMddHHmmss") + "</recipedate>"
                        + "<diagnosename></diagnosename>"
                        + "<diagnosecode></diagnosecode>"
                        + "<medicalrecord></medicalrecord>"
                        + "<sectioncode>10</sectioncode>"
                        + "<sectionname>眼科</sectionname>"
                        + "<hissectionname>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_name") + "</hissectionname>"
                        + "<drid>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.atddr_no") + "</drid>"
                        + "<drname>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.chfpdr_name") + "</drname>"
                        + "<recipetype>1</recipetype>"
                        + "<helpmedicineflag>0</helpmedicineflag>"
                        + "<helpmedicinename></helpmedicinename>"
                        + "<idtype></idtype>"
                        + "<helpmedicineidno></helpmedicineidno>"
                        + "<registertradeno></registertradeno>"
                        + "<billstype>1</billstype>"
                        + "<DoctorLevel>" + doctorLevel + "</DoctorLevel>" //处方参数新增为了记录医生职称
                        + "</recipe>";
                    }
                    else
                    {
                        //查医保病人的挂号流水号
                        string busPng = " SELECT top 1 * "
                            + " FROM  BS_MedInsuSettlement  WHERE billType=1 And ValidFlag=1 and MedicalType in ('17','18')"
                            + " and Hospital_Dr=" + Global.inf.hospitalDr.ToString() + ""
                            + " and PersonnelNO='" + (Global.pat.psn_no ?? "").Replace("'", "''") + "' and CertificateNO='" + (Global.pat.certNO ?? "").Replace("'", "''") + "'"
                            + " and DateDiff(day,SettlementDateTime,getdate())=0 "
                            + " Order By ID DESC ";
                        //查找HIS医保挂号流水
                        JObject busArray = new JObject();
                        // The same-day query selects the newest valid settlement of medical type
                        // 17 or 18 for this hospital and patient. Quotes in psn_no and certNO are
                        // doubled, and nulls become empty strings.
                        busArray.Add("sqlStr", busPng);
                        JObject settReg = mIS.QuerySettlementInfo(busArray);
                        // The first row's SettlementID becomes the registration trade number used
                        // by every recipe below.
                        Global.pat.SettID_HISJSB = JsonHelper.getDestValue(settReg, "result.data[0].SettlementID");
                        // An empty ID means no same-day registration; the method fails and the
                        // department name goes in the message.
                        if (Global.pat.SettID_HISJSB == "")
                        {
                            regInfo = JsonHelper.setExceptionJson(-1, "", "未找到该患者当日【" + deptName + "】有效的挂号信息").ToString();
                            return -1;
                        }

                        // Nested loops emit one recipe per prescription and diagnosis pair,
                        // prescription by prescription. With 2 prescriptions and 3 diagnoses that
                        // is 6 recipe elements. If diseinfo is empty, no recipe element is written
                        // at all.
                        for (int i = 0; i < presInfoArr.Count; i++)
                        {
                            string prescNo = JsonHelper.getDestValue((JObject)presInfoArr[i], "prescNo");
                            // DateTime.Parse throws on a missing or malformed presDateTime, which
                            // ends the whole method through the catch block.
                            string presDateTime = DateTime.Parse(JsonHelper.getDestValue((JObject)presInfoArr[i], "presDateTime")).ToString("yyyyMMddHHmmss");
                            string agentName = JsonHelper.getDestValue((JObject)presInfoArr[i], "agentName");
                            string agentIDCardNo = JsonHelper.getDestValue((JObject)presInfoArr[i], "agentIDCardNo");
                            string recipeType = JsonHelper.getDestValue((JObject)presInfoArr[i], "recipeType");  //0是中药处方，1 是西药处方，2 医疗耗材医嘱
                            string billstype = JsonHelper.getDestValue((JObject)presInfoArr[i], "billstype");
                            string helpmedicineflag = "0";
                            string idtype = "";
                            // "0" and a missing billstype are both replaced by "5".
                            if (billstype == "0" || billstype == "")
                                billstype = "5";
                            if (agentName != "")
                            {
                                helpmedicineflag = "1";                     //代煎药材标志 1有 0无
                                idtype = "1";                               //代办人证件类型(默认身份证)
                            }
                            // Each recipe uses the diagnosis's own sequence number, code and name
                            // rather than the single diagnosis chosen in the dialog.
                            for (int j = 0; j < diseinfo.Count; j++)
                            {
                                string diagSrtNo = JsonHelper.getDestValue((JObject)diseinfo[j], "diag_srt_no");
                                string diag_code = JsonHelper.getDestValue((JObject)diseinfo[j], "diag_code");
                                string diag_name = JsonHelper.getDestValue((JObject)diseinfo[j], "diag_name");

                                pres = pres + "<recipe>"
                                    + "<diagnoseno>" + diagSrtNo + "</diagnoseno>"
                                    + "<recipeno>" + prescNo + "</recipeno>"
                                    + "<recipedate>" + presDateTime + "</recipedate>"
                                    + "<diagnosename>" + diag_name + "</diagnosename>"
                                    + "<diagnosecode>" + diag_code + "</diagnosecode>"
                                    + "<medicalrecord></medicalrecord>"
                                    + "<sectioncode>10</sectioncode>"
                                    + "<sectionname>眼科</sectionname>"
                                    + "<hissectionname>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_name") + "</hissectionname>"
                                    + "<drid>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.atddr_no") + "</drid>"
                                    + "<drname>" + JsonHelper.getDestValue(hisJo, "mdtrtinfo.chfpdr_name") + "</drname>"
                                    + "<recipetype>" + recipeType + "</recipetype>"
                                    + "<helpmedicineflag>" + helpmedicineflag + "</helpmedicineflag>"
                                    + "<helpmedicinename>" + agentName + "</helpmedicinename>"
                                    + "<idtype>" + idtype + "</idtype>"
                                    + "<helpmedicineidno>" + agentIDCardNo + "</helpmedicineidno>"
                                    + "<registertradeno>" + Global.pat.SettID_HISJSB + "</registertradeno>"
                                    + "<billstype>" + billstype + "</billstype>"
                                    + "<DoctorLevel>" + doctorLevel + "</DoctorLevel>" //处方参数新增为了记录医生职称
                                    + "</recipe>";
                            }

                        }
                    }
                    // presInfo is only set after every recipe is built.
                    presInfo = pres;

                    //保险登记参数
                    JObject data = new JObject();
                    string curDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    data.Add("psn_no", Global.pat.psn_no);
                    data.Add("insutype", rgf.insuType);
                    data.Add("begntime", JsonHelper.getDestValue(hisJo, "mdtrtinfo.begntime"));
                    data.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    data.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    data.Add("ipt_otp_no", Global.pat.adm_Dr);
                    data.Add("atddr_no", JsonHelper.getDestValue(hisJo, "mdtrtinfo.atddr_no"));
                    data.Add("dr_name", JsonHelper.getDestValue(hisJo, "mdtrtinfo.chfpdr_name"));
                    data.Add("dept_code", JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_codg"));
                    data.Add("dept_name", JsonHelper.getDestValue(hisJo, "mdtrtinfo.adm_dept_name"));
                    data.Add("exp_content", ""); //预留字段
                    data.Add("caty", "72"); //当科别为眼科 T为72
                    newJo.Add("data", data);
                    //就诊参数
                    JObject mdtrtinfo = new JObject();
                    // Every diagnosis is marked vali_flag "1"; these tokens still carry the
                    // diag_type_name added earlier.
                    for (int i = 0; i < diseinfo.Count; i++)
                    {
                        diseinfo[i]["vali_flag"] = new JObject();
                        diseinfo[i]["vali_flag"] = "1";
                    }
                    mdtrtinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    mdtrtinfo.Add("psn_no", Global.pat.psn_no);
                    // This must stay before the settlement section, which reads med_type back from
                    // Global.pat.medType.
                    Global.pat.medType = rgf.med_type; //事后咨询个人账户使用需用到医保类型     
                    mdtrtinfo.Add("med_type", rgf.med_type);
                    mdtrtinfo.Add("begntime", JsonHelper.getDestValue(hisJo, "mdtrtinfo.begntime"));
                    mdtrtinfo.Add("main_cond_dscr", JsonHelper.getDestValue(hisJo, "mdtrtinfo.main_cond_dscr"));
                    mdtrtinfo.Add("dise_codg", diseCodg);
                    mdtrtinfo.Add("dise_name", diseName);
                    mdtrtinfo.Add("birctrl_type", JsonHelper.getDestValue(hisJo, "mdtrtinfo.birctrl_type"));
                    mdtrtinfo.Add("birctrl_matn_date", "");
                    mdtrtinfo.Add("matn_type", JsonHelper.getDestValue(hisJo, "mdtrtinfo.matn_type"));
                    mdtrtinfo.Add("geso_val", JsonHelper.getDestValue(hisJo, "mdtrtinfo.geso_val"));
                    mdtrtinfo.Add("exp_content", "");
                    //结算参数
                    JObject setlinfo = new JObject();
                    // The settlement section leaves medfee_sumamt empty and reuses adm_Dr as
                    // chrg_bchno. The account flag and settlement way come from the dialog.
                    setlinfo.Add("psn_no", Global.pat.psn_no);
                    setlinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    setlinfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    setlinfo.Add("med_type", Global.pat.medType);
                    setlinfo.Add("medfee_sumamt", "");
                    setlinfo.Add("psn_setlway", rgf.psn_setlway);
                    setlinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    setlinfo.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    setlinfo.Add("acct_used_flag", rgf.personAccountUsedFlag);
                    setlinfo.Add("insutype", rgf.insuType);
                    setlinfo.Add("pub_hosp_rfom_flag", "");
                    setlinfo.Add("exp_content", "");

                    // Sections are added in the order data, mdtrtinfo, diseinfo, settlement.
                    newJo.Add("mdtrtinfo", mdtrtinfo);
                    newJo.Add("diseinfo", diseinfo);
                    newJo.Add("settlement", setlinfo);
                    regInfo = newJo.ToString();
                    return 0;
                }
                // Reached only when the dialog result is not OK; regInfo is plain text here, not
                // exception JSON.
                regInfo = "收费员取消操作！";
                return -1;
            }
            catch (Exception ex)
            {
                // The exception message is prefixed and returned as plain text with -1.
                regInfo = "登记界面显示异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 下载his费用明细，编码转换成省医保编码后上传医保中心
        /// </summary>
        /// <returns></returns>
        public int uploadFee(string funNO, int singleCount, out string outParam)
        {
            // Each stage overwrites outParam, so after a failure it holds the failing stage's own
            // text. The codes are -1 for fetch, -2 for conversion and -3 for upload.
            outParam = "";
            //获取选择的病人费用明细
            if (hIS.getHisFee(Global.pat, out outParam) != 0)
            {
                return -1;
            }

            //获取省医保编码
            JObject hisFeeJO = JObject.Parse(outParam);
            // HIS fee JSON is parsed outside any try, so malformed text from getHisFee throws to
            // the caller instead of returning a code.
            if (mIS.convertHisFeeWithInsuCode(hisFeeJO, out outParam) != 0)
            {
                return -2;
            }

            //获取转化后数组
            JArray convertFee = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outParam), "data"));

            //上传医保中心
            if (uploadFeeToCenter(funNO, singleCount, convertFee, out outParam) != 0)
            {
                // funNO and singleCount are passed through unchanged to uploadFeeToCenter along
                // with the converted fee array.
                return -3;
            }
            // Only full success replaces the last stage's output with the fixed success text.
            outParam = "成功";
            return 0;

        }

        /// <summary>
        /// 写费用明细txt文件
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int setFeeInParam(out string outParam)
        {
            // Same fetch and convert stages as uploadFee, returning -1 and -2, but the converted
            // array is written out by writeFeeToFile instead of uploaded.
            outParam = "";
            //获取选择的病人费用明细
            if (hIS.getHisFee(Global.pat, out outParam) != 0)
            {
                return -1;
            }

            //获取省医保编码
            JObject hisFeeJO = JObject.Parse(outParam);
            // The converted output must be a JSON object whose data value is array text; otherwise
            // the parse below throws to the caller.
            if (mIS.convertHisFeeWithInsuCode(hisFeeJO, out outParam) != 0)
            {
                return -2;
            }

            //获取转化后数组
            JArray convertFee = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outParam), "data"));

            //写入本地文件
            if (writeFeeToFile(convertFee, out outParam) != 0)
            {
                // -3 signals that writing the converted fee array failed; outParam keeps
                // writeFeeToFile's text.
                return -3;
            }
            // On success outParam keeps whatever writeFeeToFile left in it; it is not replaced
            // with a success text.
            return 0;
        }

        /// <summary>
        /// 写诊断信息到入参文件
        /// </summary>
        /// <returns></returns>
        public int writeDisToFile(out string outParam)
        {
            // outParam is set first because an out parameter must be assigned on every path.
            outParam = "";
            string param = string.Empty;
            // A nonzero HIS result returns -1 with the error wrapped as exception JSON.
            if (hIS.getPatDiagnoses(Global.pat, out string outPar) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", outPar).ToString();
                return -1;
            }
            // The HIS text is parsed outside any try, so a parse failure here throws to the
            // caller.
            JObject hisJo = JObject.Parse(outPar);

            string operationCode = "";
            string operationName = "";
            //手术代码、名称
            string operaStartTime = "";
            // operArr stays empty and the operation fields stay empty strings when the HIS reports
            // no operations.
            JArray operArr = new JArray();
            // When operations exist, actualStartDate must parse as a date, otherwise
            // DateTime.Parse throws. It is written as yyyyMMdd.
            if (JsonHelper.getDestValue(hisJo, "mdtrtinfo.operationInfo.operationArr") != "")
            {
                operArr = JArray.Parse(JsonHelper.getDestValue(hisJo, "mdtrtinfo.operationInfo.operationArr"));
                operaStartTime = DateTime.Parse(JsonHelper.getDestValue(hisJo, "mdtrtinfo.operationInfo.actualStartDate")).ToString("yyyyMMdd");

                // Each code and description is followed by ";", so operations A and B give "A;B;".
                for (int i = 0; i < operArr.Count; i++)
                {
                    operationCode = operationCode + JsonHelper.getDestValue((JObject)operArr[i], "operationCode") + ";";
                    operationName = operationName + JsonHelper.getDestValue((JObject)operArr[i], "operationDesc") + ";";
                }
            }

            JArray diseinfo = JArray.Parse(JsonHelper.getDestValue(hisJo, "diseinfo"));
            string diaCode = "";
            string diaName = "";

            // A diag_type "1" DIS entry with maindiag_flag "1" becomes Global.pat.disCode/disName,
            // and if several qualify the last wins. Other DIS entries are appended with ";";
            // non-DIS entries are skipped. When none qualifies, the Global.pat values are not
            // reset here and keep what they held before.
            for (int i = 0; i < diseinfo.Count; i++)
            {
                string diag_type = JsonHelper.getDestValue((JObject)diseinfo[i], "diag_type");
                string maindiag_flag = JsonHelper.getDestValue((JObject)diseinfo[i], "maindiag_flag");
                string diaTypeCode = JsonHelper.getDestValue((JObject)diseinfo[i], "diaTypeCode");
                string diag_code = JsonHelper.getDestValue((JObject)diseinfo[i], "diag_code");
                string diag_name = JsonHelper.getDestValue((JObject)diseinfo[i], "diag_name");

                if (diag_type == "1" && diaTypeCode == "DIS" && maindiag_flag == "1")
                {
                    Global.pat.disCode = diag_code;
                    Global.pat.disName = diag_name;
                }
                else if (diaTypeCode == "DIS")
                {
                    diaCode = diaCode + diag_code + ";";
                    diaName = diaName + diag_name + ";";
                }
            }

            // Fifteen fields are joined in this fixed order, each through comp.SetParamsAHS with 1
            // as its second argument. The result is returned in outParam; nothing is written to a
            // file in this method.
            param = comp.SetParamsAHS(Global.pat.adm_Dr.ToString(), 1)    //就诊ID
                + comp.SetParamsAHS("10", 1)                          //科别
                + comp.SetParamsAHS(Global.pat.disName, 1)            //诊断名称
                + comp.SetParamsAHS(Global.pat.disCode, 1)            //诊断代码
                + comp.SetParamsAHS(operationName, 1)                 //手术名称
                + comp.SetParamsAHS(operationCode, 1)                 //手术代码
                + comp.SetParamsAHS("", 1)                            //危险度标识
                + comp.SetParamsAHS(diaName, 1)                       //其他诊断名称，多个以";"分割
                + comp.SetParamsAHS(diaCode, 1)                       //其他诊断代码，多个以";"分割
                + comp.SetParamsAHS(operaStartTime, 1)                //手术开始时间
                + comp.SetParamsAHS("", 1)                            //手术麻醉方式代码
                + comp.SetParamsAHS("", 1)                            //手术医师编号
                + comp.SetParamsAHS("", 1)                            //主治医生编号
                + comp.SetParamsAHS("", 1)                            //主任医生编号
                + comp.SetParamsAHS("", 1);                           //门诊诊断
            // outParam carries the joined parameter string, not JSON.
            outParam = param;

            // 0 is returned once the string is built; only a HIS failure returns -1.
            return 0;
        }
    }
}
