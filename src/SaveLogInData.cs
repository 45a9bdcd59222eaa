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
            dynamic obj = new JObject();
            string infoResult = "";
            try
            {
                // The params value is an array holding a single record object.
                JArray array = new JArray();
                JObject razi = new JObject();
                razi.Add("inParam", inParam);
                razi.Add("outParam", outParam);
                razi.Add("inParamPlain", inParamPlain);
                razi.Add("outParamPlain", outParamPlain);
                razi.Add("HospitalDr", Global.inf.hospitalDr);
                razi.Add("InterfaceDr", Global.inf.interfaceDr);
                razi.Add("updateUserID", Global.user.ID);
                razi.Add("psn_no", Global.pat.psn_no);
                array.Add(razi);

                obj.code = "09010021";
                obj.Add("params", array);
                InvokeHelper invokeHelper = new InvokeHelper();
                infoResult = invokeHelper.invokeInsuService(obj.ToString(), "保存日志到数据库").ToString();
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
