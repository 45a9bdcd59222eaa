/*
 * Looks up the display name for a code in an insurance dictionary, caching each category's rows in
 * this instance after the first fetch through GetMedInsuDir.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保平台字典服务
    /// </summary>
    class InsuServices
    {
        HisIrisServices hIS = new HisIrisServices();
        //平台字典明细，按字典类别首次使用时经GetMedInsuDir（09010014）读取
        Dictionary<string, JArray> dictionaries = new Dictionary<string, JArray>();

        /// <summary>
        /// 取平台字典中代码的名称，找不到时返回代码本身
        /// </summary>
        /// <param name="interfaceDr">接口ID（GetMedInsuDir按Global.inf.interfaceDr过滤）</param>
        /// <param name="dictionaryCode">字典类别（如JGBM、AKA063）</param>
        /// <param name="code">代码</param>
        public string getSpecDictionaryValue(string interfaceDr, string dictionaryCode, string code)
        {
            JArray rows;
            if (!dictionaries.TryGetValue(dictionaryCode, out rows))
            {
                string outParam;
                // On a failed fetch or a reply without a result array, nothing is cached, so the
                // next call for that category fetches again, and the code itself is returned.
                if (hIS.GetMedInsuDir(dictionaryCode, "", out outParam) != 0) return code;
                rows = JObject.Parse(outParam)["result"] as JArray;
                if (rows == null) return code;
                dictionaries[dictionaryCode] = rows;
            }
            // The first row whose Code text equals code wins; with no match the code is returned
            // unchanged.
            JToken row = rows.FirstOrDefault(t => t["Code"]?.ToString() == code);
            return row == null ? code : row["Name"].ToString();
        }
    }
}
