/*
 * Turns settlement results into shared state and into platform records for the current visit.
 * GetSettlementRtnValue converts an XML settlement reply with AnXML.ConvertXMLToObject and copies
 * its amounts into Global.Set. In its non-zero branch it also copies one into
 * Global.pat.acctPayAmt, which saveSettlementNewIP later sends. saveSettlementNewIP and
 * saveSettlement both send interface code 09010051: the first builds the settlement from Global
 * values, the second from the output.setlinfo of a settlement reply. saveSettlementDetail sends
 * that reply's output.setldetail under 09010056, cancleSettlement sends 09010052 and
 * queryRegisterInfo 09010050, each wrapped by JsonHelper.setIrisInpar and returning 0 with the
 * reply text or -1 with the parsed error or exception message.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取结算返回值
        /// </summary>
        public int GetSettlementRtnValue(string sRtn, int iOtherProvLocal, out string outParam)
        {
            // An exception from AnXML.ConvertXMLToObject, getDestValue or Substring ends inside
            // this try and becomes -1 with its message; outParam is assigned on both paths.
            try
            {
                outParam = "";
                // Every path below starts with root.output, so the converted object must hold the
                // reply under those names.
                JObject joRtn = AnXML.ConvertXMLToObject(sRtn);
                //获取结算返回值
                if (iOtherProvLocal == 0)//省际
                {
                    // Only iOtherProvLocal equal to 0 takes this branch; any other value, negative
                    // ones included, takes the else branch.
                    Global.Set.tradeno = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradeno");
                    Global.Set.feeno = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.feeno");
                    string sTradedate = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradedate");
                    // The trimmed tradedate must have at least 14 characters. It is cut into
                    // groups of 4, 2, 2, 2, 2 and 2 and joined with dashes, a space and colons, so
                    // 12345678901234 becomes 1234-56-78 90:12:34. Shorter text makes Substring
                    // throw, and the catch returns -1 after tradeno and feeno were already
                    // written.
                    Global.Set.tradedate = sTradedate.Trim().Substring(0, 4) + "-" + sTradedate.Trim().Substring(4, 2) + "-" + sTradedate.Trim().Substring(6, 2) + " " + sTradedate.Trim().Substring(8, 2) + ":" + sTradedate.Trim().Substring(10, 2) + ":" + sTradedate.Trim().Substring(12, 2);
                    // From here the two branches read different payinfo fields. This method does
                    // not reset fields that only the other branch sets, so those keep whatever
                    // they held before the call.
                    Global.Set.feeall = JsonHelper.getDestValue(joRtn, "root.output.sumpay.feeall");
                    Global.Set.fund = JsonHelper.getDestValue(joRtn, "root.output.sumpay.fund");
                    Global.Set.cash = JsonHelper.getDestValue(joRtn, "root.output.sumpay.cash");
                    Global.Set.personcountpay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.personcountpay");
                    Global.Set.mzfee = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfee");
                    Global.Set.mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeein");
                    Global.Set.mzfeeout = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeeout");
                    Global.Set.mzpayfirst = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzpayfirst");
                    Global.Set.mzselfpay2 = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzselfpay2");
                    Global.Set.mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigpay");
                    Global.Set.mzbigselfpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigselfpay");
                    Global.Set.mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzoutofbig");
                    Global.Set.bcpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bcpay");
                    Global.Set.jcbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.jcbz");
                    Global.Set.big_ill_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.big_ill_pay");
                    Global.Set.civil_pay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.civil_pay");
                    Global.Set.ExServicePay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.ExServicePay");
                    Global.Set.txbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.txbz");
                    Global.Set.offi_true = JsonHelper.getDestValue(joRtn, "root.output.payinfo.offi_true");
                    Global.Set.year_mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzfeein");
                    Global.Set.year_mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzbigpay");
                    Global.Set.year_mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.year_mzoutofbig");
                    Global.Set.first_year_mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzfeein");
                    Global.Set.first_year_mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzbigpay");
                    Global.Set.first_year_mzoutofbig = JsonHelper.getDestValue(joRtn, "root.output.payinfo.first_year_mzoutofbig");
                    Global.Set.selfpay1 = JsonHelper.getDestValue(joRtn, "root.output.payinfo.selfpay1");
                    Global.Set.bigillcomm = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bigillcomm");
                }
                else//本省
                {
                    // The same 14-character tradedate rule as in the branch above applies here.
                    Global.Set.tradeno = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradeno");
                    Global.Set.feeno = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.feeno");
                    string sTradedate = JsonHelper.getDestValue(joRtn, "root.output.tradeinfo.tradedate");
                    Global.Set.tradedate = sTradedate.Trim().Substring(0, 4) + "-" + sTradedate.Trim().Substring(4, 2) + "-" + sTradedate.Trim().Substring(6, 2) + " " + sTradedate.Trim().Substring(8, 2) + ":" + sTradedate.Trim().Substring(10, 2) + ":" + sTradedate.Trim().Substring(12, 2);
                    Global.Set.feeall = JsonHelper.getDestValue(joRtn, "root.output.sumpay.feeall");
                    Global.Set.fund = JsonHelper.getDestValue(joRtn, "root.output.sumpay.fund");
                    Global.Set.cash = JsonHelper.getDestValue(joRtn, "root.output.sumpay.cash");
                    Global.Set.personcountpay = JsonHelper.getDestValue(joRtn, "root.output.sumpay.personcountpay");

                    // selFeeAll and selfPayFirst are read from sumpay only in this branch.
                    Global.Set.selFeeAll = JsonHelper.getDestValue(joRtn, "root.output.sumpay.selFeeAll");
                    Global.Set.selfPayFirst = JsonHelper.getDestValue(joRtn, "root.output.sumpay.selfPayFirst");
                    // Only this branch copies the personal-account amount into
                    // Global.pat.acctPayAmt. saveSettlementNewIP sends that value as acct_pay and
                    // adds it into psn_part_amt, so after the 0 branch those keep whatever
                    // Global.pat.acctPayAmt already held.
                    Global.pat.acctPayAmt = Global.Set.personcountpay;
                    Global.Set.CLAB_PRESELFPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.CLAB_PRESELFPAY_FEE");
                    Global.Set.OVERLMT_SELFPAY = JsonHelper.getDestValue(joRtn, "root.output.payinfo.OVERLMT_SELFPAY");
                    Global.Set.PSN_OWNPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PSN_OWNPAY_FEE");
                    Global.Set.PSN_SELFPAY_FEE = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PSN_SELFPAY_FEE");
                    Global.Set.mzpayfirst = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzpayfirst");
                    Global.Set.mzfee = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfee");
                    Global.Set.mzfeein = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeein");
                    Global.Set.mzfeeout = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzfeeout");
                    Global.Set.BasePay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.BasePay");
                    Global.Set.GwybzPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.GwybzPay");
                    Global.Set.bcpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.bcpay");
                    Global.Set.mzbigpay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.mzbigpay");
                    Global.Set.jcbz = JsonHelper.getDestValue(joRtn, "root.output.payinfo.jcbz");
                    Global.Set.MzbzPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.MzbzPay");
                    Global.Set.OtherPay = JsonHelper.getDestValue(joRtn, "root.output.payinfo.OtherPay");
                    // Cash is a separate Global.Set member from the lower-case cash read from
                    // sumpay above; this one is filled from payinfo.
                    Global.Set.Cash = JsonHelper.getDestValue(joRtn, "root.output.payinfo.Cash");
                    Global.Set.PersonCountBalance = JsonHelper.getDestValue(joRtn, "root.output.payinfo.PersonCountBalance");
                    Global.Set.SelfPayFlag = JsonHelper.getDestValue(joRtn, "root.output.payinfo.SelfPayFlag");

                }
                // Success leaves outParam empty; the parsed values are read from Global.Set, not
                // from outParam.
                return 0;
            }
            catch (Exception er)
            {
                outParam = "解析结算信息异常：" + er.Message;
                return -1;
            }
        }

        /// <summary>
        /// 插入新结算信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveSettlementNewIP(out string outParam)
        {
            JObject jsonpar = new JObject();
            try
            {
                // joPar is built entirely from shared state, so Global.Set, Global.pat,
                // Global.inf, Global.user and Global.curEvt must be filled first. Many amount
                // fields are fixed at 0 or empty strings rather than taken from a reply.
                JObject joPar = new JObject();
                // 插入自定信息字段
                joPar.Add("setl_id", Global.Set.settlID);//结算ID
                // setl_time and HISDischargeTime near the end both carry
                // Global.Set.hisDischargeTime.
                joPar.Add("setl_time", Global.Set.hisDischargeTime);//批准时间
                joPar.Add("cvlserv_pay", 0);//公务员医疗补助资金支付
                joPar.Add("hifdm_pay", 0);//医疗照顾基金支出
                joPar.Add("cvlserv_flag", "");//特殊人员类别 老军医、二等乙级以上革命伤残军人。
                joPar.Add("med_type", Global.pat.medType);//医疗类别
                joPar.Add("exp_content", "");//备注
                joPar.Add("brdy", Global.pat.brdy);//出生日期
                joPar.Add("naty", Global.pat.naty);//民族
                joPar.Add("psn_cash_pay", Global.pat.cashpayAmt);//现金支付金额
                joPar.Add("certno", Global.pat.certNO);//个人证件号码
                joPar.Add("hifmi_pay", 0);//大额医疗补助资金支付
                joPar.Add("psn_no", Global.pat.psn_no);//人员编号
                joPar.Add("act_pay_dedc", 0);//账户支付金额
                joPar.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);//就诊凭证类型
                joPar.Add("balc", Global.pat.balc);//余额
                // medins_setl_id and billID both carry Global.pat.billID.
                joPar.Add("medins_setl_id", Global.pat.billID);//医药机构结算 ID
                joPar.Add("psn_cert_type", "01");//人员证件类型
                joPar.Add("acct_mulaid_pay", 0);//账户共济支付金额
                joPar.Add("clr_way", "1");//清算方式
                joPar.Add("hifob_pay", 0);//医疗救助(定点救助)基金支出
                joPar.Add("oth_pay", 0);//其他支付
                joPar.Add("medfee_sumamt", Global.pat.hisSumAmt);//医疗费总额
                joPar.Add("hifes_pay", 0);//公务员医疗补助基金支出
                joPar.Add("gend", Global.pat.gend);//性别
                joPar.Add("mdtrt_id", Global.pat.mdtrtID);//就诊 ID
                joPar.Add("acct_pay", Global.pat.acctPayAmt);//个人账户支出
                // fund_pay_sumamt and hifp_pay both send Global.pat.insuAmt.
                joPar.Add("fund_pay_sumamt", Global.pat.insuAmt);//基金支付总额
                joPar.Add("fulamt_ownpay_amt", 0);//全自费金额
                joPar.Add("hosp_part_amt", 0);//医院负担金额
                joPar.Add("inscp_scp_amt", 0);//符合政策范围金额
                joPar.Add("insutype", Global.pat.insuType);//险种类型
                joPar.Add("maf_pay", 0);//医疗救助基金支出
                joPar.Add("psn_name", Global.pat.name);//人员姓名
                // psn_part_amt is the only computed amount: decimal.Parse of the cash and account
                // strings, so 30.50 and 20.00 give 50.50. decimal.Parse uses the current culture,
                // and a null or non-numeric string throws, so the catch returns -1 before anything
                // is sent.
                joPar.Add("psn_part_amt", decimal.Parse(Global.pat.cashpayAmt) + decimal.Parse(Global.pat.acctPayAmt));//个人负担总金额
                joPar.Add("clr_optins", "");//清算经办机构
                joPar.Add("pool_prop_selfpay", "");//基金支付比例
                joPar.Add("psn_type", Global.pat.psn_type);//人员类别
                joPar.Add("hifp_pay", Global.pat.insuAmt);//统筹基金支出
                joPar.Add("overlmt_selfpay", 0);//超限价金额
                joPar.Add("preselfpay_amt", 0);//先行自付金额
                joPar.Add("age", Global.pat.age);//年龄
                joPar.Add("clr_type", "21");//医疗服务项目
                joPar.Add("DiseasecCode", Global.pat.DiseasecCode);
                joPar.Add("DiseasecName", Global.pat.DiseasecName);
                joPar.Add("HospitalDr", Global.inf.hospitalDr);
                joPar.Add("admID", Global.pat.adm_Dr);
                joPar.Add("ValidFlag", 1);
                joPar.Add("BillType", 1);
                joPar.Add("updateUserID", Global.user.ID);
                joPar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joPar.Add("billID", Global.pat.billID);
                joPar.Add("recordID", Global.pat.recordID);
                joPar.Add("msgid", Global.curEvt.msgid);
                joPar.Add("interfaceDr", Global.inf.interfaceDr);
                joPar.Add("admType", Global.pat.admType);//结算发起端标识
                joPar.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                joPar.Add("HospitalizationsDays", Global.Set.hospitalizationsDays);
                joPar.Add("HospitalizationsTimes", Global.Set.hospitalizationsTimes);
                joPar.Add("HISAdmTime", Global.Set.hisAdmTime);
                joPar.Add("HISDischargeTime", Global.Set.hisDischargeTime);

                // 发送自定信息插入请求
                jsonpar = JsonHelper.setIrisInpar("09010051", joPar);
                JObject jsout = invoker.invokeInsuService(jsonpar.ToString(), "插入结算信息");
                string sRtnValue = "";
                int ret = JsonHelper.parseIrisRtnValue(jsout, out sRtnValue);
                // On failure outParam carries the message from parseIrisRtnValue rather than the
                // raw reply, unlike the registration saves.
                if (ret != 0)
                {
                    outParam = sRtnValue;
                    return -1;
                }
                outParam = jsout.ToString();
                return 0;

            }
            catch (Exception erp)
            {
                outParam = "插入结算信息：" + erp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 插入结算信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveSettlement(JObject joSettlement, out string outParam)
        {
            JObject jsonpar = new JObject();
            try
            {
                // 转换结算信息为CLOB写表格式
                JObject joPar = JObject.Parse(JsonHelper.getDestValue(joSettlement, "output.setlinfo"));
                // 插入自定信息字段
                joPar.Add("HospitalDr", Global.inf.hospitalDr);
                // joPar starts as the text at output.setlinfo re-parsed with JObject.Parse, so
                // that text must be a JSON object or the parse throws. Each Add here throws if
                // setlinfo already has a property of that name, and either exception makes the
                // method return -1.
                joPar.Add("admID", Global.pat.adm_Dr);
                joPar.Add("ValidFlag", 1);
                joPar.Add("BillType", 1);
                joPar.Add("updateUserID", Global.user.ID);
                joPar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // These local keys match the tail of the saveSettlementNewIP request, so both ways
                // of saving carry the same HIS-side identifiers.
                joPar.Add("billID", Global.pat.billID);
                joPar.Add("recordID", Global.pat.recordID);
                joPar.Add("msgid", Global.curEvt.msgid);
                joPar.Add("interfaceDr", Global.inf.interfaceDr);
                joPar.Add("admType", Global.pat.admType);//结算发起端标识
                joPar.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                joPar.Add("HospitalizationsDays", Global.Set.hospitalizationsDays);
                joPar.Add("HospitalizationsTimes", Global.Set.hospitalizationsTimes);
                joPar.Add("HISAdmTime", Global.Set.hisAdmTime);
                joPar.Add("HISDischargeTime", Global.Set.hisDischargeTime);

                // 发送自定信息插入请求
                jsonpar = JsonHelper.setIrisInpar("09010051", joPar);
                JObject jsout = invoker.invokeInsuService(jsonpar.ToString(), "插入结算信息");
                string sRtnValue = "";
                int ret = JsonHelper.parseIrisRtnValue(jsout, out sRtnValue);
                if (ret != 0)
                {
                    outParam = sRtnValue;
                    return -1;
                }
                outParam = jsout.ToString();
                return 0;

            }
            catch (Exception erp)
            {
                outParam = "插入结算信息：" + erp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 插入结算明细信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveSettlementDetail(JObject joSettlement, out string outParam)
        {
            JObject jsonpar = new JObject();
            try
            {
                JObject joPar = new JObject();

                // 插入明细表
                joPar.Add("HospitalDr", Global.inf.hospitalDr);
                joPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joPar.Add("MdtrtID", Global.pat.mdtrtID);
                // SettlementID is read from the same reply as the details, at
                // output.setlinfo.setl_id, rather than from Global state.
                joPar.Add("SettlementID", JsonHelper.getDestValue(joSettlement, "output.setlinfo.setl_id"));
                joPar.Add("AdmID", Global.pat.adm_Dr);
                joPar.Add("updateUserID", Global.user.ID);
                string tmpSetldetail = JsonHelper.getDestValue(joSettlement, "output.setldetail");
                // An empty output.setldetail is logged and treated as success: outParam gets the
                // message, 0 is returned and no request is sent. The return value alone therefore
                // cannot tell this case from a saved detail.
                if (tmpSetldetail == "")
                {
                    outParam = "中心返回结算明细为空！"; Global.writeLog(outParam);
                    return 0;
                }

                // Non-empty detail text must be a JSON array; JArray.Parse throws on anything else
                // and the catch returns -1. The array is nested as setldetail inside the request
                // rather than spread into it.
                JArray tmpdetail = JArray.Parse(tmpSetldetail);
                joPar.Add("setldetail", tmpdetail);
                jsonpar = JsonHelper.setIrisInpar("09010056", joPar);
                JObject jsout = invoker.invokeInsuService(jsonpar.ToString(), "插入结算明细信息");
                string sRtnValue = "";
                int ret = JsonHelper.parseIrisRtnValue(jsout, out sRtnValue);
                if (ret != 0)
                {
                    outParam = sRtnValue;
                    return -1;
                }
                outParam = jsout.ToString();
                return 0;


            }
            catch (Exception erp)
            {
                // The exception prefix is the same as in saveSettlement and saveSettlementNewIP,
                // so the text alone does not show which of them failed.
                outParam = "插入结算信息：" + erp.Message;
                return -1;
            }
        }


        /// <summary>
        /// 取消结算
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int cancleSettlement(string newSettlID,out string outParam)
        {
            JObject jsonpar = new JObject();
            try
            {
                JObject joPar = new JObject();

                joPar.Add("HospitalDr", Global.inf.hospitalDr);
                joPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joPar.Add("admID", Global.pat.adm_Dr);
                joPar.Add("mdtrt_id", Global.pat.mdtrtID);
                // setl_id is the settlement being cancelled, taken from Global.pat.settlID, while
                // new_setl_id is the caller's argument; both are sent unchanged.
                joPar.Add("setl_id", Global.pat.settlID);
                joPar.Add("new_setl_id", newSettlID);
                joPar.Add("updateUserID", Global.user.ID);
                joPar.Add("msgid", Global.curEvt.msgid);
                joPar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // ExpContent carries Global.pat.partialFlag as it stands.
                joPar.Add("ExpContent", Global.pat.partialFlag);
                // 发送自定信息插入请求
                jsonpar = JsonHelper.setIrisInpar("09010052", joPar);
                JObject jsout = invoker.invokeInsuService(jsonpar.ToString(), "取消结算信息");
                string sRtnValue = "";
                int ret = JsonHelper.parseIrisRtnValue(jsout, out sRtnValue);
                if (ret != 0)
                {
                    outParam = sRtnValue;
                    return -1;
                }
                outParam = jsout.ToString();
                return 0;

            }
            catch (Exception erp)
            {
                outParam = "取消结算信息：" + erp.Message;
                return -1;
            }
        }


        /// <summary>
        /// 查询云平台患者登记信息
        /// </summary>
        /// <param name="type">0可报销病种 1自行设计诊断类别维护表</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int queryRegisterInfo(int type, out string outParam)
        {
            JObject jsonpar = new JObject();
            try
            {
                JObject joPar = new JObject();

                joPar.Add("HospitalDr", Global.inf.hospitalDr);
                joPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joPar.Add("admID", Global.pat.adm_Dr);
                joPar.Add("mdtrt_id", Global.pat.mdtrtID);
                // type is sent unchanged; this method does not check its value.
                joPar.Add("type", type);

                // 发送自定信息插入请求
                jsonpar = JsonHelper.setIrisInpar("09010050", joPar);
                JObject jsout = invoker.invokeInsuService(jsonpar.ToString(), "查询云平台患者登记信息");
                string sRtnValue = "";
                int ret = JsonHelper.parseIrisRtnValue(jsout, out sRtnValue);
                if (ret != 0)
                {
                    outParam = sRtnValue;
                    return -1;
                }
                // On success the whole reply goes back as JSON text, and the caller reads the
                // registration data from it.
                outParam = jsout.ToString();
                return 0;

            }
            catch (Exception erp)
            {
                outParam = "查询云平台患者登记信息：" + erp.Message;
                return -1;
            }
        }
    }
}
