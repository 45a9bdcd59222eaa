/*
 * Three lookups that build JSON requests, send them through invoker to the HIS or insurance
 * service and return 0 with the full response JSON in outParam, or -1 with an error text.
 * GetHISDir and GetRelationShipDir wrap their payload with JsonHelper.setIrisInpar under a service
 * code. GetMedInsuDir builds a SQL query itself, escaping each value with EscapeSqlValue, and
 * sends it under "params" with its code set directly. Each method uses
 * JsonHelper.parseIrisRtnValue to decide success and turns any exception into a message.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using System;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /***********************************************************************
         *function: 获取HIS目录
         *description:NetWork
         **********************************************************************/
        public int GetHISDir(out string outParam)
        {
            outParam = "";
            try
            {
                string rtnvalue;
                dynamic inpar = new JObject();           
                string hisBMID = "06010114";
                string artificialParam = JsonHelper.setIrisInpar(hisBMID, inpar).ToString();
                JObject rtnData = invoker.invokeHISService(artificialParam, "获取HIS字典数据信息"); ;
                // A nonzero status means failure, and rtnvalue then carries the message returned
                // to the caller instead of the whole response.
                if (JsonHelper.parseIrisRtnValue(rtnData, out rtnvalue) != 0)  //状态判断
                {
                    outParam = rtnvalue;
                    return -1;
                }
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception err)
            {
                // The exception text is prefixed so the caller can tell a thrown error from a
                // service-reported one.
                outParam = "获取HIS字典数据异常:" + err.Message;
                return -1;
            }
        }

        /***********************************************************************
         *function: 获取医保字典
         *description:NetWork
         **********************************************************************/
        public int GetMedInsuDir(string medInsutype, string searchstr, out string outParam)
        {
            outParam = "";
            try
            {
                // Each value passes through EscapeSqlValue, so a quote in searchstr such as
                // O'Brien becomes O''Brien. Wrapping searchstr in % makes it a substring match, so
                // an empty searchstr matches every non-null description.
                string sqlStr = " SELECT B.ID, B.Code,B.Descripts AS Name FROM HB_Dictionary A  JOIN HB_DictionaryDataDetail B " +
                    "ON A.ID = B.HBDictionary_Dr" +
                    " WHERE A.InsuCode = '" + EscapeSqlValue(medInsutype) + "' And" + "  B.Descripts like '%" + EscapeSqlValue(searchstr) + "%' and A.Interface_Dr = '" + EscapeSqlValue(Global.inf.interfaceDr.ToString()) +"'";
                dynamic pareJobj = new JObject();
                dynamic param = new JObject();
                param.sqlStr = sqlStr;
                JArray pares = new JArray();
                pares.Add(param);
                // The request sent is shaped as {"params":[{"sqlStr":...}],"code":"09010014"}.
                pareJobj["params"] = JArray.FromObject(pares);
                pareJobj.code = "09010014";//查询his-hiscode
                string inpar = pareJobj.ToString();
                JObject rtnData = invoker.invokeInsuService(inpar, "获取医保字典数据");
                // On failure outParam keeps whatever parseIrisRtnValue wrote, so no separate
                // rtnvalue is needed here.
                if (JsonHelper.parseIrisRtnValue(rtnData, out outParam) != 0)  //状态判断
                    return -1;
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception err)
            {
                outParam = "获取医保字典数据异常:" + err.Message;
                return -1;
            }
        }
        /// <summary>
        /// 获取his医保对照字典
        /// </summary>
        /// <param name="type">类型1医嘱/2药品改价</param>
        /// <param name="searchstr">模糊查询</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int GetRelationShipDir(int type, string searchstr, string HisCode, out string outParam)
        {
            outParam = "";
            try
            {
                string rtnvalue;
                dynamic inpar = new JObject();
                inpar.HospitalDr = Global.inf.hospitalDr;
                inpar.InterfaceDr = Global.inf.interfaceDr;
                inpar.HisType = type.ToString();
                // SearchStr and HisCode are added only when at least one is non-empty, and then
                // both are sent. For example, searchstr "abc" with an empty HisCode still sends
                // HisCode as "".
                if (searchstr != "" || HisCode != "")
                {
                    inpar.SearchStr = searchstr;
                    inpar.HisCode = HisCode;
                }
                string hisBMID = "09010111";
                string artificialParam = JsonHelper.setIrisInpar(hisBMID, inpar).ToString();
                JObject rtnData = invoker.invokeInsuService(artificialParam, "获取HIS医保字典对照信息");
                if (JsonHelper.parseIrisRtnValue(rtnData, out rtnvalue) != 0)  //状态判断
                {
                    outParam = rtnvalue;
                    return -1;
                }
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception err)
            {
                outParam = "获取HIS医保字典对照信息异常:" + err.Message;
                return -1;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal. A null value
        /// becomes an empty string, so a null searchstr gives LIKE '%%'.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

    }
}
