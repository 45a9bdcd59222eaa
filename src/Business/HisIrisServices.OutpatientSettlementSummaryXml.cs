/*
 * Does the job of the JObject overloads of sumInsuRtnSettlInfoOPNew and
 * sumInsuRtnSettlInfoOPNewOther when the centre's reply is an XmlDocument; the overloads differ
 * only in their first parameter, so the argument's type picks the version. Each method reads the
 * tradeinfo, sumpay and payinfo nodes under output through AnXML, fills a settlement record and a
 * registration record from those values and Global.pat, and stores the trade number and
 * personal-account amount in Global.pat. It then builds the four-amount fee summary and checks it
 * against the total, returning 0 when balanced, -1 when not and 1 on a parse error inside the
 * check.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System;
using System.IO.Compression;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace DordaVik.Business
{
    internal partial class HisIrisServices
    {
        #region 门诊挂号结算返回校验与数据库插入

        /// <summary>
        /// The local variant. The otherAmt sum and the date slicing run before the try, so a
        /// failure in either throws out of the method instead of returning 1.
        /// </summary>
        public int sumInsuRtnSettlInfoOPNew(XmlDocument xmlDoc, out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            XmlNode xn = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/tradeinfo");
            string tradeno = AnXML.FormatXMLElement(xmlDoc, xn, "tradeno", 0);//交易流水号
            string FeeNo = AnXML.FormatXMLElement(xmlDoc, xn, "feeno", 0);
            string tradedate = AnXML.FormatXMLElement(xmlDoc, xn, "tradedate", 0);
            // Here tradeNo is stored before the date is reformatted, so it stays set even when the
            // reformatting throws.
            Global.pat.tradeNo = tradeno;
            // Same reformatting as the JObject versions: a trimmed yyyyMMddHHmmss value of at
            // least 14 characters becomes yyyy-MM-dd HH:mm:ss, and a shorter one throws
            // ArgumentOutOfRangeException.
            tradedate = tradedate.Trim().Substring(0, 4) + "-" + tradedate.Trim().Substring(4, 2) + "-" + tradedate.Trim().Substring(6, 2) + " " + tradedate.Trim().Substring(8, 2) + ":" + tradedate.Trim().Substring(10, 2) + ":" + tradedate.Trim().Substring(12, 2);

            XmlNode xnSum = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/sumpay");
            // Variable names don't match their sources one to one: gerenAccount holds sumpay fund
            // and fundPaySumamt holds sumpay personcountpay. Their uses below follow those
            // sources, with gerenAccount feeding fund_pay_sumamt, hifp_pay and ybAmt, and
            // fundPaySumamt feeding acct_pay and psnAcctAmt.
            string feeSum = AnXML.FormatXMLElement(xmlDoc, xnSum, "feeall", 1);//总费用
            string gerenAccount = AnXML.FormatXMLElement(xmlDoc, xnSum, "fund", 1);//基金个人支付
            string CashPay = AnXML.FormatXMLElement(xmlDoc, xnSum, "cash", 1);//现金个人支付
            string fundPaySumamt = AnXML.FormatXMLElement(xmlDoc, xnSum, "personcountpay", 1);//个人账户金额
            // What reaches shared state here is the personcountpay value.
            Global.pat.acctPayAmt = fundPaySumamt;
            XmlNode xn2 = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/payinfo");
            string FeeAll = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfee", 1);//发生金额
            string schp = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfeein", 1);//医保部分金额
            string fulp = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfeeout", 1);//个人负担
            string actPayDedc = AnXML.FormatXMLElement(xmlDoc, xn2, "mzpayfirst", 1);//起付标准

            string overLimSelfpay = AnXML.FormatXMLElement(xmlDoc, xn2, "mzselfpay2", 1);//超限价自付
            string hifob = AnXML.FormatXMLElement(xmlDoc, xn2, "mzbigpay", 1);//大病支付
            string noLegitAccSelfpay = AnXML.FormatXMLElement(xmlDoc, xn2, "mzbigselfpay", 1);//大病自付
            string insuOpLowPay = AnXML.FormatXMLElement(xmlDoc, xn2, "mzoutofbig", 1);//大病自付比例段负担
            string bc_pay = AnXML.FormatXMLElement(xmlDoc, xn2, "bcpay", 1);//补充医疗保险金额
            string jcbz = AnXML.FormatXMLElement(xmlDoc, xn2, "jcbz", 1);//医疗救助
            string big_ill_pay = AnXML.FormatXMLElement(xmlDoc, xn2, "big_ill_pay", 1);//公务员补助金额
            string civil_pay = AnXML.FormatXMLElement(xmlDoc, xn2, "civil_pay", 1);//民政优待
            string ExServicePay = AnXML.FormatXMLElement(xmlDoc, xn2, "ExServicePay", 1);//优抚
            string txbz = AnXML.FormatXMLElement(xmlDoc, xn2, "txbz", 1);
            string offi_true = AnXML.FormatXMLElement(xmlDoc, xn2, "offi_true", 1);
            string year_mzfeein = AnXML.FormatXMLElement(xmlDoc, xn2, "year_mzfeein", 1);//年度统筹医保发生金额
            string year_mzbigpay = AnXML.FormatXMLElement(xmlDoc, xn2, "year_mzbigpay", 1);//年度统筹个人负担
            string year_mzoutofbig = AnXML.FormatXMLElement(xmlDoc, xn2, "year_mzoutofbig", 1);//年度统筹自付
            string first_year_mzfeein = AnXML.FormatXMLElement(xmlDoc, xn2, "first_year_mzfeein", 1);//首次大病统筹医保发生
            string first_year_mzbigpay = AnXML.FormatXMLElement(xmlDoc, xn2, "first_year_mzbigpay", 1);//首次大病报销
            string first_year_mzoutofbig = AnXML.FormatXMLElement(xmlDoc, xn2, "first_year_mzoutofbig", 1);//首次大病自付
            string SelfPay1 = AnXML.FormatXMLElement(xmlDoc, xn2, "selfpay1", 1);//大病统筹1
            string bigillcomm = AnXML.FormatXMLElement(xmlDoc, xn2, "bigillcomm", 1);//大病统筹2

            // Seven payinfo amounts are parsed and summed for oth_pay; an empty or non-numeric one
            // throws here, outside the try. For example bcpay 5.00 and jcbz 3.00 with the other
            // five at 0 give 8.00.
            var otherAmt = decimal.Parse(bc_pay) + decimal.Parse(jcbz) + decimal.Parse(txbz) + decimal.Parse(offi_true) + decimal.Parse(big_ill_pay) + decimal.Parse(civil_pay) + decimal.Parse(ExServicePay);

            // Keys are added one by one, and JObject.Add throws on a duplicate name, so each key
            // may appear only once.
            Newtonsoft.Json.Linq.JObject joOutput = new Newtonsoft.Json.Linq.JObject();
            joOutput.Add("setl_id", tradeno);
            joOutput.Add("setl_time", tradedate);
            joOutput.Add("cvlserv_pay", 0);
            joOutput.Add("hifdm_pay", jcbz);
            joOutput.Add("cvlserv_flag", "");
            joOutput.Add("med_type", Global.pat.medType);
            joOutput.Add("exp_content", "");
            joOutput.Add("brdy", Global.pat.brdy);
            joOutput.Add("naty", Global.pat.naty);
            joOutput.Add("psn_cash_pay", CashPay);
            joOutput.Add("certno", Global.pat.certNO);
            joOutput.Add("hifmi_pay", big_ill_pay);
            joOutput.Add("psn_no", Global.pat.psn_no);
            joOutput.Add("act_pay_dedc", actPayDedc);
            joOutput.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            joOutput.Add("balc", Global.pat.balc);
            joOutput.Add("medins_setl_id", FeeNo);
            joOutput.Add("psn_cert_type", Global.pat.certType);
            joOutput.Add("acct_mulaid_pay", "");
            joOutput.Add("clr_way", "");
            joOutput.Add("hifob_pay", hifob);
            // oth_pay is the decimal sum from above, so unlike most amounts here it serializes as
            // a number.
            joOutput.Add("oth_pay", otherAmt);
            joOutput.Add("medfee_sumamt", feeSum);
            joOutput.Add("hifes_pay", offi_true);
            joOutput.Add("gend", Global.pat.gend);
            joOutput.Add("mdtrt_id", Global.pat.mdtrtID);
            joOutput.Add("acct_pay", fundPaySumamt);
            joOutput.Add("fund_pay_sumamt", gerenAccount); //医保基金支付
            joOutput.Add("fulamt_ownpay_amt", fulp);
            joOutput.Add("hosp_part_amt", 0);
            joOutput.Add("inscp_scp_amt", schp);
            joOutput.Add("insutype", Global.pat.insuType);
            joOutput.Add("maf_pay", civil_pay);
            joOutput.Add("psn_name", Global.pat.name);
            // Reads back the psn_cash_pay and acct_pay values added above, so those two Adds must
            // come first; getFee turns an empty or unparsable value into 0. For example cash 25.00
            // and personcountpay 15.00 give 40.00.
            joOutput.Add("psn_part_amt", getFee(joOutput, "psn_cash_pay") + getFee(joOutput, "acct_pay"));
            joOutput.Add("clr_optins", Global.Set.clearingOrgan);//经办机构目录，前端提供
            joOutput.Add("pool_prop_selfpay", "");
            joOutput.Add("psn_type", Global.pat.psn_type);
            joOutput.Add("hifp_pay", gerenAccount);
            joOutput.Add("overlmt_selfpay", insuOpLowPay);
            joOutput.Add("preselfpay_amt", "");
            joOutput.Add("age", Global.pat.age);
            joOutput.Add("clr_type", "");
            joSetlInfo = joOutput;


            // Unlike the JObject overloads and the XmlDocument Other variant, this registration
            // record is returned flat, without a wrapping regInfo key.
            Newtonsoft.Json.Linq.JObject joRegInfoFront = new Newtonsoft.Json.Linq.JObject();
            joRegInfoFront.Add("psn_no", Global.pat.psn_no);
            joRegInfoFront.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            joRegInfoFront.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
            joRegInfoFront.Add("med_type", Global.pat.medType);
            // Takes payinfo mzfee rather than the sumpay total.
            joRegInfoFront.Add("medfee_sumamt", FeeAll);//总结算金额，医疗总额中应由医疗机构平账的金额填入医药机构支付部分
            joRegInfoFront.Add("psn_setlway", "");//交易摘要
            joRegInfoFront.Add("mdtrt_id", Global.pat.mdtrtID);
            joRegInfoFront.Add("chrg_bchno", FeeNo);  //收费批次号
            joRegInfoFront.Add("acct_used_flag", Global.pat.personAccountUsedFlag);  //个人账户使用标志
            joRegInfoFront.Add("insutype", Global.pat.insuType);
            joRegInfoFront.Add("pub_hosp_rfom_flag", "");  //伤残人员就诊类型
            joRegInfoFront.Add("exp_content", "");  //交易摘要

            joRegInfo = joRegInfoFront;

            //上传中心结算参数
            joSumFee = new JObject();
            // The summary amounts are parsed inside the try, so a bad value yields 1 with the
            // parser's message rather than an exception.
            errMsg = "";

            try
            {
                // ybAmt is sumpay fund, psnAcctAmt is sumpay personcountpay and psnCashAmt is
                // sumpay cash; the hospital part is always 0m.
                var medInsuOwnPayment = decimal.Parse(gerenAccount);  //--ybAmt  
                var  medAccountPaymentPsn = decimal.Parse(fundPaySumamt); //--psnAcctAmt  
                var hcOwnPayment = 0m; //--hospamt
                var medPaymentPsnCash = decimal.Parse(CashPay); //--psnCashAmt
                var medFee = decimal.Parse(feeSum);

                joSumFee.Add("ybAmt", medInsuOwnPayment);
                joSumFee.Add("psnAcctAmt", medAccountPaymentPsn);
                joSumFee.Add("hospAmt", hcOwnPayment);
                joSumFee.Add("psnCashAmt", medPaymentPsnCash);
                // Exact decimal equality against feeall. For example feeall 100.00 against fund
                // 60.00, personcountpay 15.00, cash 25.00 and 0 returns 0; a one-cent gap returns
                // -1, with the four amounts already in joSumFee.
                if (medFee != medInsuOwnPayment + medAccountPaymentPsn + medPaymentPsnCash + hcOwnPayment)
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }

        }
        #endregion

        #region 门诊挂号结算返回校验与数据库插入(其他自费类型)

        /// <summary>
        /// Same steps as the local XmlDocument method with a different field mapping; the main
        /// difference is that OtherPay is added into ybAmt before the balance check.
        /// </summary>
        public int sumInsuRtnSettlInfoOPNewOther(XmlDocument xmlDoc, out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            XmlNode xn = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/tradeinfo");
            string tradeno = AnXML.FormatXMLElement(xmlDoc, xn, "tradeno", 0);//交易流水号
            string FeeNo = AnXML.FormatXMLElement(xmlDoc, xn, "feeno", 0);
            string tradedate = AnXML.FormatXMLElement(xmlDoc, xn, "tradedate", 0);
            // Stored before the date reformatting, as in the local method.
            Global.pat.tradeNo = tradeno;
            tradedate = tradedate.Trim().Substring(0, 4) + "-" + tradedate.Trim().Substring(4, 2) + "-" + tradedate.Trim().Substring(6, 2) + " " + tradedate.Trim().Substring(8, 2) + ":" + tradedate.Trim().Substring(10, 2) + ":" + tradedate.Trim().Substring(12, 2);

            XmlNode xnSum = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/sumpay");
            string feeSum = AnXML.FormatXMLElement(xmlDoc, xnSum, "feeall", 1);//总费用
            string gerenAccount = AnXML.FormatXMLElement(xmlDoc, xnSum, "fund", 1); //总医保基金支付(需与other支付金额相加)
            string CashPay = AnXML.FormatXMLElement(xmlDoc, xnSum, "cash", 1);//现金个人支付
            string fundPaySumamt = AnXML.FormatXMLElement(xmlDoc, xnSum, "personcountpay", 1);//个人账户金额
            // This sumpay also carries selFeeAll and selfPayFirst; selfPayFirst is sent as
            // preselfpay_amt, while act_pay_dedc takes payinfo mzpayfirst.
            string selFeeAll = AnXML.FormatXMLElement(xmlDoc, xnSum, "selFeeAll", 1);//个人自费总金额
            string actPayDedc = AnXML.FormatXMLElement(xmlDoc, xnSum, "selfPayFirst", 1);//起付标准
            Global.pat.acctPayAmt = fundPaySumamt;

            //PayInfo节点起始：

            XmlNode xn2 = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/payinfo");
            string CLAB_PRESELFPAY_FEE = AnXML.FormatXMLElement(xmlDoc, xn2, "CLAB_PRESELFPAY_FEE", 1);//合规自费金额
            string overLimSelfpay = AnXML.FormatXMLElement(xmlDoc, xn2, "OVERLMT_SELFPAY", 1);//超限价自费
            string PSN_OWNPAY_FEE = AnXML.FormatXMLElement(xmlDoc, xn2, "PSN_OWNPAY_FEE", 1);//个人自费
            string PSN_SELFPAY_FEE = AnXML.FormatXMLElement(xmlDoc, xn2, "PSN_SELFPAY_FEE", 1);//个人自费总金额

            string mzpayfirst = AnXML.FormatXMLElement(xmlDoc, xn2, "mzpayfirst", 1);//起付标准
            string FeeAll = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfee", 1);//发生金额
            string schp = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfeein", 1);//医保部分金额
            string fulp = AnXML.FormatXMLElement(xmlDoc, xn2, "mzfeeout", 1);//个人负担

            string BasePay = AnXML.FormatXMLElement(xmlDoc, xn2, "BasePay", 1);
            string GwybzPay = AnXML.FormatXMLElement(xmlDoc, xn2, "GwybzPay", 1);
            string bc_pay = AnXML.FormatXMLElement(xmlDoc, xn2, "bcpay", 1);//补充医疗保险金额
            string hifob = AnXML.FormatXMLElement(xmlDoc, xn2, "mzbigpay", 1);//大病支付
            string jcbz = AnXML.FormatXMLElement(xmlDoc, xn2, "jcbz", 1);//医疗救助
            string MzbzPay = AnXML.FormatXMLElement(xmlDoc, xn2, "MzbzPay", 1);
            // Converted just below: an empty value gives 0, and anything else is parsed outside
            // the try, so a non-numeric value throws out of the method.
            string OtherPay = AnXML.FormatXMLElement(xmlDoc, xn2, "OtherPay", 1);
            string Cash = AnXML.FormatXMLElement(xmlDoc, xn2, "Cash", 1);
            string PersonCountBalance = AnXML.FormatXMLElement(xmlDoc, xn2, "PersonCountBalance", 1);
            string SelfPayFlag = AnXML.FormatXMLElement(xmlDoc, xn2, "SelfPayFlag", 1);

            //PayInfo节点结束

            var otherAmt = OtherPay == "" ? 0 : decimal.Parse(OtherPay);

            // cvlserv_pay, cvlserv_flag and maf_pay come from GwybzPay, SelfPayFlag and MzbzPay,
            // hifmi_pay and acct_mulaid_pay are numeric 0, and hifes_pay takes bcpay.
            Newtonsoft.Json.Linq.JObject joOutput = new Newtonsoft.Json.Linq.JObject();
            joOutput.Add("setl_id", tradeno);
            joOutput.Add("setl_time", tradedate);
            joOutput.Add("cvlserv_pay", GwybzPay);
            joOutput.Add("hifdm_pay", jcbz);
            joOutput.Add("cvlserv_flag", SelfPayFlag);
            joOutput.Add("med_type", Global.pat.medType);
            joOutput.Add("exp_content", "");
            joOutput.Add("brdy", Global.pat.brdy);
            joOutput.Add("naty", Global.pat.naty);
            joOutput.Add("psn_cash_pay", CashPay);
            joOutput.Add("certno", Global.pat.certNO);
            joOutput.Add("hifmi_pay", 0);
            joOutput.Add("psn_no", Global.pat.psn_no);
            joOutput.Add("act_pay_dedc", mzpayfirst);
            joOutput.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            joOutput.Add("balc", Global.pat.balc);
            joOutput.Add("medins_setl_id", FeeNo);
            joOutput.Add("psn_cert_type", Global.pat.certType);
            joOutput.Add("acct_mulaid_pay", 0);
            joOutput.Add("clr_way", "");
            joOutput.Add("hifob_pay", hifob);
            joOutput.Add("oth_pay", otherAmt);
            joOutput.Add("medfee_sumamt", feeSum);
            joOutput.Add("hifes_pay", bc_pay);
            joOutput.Add("gend", Global.pat.gend);
            joOutput.Add("mdtrt_id", Global.pat.mdtrtID);
            joOutput.Add("acct_pay", fundPaySumamt);
            joOutput.Add("fund_pay_sumamt", gerenAccount); //医保基金支付
            joOutput.Add("fulamt_ownpay_amt", fulp);
            joOutput.Add("hosp_part_amt", 0);
            joOutput.Add("inscp_scp_amt", schp);
            joOutput.Add("insutype", Global.pat.insuType);
            joOutput.Add("maf_pay", MzbzPay);
            joOutput.Add("psn_name", Global.pat.name);
            // Same read-back of psn_cash_pay and acct_pay as in the local method, so their Adds
            // must stay above this line.
            joOutput.Add("psn_part_amt", getFee(joOutput, "psn_cash_pay") + getFee(joOutput, "acct_pay"));
            joOutput.Add("clr_optins", Global.Set.clearingOrgan);//经办机构目录，前端提供
            joOutput.Add("pool_prop_selfpay", "");
            joOutput.Add("psn_type", Global.pat.psn_type);
            joOutput.Add("hifp_pay", gerenAccount);
            joOutput.Add("overlmt_selfpay", overLimSelfpay);
            joOutput.Add("preselfpay_amt", actPayDedc);
            joOutput.Add("age", Global.pat.age);
            joOutput.Add("clr_type", "");
            joSetlInfo = joOutput;

            Newtonsoft.Json.Linq.JObject joRegInfoFrontMain = new Newtonsoft.Json.Linq.JObject();
            joRegInfoFrontMain.Add("psn_no", Global.pat.psn_no);
            joRegInfoFrontMain.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            joRegInfoFrontMain.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
            joRegInfoFrontMain.Add("med_type", Global.pat.medType);
            joRegInfoFrontMain.Add("medfee_sumamt", FeeAll);//总结算金额，医疗总额中应由医疗机构平账的金额填入医药机构支付部分
            joRegInfoFrontMain.Add("psn_setlway", "");//交易摘要
            joRegInfoFrontMain.Add("mdtrt_id", Global.pat.mdtrtID);
            joRegInfoFrontMain.Add("chrg_bchno", FeeNo);  //收费批次号
            joRegInfoFrontMain.Add("acct_used_flag", Global.pat.personAccountUsedFlag);  //个人账户使用标志
            joRegInfoFrontMain.Add("insutype", Global.pat.insuType);
            joRegInfoFrontMain.Add("pub_hosp_rfom_flag", "");  //伤残人员就诊类型
            joRegInfoFrontMain.Add("exp_content", "");  //交易摘要

            // Here the registration record is wrapped under a regInfo key, matching the JObject
            // overloads.
            joRegInfo = new Newtonsoft.Json.Linq.JObject();
            joRegInfo.Add("regInfo", joRegInfoFrontMain);

            //上传中心结算参数
            joSumFee = new JObject();
            errMsg = "";

            try
            {
                // ybAmt includes OtherPay, so the check becomes feeall = fund + OtherPay +
                // personcountpay + cash. For example fund 50.00, OtherPay 10.00, personcountpay
                // 15.00 and cash 25.00 balance a feeall of 100.00 and return 0.
                var medInsuOwnPayment = decimal.Parse(gerenAccount) + otherAmt;  //--ybAmt  
                var medAccountPaymentPsn = decimal.Parse(fundPaySumamt); //--psnAcctAmt  
                var hcOwnPayment = 0m; //--hospamt
                var medPaymentPsnCash = decimal.Parse(CashPay); //--psnCashAmt
                var medFee = decimal.Parse(feeSum);

                joSumFee.Add("ybAmt", medInsuOwnPayment);
                joSumFee.Add("psnAcctAmt", medAccountPaymentPsn);
                joSumFee.Add("hospAmt", hcOwnPayment);
                joSumFee.Add("psnCashAmt", medPaymentPsnCash);
                if (medFee != medInsuOwnPayment + medAccountPaymentPsn + medPaymentPsnCash + hcOwnPayment)
                {
                    // The message names OtherPay because it is part of ybAmt in this variant.
                    errMsg = "ybAmt + OtherPay + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                // A parse failure inside the check returns 1, separate from the -1 of an
                // imbalance.
                return 1;
            }

        }
        #endregion
    }
}
