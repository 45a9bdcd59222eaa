/*
 * Collects the inpatient insurance settlement figures from sumInsuRtnSettlInfoNew_ZY and forwards
 * them to HIS through service 05110017. The call returns 0 on success, with outParam holding the
 * HIS response, or -1 with an error message in outParam.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 把医保中心结算结果返回给HIS
        /// </summary>
        /// <param name="joParam"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnOutpatSettlementInfoNewIP(Newtonsoft.Json.Linq.JObject joParam,out string outParam)
        {
            string sOutResult = ""; Newtonsoft.Json.Linq.JObject insuPayInfo = new Newtonsoft.Json.Linq.JObject();
            Newtonsoft.Json.Linq.JObject spilitPayInfo = new Newtonsoft.Json.Linq.JObject();
            Newtonsoft.Json.Linq.JObject sumPayInfo = new Newtonsoft.Json.Linq.JObject();
            try
            {
                #region 获取中心结算结果 
                // A nonzero result stops the method before anything is sent to HIS, and the
                // helper's sOutResult detail is not added to the message.
                int iResult = sumInsuRtnSettlInfoNew_ZY(out insuPayInfo, out spilitPayInfo, out sumPayInfo, out sOutResult);
                if (iResult != 0)
                {
                    outParam = "返回住院结算结果给HIS失败，请联系管理员！";
                    return -1;
                }
                #endregion
                #region 结算结果返回给HIS 
                // The fields are set on a deep copy, so the caller's joParam is left unchanged.
                dynamic outList = joParam.DeepClone();
                outList.insuPayInfo = insuPayInfo;
                outList.updateUserID = Global.user.ID;
                outList.middleSettleFlag = "";
                outList.sumFeeObj = sumPayInfo;
                Newtonsoft.Json.Linq.JObject joRes = invoker.invokeHISService(JsonHelper.setIrisInpar("05110017", outList).ToString(), "返回住院医保结算结果给HIS");
                // A nonzero parse result counts as a HIS-side failure, and its message is appended
                // below.
                iResult = JsonHelper.parseIrisRtnValue(joRes, out sOutResult);
                if (iResult != 0)
                {
                    outParam = "返回住院结算结果给HIS失败，请联系管理员！"+sOutResult;
                    return -1;
                }
                // On success, the caller receives the full HIS response as JSON text.
                outParam = joRes.ToString();
                #endregion
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the dynamic field assignments, is reported as
                // -1.
                outParam = "返回住院结算结果给HIS出现异常：！"+ex.Message;
                return -1;
            }
        }
    }
}
