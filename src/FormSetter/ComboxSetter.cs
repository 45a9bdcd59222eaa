/*
 * Binds two combo boxes to platform data, one to the interface list and one to the insurance
 * dictionary for a given code. Each method turns the JSON reply into a DataTable and uses it as
 * the data source.
 */
using System;
using System.Data;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using Sunny.UI;

namespace DordaVik.FormSetter
{
    class ComboxSetter
    {
        /// <summary>
        /// 医保接口下拉框：数据源为平台接口信息（09010003）的全部行
        /// </summary>
        /// <param name="cbx"></param>
        public void setCbxInterfaceDataSource(UIComboBox cbx)
        {
            MIIrisServices mIS = new MIIrisServices();
            JObject joOut = mIS.getInterface();
            DataTable dt = (DataTable)joOut["result"]["data"].ToObject(typeof(DataTable));
            //调用方按InterfaceNO读取接口编码，平台行中为InterfaceID
            if (!dt.Columns.Contains("InterfaceNO")) dt.Columns.Add("InterfaceNO", typeof(string), "InterfaceID");
            cbx.DisplayMember = "InterfaceName";
            cbx.ValueMember = "ID";
            cbx.DataSource = dt;
        }

        /// <summary>
        /// 医保字典（09010014）填充下拉框，值为字典编码，默认不选（不过滤）
        /// </summary>
        public void setCbxDictionary(UIComboBox cbx, string insuCode)
        {
            string outParam;
            HisIrisServices hIS = new HisIrisServices();
            // A non-zero return throws with outParam as the message, and a reply without result
            // throws with its errorMessage.
            if (hIS.GetMedInsuDir(insuCode, "", out outParam) != 0)
                throw new Exception(outParam);
            JObject joRtn = JObject.Parse(outParam);
            if (joRtn["result"] == null)
                throw new Exception(joRtn["errorMessage"]?.ToString());
            DataTable dt = (DataTable)joRtn["result"].ToObject(typeof(DataTable));
            cbx.DisplayMember = "Name";
            cbx.ValueMember = "Code";
            cbx.DataSource = dt;
            cbx.SelectedIndex = -1;
        }
    }
}
