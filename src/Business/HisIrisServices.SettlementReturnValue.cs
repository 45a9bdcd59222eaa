/*
 * Parses an outpatient settlement reply, given as XML text, into a JObject and copies its trade
 * and payment values into the shared Global.Set, where the settlement summary builders read them
 * back. The iOtherProvLocal flag picks the field set: 0 reads the in-province payinfo fields, and
 * any other value reads a different layout and also copies the account payment into
 * Global.pat.acctPayAmt. Callers must pass the same flag here and to sumInsuRtnSettlInfoOP,
 * because several fields read in each branch there are filled only by the matching branch here.
 * The method returns 0 with an empty outParam, or -1 with the exception message.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// Calls the HIS service for the cancellation methods in this partial class; each
        /// HisIrisServices object gets its own instance.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Turns the reply XML into a JObject that is queried below with paths beginning at
        /// root.output.
        /// </summary>
        private AnalysisXML AnXML = new AnalysisXML();
        private ReadCardClass rcl = new ReadCardClass();

        //门诊结算返回值处理
        public int GetSettlementRtnValue(string sRtn, int iOtherProvLocal, out string outParam)
        {
            try
            {
                // Assigned first so the out parameter is set on the success path, which never
                // writes it again.
                outParam = "";

                // Any exception from the conversion happens before Global.Set is touched and is
                // reported through the catch.
                JObject root = AnXML.ConvertXMLToObject(sRtn);
                
                // Only exactly 0 takes this layout; every other value, including negatives, takes
                // the else branch.
                if (iOtherProvLocal == 0)
                {
                    Global.Set.tradeno = JsonHelper.getDestValue(root, "root.output.tradeinfo.tradeno");
                    Global.Set.feeno = JsonHelper.getDestValue(root, "root.output.tradeinfo.feeno");
                    string strTmp = JsonHelper.getDestValue(root, "root.output.tradeinfo.tradedate");
                    // Rebuilds the compact yyyyMMddHHmmss stamp as yyyy-MM-dd HH:mm:ss, so
                    // 12345678901234 becomes 1234-56-78 90:12:34. A trimmed value shorter than 14
                    // characters makes Substring throw, and the method returns -1 with tradeno and
                    // feeno already overwritten.
                    Global.Set.tradedate = strTmp.Trim().Substring(0, 4) + "-" + strTmp.Trim().Substring(4, 2) + "-" + strTmp.Trim().Substring(6, 2) + " " + strTmp.Trim().Substring(8, 2) + ":" + strTmp.Trim().Substring(10, 2) + ":" + strTmp.Trim().Substring(12, 2);
                    Global.Set.feeall = JsonHelper.getDestValue(root, "root.output.sumpay.feeall");
                    Global.Set.fund = JsonHelper.getDestValue(root, "root.output.sumpay.fund");
                    Global.Set.cash = JsonHelper.getDestValue(root, "root.output.sumpay.cash");                    
                    Global.Set.personcountpay = JsonHelper.getDestValue(root, "root.output.sumpay.personcountpay");
                    Global.Set.mzfee = JsonHelper.getDestValue(root, "root.output.payinfo.mzfee");
                    Global.Set.mzfeein = JsonHelper.getDestValue(root, "root.output.payinfo.mzfeein");
                    Global.Set.mzfeeout = JsonHelper.getDestValue(root, "root.output.payinfo.mzfeeout");
                    Global.Set.mzpayfirst = JsonHelper.getDestValue(root, "root.output.payinfo.mzpayfirst");
                    Global.Set.mzselfpay2 = JsonHelper.getDestValue(root, "root.output.payinfo.mzselfpay2");
                    Global.Set.mzbigpay = JsonHelper.getDestValue(root, "root.output.payinfo.mzbigpay");
                    Global.Set.mzbigselfpay = JsonHelper.getDestValue(root, "root.output.payinfo.mzbigselfpay");
                    Global.Set.mzoutofbig = JsonHelper.getDestValue(root, "root.output.payinfo.mzoutofbig");
                    Global.Set.bcpay = JsonHelper.getDestValue(root, "root.output.payinfo.bcpay");
                    Global.Set.jcbz = JsonHelper.getDestValue(root, "root.output.payinfo.jcbz");
                    Global.Set.big_ill_pay = JsonHelper.getDestValue(root, "root.output.payinfo.big_ill_pay");
                    Global.Set.civil_pay = JsonHelper.getDestValue(root, "root.output.payinfo.civil_pay");
                    Global.Set.ExServicePay = JsonHelper.getDestValue(root, "root.output.payinfo.ExServicePay");
                    Global.Set.txbz = JsonHelper.getDestValue(root, "root.output.payinfo.txbz");
                    Global.Set.offi_true = JsonHelper.getDestValue(root, "root.output.payinfo.offi_true");
                    Global.Set.year_mzfeein = JsonHelper.getDestValue(root, "root.output.payinfo.year_mzfeein");
                    Global.Set.year_mzbigpay = JsonHelper.getDestValue(root, "root.output.payinfo.year_mzbigpay");
                    Global.Set.year_mzoutofbig = JsonHelper.getDestValue(root, "root.output.payinfo.year_mzoutofbig");
                    Global.Set.first_year_mzfeein = JsonHelper.getDestValue(root, "root.output.payinfo.first_year_mzfeein");
                    Global.Set.first_year_mzbigpay = JsonHelper.getDestValue(root, "root.output.payinfo.first_year_mzbigpay");
                    Global.Set.first_year_mzoutofbig = JsonHelper.getDestValue(root, "root.output.payinfo.first_year_mzoutofbig");
                    Global.Set.selfpay1 = JsonHelper.getDestValue(root, "root.output.payinfo.selfpay1");
                    Global.Set.bigillcomm = JsonHelper.getDestValue(root, "root.output.payinfo.bigillcomm");
                //返回的结果集不一样    
                }
                else
                {
                    Global.Set.tradeno = JsonHelper.getDestValue(root, "root.output.tradeinfo.tradeno");
                    Global.Set.feeno = JsonHelper.getDestValue(root, "root.output.tradeinfo.feeno");
                    string strTmp = JsonHelper.getDestValue(root, "root.output.tradeinfo.tradedate");
                    // Same conversion, with the same failure on short input, as the in-province
                    // branch.
                    Global.Set.tradedate = strTmp.Trim().Substring(0, 4) + "-" + strTmp.Trim().Substring(4, 2) + "-" + strTmp.Trim().Substring(6, 2) + " " + strTmp.Trim().Substring(8, 2) + ":" + strTmp.Trim().Substring(10, 2) + ":" + strTmp.Trim().Substring(12, 2);
                    Global.Set.feeall = JsonHelper.getDestValue(root, "root.output.sumpay.feeall");
                    Global.Set.fund = JsonHelper.getDestValue(root, "root.output.sumpay.fund");
                    Global.Set.cash = JsonHelper.getDestValue(root, "root.output.sumpay.cash");
                    Global.Set.personcountpay = JsonHelper.getDestValue(root, "root.output.sumpay.personcountpay");
                    Global.Set.selFeeAll = JsonHelper.getDestValue(root, "root.output.sumpay.selFeeAll");
                    Global.Set.selfPayFirst = JsonHelper.getDestValue(root, "root.output.sumpay.selfPayFirst");
                    // Copies the account payment into the patient state as well; the in-province
                    // branch leaves Global.pat.acctPayAmt unchanged, and sumInsuRtnSettlInfoNew_ZY
                    // reads that field.
                    Global.pat.acctPayAmt = Global.Set.personcountpay;
                    //参保地中心发生院前自费费用
                    Global.Set.CLAB_PRESELFPAY_FEE = JsonHelper.getDestValue(root, "root.output.payinfo.CLAB_PRESELFPAY_FEE");
                    //统筹自理金额
                    Global.Set.OVERLMT_SELFPAY = JsonHelper.getDestValue(root, "root.output.payinfo.OVERLMT_SELFPAY");
                    //个人自理自费金额
                    Global.Set.PSN_OWNPAY_FEE = JsonHelper.getDestValue(root, "root.output.payinfo.PSN_OWNPAY_FEE");
                    //个人自理金额
                    Global.Set.PSN_SELFPAY_FEE = JsonHelper.getDestValue(root, "root.output.payinfo.PSN_SELFPAY_FEE");
                    Global.Set.mzpayfirst = JsonHelper.getDestValue(root, "root.output.payinfo.mzpayfirst");
                    Global.Set.mzfee = JsonHelper.getDestValue(root, "root.output.payinfo.mzfee");
                    Global.Set.mzfeein = JsonHelper.getDestValue(root, "root.output.payinfo.mzfeein");
                    Global.Set.mzfeeout = JsonHelper.getDestValue(root, "root.output.payinfo.mzfeeout");
                    //基本医疗统筹基金支付(基本)金额
                    Global.Set.BasePay = JsonHelper.getDestValue(root, "root.output.payinfo.BasePay");
                    //公务员补助支付金额
                    Global.Set.GwybzPay = JsonHelper.getDestValue(root, "root.output.payinfo.GwybzPay");
                    Global.Set.bcpay = JsonHelper.getDestValue(root, "root.output.payinfo.bcpay");
                    Global.Set.mzbigpay = JsonHelper.getDestValue(root, "root.output.payinfo.mzbigpay");
                    Global.Set.jcbz = JsonHelper.getDestValue(root, "root.output.payinfo.jcbz");
                    //民政补助支付金额
                    Global.Set.MzbzPay = JsonHelper.getDestValue(root, "root.output.payinfo.MzbzPay");
                    //单位公共支付（城居专用）金额
                    Global.Set.OtherPay = JsonHelper.getDestValue(root, "root.output.payinfo.OtherPay");
                    //单位补助（公务员专用）金额
                    Global.Set.Cash = JsonHelper.getDestValue(root, "root.output.payinfo.Cash");
                    //统筹个人账户支付（使用个人账户支付金额）
                    Global.Set.PersonCountBalance = JsonHelper.getDestValue(root, "root.output.payinfo.PersonCountBalance");
                    //自付标志（门诊挂号及入院登记自付标志）
                    Global.Set.SelfPayFlag = JsonHelper.getDestValue(root, "root.output.payinfo.SelfPayFlag");
                }
                // Returns 0 without checking that any value was present; amounts that are not
                // decimal text show up later as a 1 return from sumInsuRtnSettlInfoOP when it
                // parses fund, personcountpay, cash and feeall.
                return 0;
            }
            catch (Exception ex)
            {
                // Fields written before the exception keep their new values, so after -1
                // Global.Set can hold a mix of this reply and earlier ones.
                outParam = "解析结算信息异常：" + ex.Message;
                return -1;
            }

        }

    }
}
