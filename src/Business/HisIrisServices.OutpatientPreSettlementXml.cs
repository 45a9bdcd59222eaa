/*
 * Builds an outpatient pre-settlement request for the HIS. It first sums the insurer's settlement
 * result from the document, choosing the local or the other-province summariser by a patient flag.
 * It then wraps those sums with the operator, interface and patient IDs and sends them to HIS
 * under code 05110019. Every failure, including an exception, returns -1 with a message in
 * outParam. Success returns 0 with the whole HIS reply as JSON.
 */
using System;
using System.Xml;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
    /// <summary>
    /// HIS嵌入式适配类
    /// </summary>
    partial class HisIrisServices
    {
        /// <summary>
        /// 5.11.19	预结算服务（门诊新版，siis,1.6）PreSettlementOPNew
        /// 门诊预结算及对预结算结果的汇总处理  
        /// </summary>
        /// <param name="xmlDoc">输入参数</param>
        /// <param name="outParam">输出参数</param>
        /// <returns>0成功，-1失败</returns>
        public int preSettlementOPNew(XmlDocument xmlDoc, out string outParam)
        {
            try
            {
                // 医保结算结果汇总
                JObject sumObj = new JObject(), sumReg = new JObject(), sumFeeObj = new JObject();
                // Only an iOtherProvLocal of 0 takes the local summariser; any other value goes to
                // the other-province one.
                if (Global.pat.iOtherProvLocal == 0)
                {
                    if (sumInsuRtnSettlInfoOPNew(xmlDoc, out sumObj, out sumReg, out sumFeeObj, out outParam) != 0)
                    {
                        // The summariser's own error text, left in outParam, is kept after this
                        // prefix so the cause still reaches the caller.
                        outParam = "汇总【本地门诊】结算结果失败，请联系管理员！" + outParam;
                        return -1;
                    }
                }
                else
                {
                    if (sumInsuRtnSettlInfoOPNewOther(xmlDoc, out sumObj, out sumReg, out sumFeeObj, out outParam) != 0)
                    {
                        outParam = "汇总【异地门诊】结算结果失败，请联系管理员！" + outParam;
                        return -1;
                    }
                }
                
                // 返回数据组织
                dynamic HisInfoRes = new JObject();
                HisInfoRes.settleInfo = sumObj;                         // 结算数据
                HisInfoRes.updateUserID = Global.user.ID;               // 保存医保中心当前操作员ID
                HisInfoRes.regInfo = sumReg;                            // 挂号信息
                // middleSettleFlag is always sent as an empty string here.
                HisInfoRes.middleSettleFlag = "";                       // 保存遗留的标志位
                HisInfoRes.interfaceDr = Global.inf.interfaceDr;        // 接口ID

                dynamic HisInfo = new JObject();
                HisInfo.admID = Global.pat.adm_Dr;
                HisInfo.billID = Global.pat.billID;
                HisInfo.recordID = Global.pat.recordID;

                HisInfoRes.hisInfo = HisInfo;
                HisInfoRes.psn_type = Global.pat.psn_type;  // 险种类型
                HisInfoRes.sumFeeObj = sumFeeObj;           // 费用汇总数据

                // The reply is checked by parseIrisRtnValue before use; a nonzero result means HIS
                // refused the pre-settlement.
                JObject outParamObj = invoker.invokeHISService(JsonHelper.setIrisInpar("05110019", HisInfoRes).ToString(), "返回门诊结算结果给HIS进行预结算");

                // 解析回传的输出参数
                if (JsonHelper.parseIrisRtnValue(outParamObj, out outParam) != 0)
                {
                    outParam = "返回门诊结算结果给HIS进行预结算失败，请联系管理员！" + outParam;
                    return -1;
                }

                // On success outParam is replaced by the full reply rather than the parsed
                // message.
                outParam = outParamObj.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception from summing, building the request or the HIS call ends here with
                // -1.
                outParam = "返回门诊结算结果给HIS进行预结算异常！" + ex.Message;
                return -1;
            }   
        }
    }
}
