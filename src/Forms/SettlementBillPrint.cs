/*
 * Lets a user look up stored medical-insurance settlement records and print a receipt for the
 * selected one. The filter controls are turned into a SQL string, wrapped in a JSON request with
 * service code 09010059, and sent through InvokeHelper; the DataTable that comes back is bound to
 * the grid. The hospital and interface fields start from Global.inf and are replaced each time an
 * interface is picked in the combo box, so later queries use the latest pick. Printing reads the
 * grid's current row, builds an XML-like parameter string, and drives a business object from
 * ReadCardClass through Open, the print call and Close, in that order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.FormSetter;
using System.Management;

namespace DordaVik.Forms
{
    public partial class SettlementBillPrint : Form
    {
        /// <summary>
        /// These hospital and interface identifiers start as Global.inf values and are overwritten
        /// by cbxInterface_SelectedValueChanged; btnQuery filters by hospitalDr and interfaceDr.
        /// </summary>
        int hospitalDr;
        int interfaceDr;
        string hospitalNO;
        string interfaceNO;
        string hospitalName;
        string hospitalAreaCode;
        InvokeHelper invoker = new InvokeHelper();
        ReadCardClass rcl = new ReadCardClass();
        /// <summary>
        /// The type and instance are filled by CreateBusinessObj in btnPrint_Click and then passed
        /// to every Open, BussniessObj and Close call on rcl.
        /// </summary>
        Type ComType;
        object ComInstance;
        public SettlementBillPrint()
        {
            InitializeComponent();
            hospitalDr = Global.inf.hospitalDr;
            hospitalNO = Global.inf.hospitalNO;
            hospitalName = Global.inf.hospitalName;
            hospitalAreaCode = Global.inf.areaCode;
            interfaceDr = Global.inf.interfaceDr;
        }
        /// <summary>
        ///  根据传入的结算编号查询结算信息
        /// </summary>
        /// <param name="joParam"></param>
        public SettlementBillPrint(JObject joParam)
        {
            InitializeComponent();
            hospitalDr = Global.inf.hospitalDr;
            hospitalNO = Global.inf.hospitalNO;
            hospitalName = Global.inf.hospitalName;
            hospitalAreaCode = Global.inf.areaCode;
            // With a null parameter the grid stays empty, and the form still opens for a manual
            // query.
            if (joParam == null)
                return;
            string setl_id = JsonHelper.getDestValue(joParam, "setl_id");
            if (setl_id == "")
            {
                MessageBox.Show("根据传入的结算编号为查询到相关信息，请手动输入查询！");
                return;
            }
            
            // This query runs in the constructor, before the Load event sets up the filters, and
            // matches only by hospital and settlement ID; nothing here catches a failure of the
            // service call or of reading result.data.
            string strSql = "SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();//医院代码
            strSql = strSql + " and SettlementID='" + EscapeSql(setl_id) + "'";
            JObject joSqlPar = new JObject();
            joSqlPar.Add("sqlStr", strSql);
            JArray jArry = new JArray();
            jArry.Add(joSqlPar);
            JObject joInPar = new JObject();
            joInPar.Add("params", jArry);
            joInPar.Add("code", "09010059");
            JObject joOutPar = invoker.invokeInsuService(joInPar.ToString(), "查询结算信息");
            DataTable dt = (DataTable)joOutPar["result"]["data"].ToObject(typeof(DataTable)); ;
            dgvSettlRecord.DataSource = dt;
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil inside the quoted SQL literal;
            // null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        private void SettlementBillPrint_Load(object sender, EventArgs e)
        {
            // Sets the range to the whole current day; because btnQuery compares with strict > and
            // <, rows stamped exactly 00:00:00 or 23:59:59 fall outside it.
            dpST.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            dpED.Text = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            ComboxSetter cbxSetter = new ComboxSetter();
            cbxSetter.setCbxInterfaceDataSource(cbxInterface);
            GridViewSetter gSetter = new GridViewSetter();
            gSetter.SetHeaderTextOfSettlList(dgvSettlRecord);
            // Index 2 of the admission group and index 1 of the bill group become AdmType=1 and
            // BillType=1 with ValidFlag=1 in btnQuery.
            rbgAdmType.SelectedIndex = 2;
            rbgBillType.SelectedIndex = 1;

        }

        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo's DataSource must be a DataTable whose rows carry HospitalNO, HospitalDr,
            // InterfaceNO, ID and AreaCode. A negative index (no selection) leaves the fields
            // unchanged, and int.Parse throws on a non-numeric HospitalDr or ID.
            DataTable dt = (DataTable)cbxInterface.DataSource;
            int row = this.cbxInterface.SelectedIndex;
            if (row < 0)
                return;
            hospitalNO = dt.Rows[row]["HospitalNO"].ToString();
            hospitalDr = int.Parse(dt.Rows[row]["HospitalDr"].ToString());
            interfaceNO = dt.Rows[row]["InterfaceNO"].ToString();
            interfaceDr = int.Parse(dt.Rows[row]["ID"].ToString());
            hospitalAreaCode = dt.Rows[row]["AreaCode"].ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {

            // Each optional filter is appended only when its box is non-empty; text values are
            // quoted through EscapeSql, while numeric IDs are appended unquoted.
            string strSql = " SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + this.hospitalDr.ToString();//医院代码
            strSql = strSql + " and OccurTime>'" + EscapeSql(this.dpST.Text) + "'";
            strSql = strSql + " and OccurTime<'" + EscapeSql(this.dpED.Text) + "'";
            if (tbName.Text != "")
            {
                strSql = strSql + " and PatientName='" + EscapeSql(this.tbName.Text) + "'";
            }
            if (this.tbPatSettlID.Text != "")
            {
                strSql = strSql + " and SettlementID='" + EscapeSql(this.tbPatSettlID.Text) + "'";
            }
            if (this.tbHisNO.Text != "")
            {
                strSql = strSql + " and Adm_Dr='" + EscapeSql(this.tbHisNO.Text) + "'";
            }
            // The interface filter uses the interfaceDr from the last combo selection or from
            // Global.inf, and is added whenever the combo shows any text.
            if (cbxInterface.Text != "")
            {
                strSql = strSql + " and Interface_Dr=" + this.interfaceDr.ToString();
            }
            // Radio index maps to column value: index 1 adds AdmType=2 and index 2 adds AdmType=1;
            // index 0 adds nothing, so all admission types match.
            if (rbgAdmType.SelectedIndex == 1)
            {
                strSql += " and AdmType=2";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                strSql += " and AdmType=1";
            }
            // Index 1 keeps rows with BillType=1 and ValidFlag=1, and index 2 keeps rows with
            // BillType=-1 and ValidFlag=0; index 0 leaves both columns unfiltered.
            if (rbgBillType.SelectedIndex == 1)
            {
                strSql += " and BillType=1 and ValidFlag=1 ";
            }
            if (rbgBillType.SelectedIndex == 2)
            {
                strSql += " and BillType=-1 and ValidFlag=0 ";
            }
            // Newest records, by descending ID, come first.
            strSql += " Order By ID DESC " ;
            // The request sent to the service has the shape
            // {"params":[{"sqlStr":...}],"code":"09010059"}; the reply's result.data is converted
            // to a DataTable and bound to the grid.
            JObject joSqlPar = new JObject();
            joSqlPar.Add("sqlStr", strSql);
            JArray jArry = new JArray();
            jArry.Add(joSqlPar);
            JObject joInPar = new JObject();
            joInPar.Add("params", jArry);
            joInPar.Add("code", "09010059");
            JObject joOutPar = invoker.invokeInsuService(joInPar.ToString(), "查询结算信息");
            DataTable dt = (DataTable)joOutPar["result"]["data"].ToObject(typeof(DataTable)); ;
            dgvSettlRecord.DataSource = dt;
        }
        public void btnPrint_Click(object sender, EventArgs e)
        {
            //打印收据文件


        string invoiceStr = "";
            string funcName = "";

            // A fixed prefix followed by a twelve-digit yyMMddHHmmss stamp, so each print carries
            // a tag down to the second.
            string businessinfo = "HIS05155009" + System.DateTime.Now.ToString("yyMMddHHmmss");
            if (dgvSettlRecord.RowCount <= 0)
            {
                MessageBox.Show("请先查询结算数据!"); return;
            }
            try
            {
                // A nonzero return from CreateBusinessObj stops the print before any row is read.
                if (rcl.CreateBusinessObj(out ComType, out ComInstance) != 0)
                {
                    MessageBox.Show("收据打印实例创建失败！"); return;
                }

                DataTable dt = (DataTable)dgvSettlRecord.DataSource;
                // Maps the grid's current row back to its DataTable index through DataRowView, so
                // the right row is found even when the grid's display order differs from the
                // table's; a null CurrentRow throws and ends up in the catch.
                int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);

                string AdmID = dt.Rows[rowIndex]["AdmID"].ToString();//his就诊序号
                string SettlementID = dt.Rows[rowIndex]["SettlementID"].ToString();//医院结算编号   
                string ValidFlag = dt.Rows[rowIndex]["ValidFlag"].ToString();//有效标志
                string MdtrtID = dt.Rows[rowIndex]["MdtrtID"].ToString();//就诊ID
                string ClearingWay = dt.Rows[rowIndex]["ClearingWay"].ToString();//0.省内市内结算
                string OrganSettlementID = dt.Rows[rowIndex]["OrganSettlementID"].ToString();//医保机构结算编码   
                string RecordID = dt.Rows[rowIndex]["RecordID"].ToString();//His就诊ID
                string BillType = dt.Rows[rowIndex]["BillType"].ToString();//结算类型


                // ClearingWay "0" selects PrintInvoice, keyed by the hospital SettlementID; any
                // other value selects PrintInvoiceNation, keyed by HisTradeNo.
                if (ClearingWay == "0")
                {
                    invoiceStr =  "<tradeno>" + SettlementID + "</tradeno><invoiceno>"+ OrganSettlementID + "</invoiceno><businessinfo>" + businessinfo + "</businessinfo><hosptype>盈利性一级专科</hosptype><Feecode>" + RecordID + "</Feecode><Outpatientno> " + AdmID + "</Outpatientno>";
                    funcName = "PrintInvoice";
                }
                else
                {
                    string HisTradeNo;
                    // BillType "1" uses OrganSettlementID as it is; any other value appends "-1",
                    // so A100 becomes A100-1.
                    if (BillType == "1")//结算类型1就诊 -1冲销
                        HisTradeNo = OrganSettlementID;
                    else
                        HisTradeNo = OrganSettlementID + "-1";
                  invoiceStr =  "<HisTradeNo>" + HisTradeNo + "</HisTradeNo><invoiceno>" + OrganSettlementID + "</invoiceno><businessinfo>" + businessinfo + "</businessinfo><hosptype>盈利性一级专科</hosptype><Feecode>" + RecordID + "</Feecode><Outpatientno>" + RecordID + "</Outpatientno>";
                    funcName = "PrintInvoiceNation";

                }
                invoiceStr = JsonHelper.GetinPar(invoiceStr, 2);


                // Open, the print call and Close must run in this order on the same ComType and
                // ComInstance.
                rcl.Open(ComType, ComInstance, out string outpar);//调用前手动加载医保信息 
                
                rcl.BussniessObj(funcName, invoiceStr, ComType, ComInstance, out string settlOut);

                rcl.Close(ComType, ComInstance, out outpar);//调用后手动关闭医保信息
              
            }
            catch (Exception ex)
            {
                // On any exception the business object is closed before the message is shown.
                rcl.Close(ComType, ComInstance, out string outpar);//调用后手动关闭医保信息
                MessageBox.Show(ex.Message);
            }

            return;

        }
        /// <summary>
        /// Builds a settlement-sheet request for the current grid row from the Global.inf IDs (not
        /// the form's combo-selected fields) with service code 09010066. On any exception it
        /// returns an object holding errorCode -1 and errorMessage instead of throwing.
        /// </summary>
        JObject getPatCheckList()
        {
            try
            {
                DataTable dt = (DataTable)dgvSettlRecord.DataSource;
                int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                JObject joInPar = new JObject();
                joInPar.Add("HospitalDr", Global.inf.hospitalDr);
                joInPar.Add("interfaceDr", Global.inf.interfaceDr);
                joInPar.Add("admID", dt.Rows[rowIndex]["AdmID"].ToString());
                joInPar.Add("SettlementID", dt.Rows[rowIndex]["SettlementID"].ToString());
                joInPar.Add("ValidFlag", dt.Rows[rowIndex]["ValidFlag"].ToString());
                JObject jo = JsonHelper.setIrisInpar("09010066", joInPar);
                JObject joOutput = invoker.invokeInsuService(jo.ToString(), "获取结算单信息");
                return joOutput;
            }
            catch (Exception ex)
            {
                JObject joError = new JObject();
                joError.Add("errorCode", -1);
                joError.Add("errorMessage", ex.Message);
                return joError;
            }
        }
    }
}
