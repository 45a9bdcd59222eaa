namespace DordaVik.Forms
{
    partial class Clearing
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new Sunny.UI.UITabControl();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.tpClearing = new System.Windows.Forms.TabPage();
            this.tpOthCheck = new System.Windows.Forms.TabPage();
            this.pnlBottom = new Sunny.UI.UIPanel();
            this.btnClose = new Sunny.UI.UIButton();
            this.cmsClearing = new Sunny.UI.UIContextMenuStrip();
            this.tsmHisRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckDetail_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3202 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHandCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIPToSDec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUploadZIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOthPlcCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOthPlcClearing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCancleClearing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCancleOthPlcClearing = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCheckQuery = new Sunny.UI.UIPanel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.dpST = new Sunny.UI.UIDatetimePicker();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.dpED = new Sunny.UI.UIDatetimePicker();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.cbxInterface = new Sunny.UI.UIComboBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.cbxInsuType = new Sunny.UI.UIComboBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.cbxClrType = new Sunny.UI.UIComboBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.tbSettlOption = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.cbxValid = new Sunny.UI.UIComboBox();
            this.Btn_Query = new Sunny.UI.UIButton();
            this.btnBatchCheck = new Sunny.UI.UIButton();
            this.cbgGroupSet = new Sunny.UI.UICheckBoxGroup();
            this.dgvSettlSummary = new Sunny.UI.UIDataGridView();
            this.pnlCheckLog = new Sunny.UI.UIPanel();
            this.tbTmp = new Sunny.UI.UITextBox();
            this.rtbCheckDetailLog = new Sunny.UI.UIRichTextBox();
            this.scCheck = new Sunny.UI.UISplitContainer();
            this.dgvHisSettlRec = new Sunny.UI.UIDataGridView();
            this.dgvCenterSettlRec = new Sunny.UI.UIDataGridView();
            this.pnlClrQuery = new Sunny.UI.UIPanel();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.dpST_2 = new Sunny.UI.UIDatetimePicker();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.dpED_2 = new Sunny.UI.UIDatetimePicker();
            this.btnReduceMonth = new Sunny.UI.UIButton();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.tbInsuPlc = new Sunny.UI.UITextBox();
            this.btnQueryClrSum = new Sunny.UI.UIButton();
            this.btnPatchClr = new Sunny.UI.UIButton();
            this.dgvClearingSum = new Sunny.UI.UIDataGridView();
            this.dgvClearingData = new Sunny.UI.UIDataGridView();
            this.pnlOthQuery = new Sunny.UI.UIPanel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.dpST_O = new Sunny.UI.UIDatetimePicker();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.dpED_O = new Sunny.UI.UIDatetimePicker();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.cbxClrType_O = new Sunny.UI.UIComboBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.cbxValid_O = new Sunny.UI.UIComboBox();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.rtbOthCheckResultRecord = new Sunny.UI.UIRichTextBox();
            this.dgvOthCheck = new Sunny.UI.UIDataGridView();
            this.tabControl1.SuspendLayout();
            this.tpCheck.SuspendLayout();
            this.tpClearing.SuspendLayout();
            this.tpOthCheck.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.cmsClearing.SuspendLayout();
            this.pnlCheckQuery.SuspendLayout();
            this.pnlCheckLog.SuspendLayout();
            this.scCheck.Panel1.SuspendLayout();
            this.scCheck.Panel2.SuspendLayout();
            this.scCheck.SuspendLayout();
            this.pnlClrQuery.SuspendLayout();
            this.pnlOthQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCheck);
            this.tabControl1.Controls.Add(this.tpClearing);
            this.tabControl1.Controls.Add(this.tpOthCheck);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.Controls.Add(this.scCheck);
            this.tpCheck.Controls.Add(this.pnlCheckLog);
            this.tpCheck.Controls.Add(this.dgvSettlSummary);
            this.tpCheck.Controls.Add(this.pnlCheckQuery);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Text = "对账";
            // 
            // tpClearing
            // 
            this.tpClearing.Controls.Add(this.dgvClearingData);
            this.tpClearing.Controls.Add(this.dgvClearingSum);
            this.tpClearing.Controls.Add(this.pnlClrQuery);
            this.tpClearing.Name = "tpClearing";
            this.tpClearing.Text = "清算";
            // 
            // tpOthCheck
            // 
            this.tpOthCheck.Controls.Add(this.dgvOthCheck);
            this.tpOthCheck.Controls.Add(this.rtbOthCheckResultRecord);
            this.tpOthCheck.Controls.Add(this.pnlOthQuery);
            this.tpOthCheck.Name = "tpOthCheck";
            this.tpOthCheck.Text = "异地对账";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1280, 50);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(1160, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 34);
            this.btnClose.Text = "退  出";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmsClearing
            // 
            this.cmsClearing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHisRecord,
            this.tsmCheckDetail_Single,
            this.tsm3202,
            this.tsmHandCheck,
            this.tsmExport,
            this.tsmCompress,
            this.tsmZIPToSDec,
            this.tsmUploadZIP,
            this.tsmDownload,
            this.tsmUnCompress,
            this.tsmImport,
            this.tsmOthPlcCheck,
            this.tsmClearing,
            this.tsmOthPlcClearing,
            this.tsmCancleClearing,
            this.tsmCancleOthPlcClearing});
            this.cmsClearing.Name = "cmsClearing";
            this.cmsClearing.Opening += new System.ComponentModel.CancelEventHandler(this.cmsClearing_Opening);
            this.tsmHisRecord.Name = "tsmHisRecord";
            this.tsmHisRecord.Text = "查询HIS结算明细";
            this.tsmHisRecord.Click += new System.EventHandler(this.tsmHisRecord_Click);
            this.tsmCheckDetail_Single.Name = "tsmCheckDetail_Single";
            this.tsmCheckDetail_Single.Text = "明细对账（导出、上传、3202）";
            this.tsmCheckDetail_Single.Click += new System.EventHandler(this.tsmCheckDetail_Single_Click);
            this.tsm3202.Name = "tsm3202";
            this.tsm3202.Text = "【3202】医保明细对账";
            this.tsm3202.Click += new System.EventHandler(this.tsm3202_Click);
            this.tsmHandCheck.Name = "tsmHandCheck";
            this.tsmHandCheck.Text = "手工对账";
            this.tsmHandCheck.Click += new System.EventHandler(this.tsmHandCheck_Click);
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Text = "导出TXT";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            this.tsmCompress.Name = "tsmCompress";
            this.tsmCompress.Text = "TXT压缩为ZIP";
            this.tsmCompress.Click += new System.EventHandler(this.tsmCompress_Click);
            this.tsmZIPToSDec.Name = "tsmZIPToSDec";
            this.tsmZIPToSDec.Text = "ZIP转有符号整数";
            this.tsmZIPToSDec.Click += new System.EventHandler(this.tsmZIPToSDec_Click);
            this.tsmUploadZIP.Name = "tsmUploadZIP";
            this.tsmUploadZIP.Text = "【9101】上传ZIP";
            this.tsmUploadZIP.Click += new System.EventHandler(this.tsmUploadZIP_Click);
            this.tsmDownload.Name = "tsmDownload";
            this.tsmDownload.Text = "【9102】下载文件";
            this.tsmDownload.Click += new System.EventHandler(this.tsmDownload_Click);
            this.tsmUnCompress.Name = "tsmUnCompress";
            this.tsmUnCompress.Text = "解压下载文件";
            this.tsmUnCompress.Click += new System.EventHandler(this.tsmUnCompress_Click);
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Text = "导入对账结果明细";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            this.tsmOthPlcCheck.Name = "tsmOthPlcCheck";
            this.tsmOthPlcCheck.Text = "异地对账";
            this.tsmOthPlcCheck.Click += new System.EventHandler(this.tsmOthPlcCheck_Click);
            this.tsmClearing.Name = "tsmClearing";
            this.tsmClearing.Text = "【3203】清算";
            this.tsmClearing.Click += new System.EventHandler(this.tsmClearing_Click);
            this.tsmOthPlcClearing.Name = "tsmOthPlcClearing";
            this.tsmOthPlcClearing.Text = "【S3203】异地清算";
            this.tsmOthPlcClearing.Click += new System.EventHandler(this.tsmClearing_Click);
            this.tsmCancleClearing.Name = "tsmCancleClearing";
            this.tsmCancleClearing.Text = "【3204】取消清算";
            this.tsmCancleClearing.Click += new System.EventHandler(this.tsmClearing_Click);
            this.tsmCancleOthPlcClearing.Name = "tsmCancleOthPlcClearing";
            this.tsmCancleOthPlcClearing.Text = "【S3204】取消异地清算";
            this.tsmCancleOthPlcClearing.Click += new System.EventHandler(this.tsmClearing_Click);
            // 
            // pnlCheckQuery
            // 
            this.pnlCheckQuery.Controls.Add(this.uiLabel1);
            this.pnlCheckQuery.Controls.Add(this.dpST);
            this.pnlCheckQuery.Controls.Add(this.uiLabel2);
            this.pnlCheckQuery.Controls.Add(this.dpED);
            this.pnlCheckQuery.Controls.Add(this.uiLabel3);
            this.pnlCheckQuery.Controls.Add(this.cbxInterface);
            this.pnlCheckQuery.Controls.Add(this.uiLabel4);
            this.pnlCheckQuery.Controls.Add(this.cbxInsuType);
            this.pnlCheckQuery.Controls.Add(this.uiLabel5);
            this.pnlCheckQuery.Controls.Add(this.cbxClrType);
            this.pnlCheckQuery.Controls.Add(this.uiLabel6);
            this.pnlCheckQuery.Controls.Add(this.tbSettlOption);
            this.pnlCheckQuery.Controls.Add(this.uiLabel7);
            this.pnlCheckQuery.Controls.Add(this.cbxValid);
            this.pnlCheckQuery.Controls.Add(this.Btn_Query);
            this.pnlCheckQuery.Controls.Add(this.btnBatchCheck);
            this.pnlCheckQuery.Controls.Add(this.cbgGroupSet);
            this.pnlCheckQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCheckQuery.Name = "pnlCheckQuery";
            this.pnlCheckQuery.Size = new System.Drawing.Size(1272, 120);
            this.uiLabel1.Location = new System.Drawing.Point(10, 12);
            this.uiLabel1.Size = new System.Drawing.Size(70, 25);
            this.uiLabel1.Text = "开始时间";
            this.dpST.Location = new System.Drawing.Point(80, 10);
            this.dpST.Name = "dpST";
            this.dpST.Size = new System.Drawing.Size(180, 29);
            this.uiLabel2.Location = new System.Drawing.Point(270, 12);
            this.uiLabel2.Size = new System.Drawing.Size(70, 25);
            this.uiLabel2.Text = "结束时间";
            this.dpED.Location = new System.Drawing.Point(340, 10);
            this.dpED.Name = "dpED";
            this.dpED.Size = new System.Drawing.Size(180, 29);
            this.uiLabel3.Location = new System.Drawing.Point(530, 12);
            this.uiLabel3.Size = new System.Drawing.Size(40, 25);
            this.uiLabel3.Text = "接口";
            this.cbxInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInterface.Location = new System.Drawing.Point(570, 10);
            this.cbxInterface.Name = "cbxInterface";
            this.cbxInterface.Size = new System.Drawing.Size(170, 29);
            this.uiLabel4.Location = new System.Drawing.Point(750, 12);
            this.uiLabel4.Size = new System.Drawing.Size(40, 25);
            this.uiLabel4.Text = "险种";
            this.cbxInsuType.Location = new System.Drawing.Point(790, 10);
            this.cbxInsuType.Name = "cbxInsuType";
            this.cbxInsuType.Size = new System.Drawing.Size(160, 29);
            this.uiLabel5.Location = new System.Drawing.Point(960, 12);
            this.uiLabel5.Size = new System.Drawing.Size(70, 25);
            this.uiLabel5.Text = "清算类别";
            this.cbxClrType.Location = new System.Drawing.Point(1030, 10);
            this.cbxClrType.Name = "cbxClrType";
            this.cbxClrType.Size = new System.Drawing.Size(160, 29);
            this.uiLabel6.Location = new System.Drawing.Point(10, 50);
            this.uiLabel6.Size = new System.Drawing.Size(70, 25);
            this.uiLabel6.Text = "清算机构";
            this.tbSettlOption.Location = new System.Drawing.Point(80, 48);
            this.tbSettlOption.Name = "tbSettlOption";
            this.tbSettlOption.Size = new System.Drawing.Size(180, 29);
            this.uiLabel7.Location = new System.Drawing.Point(270, 50);
            this.uiLabel7.Size = new System.Drawing.Size(70, 25);
            this.uiLabel7.Text = "有效标志";
            this.cbxValid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValid.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid.Location = new System.Drawing.Point(340, 48);
            this.cbxValid.Name = "cbxValid";
            this.cbxValid.Size = new System.Drawing.Size(100, 29);
            this.Btn_Query.Location = new System.Drawing.Point(450, 46);
            this.Btn_Query.Name = "Btn_Query";
            this.Btn_Query.Size = new System.Drawing.Size(100, 34);
            this.Btn_Query.Text = "查  询";
            this.Btn_Query.Click += new System.EventHandler(this.Btn_Query_Click);
            this.btnBatchCheck.Location = new System.Drawing.Point(560, 46);
            this.btnBatchCheck.Name = "btnBatchCheck";
            this.btnBatchCheck.Size = new System.Drawing.Size(100, 34);
            this.btnBatchCheck.Text = "批量对账";
            this.btnBatchCheck.Click += new System.EventHandler(this.btnBatchCheck_Click);
            this.cbgGroupSet.Items.AddRange(new object[] {
            "接口",
            "险种",
            "清算类别",
            "清算机构",
            "票据类型"});
            this.cbgGroupSet.ItemSize = new System.Drawing.Size(100, 28);
            this.cbgGroupSet.Location = new System.Drawing.Point(670, 40);
            this.cbgGroupSet.Name = "cbgGroupSet";
            this.cbgGroupSet.Size = new System.Drawing.Size(560, 76);
            this.cbgGroupSet.Text = "汇总分组";
            // 
            // dgvSettlSummary
            // 
            this.dgvSettlSummary.AllowUserToAddRows = false;
            this.dgvSettlSummary.ContextMenuStrip = this.cmsClearing;
            this.dgvSettlSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSettlSummary.Name = "dgvSettlSummary";
            this.dgvSettlSummary.ReadOnly = true;
            this.dgvSettlSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettlSummary.Size = new System.Drawing.Size(1272, 180);
            this.dgvSettlSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSettlSummary_CellDoubleClick);
            // 
            // pnlCheckLog
            // 
            this.pnlCheckLog.Controls.Add(this.rtbCheckDetailLog);
            this.pnlCheckLog.Controls.Add(this.tbTmp);
            this.pnlCheckLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckLog.Name = "pnlCheckLog";
            this.pnlCheckLog.Size = new System.Drawing.Size(1272, 130);
            this.tbTmp.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbTmp.Multiline = true;
            this.tbTmp.Name = "tbTmp";
            this.tbTmp.Size = new System.Drawing.Size(500, 130);
            this.tbTmp.Watermark = "文件查询号(JSON)或对账结果文件路径";
            this.rtbCheckDetailLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckDetailLog.Name = "rtbCheckDetailLog";
            // 
            // scCheck
            // 
            this.scCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scCheck.Name = "scCheck";
            this.scCheck.Panel1.Controls.Add(this.dgvHisSettlRec);
            this.scCheck.Panel2.Controls.Add(this.dgvCenterSettlRec);
            this.scCheck.Size = new System.Drawing.Size(1272, 300);
            this.scCheck.SplitterDistance = 636;
            this.dgvHisSettlRec.AllowUserToAddRows = false;
            this.dgvHisSettlRec.ContextMenuStrip = this.cmsClearing;
            this.dgvHisSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec.Name = "dgvHisSettlRec";
            this.dgvHisSettlRec.ReadOnly = true;
            this.dgvHisSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCenterSettlRec.AllowUserToAddRows = false;
            this.dgvCenterSettlRec.ContextMenuStrip = this.cmsClearing;
            this.dgvCenterSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterSettlRec.Name = "dgvCenterSettlRec";
            this.dgvCenterSettlRec.ReadOnly = true;
            this.dgvCenterSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // pnlClrQuery
            // 
            this.pnlClrQuery.Controls.Add(this.uiLabel8);
            this.pnlClrQuery.Controls.Add(this.dpST_2);
            this.pnlClrQuery.Controls.Add(this.uiLabel9);
            this.pnlClrQuery.Controls.Add(this.dpED_2);
            this.pnlClrQuery.Controls.Add(this.btnReduceMonth);
            this.pnlClrQuery.Controls.Add(this.uiLabel10);
            this.pnlClrQuery.Controls.Add(this.tbInsuPlc);
            this.pnlClrQuery.Controls.Add(this.btnQueryClrSum);
            this.pnlClrQuery.Controls.Add(this.btnPatchClr);
            this.pnlClrQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClrQuery.Name = "pnlClrQuery";
            this.pnlClrQuery.Size = new System.Drawing.Size(1272, 56);
            this.uiLabel8.Location = new System.Drawing.Point(10, 14);
            this.uiLabel8.Size = new System.Drawing.Size(70, 25);
            this.uiLabel8.Text = "开始时间";
            this.dpST_2.Location = new System.Drawing.Point(80, 12);
            this.dpST_2.Name = "dpST_2";
            this.dpST_2.Size = new System.Drawing.Size(180, 29);
            this.uiLabel9.Location = new System.Drawing.Point(270, 14);
            this.uiLabel9.Size = new System.Drawing.Size(70, 25);
            this.uiLabel9.Text = "结束时间";
            this.dpED_2.Location = new System.Drawing.Point(340, 12);
            this.dpED_2.Name = "dpED_2";
            this.dpED_2.Size = new System.Drawing.Size(180, 29);
            this.btnReduceMonth.Location = new System.Drawing.Point(530, 10);
            this.btnReduceMonth.Name = "btnReduceMonth";
            this.btnReduceMonth.Size = new System.Drawing.Size(90, 34);
            this.btnReduceMonth.Text = "上一月";
            this.btnReduceMonth.Click += new System.EventHandler(this.btnReduceMonth_Click);
            this.uiLabel10.Location = new System.Drawing.Point(630, 14);
            this.uiLabel10.Size = new System.Drawing.Size(60, 25);
            this.uiLabel10.Text = "参保地";
            this.tbInsuPlc.Location = new System.Drawing.Point(690, 12);
            this.tbInsuPlc.Name = "tbInsuPlc";
            this.tbInsuPlc.Size = new System.Drawing.Size(120, 29);
            this.btnQueryClrSum.Location = new System.Drawing.Point(830, 10);
            this.btnQueryClrSum.Name = "btnQueryClrSum";
            this.btnQueryClrSum.Size = new System.Drawing.Size(100, 34);
            this.btnQueryClrSum.Text = "查  询";
            this.btnQueryClrSum.Click += new System.EventHandler(this.btnQueryClrSum_Click_1);
            this.btnPatchClr.Location = new System.Drawing.Point(940, 10);
            this.btnPatchClr.Name = "btnPatchClr";
            this.btnPatchClr.Size = new System.Drawing.Size(100, 34);
            this.btnPatchClr.Text = "批量清算";
            this.btnPatchClr.Click += new System.EventHandler(this.btnPatchClr_Click);
            // 
            // dgvClearingSum
            // 
            this.dgvClearingSum.AllowUserToAddRows = false;
            this.dgvClearingSum.ContextMenuStrip = this.cmsClearing;
            this.dgvClearingSum.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvClearingSum.Name = "dgvClearingSum";
            this.dgvClearingSum.ReadOnly = true;
            this.dgvClearingSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClearingSum.Size = new System.Drawing.Size(1272, 260);
            // 
            // dgvClearingData
            // 
            this.dgvClearingData.AllowUserToAddRows = false;
            this.dgvClearingData.ContextMenuStrip = this.cmsClearing;
            this.dgvClearingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClearingData.Name = "dgvClearingData";
            this.dgvClearingData.ReadOnly = true;
            this.dgvClearingData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // pnlOthQuery
            // 
            this.pnlOthQuery.Controls.Add(this.uiLabel11);
            this.pnlOthQuery.Controls.Add(this.dpST_O);
            this.pnlOthQuery.Controls.Add(this.uiLabel12);
            this.pnlOthQuery.Controls.Add(this.dpED_O);
            this.pnlOthQuery.Controls.Add(this.uiSymbolButton2);
            this.pnlOthQuery.Controls.Add(this.uiLabel13);
            this.pnlOthQuery.Controls.Add(this.cbxClrType_O);
            this.pnlOthQuery.Controls.Add(this.uiLabel14);
            this.pnlOthQuery.Controls.Add(this.cbxValid_O);
            this.pnlOthQuery.Controls.Add(this.uiButton3);
            this.pnlOthQuery.Controls.Add(this.uiButton2);
            this.pnlOthQuery.Controls.Add(this.uiButton1);
            this.pnlOthQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOthQuery.Name = "pnlOthQuery";
            this.pnlOthQuery.Size = new System.Drawing.Size(1272, 56);
            this.uiLabel11.Location = new System.Drawing.Point(10, 14);
            this.uiLabel11.Size = new System.Drawing.Size(70, 25);
            this.uiLabel11.Text = "开始时间";
            this.dpST_O.Location = new System.Drawing.Point(80, 12);
            this.dpST_O.Name = "dpST_O";
            this.dpST_O.Size = new System.Drawing.Size(180, 29);
            this.uiLabel12.Location = new System.Drawing.Point(270, 14);
            this.uiLabel12.Size = new System.Drawing.Size(70, 25);
            this.uiLabel12.Text = "结束时间";
            this.dpED_O.Location = new System.Drawing.Point(340, 12);
            this.dpED_O.Name = "dpED_O";
            this.dpED_O.Size = new System.Drawing.Size(180, 29);
            this.uiSymbolButton2.Location = new System.Drawing.Point(530, 10);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(80, 34);
            this.uiSymbolButton2.Text = "后一天";
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            this.uiLabel13.Location = new System.Drawing.Point(620, 14);
            this.uiLabel13.Size = new System.Drawing.Size(70, 25);
            this.uiLabel13.Text = "清算类别";
            this.cbxClrType_O.Location = new System.Drawing.Point(690, 12);
            this.cbxClrType_O.Name = "cbxClrType_O";
            this.cbxClrType_O.Size = new System.Drawing.Size(150, 29);
            this.uiLabel14.Location = new System.Drawing.Point(850, 14);
            this.uiLabel14.Size = new System.Drawing.Size(70, 25);
            this.uiLabel14.Text = "有效标志";
            this.cbxValid_O.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValid_O.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid_O.Location = new System.Drawing.Point(920, 12);
            this.cbxValid_O.Name = "cbxValid_O";
            this.cbxValid_O.Size = new System.Drawing.Size(90, 29);
            this.uiButton3.Location = new System.Drawing.Point(1020, 10);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(80, 34);
            this.uiButton3.Text = "查  询";
            this.uiButton3.Click += new System.EventHandler(this.uiButton3_Click);
            this.uiButton2.Location = new System.Drawing.Point(1105, 10);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(80, 34);
            this.uiButton2.Text = "批量对账";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            this.uiButton1.Location = new System.Drawing.Point(1190, 10);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(70, 34);
            this.uiButton1.Text = "备用";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click_1);
            // 
            // rtbOthCheckResultRecord
            // 
            this.rtbOthCheckResultRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbOthCheckResultRecord.Name = "rtbOthCheckResultRecord";
            this.rtbOthCheckResultRecord.Size = new System.Drawing.Size(1272, 160);
            // 
            // dgvOthCheck
            // 
            this.dgvOthCheck.AllowUserToAddRows = false;
            this.dgvOthCheck.ContextMenuStrip = this.cmsClearing;
            this.dgvOthCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOthCheck.Name = "dgvOthCheck";
            this.dgvOthCheck.ReadOnly = true;
            this.dgvOthCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Clearing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlBottom);
            this.Name = "Clearing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "对账清算";
            this.Load += new System.EventHandler(this.Clearing_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpCheck.ResumeLayout(false);
            this.tpClearing.ResumeLayout(false);
            this.tpOthCheck.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.cmsClearing.ResumeLayout(false);
            this.pnlCheckQuery.ResumeLayout(false);
            this.pnlCheckLog.ResumeLayout(false);
            this.pnlCheckLog.PerformLayout();
            this.scCheck.Panel1.ResumeLayout(false);
            this.scCheck.Panel2.ResumeLayout(false);
            this.scCheck.ResumeLayout(false);
            this.pnlClrQuery.ResumeLayout(false);
            this.pnlOthQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UITabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheck;
        private System.Windows.Forms.TabPage tpClearing;
        private System.Windows.Forms.TabPage tpOthCheck;
        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btnClose;
        private Sunny.UI.UIContextMenuStrip cmsClearing;
        private System.Windows.Forms.ToolStripMenuItem tsmHisRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckDetail_Single;
        private System.Windows.Forms.ToolStripMenuItem tsm3202;
        private System.Windows.Forms.ToolStripMenuItem tsmHandCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmZIPToSDec;
        private System.Windows.Forms.ToolStripMenuItem tsmUploadZIP;
        private System.Windows.Forms.ToolStripMenuItem tsmDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem tsmOthPlcCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmClearing;
        private System.Windows.Forms.ToolStripMenuItem tsmOthPlcClearing;
        private System.Windows.Forms.ToolStripMenuItem tsmCancleClearing;
        private System.Windows.Forms.ToolStripMenuItem tsmCancleOthPlcClearing;
        private Sunny.UI.UIPanel pnlCheckQuery;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIDatetimePicker dpST;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIDatetimePicker dpED;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIComboBox cbxInterface;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIComboBox cbxInsuType;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UIComboBox cbxClrType;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox tbSettlOption;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UIComboBox cbxValid;
        private Sunny.UI.UIButton Btn_Query;
        private Sunny.UI.UIButton btnBatchCheck;
        private Sunny.UI.UICheckBoxGroup cbgGroupSet;
        private Sunny.UI.UIDataGridView dgvSettlSummary;
        private Sunny.UI.UIPanel pnlCheckLog;
        private Sunny.UI.UITextBox tbTmp;
        private Sunny.UI.UIRichTextBox rtbCheckDetailLog;
        private Sunny.UI.UISplitContainer scCheck;
        private Sunny.UI.UIDataGridView dgvHisSettlRec;
        private Sunny.UI.UIDataGridView dgvCenterSettlRec;
        private Sunny.UI.UIPanel pnlClrQuery;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIDatetimePicker dpST_2;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UIDatetimePicker dpED_2;
        private Sunny.UI.UIButton btnReduceMonth;
        private Sunny.UI.UILabel uiLabel10;
        private Sunny.UI.UITextBox tbInsuPlc;
        private Sunny.UI.UIButton btnQueryClrSum;
        private Sunny.UI.UIButton btnPatchClr;
        private Sunny.UI.UIDataGridView dgvClearingSum;
        private Sunny.UI.UIDataGridView dgvClearingData;
        private Sunny.UI.UIPanel pnlOthQuery;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIDatetimePicker dpST_O;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UIDatetimePicker dpED_O;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UIComboBox cbxClrType_O;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UIComboBox cbxValid_O;
        private Sunny.UI.UIButton uiButton3;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIRichTextBox rtbOthCheckResultRecord;
        private Sunny.UI.UIDataGridView dgvOthCheck;
    }
}
