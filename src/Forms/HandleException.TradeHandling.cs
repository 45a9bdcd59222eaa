/*
 * Runs two independent repair operations for insurance settlements. The query button turns the
 * date range, patient name, settlement ID, HIS number and two radio groups into an SQL filter on
 * BS_MedInsuSettlement, sends it as JSON request code 09010059 through InvokeHelper, and binds the
 * returned rows to dgvBalanceData. The trade button maps rbgType's index (0 to 5) to a business
 * type name and an XML input fragment, wraps the fragment with JsonHelper.GetinPar, and then calls
 * rcl in a fixed order: CreateBusinessObj, Open, ReadCardObj, Close. AnXML then checks the state
 * in the returned XML.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        /// <summary>
        /// Closing a form shown with ShowDialog hides it and returns DialogResult.Cancel to the
        /// caller, while a modeless form is disposed.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Chk_DealNo_ValueChanged(object sender, bool value)
        {
           
        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            // The patient name is required, so every query filters by PatientName as well as by
            // the date range.
            if (tb_Name.Text == "")
            {
                MessageBox.Show("请输入患者姓名！");
                return;
            }

            string sqlStr = "SELECT * FROM "+ " BS_MedInsuSettlement ";
            // Restricts rows to the hospital held in Variables.Global.inf.
            sqlStr += "WHERE Hospital_Dr=" + Variables.Global.inf.hospitalDr.ToString();

            // Both bounds are strict, so a row whose OccurTime equals either picker's text is not
            // returned. Single quotes in each value are doubled so the text stays inside its
            // quoted literal.
            sqlStr += " and OccurTime>'"+ dtBegin.Text.Replace("'", "''") + "'";
            sqlStr += " and OccurTime<'"+ dtEnd.Text.Replace("'", "''") + "'";
            if (tb_Name.Text != "") { sqlStr += " and PatientName='" + tb_Name.Text.Replace("'", "''") + "'"; }
            if (tb_PatSettlID.Text != "") { sqlStr += " and SettlementID='" + tb_PatSettlID.Text.Replace("'", "''") + "'";  }
            if (tb_HisNO.Text != ""){ sqlStr += " and Adm_Dr='" + tb_HisNO.Text.Replace("'", "''") + "'";}
            // Index 0 of each radio group adds no condition and matches every value. For example,
            // BillType index 2 appends " and BillType=-1".
            if (rbgAdmType_Handel.SelectedIndex == 1) { sqlStr += " and admType=1"; }
            if (rbgAdmType_Handel.SelectedIndex == 2) { sqlStr += " and admType=2"; }
            if (rbgBillType_Handel.SelectedIndex == 1) { sqlStr += " and BillType=1"; }
            if (rbgBillType_Handel.SelectedIndex == 2) { sqlStr += " and BillType=-1"; }
            // The request becomes {"params":[{"sqlStr":"..."}],"code":"09010059"}.
            JObject Json_tbcyjg = new JObject();
            Json_tbcyjg.Add("sqlStr", sqlStr);
            // 创建一个JSON内容joson
            JArray joson = new JArray();
            joson.Add(Json_tbcyjg);
            var json = new JObject();
            json.Add("params", joson);
            json.Add("code", "09010059");
            Helper.InvokeHelper invokeHelper = new Helper.InvokeHelper();
            JObject jo = invokeHelper.invokeInsuService(json.ToString(), "查询结算信息");
            // The literal text "[]" marks an empty result. Any other array is converted by
            // Json.NET into a DataTable whose columns come from the row objects.
            if (jo["result"]["data"].ToString() == "[]")
            {
                MessageBox.Show("查询结果为空！");
                return;
            }
            DataTable dt = (DataTable)jo["result"]["data"].ToObject(typeof(DataTable));
            dgvBalanceData.DataSource = dt;

        }



        private void btnDo_Click(object sender, EventArgs e)
        {
            // Every input and output string starts empty, so an rbgType index outside 0 to 5
            // leaves businessType empty.
            string inpar = "", businessType = "", handel = "", openoutpar = "", closeoutpar = "", outxml = "", errMsg = "";

            Type wrapperType = null;
            dynamic businessObj = null;

            // Indices 3, 4 and 5 need a trade number before anything runs. Index 4 also needs a
            // fee number further down.
            if ((rbgType.SelectedIndex == 3 || rbgType.SelectedIndex == 4 || rbgType.SelectedIndex == 5))
            {
                if(tbTradeNo.Text == "")
                {
                    MessageBox.Show("调用<挂起回退CommitTradeStateNation交易>，请直接输入需要确认的HIS交易流水号！");
                    return;
                }
            }


            if (rbgType.SelectedIndex == 0 || rbgType.SelectedIndex == 1)
            {
                // Index 0 sends tradetype 0 with the number in tradeno, and index 1 sends
                // tradetype 2 with it in fulltradeno. Both use TradeRollBack.
                if (rbgType.SelectedIndex == 0) { inpar = " <tradetype>0</tradetype> <tradeno>" + tbTradeNo.Text + "</tradeno> <fulltradeno></fulltradeno>  <partialtradeno></partialtradeno> "; }
                else { inpar = " <tradetype>2</tradetype> <tradeno></tradeno> <fulltradeno>" + tbTradeNo.Text + "</fulltradeno>  <partialtradeno></partialtradeno> "; }
                // The second GetinPar argument is 0 for indices 0 to 3 and 2 for indices 4 and 5.
                inpar = Helper.JsonHelper.GetinPar(inpar, 0);
                businessType = "TradeRollBack";handel = "交易挂起回退";
            }
            else if (rbgType.SelectedIndex == 2)
            {
                inpar = "<tradeno>" + tbTradeNo.Text + "</tradeno>";
                inpar = Helper.JsonHelper.GetinPar(inpar, 0);
                businessType = "HISFinishedNotice";handel = "门诊交易完成通知";
            }
            else if (rbgType.SelectedIndex == 3)
            {
                inpar = "<HISTradeNO>" + tbTradeNo.Text + "</HISTradeNO>";
                inpar = Helper.JsonHelper.GetinPar(inpar, 0);
                businessType = "CommitTradeStateNation";handel = "门诊挂起回退";
            }
            else if (rbgType.SelectedIndex == 4)
            {
                if (tbTradeNo.Text == "" || tbFeeNo.Text == "")
                {
                    MessageBox.Show("收费交易流水号tradeno或医保收费单据号feeno不能为空！");
                    return;
                }
                // The notice appears before the call runs and tells the user that the
                // reconciliation trade at index 5 must follow.
                MessageBox.Show("收费回退(异地)成功后，请接着调用退费实时对账交易才能完成异地退费！");
                inpar = " <HisTradeNo>" + tbTradeNo.Text + "</HisTradeNo>  <OriginalHisTradeNo></OriginalHisTradeNo>  <Operator></Operator>  <feeno>" + tbFeeNo.Text + "</feeno> ";
                inpar = Helper.JsonHelper.GetinPar(inpar, 2);
                businessType = "RefundmentTradeAllNation";handel = "收费回退(异地)";
            }
            else if (rbgType.SelectedIndex == 5)
            {
                inpar = "<histradeno>" + tbTradeNo.Text + "</histradeno>";
                inpar = Helper.JsonHelper.GetinPar(inpar, 2);
                businessType = "TradeCheckNation";handel = "异地门诊收费实时对账";
            }


            // A nonzero return stops here, before Open is called.
            if (rcl.CreateBusinessObj(out wrapperType, out businessObj) != 0)//创建实例
            {
                MessageBox.Show("实例创建失败"); return;
            }

            // Open, ReadCardObj and Close share one wrapperType and businessObj. Success is judged
            // only from outxml, and the Open and Close outputs appear only in the failure message.
            rcl.Open(wrapperType, businessObj, out openoutpar);
            rcl.ReadCardObj(businessType, inpar, wrapperType, businessObj, out outxml);
            rcl.Close(wrapperType, businessObj, out closeoutpar);

            System.Xml.XmlDocument doc = AnXML.GetXmlDoc(outxml);
            if (!AnXML.CheckState(doc, out errMsg)) { MessageBox.Show("调用【" + businessType + "】"+handel+"失败,中心返回错误信息：" + errMsg + "\r\n调用【Open】打开读卡设备输出：" + openoutpar + "\r\n调用【Close】关闭读卡设备输出：" + closeoutpar); return; }
            MessageBox.Show("调用【" + businessType + "】" + handel + "成功：中心返回" + outxml);
        }

        /// <summary>
        /// The components container is released only when disposing is true, and base.Dispose runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
