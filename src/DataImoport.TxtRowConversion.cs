/*
 * Builds catalogue records from out-file lines and submits them. The three public wrappers differ
 * only in the numeric HisType (1, 2, 3) and the type name they pass to one shared builder, and
 * applyDataToIris sends a whole batch in one platform call.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// 药品目录out文件的一行（以'|'分隔）转为医保目录记录
        /// </summary>
        public JObject GetDrugsJsonByTxt(string[] fields)
        {
            // HisType is one above the caller's directoryType index, e.g. index 0 (drugs) gives 1.
            return GetDirectoryJsonByTxt(fields, 1, "药品");
        }

        /// <summary>
        /// 医疗服务项目out文件的一行转为医保目录记录
        /// </summary>
        public JObject GetMedicalServiceJsonByTxt(string[] fields)
        {
            return GetDirectoryJsonByTxt(fields, 2, "诊疗");
        }

        /// <summary>
        /// 医用材料out文件的一行转为医保目录记录
        /// </summary>
        public JObject GetMaterialJsonByTxt(string[] fields)
        {
            return GetDirectoryJsonByTxt(fields, 3, "材料");
        }

        //out文件：第0列HIS编码，第2列医保编码，第3列医保名称
        private JObject GetDirectoryJsonByTxt(string[] fields, int hisType, string hisTypeName)
        {
            // Fields 0 and 1 are not read here; fewer than four fields throws
            // IndexOutOfRangeException.
            JObject jo = new JObject();
            jo.Add("Code", fields[2]);
            jo.Add("Name", fields[3]);
            jo.Add("HisType", hisType);//0药品 1诊疗 2材料   医保接口传递+1
            jo.Add("HisTypeName", hisTypeName);
            jo.Add("ValidFlag", 1);
            jo.Add("UseFlag", 1);
            jo.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            jo.Add("HospitalDr", Global.inf.hospitalDr);
            jo.Add("InterfaceDr", Global.inf.interfaceDr);
            jo.Add("updateUserID", Global.user.ID);
            return jo;
        }

        /// <summary>
        /// 批量提交到医保平台（一次调用）
        /// </summary>
        /// <param name="code">平台服务号</param>
        /// <param name="rows">记录</param>
        public JObject applyDataToIris(string code, JArray rows)
        {
            try
            {
                return invoker.invokeInsuService(JsonHelper.setIrisInpar(code, rows).ToString(), "批量导入医保目录");
            }
            catch (Exception e)
            {
                // Exceptions become a -1 result naming this method, so batch callers count the
                // failure instead of stopping.
                return JsonHelper.setExceptionJson(-1, "applyDataToIris", e.Message);
            }
        }
    }
}
