/*
 * Connects HIS amounts and insurance-center settlement results with the cashier's dialogs.
 * Settlement XML is turned into a JObject and shown as a fee-detail table. HIS totals are
 * confirmed in a dialog and copied into the shared Global.pat. preSettlement runs a fixed chain:
 * fee summary, registration query, diagnoses, a discharge-register dialog, two center calls, a
 * conversion and a settlement dialog, and stops at the first step that fails. After settlement,
 * returnToFrontEndAfterSettlementOP builds the reply for the HIS front end from Global.Set and
 * Global.pat. Each public method returns 0 on success, or -1 with a message in outParam.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace DordaVik.Business
{
    internal partial class HisMainBusiness
    {
        /// <summary>
        /// 将xml转化成Json
        /// </summary>
        /// <param name="sXML"></param>
        /// <returns></returns>
        public JObject ConvertXMLToObject(string sXML)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, and ConvertXMLToObject does not catch
            // it, so the caller's try/catch has to handle it.
            doc.LoadXml(sXML);
            // SerializeXmlNode writes XML attributes as keys prefixed with '@'. For example,
            // <feeitem itemno="1"/> becomes {"feeitem":{"@itemno":"1"}}. The regex strips that
            // prefix from every key that contains no quote or backslash, so callers can use plain
            // paths such as root.output.feeitemarray.feeitem.
            var jsonText = JsonConvert.SerializeXmlNode(doc);
            //移除@符号
            jsonText = Regex.Replace(jsonText, "\"@([^\"\\\\]*)\":", "\"$1\":");
            return JObject.Parse(jsonText);
        }
        /// <summary>
        /// 处理门诊送检返回值，并展示费用明细界面
        /// </summary>
        /// <param name="sXML"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int showMedInsuFeeOP(string sXML, out string outParam)
        {
            outParam = "";
            // Only the empty string is rejected here. Any other input that fails to parse is
            // caught by the handler below and reported with the exception message.
            if (sXML== "")
            {
                outParam = "传入的结算返回值XML为空!";
                return -1;
            }
            try
            {
              
                JObject joOut = ConvertXMLToObject(sXML);
                MedInsuFee frm = new MedInsuFee();
                //转dt
               int itemCount = tools.CountOccurrences(sXML, "itemno");
                if (itemCount > 1)
                {
                  
                    frm.DtFee = (DataTable)joOut["root"]["output"]["feeitemarray"]["feeitem"].ToObject(typeof(DataTable));
                }
                else {
                    JArray arr = new JArray(JObject.Parse(JsonHelper.getDestValue(joOut, "root.output.feeitemarray.feeitem")))
;                   frm.DtFee = (DataTable)arr.ToObject(typeof(DataTable));
                }
               
                // The fee window is modal and is disposed once it closes. The method returns 0
                // however the dialog was closed.
                frm.ShowDialog();
                frm.Dispose();
                return 0;
            }
            catch (Exception errMsg)
            {
                outParam = "解析门诊结算费用明细返回值异常：" + errMsg.Message;
                return -1;
            }

        }
        /// <summary>
        /// 弹出界面显示His费用
        /// </summary>
        /// <param name="hisAmt"></param>
        /// <param name="hisPreAmt"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int InputInsuAmt(string hisAmt,string hisPreAmt,out string outParam)
        {
            outParam = "";
            // hisAmt must parse to an amount above zero, and hisPreAmt to zero or more. For
            // example, "0" is rejected as a total but accepted as a prepayment. An empty string
            // fails before any parsing is attempted.
            if (hisAmt == "" || decimal.Parse(hisAmt) <= 0) {
                outParam = "传入的his总金额" + hisAmt + "无效!";
                return -1;
            }
            if (hisPreAmt == "" || decimal.Parse(hisPreAmt) < 0) {
                outParam = "传入的HIS预交金额" + hisPreAmt + "无效!";
                return -1;
            }
            try
            {
                SettlementInfoIP FrmInsuFee = new SettlementInfoIP(hisAmt, hisPreAmt);
                // Any result other than OK, such as closing the window, counts as a cancel and
                // leaves Global.pat untouched.
                if (!(FrmInsuFee.ShowDialog() == DialogResult.OK))
                {
                    outParam = "收费员取消操作!";
                    return -1;
                }
                // The five amounts read back from the dialog are stored on the shared Global.pat
                // as strings.
                Global.pat.hisSumAmt= FrmInsuFee.hisSumAmt.ToString();
                Global.pat.hisPrePayment = FrmInsuFee.hisPreAmt.ToString();
               
                Global.pat.insuAmt = FrmInsuFee.insuAmt.ToString();
                Global.pat.cashpayAmt = FrmInsuFee.cashpayAmt.ToString();
                Global.pat.acctPayAmt= FrmInsuFee.acctPayAmt.ToString() ;
                return 0;
            }
            catch (Exception errMsg)
            {
                outParam = "住院结算金额汇总异常：" + errMsg.Message;
                return -1;
            }

        }
        /// <summary>
        /// 预结算处理并展示医保结算界面
        /// 1.查询汇总信息
        /// 2.查询登记
        /// 3.查询诊断信息
        /// 4.展示登记界面
        /// 5.1出院登记
        /// 5.2预结算交易
        /// 6.结算信息转换
        /// 7.结算信息展示详情
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="joSettlement"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int preSettlement(string funNO,out JObject joSettlement, out string outParam)
        {
            // On every failure path joSettlement stays an empty JObject, and outParam holds a JSON
            // text built by setExceptionJson; the one exception is the "upload fees first"
            // message, which is plain text.
            joSettlement = new JObject();
            outParam = "";
            string strSum = "";
            if (mIS.getSumFee(out strSum) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", strSum).ToString();
                return -1;
            }
            JObject joResult = JObject.Parse(strSum);
            string sumFee = JsonHelper.getDestValue(joResult, "data.Sumamt");
            // The check is on the text only: an empty Sumamt or exactly "0" stops here, but a
            // value such as "0.00" passes.
            if (sumFee == ""||sumFee=="0")
            {
                outParam = "请先右击选择【医保费用上传】！";
                return -1;
            }
            int queryType;
            // The registration query type is 3 for funNO "2206" and 1 for every other code.
            if (funNO == "2206")
            {
                queryType = 3;
            }
            else
            { queryType = 1; }
            // outParam is reused as the buffer for the registration JSON, which is parsed straight
            // away on the next lines.
            if (mIS.queryRegisterInfo(queryType, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", outParam).ToString();
                return -1;
            }
            JObject joRegister = JObject.Parse(outParam);
            Global.pat.medType = JsonHelper.getDestValue(joRegister, "data.MedicalType");  //概要
            Global.pat.insuType = JsonHelper.getDestValue(joRegister, "data.InsuType");//概要
            // The care-certificate type and number are taken from the registration only when
            // either one is still empty in Global.pat, so values that are already set keep
            // precedence. In contrast, certType and certNO below are always overwritten.
            if (DordaVik.Variables.Global.pat.mdtrtcertType==""||
                DordaVik.Variables.Global.pat.mdtrtcertNO=="")
            {
                Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegister, "data.CertificateType");  //概要
                Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRegister, "data.CertificateNO"); //概要
            }
          
            Global.pat.certType = JsonHelper.getDestValue(joRegister, "data.CertificateType");  //概要
            Global.pat.certNO = JsonHelper.getDestValue(joRegister, "data.CertificateNO"); //概要
            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joRegister, "data.InsuranceAreaCode");//概要
            Global.pat.psn_type = Global.pat.insuType;
            // The disease code and name are copied only when both conditions hold; otherwise the
            // previous Global.pat values stay.
            if (Global.pat.RYorCY == "2" && Global.pat.medType == "26")
            {
                Global.pat.DiseasecCode = JsonHelper.getDestValue(joRegister, "data.DiseasecCode");
                Global.pat.DiseasecName = JsonHelper.getDestValue(joRegister, "data.DiseasecName");
            }

            if (hIS.getPatDiagnoses(Global.pat, out string strDiag) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", strDiag).ToString();
                return -1;
            }
            JObject joDiag = JObject.Parse(strDiag);

            // The dialog's output must contain "Settlement" and "DischargeRegister" entries that
            // parse as JSON objects. This method has no try/catch, so a parse error propagates to
            // the caller.
            if (showDischargeRegisterForm(funNO, joResult, joDiag, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "展示出院预结算界面", outParam).ToString();
                return -1;
            }
            JObject joSettleAndReg = JObject.Parse(outParam);
            JObject joReg = JObject.Parse(JsonHelper.getDestValue(joSettleAndReg, "Settlement"));
            JObject joDisReg = JObject.Parse(JsonHelper.getDestValue(joSettleAndReg, "DischargeRegister"));
            //出院登记
            JObject joCenterRegister = invoker.invokeCenterService("2402", JsonHelper.setCenterInpar("2402", joDisReg));
            if (JsonHelper.parseCenterRtnValue(joCenterRegister, out string strRegister) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "预结算失败：出院登记失败", strRegister).ToString();
                return -1;
            }
            //出院预结算
            JObject joInput = new JObject();

            // The settlement part of the dialog output is wrapped under "data" before it is sent
            // with funNO.
            joInput.Add("data", joReg);
            JObject joCenterRtn = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joInput));
            if (JsonHelper.parseCenterRtnValue(joCenterRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            //如果是出院结算，追加返回值
            if (funNO == "2303")
            {
                // Only for funNO "2303", the output.setlinfo object is passed to
                // hIS.preSettlementInfo together with the admission, record and bill IDs. Its
                // failure aborts the flow before the settlement conversion.
                JObject jo = JObject.Parse(JsonHelper.getDestValue(joCenterRtn, "output.setlinfo"));
                JObject joSend = new JObject();
                joSend.Add("admID", Global.pat.adm_Dr);
                joSend.Add("recordID", Global.pat.recordID);
                joSend.Add("billID", DordaVik.Variables.Global.pat.billID);
                if (hIS.preSettlementInfo(joSend, jo, out outParam)!=0)
                { 
                    outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                    return -1;
                }
            }
            //结算转换
            if (mIS.convertSettlementWithInsuCode(joCenterRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                return -1;
            }
            //展示结算信息
            JObject joResultSettlement = JObject.Parse(outParam);
            if (showSettlementForm(joResultSettlement, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                return -1;
            }
            // The caller receives a deep copy of the dialog's combined
            // Settlement/DischargeRegister object, not the center's result, so changes made by the
            // caller never reach joSettleAndReg.
            joSettlement = (JObject)joSettleAndReg.DeepClone();
            return 0;


        }
        /// <summary>
        /// 返回给his前端前的转换
        /// </summary>
        public int returnToFrontEndAfterSettlementOP(string AppRtnMsg,int iOtherProvLocal, JObject joHisServieRtn, out string outParam)
        {
            outParam = "";

            JObject joReturnToHis = new JObject();
            JObject joMain = new JObject();
            try
            {
                string strSettleMsg;
                // Everything below reads Global.Set and Global.pat. This call runs first, and a
                // non-zero result returns its message in outParam unchanged.
                if (mIS.GetSettlementRtnValue(AppRtnMsg,iOtherProvLocal, out strSettleMsg) != 0)
                {
                    outParam = strSettleMsg;
                    return -1;
                }
              
                // oth_pay is sent as "0" in both branches.
                string otherpay = "0";
                // The fee number and settlement ID are copied onto Global.pat as a side effect,
                // before the reply is built.
                Global.pat.feeNo = Global.Set.feeno;
                Global.pat.settlID = Global.Set.tradeno;
                //2304：门诊结算
                JObject jo = new JObject();
                // Both branches emit the same keys. They differ for cvlserv_pay, cvlserv_flag,
                // hifmi_pay, acct_mulaid_pay, hifes_pay, maf_pay, overlmt_selfpay and
                // preselfpay_amt, and in clr_way, which comes from Global.pat here but from the
                // parameter in the else branch.
                if (iOtherProvLocal==0)
                {
                    jo.Add("setl_id", Global.Set.tradeno);
                    jo.Add("setl_time", Global.Set.tradedate);
                    jo.Add("cvlserv_pay",0);
                    jo.Add("hifdm_pay", Global.Set.jcbz);
                    jo.Add("cvlserv_flag", "");
                    jo.Add("med_type", Global.pat.medType);
                    jo.Add("exp_content", "");
                    jo.Add("brdy", Global.pat.brdy);
                    jo.Add("naty", Global.pat.naty);
                    jo.Add("psn_cash_pay", Global.Set.cash);
                    jo.Add("certno", Global.pat.certNO);
                    jo.Add("hifmi_pay", Global.Set.big_ill_pay); 
                    jo.Add("psn_no", Global.pat.psn_no);
                    jo.Add("act_pay_dedc", Global.Set.mzpayfirst);
                    jo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    jo.Add("balc", Global.pat.balc); //个人账户余额
                    jo.Add("medins_setl_id", Global.Set.feeno);
                    jo.Add("psn_cert_type", Global.pat.certType);
                    jo.Add("acct_mulaid_pay", "");
                    jo.Add("clr_way", Global.pat.iOtherProvLocal);
                    jo.Add("hifob_pay", Global.Set.mzbigpay); //大病保险支付
                    jo.Add("oth_pay", otherpay);
                    jo.Add("medfee_sumamt", Global.Set.feeall);
                    jo.Add("hifes_pay", Global.Set.offi_true);
                    jo.Add("gend", Global.pat.gend);
                    jo.Add("mdtrt_id", Global.pat.mdtrtID);
                    jo.Add("acct_pay", Global.Set.personcountpay);
                    jo.Add("fund_pay_sumamt", Global.Set.fund);
                    jo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);
                    jo.Add("hosp_part_amt", 0);
                    jo.Add("inscp_scp_amt", Global.Set.mzfeein);
                    jo.Add("insutype", Global.pat.insuType);
                    jo.Add("maf_pay", Global.Set.civil_pay); //民政救助金支出
                    jo.Add("psn_name", Global.pat.name);
                    // psn_part_amt is cash plus personal-account pay, for example 12.50 + 30.00 =
                    // 42.50. An empty or non-numeric value throws and is caught below.
                    jo.Add("psn_part_amt",(decimal.Parse(Global.Set.cash) + decimal.Parse(Global.Set.personcountpay)));
                    jo.Add("clr_optins", Global.Set.clearingOrgan);
                    jo.Add("pool_prop_selfpay", "");
                    jo.Add("psn_type", Global.pat.psn_type);
                    jo.Add("hifp_pay", Global.Set.fund); //基本医疗保险统筹基金支出
                    jo.Add("overlmt_selfpay", Global.Set.mzoutofbig); //超限额自费
                    jo.Add("preselfpay_amt", "");
                    jo.Add("age", Global.pat.age);
                    jo.Add("clr_type", "");
                }
                else {
                    jo.Add("setl_id", Global.Set.tradeno);
                    jo.Add("setl_time", Global.Set.tradedate);
                    jo.Add("cvlserv_pay", Global.Set.GwybzPay);
                    jo.Add("hifdm_pay", Global.Set.jcbz);
                    jo.Add("cvlserv_flag", Global.Set.SelfPayFlag);
                    jo.Add("med_type", Global.pat.medType);
                    jo.Add("exp_content", "");
                    jo.Add("brdy", Global.pat.brdy);
                    jo.Add("naty", Global.pat.naty);
                    jo.Add("psn_cash_pay", Global.Set.cash);
                    jo.Add("certno", Global.pat.certNO);
                    jo.Add("hifmi_pay", 0);
                    jo.Add("psn_no", Global.pat.psn_no);
                    jo.Add("act_pay_dedc", Global.Set.mzpayfirst);
                    jo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    jo.Add("balc", Global.pat.balc); //个人账户余额
                    jo.Add("medins_setl_id", Global.Set.feeno);
                    jo.Add("psn_cert_type", Global.pat.certType);
                    jo.Add("acct_mulaid_pay", 0);
                    jo.Add("clr_way", iOtherProvLocal);
                    jo.Add("hifob_pay", Global.Set.mzbigpay);
                    jo.Add("oth_pay", otherpay);
                    jo.Add("medfee_sumamt", Global.Set.feeall);
                    jo.Add("hifes_pay", Global.Set.bcpay);
                    jo.Add("gend", Global.pat.gend);
                    jo.Add("mdtrt_id", Global.pat.mdtrtID);
                    jo.Add("acct_pay", Global.Set.personcountpay);
                    jo.Add("fund_pay_sumamt", Global.Set.fund);
                    jo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);
                    jo.Add("hosp_part_amt", 0);
                    jo.Add("inscp_scp_amt", Global.Set.mzfeein);
                    jo.Add("insutype", Global.pat.insuType);
                    jo.Add("maf_pay", Global.Set.MzbzPay); //民政救助金支出
                    jo.Add("psn_name", Global.pat.name);
                    jo.Add("psn_part_amt", (decimal.Parse(Global.Set.cash) + decimal.Parse(Global.Set.personcountpay)));
                    jo.Add("clr_optins", Global.Set.clearingOrgan);
                    jo.Add("pool_prop_selfpay", "");
                    jo.Add("psn_type", Global.pat.psn_type);
                    jo.Add("hifp_pay", Global.Set.fund); //基本医疗保险统筹基金支出
                    jo.Add("overlmt_selfpay", Global.Set.OVERLMT_SELFPAY); //超限额自费
                    jo.Add("preselfpay_amt", Global.Set.selfPayFirst); //先自费金额
                    jo.Add("age", Global.pat.age);
                    jo.Add("clr_type", "");
                }
              
                joMain = new JObject();

                joMain.Add("output", jo);
                // The HIS service reply's "result" entry must parse as a JSON object. Adding
                // setl_id throws if that key is already there (JObject.Add rejects duplicates),
                // and the exception is reported through the catch.
                JObject joOldSerivce = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
               
                joOldSerivce.Add("setl_id", JsonHelper.getDestValue(joMain, "output.setl_id"));
                // The final text has the shape {"output": {...settlement fields...},
                // "hisInsuInfo": {...HIS result with setl_id...}}.
                JObject joReturn = (JObject)joMain.DeepClone();
                joReturn.Add("hisInsuInfo", joOldSerivce);
                outParam = joReturn.ToString();

                return 0;
            }
            catch (Exception errMsg)
            {
                outParam = "returnToFrontEndAfterSettlementOP：" + errMsg.Message;
                return -1;
            }
        }
       
    }
}
