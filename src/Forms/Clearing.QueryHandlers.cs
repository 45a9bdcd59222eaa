/*
 * Runs the settlement, reconciliation and clearing screens of the form. Each query handler builds
 * a SQL string from the form's pickers and combo boxes, wraps it as
 * {"params":[{"sqlStr":…}],"code":…}, sends it through InvokeHelper.invokeInsuService and binds
 * result.data to a grid as a DataTable. Reconciliation calls go through OthPlcCheck_Single for the
 * selected grid row, or through the center service with code 3202. Batch reconciliation writes
 * failures to a rich text log and then colours every failure marker in it red.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private void btnReduceMonth_Click(object sender, EventArgs e)
        {
            // Step back one month, then set the end to that month's last minute. The end is
            // derived from the new start, not the old end. A start on the 15th at 10:00 becomes
            // the 1st (AddDays(1 - 15)), then the 1st of the next month, then 09:59 that day, so
            // the start's time of day is kept.
            dpST_2.Value = dpST_2.Value.AddMonths(-1);
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day)
                .AddMonths(1).AddMinutes(-1);
        }

        private void uiButton3_Click(object sender, EventArgs e)
        {
            string sql = "SELECT * ";
            sql += " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Variables.Global.inf.interfaceDr.ToString();
            sql += " and OccurTime>'" + dpST_O.Text + "'";
            sql += " and OccurTime<'" + dpED_O.Text + "'";
            sql += " and Interface_dr =1";
            // Excludes both four-character area prefixes; Btn_Query_Click selects exactly these
            // prefixes when interfaceDr is 1.
            sql += " and (left(InsuranceAreaCode,4)<>'4199' and left(InsuranceAreaCode,4)<>'4101')";


            if (cbxClrType_O.Text != "")
            {
                sql += " and ClearingType ='" + cbxClrType_O.SelectedValue + "'";
            }
            // Index 0 means no filter, 1 selects ValidFlag 1 and any other index selects ValidFlag
            // -1.
            if (cbxValid_O.SelectedIndex != 0)
            {
                if (cbxValid_O.SelectedIndex == 1)
                    sql += " and ValidFlag =1";
                else
                    sql += " and ValidFlag =-1";
            }

            JObject par = new JObject();
            par.Add("sqlStr", sql);
            JArray parArr = new JArray();
            parArr.Add(par);

            JObject request = new JObject();
            request.Add("params", parArr);
            request.Add("code", "09010059");

            InvokeHelper callHelper = new InvokeHelper();
            JObject ret = callHelper.invokeInsuService(request.ToString(), "查询结算信息");
            // If the reply lacks result or data, the indexer yields null and ToString throws here.
            dgvOthCheck.DataSource = (DataTable)JsonConvert.DeserializeObject(ret["result"]["data"].ToString(), typeof(DataTable));
        }

        private void uiButton2_Click(object sender, EventArgs e) //批量对账  
        {

            // The grid must already be bound to a DataTable; otherwise the method returns with no
            // output.
            DataTable dt = (DataTable)dgvOthCheck.DataSource;
            if (dt == null) return;
            string msg = "";
            int intCheckFlag = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // OthPlcCheck_Single takes no row argument, so each row is made current before it
                // is called. The loop counts DataTable rows but indexes grid rows, so the two must
                // line up, with no sorting or filtering applied.
                dgvOthCheck.CurrentCell = dgvOthCheck.Rows[i].Cells[0];
                if (OthPlcCheck_Single(out msg) != 0) //打印异地对账失败信息
                {
                    DataRowView row = (DataRowView)dgvOthCheck.Rows[i].DataBoundItem;
                    string toSay = "【当前人员】：";
                    // The prefix toSay begins with the marker that is searched for later. Any
                    // change to it must keep that marker for the red highlighting to find it.
                    string checkMsg = toSay + row["PatientName"] + "，结算编号：" + row["SettlementID"]
                        + "，清算类别：" + row["ClearingType"] + "，就诊类别(1门诊2住院)：" + row["admType"];
                    rtbOthCheckResultRecord.AppendText(checkMsg + ";对账失败：" + msg + "\r\n");
                    intCheckFlag += 1;
                }
            }

            //批量对账成功，打印成功信息
            if (intCheckFlag == 0)
            {
                rtbOthCheckResultRecord.AppendText("当前所有人员对账成功！\r\n");
            }
            else
            {
                string strFinalContent = "【当前人员】";
                // The search covers the whole log text, so markers left from earlier batch runs
                // are recoloured too.
                ArrayList arrIndexPos = getIndexArray(rtbOthCheckResultRecord.Text, strFinalContent);
                for (int i = 0; i < arrIndexPos.Count; i++)
                {
                    int currentIndex = (int)arrIndexPos[i];
                    rtbOthCheckResultRecord.Select(currentIndex, strFinalContent.Length);
                    rtbOthCheckResultRecord.SelectionColor = Color.Red;
                    Font font1 = rtbOthCheckResultRecord.SelectionFont;
                    // The new font keeps the selection's current style and adds bold.
                    Font newFont1 = new Font(font1, font1.Style | FontStyle.Bold);
                    rtbOthCheckResultRecord.SelectionFont = newFont1;
                }
            }
        }
        //获取字符串中的应该传入定义位置的数组
        private ArrayList getIndexArray(String inputStr, string findStr)
        {
            // Collects the start positions of non-overlapping matches. For "ab" in "abab" the
            // result is [0, 2]. findStr must be non-empty, because the search position advances by
            // its length.
            ArrayList arrIndex = new ArrayList();

            int findFrom = 0;
            while (findFrom < inputStr.Length)
            {
                int findPos = inputStr.IndexOf(findStr, findFrom);
                if (findPos >= 0)
                {
                    arrIndex.Add(findPos);
                    //索引从下一个开始
                    findFrom = findPos + findStr.Length;
                }
                else
                {
                    break; //未找到跳出
                }
            }
            return arrIndex;
        }

        private void tsmOthPlcCheck_Click(object sender, EventArgs e)
        {
            string msg;
            // Checks only the currently selected row. A nonzero return means failure, and msg
            // carries the reason.
            if (OthPlcCheck_Single(out msg) != 0)
            {
                MessageBox.Show("对账失败：" + msg);
            }
            else
            {
                MessageBox.Show("对账成功");
            }
        }
        /// <summary>
        /// Y对账
        /// </summary>
        private void tsmHandCheck_Click(object sender, EventArgs e)
        {
            // The log box must hold a JSON object; other text makes Parse throw before any call is
            // made.
            JObject json = JObject.Parse(rtbCheckDetailLog.Text);
            InvokeHelper helper = new InvokeHelper();
            JObject obOut = helper.invokeCenterService("3202", DordaVik.Helper.JsonHelper.setCenterInpar("3202", json.ToString()));
            string msg;
            // A nonzero result from parseCenterReturnJson means failure, with msg holding the
            // center's message.
            MessageBox.Show(JsonHelper.parseCenterReturnJson(obOut, out msg) != 0 ? "对账失败：" + msg : "对账成功");
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            // Shifts both ends of the reconciliation range forward one day, so the span's length
            // is kept.
            dpST_O.Value = dpST_O.Value.AddDays(1);
            dpED_O.Value = dpED_O.Value.AddDays(1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Btn_Query_Click(object sender, EventArgs e)
        {
            // The selected row of the interface table supplies both HospitalDr and ID. A
            // SelectedIndex of -1 makes the row lookup throw.
            DataTable dtInterface = (DataTable)cbxInterface.DataSource;
            int intIndex = cbxInterface.SelectedIndex;
            // Multiplying by BillType nets refunds against sales: a 100 sale at BillType 1 and its
            // -1 refund sum to 0. count(*) still counts both rows.
            string sql = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,SUM(BillType*PersonCashPay) AS cash_payamt,  ";
            sql += " SUM(billType*AccountPaySumamt) AS acct_pay,SUM(BillType*FundPaySumamt) AS fund_pay_sumamt ";
            // Each checked grouping adds its column both to the SELECT list and, with a trailing
            // comma, to the GROUP BY clause.
            string sqlgroup = " Group By";
            if (cbgGroupSet.GetItemCheckState(0))//接口
            {
                sql += ",Interface_Dr";
                sqlgroup += " Interface_Dr,";
            }
            if (cbgGroupSet.GetItemCheckState(1))
            {
                sql += ",InsuranceType as insutype";
                sqlgroup += " InsuranceType,";
            }
            if (cbgGroupSet.GetItemCheckState(2))
            {
                sql += ",ClearingType as clr_type";
                sqlgroup += " ClearingType,";
            }
            if (cbgGroupSet.GetItemCheckState(3))
            {
                sql += ",ClearingOrgan as setl_optins";
                sqlgroup += " ClearingOrgan,";
            }
            if (cbgGroupSet.GetItemCheckState(4))
            {
                sql += ",BillType";
                sqlgroup += " BillType,";
            }

            sql += " FROM BS_MedInsuSettlement WHERE Hospital_Dr=" + dtInterface.Rows[intIndex]["HospitalDr"].ToString(); ;
            sql += " and OccurTime>'" + dpST.Text + "'";
            sql += " and OccurTime<'" + dpED.Text + "'";

            if (cbxInterface.Text != "")
            {
                // Narrows to the selected interface only when the combo shows text. The hospital
                // filter above uses the selected row regardless.
                sql += " and Interface_Dr =" + dtInterface.Rows[intIndex]["ID"].ToString();
            }

            if (cbxInsuType.Text != "")
            {
                sql += " and InsuranceType ='" + cbxInsuType.SelectedValue + "'";
            }

            if (cbxClrType.Text != "")
            {
                sql += " and ClearingType ='" + cbxClrType.SelectedValue + "'";
            }

            if (tbSettlOption.Text != "")
            {
                // Single quotes are doubled so the typed clearing organ stays inside the SQL
                // literal.
                sql += " and ClearingOrgan ='" + tbSettlOption.Text.Replace("'", "''") + "'";
            }

            if (cbxValid.SelectedIndex != 0)
            {
                if (cbxValid.SelectedIndex == 1)
                    sql += " and ValidFlag =1 and BillType=1";
                else
                    sql += " and ValidFlag =0 and BillType=-1";
            }

            if (Global.inf.interfaceDr == 1)
            {
                sql += " and (left(InsuranceAreaCode,4)='4101' or left(InsuranceAreaCode,4)='4199')";
            }

            // With no grouping checked, the clause is still " Group By" without a comma and
            // collapses to "", giving one total row. Checking items 1 and 2 gives " Group By
            // InsuranceType, ClearingType" after the last comma is trimmed.
            sqlgroup = sqlgroup.EndsWith(",") ? sqlgroup.Remove(sqlgroup.Length - 1, 1) : "";
            sql += sqlgroup;

            JObject par = new JObject();
            par.Add("sqlStr", sql);
            JArray parArr = new JArray();
            parArr.Add(par);

            JObject request = new JObject();
            request.Add("params", parArr);
            request.Add("code", "09010061");

            InvokeHelper callHelper = new InvokeHelper();
            JObject ret = callHelper.invokeInsuService(request.ToString(), "查询汇总结算信息");
            DataTable dt = (DataTable)ret["result"]["data"].ToObject(typeof(DataTable));
            dgvSettlSummary.DataSource = dt;
            // The detail grid is cleared so it never shows records belonging to an earlier
            // summary.
            dgvHisSettlRec.DataSource = null;
        }

        private void uiButton1_Click_1(object sender, EventArgs e)
        {

        }

        private void btnBatchCheck_Click(object sender, EventArgs e)
        {

        }

        private void btnPatchClr_Click(object sender, EventArgs e)
        {

        }

        private void cmsClearing_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }



        /// <summary>
        /// 查询HIS清算记录
        /// </summary>
        private void dgvSettlSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int result;
            string msg;
            // A nonzero return is treated as failure and msg is shown; the clicked row is not
            // passed, so the selection state decides what is queried.
            result = queryHisSettlementInfo(out msg);
            if (result != 0)
            {
                MessageBox.Show(msg);
            }
        }

        //清算汇总及本月清算记录
        private void btnQueryClrSum_Click_1(object sender, EventArgs e)
        {
            // SUM(BillType) gives a net person-time count, with refunded visits cancelling their
            // original.
            string sql = "SELECT ClearingOrgan AS clr_optins,ClearingType AS clr_type,ClearingWay AS clr_way,SUM(BillType) AS psntime,SUM(BillType*Sumamt) AS medfee_sumamt,";
            sql += " SUM(BillType*InPolicyRangeAmount) AS med_sumfee,SUM(BillType*FundPaySumamt) AS fund_appy_sum,SUM(BillType*PersonCashPay) AS cash_payamt,SUM(BillType*AccountPaySumamt) AS acct_pay";
            sql += " FROM BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr + " and Interface_Dr=" + Global.inf.interfaceDr;
            // The formats force whole days, from 00:00:00 on the start date to 23:59:59 on the end
            // date, whatever times the pickers hold.
            sql += " and OccurTime>'" + dpST_2.Value.ToString("yyyy-MM-dd 00:00:00") + "' and OccurTime<'" + dpED_2.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
            sql += " Group By ClearingOrgan,ClearingType,ClearingWay";

            JArray parArr = new JArray();
            parArr.Add(new JObject { { "sqlStr", sql } });
            JObject request = new JObject { { "params", parArr }, { "code", "09010061" } };
            InvokeHelper callHelper = new InvokeHelper();
            JObject ret = callHelper.invokeInsuService(request.ToString(), "查询清算汇总信息");
            dgvClearingSum.DataSource = (DataTable)ret["result"]["data"].ToObject(typeof(DataTable));

            sql = "SELECT * FROM BS_MedInsuClearing WHERE HospitalDr=" + Global.inf.hospitalDr + " and InterfaceDr=" + Global.inf.interfaceDr;
            // The clearing records are keyed only by the start picker's year and month.
            sql += " and ClearYearMonth='" + dpST_2.Value.ToString("yyyyMM") + "' ORDER BY ID";
            // The same request object is reused for the second query. The first call's text was
            // already serialized by ToString, so changing sqlStr and code afterwards affects only
            // the second call.
            parArr[0]["sqlStr"] = sql;
            request["code"] = "09010059";
            ret = callHelper.invokeInsuService(request.ToString(), "查询清算记录");
            dgvClearingData.DataSource = (DataTable)ret["result"]["data"].ToObject(typeof(DataTable));
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, before the base
            // form tears down its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
