using System.Linq;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保平台字典服务
    /// </summary>
    class InsuServices
    {
        InvokeHelper invoker = new InvokeHelper();
        //平台字典明细（HB_Dictionary/HB_DictionaryDataDetail），首次使用时经09010014读取
        JArray jaDictionary = null;

        /// <summary>
        /// 取平台字典中代码的名称，找不到时返回代码本身
        /// </summary>
        /// <param name="interfaceDr">接口ID</param>
        /// <param name="dictionaryCode">字典类别（如JGBM、AKA063）</param>
        /// <param name="code">代码</param>
        public string getSpecDictionaryValue(string interfaceDr, string dictionaryCode, string code)
        {
            if (jaDictionary == null)
            {
                dynamic param = new JObject();
                param.sqlStr = " SELECT A.Interface_Dr, A.InsuCode, B.Code, B.Descripts AS Name FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr";
                dynamic pareJobj = new JObject();
                pareJobj["params"] = new JArray(param);
                pareJobj.code = "09010014";
                string inpar = pareJobj.ToString();
                JObject rtnData = invoker.invokeInsuService(inpar, "获取医保字典数据");
                jaDictionary = rtnData["result"] as JArray;
                if (jaDictionary == null) return code;
            }
            JToken row = jaDictionary.FirstOrDefault(t => t["Interface_Dr"]?.ToString() == interfaceDr
                && t["InsuCode"]?.ToString() == dictionaryCode && t["Code"]?.ToString() == code);
            return row == null ? code : row["Name"].ToString();
        }
    }
}
