/*
 * Both methods build a JSON request from the shared Global patient, interface and user objects and
 * send it to the hospital system through invoker.invokeHISService under a fixed request code. Each
 * returns 0 on success and -1 on failure, with the detail in outParam. cancleRegister sends
 * identifiers only. preSettlementInfo first summarizes the settlement data and sends nothing if
 * that step fails.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        ///取消医保登记
        /// </summary>
        /// <param name="outParam">参数</param>
        /// <returns>成功标识：0--成功，其他--异常</returns>
        public int cancleRegister(out string outParam)
        {
            outParam = "";
            try
            {
                string rtnErrMessage;
                dynamic reParam = new JObject();
                //Iris请求参数
                reParam.Add("admID", Global.pat.adm_Dr);
                reParam.Add("interfaceDr", Global.inf.interfaceDr);
                reParam.Add("billID", Global.pat.billID);
                //调用取消登记数据
                string requestCode = "05110004";
                // The payload is paired with its request code and serialized to text before it is
                // sent.
                string inputParam = JsonHelper.setIrisInpar(requestCode, reParam).ToString();
                JObject joOutput = invoker.invokeHISService(inputParam, "取消HIS登记信息");
                //解析返回结果
                if (JsonHelper.parseIrisRtnValue(joOutput, out rtnErrMessage) != 0)
                {
                    // On failure, outParam holds the whole raw response, the same form as on
                    // success, not the parsed error text.
                    outParam = joOutput.ToString();
                    return -1;
                }
                outParam = joOutput.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Errors from building or sending the request become -1 with a prefixed message,
                // so callers need to check only the return code.
                outParam = "取消登记异常:" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 住院结算前，上传医保相关结算信息
        /// </summary>
        /// <param name="joParam"></param>
        /// <param name="joSetlinfo"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int preSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            try
            {
                string rtnErrMessage;
                dynamic reParam = new JObject();
                // DeepClone copies the caller's object, so the fields added below leave joParam
                // unchanged.
                reParam = joParam.DeepClone();
                reParam.insuPayInfo = joSetlinfo;
                reParam.updateUserID = Global.user.ID;
                reParam.middleSettleFlag = "";
                //根据结算信息组装汇总结算信息
                JObject joSumInfo = new JObject();
                // The summary is built before any request is made, so a summary failure means
                // nothing is sent to the hospital system.
                if (sumInsuRtnSettlInfo(joSetlinfo, out joSumInfo, out rtnErrMessage) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + rtnErrMessage;
                    return -1;
                }
                reParam.sumFeeObj = joSumInfo;


                string requestCode = "05110020";
                JObject joOutput = invoker.invokeHISService(JsonHelper.setIrisInpar(requestCode, reParam).ToString(), "返回2303结算结果给HIS");
                //解析返回结果
                if (JsonHelper.parseIrisRtnValue(joOutput, out rtnErrMessage) != 0)
                {
                    // Unlike cancleRegister, a failure here returns only the parsed error message,
                    // not the raw response.
                    outParam = "返回2303结算结果给HIS失败，请联系管理员！" + rtnErrMessage;
                    return -1;
                }
                outParam = joOutput.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "返回2303结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

    }
}
