using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgv_RelationShipDr_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = dgv_RelationShipDr.CurrentRow;
            if (currentRow == null)
            {
                return;
            }
            object flagValue = dgv_RelationShipDr.Rows[currentRow.Index].Cells["Flag"].Value;
            string flag = flagValue == null ? string.Empty : flagValue.ToString();
            if (flag == "未对照")
            {
                MappingDr(HisType);
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbNoMaped_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tlpmp_NationInfo_Click(object sender, EventArgs e)
        {
            UpdateNationCodeInfo();
        }

        private void btn_UpdateNationInfo_Click(object sender, EventArgs e)
        {
            UpdateNationCodeInfo();
        }

        private void btnMedInsuDr_Click(object sender, EventArgs e)
        {
            string outParam;
            if (queryMedInsuDr(MedInsuType, tbYBMC.Text, out outParam) != 0)
            {
                MessageBox.Show("查询医保字典数据失败" + outParam);
                return;
            }

            JObject joRtn = new JObject(JObject.Parse(outParam));
            dgv_InsuDr.DataSource = (DataTable)joRtn["result"].ToObject(typeof(DataTable));
        }
    }
}
