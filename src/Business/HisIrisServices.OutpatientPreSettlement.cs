/*
 * Sends an outpatient settlement result to the hospital information system for pre-settlement
 * under service code 05110019. It picks the local or non-local summary method by
 * Global.pat.iOtherProvLocal, wraps the three objects that method returns with operator, interface
 * and visit ids from shared state, then calls the service and checks its reply. Returns 0 with the
 * reply's JSON text in outParam, or -1 with a message.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        //返回门诊结算结果给HIS进行预结算
        public int preSettlementOP(JObject joAppRtnMsg, out string outParam)
        {
            try
            {
                string ErrMsg;
                JObject infoout = new JObject();//个人结算清单
                JObject regInfo = new JObject();
                JObject sumFee = new JObject();
                // Only 0 selects the local mapping; any other value, negative ones included,
                // selects the non-local one.
                if (Global.pat.iOtherProvLocal == 0)//本地！！！
                {
                    // On failure nothing is sent, and the summary's own error text is appended to
                    // the message.
                    if (sumInsuRtnSettlInfoOPNew(joAppRtnMsg, out infoout, out regInfo, out sumFee, out ErrMsg) != 0)
                    {
                        outParam = "汇总【本地门诊】结算结果失败，请联系管理员！"+ErrMsg;
                        return -1;
                    }
                }
                else//异地！！！
                {
                    if (sumInsuRtnSettlInfoOPNewOther(joAppRtnMsg, out infoout, out regInfo, out sumFee, out ErrMsg) != 0)
                    {
                        outParam = "汇总【异地门诊】结算结果失败，请联系管理员！" + ErrMsg;
                        return -1;
                    }
                }
                // Each dynamic assignment adds a property. The summary's regInfo object already
                // holds a regInfo key, so the request nests it as regInfo.regInfo.
                dynamic settleInfo = new JObject();
                settleInfo.settleInfo = infoout;
                settleInfo.updateUserID = Global.user.ID;
                settleInfo.regInfo = regInfo;
                settleInfo.middleSettleFlag = ""; //日间手术使用标志
                settleInfo.interfaceDr = Global.inf.interfaceDr;

                dynamic admInfo = new JObject();
                admInfo.admID = Global.pat.adm_Dr;
                admInfo.billID = Global.pat.billID;
                admInfo.recordID = Global.pat.recordID; //病历号
                settleInfo.hisInfo = admInfo;

                settleInfo.psn_type = Global.pat.psn_type;
                settleInfo.sumFeeObj = sumFee;
                // The reply is checked by parseIrisRtnValue; a nonzero result becomes -1 with its
                // error text appended.
                JObject rtnValue = invoker.invokeHISService(DordaVik.Helper.JsonHelper.setIrisInpar("05110019", settleInfo).ToString(), "返回门诊结算结果给HIS进行预结算");
                if (DordaVik.Helper.JsonHelper.parseIrisRtnValue(rtnValue, out ErrMsg) != 0)
                {
                    outParam = "返回门诊结算结果给HIS进行预结算失败，请联系管理员！"+ErrMsg;
                    return -1;
                }
                outParam = rtnValue.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the summary step, such as from reformatting a too-short
                // trade date, also end up here.
                outParam = "返回门诊结算结果给HIS进行预结算异常！" + ex.Message;
                return -1;
            }


        }
    }
}
