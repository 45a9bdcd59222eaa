/*
 * Lets an operator search logged insurance transactions for this hospital, reverse a chosen one,
 * and preview the XML request text for a manual refund. btnQueryLog_Click fills dgvLog from a SQL
 * query sent through mIS. btnReverseByLog_Click needs that grid bound and a row selected; it reads
 * the logged message and transaction IDs from the row and sends them to the center service under
 * code "2601". btPatInfo_ex_Click and rbg_Zone_ValueChanged build the same request text into
 * rtbInparam for the local or the remote case, and switch which group box is visible.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DordaVik.Business;


namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        private void btCancleSettl_Click(object sender, EventArgs e)
        {

        }



        private void btnQueryLog_Click(object sender, EventArgs e)
        {

            string tsql;
            // The query is always limited to the current hospital from Global.inf, and both date
            // bounds below are inclusive and compared as yyyy-MM-dd strings.
            tsql = @"SELECT * FROM " + " " + " BS_MedInsuTransactionLog" + " " + "WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            tsql = tsql + " and InfDate>='" + dpST_Log.Value.ToString("yyyy-MM-dd") + "'";
            tsql = tsql + " and InfDate<='" + dpED_Log.Value.ToString("yyyy-MM-dd") + "'";
            // The person and transaction filters are added only when their box is non-empty.
            // Single quotes in the typed text are doubled so the SQL literal stays closed, e.g.
            // ab'c becomes ab''c.
            if (tbPsnNO.Text != "")
            {
                tsql = tsql + " and PSNNO='" + tbPsnNO.Text.Replace("'", "''") + "'";
            }
            if (tbTransNO.Text != "")
            {
                tsql = tsql + " and Infno='" + tbTransNO.Text.Replace("'", "''") + "'";
            }

            JObject inPar = new JObject();

            inPar.Add("sqlStr", tsql);
            JObject result = mIS.QueryTransactionLog(inPar);

            try
            {
                // An empty data array prints as [] and is reported as an empty result, leaving the
                // grid bound to its previous table. A missing result or data key throws here and
                // is shown by the catch below.
                if (result["result"]["data"].ToString() == "[]") {
                    MessageBox.Show("查询结果为空！");
                    return;
                };
                // Newtonsoft turns the JSON array of row objects into a DataTable whose columns
                // come from the row properties. btnReverseByLog_Click later reads msgid, psn_no,
                // infno and insuplc_admdvs from these columns.
                DataTable dt = (DataTable)result["result"]["data"].ToObject(typeof(DataTable));
                dgvLog.DataSource = dt;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            
        }

        private void btnReverseByLog_Click(object sender, EventArgs e)
        {
            InvokeHelper invokeHelper = new InvokeHelper();

            // The grid's DataSource is cast straight to DataTable, so it must have been bound by
            // btnQueryLog_Click.
            DataTable dt = (DataTable)dgvLog.DataSource;
            if (dgvLog.CurrentRow == null) return;

            JObject JInput = new JObject();
            JObject JData = new JObject();
            // The index comes from the bound DataRow rather than the grid position, so it still
            // points at the right table row when the grid is sorted.
            int index = dt.Rows.IndexOf(((DataRowView)dgvLog.CurrentRow.DataBoundItem).Row);
            // A value typed in tbCBD_Log overrides the insuplc_admdvs stored in the log row.
            // Either way, the value is written to the shared Global.pat before the request is
            // built.
            if (tbCBD_Log.Text!="")
            {
                Global.pat.insuplc_admdvs = tbCBD_Log.Text;
            }
            else
                Global.pat.insuplc_admdvs = dt.Rows[index]["insuplc_admdvs"].ToString();


            // The reversal names the original message and transaction by copying msgid, psn_no and
            // infno from the logged row into omsgid, psn_no and oinfno.
            JData.Add("omsgid", dt.Rows[index]["msgid"].ToString());
            JData.Add("psn_no", dt.Rows[index]["psn_no"].ToString());
            JData.Add("oinfno", dt.Rows[index]["infno"].ToString());

            JInput.Add("data", JData);
            JObject JReturn = invokeHelper.invokeCenterService("2601",JsonHelper.setCenterInpar("2601", JInput.ToString()));

            string errMsg = "";
            // Any return value other than 0 counts as failure, and errMsg is appended to the
            // failure text.
            if (JsonHelper.parseCenterRtnValue(JReturn, out errMsg) != 0)
            {
                MessageBox.Show("冲正失败" + errMsg);
            }
            else
            {
                MessageBox.Show("冲正成功");
            }
        }

        private void btPatInfo_ex_Click(object sender, EventArgs e)
        {
            rtbInparam.Text = "";
            // Index 0 builds the local layout: a tradeinfo element with tradeno, operator,
            // refundflag 0 and feeno. Any other index builds the remote layout, with HisTradeNo,
            // OriginalHisTradeNo, Operator and an empty feeno and no enclosing element.
            if (rbg_Zone.SelectedIndex == 0)
            {
                gb_Local.Visible = true; gb_Other.Visible = false;
                string InPar = "<tradeinfo>"
               + "  <tradeno>" + tb_TradeNo.Text + "</tradeno>"
               + "  <operator>" + Global.user.ID + "</operator>"
               + "  <refundflag>0</refundflag>"
               + "  <feeno>" + tb_FeeNo.Text + "</feeno>"
               + "</tradeinfo>";
                rtbInparam.Text = JsonHelper.GetinPar(InPar, 2);
            }
            else
            {
                gb_Local.Visible = false; gb_Other.Visible = true;
                string InPar = " <HisTradeNo>" + tb_HISTradeNo.Text + "</HisTradeNo>"
                                     + " <OriginalHisTradeNo>" + tb_OrginalHisTradeNo.Text + "</OriginalHisTradeNo>"
                                     + " <Operator>" + Global.user.ID + "</Operator>"
                                     + " <feeno></feeno>";
                rtbInparam.Text = JsonHelper.GetinPar(InPar, 2);
                
            }
            // The wrapped request is reformatted as indented XML. btnPatInfoShow_Click sends this
            // rtbInparam text without further wrapping.
            rtbInparam.Text = XmlHelper.FormatXml(rtbInparam.Text);
        }

        /// <summary>
        /// Builds exactly the same preview as btPatInfo_ex_Click, so changing the zone refreshes
        /// rtbInparam and the visible group box at once.
        /// </summary>
        private void rbg_Zone_ValueChanged(object sender, int index, string text)
        {
            rtbInparam.Text = "";
            if (rbg_Zone.SelectedIndex == 0)
            {
                gb_Local.Visible = true; gb_Other.Visible = false;
                string InPar = "<tradeinfo>"
               + "  <tradeno>" + tb_TradeNo.Text + "</tradeno>"
               + "  <operator>" + Global.user.ID + "</operator>"
               + "  <refundflag>0</refundflag>"
               + "  <feeno>" + tb_FeeNo.Text + "</feeno>"
               + "</tradeinfo>";
                rtbInparam.Text = JsonHelper.GetinPar(InPar, 2);
            }
            else
            {
                gb_Local.Visible = false; gb_Other.Visible = true;
                string InPar = " <HisTradeNo>" + tb_HISTradeNo.Text + "</HisTradeNo>"
                                     + " <OriginalHisTradeNo>" + tb_OrginalHisTradeNo.Text + "</OriginalHisTradeNo>"
                                     + " <Operator>" + Global.user.ID + "</Operator>"
                                     + " <feeno></feeno>";
                rtbInparam.Text = JsonHelper.GetinPar(InPar, 2);
                
            }
            rtbInparam.Text = XmlHelper.FormatXml(rtbInparam.Text);
        }
    }
}
