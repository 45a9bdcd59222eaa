/*
 * Wraps the insurance platform queries used for manual directory mapping and for reversal lookups.
 * Each method packs a JObject with a service code through JsonHelper.setIrisInpar and sends it
 * through an InvokeHelper. Results come back as JObjects, and a failure inside a method is
 * returned as the JSON built by JsonHelper.setExceptionJson, not thrown. GetNoMappHISDirTooLarge
 * differs from GetNoMappHISDir in what it sends: only item codes go to the service, and the full
 * rows are rebuilt locally from the HIS input.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Shared InvokeHelper for methods that don't create their own; methods that declare a
        /// local invoker hide this field inside their bodies.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper(); //反射对象
        AnalysisXML AnXML = new AnalysisXML();


        #region 手工对码部分
        /// <summary>
        /// 获取未对照的医院目录
        /// </summary>
        /// <returns></returns>
        public JObject GetNoMappHISDir(JObject joHisRtnDir)
        {
            try
            {
                // Expects joHisRtnDir to hold result.TotalCount and result.Data, and forwards both
                // unchanged, so every field of every HIS row goes to service code 09010088. A
                // missing result node makes the indexing throw, which the catch returns as
                // exception JSON. The reply is returned without any errorCode check, leaving that
                // to the caller.
                dynamic Temp = new JObject();
                Temp.TotalCount = joHisRtnDir["result"]["TotalCount"];
                Temp.HospitalDr = Global.inf.hospitalDr;
                Temp.InterfaceDr = Global.inf.interfaceDr;
                Temp.Data = joHisRtnDir["result"]["Data"];
                JObject joResult = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010088", Temp).ToString(), "获取未对照目录");

                return joResult;

            }
            catch (Exception error)
            {
                return JsonHelper.setExceptionJson(-1, "获取未对照目录异常：", error.Message);
            }

        }

        /// <summary>
        /// 获取未对照的医院目录太大的话导致程序卡顿
        /// </summary>
        /// <returns></returns>
        public JObject GetNoMappHISDirTooLarge(JObject joHisRtnDir)
        {
            // strJson stays empty unless the compression step is reached, so the finally log
            // records an empty result after any exception.
            string strJson = "";
            try
            {
                // Cuts each HIS row down to its itemCode alone, so the request stays small however
                // many fields the rows carry. A row without itemCode makes ToString on null throw,
                // and the whole call returns exception JSON.
                JArray temparr = JArray.Parse(joHisRtnDir["result"]["Data"].ToString());
                JArray jaItemCode = new JArray();
                for (int i = 0; i < temparr.Count; i++)
                {
                    JObject joItemCode = new JObject();
                    joItemCode.Add("itemCode", (temparr[i]["itemCode"]).ToString());
                    jaItemCode.Add(joItemCode);
                }

                dynamic Temp = new JObject();
                Temp.TotalCount = joHisRtnDir["result"]["TotalCount"];
                Temp.HospitalDr = Global.inf.hospitalDr;
                Temp.InterfaceDr = Global.inf.interfaceDr;
                Temp.Data = jaItemCode;
                JObject joResult = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010088", Temp).ToString(), "获取未对照目录");

                JArray NewData = JArray.Parse(joHisRtnDir["result"]["Data"].ToString()); //HIS
                JArray OldData = JArray.Parse(joResult["result"]["Data"].ToString()); //医保
                JArray arr = new JArray();
                // Keeps the full HIS row for each item code the service sent back, in HIS order.
                // For example, HIS codes A, B, C with reply codes C and A give rows A and C. A row
                // is added once per matching reply entry, so a repeated reply code repeats the
                // row.
                for (int i = 0; i < NewData.Count; i++)
                {
                    string NewItemCode = (NewData[i]["itemCode"]).ToString();
                    for (int j = 0; j < OldData.Count; j++)
                    {
                        string OldItemCode = (OldData[j]["itemCode"]).ToString();
                        if (NewItemCode == OldItemCode)
                        {
                            JObject joItem = JObject.Parse((NewData[i]).ToString());
                            arr.Add(joItem);
                        }
                    }
                }

                JObject resultTemp = new JObject();
                // TotalCount is copied from the service reply rather than counted from arr.
                resultTemp.Add("TotalCount", joResult["result"]["TotalCount"]);
                resultTemp.Add("Data", arr);

                JObject json = new JObject();
                // errorCode and errorMessage are copied from the reply as they are, without being
                // checked here.
                json.Add("errorCode", joResult["errorCode"]);
                json.Add("errorMessage", joResult["errorMessage"]);
                json.Add("result", resultTemp);
                // The compressed text is only used for the log; the caller receives the
                // uncompressed json.
                strJson = JsonHelper.Compress(json); //压缩
                return json;
            }
            catch (Exception error)
            {
                return JsonHelper.setExceptionJson(-1, "获取未对照目录异常：", error.Message);
            }
            finally
            {
                // Runs on success and on exception alike, logging the compressed HIS input next to
                // strJson.
                Global.writeLog_Iris("获取未对照目录信息DLL内部拼接:", "05111002接口服务的返回值 " + JsonHelper.Compress(joHisRtnDir), strJson);
            }
        }

        /// <summary>
        /// 自定义修改目录
        /// </summary>
        /// <returns></returns>
        public JObject UpdateDirectoryBySelf(JObject joIn)
        {
            try
            {
                // Reads interface settings through a new MIIrisServices instance. When both
                // InsuCurrencyCataLogue and HospitalDr_TY are non-empty, they replace the current
                // hospital and interface IDs in the request; otherwise Global.inf supplies them.
                MIIrisServices miFun = new MIIrisServices();
                JObject interFaceInfo = miFun.getInterface_TY(Global.inf.interfaceDr.ToString(), ""); //医保信息
                string InsuCurrencyCataLogue = JsonHelper.getDestValue(interFaceInfo, "InsuCurrencyCataLogue");
                string InterfaceName_TY = JsonHelper.getDestValue(interFaceInfo, "InterfaceName_TY");
                string HospitalName = JsonHelper.getDestValue(interFaceInfo, "HospitalName"); //医院名称
                string HospitalDr_TY = JsonHelper.getDestValue(interFaceInfo, "HospitalDr_TY");
                // DeepClone leaves the caller's joIn untouched. If joIn already has updateUserID,
                // HospitalDr or InterfaceDr, Add throws and the catch returns exception JSON.
                JObject paraDeepClone = (JObject)(joIn.DeepClone());
                if ((InsuCurrencyCataLogue != "") && (HospitalDr_TY != ""))
                {
                    paraDeepClone.Add("updateUserID", Global.user.ID);
                    paraDeepClone.Add("HospitalDr", HospitalDr_TY); //医院ID
                    paraDeepClone.Add("InterfaceDr", InsuCurrencyCataLogue); //接口ID
                }
                else
                {
                    paraDeepClone.Add("updateUserID", Global.user.ID);
                    paraDeepClone.Add("HospitalDr", Global.inf.hospitalDr); //医院ID
                    paraDeepClone.Add("InterfaceDr", Global.inf.interfaceDr); //接口ID
                }
                InvokeHelper invoker = new InvokeHelper();
                JObject joResult = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010035", paraDeepClone).ToString(),
                    "手动修改医保目录表");
                return joResult;
            }
            catch (Exception error)
            {
                return JsonHelper.setExceptionJson(-1, "手动修改医保目录表异常：", error.Message);
            }
        }

        #endregion

        #region 医保冲正

        //查询交易日志
        public JObject QueryTransactionLog(JObject joSqlStr)
        {
            try
            {
                // Passes the caller's query object through unchanged with code 09010060 and
                // returns the reply unchecked.
                InvokeHelper invoker = new InvokeHelper();
                JObject joResult = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010060", joSqlStr).ToString(),
                    "查询交易日志（冲正）");
                return joResult;
            }
            catch (Exception error)
            {
                return JsonHelper.setExceptionJson(-1, "查询交易日志（冲正）异常：", error.Message);
            }
        }
        //查询结算信息
        public JObject QuerySettlementInfo(JObject joSqlStr)
        {
            try
            {
                // Same pattern as the log query, with code 09010059; the reply is returned as is.
                InvokeHelper invoker = new InvokeHelper();
                JObject joResult = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010059", joSqlStr).ToString(),
                    "查询结算信息");
                return joResult;
            }
            catch (Exception error)
            {
                return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", error.Message);
            }
        }
        #endregion 医保冲正
    }

}
