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
    }
}
