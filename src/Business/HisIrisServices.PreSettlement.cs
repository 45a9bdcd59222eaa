/*
 * Sends a settlement result to the hospital system for pre-settlement. preSettlement sums the
 * settlement info, wraps it with the input, user, interface and visit data from shared Global
 * state, and posts it through invoker. A failing step yields -1 with a message in outParam, and
 * success yields 0 with the reply's JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    /// <summary>
    /// iris系统接口服务类
    /// </summary>
    partial class HisIrisServices
    {
        /// <summary>
        /// 预结算
        /// </summary>
        /// <param name="joSetlInpar">结算入参</param>
        /// <param name="joSetlinfo">2206返回的结算信息</param>
        /// <param name="outParam">出参</param>
        /// <returns>成功0，有问题返回-1</returns>
        public int preSettlement(JObject joSetlInpar, JObject joSetlinfo, out string outParam)
        {
            // Any exception, including one from an unset Global object, is caught below and
            // returned as -1, so callers need only check the return code.
            try
            {
                JObject joSumInsuRtnSettl = new JObject();
                string outErrMsgParam = "";
                // A nonzero result from summing stops before anything is sent, and its error text
                // is appended to outParam.
                if (sumInsuRtnSettlInfo(joSetlinfo, out joSumInsuRtnSettl, out outErrMsgParam) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + outErrMsgParam;
                    return -1;
                }
                // Because joHisInfo is dynamic, each assignment below adds a JSON property with
                // exactly that name.
                dynamic joHisInfo = new JObject();
                joHisInfo.settleInfo = joSetlinfo;   // 2206返回的结算信息
                joHisInfo.updateUserID = Global.user.ID;    // userID传值被置于updateUserID属性中
                joHisInfo.regInfo = joSetlInpar;  // 结算入参
                joHisInfo.middleSettleFlag = "";      // 中途结算标识
                joHisInfo.interfaceDr = Global.inf.interfaceDr;  // 接口ID
                dynamic admInfo = new JObject();  //admInfo数据节点
                admInfo.admID = Global.pat.adm_Dr; //就诊序号
                admInfo.billID = Global.pat.billID; //票据ID
                admInfo.recordID = Global.pat.recordID; //交易ID
                joHisInfo.hisInfo = admInfo; //就诊信息封装hisInfo对象中
                joHisInfo.psn_type = Global.pat.psn_type; //人员类别
                joHisInfo.sumFeeObj = joSumInsuRtnSettl;
                JObject joRtn = invoker.invokeHISService(JsonHelper.setIrisInpar("05110019", joHisInfo).ToString(), "返回2206结算结果给HIS进行预结算");
                // If the reply fails parsing, the method returns -1 even though the call
                // completed.
                if (JsonHelper.parseIrisRtnValue(joRtn, out outErrMsgParam) != 0)
                {
                    outParam = "返回2206结算结果给HIS进行预结算失败，请联系管理员！" + outErrMsgParam;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "返回2206结算结果给HIS进行预结算异常！" + e.Message;
                return -1;
            }
        }
    }
}
