/*
 * Calls the hospital service through invoker.invokeHISService, each request carrying a method code
 * and parameters, to fetch patient base info, visits, prescriptions, upload data for externally
 * filled prescriptions, diagnoses and fees, and to save insurance registration results back to the
 * hospital. Methods that return int use 0 for success and -1 for failure. Their out string holds
 * either the full response JSON or a readable error. Methods that return JObject pass the raw
 * response through, so the caller must check it. Several methods read the shared Global.pat,
 * Global.inf and Global.curEvt, which must be filled before they are called. Exceptions inside
 * each try become -1 or an error JSON.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using DordaVik.Variables;
using DordaVik.Helper;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        //获取HIS基本信息
        public int GetHisPatBaseInfo(out string errMsg)
        {
            errMsg = "";
            try
            {
                // Through the dynamic JObject, Para.admID becomes a JSON property admID holding
                // the visit id from Global.pat.
                dynamic Para = new JObject();
                Para.admID = Global.pat.adm_Dr;
                JObject result_His = invoker.invokeHISService(JsonHelper.setIrisInpar("05110021", Para).ToString(), "获取HIS患者基本信息");

                // A nonzero result from parseIrisRtnValue means the hospital reported failure, and
                // the message it returns is appended to the fixed prefix.
                if (JsonHelper.parseIrisRtnValue(result_His, out errMsg) != 0)
                {
                    errMsg = "获取HIS患者基本信息失败，请联系管理员！" + errMsg;
                    return -1;
                }
                else
                {
                    // On success errMsg carries the whole response JSON rather than an error, so
                    // callers must test the return value before reading it.
                    errMsg = result_His.ToString();
                    return 0;
                }
            }
            catch (Exception e)
            {
                errMsg = "GetHisPatBaseInfo异常：" + e.Message;
                return -1;
            }

        }

        //获取HIS就诊信息
        public JObject GetHISRegInfo(JObject joParam)
        {
            try
            {
                string pMethodID = "09030048";
                string pInpar = JsonHelper.setIrisInpar(pMethodID, joParam).ToString();
                JObject joout = invoker.invokeHISService(pInpar, "获取HIS就诊信息");
                // The response is returned without checking its return code, so success or failure
                // inside it is left to the caller.
                return joout;
            }
            catch (Exception e)
            {
                // An exception comes back as a JObject built with code -1 and the exception text,
                // so callers handle it the same way as a service reply.
                return JsonHelper.setExceptionJson(-1, "获取HIS就诊信息异常：" , e.Message);
            }
        }
        
        //获取HIS处方信息
        public JObject GetHISPrescFeeInfo(JObject joParam)
        {
            try
            {
                string pMethodID = "09030049";
                string pInpar = JsonHelper.setIrisInpar(pMethodID, joParam).ToString();
                JObject joout = invoker.invokeHISService(pInpar, "获取HIS处方信息");
                return joout;
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "获取HIS处方信息异常：" , e.Message);
            }

        }


        //获取外配处方上传数据
        public JObject GetPreVerificationData(JObject joParam)
        {
            try
            {
                string pMethodID = "05110035";
                string pInpar = JsonHelper.setIrisInpar(pMethodID, joParam).ToString();
                JObject joout = invoker.invokeHISService(pInpar, "获取外配处方上传信息数据");
                return joout;
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "获取外配处方上传信息异常：" , e.Message);
            }

        }


        //获取病人登记的诊断信息
        public int getPatDiagnoses( Patients pat, out string outParam)
        {
            outParam = "";
            try
            {
                JObject paramObj = new JObject();
                // Reads the passed patient rather than Global.pat, so the visit and person numbers
                // come from the caller's object.
                paramObj.Add("admID", pat.adm_Dr);
                paramObj.Add("psn_no", pat.psn_no);

                JObject pJoOutPar = invoker.invokeHISService(JsonHelper.setIrisInpar("05110014", paramObj).ToString(), "获取诊断信息");

                string pRtnMsg;
                if (JsonHelper.parseIrisRtnValue(pJoOutPar, out pRtnMsg) != 0)
                {
                    outParam = "获取诊断信息失败，请联系管理员！" + pRtnMsg;
                    return -1;
                }
                // On success outParam is the whole diagnosis response as a JSON string, for the
                // caller to parse.
                outParam = pJoOutPar.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "getPatDiagnoses 异常：" + e.Message;
                return -1;
            }
        }
        


        
        //返回登记信息给HIS
        public int returnRegisterInfoNew(JObject joRegIn, string MdtrtID, out string outParam)
        {
            
            try
            {
                string pRtnMsg;
                // joIn is the same object as joRegIn, so the caller's JObject gains these four
                // fields. JObject.Add throws if a key already exists, which lands in the catch and
                // returns -1.
                JObject joIn = joRegIn;
                joIn.Add("admID", Global.pat.adm_Dr);
                joIn.Add("mdtrt_id", MdtrtID);
                joIn.Add("interfaceDr", Global.inf.interfaceDr);
                joIn.Add("billID", Global.pat.billID);
                string pMethodID = "05110002";
                string pMethodDesc = "将登记信息返回给HIS";

                //保存到HIS
                string pInpar = JsonHelper.setIrisInpar(pMethodID, joRegIn).ToString();
                JObject saveRlt = invoker.invokeHISService(pInpar, pMethodDesc);
                if (JsonHelper.parseIrisRtnValue(saveRlt, out pRtnMsg) != 0)
                {
                    // The message tells the user that the insurance registration succeeded but the
                    // hospital save failed.
                    outParam = "中心登记成功但云HIS平台保存失败，请联系管理员！" + pRtnMsg;
                    return -1;
                }
                outParam = "返回给HIS成功";
                return 0;

            }
            catch (Exception e)
            {
                outParam = "HIS保存登记信息出现异常：！" + e.Message;
                return -1;
            }
        }


        //返回登记信息给HIS   获取登记信息接口
        public int returnRegisterInfo(JObject joRegIn, JObject joRegOut, out string outParam)
        {

            try
            {
                string pRtnMsg;
                JObject joIn = joRegIn;
                joIn.Add("admID", Global.pat.adm_Dr);
                // mdtrt_id is read from the insurance response at output.result.mdtrt_id instead
                // of being passed in. This is the only difference from returnRegisterInfoNew.
                joIn.Add("mdtrt_id", JsonHelper.getDestValue(joRegOut, "output.result.mdtrt_id"));
                joIn.Add("interfaceDr", Global.inf.interfaceDr);
                joIn.Add("billID", Global.pat.billID);
                string pMethodID = "05110002";
                string pMethodDesc = "将登记信息返回给HIS";

                //保存到HIS
                string pInpar = JsonHelper.setIrisInpar(pMethodID, joRegIn).ToString();
                JObject saveRlt = invoker.invokeHISService(pInpar, pMethodDesc);
                if (JsonHelper.parseIrisRtnValue(saveRlt, out pRtnMsg) != 0)
                {
                    outParam = "中心登记成功但云HIS平台保存失败，请联系管理员！" + pRtnMsg;
                    return -1;
                }
                outParam = "返回给HIS成功";
                return 0;

            }
            catch (Exception e)
            {
                outParam = "HIS保存登记信息出现异常：！" + e.Message;
                return -1;
            }
        }

        //获取HIS费用
        public int getHisFee(Patients pat, out string outParam)
        {
            outParam = "";
            try
            {
                string pRtnMsg;
                dynamic paramObj = new JObject();
                // The request is built by hand instead of through setIrisInpar. It holds the code,
                // the session from Global.curEvt and a params array with one object of admID,
                // billID and recordID.
                paramObj.code = "05110003";

                paramObj.session = Global.curEvt.jaSession;

                JObject jo = new JObject();
                JArray ja = new JArray();
                jo.Add("admID", pat.adm_Dr);
                jo.Add("billID", pat.billID);
                jo.Add("recordID", pat.recordID);
                ja.Add(jo);
                paramObj.Add("params", JArray.FromObject(ja));

                JObject pJoOutPar = invoker.invokeHISService(paramObj.ToString(), "获取HIS费用");


                // Unlike the other methods, the failure text has no fixed prefix. outParam is only
                // the message that parseIrisRtnValue returns.
                if (JsonHelper.parseIrisRtnValue(pJoOutPar, out pRtnMsg) != 0)
                {
                    outParam = pRtnMsg;
                    return -1;
                }
                else
                {
                    outParam = pJoOutPar.ToString();
                    return 0;
                }

            }
            catch (Exception e)
            {
                outParam = "deleteFee 异常：" + e.Message;
                return -1;
            }
        }


    }
}
