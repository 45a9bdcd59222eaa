/*
 * Sets up the clearing form and runs the per-row reconciliation and clearing actions. The load
 * handler fills date pickers, combo boxes and grid headers. CheckDetail_Single chains export, zip,
 * 9101 upload and the 3202 detail check for the selected summary row. The clearing handler
 * dispatches by menu item and then refreshes the summary. OthPlcCheck_Single runs a 3201 totals
 * check for one other-place settlement record. Each worker returns 0 or -1, with text in its out
 * error.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private void Clearing_Load(object sender, EventArgs e)
        {
            dpST.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            dpED.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            dpST_O.Text = dpST.Text;
            dpED_O.Text = dpED.Text;
            // Subtracting (day − 1) days gives the first of the current month: on day 15,
            // AddDays(-14). The end picker is one month later minus one minute, i.e. 23:59 on the
            // month's last day.
            dpST_2.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dpED_2.Value = dpST_2.Value.AddMonths(1).AddMinutes(-1);
            cbxValid.SelectedIndex = 0;
            cbxValid_O.SelectedIndex = 0;
            // Pre-checks the third and fourth grouping options, which per the inline note group
            // detail reconciliation by clearing type and clearing institution.
            cbgGroupSet.SetItemCheckState(2, true); //明细对账按清算类别、清算机构汇总
            cbgGroupSet.SetItemCheckState(3, true);

            GridViewSetter gs = new GridViewSetter();
            gs.SetHeaderTextOfCheck(dgvSettlSummary);
            gs.SetHeaderTextOfClearing(dgvClearingSum);
            gs.SetHeaderTextOfClearingData(dgvClearingData);
            gs.SetHeaderTextOfOthPlcCheck(dgvOthCheck);
            try
            {
                ComboxSetter cbxSetter = new ComboxSetter();
                cbxSetter.setCbxInterfaceDataSource(cbxInterface);
                cbxSetter.setCbxDictionary(cbxInsuType, "insutype");
                cbxSetter.setCbxDictionary(cbxClrType, "clr_type");
                cbxSetter.setCbxDictionary(cbxClrType_O, "clr_type");
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载下拉框数据失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 当前汇总行的明细对账：导出HIS明细并压缩，9101上传，3202对明细账
        /// </summary>
        private int CheckDetail_Single(out string error)
        {
            error = "";
            try
            {
                DataTable dt = (DataTable)dgvSettlSummary.DataSource;
                // Works on the summary row currently selected in dgvSettlSummary; its amounts and
                // the date pickers fill the 3202 request.
                int index = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);

                string zipPath, file_qury_no;
                if (exportAndCompress(out zipPath) != 0)
                {
                    error = zipPath;
                    return -1;
                }
                // Sets txtName to the new zip's base name so uploadFileToCenter sends a file name
                // that matches the uploaded file.
                txtName = Path.GetFileNameWithoutExtension(zipPath);
                if (uploadFileToCenter(zipPath, out file_qury_no) != 0)
                {
                    error = file_qury_no;
                    return -1;
                }

                dynamic fsFileCheckIn = new JObject();
                fsFileCheckIn.file_qury_no = file_qury_no;
                fsFileCheckIn.clr_type = dt.Rows[index]["clr_type"].ToString();
                fsFileCheckIn.setl_optins = dt.Rows[index]["setl_optins"].ToString();
                fsFileCheckIn.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
                fsFileCheckIn.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
                fsFileCheckIn.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();
                fsFileCheckIn.fund_pay_sumamt = dt.Rows[index]["fund_pay_sumamt"].ToString();
                fsFileCheckIn.cash_payamt = dt.Rows[index]["cash_payamt"].ToString();
                fsFileCheckIn.fixmedins_setl_cnt = dt.Rows[index]["fixmedins_setl_cnt"].ToString();

                JObject middle = new JObject();
                middle.Add("data", fsFileCheckIn);
                // The exact 3202 request is shown in rtbCheckDetailLog so it can be resent by
                // hand.
                rtbCheckDetailLog.Text = middle.ToString(); //供手工对账重发

                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jo3202Rtn = invokeHelper.invokeCenterService("3202", JsonHelper.setCenterInpar("3202", middle.ToString()));
                if (JsonHelper.parseCenterReturnJson(jo3202Rtn, out error) != 0)
                    return -1;
                return 0;
            }
            catch (Exception ex)
            {
                error = "CheckDetail_Single:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 清算、异地清算（当前清算汇总行），取消清算、取消异地清算（当前清算记录）
        /// </summary>
        private void tsmClearing_Click(object sender, EventArgs e)
        {
            string msg;
            // Picks the action from the clicked item. Any sender other than the first three menu
            // items falls through to cancel other-place clearing.
            int ret = sender == tsmClearing ? Clearing_Single(out msg) : sender == tsmOthPlcClearing ? OthPlcClearing_Single(out msg)
                : sender == tsmCancleClearing ? CancleClearing_Single(out msg) : CancleOthPlcClearing_Single(out msg);
            MessageBox.Show(((ToolStripMenuItem)sender).Text + (ret != 0 ? "失败：" + msg : "成功"));
            // The clearing summary is re-queried after every attempt, whether it succeeded or not.
            btnQueryClrSum_Click_1(sender, e);
        }

        /// <summary>
        /// 异地对账：当前异地结算记录按其参保地、结算时间对总账（3201）
        /// </summary>
        private int OthPlcCheck_Single(out string error)
        {
            error = "";
            try
            {
                DataTable dt = (DataTable)dgvOthCheck.DataSource;
                int index = dt.Rows.IndexOf(((DataRowView)dgvOthCheck.CurrentRow.DataBoundItem).Row);
                DataRow row = dt.Rows[index];
                // Stores the record's insurance area code in the shared Global.pat before the
                // call.
                Global.pat.insuplc_admdvs = row["InsuranceAreaCode"].ToString();
                string setlTime = Convert.ToDateTime(row["SettlementTime"]).ToString("yyyy-MM-dd HH:mm:ss");

                dynamic input = new JObject();
                input.insutype = row["InsuranceType"].ToString();
                input.clr_type = row["ClearingType"].ToString();
                input.setl_optins = row["ClearingOrgan"].ToString();
                // Both start and end dates are the record's own settlement time and the count is
                // 1, so the check covers just this one settlement's amounts.
                input.stmt_begndate = setlTime;
                input.stmt_enddate = setlTime;
                input.medfee_sumamt = row["Sumamt"].ToString();
                input.fund_pay_sumamt = row["FundPaySumamt"].ToString();
                input.acct_pay = row["AccountPaySumamt"].ToString();
                input.fixmedins_setl_cnt = 1;

                JObject para = new JObject();
                para.Add("data", input);
                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jsonR = invokeHelper.invokeCenterService("3201", JsonHelper.setCenterInpar("3201", para.ToString()));
                if (JsonHelper.parseCenterReturnJson(jsonR, out error) != 0)
                    return -1;
                // A successful call is not enough: stmt_rslt must also be "0", otherwise its
                // description becomes the error.
                if (JsonHelper.getDestValue(jsonR, "output.stmtinfo.stmt_rslt") != "0")
                {
                    error = JsonHelper.getDestValue(jsonR, "output.stmtinfo.stmt_rslt_dscr");
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = "OthPlcCheck_Single:" + ex.Message;
                return -1;
            }
        }
    }
}
