/*
 * Applies and cancels medical-insurance clearing at the center and queries local settlement
 * records for the clearing form. Each clearing method takes the current grid row, signs in, sends
 * a center request (S3203 to apply, S3204 or 3204 to cancel), and only after the center reply
 * parses cleanly writes or updates the local clearing record through the insurance service with
 * code 09010067. They return 0 on success, or -1 with the failing step's message in error.
 * queryHisSettlementInfo builds an SQL filter from the date pickers, validity choice, interface
 * and checked grouping options of the selected summary row, runs it via 09010059 and binds the
 * result to dgvHisSettlRec. The two menu handlers drive that query.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Sends the selected dgvClearingSum row to the center as an S3203 clearing application for
        /// the dpST_2 to dpED_2 range, then inserts a local clearing record with OthPlcFlag 1.
        /// </summary>
        private int OthPlcClearing_Single(out string error)
        {
            // A non-empty tbInsuPlc replaces the global area code for later center calls; empty
            // keeps the previous value.
            if (tbInsuPlc.Text != "") Global.inf.areaCode = tbInsuPlc.Text;
            error = "";
            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            // Maps the grid's current row back to its DataTable index, so the lookup still matches
            // when the grid is sorted; a current row is required.
            int index = dt.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);

            {//调用S3203
                dynamic input = new JObject();

                input.clr_type = dt.Rows[index]["clr_type"].ToString();
                input.mon_setl_cnt = dt.Rows[index]["psntime"].ToString();
                // Fund plus account payment, e.g. 800.50 + 199.50 = 1000.00; non-numeric cell text
                // throws FormatException.
                input.optins_pay_sumamt = Convert.ToDecimal(dt.Rows[index]["fund_appy_sum"].ToString()) + Convert.ToDecimal(dt.Rows[index]["acct_pay"].ToString());
                input.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();
                // Sent date-only; the local record below widens the same days to 00:00:00 and
                // 23:59:59.
                input.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
                input.enddate = dpED_2.Value.ToString("yyyy-MM-dd");



                //调用S3203
                JObject clearinput = new JObject();
                clearinput.Add("data", input);
                CenterBusiness center = new CenterBusiness();
                JObject IdentifyResultJson = new JObject();
                center.signIn(out IdentifyResultJson);
                InvokeHelper invokeHelper = new InvokeHelper();
                JObject output = invokeHelper.invokeCenterService("S3203", clearinput.ToString());
                // A center error returns before anything is recorded locally.
                if (JsonHelper.parseCenterReturnJson(output, out error) != 0)
                {
                    return -1;
                }
                JObject inserData = new JObject();
                inserData.Add("HospitalDr", Global.inf.hospitalDr);
                inserData.Add("InterfaceDr", Global.inf.interfaceDr);
                // The center's mon_setl_eid is stored as ApplyID and data_ym as ClearYearMonth;
                // the cancel methods send these back as clr_appy_evt_id and data_ym.
                inserData.Add("ApplyID", JsonHelper.getDestValue(output, "output.result.mon_setl_eid"));
                inserData.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                inserData.Add("ClrWay", dt.Rows[index]["clr_way"].ToString());
                inserData.Add("ClrType", dt.Rows[index]["clr_type"].ToString());
                inserData.Add("ClearYearMonth", JsonHelper.getDestValue(output, "output.result.data_ym"));
                inserData.Add("PersonTime", dt.Rows[index]["psntime"].ToString());
                inserData.Add("Sumamt", dt.Rows[index]["medfee_sumamt"].ToString());
                inserData.Add("MedAcceptSumamt", dt.Rows[index]["med_sumfee"].ToString());
                inserData.Add("FundPay", dt.Rows[index]["fund_appy_sum"].ToString());
                inserData.Add("CashPay", dt.Rows[index]["cash_payamt"].ToString());
                inserData.Add("AccountPay", dt.Rows[index]["acct_pay"].ToString());
                inserData.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
                inserData.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
                inserData.Add("OthPlcFlag", 1);
                // ValidFlag 1 marks an active record; the cancel methods set it to -1.
                inserData.Add("ValidFlag", 1);
                inserData.Add("Operator", "0");

                JArray dtClearings = new JArray();
                dtClearings.Add(inserData);
                JObject param = new JObject();
                param.Add("params", dtClearings);
                param.Add("updateUserID", "0");
                param.Add("HospitalDr", Global.inf.hospitalDr);
                param.Add("InterfaceDr", Global.inf.interfaceDr);
                param.Add("code", "09010067");
                invokeHelper = new InvokeHelper();
                output = invokeHelper.invokeInsuService(param.ToString(), "插入清算记录");

                // At this point the center has already accepted the S3203 application, so -1 here
                // reports only the local insert's error.
                if (JsonHelper.parseIrisRtnValue(output, out error) != 0)
                {
                    return -1;
                }

            }

            return 0;
        }

        /// <summary>
        /// Cancels the selected dgvClearingData record at the center by its ApplyID, then sets the
        /// local record's ValidFlag to -1.
        /// </summary>
        private int CancleClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;
            int index = dt.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);

            {//取消S3204
                dynamic input = new JObject();

                input.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();

                JObject clearinput = new JObject();
                clearinput.Add("data", input);
                CenterBusiness center = new CenterBusiness();
                JObject IdentifyResultJson = new JObject();
                center.signIn(out IdentifyResultJson);
                InvokeHelper invokeHelper = new InvokeHelper();
                // Only the apply ID is sent here, without data_ym.
                JObject output = invokeHelper.invokeCenterService("3204", clearinput.ToString());
                if (JsonHelper.parseCenterReturnJson(output, out error) != 0)
                {
                    return -1;
                }

                JObject updateData = new JObject();
                updateData.Add("HospitalDr", Global.inf.hospitalDr);
                updateData.Add("InterfaceDr", Global.inf.interfaceDr);
                updateData.Add("ApplyID", dt.Rows[index]["ApplyID"].ToString());
                updateData.Add("ClrType", dt.Rows[index]["ClrType"].ToString());
                // -1 marks the local record as cancelled, against 1 set on insert.
                updateData.Add("ValidFlag", -1);
                updateData.Add("updateUserID", "0");
                

                JArray datas = new JArray();
                datas.Add(updateData);
                JObject param = new JObject();
                param.Add("params", datas);
                param.Add("updateUserID", "0");
                param.Add("HospitalDr", Global.inf.hospitalDr);
                param.Add("InterfaceDr", Global.inf.interfaceDr);
                param.Add("code", "09010067");
                invokeHelper = new InvokeHelper();
                output = invokeHelper.invokeInsuService(param.ToString(), "更新清算记录");

                if (JsonHelper.parseIrisRtnValue(output, out error) != 0)
                {
                    return -1;
                }

            }

            return 0;
        }

        /// <summary>
        /// Same flow as CancleClearing_Single, but sends S3204 with the clearing month as well as
        /// the apply ID.
        /// </summary>
        private int CancleOthPlcClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;
            int index = dt.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);

            {//取消S3204
                dynamic input = new JObject();

                input.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();
                // ClearYearMonth is the data_ym saved when OthPlcClearing_Single inserted the
                // record.
                input.data_ym = dt.Rows[index]["ClearYearMonth"].ToString();

                JObject clearinput = new JObject();
                clearinput.Add("data", input);
                CenterBusiness center = new CenterBusiness();
                JObject IdentifyResultJson = new JObject();
                center.signIn(out IdentifyResultJson);
                InvokeHelper invokeHelper = new InvokeHelper();
                JObject output = invokeHelper.invokeCenterService("S3204", clearinput.ToString());
                if (JsonHelper.parseCenterReturnJson(output, out error) != 0)
                {
                    return -1;
                }

                JObject updateData = new JObject();
                updateData.Add("HospitalDr", Global.inf.hospitalDr);
                updateData.Add("InterfaceDr", Global.inf.interfaceDr);
                updateData.Add("ApplyID", dt.Rows[index]["ApplyID"].ToString());
                updateData.Add("ClrType", dt.Rows[index]["ClrType"].ToString());
                updateData.Add("ValidFlag", -1);
                updateData.Add("updateUserID", "0");


                JArray datas = new JArray();
                datas.Add(updateData);
                JObject param = new JObject();
                param.Add("params", datas);
                param.Add("updateUserID", "0");
                param.Add("HospitalDr", Global.inf.hospitalDr);
                param.Add("InterfaceDr", Global.inf.interfaceDr);
                param.Add("code", "09010067");
                invokeHelper = new InvokeHelper();
                output = invokeHelper.invokeInsuService(param.ToString(), "更新清算记录");

                if (JsonHelper.parseIrisRtnValue(output, out error) != 0)
                {
                    return -1;
                }

            }

            return 0;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal, e.g. a'b becomes
        /// a''b; null becomes "".
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a settlement query from the form's filters and the selected summary row, binds
        /// the rows to dgvHisSettlRec and returns 0, or -1 with a prefixed message when any step
        /// throws.
        /// </summary>
        private int queryHisSettlementInfo(out string error)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();
            // Headers are set before the data is bound.
            gridViewSetter.SetHeaderTextOfHisSettlRec(dgvHisSettlRec);
            error = "";
            try
            {
                DataTable dt = (DataTable)cbxInterface.DataSource;
                int index = cbxInterface.SelectedIndex;

                string sqlString;

                string orderString = " ";
                DataTable dt_2 = (DataTable)dgvSettlSummary.DataSource;
                int index_2 = dt_2.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
                // Each checked grouping option (indexes 0 to 4) adds an equality filter from the
                // matching column of the selected summary row, so only records of that summary
                // group are listed; none checked leaves only the hospital, date and validity
                // filters.
                if (cbgGroupSet.GetItemCheckState(0))
                {
                    orderString += " and Interface_Dr ='" + SqlQuote(dt_2.Rows[index_2]["Interface_dr"].ToString()) + "'";
                }
                if (cbgGroupSet.GetItemCheckState(1))
                {
                    orderString += " and InsuranceType ='" + SqlQuote(dt_2.Rows[index_2]["insutype"].ToString()) + "'";

                }
                if (cbgGroupSet.GetItemCheckState(2))
                {
                    orderString += " and ClearingType ='" + SqlQuote(dt_2.Rows[index_2]["clr_type"].ToString()) + "'";

                }
                if (cbgGroupSet.GetItemCheckState(3))
                {
                    orderString += " and ClearingOrgan ='" + SqlQuote(dt_2.Rows[index_2]["setl_optins"].ToString()) + "'";

                }
                if (cbgGroupSet.GetItemCheckState(4))
                {
                    orderString += " and BillType ='" + SqlQuote(dt_2.Rows[index_2]["BillType"].ToString()) + "'";
                }






                // The hospital id from the selected interface row is appended unquoted, as a
                // number.
                sqlString = "select *  FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + dt.Rows[index]["HospitalDr"].ToString();
                // Both date bounds are exclusive and compare against the pickers' displayed text.
                sqlString = sqlString + " and OccurTime>'" + SqlQuote(dpST.Text) + "'";
                sqlString = sqlString + " and OccurTime<'" + SqlQuote(dpED.Text) + "'";
                // Index 0 applies no validity filter, 1 selects ValidFlag 1 with BillType 1, and
                // any other index ValidFlag 0 with BillType -1.
                if (cbxValid.SelectedIndex != 0)
                {

                    if (cbxValid.SelectedIndex == 1) sqlString += " and ValidFlag =1 and BillType=1";
                    else sqlString += " and ValidFlag =0 and BillType=-1";
                }
                if (Global.inf.interfaceDr == 1)
                {
                    sqlString += " and (left(InsuranceAreaCode,4)='4101' or left(InsuranceAreaCode,4)='4199')"; //与汇总查询同一口径
                }
                sqlString += orderString;
                JObject dbQueryWhere = new JObject();
                dbQueryWhere.Add("sqlStr", sqlString);

                //调入参设置
                JArray dbQuerys = new JArray();
                dbQuerys.Add(dbQueryWhere);
                JObject param = new JObject();
                param.Add("params", dbQuerys);
                param.Add("code", "09010059");

                InvokeHelper invokeHelper = new InvokeHelper();

                JObject jObject = invokeHelper.invokeInsuService(param.ToString(), "查询结算信息");
                JArray rows = JArray.Parse(JsonHelper.getDestValue(jObject, "result.data"));
                // The result.data array is deserialized into a DataTable; a missing or malformed
                // payload throws into the catch below.
                dgvHisSettlRec.DataSource = (DataTable)JsonConvert.DeserializeObject(JsonHelper.getDestValue(jObject, "result.data"), typeof(DataTable));

                


                return 0;
            }
            catch (Exception e)
            {

                error = "queryHisSettlementInfo:" + e.Message;
                return -1;
            }

        }

        /// <summary>
        /// Both steps run in turn, each showing its own error; CheckDetail_Single runs even when
        /// the query fails.
        /// </summary>
        private void tsmCheckDetail_Single_Click(object sender, EventArgs e)
        {
            if (queryHisSettlementInfo(out string error) != 0)
            {
                MessageBox.Show(error);
            }
            if (CheckDetail_Single(out error) != 0)
            {
                MessageBox.Show(error);
            }

        }

        /// <summary>
        /// Shows any query error; on success the grid is already bound.
        /// </summary>
        private void tsmHisRecord_Click(object sender, EventArgs e)
        {
            if (queryHisSettlementInfo(out string error) != 0)
            {
                MessageBox.Show(error);
                return;
            }
        }
    }
}
