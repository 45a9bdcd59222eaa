namespace DordaVik.Forms
{
    partial class HandleException
    {
        private void InitializeComponent()
        {
            this.tcReverse = new Sunny.UI.UITabControl();
            this.tpLogReverse = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvLog = new Sunny.UI.UIDataGridView();
            this.pgSettlRecod = new Sunny.UI.UIPagination();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.dpST_Log = new Sunny.UI.UIDatetimePicker();
            this.dpED_Log = new Sunny.UI.UIDatetimePicker();
            this.gbInterface = new Sunny.UI.UIGroupBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.tbPsnNO = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.tbTransNO = new Sunny.UI.UITextBox();
            this.gbOther = new Sunny.UI.UIGroupBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.tbCBD_Log = new Sunny.UI.UITextBox();
            this.btnQueryLog = new Sunny.UI.UIButton();
            this.btnReverseByLog = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.tpSettlReverse = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvSettlRecord = new Sunny.UI.UIDataGridView();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.dpST_Settl = new Sunny.UI.UIDatetimePicker();
            this.dpED_Settl = new Sunny.UI.UIDatetimePicker();
            this.rbgAdmType = new Sunny.UI.UIRadioButtonGroup();
            this.rbgBillType = new Sunny.UI.UIRadioButtonGroup();
            this.gbExactLocate = new Sunny.UI.UIGroupBox();
            this.tbName = new Sunny.UI.UITextBox();
            this.tbPatSettlID = new Sunny.UI.UITextBox();
            this.tbHisNO = new Sunny.UI.UITextBox();
            this.btnQuerySettleRec = new Sunny.UI.UIButton();
            this.btnReverseBySettl = new Sunny.UI.UIButton();
            this.btCancleSettl = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.tpCancleOutPatReg = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.uiSplitContainer3 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.rtbInparam = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.rtbOutparam = new Sunny.UI.UIRichTextBox();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.btPatInfo_ex = new Sunny.UI.UIButton();
            this.btnPatInfoShow = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.rbg_Zone = new Sunny.UI.UIRadioButtonGroup();
            this.gb_Local = new Sunny.UI.UIGroupBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.tb_TradeNo = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.tb_FeeNo = new Sunny.UI.UITextBox();
            this.gb_Other = new Sunny.UI.UIGroupBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.tb_HISTradeNo = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.tb_OrginalHisTradeNo = new Sunny.UI.UITextBox();
            this.tpHandReverse = new System.Windows.Forms.TabPage();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.dgvBalanceData = new Sunny.UI.UIDataGridView();
            this.uiTitlePanel2 = new Sunny.UI.UITitlePanel();
            this.gbDate = new Sunny.UI.UIGroupBox();
            this.dtBegin = new Sunny.UI.UIDatetimePicker();
            this.dtEnd = new Sunny.UI.UIDatetimePicker();
            this.rbgAdmType_Handel = new Sunny.UI.UIRadioButtonGroup();
            this.rbgBillType_Handel = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.tb_Name = new Sunny.UI.UITextBox();
            this.tb_PatSettlID = new Sunny.UI.UITextBox();
            this.tb_HisNO = new Sunny.UI.UITextBox();
            this.btnQuery = new Sunny.UI.UIButton();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiTitlePanel1 = new Sunny.UI.UITitlePanel();
            this.rbgType = new Sunny.UI.UIRadioButtonGroup();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.tbTradeNo = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.tbFeeNo = new Sunny.UI.UITextBox();
            this.Chk_DealNo = new Sunny.UI.UICheckBox();
            this.btnDo = new Sunny.UI.UIButton();
            this.btnExit = new Sunny.UI.UIButton();
            this.uiPanel5.SuspendLayout();
            this.SuspendLayout();
            // tcReverse
            this.tcReverse.Controls.Add(this.tpLogReverse);
            this.tcReverse.Controls.Add(this.tpSettlReverse);
            this.tcReverse.Controls.Add(this.tpCancleOutPatReg);
            this.tcReverse.Controls.Add(this.tpHandReverse);
            this.tcReverse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReverse.Name = "tcReverse";
            // tpLogReverse
            this.tpLogReverse.Controls.Add(this.panel1);
            this.tpLogReverse.Controls.Add(this.uiPanel1);
            this.tpLogReverse.Name = "tpLogReverse";
            this.tpLogReverse.Text = "交易日志冲正";
            // panel1
            this.panel1.Controls.Add(this.dgvLog);
            this.panel1.Controls.Add(this.pgSettlRecod);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // dgvLog
            this.dgvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLog.Name = "dgvLog";
            // pgSettlRecod
            this.pgSettlRecod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgSettlRecod.Name = "pgSettlRecod";
            this.pgSettlRecod.Size = new System.Drawing.Size(1200, 35);
            // uiPanel1
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Controls.Add(this.gbInterface);
            this.uiPanel1.Controls.Add(this.gbOther);
            this.uiPanel1.Controls.Add(this.btnQueryLog);
            this.uiPanel1.Controls.Add(this.btnReverseByLog);
            this.uiPanel1.Controls.Add(this.uiButton4);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1200, 115);
            // gbDateTime
            this.gbDateTime.Controls.Add(this.dpST_Log);
            this.gbDateTime.Controls.Add(this.dpED_Log);
            this.gbDateTime.Location = new System.Drawing.Point(10, 5);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(230, 105);
            this.gbDateTime.Text = "起止日期";
            this.dpST_Log.Location = new System.Drawing.Point(15, 28);
            this.dpST_Log.Name = "dpST_Log";
            this.dpST_Log.Size = new System.Drawing.Size(200, 24);
            this.dpED_Log.Location = new System.Drawing.Point(15, 64);
            this.dpED_Log.Name = "dpED_Log";
            this.dpED_Log.Size = new System.Drawing.Size(200, 24);
            // gbInterface
            this.gbInterface.Controls.Add(this.uiLabel3);
            this.gbInterface.Controls.Add(this.tbPsnNO);
            this.gbInterface.Controls.Add(this.uiLabel2);
            this.gbInterface.Controls.Add(this.tbTransNO);
            this.gbInterface.Location = new System.Drawing.Point(250, 5);
            this.gbInterface.Name = "gbInterface";
            this.gbInterface.Size = new System.Drawing.Size(300, 105);
            this.gbInterface.Text = "精确定位";
            this.uiLabel3.Location = new System.Drawing.Point(10, 31);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(80, 21);
            this.uiLabel3.Text = "人员编号";
            this.tbPsnNO.Location = new System.Drawing.Point(95, 28);
            this.tbPsnNO.Name = "tbPsnNO";
            this.tbPsnNO.Size = new System.Drawing.Size(190, 24);
            this.uiLabel2.Location = new System.Drawing.Point(10, 67);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(80, 21);
            this.uiLabel2.Text = "交易编号";
            this.tbTransNO.Location = new System.Drawing.Point(95, 64);
            this.tbTransNO.Name = "tbTransNO";
            this.tbTransNO.Size = new System.Drawing.Size(190, 24);
            // gbOther
            this.gbOther.Controls.Add(this.uiLabel5);
            this.gbOther.Controls.Add(this.tbCBD_Log);
            this.gbOther.Location = new System.Drawing.Point(560, 5);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(260, 105);
            this.gbOther.Text = "冲正参数";
            this.uiLabel5.Location = new System.Drawing.Point(10, 31);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(70, 21);
            this.uiLabel5.Text = "参保地";
            this.tbCBD_Log.Location = new System.Drawing.Point(85, 28);
            this.tbCBD_Log.Name = "tbCBD_Log";
            this.tbCBD_Log.Size = new System.Drawing.Size(160, 24);
            this.btnQueryLog.Location = new System.Drawing.Point(840, 25);
            this.btnQueryLog.Name = "btnQueryLog";
            this.btnQueryLog.Size = new System.Drawing.Size(100, 60);
            this.btnQueryLog.Text = "查  询";
            this.btnQueryLog.Click += new System.EventHandler(this.btnQueryLog_Click);
            this.btnReverseByLog.Location = new System.Drawing.Point(950, 25);
            this.btnReverseByLog.Name = "btnReverseByLog";
            this.btnReverseByLog.Size = new System.Drawing.Size(100, 60);
            this.btnReverseByLog.Text = "冲  正";
            this.btnReverseByLog.Click += new System.EventHandler(this.btnReverseByLog_Click);
            this.uiButton4.Location = new System.Drawing.Point(1060, 25);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(100, 60);
            this.uiButton4.Text = "退  出";
            this.uiButton4.Click += new System.EventHandler(this.btnExit_Click_1);
            // tpSettlReverse
            this.tpSettlReverse.Controls.Add(this.panel2);
            this.tpSettlReverse.Controls.Add(this.uiPanel2);
            this.tpSettlReverse.Name = "tpSettlReverse";
            this.tpSettlReverse.Text = "结算记录退费";
            // panel2
            this.panel2.Controls.Add(this.dgvSettlRecord);
            this.panel2.Controls.Add(this.uiPagination1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // dgvSettlRecord
            this.dgvSettlRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlRecord.Name = "dgvSettlRecord";
            // uiPagination1
            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.Size = new System.Drawing.Size(1200, 35);
            // uiPanel2
            this.uiPanel2.Controls.Add(this.uiGroupBox2);
            this.uiPanel2.Controls.Add(this.rbgAdmType);
            this.uiPanel2.Controls.Add(this.rbgBillType);
            this.uiPanel2.Controls.Add(this.gbExactLocate);
            this.uiPanel2.Controls.Add(this.btnQuerySettleRec);
            this.uiPanel2.Controls.Add(this.btnReverseBySettl);
            this.uiPanel2.Controls.Add(this.btCancleSettl);
            this.uiPanel2.Controls.Add(this.uiButton3);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1200, 115);
            // uiGroupBox2
            this.uiGroupBox2.Controls.Add(this.dpST_Settl);
            this.uiGroupBox2.Controls.Add(this.dpED_Settl);
            this.uiGroupBox2.Location = new System.Drawing.Point(10, 5);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(230, 105);
            this.uiGroupBox2.Text = "起止时间";
            this.dpST_Settl.Location = new System.Drawing.Point(15, 28);
            this.dpST_Settl.Name = "dpST_Settl";
            this.dpST_Settl.Size = new System.Drawing.Size(200, 24);
            this.dpED_Settl.Location = new System.Drawing.Point(15, 64);
            this.dpED_Settl.Name = "dpED_Settl";
            this.dpED_Settl.Size = new System.Drawing.Size(200, 24);
            this.rbgAdmType.ItemSize = new System.Drawing.Size(80, 22);
            this.rbgAdmType.Items.AddRange(new object[] {
            "全部",
            "住院",
            "门诊"});
            this.rbgAdmType.Location = new System.Drawing.Point(250, 5);
            this.rbgAdmType.Name = "rbgAdmType";
            this.rbgAdmType.Size = new System.Drawing.Size(100, 105);
            this.rbgAdmType.Text = "就诊类型";
            this.rbgBillType.ItemSize = new System.Drawing.Size(80, 22);
            this.rbgBillType.Items.AddRange(new object[] {
            "全部",
            "正票",
            "负票"});
            this.rbgBillType.Location = new System.Drawing.Point(360, 5);
            this.rbgBillType.Name = "rbgBillType";
            this.rbgBillType.Size = new System.Drawing.Size(100, 105);
            this.rbgBillType.Text = "票据类型";
            // gbExactLocate
            this.gbExactLocate.Controls.Add(this.tbName);
            this.gbExactLocate.Controls.Add(this.tbPatSettlID);
            this.gbExactLocate.Controls.Add(this.tbHisNO);
            this.gbExactLocate.Location = new System.Drawing.Point(470, 5);
            this.gbExactLocate.Name = "gbExactLocate";
            this.gbExactLocate.Size = new System.Drawing.Size(200, 105);
            this.gbExactLocate.Text = "精确定位";
            this.tbName.Location = new System.Drawing.Point(10, 22);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(180, 24);
            this.tbName.Watermark = "姓名";
            this.tbPatSettlID.Location = new System.Drawing.Point(10, 49);
            this.tbPatSettlID.Name = "tbPatSettlID";
            this.tbPatSettlID.Size = new System.Drawing.Size(180, 24);
            this.tbPatSettlID.Watermark = "结算编号";
            this.tbHisNO.Location = new System.Drawing.Point(10, 76);
            this.tbHisNO.Name = "tbHisNO";
            this.tbHisNO.Size = new System.Drawing.Size(180, 24);
            this.tbHisNO.Watermark = "HIS就诊号";
            this.btnQuerySettleRec.Location = new System.Drawing.Point(690, 25);
            this.btnQuerySettleRec.Name = "btnQuerySettleRec";
            this.btnQuerySettleRec.Size = new System.Drawing.Size(100, 60);
            this.btnQuerySettleRec.Text = "查  询";
            this.btnQuerySettleRec.Click += new System.EventHandler(this.btnQuerySettleRec_Click);
            this.btnReverseBySettl.Location = new System.Drawing.Point(800, 25);
            this.btnReverseBySettl.Name = "btnReverseBySettl";
            this.btnReverseBySettl.Size = new System.Drawing.Size(100, 60);
            this.btnReverseBySettl.Text = "退  费";
            this.btnReverseBySettl.Click += new System.EventHandler(this.btnReverseBySettl_Click);
            this.btCancleSettl.Location = new System.Drawing.Point(910, 25);
            this.btCancleSettl.Name = "btCancleSettl";
            this.btCancleSettl.Size = new System.Drawing.Size(100, 60);
            this.btCancleSettl.Text = "撤销结算";
            this.btCancleSettl.Click += new System.EventHandler(this.btCancleSettl_Click);
            this.uiButton3.Location = new System.Drawing.Point(1020, 25);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(100, 60);
            this.uiButton3.Text = "退  出";
            this.uiButton3.Click += new System.EventHandler(this.btnExit_Click_1);
            // tpCancleOutPatReg
            this.tpCancleOutPatReg.Controls.Add(this.panel3);
            this.tpCancleOutPatReg.Name = "tpCancleOutPatReg";
            this.tpCancleOutPatReg.Text = "门诊手工退费";
            // panel3
            this.panel3.Controls.Add(this.uiPanel5);
            this.panel3.Controls.Add(this.uiPanel4);
            this.panel3.Controls.Add(this.uiPanel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // uiPanel5
            this.uiPanel5.Controls.Add(this.uiSplitContainer3);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel5.Name = "uiPanel5";
            // uiSplitContainer3
            this.uiSplitContainer3.Panel1.Controls.Add(this.uiGroupBox6);
            this.uiSplitContainer3.Panel2.Controls.Add(this.uiGroupBox7);
            this.uiSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer3.Name = "uiSplitContainer3";
            this.uiSplitContainer3.Size = new System.Drawing.Size(1190, 470);
            this.uiSplitContainer3.SplitterDistance = 580;
            // uiGroupBox6
            this.uiGroupBox6.Controls.Add(this.rtbInparam);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Text = "入参";
            // rtbInparam
            this.rtbInparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam.Name = "rtbInparam";
            // uiGroupBox7
            this.uiGroupBox7.Controls.Add(this.rtbOutparam);
            this.uiGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Text = "出参";
            // rtbOutparam
            this.rtbOutparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam.Name = "rtbOutparam";
            // uiPanel4
            this.uiPanel4.Controls.Add(this.btPatInfo_ex);
            this.uiPanel4.Controls.Add(this.btnPatInfoShow);
            this.uiPanel4.Controls.Add(this.uiButton2);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1200, 60);
            this.btPatInfo_ex.Location = new System.Drawing.Point(10, 10);
            this.btPatInfo_ex.Name = "btPatInfo_ex";
            this.btPatInfo_ex.Size = new System.Drawing.Size(120, 40);
            this.btPatInfo_ex.Text = "生成入参";
            this.btPatInfo_ex.Click += new System.EventHandler(this.btPatInfo_ex_Click);
            this.btnPatInfoShow.Location = new System.Drawing.Point(140, 10);
            this.btnPatInfoShow.Name = "btnPatInfoShow";
            this.btnPatInfoShow.Size = new System.Drawing.Size(120, 40);
            this.btnPatInfoShow.Text = "读卡退费";
            this.btnPatInfoShow.Click += new System.EventHandler(this.btnPatInfoShow_Click);
            this.uiButton2.Location = new System.Drawing.Point(270, 10);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(120, 40);
            this.uiButton2.Text = "退  出";
            this.uiButton2.Click += new System.EventHandler(this.btnExit_Click_1);
            // uiPanel3
            this.uiPanel3.Controls.Add(this.rbg_Zone);
            this.uiPanel3.Controls.Add(this.gb_Local);
            this.uiPanel3.Controls.Add(this.gb_Other);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1200, 115);
            this.rbg_Zone.ItemSize = new System.Drawing.Size(80, 22);
            this.rbg_Zone.Items.AddRange(new object[] {
            "本地",
            "异地"});
            this.rbg_Zone.Location = new System.Drawing.Point(10, 5);
            this.rbg_Zone.Name = "rbg_Zone";
            this.rbg_Zone.Size = new System.Drawing.Size(120, 105);
            this.rbg_Zone.Text = "参保地";
            this.rbg_Zone.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbg_Zone_ValueChanged);
            // gb_Local
            this.gb_Local.Controls.Add(this.uiLabel4);
            this.gb_Local.Controls.Add(this.tb_TradeNo);
            this.gb_Local.Controls.Add(this.uiLabel9);
            this.gb_Local.Controls.Add(this.tb_FeeNo);
            this.gb_Local.Location = new System.Drawing.Point(140, 5);
            this.gb_Local.Name = "gb_Local";
            this.gb_Local.Size = new System.Drawing.Size(360, 105);
            this.gb_Local.Text = "本地退费";
            this.uiLabel4.Location = new System.Drawing.Point(10, 31);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(120, 21);
            this.uiLabel4.Text = "交易流水号";
            this.tb_TradeNo.Location = new System.Drawing.Point(135, 28);
            this.tb_TradeNo.Name = "tb_TradeNo";
            this.tb_TradeNo.Size = new System.Drawing.Size(210, 24);
            this.uiLabel9.Location = new System.Drawing.Point(10, 67);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(120, 21);
            this.uiLabel9.Text = "收费单据号";
            this.tb_FeeNo.Location = new System.Drawing.Point(135, 64);
            this.tb_FeeNo.Name = "tb_FeeNo";
            this.tb_FeeNo.Size = new System.Drawing.Size(210, 24);
            // gb_Other
            this.gb_Other.Controls.Add(this.uiLabel8);
            this.gb_Other.Controls.Add(this.tb_HISTradeNo);
            this.gb_Other.Controls.Add(this.uiLabel6);
            this.gb_Other.Controls.Add(this.tb_OrginalHisTradeNo);
            this.gb_Other.Location = new System.Drawing.Point(140, 5);
            this.gb_Other.Name = "gb_Other";
            this.gb_Other.Size = new System.Drawing.Size(360, 105);
            this.gb_Other.Text = "异地退费";
            this.uiLabel8.Location = new System.Drawing.Point(10, 31);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(120, 21);
            this.uiLabel8.Text = "HIS交易流水号";
            this.tb_HISTradeNo.Location = new System.Drawing.Point(135, 28);
            this.tb_HISTradeNo.Name = "tb_HISTradeNo";
            this.tb_HISTradeNo.Size = new System.Drawing.Size(210, 24);
            this.uiLabel6.Location = new System.Drawing.Point(10, 67);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(120, 21);
            this.uiLabel6.Text = "原HIS交易流水号";
            this.tb_OrginalHisTradeNo.Location = new System.Drawing.Point(135, 64);
            this.tb_OrginalHisTradeNo.Name = "tb_OrginalHisTradeNo";
            this.tb_OrginalHisTradeNo.Size = new System.Drawing.Size(210, 24);
            // tpHandReverse
            this.tpHandReverse.Controls.Add(this.uiPanel7);
            this.tpHandReverse.Controls.Add(this.uiPanel6);
            this.tpHandReverse.Name = "tpHandReverse";
            this.tpHandReverse.Text = "手工交易处理";
            // uiPanel7
            this.uiPanel7.Controls.Add(this.dgvBalanceData);
            this.uiPanel7.Controls.Add(this.uiTitlePanel2);
            this.uiPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel7.Name = "uiPanel7";
            // dgvBalanceData
            this.dgvBalanceData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBalanceData.Name = "dgvBalanceData";
            // uiTitlePanel2
            this.uiTitlePanel2.Controls.Add(this.gbDate);
            this.uiTitlePanel2.Controls.Add(this.rbgAdmType_Handel);
            this.uiTitlePanel2.Controls.Add(this.rbgBillType_Handel);
            this.uiTitlePanel2.Controls.Add(this.uiGroupBox1);
            this.uiTitlePanel2.Controls.Add(this.btnQuery);
            this.uiTitlePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTitlePanel2.Name = "uiTitlePanel2";
            this.uiTitlePanel2.Size = new System.Drawing.Size(870, 140);
            this.uiTitlePanel2.Text = "结算记录查询";
            // gbDate
            this.gbDate.Controls.Add(this.dtBegin);
            this.gbDate.Controls.Add(this.dtEnd);
            this.gbDate.Location = new System.Drawing.Point(10, 22);
            this.gbDate.Name = "gbDate";
            this.gbDate.Size = new System.Drawing.Size(230, 110);
            this.gbDate.Text = "起止时间";
            this.dtBegin.Location = new System.Drawing.Point(15, 28);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new System.Drawing.Size(200, 24);
            this.dtEnd.Location = new System.Drawing.Point(15, 64);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(200, 24);
            this.rbgAdmType_Handel.ItemSize = new System.Drawing.Size(80, 22);
            this.rbgAdmType_Handel.Items.AddRange(new object[] {
            "全部",
            "门诊",
            "住院"});
            this.rbgAdmType_Handel.Location = new System.Drawing.Point(250, 22);
            this.rbgAdmType_Handel.Name = "rbgAdmType_Handel";
            this.rbgAdmType_Handel.Size = new System.Drawing.Size(100, 110);
            this.rbgAdmType_Handel.Text = "就诊类型";
            this.rbgBillType_Handel.ItemSize = new System.Drawing.Size(80, 22);
            this.rbgBillType_Handel.Items.AddRange(new object[] {
            "全部",
            "正票",
            "负票"});
            this.rbgBillType_Handel.Location = new System.Drawing.Point(360, 22);
            this.rbgBillType_Handel.Name = "rbgBillType_Handel";
            this.rbgBillType_Handel.Size = new System.Drawing.Size(100, 110);
            this.rbgBillType_Handel.Text = "票据类型";
            // uiGroupBox1
            this.uiGroupBox1.Controls.Add(this.tb_Name);
            this.uiGroupBox1.Controls.Add(this.tb_PatSettlID);
            this.uiGroupBox1.Controls.Add(this.tb_HisNO);
            this.uiGroupBox1.Location = new System.Drawing.Point(470, 22);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(200, 110);
            this.uiGroupBox1.Text = "精确定位";
            this.tb_Name.Location = new System.Drawing.Point(10, 22);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(180, 24);
            this.tb_Name.Watermark = "姓名";
            this.tb_PatSettlID.Location = new System.Drawing.Point(10, 49);
            this.tb_PatSettlID.Name = "tb_PatSettlID";
            this.tb_PatSettlID.Size = new System.Drawing.Size(180, 24);
            this.tb_PatSettlID.Watermark = "结算编号";
            this.tb_HisNO.Location = new System.Drawing.Point(10, 76);
            this.tb_HisNO.Name = "tb_HisNO";
            this.tb_HisNO.Size = new System.Drawing.Size(180, 24);
            this.tb_HisNO.Watermark = "HIS就诊号";
            this.btnQuery.Location = new System.Drawing.Point(690, 45);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 60);
            this.btnQuery.Text = "查  询";
            this.btnQuery.Click += new System.EventHandler(this.uiButton1_Click);
            // uiPanel6
            this.uiPanel6.Controls.Add(this.uiTitlePanel1);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(330, 600);
            // uiTitlePanel1
            this.uiTitlePanel1.Controls.Add(this.rbgType);
            this.uiTitlePanel1.Controls.Add(this.uiLabel1);
            this.uiTitlePanel1.Controls.Add(this.tbTradeNo);
            this.uiTitlePanel1.Controls.Add(this.uiLabel7);
            this.uiTitlePanel1.Controls.Add(this.tbFeeNo);
            this.uiTitlePanel1.Controls.Add(this.Chk_DealNo);
            this.uiTitlePanel1.Controls.Add(this.btnDo);
            this.uiTitlePanel1.Controls.Add(this.btnExit);
            this.uiTitlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTitlePanel1.Name = "uiTitlePanel1";
            this.uiTitlePanel1.Text = "交易处理";
            this.rbgType.ItemSize = new System.Drawing.Size(290, 30);
            this.rbgType.Items.AddRange(new object[] {
            "交易挂起回退(交易流水号)",
            "交易挂起回退(全交易号)",
            "门诊交易完成通知",
            "门诊挂起回退(异地)",
            "收费回退(异地)",
            "异地门诊收费实时对账"});
            this.rbgType.Location = new System.Drawing.Point(10, 25);
            this.rbgType.Name = "rbgType";
            this.rbgType.Size = new System.Drawing.Size(310, 230);
            this.rbgType.Text = "交易类型";
            this.uiLabel1.Location = new System.Drawing.Point(10, 268);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(90, 21);
            this.uiLabel1.Text = "交易流水号";
            this.tbTradeNo.Location = new System.Drawing.Point(105, 265);
            this.tbTradeNo.Name = "tbTradeNo";
            this.tbTradeNo.Size = new System.Drawing.Size(210, 24);
            this.uiLabel7.Location = new System.Drawing.Point(10, 303);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(90, 21);
            this.uiLabel7.Text = "收费单据号";
            this.tbFeeNo.Location = new System.Drawing.Point(105, 300);
            this.tbFeeNo.Name = "tbFeeNo";
            this.tbFeeNo.Size = new System.Drawing.Size(210, 24);
            this.Chk_DealNo.Location = new System.Drawing.Point(105, 333);
            this.Chk_DealNo.Name = "Chk_DealNo";
            this.Chk_DealNo.Size = new System.Drawing.Size(210, 24);
            this.Chk_DealNo.Text = "指定交易号";
            this.Chk_DealNo.ValueChanged += new Sunny.UI.UICheckBox.OnValueChanged(this.Chk_DealNo_ValueChanged);
            this.btnDo.Location = new System.Drawing.Point(10, 370);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(140, 45);
            this.btnDo.Text = "执  行";
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            this.btnExit.Location = new System.Drawing.Point(170, 370);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(140, 45);
            this.btnExit.Text = "退  出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // HandleException
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.tcReverse);
            this.Name = "HandleException";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保异常处理";
            this.Load += new System.EventHandler(this.HandleException_Load);
            this.uiPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIButton btCancleSettl;
        private Sunny.UI.UICheckBox Chk_DealNo;
    }
}
