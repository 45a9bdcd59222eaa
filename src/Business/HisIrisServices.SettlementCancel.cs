/*
 * Cancels a recorded insurance settlement in the hospital system: a copy of the caller's JSON is
 * stamped with the logged-in user and an empty middleSettleFlag, wrapped with a fixed code and
 * sent through invoker, returning 0 or -1 with a message in outParam.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Xml.XPath;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        ///  取消HIS医保结算
        /// </summary>
        public int cancleSettlementInfo(Newtonsoft.Json.Linq.JObject joParam, out string outParam)
        {
            try
            {
                string szErrInfo;
                dynamic input_param = new Newtonsoft.Json.Linq.JObject();
                // Cloning keeps the fields set below off the caller's joParam.
                input_param = joParam.DeepClone();

                string requestCode = "05110008";

                input_param.updateUserID = Global.user.ID;
                input_param.middleSettleFlag = "";
                Newtonsoft.Json.Linq.JObject jo_rtn = invoker.invokeHISService(JsonHelper.setIrisInpar(requestCode, input_param).ToString(), "取消HIS医保结算信息");

                // Any nonzero result counts as failure, and szErrInfo is appended to the message.
                if (Helper.JsonHelper.parseIrisRtnValue(jo_rtn, out szErrInfo)!=0)
                {
                    outParam = "取消HIS医保结算信息失败，请联系管理员！" + szErrInfo;
                    return -1;
                }
                else
                {
                    outParam = "取消HIS医保结算信息成功";
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as from a null joParam, also returns -1.
                outParam = "返回2304结算结果给HIS出现异常：！" + e.Message;
                return -1;
            }

        }

    }
}
