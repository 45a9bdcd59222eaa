/*
 * Loads the complete row set for the directory view currently picked on the form into dtExport,
 * for export to a file. It does not bind the grid. The checked radio button picks the query, and
 * the item type and alias filter narrow it. Each branch builds a business-argument array and a
 * paging array and calls hIS.getHISDir. The All and unmatched replies are reshaped by
 * mIS.ConvertHISDir and mIS.GetNoMappHISDir. The matched branch first fetches mapped records
 * through mIS.GetMappedHISDir and forwards them as compareArr. Any failing call returns -1 with
 * errMsg set by that call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {

        private int queryHISDirectoryOfExport(out string errMsg)
        {
            errMsg = "";
            string specFlag = "";
            // Index 0 gives "drugs", 1 gives "diagnosi" and 2 gives "consumables". Any other
            // index, such as -1 when nothing is picked, leaves specFlag empty.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    specFlag = "drugs";
                    break;
                case 1:
                    specFlag = "diagnosi";
                    break;
                case 2:
                    specFlag = "consumables";
                    break;
            }
            JObject rtnObj = new JObject();
            JObject bizRtn = new JObject();
            InvokeHelper invokeHelper = new InvokeHelper();
            string flag = "";
            // The three checks are separate ifs, not else-ifs. If no button is checked, dtExport
            // is left as it was and 0 is returned.
            if (this.rbAll.Checked)
            {
                JArray dtFind = new JArray();
                JArray bizArgs = new JArray();
                flag = "All";
                dynamic in_ = new JObject();
                in_.code = "";
                in_.descripts = "";
                in_.FindType = new JArray();
                in_.TypeID = "";
                in_.alias = tbHISDirectoryFilter.Text;
                in_.include = "Hosp";
                in_.groupID = "324";
                in_.hospID = Global.inf.hisHospitalDr;
                in_.interfaceDr = Global.inf.interfaceDr;
                in_.type = specFlag;
                in_.flag = flag;
                in_.specInput = "";
                bizArgs.Add(in_);
                dynamic page = new JObject();
                // Only page 1 is requested, so at most 5000 rows sorted by Code reach dtExport in
                // this view.
                page.pageSize = 5000;
                page.currentPage = 1;
                page.sortColumn = "Code";
                page.sortOrder = "asc";
                dtFind.Add(page);
                // A nonzero result means the request failed, and errMsg then holds the reason.
                if (hIS.getHISDir(dtFind, bizArgs, out rtnObj, out errMsg) != 0)
                {
                    return -1;
                }
                else
                {
                    // The raw reply is reshaped first, then its status is checked before
                    // result.Data is read.
                    bizRtn = mIS.ConvertHISDir(rtnObj);
                    if (JsonHelper.parseIrisRtnValue(bizRtn, out errMsg) != 0)
                    {
                        return -1;
                    }
                    // The converted table replaces dtExport, so the previous export set is
                    // dropped.
                    dtExport = (DataTable)bizRtn["result"]["Data"].ToObject(typeof(DataTable));
                }
            }
            if (this.rbMaped.Checked)
            {
                JArray dtFind = new JArray();
                JArray bizArgs = new JArray();
                flag = "Maped";
                dynamic in_ = new JObject();
                in_.alias = tbHISDirectoryFilter.Text;
                in_.HospitalDr = Global.inf.hospitalDr;
                in_.InterfaceDr = Global.inf.interfaceDr;
                in_.hisType = specFlag;
                bizArgs.Add(in_);
                dynamic page = new JObject();
                page.pageSize = 5000;
                page.currentPage = 1;
                page.sortColumn = "HisCode";
                page.sortOrder = "asc";
                dtFind.Add(page);
                // The mapped records come first, because their result.Data and result.TotalCount
                // are forwarded in the second request.
                JObject output = mIS.GetMappedHISDir(dtFind, bizArgs);
                if (JsonHelper.parseIrisRtnValue(output, out errMsg) != 0)
                {
                    return -1;
                }
                // in_ is pointed at a fresh object, so the second body carries only these keys.
                // dtFind is reused, which keeps page 1, size 5000 and the HisCode sort.
                in_ = new JObject();
                in_.TotalCount = output["result"]["TotalCount"];
                in_.type = specFlag;
                in_.flag = flag;
                in_.hospID = Global.inf.hisHospitalDr;
                in_.interfaceDr = Global.inf.interfaceDr;
                in_.alias = tbHISDirectoryFilter.Text;
                in_.include = "Hosp";
                in_.groupID = "324";
                in_.compareArr = output["result"]["Data"];
                JArray compareArr = new JArray();
                compareArr.Add(in_);
                if (hIS.getHISDir(dtFind, compareArr, out bizRtn, out errMsg) != 0)
                {
                    return -1;
                }
                else
                {
                    // The reply's result.Data is converted directly here, with no reshaping step
                    // before it.
                    dtExport = (DataTable)bizRtn["result"]["Data"].ToObject(typeof(DataTable));
                }
            }
            if (this.rbNoMaped.Checked)
            {
                JArray dtFind = new JArray();
                JArray bizArgs = new JArray();
                // The body matches the All branch and also uses flag "All". The page size of 10000
                // and the GetNoMappHISDir step are what differ.
                flag = "All";
                dynamic in_ = new JObject();
                in_.code = "";
                in_.descripts = "";
                in_.FindType = new JArray();
                in_.TypeID = "";
                in_.alias = tbHISDirectoryFilter.Text;
                in_.include = "Hosp";
                in_.groupID = "324";
                in_.hospID = Global.inf.hisHospitalDr;
                in_.interfaceDr = Global.inf.interfaceDr;
                in_.type = specFlag;
                in_.flag = flag;
                in_.specInput = "";
                bizArgs.Add(in_);
                dynamic page = new JObject();
                page.pageSize = 10000;
                page.currentPage = 1;
                page.sortColumn = "Code";
                page.sortOrder = "asc";
                dtFind.Add(page);
                if (hIS.getHISDir(dtFind, bizArgs, out rtnObj, out errMsg) != 0)
                {
                    return -1;
                }
                else
                {
                    bizRtn = mIS.GetNoMappHISDir(rtnObj);
                    if (JsonHelper.parseIrisRtnValue(bizRtn, out errMsg) != 0)
                    {
                        return -1;
                    }
                    else
                    {
                        dtExport = (DataTable)bizRtn["result"]["Data"].ToObject(typeof(DataTable));
                    }
                }

            }
            // Reaching here means every request made for the checked view succeeded.
            return 0;
        }
    }
}
