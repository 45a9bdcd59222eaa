/*
 * Returns an outpatient insurance settlement to the hospital information system under service code
 * 05110018, starting from the raw message text. GetSettlementRtnValue runs first, and on failure
 * its out text becomes outParam as it is. The summary step sumInsuRtnSettlInfoOP then supplies the
 * settlement, registration and fee objects, which are combined with operator, interface and visit
 * ids from shared state before the call. Returns 0 with the reply JSON, or -1 with a message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    /// <summary>
    /// 调用IRIS服务的类
    /// </summary>
    partial class HisIrisServices
    {
        /// <summary>
        /// 返回门诊医保结算结果到his
        /// </summary>
        /// <param name="AppRtnMsg">医保结算时返回的参数</param>
        /// <param name="iOtherProvLocal">是否跨省结算</param>
        /// <param name="outParam">错误信息</param>
        /// <returns></returns>
        public int returnOutpatSettlementInfoOP(string AppRtnMsg, int iOtherProvLocal, out string outParam)
        {
            string strErr, jsonRtnSettlementInfo;
            JObject jsonRtnSettlementInfoObj = new JObject();//结算
            JObject jsonRtnRegInfoObj = new JObject();//挂号
            JObject jsonRtnSumInfoObj = new JObject();//汇总
            try
            {
                if (GetSettlementRtnValue(AppRtnMsg, iOtherProvLocal, out jsonRtnSettlementInfo) != 0)
                {
                    outParam = jsonRtnSettlementInfo;
                    return -1;
                }
                // iOtherProvLocal is passed straight through to choose the mapping. The summary's
                // strErr is not added to this failure message, unlike the service failure below.
                if (sumInsuRtnSettlInfoOP(iOtherProvLocal, out jsonRtnSettlementInfoObj, out jsonRtnRegInfoObj, out jsonRtnSumInfoObj, out strErr) != 0)
                {
                    outParam = "返回门诊结算结果给HIS失败，请联系管理员！";
                    return -1;
                }
                dynamic irisInPar = new JObject();
                irisInPar.settleInfo = jsonRtnSettlementInfoObj;
                irisInPar.updateUserID = Global.user.ID; //操作员 his系统：user.LocalID 劳卫系统：user.ID
                irisInPar.regInfo = jsonRtnRegInfoObj;
                irisInPar.middleSettleFlag = "";
                irisInPar.interfaceDr = Global.inf.interfaceDr; //接口ID his系统：inf.HisDr 劳卫系统：inf.interfaceDr
                dynamic pat_info = new JObject();
                pat_info.admID = Global.pat.adm_Dr;
                pat_info.billID = Global.pat.billID;
                pat_info.recordID = Global.pat.recordID;
                irisInPar.hisInfo = pat_info;
                irisInPar.psn_type = Global.pat.psn_type;
                irisInPar.sumFeeObj = jsonRtnSumInfoObj;
                // Same service code as returnOutpatSettlementInfo, but here the request is
                // assembled from the summary objects rather than from the caller's JSON.
                JObject rtnOutpJson = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", irisInPar).ToString(), "返回门诊医保结算结果给HIS");
                if (JsonHelper.parseIrisRtnValue(rtnOutpJson, out strErr) != 0)
                {
                    outParam = "返回门诊结算结果给HIS失败，请联系管理员！" + strErr;
                    return -1;
                }
                outParam = rtnOutpJson.ToString();
            }
            catch (Exception e)
            {
                outParam = "返回门诊结算结果给HIS出现异常：！" + e.Message;
                return -1;
            }
            // Reached only when the try block finished without returning, so success is the one
            // path that falls through to here.
            return 0;
        }
    }
}
