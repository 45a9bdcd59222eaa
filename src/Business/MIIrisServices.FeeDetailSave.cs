/*
 * Sends a patient visit's charge lines to the backend insurance service, either as new rows
 * (insertFee) or as updates to existing ones (updateFee). Both methods wrap the caller's JArray in
 * a JObject that also carries a service code plus hospital, admission, visit and operator IDs read
 * from Global. They return 0 with the reply JSON, or -1 with an error text.
 */
using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using System.Management;
namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 插入明细(写表)
        /// </summary>
        /// <param name="jaTmp">输入</param>
        /// <param name="outParam">输出</param>
        /// <returns></returns>
        public int insertFee(JArray jaTmp, out string outParam)
        {
            // Any exception, including one from an unset Global.inf, Global.pat or Global.user, is
            // caught below and turned into -1.
            try
            {
                outParam = "";
                String err = "";
                dynamic input = new JObject();
                input = new JObject();
                // The service code picks the operation: the insert path sends this value and the
                // update path sends a different one.
                string code = "09010046";
                input.code = code;
                input.HospitalDr = Global.inf.hospitalDr;
                input.admID = Global.pat.adm_Dr;
                input.mdtrt_id = Global.pat.mdtrtID;
                input.updateUserID = Global.user.ID;
                // The caller's array goes in unchanged under the "params" key.
                input.Add("params", jaTmp);
                JObject rtn = invoker.invokeInsuService(input.ToString(), "插入2301明细");
                // A non-zero result from parseIrisRtnValue means the service rejected the request,
                // so its error text is returned instead of the reply.
                if(JsonHelper.parseIrisRtnValue(rtn, out err) != 0)
                {
                    outParam = err;
                    return -1;
                }
                // On success the whole reply is serialised back to the caller.
                outParam = rtn.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "insertFee 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 更新明细(写表)
        /// </summary>
        /// <param name="jaTmp">输入</param>
        /// <param name="outParam">输出</param>
        /// <returns></returns>
        public int updateFee(JArray jaTmp, out string outParam)
        {
            try
            {
                outParam = "";
                String err = "";
                dynamic input = new JObject();
                // Apart from this code and the label passed to invokeInsuService, the request is
                // built the same way as in insertFee.
                string code = "09010047";
                input.code = code;
                input.Add("params", jaTmp);
                input.HospitalDr = Global.inf.hospitalDr;
                input.admID = Global.pat.adm_Dr;
                input.mdtrt_id = Global.pat.mdtrtID;
                input.updateUserID = Global.user.ID;
                JObject rtn = invoker.invokeInsuService(input.ToString(), "更新2301明细");
                if (JsonHelper.parseIrisRtnValue(rtn, out err) != 0)
                {
                    outParam = err;
                    return -1;
                }
                outParam = rtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "updateFee 异常：" + ex.Message;
                return -1;
            }
        }
    }
}
