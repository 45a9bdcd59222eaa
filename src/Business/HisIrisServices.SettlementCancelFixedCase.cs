/*
 * Sends the same cancel-settlement request, code 05110008, as cancleSettlementInfo. It ignores
 * joParam and builds the payload from fixed admission, record, user, location, hospital, group,
 * address, visit and settlement identifiers, taking only billID and updateUserID from Global. It
 * returns 0 or -1, with the message in outParam.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 取消医保结算信息
        /// </summary>
        public int cancleSettlementInfoHAHA(JObject joParam, out string outParam)
        {
            try
            {
                dynamic dbInfo = new JObject();
                dbInfo.admID = "1413689";
                dbInfo.recordID = "1702089";
                dbInfo.billID = Global.pat.billID;
                dbInfo.userID = "3";
                dbInfo.locID = "1628";
                dbInfo.hospID = "45";
                dbInfo.groupID = "357";
                dbInfo.ip = "10.65.37.156";
                dbInfo.psn_no = "";
                dbInfo.mdtrt_id = "HIS05155009240116103620";
                dbInfo.insuplc_admdvs = "";
                dbInfo.setl_id = "999007730A240116000002";
                dbInfo.updateUserID = Global.user.ID;
                dbInfo.middleSettleFlag= "";
                JObject requestParam = invoker.invokeHISService(JsonHelper.setIrisInpar("05110008", dbInfo).ToString(), "取消HIS医保结算信息HAHA");
                // A nonzero result from parseIrisRtnValue is failure, and rtnValue adds its detail
                // to the message. Any exception goes to the catch and also gives -1.
                if (JsonHelper.parseIrisRtnValue(requestParam, out string rtnValue) != 0)
                {
                    outParam = "取消HIS医保结算信息失败，请联系管理员！" + rtnValue;
                    return -1;
                }
                outParam = "取消HIS医保结算信息成功";
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "返回2304结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }

        }
    }
}
