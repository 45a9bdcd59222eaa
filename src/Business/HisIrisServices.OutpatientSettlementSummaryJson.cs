/*
 * Turns the insurance centre's outpatient settlement reply, given as a JObject, into three objects
 * for the hospital side: a flat settlement record, a registration record wrapped under a regInfo
 * key, and a four-amount fee summary. Both methods read values by dotted paths under root.output,
 * take the remaining fields from the patient state in Global.pat, and write the trade number and
 * personal-account amount back into Global.pat. Each ends with the same balance check, returning 0
 * when the amounts add up, -1 when they don't and 1 when one can't be parsed. The Other variant
 * maps payinfo fields differently and reads OtherPay.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// Called by preSettlementOP when Global.pat.iOtherProvLocal is 0. Only the balance check
        /// sits inside a try; an exception raised before it, such as from the date reformatting,
        /// leaves this method without a result code and reaches the caller's handler.
        /// </summary>
        public int sumInsuRtnSettlInfoOPNew(JObject joRtn, out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            // tradeno becomes setl_id and is stored in Global.pat.tradeNo; feeno fills both
            // medins_setl_id and the registration chrg_bchno.
            string tradeNo = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradeno");
            string medInsSetId = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.feeno");
            string trade_date = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradedate");
            // Expects a trimmed value of at least 14 characters in the form yyyyMMddHHmmss and
            // rebuilds it as yyyy-MM-dd HH:mm:ss from fixed slices at offsets 0, 4, 6, 8, 10 and
            // 12. A shorter or empty value makes Substring throw ArgumentOutOfRangeException, and
            // anything past the fourteenth character is dropped.
            trade_date = trade_date.Trim().Substring(0, 4) + "-" + trade_date.Trim().Substring(4, 2) + "-" + trade_date.Trim().Substring(6, 2) + " " + trade_date.Trim().Substring(8, 2) + ":" + trade_date.Trim().Substring(10, 2) + ":" + trade_date.Trim().Substring(12, 2);

            // Written to shared patient state before any amount is checked, so it stays set even
            // when the balance check later fails.
            Global.pat.tradeNo = tradeNo;

            // These four sumpay values are the ones the balance check parses: feeall as the total,
            // and fund, personcountpay and cash as its parts.
            string medfeeSumamt = JsonHelper.getDestValue(joRtn, "root.output.sumpay.feeall");
            string fundPaySumamt = JsonHelper.getDestValue(joRtn, "root.output.sumpay.fund");
            string psnCashPay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.cash");
            string acctPay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.personcountpay");
            // The payinfo values stay raw strings and are copied into the settlement record
            // unparsed, so an empty or non-numeric value here passes through without error.
            string hifes_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfee");
            string inscp_scp_amt = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeein");
            string fulamt_ownpay_amt = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeeout");
            string act_pay_dedc = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzpayfirst");
            string selfpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzselfpay2");
            string hifob_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigpay");
            string overlmt_selfpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigselfpay");
            string mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzoutofbig");
            string bcpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bcpay");
            string jcbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.jcbz");
            string big_ill_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.big_ill_pay");
            string civil_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.civil_pay");
            string ExServicePay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.ExServicePay");
            string txbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.txbz");
            string offi_true = JsonHelper.getDestValue(joRtn, "root.output.payinfo.offi_true");
            string year_mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzfeein");
            string year_mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzbigpay");
            string year_mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzoutofbig");
            string first_year_mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzfeein");
            string first_year_mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzbigpay");
            string first_year_mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzoutofbig");
            string selfpay1 = JsonHelper.getDestValue(joRtn, "root.output.payinfo.selfpay1");
            string bigillcomm = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bigillcomm");
            // Held as the string "0" and sent as oth_pay; the hosp_part_amt key and the hospAmt
            // summary entry use their own numeric zero.
            string hosp_part_amt = "0";

            // Like tradeNo, stored in shared state before the check below runs.
            Global.pat.acctPayAmt = acctPay;

            // Most amounts here are the raw strings from the reply, so they serialize as JSON
            // strings, while the literal 0 values and psn_part_amt serialize as numbers.
            // psn_part_amt is cash plus personcountpay through getFee, where an empty or
            // unparsable value counts as 0; for example 25.00 and 15.00 give 40.00. The Global.pat
            // fields are read as they stand, so they must already hold the current patient.
            joSetlInfo = new JObject(
                new JProperty("setl_id", tradeNo),
                new JProperty("setl_time", trade_date),
                new JProperty("cvlserv_pay", 0),
                new JProperty("hifdm_pay", jcbz),
                new JProperty("cvlserv_flag", ""),
                new JProperty("med_type", Global.pat.medType),
                new JProperty("exp_content", ""),
                new JProperty("brdy", Global.pat.brdy),
                new JProperty("naty", Global.pat.naty),
                new JProperty("psn_cash_pay", psnCashPay),
                new JProperty("certno", Global.pat.certNO),
                new JProperty("hifmi_pay", big_ill_pay),
                new JProperty("psn_no", Global.pat.psn_no),
                new JProperty("act_pay_dedc", act_pay_dedc),
                new JProperty("mdtrt_cert_type", Global.pat.mdtrtcertType),
                new JProperty("balc", Global.pat.balc),
                new JProperty("medins_setl_id", medInsSetId),
                new JProperty("psn_cert_type", Global.pat.certType),
                new JProperty("acct_mulaid_pay", ""),
                new JProperty("clr_way", ""),
                new JProperty("hifob_pay", hifob_pay),
                new JProperty("oth_pay", hosp_part_amt),
                new JProperty("medfee_sumamt", medfeeSumamt),
                new JProperty("hifes_pay", offi_true),
                new JProperty("gend", Global.pat.gend),
                new JProperty("mdtrt_id", Global.pat.mdtrtID),
                new JProperty("acct_pay", acctPay),
                new JProperty("fund_pay_sumamt", fundPaySumamt),
                new JProperty("fulamt_ownpay_amt", fulamt_ownpay_amt),
                new JProperty("hosp_part_amt", 0),
                new JProperty("inscp_scp_amt", inscp_scp_amt),
                new JProperty("insutype", Global.pat.insuType),
                new JProperty("maf_pay", civil_pay),
                new JProperty("psn_name", Global.pat.name),
                new JProperty("psn_part_amt", getFee(joRtn, "root.output.sumpay.cash") + getFee(joRtn, "root.output.sumpay.personcountpay")),
                new JProperty("clr_optins", Global.Set.clearingOrgan),
                new JProperty("pool_prop_selfpay", ""),
                new JProperty("psn_type", Global.pat.psn_type),
                new JProperty("hifp_pay", fundPaySumamt),
                new JProperty("overlmt_selfpay", mzoutofbig),
                new JProperty("preselfpay_amt", ""),
                new JProperty("age", Global.pat.age),
                new JProperty("clr_type", "")
                );
            // The registration fields sit one level down under a regInfo key. Its medfee_sumamt
            // takes payinfo.mzfee, not the sumpay total.
            joRegInfo = new JObject(
                    new JProperty("regInfo",
                    new JObject(
                        new JProperty("psn_no", Global.pat.psn_no),
                        new JProperty("mdtrt_cert_type", Global.pat.mdtrtcertType),
                        new JProperty("mdtrt_cert_no", Global.pat.mdtrtcertNO),
                        new JProperty("med_type", Global.pat.medType),
                        new JProperty("medfee_sumamt", hifes_pay),
                        new JProperty("psn_setlway", ""),
                        new JProperty("mdtrt_id", Global.pat.mdtrtID),
                        new JProperty("chrg_bchno", medInsSetId),
                        new JProperty("acct_used_flag", Global.pat.personAccountUsedFlag),
                        new JProperty("insutype", Global.pat.insuType),
                        new JProperty("pub_hosp_rfom_flag", ""),
                        new JProperty("exp_content", "")
                    )
                )
             );
            // Created empty before the try so it is assigned on every path; since all four parses
            // run before the first Add, a parse failure leaves it empty.
            joSumFee = new JObject();

            errMsg = "";
            try
            {
                // decimal.Parse uses the current culture and throws on an empty or non-numeric
                // string, which the catch turns into result code 1 with the parser's message.
                decimal ybAmt = decimal.Parse(fundPaySumamt);
                decimal psnAcctAmt = decimal.Parse(acctPay);
                decimal hosp_part_amt_t = 0;
                decimal psnCashAmt = decimal.Parse(psnCashPay);
                decimal totalAmt = decimal.Parse(medfeeSumamt);

                // The summary is filled before the balance check, so on a -1 result the caller
                // still receives all four amounts.
                joSumFee.Add("ybAmt", ybAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hosp_part_amt_t);
                joSumFee.Add("psnCashAmt", psnCashAmt);


                // Exact decimal equality with no tolerance, and the hospital part is fixed at 0.
                // For example feeall 100.00 with fund 60.00, personcountpay 15.00 and cash 25.00
                // sums to 100.00 and returns 0; cash of 24.99 would give 99.99 and return -1.
                if (totalAmt != ybAmt + psnAcctAmt + psnCashAmt + hosp_part_amt_t)
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                // A separate code from the -1 of an imbalance, though the callers shown here only
                // test for nonzero.
                return 1;
            }
        }

        /// <summary>
        /// Called by preSettlementOP when Global.pat.iOtherProvLocal is not 0. Same steps, result
        /// codes and early-exception behaviour as sumInsuRtnSettlInfoOPNew, with a different field
        /// mapping.
        /// </summary>
        public int sumInsuRtnSettlInfoOPNewOther(JObject joRtn, out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            string tradeNo = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradeno");
            string medInsSetId = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.feeno");
            string trade_date = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradedate");
            // Same fixed-slice reformatting, failing in the same way on a value shorter than 14
            // characters.
            trade_date = trade_date.Trim().Substring(0, 4) + "-" + trade_date.Trim().Substring(4, 2) + "-" + trade_date.Trim().Substring(6, 2) + " " + trade_date.Trim().Substring(8, 2) + ":" + trade_date.Trim().Substring(10, 2) + ":" + trade_date.Trim().Substring(12, 2);

            Global.pat.tradeNo = tradeNo;

            string medfeeSumamt = JsonHelper.getDestValue(joRtn, "root.output.sumpay.feeall");
            string fundPaySumamt = JsonHelper.getDestValue(joRtn, "root.output.sumpay.fund");
            string psnCashPay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.cash");
            string acctPay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.personcountpay");
            // In this variant sumpay also carries selFeeAll and selfPayFirst; selfPayFirst is sent
            // as preselfpay_amt, while act_pay_dedc takes payinfo.mzpayfirst.
            string hifes_pay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.selFeeAll");
            string act_pay_dedc = JsonHelper.getDestValue(joRtn, "root.output.sumpay.selfPayFirst");

            Global.pat.acctPayAmt = acctPay;
            string CLAB_PRESELFPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.CLAB_PRESELFPAY_FEE");
            string OVERLMT_SELFPAY = JsonHelper.getDestValue(joRtn, "root.output.payinfo.OVERLMT_SELFPAY");
            string PSN_OWNPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PSN_OWNPAY_FEE");
            string PSN_SELFPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PSN_SELFPAY_FEE");
            string mzpayfirst = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzpayfirst");
            string mzfee = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfee");
            string mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeein");
            string mzfeeout = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeeout");
            string BasePay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.BasePay");
            string GwybzPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.GwybzPay");
            string bcpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bcpay");
            string mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigpay");
            string jcbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.jcbz");
            string MzbzPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.MzbzPay");
            string OtherPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.OtherPay");
            string Cash = JsonHelper.getDestValue(joRtn, "root.output.payinfo.Cash");
            string PersonCountBalance = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PersonCountBalance");
            string SelfPayFlag = JsonHelper.getDestValue(joRtn, "root.output.payinfo.SelfPayFlag");

            // An empty OtherPay becomes 0; any other value is parsed here, outside the try, so a
            // non-numeric one throws out of the method. For example "8.50" becomes 8.50 and goes
            // to oth_pay as a number.
            decimal hosp_part_amt = OtherPay == "" ? 0 : decimal.Parse(OtherPay);

            // Unlike the local record, cvlserv_pay, cvlserv_flag, maf_pay and overlmt_selfpay come
            // from GwybzPay, SelfPayFlag, MzbzPay and OVERLMT_SELFPAY, hifmi_pay and
            // acct_mulaid_pay are the number 0, and hifes_pay takes bcpay.
            joSetlInfo = new JObject(
                new JProperty("setl_id", tradeNo),
                new JProperty("setl_time", trade_date),
                new JProperty("cvlserv_pay", GwybzPay),
                new JProperty("hifdm_pay", jcbz),
                new JProperty("cvlserv_flag", SelfPayFlag),
                new JProperty("med_type", Global.pat.medType),
                new JProperty("exp_content", ""),
                new JProperty("brdy", Global.pat.brdy),
                new JProperty("naty", Global.pat.naty),
                new JProperty("psn_cash_pay", psnCashPay),
                new JProperty("certno", Global.pat.certNO),
                new JProperty("hifmi_pay", 0),
                new JProperty("psn_no", Global.pat.psn_no),
                new JProperty("act_pay_dedc", mzpayfirst),
                new JProperty("mdtrt_cert_type", Global.pat.mdtrtcertType),
                new JProperty("balc", Global.pat.balc),
                new JProperty("medins_setl_id", medInsSetId),
                new JProperty("psn_cert_type", Global.pat.certType),
                new JProperty("acct_mulaid_pay", 0),
                new JProperty("clr_way", ""),
                new JProperty("hifob_pay", mzbigpay),
                new JProperty("oth_pay", hosp_part_amt),
                new JProperty("medfee_sumamt", medfeeSumamt),
                new JProperty("hifes_pay", bcpay),
                new JProperty("gend", Global.pat.gend),
                new JProperty("mdtrt_id", Global.pat.mdtrtID),
                new JProperty("acct_pay", acctPay),
                new JProperty("fund_pay_sumamt", fundPaySumamt),
                new JProperty("fulamt_ownpay_amt", mzfeeout),
                new JProperty("hosp_part_amt", 0),
                new JProperty("inscp_scp_amt", mzfeein),
                new JProperty("insutype", Global.pat.insuType),
                new JProperty("maf_pay", MzbzPay),
                new JProperty("psn_name", Global.pat.name),
                new JProperty("psn_part_amt", getFee(joRtn, "root.output.sumpay.cash") + getFee(joRtn, "root.output.sumpay.personcountpay")),
                new JProperty("clr_optins", Global.Set.clearingOrgan),
                new JProperty("pool_prop_selfpay", ""),
                new JProperty("psn_type", Global.pat.psn_type),
                new JProperty("hifp_pay", fundPaySumamt),
                new JProperty("overlmt_selfpay", OVERLMT_SELFPAY),
                new JProperty("preselfpay_amt", act_pay_dedc),
                new JProperty("age", Global.pat.age),
                new JProperty("clr_type", "")
                );

            // Wrapped under regInfo as in the local method, with medfee_sumamt taken from
            // payinfo.mzfee.
            joRegInfo = new JObject(
                    new JProperty("regInfo",
                    new JObject(
                        new JProperty("psn_no", Global.pat.psn_no),
                        new JProperty("mdtrt_cert_type", Global.pat.mdtrtcertType),
                        new JProperty("mdtrt_cert_no", Global.pat.mdtrtcertNO),
                        new JProperty("med_type", Global.pat.medType),
                        new JProperty("medfee_sumamt", mzfee),
                        new JProperty("psn_setlway", ""),
                        new JProperty("mdtrt_id", Global.pat.mdtrtID),
                        new JProperty("chrg_bchno", medInsSetId),
                        new JProperty("acct_used_flag", Global.pat.personAccountUsedFlag),
                        new JProperty("insutype", Global.pat.insuType),
                        new JProperty("pub_hosp_rfom_flag", ""),
                        new JProperty("exp_content", "")
                    )
                )
            );

            joSumFee = new JObject();

            errMsg = "";
            try
            {
                // OtherPay does not enter this sum, so the check requires feeall to equal fund
                // plus personcountpay plus cash, with the hospital part fixed at 0.
                decimal ybAmt = decimal.Parse(fundPaySumamt);
                decimal psnAcctAmt = decimal.Parse(acctPay);
                decimal hosp_part_amt1 = 0;
                decimal psnCashAmt = decimal.Parse(psnCashPay);
                decimal totalAmt = decimal.Parse(medfeeSumamt);

                joSumFee.Add("ybAmt", ybAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hosp_part_amt1);
                joSumFee.Add("psnCashAmt", psnCashAmt);

                // Same exact-equality rule and result codes as the local method: -1 on an
                // imbalance, 1 on a parse failure.
                if (totalAmt != ybAmt + psnAcctAmt + psnCashAmt + hosp_part_amt1)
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
    }
}
