/*
 * Maps HIS dictionary entries to medical-insurance dictionary entries for the sub-type picked in
 * rbg_MedDrType. Picking a sub-type sets the shared fields Type, MedInsuType and HisType, then
 * reloads dgv_RelationShipDr through btnRelationShipDr_Click. Map and cancel work on the current
 * rows of dgv_RelationShipDr and dgv_InsuDr. Each sends a one-record params array with a request
 * code through InvokeHelper.invokeInsuService. When errorCode is 0, the Flag, State, InsuCode and
 * InsuName cells of the HIS row are rewritten, so the grid shows the new state without a reload.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        private void MappingDr(int type)
        {
            // Both grids need a current row before a record can be built; without one a message is
            // shown and nothing is sent. The type argument ends up as HisType in the record.
            if (dgv_RelationShipDr.CurrentRow == null || dgv_InsuDr.CurrentRow == null)
            {
                MessageBox.Show("请先查询HIS对照信息和医保字典信息");
                return;
            }

            // The grid indexes are kept so the result can be written back to the same visible
            // rows, while the DataRows from DataBoundItem supply the record's fields.
            int hisRow = dgv_RelationShipDr.CurrentRow.Index;
            int insuRow = dgv_InsuDr.CurrentRow.Index;

            DataRow dr = ((DataRowView)dgv_RelationShipDr.Rows[hisRow].DataBoundItem).Row;   //选中行(表格排序后下标与表的下标不同)
            DataRow insuDr = ((DataRowView)dgv_InsuDr.Rows[insuRow].DataBoundItem).Row;

            JArray records = new JArray();

            //构建插入入参
            dynamic param_object = new JObject();
            // ID and the HIS fields come from the relationship row; InsuCode and InsuName come
            // from the dictionary row's Code and Name columns. State 1 marks the mapping as
            // active.
            param_object.ID = dr["ID"];
            param_object.HospitalDr = Variables.Global.inf.hospitalDr;
            param_object.updateUserID = Variables.Global.user.ID;
            param_object.InterfaceDr = Variables.Global.inf.interfaceDr;
            param_object.HISCode = dr["HISCode"];
            param_object.HISName = dr["HISName"];
            param_object.State = 1;
            param_object.HisType = type;
            param_object.InsuCode = insuDr["Code"];
            param_object.InsuName = insuDr["Name"];
            // The timestamp uses a 24-hour clock, so 2:05:09 in the afternoon is sent as 14:05:09
            // in the time part.
            param_object.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");



            records.Add(param_object);

            // The body sent is {"params":[record],"code":"09010040"}, serialized with ToString
            // before the call.
            JObject input = new JObject();
            input.Add(new JProperty("params", records));
            input.Add("code", "09010040");

            InvokeHelper invokeHel = new InvokeHelper();
            //调用插入对照关系
            JObject res = invokeHel.invokeInsuService(input.ToString(), "插入医保字典对照信息");
            // Only errorCode 0 counts as success. On any other value only Flag changes, and the
            // row keeps its old insurance code and name.
            if ((int)res["errorCode"] == 0)
            {
                dgv_RelationShipDr.Rows[hisRow].Cells["Flag"].Value = "已对照";
                dgv_RelationShipDr.Rows[hisRow].Cells["State"].Value = "1";
                // These values are read from the insurance grid's cells at the saved index, which
                // is the same row the DataRow was taken from.
                dgv_RelationShipDr.Rows[hisRow].Cells["InsuCode"].Value = dgv_InsuDr.Rows[insuRow].Cells["Code"].Value.ToString();
                dgv_RelationShipDr.Rows[hisRow].Cells["InsuName"].Value = dgv_InsuDr.Rows[insuRow].Cells["Name"].Value.ToString();
            }
            else
            {
                dgv_RelationShipDr.Rows[hisRow].Cells["Flag"].Value = "对照失败";
            }


        }

        /// <summary>
        /// 取消对照
        /// </summary>
        /// <param name="type"></param>
        private void CancleMapDr(int type)
        {
            // Cancelling sends State 0 with code 09010041. Unlike mapping, it needs only the
            // relationship grid and sends no insurance code or name.
            if (dgv_RelationShipDr.CurrentRow == null)
            {
                MessageBox.Show("请先查询HIS医保字典对照信息");
                return;
            }

            int hisRow = dgv_RelationShipDr.CurrentRow.Index;

            DataRow dr = ((DataRowView)dgv_RelationShipDr.Rows[hisRow].DataBoundItem).Row;   //选中行(表格排序后下标与表的下标不同)

            JArray records = new JArray();

            //构建取消入参
            dynamic param_object = new JObject();
            param_object.ID = dr["ID"];
            param_object.HospitalDr = Variables.Global.inf.hospitalDr;
            param_object.updateUserID = Variables.Global.user.ID;
            param_object.InterfaceDr = Variables.Global.inf.interfaceDr;
            param_object.State = 0;
            param_object.HisType = type;
            param_object.HISCode = dr["HISCode"];
            param_object.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");


            records.Add(param_object);

            JObject input = new JObject();
            input.Add(new JProperty("params", records));
            input.Add("code", "09010041");

            InvokeHelper invokeHel = new InvokeHelper();
            //调用取消对照关系
            JObject res = invokeHel.invokeInsuService(input.ToString(), "取消医保字典对照");
            if ((int)res["errorCode"] == 0)
            {
                // On success the row is shown as unmapped: the insurance columns are cleared, Flag
                // is reset and State goes back to "0".
                dgv_RelationShipDr.Rows[hisRow].Cells["InsuCode"].Value = "";
                dgv_RelationShipDr.Rows[hisRow].Cells["InsuName"].Value = "";
                dgv_RelationShipDr.Rows[hisRow].Cells["Flag"].Value = "未对照";
                dgv_RelationShipDr.Rows[hisRow].Cells["State"].Value = "0";
            }
            else
            {
                dgv_RelationShipDr.Rows[hisRow].Cells["Flag"].Value = "取消失败";
            }
        }


        /// <summary>
        /// Each of the three options sets Type, MedInsuType and HisType together; for example,
        /// index 1 gives dosageFormData, AKA070 and 70. Any other index keeps the previous values,
        /// and the relationship list is reloaded either way.
        /// </summary>
        private void rbg_MedDrType_ValueChanged(object sender, int index, string text)
        {
            switch (index)
            {
                case 0:
                    Type = "tarSubData";
                    MedInsuType = "AKA063";
                    HisType = 63;
                    break;
                case 1:
                    Type = "dosageFormData";
                    MedInsuType = "AKA070";
                    HisType = 70;
                    break;
                case 2:
                    Type = "frequenceData";
                    MedInsuType = "BKC229";
                    HisType = 229;
                    break;
            }


            // EventArgs is passed as null here; btnRelationShipDr_Click does not read it.
            btnRelationShipDr_Click(sender, null);
        }

        private void btn_InsertDr_Click(object sender, EventArgs e)
        {
            // InsertRelationShip uses the current Type and HisType, so it inserts for whichever
            // sub-type rbg_MedDrType last set. A nonzero result shows ErrMsg and skips the reload.
            int res = InsertRelationShip(Type, HisType, ProcessBarDr, out string ErrMsg);

            if (res != 0)
            {
                MessageBox.Show("插入医保字典对照数据失败" + ErrMsg);
                return;
            }

            btnRelationShipDr_Click(sender, e);
        }


        private void btnRelationShipDr_Click(object sender, EventArgs e)
        {
            string msg = "";
            // queryRelationShipDr returns 0 with the response JSON in msg, or a nonzero code with
            // the error text in msg. On error the grid is unbound so old rows are not left on
            // screen.
            int res = queryRelationShipDr(HisType, tbYYMC.Text, out msg);
            if (res != 0)
            {
                dgv_RelationShipDr.DataSource = null;
                MessageBox.Show("查询医保字典对照关系" + msg);
                return;
            }

            JObject retObj = new JObject(JObject.Parse(msg));
            // result.data is converted to a DataTable and bound; its rows are the DataRowView
            // items that MappingDr and CancleMapDr read through DataBoundItem.
            dgv_RelationShipDr.DataSource = (DataTable)retObj["result"]["data"].ToObject(typeof(DataTable));
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            // MappingDr shows its own message when either grid lacks a current row, but this
            // handler returns silently when the relationship grid has none.
            if (dgv_RelationShipDr.CurrentRow == null)
            {
                return;
            }

            MappingDr(HisType);
        }

        private void btnCancelMap_Click(object sender, EventArgs e)
        {
            if (dgv_RelationShipDr.CurrentRow == null)
            {
                return;
            }

            // Cancel is sent only for rows whose Flag reads 已对照. Rows marked as failed or unmapped
            // are ignored without a message.
            string flag = dgv_RelationShipDr.Rows[dgv_RelationShipDr.CurrentRow.Index].Cells["Flag"].Value.ToString();
            if (flag == "已对照")
            {
                CancleMapDr(HisType);
            }
        }
    }
}
