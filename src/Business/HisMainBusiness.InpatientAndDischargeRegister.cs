/*
 * Builds the insurance JSON requests for inpatient admission, and for discharge together with
 * settlement. Each flow first collects the patient's diagnoses and fills an
 * OutpatientRegistrationRegisterOP dialog with the insurance type, the medical type and a numbered
 * diagnosis table. It builds the payload only when the operator confirms the dialog with OK. Both
 * flows read and write the shared Global.pat patient state: admission saves the chosen disease
 * code, disease name and medical type there, and discharge reads medType, mdtrtID, RYorCY and the
 * saved disease fields from it. The show methods and checkName return 0 on success and -1
 * otherwise, putting the JSON or the message in their out string; checkName compares the HIS
 * patient name with the insured person's name.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Forms;
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Drawing.Printing;
using Newtonsoft.Json.Converters;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        /// <summary>
        /// 门诊挂号LIS返回信息处理
        /// </summary>
        /// <param name="regInfo"></param>
        /// <returns></returns>
        public int showInPatRegisterForm(out string regInfo)
        {
            int iResult = 0;
            string resultMSG;

            // The HIS reply in resultMSG is both the error text on failure and the JSON payload on
            // success; on failure regInfo gets exception JSON built from that text, while the
            // cancel and exception paths further down return plain messages.
            iResult = hIS.getPatDiagnoses(Global.pat, out resultMSG);
            if (iResult != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", resultMSG).ToString();
                return -1;
            }

            // joRtnInfo holds both the diseinfo list used for the dialog and the mdtrtinfo object
            // whose fields are copied into the admission request after OK.
            JObject joRtnInfo = JObject.Parse(resultMSG);
            JObject json = new JObject();

            try
            {
                // diseinfo is read back as a string and parsed again. Every element must carry
                // diaTypeCode, and every element that is kept must carry maindiag_flag. A missing
                // property makes the indexer return null, the ToString call then throws, and the
                // catch returns -1.
                JArray jaList = JArray.Parse(JsonHelper.getDestValue(joRtnInfo, "diseinfo"));
     

                //筛选主诊断
                string xzddCode = "",xzddName="";
                JArray jadetail = new JArray();

                //诊断信息获取：诊断类别 1）未入院ADD ,2）已入院 OPD 601：初步 602：确定 603：修订 604：疑诊 999：其他

                JArray jaadihospDiagnosis = new JArray();
                JArray jaopd = new JArray();

                // One pass gives each diagnosis a readable diag_type_name for diag_type codes 1 to
                // 4; other codes get no name. It also sorts the diagnosis by diaTypeCode into the
                // ADD bucket or the OPD bucket, and entries with any other code are left out of
                // both.
                for (int i = 0; i < jaList.Count; i++)
                {
                    //诊断类别1：西医主要诊断 2：西医其他诊断 3:中医主病诊断 4:中医主证诊断
                    string diagtype = JsonHelper.getDestValue((JObject)jaList[i], "diag_type");
                    switch (diagtype)
                    {
                        case "1":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "中医主证诊断";
                            break;
                        default:
                            break;
                    }

                    if (jaList[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        jaadihospDiagnosis.Add(jaList[i]);
                    }

                    if (jaList[i]["diaTypeCode"].ToString() == "OPD")
                    {
                        jaopd.Add(jaList[i]);
                    }

                }

                // ADD diagnoses take priority, and the OPD list is used only when there is no ADD
                // entry. For example, two ADD and three OPD entries give a two-row detail list,
                // while zero ADD and three OPD entries give three rows. DeepClone gives jadetail
                // its own tokens, so the numbering below changes neither bucket.
                if (jaadihospDiagnosis.Count > 0)
                {
                    jadetail = (JArray)jaadihospDiagnosis.DeepClone();
                }
                else
                {
                    jadetail = (JArray)jaopd.DeepClone();
                }

                // Numbers the chosen diagnoses 1..n in list order as diag_srt_no and records the
                // code and name of the row whose maindiag_flag is "1". If several rows carry the
                // flag, the last one wins; if none does, both stay empty.
                for (int i = 0; i < jadetail.Count; i++)
                {
                    jadetail[i]["diag_srt_no"] = i + 1;

                    //获取主诊断
                    if (jadetail[i]["maindiag_flag"].ToString() == "1")
                    {
                        xzddCode = jadetail[i]["diag_code"].ToString();
                        xzddName = jadetail[i]["diag_name"].ToString();
                    }
                }

                // The insurance and medical-type combo boxes of a new dialog are read through
                // their DataSource as DataTables with Code and Name columns; any other source type
                // fails the cast and ends in the catch.
                OutpatientRegistrationRegisterOP outpatientRegistration = new OutpatientRegistrationRegisterOP();
                DataTable dtInsu = (DataTable)outpatientRegistration.dblkcbxInsuranceType.DataSource;
                int insuTypeRow = 0;

                // Selects the row whose Code equals Global.pat.insuType by setting both the shown
                // Name and the dialog's insuType field. If no row matches, both keep whatever the
                // dialog already had.
                for (int i = 0; i < dtInsu.Rows.Count; i++)
                {
                    if (dtInsu.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        insuTypeRow = i;
                        outpatientRegistration.dblkcbxInsuranceType.Text = dtInsu.Rows[i]["Name"].ToString();
                        outpatientRegistration.insuType = dtInsu.Rows[i]["Code"].ToString();
                    }
                }

                // On admission the medical type is always preset to code 21, whatever
                // Global.pat.medType holds; the value the dialog ends with is written back to
                // Global.pat.medType after OK.
                DataTable dtMedType = (DataTable)outpatientRegistration.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtMedType.Rows.Count; i++)
                {
                    if (dtMedType.Rows[i]["Code"].ToString() == "21")
                    {
                        outpatientRegistration.dblkcbxMedicalType.Text = dtMedType.Rows[i]["Name"].ToString();
                        outpatientRegistration.med_type = dtMedType.Rows[i]["Code"].ToString();
                    }
                }

                // Json.NET converts the numbered and labelled detail array into the DataTable the
                // dialog shows as its diagnosis list.
                outpatientRegistration.DtDiagnose = (DataTable)jadetail.ToObject(typeof(DataTable));

                // Only OK builds a request. Any other result returns -1 with a cancel message, and
                // Global.pat is left as it was.
                if (outpatientRegistration.ShowDialog() == DialogResult.OK)
                {
                    //住院诊断赋值
                    string dise_codg = "";
                    string dise_name = "";
                    dise_codg = outpatientRegistration.diseCodg;
                    dise_name = outpatientRegistration.diseName;

                    //门诊挂号入院录入接口入参
                    JObject joMdtrtInfo = new JObject();
                    joMdtrtInfo.Add("psn_no", Global.pat.psn_no);//人员编号
                    joMdtrtInfo.Add("insutype", Global.pat.insuType); // 险种类型 Y insutype 2
                    joMdtrtInfo.Add("coner_name", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.coner_name")); // 联系人姓名 Y coner_name C(50) N HIS参数 2
                    joMdtrtInfo.Add("tel", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.tel")); // 联系电话 Y tel C(20) N HIS参数 2
                    joMdtrtInfo.Add("begntime", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.begntime")); // 开始时间 N begntime DTM 20 yyyy-MM-dd HH:mm:ss N HIS参数 2
                    joMdtrtInfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType); // 就诊凭证类型 N mdtrt_cert_type C 5 N HIS参数 2
                    joMdtrtInfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO); // 就诊凭证编号 N mdtrt_cert_no C 30 HIS参数 2
                    joMdtrtInfo.Add("med_type", outpatientRegistration.med_type); // 医疗类别 Y med_type C 5 HIS参数 2
                    joMdtrtInfo.Add("ipt_no", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.ipt_no")); // 住院号 Y ipt_no C 50 HIS参数 2
                    joMdtrtInfo.Add("medrcdno", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.medrcdno")); // 病历号 N medrcdno C (40) N HIS参数 2
                    joMdtrtInfo.Add("atddr_no", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.atddr_no")); // 经治医师编码 N atddr_no C 30 N HIS参数 
                    joMdtrtInfo.Add("chfpdr_name", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.chfpdr_name")); // 主诊医师姓名 Y chfpdr_name C 100 HIS参数 2
                    ////////住院诊断接口参数

                    //基本信息
                    joMdtrtInfo.Add("adm_diag_dscr", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.adm_diag_dscr")); 
                    joMdtrtInfo.Add("adm_dept_codg", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.adm_dept_codg"));
                    joMdtrtInfo.Add("adm_dept_name", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.adm_dept_name")); 
                    joMdtrtInfo.Add("adm_bed", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.adm_bed")); // 入院床位 Y adm_bed C 10 HIS参数 
                    joMdtrtInfo.Add("dscg_maindiag_code", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.dscg_maindiag_code")); // 出院主诊断代码 Y dscg_maindiag_code C 20 HIS参数 
                    joMdtrtInfo.Add("dscg_maindiag_name", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.dscg_maindiag_name"));
                    joMdtrtInfo.Add("main_cond_dscr", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.main_cond_dscr")); // 主要病情描述 Y main_cond_dscr C 200
                    joMdtrtInfo.Add("dise_codg", dise_codg); // 病种编号 N dise_codg C 20 HIS参数 
                    joMdtrtInfo.Add("dise_name", dise_name);// 病种名称 N dise_name C 100 HIS参数
                    joMdtrtInfo.Add("oprn_oprt_code", outpatientRegistration.oprn_oprt_code);// 手术操作代码 N oprn_oprt_code C 20 HIS参数 
                    joMdtrtInfo.Add("oprn_oprt_name", outpatientRegistration.oprn_oprt_name);// 手术操作名称 N oprn_oprt_name C 100 HIS参数
                    joMdtrtInfo.Add("fpsc_no", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.fpsc_no")); // 计划生育服务证号 N fpsc_no C 30 HIS参数 
                    joMdtrtInfo.Add("matn_type", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.matn_type"));// 生育类别 N matn_type C 6 HIS参数 
                    joMdtrtInfo.Add("birctrl_type", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.birctrl_type")); // 计划生育手术类别 N birctrl_type C 6 HIS参数 
                    joMdtrtInfo.Add("latechb_flag", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.latechb_flag")); // 晚育标志 Y latechb_flag C 1 HIS参数
                    joMdtrtInfo.Add("geso_val", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.geso_val")); // 孕周数 N geso_val N 3,1 HIS参数 
                    joMdtrtInfo.Add("fetts", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.fetts")); // 胎次 N fetts N 2 HIS参数 
                    joMdtrtInfo.Add("fetus_cnt", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.fetus_cnt")); // 胎儿数 N fetus_cnt N 1 HIS参数 
                    joMdtrtInfo.Add("pret_flag", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.pret_flag")); // 早产标志 N pret_flag C 1 HIS参数 
                    joMdtrtInfo.Add("birctrl_matn_date", "");// 计划生育手术或生育日期 N birctrl_matn_date N 8 YYYMMdd HIS参数 

                    //加项信息
                    joMdtrtInfo.Add("dise_type_code", JsonHelper.getDestValue(joRtnInfo, "mdtrtinfo.dise_type_code")); // 疾病类型 N dise_type_code C 3  HIS参数 2 
                    joMdtrtInfo.Add("exp_content", ""); // 扩展字段 N Exp_content Json串 N 该字段为预留字段，暂不启用 2

                    joMdtrtInfo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);// 参保地医保区划 N insuplc_admdvs C 6 N HIS参数 1
                    // The visit area division code comes from the interface configuration in
                    // Global.inf, not from the patient record.
                    joMdtrtInfo.Add("mdtrtarea_admvs", Global.inf.areaCode);
                    json.Add("mdtrtinfo", joMdtrtInfo);
                    // diseinfo sends jadetail with the added diag_type_name and diag_srt_no
                    // fields, in the same order the dialog showed.
                    json.Add("diseinfo", jadetail);//诊断信息

                    //保存诊断信息
                    Global.pat.disCode = dise_codg;
                    Global.pat.disName = dise_name;
                    Global.pat.medType = outpatientRegistration.med_type;

                    regInfo = json.ToString();

                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }

            }
            catch (Exception ex)
            {
                regInfo = "登记界面显示异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 检查姓名一致性
        /// </summary>
        /// <returns></returns>
        public int checkName(string insuName,out string errMsg)
        {
            try
            {
                // Returns 0 only when the HIS name exactly equals insuName. The != comparison is
                // ordinal, so it is case- and whitespace-sensitive, and a trailing space alone
                // causes a mismatch message and -1.
                errMsg = "";
                string resultMSG = "";
                // A HIS failure passes the HIS message through unchanged as errMsg; a reply that
                // is not valid JSON throws at the parse and is reported through the catch.
                int iResult = hIS.GetHisPatBaseInfo(out resultMSG);
                if (iResult != 0)
                {
                    errMsg = resultMSG;
                    return -1;
                }
                JObject joRtnHisInfo = JObject.Parse(resultMSG);
                string patName = JsonHelper.getDestValue(joRtnHisInfo, "result.patName");
                if (patName != insuName)
                {
                    errMsg = "患者姓名(" + patName + ")与参保人姓名(" + insuName + ")不一致，请检查！";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "核对HIS与医保平台姓名一致性发生异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 出院登记界面显示
        /// </summary>
        /// <returns></returns>
        public int showDischargeRegisterForm(string funNO, JObject joSumFee, JObject joHisRtnInfo, out string outParam)
        {
            // outParam is set first, so every path leaves a value. On OK it holds JSON with
            // DischargeRegister, Settlement and errorCode 0; on cancel or exception it holds a
            // plain message and the method returns -1.
            outParam = "";

            try
            {
                //住院诊断接口入参比较特殊，原接口返回数据处理，拼接入参
                JArray jaList = JArray.Parse(JsonHelper.getDestValue(joHisRtnInfo, "diseinfo"));
                // This reuses the admission dialog and takes its diagnoses from the caller's
                // joHisRtnInfo instead of calling HIS again. The insurance combo is enabled here
                // and locked again below once a value has been preselected.
                OutpatientRegistrationRegisterOP outpatientRegistration = new OutpatientRegistrationRegisterOP();
                outpatientRegistration.dblkcbxInsuranceType.Enabled = true;

                DataTable dtInsu = (DataTable)outpatientRegistration.dblkcbxInsuranceType.DataSource;
                int insuTypeRow = 0;
                for (int i = 0; i < dtInsu.Rows.Count; i++)
                {
                    if (dtInsu.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        insuTypeRow = i;
                        outpatientRegistration.dblkcbxInsuranceType.Text = dtInsu.Rows[i]["Name"].ToString();
                        outpatientRegistration.insuType = dtInsu.Rows[i]["Code"].ToString();
                    }
                }

                DataTable dtMedType = (DataTable)outpatientRegistration.dblkcbxMedicalType.DataSource;
                // The medical type starts from Global.pat.medType, the value the admission flow
                // saved or whatever the patient state currently holds.
                for (int i = 0; i < dtMedType.Rows.Count; i++)
                {
                    if (dtMedType.Rows[i]["Code"].ToString() == Global.pat.medType)
                    {
                        outpatientRegistration.dblkcbxMedicalType.Text = dtMedType.Rows[i]["Name"].ToString();
                        outpatientRegistration.med_type = dtMedType.Rows[i]["Code"].ToString();
                    }
                }

                // When RYorCY is "1", this replaces the stored medical type with code 21, the same
                // value admission presets, so both the shown text and med_type change.
                if (Global.pat.RYorCY == "1")
                {
                    //自定义强制为急诊
                    DataTable dtMedyype = (DataTable)outpatientRegistration.dblkcbxMedicalType.DataSource;
                    for (int i = 0; i < dtMedyype.Rows.Count; i++)
                    {
                        if (dtMedyype.Rows[i]["Code"].ToString() == "21")
                        {
                            outpatientRegistration.dblkcbxMedicalType.Text = dtMedyype.Rows[i]["Name"].ToString();
                            outpatientRegistration.med_type = dtMedyype.Rows[i]["Code"].ToString();
                        }
                    }
                }


                //重新输入不能更改险种
                if (outpatientRegistration.dblkcbxInsuranceType.Text != "")
                    outpatientRegistration.dblkcbxInsuranceType.Enabled = false;

                // Each combo is locked only when its text is not empty after preselection; an
                // unmatched code can leave it editable so the operator can still choose.
                if (outpatientRegistration.dblkcbxMedicalType.Text != "")
                    outpatientRegistration.dblkcbxMedicalType.Enabled = false;

                // Only ADD diagnoses go into the discharge detail, and OPD entries are ignored. If
                // there is no ADD entry, the detail list and the dialog's diagnosis table are
                // empty.
                JArray jadetail = new JArray();
                string xzddCode = "", xzddName = "";

                for (int i = 0; i < jaList.Count; i++)
                {
                    //诊断类别1：西医主要诊断 2：西医其他诊断 3:中医主病诊断 4:中医主证诊断
                    string diagtype = JsonHelper.getDestValue((JObject)jaList[i], "diag_type");
                    switch (diagtype)
                    {
                        case "1":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            jaList[i]["diag_type_name"] = new JObject();
                            jaList[i]["diag_type_name"] = "中医主证诊断";
                            break;
                        default:
                            break;
                    }


                    if (jaList[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        jadetail.Add(jaList[i]);
                    }

                }

                // Numbers the rows 1..n and stamps each row with the visit ID from
                // Global.pat.mdtrtID. Every row of the diseinfo array sent at discharge therefore
                // carries the same mdtrt_id.
                for (int i = 0; i < jadetail.Count; i++)
                {
                    jadetail[i]["diag_srt_no"] = i + 1;

                    //获取主诊断
                    if (jadetail[i]["maindiag_flag"].ToString() == "1")
                    {
                        xzddCode = jadetail[i]["diag_code"].ToString();
                        xzddName = jadetail[i]["diag_name"].ToString();
                    }

                    jadetail[i]["mdtrt_id"] = new JObject();
                    jadetail[i]["mdtrt_id"] = Global.pat.mdtrtID;
                }

                outpatientRegistration.DtDiagnose = (DataTable)jadetail.ToObject(typeof(DataTable));

                // Only OK builds the two requests; any other result returns -1 with a cancel
                // message.
                if (outpatientRegistration.ShowDialog() == DialogResult.OK)
                {
                    //住院诊断赋值
                    string dise_codg = "";
                    string dise_name = "";
                    dise_codg = outpatientRegistration.diseCodg;
                    dise_name = outpatientRegistration.diseName;

                    //只能选择一个主录入诊断,不填写默认使用原中心返回诊断
                    if (string.IsNullOrEmpty(outpatientRegistration.diseCodg))
                    {
                        dise_codg = JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dscg_maindiag_code");
                    }

                    if (string.IsNullOrEmpty(outpatientRegistration.diseName))
                    {
                        dise_name = JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dscg_maindiag_name");
                    }

                    // For RYorCY "2", medical type 26 replaces both the dialog and the HIS disease
                    // with the saved DiseasecCode and DiseasecName. Any other medical type resets
                    // the insurance type to the stored value and discards a change the operator
                    // made.
                    if (Global.pat.RYorCY == "2")
                    {
                        //慢特病使用已保存的病种
                        if (Global.pat.medType == "26")
                        {
                            dise_codg = Global.pat.DiseasecCode;
                            dise_name = Global.pat.DiseasecName;
                        }
                        else
                        {
                            //险种保持原来值
                            outpatientRegistration.insuType = Global.pat.insuType;
                        }
                    }

                    //住院登记
                    JObject jo1 = new JObject();
                    // The discharge block sends the same Global.Set.hisDischargeTime as endtime
                    // that the settlement block sends as dscgTime, so the two blocks carry one
                    // discharge time.
                    jo1.Add("mdtrt_id", Global.pat.mdtrtID); // 就诊ID Y mdtrt_id C 30 （中心编号） 
                    jo1.Add("psn_no", Global.pat.psn_no);//  人员编号 Y psn_no C 30 （中心编号） 
                    jo1.Add("insutype", outpatientRegistration.insuType);//insutype 2
                    jo1.Add("endtime", Global.Set.hisDischargeTime);//DTM 20 yyyy-MM-dd HH:mm:ss ，以HIS时间为准
                    jo1.Add("dise_codg", dise_codg);// 病种编号 N dise_codg C 20 HIS参数 
                    jo1.Add("dise_name", dise_name);// 病种名称 N dise_name C 100 HIS参数
                    jo1.Add("oprn_oprt_code", outpatientRegistration.oprn_oprt_code);// 手术操作代码 N oprn_oprt_code C 20 HIS参数 
                    jo1.Add("oprn_oprt_name", outpatientRegistration.oprn_oprt_name);// 手术操作名称 N oprn_oprt_name C 100 HIS参数
                    jo1.Add("fpsc_no", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fpsc_no")); // 计划生育服务证号 N fpsc_no C 30 HIS参数 
                    jo1.Add("matn_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.matn_type"));// 生育类别 N matn_type C 6 HIS参数 
                    jo1.Add("birctrl_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.birctrl_type")); // 计划生育手术类别 N birctrl_type C 6 HIS参数 
                    jo1.Add("latechb_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.latechb_flag")); // 晚育标志 Y latechb_flag C 1 HIS参数
                    jo1.Add("geso_val", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.geso_val")); // 孕周数 N geso_val N 3,1 HIS参数 
                    jo1.Add("fetts", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fetts")); // 胎次 N fetts N 2 HIS参数 
                    jo1.Add("fetus_cnt", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fetus_cnt")); // 胎儿数 N fetus_cnt N 1 HIS参数 
                    jo1.Add("pret_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.pret_flag")); // 早产标志 N pret_flag C 1 HIS参数 
                    jo1.Add("birctrl_matn_date", "");// 计划生育手术或生育日期 N birctrl_matn_date N 8 YYYMMdd HIS参数 

                    // cop_flag is filled from the HIS dise_type_code, and the discharge department
                    // and bed reuse the admission department and bed fields from mdtrtinfo.
                    jo1.Add("cop_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dise_type_code")); // 院内诊断编码 N cop_flag C 3  HIS参数 
                    jo1.Add("dscg_dept_codg", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_codg"));//出院科室代码 N dscg_dept_codg C 6 无则填科室代码 HIS参数 2
                    jo1.Add("dscg_dept_name", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_name"));// 出院科室名称 N dscg_dept_name C 200 无则填科室名称 HIS参数 2
                    jo1.Add("dscg_bed", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_bed"));//出院床位 N dscg_bed C 10 HIS参数 2
                    // The discharge way is fixed to "1" and die_date is always blank, whatever HIS
                    // returned.
                    jo1.Add("dscg_way", "1");// 离院方式 Y dscg_way C 7 HIS参数 2
                    jo1.Add("die_date", ""); // 死亡日期 N die_date DTM 20 yyyy-MM-dd HH:mm:ss HIS参数 2
                    jo1.Add("exp_content", ""); // 扩展字段 N Exp_content Json串 N 该字段为预留字段，暂不启用 2

                    jo1.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);// 参保地医保区划 N insuplc_admdvs C 6 HIS参数 2
                    jo1.Add("mdtrtarea_admvs", Global.inf.areaCode);

                    JObject jo2 = new JObject();
                    jo2.Add("dscginfo", jo1);
                    jo2.Add("diseinfo", jadetail);

                    //医保结算入参
                    JObject jo4 = new JObject();
                    // chrg_bchno is the adm_Dr number as text. med_type is the stored
                    // Global.pat.medType, while insutype comes from the dialog after the reset
                    // above; the fee totals are read from the data object of joSumFee.
                    jo4.Add("psn_no", Global.pat.psn_no);
                    jo4.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    jo4.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    jo4.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO); // 就诊凭证编号 N mdtrt_cert_no C 30
                    jo4.Add("med_type", Global.pat.medType);
                    jo4.Add("medfee_sumamt", JsonHelper.getDestValue(joSumFee, "data.Sumamt"));
                    // The settlement way and the personal account use flag come only from the
                    // dialog.
                    jo4.Add("psn_setlway", outpatientRegistration.psn_setlway);
                    jo4.Add("mdtrt_id", Global.pat.mdtrtID);
                    jo4.Add("acct_used_flag", outpatientRegistration.personAccountUsedFlag);
                    jo4.Add("insutype", outpatientRegistration.insuType);  // 险种类型 N insutype C 6 无则留空 HIS参数 1
                    jo4.Add("invono", ""); //票据号 N invono C 100 无则留空 HIS参数 1
                    jo4.Add("mid_setl_flag", "0");//中途结算标志 N否0，是1 N mid_setl_flag C 1 无则留空 HIS参数
                    jo4.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(joSumFee, "data.FullOwnPayAmount")); // 全自费费用 N fulamt_ownpay_amt N 16,2 无则留空 HIS参数
                    jo4.Add("overlmt_selfpay", JsonHelper.getDestValue(joSumFee, "data.OverLimitAmount")); // 超限价自费费用 N overlmt_selfpay N 16,2 无则留空 HIS参数
                    jo4.Add("preselfpay_amt", JsonHelper.getDestValue(joSumFee, "data.PreSelfPayAmount")); // 先行自付金额 N preselfpay_amt N 16,2 无则留空 HIS参数

                    jo4.Add("dscgTime", Global.Set.hisDischargeTime);//DTM 20 yyyy-MM-dd HH:mm:ss ，以HIS时间为准

                    JObject jo3 = new JObject();
                    // In the settlement block, exp_content is a nested object with a zero account
                    // payment and an empty flag, whereas the discharge block sends it as an empty
                    // string.
                    jo3.Add("acct_payamt", "0.00");
                    jo3.Add("cla_trt_flag", "");
                    jo4.Add("exp_content", jo3);

                    JObject jo = new JObject();
                    // Both requests go back in one JSON object for the caller to submit; errorCode
                    // 0 matches the 0 return value.
                    jo.Add("DischargeRegister", jo2);
                    jo.Add("Settlement", jo4);
                    jo.Add("errorCode", 0);
                    outParam = jo.ToString();

                    return 0;
                }
                else
                {
                    outParam = "收款员取消结算";
                    return -1;
                }

            }
            catch (Exception ex)
            {
                // Every exception ends here with -1, including missing diaTypeCode or
                // maindiag_flag properties and a combo DataSource that is not a DataTable.
                outParam = "showDischargeRegisterForm 异常：" + ex.Message;

                return -1;
            }

        }
    }
}
