/*
 * Shows the result of an outpatient insurance settlement by copying values from a settlement
 * reply, either an XmlDocument or a JObject, into text boxes, next to patient details taken from
 * Global.pat. Both SettlementInfoOP overloads walk the same output sections (tradeinfo, sumpay and
 * payinfo), read each field as a string and assign it to a fixed box. The JSON overload also reads
 * medicatalog2 and joins its fee categories into one line of text. No amount is parsed or added
 * up, so the dialog shows exactly what the reply carried. Each overload also writes the
 * account-paid amount and the trade number into Global.Set, so whichever call runs last decides
 * what later steps see.
 */
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Forms;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class SettlementInfo : Form
    {
        /// <summary>
        /// A public table that callers can reach; neither SettlementInfoOP overload reads or fills
        /// it, so anything it holds is put there from outside this class.
        /// </summary>
        public DataTable dtSettlmentDetail;
        /// <summary>
        /// Designer controls. The SettlementInfoOP overloads write to the boxes declared from
        /// FirstYearFeeInsuredBox through PatientNameBox, and to rtb_Medicatalog_BD. The similarly
        /// named group from tabPage2 onward, such as JsonPatientNameBox, TradeNo and FundPay, is
        /// separate and is not written here, so a change to what the dialog shows must target the
        /// first group.
        /// </summary>
        private UIPanel pnlClient;
        private UIButton uiButton1;
        private UIButton uiButton2;
        private UIPanel pnlBottom;
        private UITabControl tcMain;
        private TabPage tabPage1;
        private UITitlePanel tp_SettleOP;
        private UIPanel pnlPayInfo;
        private UITextBox FirstYearFeeInsuredBox;
        private UITextBox FirstYearBigPayBox;
        private UITextBox FirstYearOutOfBigBox;
        private UITextBox YearOutOfBigBox;
        private UITextBox OfficialTrueBox;
        private UITextBox YearBigPayBox;
        private UILabel uiLabel41;
        private UITextBox OutpatientBigPayBox;
        private UILabel uiLabel34;
        private UILabel uiLabel22;
        private UILabel uiLabel23;
        private UILabel uiLabel24;
        private UITextBox BigIllnessCommBox;
        private UILabel uiLabel13;
        private UITextBox BigSelfPayBox;
        private UITextBox OutpatientOutOfBigBox;
        private UILabel uiLabel14;
        private UILabel uiLabel15;
        private UITextBox YearOutpatientFeeInsuredBox;
        private UILabel uiLabel16;
        private UITextBox SelfPay1Box;
        private UITextBox ExServicePayBox;
        private UILabel uiLabel17;
        private UILabel uiLabel18;
        private UITextBox BcPayBox;
        private UILabel uiLabel7;
        private UITextBox CivilPayBox;
        private UITextBox TxFlagBox;
        private UILabel uiLabel8;
        private UILabel uiLabel9;
        private UITextBox BigIllnessPayBox;
        private UILabel uiLabel10;
        private UITextBox PaymentFlagBox;
        private UILabel uiLabel11;
        private UILabel uiLabel12;
        private UITextBox OutpatientPayFirstBox;
        private UILabel uiLabel4;
        private UITextBox OutpatientSelfPay2Box;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UITextBox OutpatientFeeOutBox;
        private UILabel uiLabel3;
        private UITextBox OutpatientFeeInsuredBox;
        private UITextBox OutpatientFeeBox;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UILabel uiLabel40;
        private UIPanel uiPanel1;
        private UITextBox PersonCountPayBox;
        private UITextBox FeeNumberBox;
        private UILabel uiLabel30;
        private UILabel uiLabel31;
        private UITextBox CashPaidBox;
        private UITextBox FundPaidBox;
        private UILabel uiLabel32;
        private UILabel uiLabel33;
        private UITextBox TradeDateBox;
        private UILabel uiLabel35;
        private UITextBox TotalFeeBox;
        private UITextBox TradeNumberBox;
        private UILabel uiLabel36;
        private UILabel uiLabel37;
        private UILabel uiLabel39;
        private UIPanel pnlSetlBaseInfo;
        private UITextBox AccountBalanceBox;
        private UITextBox PlaceOfInsuranceBox;
        private UILabel uiLabel29;
        private UILabel uiLabel19;
        private UITextBox PersonNumberBox;
        private UITextBox InsuranceTypeNameBox;
        private UILabel uiLabel27;
        private UILabel uiLabel28;
        private UITextBox CertificateNumberBox;
        private UITextBox CardNumberBox;
        private UILabel uiLabel25;
        private UILabel uiLabel26;
        private UITextBox PersonTypeBox;
        private UITextBox PatientNameBox;
        private UILabel uiLabel20;
        private UILabel uiLabel21;
        private UILabel uiLabel38;
        private TabPage tabPage2;
        private UITitlePanel uiTitlePanel1;
        private UIPanel uiPanel2;
        private UITextBox PromptMessage;
        private UITextBox SelfPayFlag;
        private UITextBox PsnSelfpayFee;
        private UILabel uiLabel43;
        private UILabel uiLabel44;
        private UILabel uiLabel45;
        private UILabel uiLabel46;
        private UITextBox OverlmtSelfpay;
        private UILabel uiLabel47;
        private UITextBox PersonCountPayDetail;
        private UITextBox OutpatientSubsidyPay;
        private UILabel uiLabel48;
        private UILabel uiLabel49;
        private UITextBox SupplementPay;
        private UITextBox PersonCountBalance;
        private UITextBox OutpatientFeeOut;
        private UILabel uiLabel51;
        private UILabel uiLabel52;
        private UITextBox ClabPreselfpayFee;
        private UILabel uiLabel53;
        private UITextBox CashPayTotal;
        private UITextBox BasicSubsidy;
        private UILabel uiLabel55;
        private UITextBox CivilServantPay;
        private UITextBox OutpatientFeeIn;
        private UILabel uiLabel57;
        private UILabel uiLabel58;
        private UITextBox PsnOwnpayFee;
        private UILabel uiLabel59;
        private UITextBox OtherPay;
        private UILabel uiLabel60;
        private UILabel uiLabel61;
        private UITextBox OutpatientLargePay;
        private UILabel uiLabel62;
        private UITextBox BasePay;
        private UITextBox OutpatientFee;
        private UILabel uiLabel63;
        private UILabel uiLabel64;
        private UILabel uiLabel65;
        private UIPanel uiPanel3;
        private UITextBox PersonCountPay;
        private UITextBox FeeNo;
        private UILabel uiLabel66;
        private UILabel uiLabel67;
        private UITextBox CashPay;
        private UITextBox FundPay;
        private UILabel uiLabel68;
        private UILabel uiLabel69;
        private UITextBox TradeDate;
        private UILabel uiLabel70;
        private UITextBox TotalFee;
        private UITextBox TradeNo;
        private UILabel uiLabel71;
        private UILabel uiLabel72;
        private UILabel uiLabel73;
        private UIPanel uiPanel4;
        private UITextBox Balance;
        private UITextBox InsuranceLocality;
        private UILabel uiLabel74;
        private UILabel uiLabel75;
        private UITextBox JsonPersonNumberBox;
        private UITextBox InsuranceTypeName;
        private UILabel uiLabel76;
        private UILabel uiLabel77;
        private UITextBox CertNumber;
        private UITextBox CardNumber;
        private UILabel uiLabel78;
        private UILabel uiLabel79;
        private UITextBox JsonPersonTypeBox;
        private UITextBox JsonPatientNameBox;
        private UILabel uiLabel80;
        private UILabel uiLabel81;
        private UILabel uiLabel82;
        private UITextBox OutpatientPrepay;
        private UILabel uiLabel42;
        private UIPanel uiPanel5;
        /// <summary>
        /// Of these two rich text boxes, only rtb_Medicatalog_BD is written by the methods here, by
        /// the JSON overload's fee-category summary.
        /// </summary>
        private UIRichTextBox rtb_Medicatalog_YD;
        private UILabel uiLabel50;
        private UIRichTextBox rtb_Medicatalog_BD;
        private UILabel uiLabel54;

        /// <summary>
        /// Used only by the parameterless constructor, which calls controllInitializeSize before
        /// controlAutoSize on this form.
        /// </summary>
        AutoResizeForm autoResizer = new AutoResizeForm();
        /// <summary>
        /// Used only by the XML overload: GetNodeFromPath finds a section under the document
        /// element, and FormatXMLElement reads one named child of that section as a string.
        /// </summary>
        AnalysisXML AnXML = new AnalysisXML();
        ReadCardClass readCardClass = new ReadCardClass();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Parameterless constructor. It builds the controls and sets up centring and resizing, but
        /// fills no values. Callers holding a JObject reply must use this constructor and then call
        /// SettlementInfoOP themselves, because no constructor takes a JObject.
        /// </summary>
        public SettlementInfo()
        {
            // Must come first: the StartPosition setting and both resize calls below work on the
            // controls that this call creates.
            InitializeComponent();
            //加载自适应
            this.StartPosition = FormStartPosition.CenterParent;
            // The order matters: the initial-size call runs before controlAutoSize, and both act
            // on the whole form after its controls exist.
            autoResizer.controllInitializeSize(this); 
            autoResizer.controlAutoSize(this);

        }
        /// <summary>
        /// Builds the dialog and fills it at once from an XML reply. This path sets neither
        /// StartPosition nor the autoResizer, so the form keeps the position and size from its
        /// designer settings.
        /// </summary>
        public SettlementInfo(XmlDocument xmlDoc)
        {
            InitializeComponent();
            // Runs after InitializeComponent because SettlementInfoOP assigns to the text boxes at
            // once and needs them in place.
            SettlementInfoOP(xmlDoc);
        }
        /// <summary>
        /// Fills the dialog from an XML reply. It looks up three section nodes, reads each field as
        /// a string, copies patient details from Global.pat, and last stores the account-paid
        /// amount and trade number in Global.Set. Calling it again overwrites every box and both
        /// Global.Set values.
        /// </summary>
        public void SettlementInfoOP(XmlDocument xmlDoc)
        {

            // The path is relative to DocumentElement, so the root element's own name is not part
            // of "output/tradeinfo". The output element must be a direct child of the root.
            XmlNode tradeinfo = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/tradeinfo");
            // The trailing argument is 0 for the three tradeinfo values (number, registration
            // number, date) and 1 for every amount further down. Keep that split when you add a
            // field of either kind.
            string tradeno = AnXML.FormatXMLElement(xmlDoc, tradeinfo, "tradeno", 0);//交易流水号
            string feeno = AnXML.FormatXMLElement(xmlDoc, tradeinfo, "feeno", 0);//就诊登记号
            string tradedate = AnXML.FormatXMLElement(xmlDoc, tradeinfo, "tradedate", 0);//交易日期

            // The four totals are kept as separate strings and never checked against each other:
            // fund plus cash plus personcountpay is not compared with feeall.
            XmlNode sumpay = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/sumpay");
            string feeall = AnXML.FormatXMLElement(xmlDoc, sumpay, "feeall", 1);//医疗费总金额
            string fund = AnXML.FormatXMLElement(xmlDoc, sumpay, "fund", 1);//基本医疗保险基金支付金额
            string cash = AnXML.FormatXMLElement(xmlDoc, sumpay, "cash", 1);//个人现金支付
            string personcountpay = AnXML.FormatXMLElement(xmlDoc, sumpay, "personcountpay", 1);//个人账户支付金额

            // All the payinfo amounts come from this one node and use the amount flag 1. Each one
            // is shown in a single box and used nowhere else.
            XmlNode payinfo = AnXML.GetNodeFromPath(xmlDoc.DocumentElement, "output/payinfo");
            string mzfee = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzfee", 1);//门诊发生费用总额
            string mzfeein = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzfeein", 1);//门诊发生费用范围内累计金额
            string mzfeeout = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzfeeout", 1);//门诊发生费用范围外累计金额
            string mzpayfirst = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzpayfirst", 1);//门诊统筹合规费用总额
            string mzselfpay2 = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzselfpay2", 1);//门诊统筹合规费用中个人账户支付部分
            string mzbigpay = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzbigpay", 1);//门诊大病合规费用总额
            string mzbigselfpay = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzbigselfpay", 1);//门诊大病合规费用中个人账户支付金额
            string mzoutofbig = AnXML.FormatXMLElement(xmlDoc, payinfo, "mzoutofbig", 1);//起付标准以下
            string bcpay = AnXML.FormatXMLElement(xmlDoc, payinfo, "bcpay", 1);//补充医疗保险基金支付总金额
            string jcbz = AnXML.FormatXMLElement(xmlDoc, payinfo, "jcbz", 1);//其他医疗保险支付金额
            string big_ill_pay = AnXML.FormatXMLElement(xmlDoc, payinfo, "big_ill_pay", 1);//大额医疗费用补助
            string civil_pay = AnXML.FormatXMLElement(xmlDoc, payinfo, "civil_pay", 1);//公务员医疗补助基金支付金额
            string ExServicePay = AnXML.FormatXMLElement(xmlDoc, payinfo, "ExServicePay", 1);//公务员医疗补助基金个人自付
            string txbz = AnXML.FormatXMLElement(xmlDoc, payinfo, "txbz", 1);//伤残军人医疗补助基金支付
            string offi_true = AnXML.FormatXMLElement(xmlDoc, payinfo, "offi_true", 1);//全额支付大额医疗费用补助人员基金支付金额
            string year_mzfeein = AnXML.FormatXMLElement(xmlDoc, payinfo, "year_mzfeein", 1);//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生的统筹支付合规费用
            string year_mzbigpay = AnXML.FormatXMLElement(xmlDoc, payinfo, "year_mzbigpay", 1);//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生的大病支付范围内合规费用
            string year_mzoutofbig = AnXML.FormatXMLElement(xmlDoc, payinfo, "year_mzoutofbig", 1);//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生且超出年度支付限额的合规费用
            string first_year_mzfeein = AnXML.FormatXMLElement(xmlDoc, payinfo, "first_year_mzfeein", 1);//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当年发生的统筹支付合规费用
            string first_year_mzbigpay = AnXML.FormatXMLElement(xmlDoc, payinfo, "first_year_mzbigpay", 1);//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当年发生的大病支付合规费用
            string first_year_mzoutofbig = AnXML.FormatXMLElement(xmlDoc, payinfo, "first_year_mzoutofbig", 1);//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当初发生且未达到年度限额的合规费用
            string selfpay1 = AnXML.FormatXMLElement(xmlDoc, payinfo, "selfpay1", 1);//中共党员救助基金金额
            string bigillcomm = AnXML.FormatXMLElement(xmlDoc, payinfo, "bigillcomm", 1);//发生合规费用金额（大额医疗费用补助人员全额支付部分）



            // Patient details come from Global.pat, not from the reply, so they show whoever was
            // last loaded there. Global.pat.card must be non-null, or the card-number line throws
            // before Global.Set is updated.
            PatientNameBox.Text = Global.pat.name;

            // Any value other than 0 picks the second label. For example, iOtherProvLocal 0 shows
            // 本地, while 1, 2 or -1 all show 异地.
            if (Global.pat.iOtherProvLocal == 0)
                PlaceOfInsuranceBox.Text = "本地";
            else
                PlaceOfInsuranceBox.Text = "异地";
            CardNumberBox.Text = Global.pat.card.NO;
            CertificateNumberBox.Text = Global.pat.certNO;
            PersonTypeBox.Text = Global.pat.psn_type;
            InsuranceTypeNameBox.Text = Global.pat.insuTypeName;
            PersonNumberBox.Text = Global.pat.psn_no;
            AccountBalanceBox.Text = Global.pat.balc;
            // Each reply string goes straight into its box with no parsing or rounding, so the
            // text is exactly what FormatXMLElement returned for that field.
            TotalFeeBox.Text = feeall;
            FundPaidBox.Text = fund;
            CashPaidBox.Text = cash;
            PersonCountPayBox.Text = personcountpay;
            TradeNumberBox.Text = tradeno;
            FeeNumberBox.Text = feeno;
            TradeDateBox.Text = tradedate;
            OutpatientFeeBox.Text = mzfee;
            PaymentFlagBox.Text = jcbz;
            ExServicePayBox.Text = ExServicePay;
            OutpatientFeeInsuredBox.Text = mzfeein;
            BigIllnessPayBox.Text = big_ill_pay;
            YearOutpatientFeeInsuredBox.Text = year_mzfeein;
            OutpatientFeeOutBox.Text = mzfeeout;
            TxFlagBox.Text = txbz;
            OutpatientOutOfBigBox.Text = mzoutofbig;
            OutpatientSelfPay2Box.Text = mzselfpay2;
            CivilPayBox.Text = civil_pay;
            BigSelfPayBox.Text = mzbigselfpay;
            SelfPay1Box.Text = selfpay1;
            BcPayBox.Text = bcpay;
            BigIllnessCommBox.Text = bigillcomm;
            OutpatientPayFirstBox.Text = mzpayfirst;
            OutpatientBigPayBox.Text = mzbigpay;
            YearBigPayBox.Text = year_mzbigpay;
            OfficialTrueBox.Text = offi_true;
            YearOutOfBigBox.Text = year_mzoutofbig;
            FirstYearOutOfBigBox.Text = first_year_mzoutofbig;
            FirstYearBigPayBox.Text = first_year_mzbigpay;
            FirstYearFeeInsuredBox.Text = first_year_mzfeein;

            // Later steps read these shared values, so they reflect the most recent call of either
            // overload. They are written last, so if an exception happens while the boxes are
            // filled, the previous acctPay and settlID stay in place.
            Global.Set.acctPay = personcountpay;//个账支付金额
            // The settlement ID kept for later steps is the reply's trade number, the same value
            // shown in TradeNumberBox.
            Global.Set.settlID = tradeno;  //交易流水号,结算交易号

        }

        /// <summary>
        /// JSON counterpart of the XML overload. It fills the same boxes and makes the same
        /// Global.Set writes, but each value comes from a full dotted path through getDestValue,
        /// with no section lookup and no formatting flag. It also reads the medicatalog2 fee
        /// categories and puts them into rtb_Medicatalog_BD.
        /// </summary>
        public void SettlementInfoOP(JObject joInput)
        {


            // Every path starts with "root.output", so the JObject must have a top-level root
            // property holding output. Its tradeinfo, sumpay and payinfo sections mirror the XML
            // element names.
            string tradeno = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.tradeno");//交易流水号
            string feeno = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.feeno");//就诊登记号
            string tradedate = JsonHelper.getDestValue(joInput, "root.output.tradeinfo.tradedate");//交易日期
            string feeall = JsonHelper.getDestValue(joInput, "root.output.sumpay.feeall");//医疗费总金额
            string fund = JsonHelper.getDestValue(joInput, "root.output.sumpay.fund");//基本医疗保险基金支付金额
            string cash = JsonHelper.getDestValue(joInput, "root.output.sumpay.cash");//个人现金支付
            string personcountpay = JsonHelper.getDestValue(joInput, "root.output.sumpay.personcountpay");//个人账户支付金额


            // The payinfo names match the XML overload one for one, so a field added on one side
            // needs the same path and box on the other to keep the two displays in step.
            string mzfee = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfee");//门诊发生费用总额
            string mzfeein = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfeein");//门诊发生费用范围内累计金额
            string mzfeeout = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzfeeout");//门诊发生费用范围外累计金额
            string mzpayfirst = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzpayfirst");//门诊统筹合规费用总额
            string mzselfpay2 = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzselfpay2");//门诊统筹合规费用中个人账户支付部分
            string mzbigpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzbigpay");//门诊大病合规费用总额
            string mzbigselfpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzbigselfpay");//门诊大病合规费用中个人账户支付金额
            string mzoutofbig = JsonHelper.getDestValue(joInput, "root.output.payinfo.mzoutofbig");//起付标准以下
            string bcpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.bcpay");//补充医疗保险基金支付总金额
            string jcbz = JsonHelper.getDestValue(joInput, "root.output.payinfo.jcbz");//其他医疗保险支付金额
            string big_ill_pay = JsonHelper.getDestValue(joInput, "root.output.payinfo.big_ill_pay");//大额医疗费用补助
            string civil_pay = JsonHelper.getDestValue(joInput, "root.output.payinfo.civil_pay");//公务员医疗补助基金支付金额
            string ExServicePay = JsonHelper.getDestValue(joInput, "root.output.payinfo.ExServicePay");//公务员医疗补助基金个人自付
            string txbz = JsonHelper.getDestValue(joInput, "root.output.payinfo.txbz");//伤残军人医疗补助基金支付
            string offi_true = JsonHelper.getDestValue(joInput, "root.output.payinfo.offi_true");//全额支付大额医疗费用补助人员基金支付金额
            string year_mzfeein = JsonHelper.getDestValue(joInput, "root.output.payinfo.year_mzfeein");//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生的统筹支付合规费用
            string year_mzbigpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.year_mzbigpay");//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生的大病支付范围内合规费用
            string year_mzoutofbig = JsonHelper.getDestValue(joInput, "root.output.payinfo.year_mzoutofbig");//全额支付大额医疗费用补助人员基金支付后年度内起付标准以上发生且超出年度支付限额的合规费用
            string first_year_mzfeein = JsonHelper.getDestValue(joInput, "root.output.payinfo.first_year_mzfeein");//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当年发生的统筹支付合规费用
            string first_year_mzbigpay = JsonHelper.getDestValue(joInput, "root.output.payinfo.first_year_mzbigpay");//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当年发生的大病支付合规费用
            string first_year_mzoutofbig = JsonHelper.getDestValue(joInput, "root.output.payinfo.first_year_mzoutofbig");//全额支付大额医疗费用补助人员首次达到医保年度支付限额时当初发生且未达到年度限额的合规费用
            string selfpay1 = JsonHelper.getDestValue(joInput, "root.output.payinfo.selfpay1");//中共党员救助基金金额
            string bigillcomm = JsonHelper.getDestValue(joInput, "root.output.payinfo.bigillcomm");//发生合规费用金额（大额医疗费用补助人员全额支付部分）

            // The medicatalog2 values have no boxes of their own; they are used only to build the
            // one-line summary in rtb_Medicatalog_BD.
            string diagnosis = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.diagnosis");//诊察费
            string examine = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.examine");//检查费
            string labexam = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.labexam");//化验费
            string treatment = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.treatment");//治疗费
            string operation = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.operation");//手术费
            string material = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.material");//卫生材料费
            string medicine = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.medicine");//西药费
            string therb = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.therb");//中草药费
            string tmedicine = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.tmedicine");//中成药费
            string medicalservice = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.medicalservice");//医事服务费
            string commonservice = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.commonservice");//一般诊疗费
            string registfee = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.registfee");//挂号费
            string otheropfee = JsonHelper.getDestValue(joInput, "root.output.medicatalog2.otheropfee");//其他门诊收费


            // Same patient block as the XML overload: it reads Global.pat rather than the reply,
            // and it throws if Global.pat.card is null.
            PatientNameBox.Text = Global.pat.name;

            // 0 shows 本地; any other value, such as 1, shows 异地.
            if (Global.pat.iOtherProvLocal == 0)
                PlaceOfInsuranceBox.Text = "本地";
            else
                PlaceOfInsuranceBox.Text = "异地";
            CardNumberBox.Text = Global.pat.card.NO;
            CertificateNumberBox.Text = Global.pat.certNO;
            PersonTypeBox.Text = Global.pat.psn_type;
            InsuranceTypeNameBox.Text = Global.pat.insuTypeName;
            PersonNumberBox.Text = Global.pat.psn_no;
            AccountBalanceBox.Text = Global.pat.balc;
            // These assignments match the XML overload line for line, so the two replies show in
            // the same boxes.
            TotalFeeBox.Text = feeall;
            FundPaidBox.Text = fund;
            CashPaidBox.Text = cash;
            PersonCountPayBox.Text = personcountpay;
            TradeNumberBox.Text = tradeno;
            FeeNumberBox.Text = feeno;
            TradeDateBox.Text = tradedate;
            OutpatientFeeBox.Text = mzfee;
            PaymentFlagBox.Text = jcbz;
            ExServicePayBox.Text = ExServicePay;
            OutpatientFeeInsuredBox.Text = mzfeein;
            BigIllnessPayBox.Text = big_ill_pay;
            YearOutpatientFeeInsuredBox.Text = year_mzfeein;
            OutpatientFeeOutBox.Text = mzfeeout;
            TxFlagBox.Text = txbz;
            OutpatientOutOfBigBox.Text = mzoutofbig;
            OutpatientSelfPay2Box.Text = mzselfpay2;
            CivilPayBox.Text = civil_pay;
            BigSelfPayBox.Text = mzbigselfpay;
            SelfPay1Box.Text = selfpay1;
            BcPayBox.Text = bcpay;
            BigIllnessCommBox.Text = bigillcomm;
            OutpatientPayFirstBox.Text = mzpayfirst;
            OutpatientBigPayBox.Text = mzbigpay;
            YearBigPayBox.Text = year_mzbigpay;
            OfficialTrueBox.Text = offi_true;
            YearOutOfBigBox.Text = year_mzoutofbig;
            FirstYearOutOfBigBox.Text = first_year_mzoutofbig;
            FirstYearBigPayBox.Text = first_year_mzbigpay;
            FirstYearFeeInsuredBox.Text = first_year_mzfeein;

            // Labels and values are joined in a fixed order with full-width commas. For example,
            // diagnosis "10.00" and examine "5.00" start the text as "诊察费：10.00，检查费：5.00，". If
            // getDestValue returns null for a path, string concatenation treats it as empty, and
            // the label appears with nothing after it.
            rtb_Medicatalog_BD.Text = "诊察费：" + diagnosis + "，检查费：" + examine + "，化验费：" + labexam + "，治疗费：" + treatment + "，手术费：" + operation + "，卫生材料费：" + material + "，西药费：" + medicine + "，中草药费：" + therb + "，中成药费：" + tmedicine + "，医事服务费：" + medicalservice + "，一般诊疗费：" + commonservice + "，挂号费：" + registfee + "，其他门诊收费：" + otheropfee;

            // The same shared writes as the XML overload, in the same place at the end, so an
            // exception earlier in this method leaves the previous acctPay and settlID unchanged.
            Global.Set.acctPay = personcountpay;//个账支付金额
            // The trade number becomes the settlement ID used by later steps, whichever reply
            // format produced it.
            Global.Set.settlID = tradeno;  //交易流水号,结算交易号

        }


        public string insuType { get; set; }



    }
}
