/*
 * Each method builds a JSON request from the shared Global patient, interface and user values,
 * sends it through invoker with a fixed interface code and reports 0 for success or -1 for
 * failure. JsonHelper.parseIrisRtnValue decides success from the reply, and any exception becomes
 * -1 with its message in the out string. The current patient must be loaded into Global.pat before
 * any call.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 取消医保登记<para />
        /// type -1取消登记 1取消登记且取消审核
        /// </summary>
        /// <param name="type"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int cancleRegister(int type, out string outParam )
        {
            // Set first so the out parameter has a value on every return path.
            outParam = "";
            try
            {
                dynamic parms = new JObject();
                parms.Add("HospitalDr", Global.inf.hospitalDr);
                parms.Add("InterfaceDr", Global.inf.interfaceDr);
                parms.Add("AdmDr", Global.pat.adm_Dr);
                parms.Add("PersonalNO", Global.pat.psn_no);
                parms.Add("InsuRegID", Global.pat.mdtrtID); //医保就诊ID 
                parms.Add("CancleRegDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                parms.Add("Type", type);
                // Sent as -1 whichever type is passed in.
                parms.Add("ValidFlag", -1);//有效标志：0为无效； 1 为有效 ； 3 费用锁定
                parms.Add("updateUserID", Global.user.ID);
                string interfaceCode = "09010044";
                // JsonHelper.setIrisInpar combines the interface code with the parameters to form
                // the request text.
                string inpar = JsonHelper.setIrisInpar(interfaceCode, parms).ToString();
                JObject jo = invoker.invokeInsuService(inpar,"取消云医保平台登记信息");
                string errMsg;
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    outParam = "退结算失败，请根据输入条件检查是否存在该笔数据！" + errMsg;
                    return -1;
                }
                // On success the caller gets the whole reply as JSON text, not a message.
                outParam = jo.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "取消登记异常:" + ex.Message;
                return -1;
            }
        }

        public int deleteFee(out string errMsg)
        {
            try
            {
                dynamic parms = new JObject();
                parms = new JObject();
                // The interface code goes into the object itself here, and the request is sent
                // without JsonHelper.setIrisInpar.
                parms.code = "09010048";
                parms.HospitalDr = Global.inf.hospitalDr;
                parms.admID = Global.pat.adm_Dr;
                parms.mdtrt_id = Global.pat.mdtrtID;                  //医保就诊ID
                parms.updateUserID = Global.user.ID;                  //操作员ID
                JObject jo = invoker.invokeInsuService(parms.ToString(), "删除2301明细");
                // On success errMsg is whatever parseIrisRtnValue returned, so callers should
                // check the return value rather than the message.
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch(Exception ex)
            {
                errMsg = "deleteFee 异常：" + ex.Message;
                return -1;
            }
        }

        public int convertHisFeeWithInsuCode(JObject joHisFee, out string outParam)
        {
            outParam = "";
            try
            {
                //反参：his费用明细里面添加iris对照后的目录code name
                JArray jaHisFee = JArray.FromObject(joHisFee["result"]);
                var interfaceCode = "09010045";

                var joInpar = JsonHelper.setIrisInpar(interfaceCode, jaHisFee);
                // JObject.Add throws if the request already has a property of this name, and the
                // catch then returns -1.
                joInpar.Add("mdtrt_id", Global.pat.mdtrtID);
                joInpar.Add("med_type", Global.pat.medType);
                joInpar.Add("psn_no", Global.pat.psn_no);
                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                JObject jo = invoker.invokeInsuService(joInpar.ToString(), "根据HIS的费用明细获取对照关系");
                string errMsg;
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                outParam = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "convertHisFeeWithInsuCode 异常：" + ex.Message;
                return -1;
            }
        }
    }
}
