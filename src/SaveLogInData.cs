/*
 * Packs one exchange with the insurance centre (encrypted and plain request and reply) together
 * with the current hospital, interface, operator and patient from Global into a JSON request under
 * code 09010021, and sends it through InvokeHelper. Exceptions while building or sending are
 * caught and only written to the local log.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik
{

    internal class SaveLogInData
    {
        
        /// <summary>
        /// 保存日志到数据库
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        /// <param name="inParamPlain"></param>
        /// <param name="outParamPlain"></param>
        private void saveCenterLog(String inParam, String outParam, String inParamPlain, String outParamPlain)
        {
            dynamic joRequest = new JObject();
            string infoResult = "";
            try
            {
                // The params value is an array holding a single record object.
                JArray jaParams = new JArray();
                JObject joLog = new JObject();
                joLog.Add("inParam", inParam);
                joLog.Add("outParam", outParam);
                joLog.Add("inParamPlain", inParamPlain);
                joLog.Add("outParamPlain", outParamPlain);
                joLog.Add("HospitalDr", Global.inf.hospitalDr);
                joLog.Add("InterfaceDr", Global.inf.interfaceDr);
                joLog.Add("updateUserID", Global.user.ID);
                joLog.Add("psn_no", Global.pat.psn_no);
                jaParams.Add(joLog);

                joRequest.code = "09010021";
                joRequest.Add("params", jaParams);
                InvokeHelper invokeHelper = new InvokeHelper();
                infoResult = invokeHelper.invokeInsuService(joRequest.ToString(), "保存日志到数据库").ToString();
            }
            catch (Exception E)
            {
                // On any exception, including a null Global.inf, Global.user or Global.pat, an
                // error JSON with code -100 and the exception message is built and logged instead.
                infoResult = JsonHelper.setExceptionJson(-100, "保存日志异常", E.Message).ToString();
                Global.writeLog_Iris("保存日志异常:" + infoResult.ToString());
            }
        }
    }
}
