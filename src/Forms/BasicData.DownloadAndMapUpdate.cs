/*
 * Downloads center directories and insurance dictionaries into the platform, and maintains single
 * mapping records. downFunNO turns a directory-type index into the download transaction number.
 * SingleDownload reads the file that the download returns and posts its rows in batches of 50.
 * AutoDownload first asks the platform for the highest stored version. downloadDicionary groups
 * dictionary rows under a parent record per type. CancleMapping and UpdateNationCodeInfo each send
 * one record for the current HIS directory row through invoker and update that row when errorCode
 * is 0. The download loops drive a UIProcessBar and call Application.DoEvents per row so the form
 * keeps repainting.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// 目录类型(rbgDirecType下标0-10)对应的中心目录下载交易号，下标8字典表走1901
        /// </summary>
        private readonly string[] downFunNO = { "1301", "1305", "1306", "1307", "1308", "1309", "1310", "1311", "1901", "1302", "1303" };

        /// <summary>
        /// 医保字典下载(1901)，写入字典表(09010073)和字典明细表(09010074)
        /// </summary>
        private int downloadDicionary(JObject data, UIProcessBar bar, out string Errinfo)
        {
            // Every failure returns -1, with Errinfo from whichever parse failed; a center-side
            // failure returns before anything is written.
            JObject joRtn = cBus.DownDictionay(data);
            if (JsonHelper.parseCenterRtnValue(joRtn, out Errinfo) != 0)
                return -1;
            // A parent dictionary record is inserted only when type differs from the previous
            // row's. Rows of one type are therefore expected to be adjacent, and a type that
            // appears again later gets another insertDictionary call.
            JArray list = (JArray)joRtn["output"]["list"];
            JArray rows = new JArray();
            string type = null, dicDr = "";
            // The progress bar runs from 1 to list.Count. An empty list writes nothing and returns
            // 0.
            bar.Maximum = list.Count;
            for (int i = 0; i < list.Count; i++)
            {
                bar.Value = i + 1;
                Application.DoEvents();
                if (list[i]["type"].ToString() != type)
                {
                    //同步字典主表，取字典主表ID
                    type = list[i]["type"].ToString();
                    JObject jm = new JObject { { "HospitalDr", Global.inf.hospitalDr }, { "InterfaceDr", Global.inf.interfaceDr }, { "InsuCode", type } };
                    JObject joDic = mIS.insertDictionary(jm);
                    if (JsonHelper.parseIrisRtnValue(joDic, out Errinfo) != 0)
                        return -1;
                    // dicDr is the parent ID returned by the insert and is stamped on every detail
                    // row until the type changes.
                    dicDr = JsonHelper.getDestValue(joDic, "data.HBDictionaryDr");
                }
                dynamic jo = new JObject();
                jo.ID = "";
                jo.updateUserID = Global.user.ID;
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.InterfaceDr = Global.inf.interfaceDr;
                jo.HBDictionaryDr = dicDr;
                jo.Code = list[i]["value"];
                jo.Descripts = list[i]["label"];
                // PinyinSearchCode carries the dictionary type code for each detail row.
                jo.PinyinSearchCode = type;
                rows.Add(jo);
                // Rows are flushed every 50 and at the last row, so 120 rows go out as 50, 50 and
                // 20. Replacing rows after each flush keeps a batch from being sent twice.
                if (rows.Count == 50 || i == list.Count - 1)
                {
                    if (JsonHelper.parseIrisRtnValue(mIS.insertDictionaryDataDetail(rows), out Errinfo) != 0)
                        return -1;
                    rows = new JArray();
                }
            }
            return 0;
        }

        /// <summary>
        /// 按版本号下载中心目录文件(同导入文件，每行以'|'分隔：首列医保编码、次列名称、末列版本号)，每50条写入医保目录表(09010035)
        /// </summary>
        private int SingleDownload(string ver, int directoryType, UIProcessBar bar, out string Errinfo)
        {
            // directoryType indexes downFunNO, so it must be 0 to 10. ver is passed through
            // unchanged.
            JObject joRtn = hBus.DownloadDirectory(downFunNO[directoryType], ver);
            if (JsonHelper.parseIrisRtnValue(joRtn, out Errinfo) != 0)
                return -1;
            // The file at filePath is read as GB2312 text, one directory entry per line.
            string[] lines = File.ReadAllLines(joRtn["filePath"].ToString(), Encoding.GetEncoding("gb2312"));
            JArray rows = new JArray();
            bar.Maximum = lines.Length;
            for (int i = 0; i < lines.Length; i++)
            {
                bar.Value = i + 1;
                Application.DoEvents();
                // Each line is split on '|': the first field is Code, the second is Name (empty if
                // there is only one field), and the last is VersionNO. For example, A|B|C|5 gives
                // Code A, Name B and VersionNO 5, while a line holding only A gives Name "" and
                // VersionNO A.
                string[] arr = lines[i].Split('|');
                dynamic jo = new JObject();
                jo.Code = arr[0];
                jo.Name = arr.Length > 1 ? arr[1] : "";
                // HisType is 1-based (index 0 is stored as 1), the same numbering the mapping code
                // gets from rbgDirecType_C.SelectedIndex + 1.
                jo.HisType = directoryType + 1;
                jo.HisTypeName = rbgDirecType.Items[directoryType].ToString();
                jo.VersionNO = arr[arr.Length - 1];
                jo.ValidFlag = 1;
                jo.UseFlag = 1;
                jo.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                jo.updateUserID = Global.user.ID;
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.InterfaceDr = Global.inf.interfaceDr;
                rows.Add(jo);
                // This uses the same 50-row batching as the dictionary download, posted with code
                // 09010035.
                if (rows.Count == 50 || i == lines.Length - 1)
                {
                    JObject res = bus.applyDataToIris("09010035", rows);
                    if (JsonHelper.parseIrisRtnValue(res, out Errinfo) != 0)
                        return -1;
                    rows = new JArray();
                }
            }
            return 0;
        }

        /// <summary>
        /// 自动下载：取平台该类目录的最大版本号(09010037)，从该版本起下载
        /// </summary>
        private int AutoDownload(int directoryType, UIProcessBar bar, out string Errinfo)
        {
            JObject joVer = mIS.getDirectoryMaxVersionNO(directoryType);
            if (JsonHelper.parseIrisRtnValue(joVer, out Errinfo) != 0)
                return -1;
            // An empty version from the platform becomes "0", so a directory type with nothing
            // stored yet downloads from version 0.
            string ver = JsonHelper.getDestValue(joVer, "result.VersionNO");
            return SingleDownload(ver == "" ? "0" : ver, directoryType, bar, out Errinfo);
        }

        /// <summary>
        /// 取消当前HIS目录的对照(09010041)
        /// </summary>
        private void CancleMapping()
        {
            if (dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请先查询HIS目录");
                return;
            }
            int row = dgvHISDirectory.CurrentRow.Index;
            // The MapID of the bound row identifies the mapping to cancel. HisType is taken from
            // rbgDirecType_C at call time, not from the row.
            DataRow hisDr = ((DataRowView)dgvHISDirectory.Rows[row].DataBoundItem).Row;   //选中行(表格排序后下标与表的下标不同)
            JArray arr = new JArray();
            dynamic mapRecord = new JObject();
            mapRecord.ID = hisDr["MapID"];                                           //对照表ID
            mapRecord.HospitalDr = Global.inf.hospitalDr;
            mapRecord.updateUserID = Global.user.ID;
            mapRecord.InterfaceDr = Global.inf.interfaceDr;
            mapRecord.State = 0;                                                     //目录状态，0-失效
            mapRecord.HisType = rbgDirecType_C.SelectedIndex + 1;
            mapRecord.HISCode = dgvHISDirectory.Rows[row].Cells["itemCode"].Value;
            mapRecord.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            arr.Add(mapRecord);
            JObject query = new JObject();
            query.Add(new JProperty("params", arr));
            query.Add("code", "09010041");
            JObject resBody = invoker.invokeInsuService(query.ToString(), "取消对照信息");
            // On success the insurance cells are cleared and flag is reset. On failure only flag
            // changes.
            if ((int)resBody["errorCode"] == 0)
            {
                dgvHISDirectory.Rows[row].Cells["insuCode"].Value = "";
                dgvHISDirectory.Rows[row].Cells["insuName"].Value = "";
                dgvHISDirectory.Rows[row].Cells["flag"].Value = "未对照";
            }
            else
            {
                dgvHISDirectory.Rows[row].Cells["flag"].Value = "取消失败";
            }
        }

        /// <summary>
        /// 更新当前对照记录的国家编码(09010040)
        /// </summary>
        private void UpdateNationCodeInfo()
        {
            if (dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请先查询HIS目录");
                return;
            }
            int row = dgvHISDirectory.CurrentRow.Index;
            DataRow hisDr = ((DataRowView)dgvHISDirectory.Rows[row].DataBoundItem).Row;   //选中行(表格排序后下标与表的下标不同)
            string mapID = hisDr["MapID"].ToString();
            // An empty or "0" MapID means the row has no mapping record yet, so nothing is sent.
            if (mapID == "" || mapID == "0")
            {
                MessageBox.Show("当前目录未对照");
                return;
            }
            //7.0标准码为空时取国家本位码
            string nationCode = dgvHISDirectory.Rows[row].Cells["NationCode"].Value?.ToString();
            // The fallback order is NationCode, then standardCode, then an empty string, which is
            // the same priority Mapping uses.
            if (string.IsNullOrEmpty(nationCode)) nationCode = dgvHISDirectory.Rows[row].Cells["standardCode"].Value?.ToString() ?? "";
            JArray arr = new JArray();
            dynamic mapRecord = new JObject();
            mapRecord.ID = mapID;
            mapRecord.HospitalDr = Global.inf.hospitalDr;
            mapRecord.updateUserID = Global.user.ID;
            mapRecord.InterfaceDr = Global.inf.interfaceDr;
            mapRecord.HISCode = dgvHISDirectory.Rows[row].Cells["itemCode"].Value;
            mapRecord.HISName = dgvHISDirectory.Rows[row].Cells["itemDesc"].Value;
            mapRecord.ChargeItemDr = hisDr["ID"];
            mapRecord.State = 1;
            mapRecord.HisType = rbgDirecType_C.SelectedIndex + 1;
            mapRecord.HisTypeName = rbgDirecType_C.Items[rbgDirecType_C.SelectedIndex].ToString();
            // The record resends the row's current insurance code and name with State 1, so apart
            // from NationCode and UpdateDate it carries what the row already shows.
            mapRecord.InsuCode = dgvHISDirectory.Rows[row].Cells["insuCode"].Value;
            mapRecord.InsuName = dgvHISDirectory.Rows[row].Cells["insuName"].Value;
            mapRecord.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mapRecord.NationCode = nationCode;
            mapRecord.NationName = dgvHISDirectory.Rows[row].Cells["insuName"].Value;
            arr.Add(mapRecord);
            JObject query = new JObject();
            query.Add(new JProperty("params", arr));
            query.Add("code", "09010040");
            JObject resBody = invoker.invokeInsuService(query.ToString(), "更新对照国家编码");
            if ((int)resBody["errorCode"] == 0)
            {
                // The grid cell is set only after success. On failure the row keeps its old code
                // and the reply's errorMessage is shown.
                dgvHISDirectory.Rows[row].Cells["NationCode"].Value = nationCode;
                MessageBox.Show("国家编码更新成功");
            }
            else
                MessageBox.Show("国家编码更新失败：" + resBody["errorMessage"]);
        }
    }
}
