/*
 * A Windows form lists medical-insurance settlement records that have not been reversed, for one
 * hospital and a chosen time window. The constructor builds the controls and records their sizes
 * for scaling. The Load handler then fills the date pickers, grid headers and radio defaults that
 * the query handler later reads. The query handler turns the form's inputs into a SQL filter and
 * sends it as JSON through the shared invoker. It binds the returned rows to the settlement grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.Xsl;
using DordaVik.Variables;
using DordaVik.Helper;
using DordaVik.FormSetter;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using Sunny.UI;

namespace DordaVik.Forms
{
	public partial class HandleException : Form
    {
        private UITabControl tcReverse;
        private TabPage tpLogReverse;
        private Panel panel1;
        private UIDataGridView dgvLog;
        private UIPagination pgSettlRecod;
        private UIPanel uiPanel1;
        private UIGroupBox gbInterface;
        private UIGroupBox gbDateTime;
        private UIDatetimePicker dpED_Log;
        private UIDatetimePicker dpST_Log;
        private TabPage tpHandReverse;
        private TabPage tpSettlReverse;
        private UIButton btnQueryLog;
        private UIButton btnReverseByLog;
        private Panel panel2;
        private UIDataGridView dgvSettlRecord;
        private UIPagination uiPagination1;
        private UIPanel uiPanel2;
        private UIGroupBox gbExactLocate;
        private UITextBox tbHisNO;
        private UITextBox tbPatSettlID;
        private UITextBox tbName;
        private UIButton btnQuerySettleRec;
        private UIButton btnReverseBySettl;
        private UIRadioButtonGroup rbgBillType;
        private UIRadioButtonGroup rbgAdmType;
        private UIGroupBox uiGroupBox2;
        private UIDatetimePicker dpED_Settl;
        private UIDatetimePicker dpST_Settl;
        private TabPage tpCancleOutPatReg;
        private Panel panel3;
        private UIPanel uiPanel3;
        private UIPanel uiPanel4;
        private UIButton btnPatInfoShow;
        private UIButton btPatInfo_ex;
        private UIPanel uiPanel5;
        private UISplitContainer uiSplitContainer3;
        private UIGroupBox uiGroupBox6;
        private UIRichTextBox rtbInparam;
        private UIGroupBox uiGroupBox7;
        private UIRichTextBox rtbOutparam;
        private UITextBox tbPsnNO;
        private UILabel uiLabel3;
        private UITextBox tbTransNO;
        private UILabel uiLabel2;
        private UIGroupBox gbOther;
        private UITextBox tbCBD_Log;
        private UILabel uiLabel5;
        private UIButton uiButton4;
        private UIButton uiButton3;
        private UIButton uiButton2;
        private UIPanel uiPanel7;
        private UIPanel uiPanel6;
        private UITitlePanel uiTitlePanel1;
        private UIRadioButtonGroup rbgType;
        private UIButton btnExit;
        private UIButton btnDo;
        private UIButton btnQuery;
        private UIDataGridView dgvBalanceData;
        private UITitlePanel uiTitlePanel2;
        private UIGroupBox uiGroupBox1;
        private UITextBox tb_HisNO;
        private UITextBox tb_PatSettlID;
        private UITextBox tb_Name;
        private UIRadioButtonGroup rbgBillType_Handel;
        private UIRadioButtonGroup rbgAdmType_Handel;
        private UIGroupBox gbDate;
        private UIDatetimePicker dtEnd;
        private UIDatetimePicker dtBegin;
        private UITextBox tbFeeNo;
        private UILabel uiLabel7;
        private UITextBox tbTradeNo;
        private UILabel uiLabel1;
        private UIRadioButtonGroup rbg_Zone;
        private UIGroupBox gb_Local;
        private UITextBox tb_TradeNo;
        private UIGroupBox gb_Other;
        private UITextBox tb_OrginalHisTradeNo;
        private UILabel uiLabel6;
        private UILabel uiLabel4;
        private UITextBox tb_HISTradeNo;
        private UILabel uiLabel8;
        private UITextBox tb_FeeNo;
        private UILabel uiLabel9;
        private int iLog = 0;
        private int iSettl = 0;
        private int iReg = 0;
        /// <summary>
        /// Service helpers are created once per form instance and shared by all handlers; the
        /// settlement query uses only invoker.
        /// </summary>
        private CenterBusiness cBus = new CenterBusiness();
        private HisMainBusiness hBus = new HisMainBusiness();
        private HisIrisServices hIS = new HisIrisServices();
        private MIIrisServices mIS = new MIIrisServices();
        private InvokeHelper invoker = new InvokeHelper();
        //表示窗体缩放
        AutoResizeForm asc = new AutoResizeForm();
        ReadCardClass rcl = new ReadCardClass();
        AnalysisXML AnXML = new AnalysisXML();
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before AutoResizeForm records
        /// their initial sizes and then applies scaling.
        /// </summary>
        public HandleException()
		{
			InitializeComponent();
            //初始化窗体
            asc.controllInitializeSize(this);
            asc.controlAutoSize(this);
		}

		private void HandleException_Load(object sender, EventArgs e)
        {
            // Both date ranges default to the whole current day, e.g. 00:00:00 to 23:59:59 of
            // today. The query compares with strict > and <, so a record stamped exactly at either
            // bound is left out.
            dpST_Log.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_Log.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            dpST_Settl.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_Settl.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            // With column generation off, the grid shows only the columns that GridViewSetter
            // defines, not every column of the returned table.
            dgvSettlRecord.AutoGenerateColumns = false;
            GridViewSetter gvs = new GridViewSetter();
            gvs.SetHeaderTextOfSettlList(this.dgvSettlRecord);
            gvs.SetHeaderTextOfCenterLog(this.dgvLog);

            // The balance grid reuses the settlement-list column layout, so it expects rows of the
            // same shape.
            gvs.SetHeaderTextOfSettlList(this.dgvBalanceData);

            // These defaults feed the query filter: admission index 2 maps to admType=1 and bill
            // index 1 maps to BillType=1, so a first query narrows on both unless the user changes
            // them.
            rbgAdmType.SelectedIndex = 2;
            rbgBillType.SelectedIndex = 1;
            rbg_Zone.SelectedIndex = 0;
        }

        #region 冲正相关
        private void btnQuerySettleRec_Click(object sender, EventArgs e)
        {
            // A patient name is required, so every query is filtered by an exact name match.
            if (tbName.Text == "")
            {
                MessageBox.Show("请输入患者姓名！");
                return;
            }
            #region 查询参数

            // The SQL is assembled as text and every condition is joined with AND. The date picker
            // text is inserted as-is, so it must stay in the yyyy-MM-dd HH:mm:ss form set at load.
            string sql = "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sql += " and OccurTime>'" + dpST_Settl.Text + "'";
            sql += " and OccurTime<'" + dpED_Settl.Text + "'";

            //冲红标识
            sql += " And ReversalFlag<>'1' ";

            if (tbName.Text != "")
            {
                // Single quotes are doubled so that a name such as O'Neil becomes O''Neil and
                // stays inside the SQL string literal.
                sql += " and PatientName='" + tbName.Text.Replace("'", "''") + "'";
            }
            if (tbPatSettlID.Text != "")
            {
                sql += " and SettlementID='" + tbPatSettlID.Text.Replace("'", "''") + "'";
            }
            if (tbHisNO.Text != "")
            {
                sql += " and Adm_Dr='" + tbHisNO.Text.Replace("'", "''") + "'";
            }
            // Index 1 filters admType=2 and index 2 filters admType=1. Index 0 adds no admission
            // filter.
            if (rbgAdmType.SelectedIndex == 1)
            {
                sql += " and admType=2";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                sql += " and admType=1";
            }
            // Index 1 filters BillType=1 and index 2 filters BillType=-1. Any other index leaves
            // bill type unfiltered.
            if (rbgBillType.SelectedIndex == 1)
            {
                sql += " and BillType=1";
            }
            if (rbgBillType.SelectedIndex == 2)
            {
                sql += " and BillType=-1";
            }
            #endregion

            // The request is shaped as {"params":[{"sqlStr":...}],"code":"09010059"}, and the
            // second argument to invokeInsuService is a label for the call.
            JObject inPutObj = new JObject();
            inPutObj.Add("sqlStr", sql);
            JArray parArr = new JArray();
            parArr.Add(inPutObj);
            JObject jo = new JObject();
            jo.Add("params", parArr);
            jo.Add("code", "09010059");
            JObject rs = invoker.invokeInsuService(jo.ToString(), "查询结算信息");
            // An empty result is detected by the data token serialising to exactly "[]". In that
            // case the grid is not cleared and keeps whatever it showed before.
            if (rs["result"]["data"].ToString() == "[]")
            {
                MessageBox.Show("查询结果为空！");
                return;
            }
            else
            {
                // Newtonsoft converts the JSON array of objects into a DataTable with one column
                // per property. Only columns bound by the grid's predefined columns are displayed.
                DataTable dt = (DataTable)rs["result"]["data"].ToObject(typeof(DataTable));
                dgvSettlRecord.DataSource = dt;
            }

        }
        #endregion
    }
}
