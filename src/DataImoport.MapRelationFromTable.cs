/*
 * Adds mapping rows for HIS dictionary entries that the grid does not yet show. Each dtHis row
 * whose code matches no HISCode cell in dgv is sent alone to service 09010040 with empty insurance
 * fields and state 0. The invoker field declared here also makes the platform calls of the other
 * DataImoport methods. The return carries minus the number of failed inserts, or -1 when an
 * exception stops the loop.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        private InvokeHelper invoker = new InvokeHelper();
        public JObject ImportToMapRelationFromDT(int HisType, DataTable dtHis, DataGridView dgv, Sunny.UI.UIProcessBar ProcessBar)
        {
            int faildNumber = 0;
            int processed = 0;
            string result_msg = "";
            string hisTypeName = "";
            try
            {
                ProcessBar.Maximum = dtHis.Rows.Count;

                // Only 63, 70 and 229 have a type name; any other HisType is sent with an empty
                // name.
                if (HisType == 63) hisTypeName = "收费类别";
                else if (HisType == 70) hisTypeName = "剂型";
                else if (HisType == 229) hisTypeName = "用法";

                for (int r = 0; r < dtHis.Rows.Count; r++)
                {
                    bool isExists = false;
                    ProcessBar.Value = processed + 1;
                    Application.DoEvents();
                    string HisCode = dtHis.Rows[r]["code"].ToString();
                    string HisName = dtHis.Rows[r]["desc"].ToString();
                    string HisID = dtHis.Rows[r]["id"].ToString();
                    // Scans every grid row without stopping early; a null cell value throws and
                    // ends the whole import with -1.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].Cells["HISCode"].Value.ToString() == HisCode) isExists = true;
                    }
                    if (!isExists)
                    {
                        JArray inputParam = new JArray();

                        dynamic item = new JObject();
                        // Sent with empty ID and DiretoryDr, while ChargeItemDr carries the
                        // table's id column.
                        item.ID = "";
                        item.HospitalDr = Global.inf.hospitalDr;
                        item.updateUserID = Global.user.ID;
                        item.InterfaceDr = Global.inf.interfaceDr;
                        item.HISCode = HisCode;
                        item.HISName = HisName;
                        item.ChargeItemDr = HisID;
                        item.DiretoryDr = "";
                        item.State = 0;
                        item.HisType = HisType;
                        item.HisTypeName = hisTypeName;
                        item.InsuCode = "";
                        item.InsuName = "";
                        item.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        inputParam.Add(item);

                        JObject json = new JObject();
                        json.Add(new JProperty("params", inputParam));
                        json.Add("code", "09010040");

                        JObject res = invoker.invokeInsuService(json.ToString(), "插入对照信息");
                        if (res["errorCode"].ToString() != "0")
                        {
                            faildNumber++;
                            // Each failure puts a CRLF in front and appends its message, so
                            // failures "A" then "B" give "\r\n\r\nAB".
                            result_msg = "\r\n" + result_msg + res["errorMessage"].ToString();
                        }

                    }
                    processed++;
                }

                return JsonHelper.setExceptionJson(0 - faildNumber, result_msg, null);
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "ImportToMapRelation", ex.Message);
            }
        }
    }
}
