/*
 * Builds a request for service code 09010012 with the catalogue type picked in rbgDirecType_C, one
 * query object, an empty session and the asked-for page sorted by Code ascending, then sends it
 * through invoker. The reply's result.Data fills dgvCenterDirectory and result.TotalCount fills
 * pgCenterDirect; the method returns 0, or -1 when Data is absent.
 */
using System.Windows.Forms;
using System.Data;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// 查询中心目录
        /// </summary>
        private int queryCenterDirectory_09010012(int currentPage, int pageSize)
        {
            string drugType = string.Empty;
            // Any index other than 0, 1 or 2 leaves drugType empty, and the request is still sent
            // with an empty type.
            switch (rbgDirecType_C.SelectedIndex)
            {
                //药品
                case 0:
                    drugType = "drugs";
                    break;
                //诊疗
                case 1:
                    drugType = "diagnosi";
                    break;
                //耗材
                case 2:
                    drugType = "consumables";
                    break;
            }
            dynamic jObject = new JObject();
            jObject.pagination = new JArray();
            jObject.session = new JArray();

            JArray arr = new JArray();
            dynamic query = new JObject();
            query.code = "";
            query.descripts = "";
            query.FindType = new JArray();
            query.TypeID = "";
            query.alias = "";
            query.include = "Hosp";
            query.groupID = "324";
            query.hospID = "25";
            query.type = drugType;
            query.specInput = "";
            arr.Add(query);
            // params is an array holding the single query object.
            jObject.Add("params", JArray.FromObject(arr));

            //session
            dynamic se = new JObject();
            se.userID = "";
            se.locID = "";
            se.groupID = "";
            se.hospID = "";
            se.sessionID = "";
            se.hospCode = "";
            se.language = "";
            se.hostName = "";
            se.ipv4 = "";
            se.ipv6 = "";
            se.mac = "";
            jObject.session.Add(se);

            dynamic page = new JObject();
            page.pageSize = pageSize;
            page.currentPage = currentPage;
            page.sortColumn = "Code";
            page.sortOrder = "asc";
            jObject.pagination.Add(page);

            jObject.code = "09010012";

            string strRes = invoker.invokeInsuService(jObject, "");
            JObject reply = JObject.Parse(strRes);
            // Only a missing or null Data node is reported, and the method then returns before
            // touching the grid or pager, so both keep their previous contents.
            if (reply["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return -1;
            }
            // Data is read as an array of row objects, and Newtonsoft builds the columns from the
            // row properties.
            DataTable dt = (DataTable)reply["result"]["Data"].ToObject(typeof(DataTable));

            // int.Parse throws if TotalCount is not a whole number.
            int total = int.Parse(reply["result"]["TotalCount"].ToString());

            pgCenterDirect.TotalCount = total;
            pgCenterDirect.PageSize = pageSize;

            dgvCenterDirectory.DataSource = dt;
            return 0;
        }
    }
}
