/*
 * Merges the hospital's settlement request with the centre's settlement result, adds a fee summary
 * built from that result, and sends the merged request to the hospital information system. Returns
 * 0 with the reply's JSON text in outParam, or -1 with a readable error message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    internal partial class HisIrisServices
    {
        public int returnInpatSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            try
            {
                string sErrMsg;
                JObject joOutput = new JObject();
                dynamic jIrisReqParam = new JObject();
                // DeepClone copies the request, so adding fields below leaves the caller's joParam
                // unchanged.
                jIrisReqParam = joParam.DeepClone();

                #region 汇总HIS传入结算信息和中心回参结算信息，返回给HIS
                jIrisReqParam.insuPayInfo = joSetlinfo;
                jIrisReqParam.updateUserID = Global.user.ID;
                jIrisReqParam.middleSettleFlag = "";
                JObject jSumFeeObj = new JObject();

                // If the fee summary fails, the method returns before anything is sent to the
                // hospital system.
                if (sumInsuRtnSettlInfo(joSetlinfo, out jSumFeeObj, out sErrMsg) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + sErrMsg;
                    return -1;
                }
                jIrisReqParam.sumFeeObj = jSumFeeObj;

                joOutput = invoker.invokeHISService(JsonHelper.setIrisInpar("05110017", jIrisReqParam).ToString(), "返回2304结算结果给HIS");
                //验证
                if (JsonHelper.parseIrisRtnValue(joOutput, out sErrMsg) != 0)
                {
                    outParam = "返回2304结算结果给HIS失败，请联系管理员！" + sErrMsg;
                    return -1;
                }
                // On success, outParam carries the whole hospital reply as JSON text rather than
                // an error message.
                outParam = joOutput.ToString();
                return 0;
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, such as a null joParam or a failed service call, is turned into
                // -1 with its message.
                outParam = "返回2304结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

    }
}
