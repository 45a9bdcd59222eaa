/*
 * Builds the settlement, registration and fee-split JSON objects for an insurance settlement and
 * checks that the split adds up to the total. sumInsuRtnSettlInfoOP reads the outpatient values
 * that GetSettlementRtnValue stored in Global.Set, and sumInsuRtnSettlInfoNew_ZY reads inpatient
 * amounts from Global.pat. sumInsuRtnSettlInfo derives the split again from an existing settlement
 * object. All three return 0 when the fund, personal account, hospital and cash parts equal the
 * total, -1 when they differ, and 1 when an exception occurs while reading amounts, with errMsg
 * explaining the nonzero cases.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /*
		 * 拼接医保出院信息
		 * @param iOtherProvLocal
		 * @param joSetlInfo
		 * @param joRegInfo
		 * @param joSumFee
		 * @param errMsg
		 * @return 0成功 非0失败
		 */
        public int sumInsuRtnSettlInfoOP(int iOtherProvLocal, out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            // This constant is the only source of oth_pay in both branches, so outpatient
            // settlements always report 0 there.
            string fee_other = "0";//其他支出  
            JObject jo_out_setlinfo = new JObject();//出院信息数据集
            // This flag must match the one given to GetSettlementRtnValue, because this branch
            // reads big_ill_pay, offi_true, civil_pay and mzoutofbig, which only that method's 0
            // branch fills.
            if (iOtherProvLocal == 0) //省内
            {

                // JObject.Add throws on a repeated key, so each name may appear only once per
                // object. This code runs outside any try, so such an exception reaches the caller.
                jo_out_setlinfo.Add("setl_id", Global.Set.tradeno);
                jo_out_setlinfo.Add("setl_time", Global.Set.tradedate);
                jo_out_setlinfo.Add("cvlserv_pay", 0);
                jo_out_setlinfo.Add("hifdm_pay", Global.Set.jcbz);
                jo_out_setlinfo.Add("cvlserv_flag", "");
                jo_out_setlinfo.Add("med_type", Global.pat.medType);
                jo_out_setlinfo.Add("exp_content", "");
                jo_out_setlinfo.Add("brdy", Global.pat.brdy);
                jo_out_setlinfo.Add("naty", Global.pat.naty);
                jo_out_setlinfo.Add("psn_cash_pay", Global.Set.cash);
                jo_out_setlinfo.Add("certno", Global.pat.certNO);
                jo_out_setlinfo.Add("hifmi_pay", Global.Set.big_ill_pay);
                jo_out_setlinfo.Add("psn_no", Global.pat.psn_no);
                jo_out_setlinfo.Add("act_pay_dedc", Global.Set.mzpayfirst);
                jo_out_setlinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                jo_out_setlinfo.Add("balc", Global.pat.balc);
                jo_out_setlinfo.Add("medins_setl_id", Global.Set.feeno);
                jo_out_setlinfo.Add("psn_cert_type", Global.pat.certType);
                jo_out_setlinfo.Add("acct_mulaid_pay", "");
                // clr_way stores the integer flag itself, so it is 0 here and the caller's nonzero
                // value in the other branch.
                jo_out_setlinfo.Add("clr_way", iOtherProvLocal);
                jo_out_setlinfo.Add("hifob_pay", Global.Set.mzbigpay);
                jo_out_setlinfo.Add("oth_pay", fee_other);
                jo_out_setlinfo.Add("medfee_sumamt", Global.Set.feeall);
                jo_out_setlinfo.Add("hifes_pay", Global.Set.offi_true);
                jo_out_setlinfo.Add("gend", Global.pat.gend);
                jo_out_setlinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                jo_out_setlinfo.Add("acct_pay", Global.Set.personcountpay);
                jo_out_setlinfo.Add("fund_pay_sumamt", Global.Set.fund);
                jo_out_setlinfo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);
                jo_out_setlinfo.Add("hosp_part_amt", 0);
                jo_out_setlinfo.Add("inscp_scp_amt", Global.Set.mzfeein);
                jo_out_setlinfo.Add("insutype", Global.pat.insuType);
                jo_out_setlinfo.Add("maf_pay", Global.Set.civil_pay);
                jo_out_setlinfo.Add("psn_name", Global.pat.name);
                // Must come after psn_cash_pay and acct_pay are added, because getFee reads them
                // back from this same object. It sums cash and personal account, so 15 and 25 give
                // 40.
                jo_out_setlinfo.Add("psn_part_amt", getFee(jo_out_setlinfo, "psn_cash_pay") + getFee(jo_out_setlinfo, "acct_pay"));
                jo_out_setlinfo.Add("clr_optins", Global.Set.clearingOrgan);
                jo_out_setlinfo.Add("pool_prop_selfpay", "");
                jo_out_setlinfo.Add("psn_type", Global.pat.psn_type);
                jo_out_setlinfo.Add("hifp_pay", Global.Set.fund);
                jo_out_setlinfo.Add("overlmt_selfpay", Global.Set.mzoutofbig);
                jo_out_setlinfo.Add("preselfpay_amt", "");
                jo_out_setlinfo.Add("age", Global.pat.age);
                jo_out_setlinfo.Add("clr_type", "");

            }
            else
            { //省外
                // In this layout, cvlserv_pay, cvlserv_flag, maf_pay, overlmt_selfpay and
                // preselfpay_amt come from fields that only the nonzero branch of
                // GetSettlementRtnValue fills, and hifmi_pay is fixed at 0.
                jo_out_setlinfo.Add("setl_id", Global.Set.tradeno);
                jo_out_setlinfo.Add("setl_time", Global.Set.tradedate);
                jo_out_setlinfo.Add("cvlserv_pay", Global.Set.GwybzPay);
                jo_out_setlinfo.Add("hifdm_pay", Global.Set.jcbz);
                jo_out_setlinfo.Add("cvlserv_flag", Global.Set.SelfPayFlag);
                jo_out_setlinfo.Add("med_type", Global.pat.medType);
                jo_out_setlinfo.Add("exp_content", "");
                jo_out_setlinfo.Add("brdy", Global.pat.brdy);
                jo_out_setlinfo.Add("naty", Global.pat.naty);
                jo_out_setlinfo.Add("psn_cash_pay", Global.Set.cash);
                jo_out_setlinfo.Add("certno", Global.pat.certNO);
                jo_out_setlinfo.Add("hifmi_pay", 0);
                jo_out_setlinfo.Add("psn_no", Global.pat.psn_no);
                jo_out_setlinfo.Add("act_pay_dedc", Global.Set.mzpayfirst);
                jo_out_setlinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                jo_out_setlinfo.Add("balc", Global.pat.balc);
                jo_out_setlinfo.Add("medins_setl_id", Global.Set.feeno);
                jo_out_setlinfo.Add("psn_cert_type", Global.pat.certType);
                jo_out_setlinfo.Add("acct_mulaid_pay", 0);
                jo_out_setlinfo.Add("clr_way", iOtherProvLocal);
                jo_out_setlinfo.Add("hifob_pay", Global.Set.mzbigpay);
                jo_out_setlinfo.Add("oth_pay", fee_other);
                jo_out_setlinfo.Add("medfee_sumamt", Global.Set.feeall);
                jo_out_setlinfo.Add("hifes_pay", Global.Set.bcpay);
                jo_out_setlinfo.Add("gend", Global.pat.gend);
                jo_out_setlinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                jo_out_setlinfo.Add("acct_pay", Global.Set.personcountpay);
                jo_out_setlinfo.Add("fund_pay_sumamt", Global.Set.fund);
                jo_out_setlinfo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);
                jo_out_setlinfo.Add("hosp_part_amt", 0);
                jo_out_setlinfo.Add("inscp_scp_amt", Global.Set.mzfeein);
                jo_out_setlinfo.Add("insutype", Global.pat.insuType);
                jo_out_setlinfo.Add("maf_pay", Global.Set.MzbzPay);
                jo_out_setlinfo.Add("psn_name", Global.pat.name);
                // Same ordering rule as the in-province branch: both summed keys are already
                // present.
                jo_out_setlinfo.Add("psn_part_amt", getFee(jo_out_setlinfo, "psn_cash_pay") + getFee(jo_out_setlinfo, "acct_pay"));
                jo_out_setlinfo.Add("clr_optins", Global.Set.clearingOrgan);
                jo_out_setlinfo.Add("pool_prop_selfpay", "");
                jo_out_setlinfo.Add("psn_type", Global.pat.psn_type);
                jo_out_setlinfo.Add("hifp_pay", Global.Set.fund);
                jo_out_setlinfo.Add("overlmt_selfpay", Global.Set.OVERLMT_SELFPAY);
                jo_out_setlinfo.Add("preselfpay_amt", Global.Set.selfPayFirst);
                jo_out_setlinfo.Add("age", Global.pat.age);
                jo_out_setlinfo.Add("clr_type", "");
            }


            // The registration object is the same for both branches; its medfee_sumamt takes
            // mzfee, not the feeall total used in the settlement object.
            JObject jo_out_reginfo = new JObject();//挂号信息数据集
            jo_out_reginfo.Add("psn_no", Global.pat.psn_no);
            jo_out_reginfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            jo_out_reginfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
            jo_out_reginfo.Add("med_type", Global.pat.medType);
            jo_out_reginfo.Add("medfee_sumamt", Global.Set.mzfee);
            jo_out_reginfo.Add("psn_setlway", "");
            jo_out_reginfo.Add("mdtrt_id", Global.pat.mdtrtID);
            jo_out_reginfo.Add("chrg_bchno", Global.Set.feeno);
            jo_out_reginfo.Add("acct_used_flag", Global.pat.personAccountUsedFlag);
            jo_out_reginfo.Add("insutype", Global.pat.insuType);
            jo_out_reginfo.Add("pub_hosp_rfom_flag", "");
            jo_out_reginfo.Add("exp_content", "");
            jo_out_reginfo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
            jo_out_reginfo.Add("mdtrtarea_admvs", Global.pat.mdtrtarea_admvs);


            // The out parameters are assigned before the try, so callers get both objects even
            // when the check fails or parsing throws.
            joSetlInfo = jo_out_setlinfo;
            joRegInfo = jo_out_reginfo;
            joSumFee = new JObject();
            errMsg = "";
            try
            {
                // decimal.Parse throws on empty or non-numeric text, or on text that is not valid
                // for the current culture. Every parse runs before the first Add, so a failure
                // here leaves joSumFee empty.
                decimal fee_fund = decimal.Parse(Global.Set.fund);
                decimal fee_personacct = decimal.Parse(Global.Set.personcountpay);
                decimal fee_self = decimal.Parse(Global.Set.cash);
                // hospAmt is always 0 in this method, so the check reduces to fund plus account
                // plus cash.
                decimal fee_civil = 0;
                decimal fee_all = decimal.Parse(Global.Set.feeall);

                joSumFee.Add("ybAmt", fee_fund);
                joSumFee.Add("psnAcctAmt", fee_personacct);
                joSumFee.Add("hospAmt", fee_civil);
                joSumFee.Add("psnCashAmt", fee_self);

                // Decimal comparison is exact and ignores trailing zeros: feeall 100.00 with fund
                // 60, personcountpay 25 and cash 15 returns 0, while a total of 100.01 returns -1.
                if (fee_all != (fee_fund + fee_personacct + fee_self + fee_civil))
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                // The parse failure code is 1, distinct from the -1 used for an unbalanced split.
                return 1;
            }

        }


        /*
     * 拼接医保出院信息-----------------住院专用
     * @param joSetlInfo
     * @param joRegInfo
     * @param joSumFee
     * @param errMsg
     * @return 0成功 非0失败
     */
        public int sumInsuRtnSettlInfoNew_ZY(out JObject joSetlInfo, out JObject joRegInfo, out JObject joSumFee, out string errMsg)
        {
            // This variant takes no province flag and reads Global.pat, so amounts such as
            // acctPayAmt must be set beforehand; the out-of-province branch of
            // GetSettlementRtnValue is one writer of that field.
            JObject jo_out_setlinfo = new JObject();//出院信息数据集
            jo_out_setlinfo.Add("setl_id", Global.Set.settlID);
            jo_out_setlinfo.Add("setl_time", Global.Set.hisDischargeTime);
            jo_out_setlinfo.Add("cvlserv_pay", 0);//公务员补助（专属）
            jo_out_setlinfo.Add("hifdm_pay", 0);//基层保障补助（专属）
            jo_out_setlinfo.Add("cvlserv_flag", "");
            jo_out_setlinfo.Add("med_type", Global.pat.medType);
            jo_out_setlinfo.Add("exp_content", "");
            jo_out_setlinfo.Add("brdy", Global.pat.brdy);
            jo_out_setlinfo.Add("naty", Global.pat.naty);
            jo_out_setlinfo.Add("psn_cash_pay", Global.pat.cashpayAmt);
            jo_out_setlinfo.Add("certno", Global.pat.certNO);
            jo_out_setlinfo.Add("hifmi_pay", 0); //大病补助(专属)
            jo_out_setlinfo.Add("psn_no", Global.pat.psn_no);
            jo_out_setlinfo.Add("act_pay_dedc", 0);//起付标准统筹基金支付部分:自主定义
            jo_out_setlinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            jo_out_setlinfo.Add("balc", Global.pat.balc);
            // The bill ID serves as medins_setl_id here and as chrg_bchno in the registration
            // object.
            jo_out_setlinfo.Add("medins_setl_id", Global.pat.billID);
            jo_out_setlinfo.Add("psn_cert_type", Global.pat.certType);
            jo_out_setlinfo.Add("acct_mulaid_pay", "");
            jo_out_setlinfo.Add("clr_way", "");
            jo_out_setlinfo.Add("hifob_pay", 0);//大病补助(专属)
            jo_out_setlinfo.Add("oth_pay", 0);//其他支付(2020.9.30增)
            jo_out_setlinfo.Add("medfee_sumamt", Global.pat.hisSumAmt);
            jo_out_setlinfo.Add("hifes_pay", 0);//公务员补助(专属)
            jo_out_setlinfo.Add("gend", Global.pat.gend);
            jo_out_setlinfo.Add("mdtrt_id", Global.pat.mdtrtID);
            jo_out_setlinfo.Add("acct_pay", Global.pat.acctPayAmt);//个人账户支付金额
            // fund_pay_sumamt and hifp_pay both carry insuAmt while the other fund columns are 0,
            // so the whole fund payment is booked as hifp_pay.
            jo_out_setlinfo.Add("fund_pay_sumamt", Global.pat.insuAmt);
            jo_out_setlinfo.Add("fulamt_ownpay_amt", 0);//全自费金额
            jo_out_setlinfo.Add("hosp_part_amt", 0);//医院承担部分
            jo_out_setlinfo.Add("inscp_scp_amt", 0);//社保范围内的金额
            jo_out_setlinfo.Add("insutype", Global.pat.insuType);
            jo_out_setlinfo.Add("maf_pay", 0);//民政救助
            jo_out_setlinfo.Add("psn_name", Global.pat.name);
            // As in the outpatient builder, this reads the two keys added above and gives cash
            // plus account.
            jo_out_setlinfo.Add("psn_part_amt", getFee(jo_out_setlinfo, "psn_cash_pay") + getFee(jo_out_setlinfo, "acct_pay"));
            jo_out_setlinfo.Add("clr_optins", "");
            jo_out_setlinfo.Add("pool_prop_selfpay", "");
            jo_out_setlinfo.Add("psn_type", Global.pat.psn_type);
            jo_out_setlinfo.Add("hifp_pay", Global.pat.insuAmt);//基金支付金额
            jo_out_setlinfo.Add("overlmt_selfpay", 0);//超限价完全自费(2020.9.30增)
            jo_out_setlinfo.Add("preselfpay_amt", "");
            jo_out_setlinfo.Add("age", Global.pat.age);
            jo_out_setlinfo.Add("clr_type", "");

            // Unlike the outpatient registration object, this one has no insuplc_admdvs or
            // mdtrtarea_admvs keys, and its medfee_sumamt equals the settlement total hisSumAmt.
            JObject jo_out_reginfo = new JObject();//挂号信息数据集
            jo_out_reginfo.Add("psn_no", Global.pat.psn_no);
            jo_out_reginfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            jo_out_reginfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
            jo_out_reginfo.Add("med_type", Global.pat.medType);
            jo_out_reginfo.Add("medfee_sumamt", Global.pat.hisSumAmt);
            jo_out_reginfo.Add("psn_setlway", "");
            jo_out_reginfo.Add("mdtrt_id", Global.pat.mdtrtID);
            jo_out_reginfo.Add("chrg_bchno", Global.pat.billID);
            jo_out_reginfo.Add("acct_used_flag", Global.pat.personAccountUsedFlag);
            jo_out_reginfo.Add("insutype", Global.pat.insuType);
            jo_out_reginfo.Add("pub_hosp_rfom_flag", "");//公立医院改革标志        
            jo_out_reginfo.Add("exp_content", "");

            joSetlInfo = jo_out_setlinfo;
            joRegInfo = jo_out_reginfo;

            joSumFee = new JObject();
            errMsg = "";

            try
            {
                // All four amounts are parsed before anything is added, so a bad value leaves
                // joSumFee empty and returns 1. For example, insuAmt 700, acctPayAmt 100,
                // cashpayAmt 200 and hisSumAmt 1000 balance and return 0.
                decimal fee_fund = decimal.Parse(Global.pat.insuAmt);
                decimal fee_personacct = decimal.Parse(Global.pat.acctPayAmt);
                decimal fee_civil = 0;
                decimal fee_self = decimal.Parse(Global.pat.cashpayAmt);
                decimal fee_all = decimal.Parse(Global.pat.hisSumAmt);//各类费用合计
                joSumFee.Add("ybAmt", fee_fund);
                joSumFee.Add("psnAcctAmt", fee_personacct);
                joSumFee.Add("hospAmt", fee_civil);
                joSumFee.Add("psnCashAmt", fee_self);
                if (fee_all != (fee_fund + fee_personacct + fee_self + fee_civil))
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }

        }


        /*
	 * 拼接医保出院信息
	 * @param jo
	 * @param joSumFee
	 * @param errMsg
	 * @return 0成功 非0失败
	 */
        public int sumInsuRtnSettlInfo(JObject jo, out JObject joSumFee, out string errMsg)
        {
            // Works out the split from the keys of jo, so it can check again an object built by
            // either builder above.
            joSumFee = new JObject();
            errMsg = "";

            try
            {
                // The fund share sums seven payment columns. For example, hifp_pay 50, hifes_pay
                // 10 and the rest 0 give ybAmt 60, and with acct_pay 20, hosp_part_amt 0,
                // psn_cash_pay 20 and medfee_sumamt 100 the method returns 0.
                decimal fee_fund = getFee(jo, "hifp_pay") + getFee(jo, "hifes_pay") + getFee(jo, "hifmi_pay")
                      + getFee(jo, "hifob_pay") + getFee(jo, "cvlserv_pay") + getFee(jo, "maf_pay") + getFee(jo, "oth_pay");
                decimal fee_personacct = getFee(jo, "acct_pay");
                // Unlike the two builders, hospAmt here comes from the object's hosp_part_amt key
                // and is not fixed at 0.
                decimal fee_civil = getFee(jo, "hosp_part_amt");
                decimal fee_self = getFee(jo, "psn_cash_pay");
                decimal fee_all = getFee(jo, "medfee_sumamt");
                joSumFee.Add("ybAmt", fee_fund);
                joSumFee.Add("psnAcctAmt", fee_personacct);
                joSumFee.Add("hospAmt", fee_civil);
                joSumFee.Add("psnCashAmt", fee_self);
                if (fee_all != (fee_fund + fee_personacct + fee_self + fee_civil))
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                // All amounts are read before the first Add, so after an exception joSumFee stays
                // empty and the method returns 1 with the exception message.
                errMsg = ex.Message;
                return 1;
            }

        }
    }
}
