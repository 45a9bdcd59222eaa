/*
 * Turns HIS fee rows into upload payloads and fills patient records from incoming request JSON.
 * writeFeeToFile flattens a JArray of fee rows into one text payload: XML feeitem elements when
 * Global.pat.admType is 1, otherwise lines built with comp.SetParamsAHS, with a patient header
 * line added when admType is 2. uploadFeeToCenter sends rows of the same shape to the center in
 * batches, and after each accepted batch it records the rows through mIS.insertFee and
 * mIS.updateFee. GetRegPatInfo and GetFeeHisInfo choose JSON paths by business-type code and
 * return a new Patients. They log failures instead of returning a status.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisMainBusiness
    {
        #region 费用上传
        /// <summary>
        /// 将费用明细拼装为上传内容
        /// </summary>
        /// <param name="jaFeeDetail">费用明细</param>
        /// <param name="outParam">输出参数</param>
        /// <returns>成功 0/ 异常 -1</returns>
        public int writeFeeToFile(JArray jaFeeDetail, out string outParam)
        {
            outParam = "";

            string str_ReturnHeadFile = "";

            try
            {
                // Every listed key is read with the indexer followed by ToString. A row missing
                // any one of them throws, the catch below reports it, and no partial payload is
                // returned.
                for (int i = 0; i < jaFeeDetail.Count; i++)
                {
                    string recipeno = jaFeeDetail[i]["recipeno"].ToString();
                    string serialNO = jaFeeDetail[i]["serialNO"].ToString();
                    string feedetl_sn = jaFeeDetail[i]["feedetl_sn"].ToString();
                    string init_feedetlSn = jaFeeDetail[i]["init_feedetl_sn"].ToString();
                    string mdtrt_id = jaFeeDetail[i]["mdtrt_id"].ToString();
                    string drord_no = jaFeeDetail[i]["drord_no"].ToString();
                    string psn_no = jaFeeDetail[i]["psn_no"].ToString();
                    string med_type = jaFeeDetail[i]["med_type"].ToString();
                    string fee_ocur_time = jaFeeDetail[i]["fee_ocur_time"].ToString();
                    string med_list_name = jaFeeDetail[i]["med_list_name"].ToString();
                    string medins_list_codg = jaFeeDetail[i]["medins_list_codg"].ToString();
                    string medins_list_desc = jaFeeDetail[i]["medins_list_desc"].ToString();
                    string det_item_fee_sumamt = jaFeeDetail[i]["det_item_fee_sumamt"].ToString();
                    string cnt = jaFeeDetail[i]["cnt"].ToString();
                    string pric = jaFeeDetail[i]["pric"].ToString();
                    string bilg_dept_codg = jaFeeDetail[i]["bilg_dept_codg"].ToString();
                    string bilg_dept_name = jaFeeDetail[i]["bilg_dept_name"].ToString();
                    string bilg_dr_codg = jaFeeDetail[i]["bilg_dr_codg"].ToString();
                    string bilg_dr_name = jaFeeDetail[i]["bilg_dr_name"].ToString();
                    string bilg_dr_ID = jaFeeDetail[i]["bilg_dr_ID"].ToString();
                    string acord_dept_codg = jaFeeDetail[i]["acord_dept_codg"].ToString();
                    string acord_dept_name = jaFeeDetail[i]["acord_dept_name"].ToString();
                    string orders_dr_code = jaFeeDetail[i]["orders_dr_code"].ToString();
                    string orders_dr_name = jaFeeDetail[i]["orders_dr_name"].ToString();
                    string orders_dr_ID = jaFeeDetail[i]["orders_dr_ID"].ToString();

                    string hosp_appr_flag = jaFeeDetail[i]["hosp_appr_flag"].ToString();
                    string tcmdrug_used_way = jaFeeDetail[i]["tcmdrug_used_way"].ToString();
                    string etip_flag = jaFeeDetail[i]["etip_flag"].ToString();
                    string etip_hosp_code = jaFeeDetail[i]["etip_hosp_code"].ToString();
                    string dscg_tkdrug_flag = jaFeeDetail[i]["dscg_tkdrug_flag"].ToString();
                    string matn_fee_flag = jaFeeDetail[i]["matn_fee_flag"].ToString();
                    string comb_no = jaFeeDetail[i]["comb_no"].ToString();
                    string expContent = jaFeeDetail[i]["expContent"].ToString();
                    string rx_circ_flag = jaFeeDetail[i]["rx_circ_flag"].ToString();
                    string chrg_bchno = jaFeeDetail[i]["chrg_bchno"].ToString();
                    string validFlag = jaFeeDetail[i]["validFlag"].ToString();
                    string med_list_codg = jaFeeDetail[i]["med_list_codg"].ToString();
                    string fee_Type = jaFeeDetail[i]["fee_Type"].ToString();
                    string hisType = jaFeeDetail[i]["hisType"].ToString();

                    // The HIS item type is renumbered before output: "1" becomes "0" and "2"
                    // becomes "1". Any other value passes through unchanged.
                    if (hisType == "1")
                        hisType = "0";
                    else if (hisType == "2")
                        hisType = "1";


                    string NationalCode = jaFeeDetail[i]["NationalCode"].ToString();
                    string spec = jaFeeDetail[i]["spec"].ToString();
                    string dose = jaFeeDetail[i]["dose"].ToString();
                    string unit = jaFeeDetail[i]["unit"].ToString();
                    string howtouse = jaFeeDetail[i]["howtouse"].ToString();
                    string dosage = jaFeeDetail[i]["dosage"].ToString();
                    string packaging = jaFeeDetail[i]["packaging"].ToString();
                    string minpackage = jaFeeDetail[i]["minpackage"].ToString();
                    string conversion = jaFeeDetail[i]["conversion"].ToString();
                    string days = jaFeeDetail[i]["days"].ToString();
                    string drugapprovalnumber = jaFeeDetail[i]["drugapprovalnumber"].ToString(); //药品批准文号
                    // For example, an approval number such as "H-2001/05" becomes "H200105".
                    drugapprovalnumber = Regex.Replace(drugapprovalnumber, @"[^A-Za-z0-9]", "");//用正则替换掉非法字符

                    // This check runs on the renumbered value, so it applies to rows whose source
                    // hisType was "1". If such a row has no days value, a message box is shown and
                    // -1 is returned with outParam left empty.
                    if (hisType == "0")
                    {
                        if (string.IsNullOrEmpty(days))
                        {
                            MessageBox.Show("序号：" + serialNO + "，药品名称：" + med_list_name + "用药天数不能为空！");
                            return -1;
                        }
                        else
                        {
                            // Fractional days are cut down to whole days, for example "7.9" gives
                            // "7". A non-numeric value throws and is caught below.
                            double intDays = double.Parse(days);
                            days = Math.Floor(intDays).ToString();                            
                        }
                    }

                    // During RegisterOP, an empty recipeno is rebuilt from the trimmed serial
                    // number, for example "123||4" gives "123-4".
                    if (Global.inf.operationType == "RegisterOP")
                    {
                        if (recipeno == "")
                            recipeno = serialNO.Trim().Replace("||", "-");
                    }


                    // Each row becomes one self-closing feeitem element. Price and fee are rounded
                    // to 4 decimals, for example 1.234567 gives "1.2346". babyflag and
                    // SPE_USE_FLAG are fixed at "0" and packflag is empty.
                    if (Global.pat.admType == 1)//医院门诊只需要费用明细
                    {
                        str_ReturnHeadFile +=
                         " <feeitem  itemno= " + comp.quotedStr(serialNO) + 
                            " recipeno= " + comp.quotedStr(recipeno) +
                            " hiscode= " + comp.quotedStr(medins_list_codg) + 
                            " itemcode= " + comp.quotedStr(med_list_codg) + 
                            " itemname= " + comp.quotedStr(medins_list_desc) + 
                            " itemtype= " + comp.quotedStr(hisType) + 
                            " unitprice= " + comp.quotedStr(Math.Round(double.Parse(pric), 4).ToString()) +
                            " count= " + comp.quotedStr(cnt) + 
                            " fee= " + comp.quotedStr(Math.Round(double.Parse(det_item_fee_sumamt), 4).ToString()) +
                            " dose= " + comp.quotedStr(dose) + 
                            " specification= " + comp.quotedStr(spec) + 
                            " unit= " + comp.quotedStr(unit) + 
                            " howtouse= " + comp.quotedStr(howtouse) + 
                            " dosage= " + comp.quotedStr(dosage) + 
                            " packaging= " + comp.quotedStr(packaging) +
                            " minpackage= " + comp.quotedStr(minpackage) +
                            " conversion= " + comp.quotedStr(conversion) + 
                            " days= " + comp.quotedStr(days) +
                            " babyflag= " + comp.quotedStr("0") +
                            " drugapprovalnumber= " + comp.quotedStr(drugapprovalnumber) +
                            " packflag= " + comp.quotedStr("") +
                            " SPE_USE_FLAG= " + comp.quotedStr("0") +
                            " NATION_SUBJECT_CODE= " + comp.quotedStr(NationalCode) + " /> ";
                    }
                    else
                    {
                        // One line per row, with the fields in fixed order, a literal "0" at the
                        // end and a CRLF. fee_ocur_time goes through DateTime.Parse and is
                        // rewritten as 14 digits (yyyyMMddHHmmss), so an unparseable time fails
                        // the whole call.
                        str_ReturnHeadFile += comp.SetParamsAHS(serialNO, 1) + //顺序号
                                                  comp.SetParamsAHS(medins_list_codg, 1) + //医院的项目编码
                                                  comp.SetParamsAHS("", 1) + //医保的编码（可空，不用填，转码后由HIS接口去插入）
                                                  comp.SetParamsAHS(medins_list_desc, 1) + //医院的项目名称
                                                  comp.SetParamsAHS(hisType, 1) + //0医院项目  1 医保项目
                                                  comp.SetParamsAHS(fee_Type, 1) + //成本类型  0药品  1 材料 2诊疗 3 服务设施
                                                  comp.SetParamsAHS(dose, 1) + //药物剂量
                                                  comp.SetParamsAHS(spec, 1) + //药物剂型
                                                  comp.SetParamsAHS(unit, 1) + //计价单位
                                                  comp.SetParamsAHS(Math.Round(double.Parse(pric), 4).ToString(), 1) + //医院项目单价
                                                  comp.SetParamsAHS(cnt, 1) +//数量，默认填写1
                                                  comp.SetParamsAHS(Math.Round(double.Parse(det_item_fee_sumamt), 4).ToString(), 1) +//总费用
                                                  comp.SetParamsAHS(DateTime.Parse(fee_ocur_time).ToString("yyyyMMddHHmmss"), 1) +//发生时间
                                                  comp.SetParamsAHS(dscg_tkdrug_flag, 1) +//出院带药标志
                                                  comp.SetParamsAHS("0", 1) +//高值耗材标志  1 表示高值耗材 0 打包标志
                                                  comp.SetParamsAHS(drugapprovalnumber, 1) +//批准文号(通知医保办)
                                                  comp.SetParamsAHS("0", 1) +//儿童费用标志
                                                  comp.SetParamsAHS("", 1) +//包装信息
                                                  comp.SetParamsAHS(NationalCode, 1) + //NationalCode
                                                  "0" +  //0-对明细暂不处理；1-剔除对应医保药品至费用代码；“|”-分隔符
                                                  "\r\n";
                    }


                }

                // The header line is prepended after the loop, so it comes before all rows. Its
                // last field, certNO, is appended raw rather than through SetParamsAHS. An admType
                // other than 1 or 2 produces delimited rows with no header.
                if (Global.pat.admType == 2) //处方签写TAG30，金保写TAG40
                {
                    str_ReturnHeadFile = comp.SetParamsAHS(Global.pat.adm_Dr.ToString(), 1) + //就诊ID
                                          comp.SetParamsAHS(Global.pat.name, 1) + //患者name
                                          comp.SetParamsAHS(Global.pat.gend, 1) + //患者gend
                                          Global.pat.certNO + "\r\n" + str_ReturnHeadFile; //患者CertNo
                }
                outParam = str_ReturnHeadFile;

                return 0;
            }
            catch (Exception exc)
            {
                outParam = "uploadFee 异常：" + exc.Message;
                return -1;
            }
        }

        /// <summary>
        /// HIS 费用上传中心
        /// </summary>
        /// <param name="funNO">入参交易编码</param>
        /// <param name="singleCount">单次上传数量</param>
        /// <param name="jaFeeDetail">上传费用明细</param>
        /// <param name="outParam">输出参数</param>
        /// <returns>成功 0/ 异常 -1</returns>
        public int uploadFeeToCenter(string funNO, int singleCount, JArray jaFeeDetail, out string outParam)
        {
            outParam = "";

            try
            {
                string strOutParam;
                JArray jaFeeUpload = new JArray();

                for (int i = 0; i < jaFeeDetail.Count; i++)
                {
                    // The caller's rows are changed in place: chrg_bchno becomes the admission ID
                    // and med_type the current medical type, whether or not the row is uploaded.
                    jaFeeDetail[i]["chrg_bchno"] = Global.pat.adm_Dr.ToString();
                    jaFeeDetail[i]["med_type"] = Global.pat.medType;                    

                    // Rows flagged "N" are skipped but still count toward the batch position i.
                    if (jaFeeDetail[i]["validFlag"].ToString() != "N")
                        jaFeeUpload.Add(jaFeeDetail[i]);

                    // A batch is sent each time singleCount rows have been passed, and once more
                    // at the last row. For example, with singleCount 3 and 7 rows, sends happen at
                    // i = 2, 5 and 6. A batch whose rows are all "N" is skipped because it is
                    // empty. A singleCount of 0 raises a DivideByZeroException, which the catch
                    // below handles.
                    if (((i + 1) % singleCount == 0 || (i + 1) == jaFeeDetail.Count) && jaFeeUpload.Count > 0)
                    {
                        JObject joInparam = new JObject();

                        joInparam.Add("feedetail", jaFeeUpload);
                        
                        JObject joReturnValue = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joInparam.ToString()));

                        // A rejected batch stops the upload at once. Batches sent earlier stay
                        // uploaded and stored, and the method returns -1.
                        if (JsonHelper.parseCenterRtnValue(joReturnValue, out strOutParam) != 0)
                        {
                            outParam = strOutParam;
                            return -1;
                        }

                        // Only after the center accepts the batch are its rows stored with
                        // insertFee. updateFee then receives the center's output.result array for
                        // the same batch.
                        if (mIS.insertFee(jaFeeUpload, out strOutParam) != 0)
                        {
                            outParam += strOutParam;
                            return -1;
                        }

                        if (mIS.updateFee(JArray.Parse(JsonHelper.getDestValue(joReturnValue, "output.result")), out strOutParam) != 0)
                        {
                            outParam += strOutParam;
                            return -1;
                        }

                        jaFeeUpload = new JArray();
                    }
                }
                return 0;
            }
            catch (Exception exc)
            {
                outParam = "uploadFee 异常：" + exc.Message;
                return -1;
            }
        }
        #endregion

        #region 病人信息
        /// <summary>
        /// 获取病人挂号信息
        /// </summary>
        /// <param name="businessType">交易编码</param>
        /// <param name="joInparam">入参</param>
        /// <param name="pat">Patients 病人信息</param>
        public void GetRegPatInfo(string businessType, JObject joInparam, out Patients pat)
        {
            // A fresh Patients is always returned. Codes M2, M2C, Z0 and any unknown code leave it
            // empty.
            pat = new Patients();

            try
            {
                switch (businessType)
                {
                    case "M2":
                    case "M2C":
                        break;
                    case "Z0":
                        break;
                    case "Z2":
                        // Z2 reads everything from params[0].patientInfo.output.baseinfo, except
                        // the admission and bill IDs, which come from params[0]. card_no is used
                        // both as certNO and as the card SN.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_no");
                        pat.insuType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.insutype");
                        // Only the first 6 characters of the insured area code are kept. A shorter
                        // value throws, and the catch leaves pat only partly filled.
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.insuplc_admdvs").Substring(0, 6);
                        pat.name = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_name");
                        pat.psn_type = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_type");
                        // Both certificate types are fixed values here rather than being read from
                        // the input.
                        pat.certType = "01";
                        pat.certNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.card_no");
                        pat.card.SN = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.card_no");
                        pat.mdtrtcertType = "03";
                        pat.mdtrtcertNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.mdtrtcertNO");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.gend = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.gend");
                        // A missing or non-numeric iOtherProvLocal throws from int.Parse, after
                        // most fields have already been set.
                        pat.iOtherProvLocal = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.iOtherProvLocal"));
                        break;
                    case "Z2C":
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "params[0].mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    case "Z6":
                        // Z6 writes the discharge time to Global.Set, not to pat, normalised to
                        // "yyyy-MM-dd HH:mm:ss". pat is returned empty.
                        Global.Set.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case "Z6C":
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    default: break;
                }
            }
            catch (Exception exc)
            {
                // Errors are only logged with the compressed input. The caller still receives the
                // partly filled pat and cannot detect the failure.
                Global.writeLog("GetRegPatInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + exc.Message);
            }
        }

        /// <summary>
        /// 获取病人结算信息
        /// </summary>
        /// <param name="businessType">交易编码</param>
        /// <param name="joInparam">入参</param>
        /// <param name="pat">Patients 病人信息</param>
        public void GetFeeHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            try
            {
                switch (businessType)
                {
                    case "M3":
                    case "M3C":
                        break;
                    case "Z3":
                        // Z3 takes most fields from insuAdmObj but the bill ID from params[0], and
                        // it sets recordID to an empty string.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.certNO = JsonHelper.getDestValue(joInparam, "insuAdmObj.idNo");
                        pat.recordID = "";
                        break;
                    case "Z3C":
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    default: break;
                }

                // The area comparison reads the shared Global.pat, not the pat built above. If the
                // first four characters of its insured area code differ from those of
                // Global.inf.areaCode, for example "1101" against "3201", Global.inf.areaCode is
                // replaced by a fixed code. A code shorter than four characters throws and is
                // logged.
                if (Global.pat.insuplc_admdvs != "")
                {
                    if (Global.pat.insuplc_admdvs.Substring(0, 4) != Global.inf.areaCode.Substring(0, 4))
                    {
                        Global.inf.areaCode = "369900";//异地
                    }
                }
            }
            catch (Exception exc)
            {
                // As in GetRegPatInfo, the failure is only logged, and pat is returned with
                // whatever fields were set before the exception.
                Global.writeLog("GetFeeHisInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + exc.Message);
            }
        }
        #endregion
    }
}
