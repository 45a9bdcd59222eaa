/*
 * Sends requests to the hospital information system's insurance service and hands its replies back
 * unchanged. Each method builds a JSON request, wraps it with a transaction code through
 * JsonHelper.setIrisInpar (or by hand in GetMappedHISDir), and sends it through
 * invoker.invokeInsuService. Hospital and interface identifiers are read from the shared
 * Variables.Global.inf state, so that state must be set before these calls. Any exception is
 * caught and returned as a JSON reply with code -1, so callers must inspect the returned object
 * instead of catching exceptions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;
using System.Runtime;
using System.Security.Cryptography;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取版本最大号
        /// </summary>
        public JObject getDirectoryMaxVersionNO(Int32 directoryType)
        {
            try
            {
                dynamic joDirVer = new JObject();
                joDirVer.HospitalDr = Variables.Global.inf.hospitalDr;
                joDirVer.InterfaceDr = Variables.Global.inf.interfaceDr;
                // The type sent is one above the caller's index, so a directoryType of 0 is sent
                // as HisType 1.
                joDirVer.HisType = directoryType + 1;
                JObject joData = JsonHelper.setIrisInpar("09010037", joDirVer);
                JObject joRtn = invoker.invokeInsuService(joData.ToString(), "获取版本最大号");
                return joRtn;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取版本号异常：", ex.Message);
            }
        }

        /// <summary>
        /// 插入字典表
        /// </summary>
        public JObject insertDictionary(JObject joData)
        {
            try
            {
                // The caller's object is wrapped as it is, so it must already hold every field the
                // service needs.
                JObject joInsDic = JsonHelper.setIrisInpar("09010073", joData);
                JObject joRtn = invoker.invokeInsuService(joInsDic.ToString(), "插入字典表");
                return joRtn;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典表异常：", ex.Message);
            }
        }

        /// <summary>
        /// 插入字典明细表
        /// </summary>
        public JObject insertDictionaryDataDetail(JArray jaData)
        {
            try
            {
                dynamic joDirectoryDet = new JObject();
                joDirectoryDet.HospitalDr = Variables.Global.inf.hospitalDr;
                joDirectoryDet.InterfaceDr = Variables.Global.inf.interfaceDr;

                // Only the caller's array is wrapped and sent.
                JObject joData = JsonHelper.setIrisInpar("09010074", jaData);
                JObject joRtn = invoker.invokeInsuService(joData.ToString(), "插入字典明细表");
                return joRtn;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典明细表异常：", ex.Message);
            }
        }

        /// <summary>
        /// 转换HIS目录
        ///     控制显示哪些目录是否已经转换过，显示已对照的的医保编码
        /// </summary>
        /// <param name="joHisRtnDir"></param>
        /// <returns></returns>
        public JObject ConvertHISDir(JObject joHisRtnDir)
        {
            try
            {
                dynamic joInpar = new JObject();
                // If the reply has no result node, the inner indexer is applied to null and
                // throws, and the catch turns this into a -1 reply.
                joInpar.TotalCount = joHisRtnDir["result"]["TotalCount"];
                joInpar.HospitalDr = Variables.Global.inf.hospitalDr;
                joInpar.InterfaceDr = Variables.Global.inf.interfaceDr;
                // TotalCount and Data are copied from the earlier HIS reply so the service can
                // mark which rows are already matched.
                joInpar.Data = joHisRtnDir["result"]["Data"];

                JObject joInPut = JsonHelper.setIrisInpar("09010057", joInpar);
                JObject joRtn = invoker.invokeInsuService(joInPut.ToString(), "转换HIS目录分页，显示对照状态及对照的医保编码");
                return joRtn;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "转换HIS目录分页异常：", ex.Message);
            }
        }

        /// <summary>
        /// 获取已对照的HIS目录
        /// </summary>
        /// <param name="jaPagination"></param>
        /// <param name="jaParams"></param>
        /// <returns></returns>
        public JObject GetMappedHISDir(JArray jaPagination, JArray jaParams)
        {
            try
            {
                // The request envelope is built by hand here and uses the session from
                // Variables.Global.curEvt instead of calling setIrisInpar.
                dynamic joInpar = new JObject();
                joInpar.pagination = jaPagination;
                joInpar.session = Variables.Global.curEvt.jaSession;
                // params is a C# keyword, so this key is added with Add rather than set as a
                // dynamic member.
                joInpar.Add("params", jaParams);
                joInpar.code = "09010058";
                JObject joRtn = invoker.invokeInsuService(joInpar.ToString(), "获取已对照目录分页");
                return joRtn;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取已对照目录分页异常：", ex.Message);
            }
        }
    }
}
