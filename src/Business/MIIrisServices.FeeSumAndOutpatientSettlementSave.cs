/*
 * Builds requests for the insurance platform service from the shared Global state (interface,
 * patient, settlement and user data) and reports each outcome as an int return plus an out string.
 * On success the method returns 0 and puts the service reply, serialized, into outParam; on
 * failure it returns -1 and puts an error message there. getSumFee asks for the fee summary of the
 * current visit. convertSettlementWithInsuCode forwards the output node of a settlement result for
 * code conversion, and saveSettlementOP records an outpatient settlement. saveSettlementOP needs
 * GetSettlementRtnValue to accept sRtn before it reads Global.Set, and it picks one of two field
 * mappings by iOtherProvLocal.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Requests the fee summary for the visit held in Global.pat, using service code 09010049
        /// through the class-level invoker. The reply is judged by parseIrisRtnValue: any nonzero
        /// result returns -1 with that method's message in outParam. Otherwise the whole reply JSON
        /// is returned as text. A dynamic JObject is used here, so each property assignment creates
        /// a key, and assigning the same name twice overwrites rather than throws.
        /// </summary>
        public int getSumFee(out string outParam)
        {
            outParam = "";
            try
            {
                string msgParam = "";
                dynamic jo = new JObject();
                jo.code = "09010049";
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.admID = Global.pat.adm_Dr;
                jo.mdtrt_id = Global.pat.mdtrtID;
                jo.updateUserID = Global.user.ID;
                JObject joRtn = invoker.invokeInsuService(jo.ToString(), "获取各项费用汇总");

                if (JsonHelper.parseIrisRtnValue(joRtn, out msgParam) != 0)
                {
                    outParam = msgParam;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while building or sending the request, ends
                // here as -1 with the method name as prefix.
                outParam = "getSumFee 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Forwards only the output node of a settlement result, wrapped with the current hospital
        /// and interface IDs, to service code 09010055 for code conversion. It uses a fresh local
        /// InvokeHelper instead of the class-level one. It also judges failure by the errorCode
        /// field directly: any non-empty errorCode returns -1 with errorMessage in outParam.
        /// </summary>
        public int convertSettlementWithInsuCode(JObject joSettlement,out string outParam)
        {
            outParam = "";
            try
            {
                // JObject.FromObject needs output to serialize to a JSON object; an array or a
                // plain value there makes it throw, and the catch reports -1.
                JObject joSettlementOutput = JObject.FromObject(joSettlement["output"]);
                JObject jo = new JObject();
                jo.Add("hospitalDr",Global.inf.hospitalDr);
                jo.Add("interfaceDr",Global.inf.interfaceDr);
                jo.Add("output", joSettlementOutput);
                InvokeHelper invoker = new InvokeHelper();
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010055", jo).ToString(), "结算信息编码转换");
                if (JsonHelper.getDestValue(joRtn, "errorCode") != "")
                {
                    outParam = JsonHelper.getDestValue(joRtn, "errorMessage");
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "convertSettlementWithInsuCode 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Saves an outpatient settlement record through service code 09010051.
        /// GetSettlementRtnValue must first accept sRtn for the given iOtherProvLocal, and its
        /// failure message is returned as is. The request body is then built from Global.Set and
        /// Global.pat. Settlement amounts differ by branch, while the bookkeeping keys added after
        /// the region are the same for both. Returns 0 with the reply text, or -1 with
        /// parseIrisRtnValue's message or an exception message behind a fixed label.
        /// </summary>
        public int saveSettlementOP(string sRtn, int iOtherProvLocal, out string outParam)
        {
            JObject jo = new JObject();
            try
            {
                string sOptional = "";
                if(GetSettlementRtnValue(sRtn, iOtherProvLocal, out sOptional) != 0)
                {
                    outParam = sOptional;
                    return -1;
                }
                // oth_pay is the string "0" in both branches, so the service receives it as a JSON
                // string, not a number.
                string oth_pay = "0";
                #region newadd
                // Only 0 takes the local branch; any other value takes the out-of-province branch.
                // Both branches add the same keys and differ only in cvlserv_pay, cvlserv_flag,
                // hifmi_pay, acct_mulaid_pay, hifes_pay, maf_pay, overlmt_selfpay and
                // preselfpay_amt. The local branch sends 0 or an empty string for cvlserv_pay,
                // cvlserv_flag, acct_mulaid_pay and preselfpay_amt. The other branch sends 0 for
                // hifmi_pay and acct_mulaid_pay.
                if (iOtherProvLocal == 0)//本省
                {
                    jo.Add("setl_id", Global.Set.tradeno);//0090质检新增
                    jo.Add("setl_time", Global.Set.tradedate);//0090质检新增
                    jo.Add("cvlserv_pay", 0);//Decimal(8，2) 公务员补助发生,优抚对象补助发生
                    jo.Add("hifdm_pay", Global.Set.jcbz);//Decimal(12，2) 基本医保统筹
                    jo.Add("cvlserv_flag", "");//字典：0 无，1 公务员，2 优抚对象
                    jo.Add("med_type", Global.pat.medType);// String(4) 字典： 医疗类别
                    jo.Add("exp_content", "");// Object  Object(JSON 串) 2.3.2.4 费用结算特殊业务节点
                    jo.Add("brdy", Global.pat.brdy);
                    jo.Add("naty", Global.pat.naty);
                    jo.Add("psn_cash_pay", Global.Set.cash);// Decimal(16，2) 现金支付
                    jo.Add("certno", Global.pat.certNO);// 公民身份号码
                    jo.Add("hifmi_pay", Global.Set.big_ill_pay);//基本医疗统筹基金支出，大病保险支付
                    jo.Add("psn_no", Global.pat.psn_no);
                    jo.Add("act_pay_dedc", Global.Set.mzpayfirst);// 医疗机构减免标。公务员、义务献血等按医疗机构减免标准
                    jo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);// 就医凭证类型*
                    jo.Add("balc", Global.pat.balc);// 个人账户余额
                    jo.Add("medins_setl_id", Global.Set.feeno);
                    jo.Add("psn_cert_type", Global.pat.certType);// 证件类型
                    jo.Add("acct_mulaid_pay", "");// 账户使用 Object  Object(JSON 串) 2.3.2.6 费用结算账户使用下级节点
                    // clr_way carries iOtherProvLocal itself, so in this branch it is always 0.
                    jo.Add("clr_way", iOtherProvLocal);// 结算方式
                    jo.Add("hifob_pay", Global.Set.mzbigpay);// 基本医疗大额理赔支出
                    jo.Add("oth_pay", oth_pay);// 其他支出
                    jo.Add("medfee_sumamt", Global.Set.feeall);// 医疗费总额
                    jo.Add("hifes_pay", Global.Set.offi_true);// 公务员医疗补助支出
                    jo.Add("gend", Global.pat.gend);
                    jo.Add("mdtrt_id", Global.pat.mdtrtID);
                    jo.Add("acct_pay", Global.Set.personcountpay);// 个人账户支出卡里余额减去
                    // Global.Set.fund is sent both here and as hifp_pay below, so the two keys
                    // always carry the same value.
                    jo.Add("fund_pay_sumamt", Global.Set.fund);// 基金支付总额
                    jo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);//全自费金额
                    jo.Add("hosp_part_amt", 0);//医院负担   列表N.15医院负担金额
                    jo.Add("inscp_scp_amt", Global.Set.mzfeein);//列表N.14统筹支付金额
                    jo.Add("insutype", Global.pat.insuType);// 险种类型
                    jo.Add("maf_pay", Global.Set.civil_pay);// N 符合伤残军人支出
                    jo.Add("psn_name", Global.pat.name);
                    // decimal.Parse turns the two string amounts into numbers, so psn_part_amt is
                    // a JSON number: cash "120.50" plus personcountpay "30.00" gives 150.50. A
                    // null, empty or non-numeric string throws, which lands in the catch and
                    // returns -1.
                    jo.Add("psn_part_amt", decimal.Parse(Global.Set.cash) + decimal.Parse(Global.Set.personcountpay));// Decimal(16，2)  (014)个人负担总金额；现金支付 + 个人账户支出
                    jo.Add("clr_optins", Global.Set.clearingOrgan);// 结算经办机构
                    jo.Add("pool_prop_selfpay", "");// 进入统筹自付比例Decimal(5，4) N.7
                    jo.Add("psn_type", Global.pat.psn_type);//人员类别
                    jo.Add("hifp_pay", Global.Set.fund);// 职工基本医疗保险统筹基金支出
                    jo.Add("overlmt_selfpay", Global.Set.mzoutofbig);//医保政策范围内的自付费用总额。（军人就诊卡自付超统筹费用）列表N.11
                    jo.Add("preselfpay_amt", "");// 先期自付 S 公务员\民政优抚先期自付（超譬如参保人员先支付3000元挂号费）
                    jo.Add("age", Global.pat.age);
                    jo.Add("clr_type", "");// 清算类别 String(4) 字典： 清算类别
                }
                else//外省
                {
                    jo.Add("setl_id", Global.Set.tradeno);//0090质检新增
                    jo.Add("setl_time", Global.Set.tradedate); //0090质检新增
                    jo.Add("cvlserv_pay", Global.Set.GwybzPay);//Decimal(8，2) 公务员补助发生,优抚对象补助发生
                    jo.Add("hifdm_pay", Global.Set.jcbz);//Decimal(12，2) 基本医保统筹
                    jo.Add("cvlserv_flag", Global.Set.SelfPayFlag);//字典：0 无，1 公务员，2 优抚对象
                    jo.Add("med_type", Global.pat.medType);// String(4) 字典： 医疗类别
                    jo.Add("exp_content", "");// Object  Object(JSON 串) 2.3.2.4 费用结算特殊业务节点
                    jo.Add("brdy", Global.pat.brdy);
                    jo.Add("naty", Global.pat.naty);
                    jo.Add("psn_cash_pay", Global.Set.cash);// Decimal(16，2) 现金支付
                    jo.Add("certno", Global.pat.certNO);// 公民身份号码
                    jo.Add("hifmi_pay", 0);//基本医疗统筹基金支出，大病保险支付
                    jo.Add("psn_no", Global.pat.psn_no);
                    jo.Add("act_pay_dedc", Global.Set.mzpayfirst);// 医疗机构减免标。公务员、义务献血等按医疗机构减免标准
                    jo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);// 就医凭证类型*
                    jo.Add("balc", Global.pat.balc);// 个人账户余额
                    jo.Add("medins_setl_id", Global.Set.feeno);
                    jo.Add("psn_cert_type", Global.pat.certType);// 证件类型
                    jo.Add("acct_mulaid_pay", 0);// 账户使用 Object  Object(JSON 串) 2.3.2.6 费用结算账户使用下级节点
                    // Here clr_way is whatever nonzero value the caller passed, sent unchanged.
                    jo.Add("clr_way", iOtherProvLocal);// 结算方式
                    jo.Add("hifob_pay", Global.Set.mzbigpay);// 基本医疗大额理赔支出
                    jo.Add("oth_pay", oth_pay);// 其他支出
                    jo.Add("medfee_sumamt", Global.Set.feeall);// 医疗费总额
                    jo.Add("hifes_pay", Global.Set.bcpay);// 公务员医疗补助支出
                    jo.Add("gend", Global.pat.gend);
                    jo.Add("mdtrt_id", Global.pat.mdtrtID);
                    jo.Add("acct_pay", Global.Set.personcountpay);// 个人账户支出
                    jo.Add("fund_pay_sumamt", Global.Set.fund);// 基金支付总额
                    jo.Add("fulamt_ownpay_amt", Global.Set.mzfeeout);//全自费金额
                    jo.Add("hosp_part_amt", 0);//医院负担   列表N.15医院负担金额
                    jo.Add("inscp_scp_amt", Global.Set.mzfeein);//列表N.14统筹支付金额
                    jo.Add("insutype", Global.pat.insuType);// 险种类型
                    jo.Add("maf_pay", Global.Set.MzbzPay);// N 符合伤残军人支出
                    jo.Add("psn_name", Global.pat.name);
                    // Same sum as the local branch, for example "0" plus "45.00" giving 45.00; it
                    // fails the same way on a non-numeric amount.
                    jo.Add("psn_part_amt", decimal.Parse(Global.Set.cash) + decimal.Parse(Global.Set.personcountpay));// Decimal(16，2)  (014)个人负担总金额；现金支付 + 个人账户支出
                    jo.Add("clr_optins", Global.Set.clearingOrgan);// 结算经办机构
                    jo.Add("pool_prop_selfpay", "");// 进入统筹自付比例Decimal(5，4) N.7
                    jo.Add("psn_type", Global.pat.psn_type);//人员类别
                    jo.Add("hifp_pay", Global.Set.fund);// 职工基本医疗保险统筹基金支出
                    jo.Add("overlmt_selfpay", Global.Set.OVERLMT_SELFPAY);//医保政策范围内的自付费用总额。（军人就诊卡自付超统筹费用）列表N.11
                    jo.Add("preselfpay_amt", Global.Set.selfPayFirst);// 先期自付 S 公务员\民政优抚先期自付（超譬如参保人员先支付3000元挂号费）
                    jo.Add("age", Global.pat.age);
                    jo.Add("clr_type", "");// 清算类别 String(4) 字典： 清算类别
                }
                #endregion
                // These keys follow the branch keys and must not repeat any of them, because
                // JObject.Add throws ArgumentException for an existing property name and that
                // would surface as a -1 result. Keys are case-sensitive, so ExpContent and
                // exp_content are two separate properties.
                jo.Add("HospitalDr", Global.inf.hospitalDr);// 医院界面默认指标
                jo.Add("admID", Global.pat.adm_Dr);
                jo.Add("ValidFlag", 1); // 新增
                jo.Add("BillType", 1); // 新增
                jo.Add("updateUserID", Global.user.ID);
                // OccurTime is the local machine clock when the record is built, in 24-hour form;
                // it is independent of setl_time taken from Global.Set.
                jo.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("billID", Global.pat.billID);
                jo.Add("recordID", Global.pat.recordID);
                // msgid repeats Global.Set.feeno, the same value already sent as medins_setl_id in
                // both branches.
                jo.Add("msgid", Global.Set.feeno); // 结算id
                jo.Add("interfaceDr", Global.inf.interfaceDr); //界面
                jo.Add("admType", Global.pat.admType); // 对应病人来源表 ADM_Type E门诊
                jo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs); // 参保地医保区划
                jo.Add("HospitalizationsDays", Global.Set.hospitalizationsDays);
                jo.Add("HospitalizationsTimes", Global.Set.hospitalizationsTimes);
                jo.Add("HISAdmTime", Global.Set.hisAdmTime);
                jo.Add("HISDischargeTime", Global.Set.hisDischargeTime);
                jo.Add("ExpContent", Global.pat.medType);
                // The finished body is wrapped by setIrisInpar with code 09010051.
                // parseIrisRtnValue then decides success, and sOptional is reused to carry its
                // message.
                JObject jo2 = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010051", jo).ToString(),"插入结算信息");
                if (JsonHelper.parseIrisRtnValue(jo2, out sOptional) != 0)
                {
                    outParam = sOptional;
                    return -1;
                }
                outParam = jo2.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }
    }
}
