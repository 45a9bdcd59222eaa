/*
 * Posts the insurance settlement to the fee summary, then sends a combined JObject to HIS under
 * service code "05110018" and returns 0 or -1. The summary step must succeed first because its fee
 * object goes into the HIS request. getFee turns a JSON value into a decimal and falls back to 0.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 门诊结算返回
        /// </summary>
        public int returnOutpatSettlementInfo(JObject joSetlInpar, JObject joSetlinfo, out string outParam)
        {
            // Every path, including exceptions, sets outParam before returning, so callers always
            // get a message or response.
            try
            {
                string sErrMsg;
                JObject feeobj;
                //调用医保总账接口
                if (sumInsuRtnSettlInfo(joSetlinfo, out feeobj, out sErrMsg) != 0)
                {
                    outParam = "返回2207结算结果给HIS失败，请联系管理员！";
                    return -1;
                }

                //拼接his串
                dynamic hisInfo = new JObject();
                // Because hisInfo is dynamic, each assignment adds a property to the JObject. The
                // patient ids go under a nested hisInfo key.
                hisInfo.settleInfo = joSetlinfo;
                hisInfo.updateUserID = Global.user.ID;
                hisInfo.regInfo = joSetlInpar;
                hisInfo.middleSettleFlag = "";
                hisInfo.interfaceDr = Global.inf.interfaceDr;
                dynamic hisPatInfo = new JObject();
                hisPatInfo.admID = Global.pat.adm_Dr;
                hisPatInfo.billID = Global.pat.billID;
                hisPatInfo.recordID = Global.pat.recordID;
                hisInfo.hisInfo = hisPatInfo;
                hisInfo.psn_type = Global.pat.psn_type;
                hisInfo.sumFeeObj = feeobj;
                JObject rtnObj = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", hisInfo).ToString(), "返回2207结算结果给HIS");
                // A nonzero result means HIS rejected the call, and its error text is appended.
                if (JsonHelper.parseIrisRtnValue(rtnObj, out sErrMsg) != 0)
                {
                    outParam = "返回2207结算结果给HIS失败，请联系管理员！" + sErrMsg;
                    return -1;
                }

                // On success outParam carries the whole HIS response JSON rather than a message.
                outParam = rtnObj.ToString();

                return 0;
            }
            catch (Exception e)
            {
                outParam = "返回22207结算结果给HIS出现异常：！" + e.Message;
                return -1;
            }
        }
        /// <summary>
        /// An empty value, a lookup failure or a parse failure all yield 0, so callers cannot tell
        /// a missing fee from a zero one.
        /// </summary>
        private decimal getFee(JObject jo, string path)
        {
            try
            {
                string s = JsonHelper.getDestValue(jo,path);
                if (s == "")
                {
                    return 0;
                }
                // For example, "12.50" gives 12.50m, while "abc" throws, is logged below and gives
                // 0.
                return Decimal.Parse(s);
            }
            catch (Exception e)
            {

                Global.writeLog("getFee异常：" + e.Message);
                return 0;
            }
        }

    }
}
