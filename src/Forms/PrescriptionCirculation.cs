/*
 * 门诊外配处方医院方接收：按HIS登记号列出患者的就诊处方（09030048），选中一行显示该处方的药品
 * 明细（09030049），提交时取该处方的外配处方上传信息数据（05110035），取到后以OK关闭。
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class PrescriptionCirculation : Form
    {
        /// <summary>
        /// One service instance serves the register query, the prescription detail query and the
        /// submit call.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();

        /// <summary>
        /// patNo：HIS登记号
        /// </summary>
        public PrescriptionCirculation(string patNo)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            // The number is placed in the box before Load, so the automatic query run at Load uses
            // it.
            tbPatNo.Text = patNo;
        }

        private void PrescriptionCirculation_Load(object sender, EventArgs e)
        {
            GridViewSetter gs = new GridViewSetter();
            gs.SetHeaderTextOfHISRegister(dgvRegister);
            gs.SetHeaderTextOfHISPrescFee(dgvPrescFee);
            // Querying at Load fills the register grid as soon as the form opens, with no button
            // press needed.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 获取HIS就诊信息
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                JObject joParam = new JObject();
                joParam.Add("patNo", tbPatNo.Text.Trim());
                JObject joRtn = hIS.GetHISRegInfo(joParam);
                string errMsg;
                // A nonzero result from parseIrisRtnValue means failure, and errMsg then holds the
                // text shown to the user.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    MessageBox.Show("获取HIS就诊信息失败：" + errMsg);
                    return;
                }
                // The result array becomes a DataTable. The prescNo and admID columns that
                // SelectedPresc reads must come from it.
                dgvRegister.DataSource = (DataTable)joRtn["result"].ToObject(typeof(DataTable));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取HIS就诊信息异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 选中的就诊处方：处方号和就诊号，未选时为null
        /// </summary>
        private JObject SelectedPresc()
        {
            // CurrentRow is null when the grid has no rows. Because the grid is bound to a
            // DataTable, each row's DataBoundItem is a DataRowView. For example, a row with
            // prescNo "P1" and admID "A1" yields {"prescNo":"P1","admID":"A1"}.
            DataRowView drv = dgvRegister.CurrentRow == null ? null : dgvRegister.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null)
                return null;
            JObject joParam = new JObject();
            joParam.Add("prescNo", drv["prescNo"].ToString());
            joParam.Add("admID", drv["admID"].ToString());
            return joParam;
        }

        /// <summary>
        /// 获取HIS处方信息
        /// </summary>
        private void dgvRegister_CurrentCellChanged(object sender, EventArgs e)
        {
            // The details are cleared first, so a failed query or a missing selection leaves no
            // rows from an earlier prescription.
            dgvPrescFee.DataSource = null;
            JObject joParam = SelectedPresc();
            if (joParam == null)
                return;
            try
            {
                // Exceptions here are caught and shown, while btnOK_Click has no such handler.
                JObject joRtn = hIS.GetHISPrescFeeInfo(joParam);
                string errMsg;
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    MessageBox.Show("获取HIS处方信息失败：" + errMsg);
                    return;
                }
                dgvPrescFee.DataSource = (DataTable)joRtn["result"].ToObject(typeof(DataTable));
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取HIS处方信息异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 提交：获取选中处方的外配处方上传信息数据
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            JObject joParam = SelectedPresc();
            if (joParam == null)
            {
                MessageBox.Show("请选择要提交的就诊处方！");
                return;
            }
            // Only success is checked. This form does not keep the returned data, and a successful
            // call sets OK, which closes the modal dialog.
            JObject joRtn = hIS.GetPreVerificationData(joParam);
            string errMsg;
            if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
            {
                MessageBox.Show("获取外配处方上传信息失败：" + errMsg);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog with nothing submitted.
            DialogResult = DialogResult.Cancel;
        }
    }
}
