/*
 * Loads one page of the hospital item directory into the grid. Which of three radio buttons is
 * checked decides the query, and the item type picked in rbgDirecType_C and the alias text in
 * tbHISDirectoryFilter narrow it. Each branch builds a business-argument array and a paging array,
 * calls hIS.getHISDir, and ends with a JObject whose result holds Data and
 * TotalCount. The matched branch first fetches mapped records and sends them back as compareArr.
 * The Data table then feeds the grid and is shared as dtImport and dtExport, and any failing call
 * returns -1 with errMsg set by that call.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp;

using DordaVik.Helper;
using DordaVik.Forms;
using DordaVik.Variables;
using static DordaVik.Helper.JsonHelper;
using static DordaVik.Variables.Global;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// currentPage and pageSize go into the paging object sent with each request, and the
        /// method returns 0 once the grid has been bound.
        /// </summary>
        private int queryHISDirectory(int currentPage, int pageSize, out string errMsg)
        {
            errMsg = "";
            string flag = "";
            JObject rtnObj = new JObject();
            JObject bizRtn = new JObject();
            string dirType = string.Empty;
            // Index 0 gives "drugs", 1 gives "diagnosi", 2 gives "consumables", and any other
            // index, such as -1 with nothing picked, gives an empty string; the discard only turns
            // the conditional into a statement.
            _ =rbgDirecType_C.SelectedIndex==0? dirType = "drugs":1==rbgDirecType_C.SelectedIndex? dirType = "diagnosi":2==rbgDirecType_C.SelectedIndex? dirType = "consumables":dirType = "";
            if (rbAll.Checked)
            {
                JArray bizArgs = new JArray();
                JArray dtFind = new JArray();
                flag = "All";
                JObject bizBody = new JObject
                {
                    ["code"] = "",
                    ["descripts"] = "",
                    ["FindType"] = new JArray(),
                    ["TypeID"] = "",
                    ["alias"] = tbHISDirectoryFilter.Text,
                    ["include"] = "Hosp",
                    ["groupID"] = "324",
                    ["hospID"] = Global.inf.hisHospitalDr,
                    ["interfaceDr"] = Global.inf.interfaceDr,
                    ["type"] = dirType, //  "drugs" 药品 "diagnosi"  诊疗项目 "consumables" 耗材
                    ["flag"] = flag,
                    ["specInput"] = ""
                };
                bizArgs.Add(bizBody);

                //普通分页参数
                JObject pageBody = new JObject
                {
                    ["pageSize"] = pageSize,
                    ["currentPage"] = currentPage,
                    ["sortColumn"] = "Code",       //排序字段
                    ["sortOrder"] = "asc"        //排序方向
                };
                dtFind.Add(pageBody);

                // A nonzero result means the request failed, and errMsg then holds the reason.
                int ppResult = hIS.getHISDir(dtFind,bizArgs, out rtnObj, out errMsg);
                if (ppResult != 0)
                {
                    return -1;
                }

                // ConvertHISDir reshapes the raw reply, and parseIrisRtnValue checks its status
                // before the result is read.
                bizRtn = mIS.ConvertHISDir(rtnObj);
                if (parseIrisRtnValue(bizRtn, out errMsg) != 0)
                {
                    return -1;
                }


            }
            if (rbMaped.Checked)
            {
                JArray dtFind = new JArray();
                JArray bizArgs = new JArray();
                flag = "Maped";
                JObject bizBody = new JObject
                {
                    ["alias"] = tbHISDirectoryFilter.Text,
                    ["HospitalDr"] = Global.inf.hospitalDr,
                    ["InterfaceDr"] = Global.inf.interfaceDr,
                    ["hisType"] = dirType
                };
                bizArgs.Add(bizBody);

                JObject pageBody = new JObject
                {
                    ["pageSize"] = pageSize,
                    ["currentPage"] = currentPage,
                    ["sortColumn"] = "HisCode",       //排序字段
                    ["sortOrder"] = "asc"        //排序方向
                };
                dtFind.Add(pageBody);
                // The mapped records for this alias, hospital, interface and type come first,
                // because their result.Data and result.TotalCount are forwarded in the second
                // request.
                JObject arrList = mIS.GetMappedHISDir(dtFind, bizArgs);
                if (parseIrisRtnValue(arrList, out errMsg) != 0)
                {
                    return -1;
                }
                // This body sends hisHospitalDr as hospID, while the first request sent
                // hospitalDr.
                JObject compareBody = new JObject
                {
                    ["TotalCount"] = arrList["result"]["TotalCount"],
                    ["type"] = dirType,
                    ["flag"] = flag,
                    ["hospID"] = Global.inf.hisHospitalDr,
                    ["interfaceDr"] = Global.inf.interfaceDr,
                    ["alias"] = tbHISDirectoryFilter.Text,
                    ["include"] = "Hosp",
                    ["groupID"] = "324",
                    ["compareArr"] = arrList["result"]["Data"]
                };
                // A fresh array makes sure only the new body is sent, while dtFind is reused, so
                // the page and the HisCode sort stay the same.
                bizArgs = new JArray();
                bizArgs.Add(compareBody);

                // The reply goes straight into bizRtn without passing through parseIrisRtnValue as
                // the other branches do.
                int ppResult = hIS.getHISDir(dtFind, bizArgs,out bizRtn, out errMsg);
                if (ppResult != 0)
                {
                    return -1;
                }
            }
            if (rbNoMaped.Checked)
            {
                JArray dtFind = new JArray();
                JArray bizArgs = new JArray();
                // The body matches the All branch, with flag "All"; the only difference is that
                // GetNoMappHISDirTooLarge processes the reply.
                flag = "All"; 
                JObject bizBody = new JObject
                {
                    ["code"] = "",
                    ["descripts"] = "",
                    ["FindType"] = new JArray(),
                    ["TypeID"] = "",
                    ["alias"] = tbHISDirectoryFilter.Text,
                    ["include"] = "Hosp",
                    ["groupID"] = "324",
                    ["hospID"] = Global.inf.hisHospitalDr,
                    ["interfaceDr"] = Global.inf.interfaceDr,
                    ["type"] = dirType,
                    ["flag"] = flag,
                    ["specInput"] = ""
                };
                bizArgs.Add(bizBody);
                JObject pageBody = new JObject
                {
                    ["pageSize"] = pageSize,
                    ["currentPage"] = currentPage,
                    ["sortColumn"] = "Code",       //排序字段
                    ["sortOrder"] = "asc"        //排序方向
                };
                dtFind.Add(pageBody);
                int ppResult = hIS.getHISDir(dtFind, bizArgs, out rtnObj, out errMsg);
                if (ppResult != 0)
                {
                    return -1;
                }

                bizRtn = mIS.GetNoMappHISDirTooLarge(rtnObj);
                if (parseIrisRtnValue(bizRtn, out errMsg) != 0)
                {
                    return -1;
                }
            }
            // int.Parse throws if TotalCount is not a plain integer string.
            DataTable dt = (DataTable)bizRtn["result"]["Data"].ToObject(typeof(DataTable));
            int totalCount = int.Parse(bizRtn["result"]["TotalCount"].ToString());
            // Only the All and matched views update the pager, so the unmatched view keeps its
            // earlier PageSize and TotalCount; PageSize is set to 50 whatever pageSize was passed
            // in.
            if (!rbNoMaped.Checked)
            {
                pgHISDirect.PageSize = 50;
                pgHISDirect.TotalCount = totalCount;
            }
            // Clearing the old binding first makes the grid rebuild its columns from the new
            // table. An empty reply gives a table without columns, so before Load has set the
            // grid's own columns (the constructor's first query) the grid has no first column.
            dgvHISDirectory.DataSource = null;
            dgvHISDirectory.DataSource = dt;
            if (this.dgvHISDirectory.ColumnCount > 0)
                this.dgvHISDirectory.Columns[0].ReadOnly = true;

            // Both fields point to the one DataTable the grid shows, so an edit made through any
            // of the three is seen by all of them.
            this.dtImport = this.dtExport = dt;
            return 0;
        }

    }
}
