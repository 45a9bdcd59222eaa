/*
 * Submits a clearing application for the grid row the user has selected, then stores a record of
 * it. The row's amounts and the form's date pickers are sent to center service "3203", and the
 * returned application id is saved through the insurance service with code "09010067". The method
 * returns 0 on success, or -1 with error set if either call fails.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 清算窗口
    /// </summary>
	public partial class Clearing : Form
	{
        private string txtName;       //导出的TXT文件名（不含后缀）
        private string txtPath;       //导出目录
        private string finalAchPath;  //压缩后的ZIP文件
        private JObject jo9102Rtn;    //9102文件下载返回值

        public Clearing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 调用接口执行清算，支持省内、异地试点地区清算
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        private int Clearing_Single(out string error)
        {
            // Stays empty on success; on failure it is filled by the JSON parsers below.
            error = "";

            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            // The row is resolved through the DataRowView, so it is still the right DataTable row
            // when the grid is sorted; CurrentRow must not be null.
            int iCurRow = dt.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);
            dynamic input = new JObject();
            // This writes to shared global state before the request is built.
            Global.pat.insuplc_admdvs = dt.Rows[iCurRow]["clr_optins"].ToString();

            if (dt.Rows[iCurRow]["clr_optins"].ToString() == "410000")
            {
                input.clr_type = "9909";
            }
            else
            {
                input.clr_type = dt.Rows[iCurRow]["clr_type"].ToString();
            }
            input.clr_way = dt.Rows[iCurRow]["clr_way"].ToString();
            // The settlement month comes from the start picker alone, so a range that crosses
            // months is filed under its first month.
            input.setlym = dpST_2.Value.ToString("yyyyMM");
            input.psntime = dt.Rows[iCurRow]["psntime"].ToString();
            input.medfee_sumamt = dt.Rows[iCurRow]["medfee_sumamt"].ToString();
            input.med_sumfee = dt.Rows[iCurRow]["med_sumfee"].ToString();
            input.fund_appy_sum = dt.Rows[iCurRow]["fund_appy_sum"].ToString();
            input.cash_payamt = dt.Rows[iCurRow]["cash_payamt"].ToString();
            input.acct_pay = dt.Rows[iCurRow]["acct_pay"].ToString();
            input.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            input.enddate = dpED_2.Value.ToString("yyyy-MM-dd");
            JObject para = new JObject();
            para.Add("data", input);
            InvokeHelper ih = new InvokeHelper();
            string inpar = JsonHelper.setCenterInpar("3203", para.ToString());
            JObject jsonR = ih.invokeCenterService("3203", inpar);
            // On failure nothing is recorded locally.
            if (JsonHelper.parseCenterReturnJson(jsonR, out error) != 0)
                return -1;
            JObject outtmp = new JObject();
            outtmp.Add("HospitalDr", Global.inf.hospitalDr);
            outtmp.Add("InterfaceDr", Global.inf.interfaceDr);
            // This is the clearing event id taken from the 3203 response's output.result.
            outtmp.Add("ApplyID", JsonHelper.getDestValue(jsonR, "output.result.clr_appy_evt_id"));
            outtmp.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            outtmp.Add("ClrWay", dt.Rows[iCurRow]["clr_way"].ToString());
            outtmp.Add("ClrType", dt.Rows[iCurRow]["clr_type"].ToString());
            outtmp.Add("ClearYearMonth", dpST_2.Value.ToString("yyyyMM"));
            outtmp.Add("PersonTime", dt.Rows[iCurRow]["psntime"].ToString());
            outtmp.Add("Sumamt", dt.Rows[iCurRow]["medfee_sumamt"].ToString());
            outtmp.Add("MedAcceptSumamt", dt.Rows[iCurRow]["med_sumfee"].ToString());
            outtmp.Add("FundPay", dt.Rows[iCurRow]["fund_appy_sum"].ToString());
            outtmp.Add("CashPay", dt.Rows[iCurRow]["cash_payamt"].ToString());
            outtmp.Add("AccountPay", dt.Rows[iCurRow]["acct_pay"].ToString());
            outtmp.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            outtmp.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            outtmp.Add("OthPlcFlag", 0);
            outtmp.Add("ValidFlag", 1);
            outtmp.Add("Operator", "0");
            // The record service takes an array, here holding exactly one record.
            JArray dtClearings = new JArray();
            dtClearings.Add(outtmp);
            var param = new JObject();
            param.Add("params", dtClearings);
            param.Add("updateUserID", "0");
            param.Add("HospitalDr", Global.inf.hospitalDr);
            param.Add("InterfaceDr", Global.inf.interfaceDr);
            param.Add("code", "09010067");

            ih = new InvokeHelper();
            jsonR = ih.invokeInsuService(param.ToString(), "插入清算记录");
            // Reaching here means the center call already succeeded, so -1 at this point means
            // only the local record failed.
            if (JsonHelper.parseIrisRtnValue(jsonR, out error) != 0)
                return -1;

            // Both the center call and the local record have succeeded.
            return 0;
        }
    }
}
