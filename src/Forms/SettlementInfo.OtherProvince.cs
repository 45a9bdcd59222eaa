/*
 * Fills a settlement dialog from a settlement response JObject and from patient data already held
 * in Global.pat, then writes the personal-account payment and settlement number into Global.Set.
 * The constructor uses iOtherProvLocal to pick a tab and a fill method: 0 selects the first tab
 * and calls SettlementInfoOP, while any other value selects the second tab and calls
 * SettlementInfoOPOther. Two buttons close the dialog by setting DialogResult to OK or Cancel,
 * which ends a modal ShowDialog call and returns that result to the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class SettlementInfo : Form
    {
        /// <summary>
        /// Reads every value by a dotted path under root.output through JsonHelper.getDestValue, in
        /// four groups: tradeinfo, sumpay, payinfo and medicatalog. Values stay strings and go to
        /// the controls unparsed, so their number format is whatever the response holds.
        /// </summary>
        public void SettlementInfoOPOther(JObject joInput)
        {


            // The trade number is shown in TradeNo and is also kept as Global.Set.settlID at the
            // end of the method.
            string tradeno = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.tradeno");
            string feeNo = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.feeno");
            string tradedate = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.tradedate");

            string feeBoth = JsonHelper.getDestValue(joInput, "root.output.sumpay.feeall");
            string feeFund = JsonHelper.getDestValue(joInput, "root.output.sumpay.fund");
            string feeCash = JsonHelper.getDestValue(joInput, "root.output.sumpay.cash");
            // Despite its name, balc holds sumpay.personcountpay, the account payment for this
            // trade. It is not the patient balance Global.pat.balc shown in Balance.
            string balc = JsonHelper.getDestValue(joInput, "root.output.sumpay.personcountpay");

            string feeOpFirst = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzpayfirst");
            string feeOp = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfee");
            string feeOpIn = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfeein");
            string feeOpOut = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfeeout");
            string feeBasePay = JsonHelper.getDestValue(joInput, "root.output.payinfo.BasePay");
            string feeGwybzPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.GwybzPay");
            string feeArmBcPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.bcpay");
            string feeBigAmount = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzbigpay");
            string feeJcbz = JsonHelper.getDestValue(joInput, "root.output.payinfo.jcbz");
            string feeMzbzPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.MzbzPay");
            string feeOtherPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.OtherPay");
            // payinfo.Cash feeds CashPayTotal and is a separate value from sumpay.cash, which
            // feeds CashPay.
            string feeCash2 = JsonHelper.getDestValue(joInput, "root.output.payinfo.Cash");
            string feePersonCountPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.PersonCountPay");
            string feePersonCountBalance = JsonHelper.getDestValue(joInput, "root.output.payinfo.PersonCountBalance");
            string feeClabPreselfpayFee = JsonHelper.getDestValue(joInput, "root.output.payinfo.CLAB_PRESELFPAY_FEE");
            string feeOverlmtSelfpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.OVERLMT_SELFPAY");
            string feePsnOwnpayFee = JsonHelper.getDestValue(joInput, "root.output.payinfo.PSN_OWNPAY_FEE");
            string feePsnSelfpayFee = JsonHelper.getDestValue(joInput, "root.output.payinfo.PSN_SELFPAY_FEE");
            string flagSelfPay = JsonHelper.getDestValue(joInput, "root.output.payinfo.SelfPayFlag");
            string promptMessage = JsonHelper.getDestValue(joInput, "root.output.payinfo.PromptMessage");

            // The medicatalog category fees get no controls of their own; they are joined into one
            // text further down.
            string diagnosiS = JsonHelper.getDestValue(joInput, "root.output.medicatalog.diagnosis");
            string examine = JsonHelper.getDestValue(joInput, "root.output.medicatalog.examine");
            string lab_exam = JsonHelper.getDestValue(joInput, "root.output.medicatalog.labexam");
            string treatment = JsonHelper.getDestValue(joInput, "root.output.medicatalog.treatment");
            string operation = JsonHelper.getDestValue(joInput, "root.output.medicatalog.operation");
            string material = JsonHelper.getDestValue(joInput, "root.output.medicatalog.material");
            string medicine = JsonHelper.getDestValue(joInput, "root.output.medicatalog.medicine");
            string therb = JsonHelper.getDestValue(joInput, "root.output.medicatalog.therb");
            string tmedicine = JsonHelper.getDestValue(joInput, "root.output.medicatalog.tmedicine");
            string medicalservice = JsonHelper.getDestValue(joInput, "root.output.medicatalog.medicalservice");
            string commonservice = JsonHelper.getDestValue(joInput, "root.output.medicatalog.commonservice");
            string registfee = JsonHelper.getDestValue(joInput, "root.output.medicatalog.registfee");
            string otheropfee = JsonHelper.getDestValue(joInput, "root.output.medicatalog.otheropfee");


            // Patient fields come from Global.pat rather than joInput, so Global.pat must be
            // filled before the form is built.
            JsonPatientNameBox.Text = Global.pat.name;
            // The locality label follows Global.pat.iOtherProvLocal, not the constructor argument
            // that chose the tab. A value of 0 shows the local label and any other value shows the
            // out-of-region label.
            if (Global.pat.iOtherProvLocal == 0) InsuranceLocality.Text = "本地"; else InsuranceLocality.Text = "异地";
            CardNumber.Text = Global.pat.card.NO;
            CertNumber.Text = Global.pat.certNO;
            JsonPersonTypeBox.Text = Global.pat.psn_type;
            InsuranceTypeName.Text = Global.pat.insuTypeName;
            JsonPersonNumberBox.Text = Global.pat.psn_no;
            Balance.Text = Global.pat.balc;
            TotalFee.Text = feeBoth;
            FundPay.Text = feeFund;
            CashPay.Text = feeCash;
            PersonCountPay.Text = balc;
            TradeNo.Text = tradeno;
            FeeNo.Text = feeNo;
            TradeDate.Text = tradedate;
            OutpatientFee.Text = feeOp;
            OutpatientFeeIn.Text = feeOpIn;
            OutpatientFeeOut.Text = feeOpOut;
            BasePay.Text = feeBasePay;
            CivilServantPay.Text = feeGwybzPay;
            SupplementPay.Text = feeArmBcPay;
            OutpatientLargePay.Text = feeBigAmount;
            BasicSubsidy.Text = feeJcbz;
            OutpatientSubsidyPay.Text = feeMzbzPay;
            OtherPay.Text = feeOtherPay;
            CashPayTotal.Text = feeCash2;
            PersonCountPayDetail.Text = feePersonCountPay;
            PersonCountBalance.Text = feePersonCountBalance;
            ClabPreselfpayFee.Text = feeClabPreselfpayFee;
            OverlmtSelfpay.Text = feeOverlmtSelfpay;
            PsnOwnpayFee.Text = feePsnOwnpayFee;
            PsnSelfpayFee.Text = feePsnSelfpayFee;
            SelfPayFlag.Text = flagSelfPay;
            PromptMessage.Text = promptMessage;
            OutpatientPrepay.Text = feeOpFirst;
            // Builds one line of thirteen labelled category fees separated by full-width commas.
            // For example, registfee "5.00" appears as the last-but-one item, 挂号费：5.00.
            rtb_Medicatalog_YD.Text = $"诊察费：{diagnosiS}，检查费：{examine}，化验费：{lab_exam}，治疗费：{treatment}，手术费：{operation}，卫生材料费：{material}，西药费：{medicine}，中草药费：{therb}，中成药费：{tmedicine}，医事服务费：{medicalservice}，一般诊疗费：{commonservice}，挂号费：{registfee}，其他门诊收费：{otheropfee}";

            // These two assignments are the method's only effect outside the form. They run during
            // construction, before the user confirms or cancels, so pressing Cancel leaves them
            // set.
            Global.Set.acctPay = balc;
            Global.Set.settlID = tradeno;
        }

        /// <summary>
        /// InitializeComponent must run before the fill calls, because those calls write to the
        /// designer-created controls.
        /// </summary>
        public SettlementInfo(JObject joInput, int iOtherProvLocal)
        {
            InitializeComponent();
            // For example, 0 shows tab 0 filled by SettlementInfoOP, while 1 or 2 both show tab 1
            // filled by SettlementInfoOPOther.
            if (iOtherProvLocal == 0)
            {
                tcMain.SelectedIndex = 0;
                SettlementInfoOP(joInput);
            }
            else
            {
                tcMain.SelectedIndex = 1;
                SettlementInfoOPOther(joInput);
            }
        }

        /// <summary>
        /// Confirm: the OK result tells the caller to go on with the settlement using the values
        /// placed in Global.Set.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel: the form closes with a Cancel result, but the Global.Set values written during
        /// construction stay as they are.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The designer components container is released only when disposing is true, and
        /// base.Dispose runs in every case so the form's own handle is freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
