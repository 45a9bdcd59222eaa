using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cmsMapping = new Sunny.UI.UIContextMenuStrip();
            this.tsmiMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Upload = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CancelUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlpmp_NationInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUpdateInsuDir = new Sunny.UI.UIContextMenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancleMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUpdateAuxInfo = new Sunny.UI.UIContextMenuStrip();
            this.tsmiSingleUpdateAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdateAllAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvDirectoy = new Sunny.UI.UIDataGridView();
            this.pgDownload = new Sunny.UI.UIPagination();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rbSingleDown = new Sunny.UI.UIRadioButton();
            this.rbAutoDown = new Sunny.UI.UIRadioButton();
            this.tbVer = new Sunny.UI.UITextBox();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.tbDicType = new Sunny.UI.UITextBox();
            this.tbDicDate = new Sunny.UI.UITextBox();
            this.uiRadioButton1 = new Sunny.UI.UIRadioButton();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbDirectoryCode = new Sunny.UI.UITextBox();
            this.tbDircetoryName = new Sunny.UI.UITextBox();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.TexDate = new Sunny.UI.UITextBox();
            this.TexDQYS = new Sunny.UI.UITextBox();
            this.TexBYSJL = new Sunny.UI.UITextBox();
            this.TexYYMC = new Sunny.UI.UITextBox();
            this.uiProcessBar1 = new Sunny.UI.UIProcessBar();
            this.btnDownload = new Sunny.UI.UIButton();
            this.btnQuery = new Sunny.UI.UIButton();
            this.btAddDir = new Sunny.UI.UIButton();
            this.btEditDir = new Sunny.UI.UIButton();
            this.btnExit = new Sunny.UI.UIButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvHISDirectory = new Sunny.UI.UIDataGridView();
            this.pgHISDirect = new Sunny.UI.UIPagination();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbHISDirectoryFilter = new Sunny.UI.UITextBox();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.btnQueryHISDirectory = new Sunny.UI.UIButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvCenterDirectory = new Sunny.UI.UIDataGridView();
            this.LabExplain = new Sunny.UI.UILabel();
            this.pgCenterDirect = new Sunny.UI.UIPagination();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbCenterDirectoryFilter = new Sunny.UI.UITextBox();
            this.tbInsuCode = new Sunny.UI.UITextBox();
            this.tbApprovalNO = new Sunny.UI.UITextBox();
            this.tbManufacturer = new Sunny.UI.UITextBox();
            this.btnQueryCenterDirectory = new Sunny.UI.UIButton();
            this.btnUpdate = new Sunny.UI.UIButton();
            this.btnAdd = new Sunny.UI.UIButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.rbgDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            this.rbAll = new Sunny.UI.UIRadioButton();
            this.rbMaped = new Sunny.UI.UIRadioButton();
            this.rbNoMaped = new Sunny.UI.UIRadioButton();
            this.chk_Import = new Sunny.UI.UICheckBox();
            this.chek_UporCancel = new Sunny.UI.UICheckBox();
            this.btnExport = new Sunny.UI.UIButton();
            this.btnImport = new Sunny.UI.UIButton();
            this.ProcessBar = new Sunny.UI.UIProcessBar();
            this.btn_UpdateNationInfo = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiTitlePanel1 = new Sunny.UI.UITitlePanel();
            this.dgv_InsuDr = new Sunny.UI.UIDataGridView();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.tbYBMC = new Sunny.UI.UITextBox();
            this.btnMedInsuDr = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.uiTitlePanel2 = new Sunny.UI.UITitlePanel();
            this.dgv_RelationShipDr = new Sunny.UI.UIDataGridView();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.tbYYMC = new Sunny.UI.UITextBox();
            this.btnRelationShipDr = new Sunny.UI.UIButton();
            this.uiTitlePanel3 = new Sunny.UI.UITitlePanel();
            this.rbg_MedDrType = new Sunny.UI.UIRadioButtonGroup();
            this.btn_InsertDr = new Sunny.UI.UIButton();
            this.ProcessBarDr = new Sunny.UI.UIProcessBar();
            this.btnMap = new Sunny.UI.UIButton();
            this.btnCancelMap = new Sunny.UI.UIButton();
            this.btnImportDC = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // cmsMapping
            this.cmsMapping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMapping,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_Upload,
            this.ToolStripMenuItem_CancelUpload,
            this.toolStripSeparator2,
            this.tlpmp_NationInfo});
            this.cmsMapping.Name = "cmsMapping";
            this.tsmiMapping.Name = "tsmiMapping";
            this.tsmiMapping.Text = "对照";
            this.tsmiMapping.Click += new System.EventHandler(this.tsmiMapping_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "取消对照";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.ToolStripMenuItem_Upload.Name = "ToolStripMenuItem_Upload";
            this.ToolStripMenuItem_Upload.Text = "上传对照关系";
            this.ToolStripMenuItem_Upload.Click += new System.EventHandler(this.ToolStripMenuItem_Upload_Click);
            this.ToolStripMenuItem_CancelUpload.Name = "ToolStripMenuItem_CancelUpload";
            this.ToolStripMenuItem_CancelUpload.Text = "撤销对照上传";
            this.ToolStripMenuItem_CancelUpload.Click += new System.EventHandler(this.ToolStripMenuItem_CancelUpload_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.tlpmp_NationInfo.Name = "tlpmp_NationInfo";
            this.tlpmp_NationInfo.Text = "更新国家编码";
            this.tlpmp_NationInfo.Click += new System.EventHandler(this.tlpmp_NationInfo_Click);
            // cmsUpdateInsuDir
            this.cmsUpdateInsuDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.tsmiCancleMapping,
            this.toolStripMenuItem3});
            this.cmsUpdateInsuDir.Name = "cmsUpdateInsuDir";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "对照";
            this.tsmiCancleMapping.Name = "tsmiCancleMapping";
            this.tsmiCancleMapping.Text = "取消对照";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "修改医保目录";
            // cmsUpdateAuxInfo
            this.cmsUpdateAuxInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSingleUpdateAuxInfo,
            this.tsmiUpdateAllAuxInfo});
            this.cmsUpdateAuxInfo.Name = "cmsUpdateAuxInfo";
            this.tsmiSingleUpdateAuxInfo.Name = "tsmiSingleUpdateAuxInfo";
            this.tsmiSingleUpdateAuxInfo.Text = "更新当前辅助信息";
            this.tsmiUpdateAllAuxInfo.Name = "tsmiUpdateAllAuxInfo";
            this.tsmiUpdateAllAuxInfo.Text = "更新全部辅助信息";
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // tabPage1
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "医保目录下载";
            // panel2
            this.panel2.Controls.Add(this.dgvDirectoy);
            this.panel2.Controls.Add(this.pgDownload);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // dgvDirectoy
            this.dgvDirectoy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDirectoy.Name = "dgvDirectoy";
            this.dgvDirectoy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectoy_CellContentClick);
            this.dgvDirectoy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectoy_CellDoubleClick);
            this.dgvDirectoy.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDirectoy_RowPostPaint);
            // pgDownload
            this.pgDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgDownload.Name = "pgDownload";
            this.pgDownload.Size = new System.Drawing.Size(1300, 35);
            // panel1
            this.panel1.Controls.Add(this.rbgDirecType);
            this.panel1.Controls.Add(this.uiGroupBox1);
            this.panel1.Controls.Add(this.uiGroupBox5);
            this.panel1.Controls.Add(this.uiGroupBox2);
            this.panel1.Controls.Add(this.uiGroupBox3);
            this.panel1.Controls.Add(this.uiProcessBar1);
            this.panel1.Controls.Add(this.btnDownload);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btAddDir);
            this.panel1.Controls.Add(this.btEditDir);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1300, 225);
            this.rbgDirecType.ItemSize = new System.Drawing.Size(114, 26);
            this.rbgDirecType.Items.AddRange(new object[] {
            "药品",
            "诊疗",
            "材料",
            "疾病诊断",
            "手术",
            "门诊慢特病种",
            "DRGs",
            "日间手术",
            "字典表",
            "中药材",
            "中成药",
            "肿瘤形态学",
            "中医疾病诊断",
            "中医证候",
            "民族药",
            "医保目录",
            "医保目录对应",
            "医药机构对照",
            "医保目录定价",
            "医保目录自付比例",
            "医疗机构"});
            this.rbgDirecType.Location = new System.Drawing.Point(5, 3);
            this.rbgDirecType.Name = "rbgDirecType";
            this.rbgDirecType.Size = new System.Drawing.Size(480, 218);
            this.rbgDirecType.Text = "目录类型";
            // uiGroupBox1
            this.uiGroupBox1.Controls.Add(this.rbSingleDown);
            this.uiGroupBox1.Controls.Add(this.rbAutoDown);
            this.uiGroupBox1.Controls.Add(this.tbVer);
            this.uiGroupBox1.Location = new System.Drawing.Point(480, 3);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(180, 120);
            this.uiGroupBox1.Text = "目录下载";
            this.rbSingleDown.Location = new System.Drawing.Point(10, 25);
            this.rbSingleDown.Name = "rbSingleDown";
            this.rbSingleDown.Size = new System.Drawing.Size(160, 24);
            this.rbSingleDown.Text = "单版本下载";
            this.rbAutoDown.Location = new System.Drawing.Point(10, 55);
            this.rbAutoDown.Name = "rbAutoDown";
            this.rbAutoDown.Size = new System.Drawing.Size(160, 24);
            this.rbAutoDown.Text = "自动下载";
            this.tbVer.Location = new System.Drawing.Point(10, 85);
            this.tbVer.Name = "tbVer";
            this.tbVer.Size = new System.Drawing.Size(160, 24);
            this.tbVer.Watermark = "版本号";
            // uiGroupBox5
            this.uiGroupBox5.Controls.Add(this.tbDicType);
            this.uiGroupBox5.Controls.Add(this.tbDicDate);
            this.uiGroupBox5.Controls.Add(this.uiRadioButton1);
            this.uiGroupBox5.Location = new System.Drawing.Point(665, 3);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(180, 120);
            this.uiGroupBox5.Text = "字典下载";
            this.tbDicType.Location = new System.Drawing.Point(10, 25);
            this.tbDicType.Name = "tbDicType";
            this.tbDicType.Size = new System.Drawing.Size(160, 24);
            this.tbDicType.Watermark = "字典类型";
            this.tbDicDate.Location = new System.Drawing.Point(10, 55);
            this.tbDicDate.Name = "tbDicDate";
            this.tbDicDate.Size = new System.Drawing.Size(160, 24);
            this.tbDicDate.Watermark = "日期 2021-01-01";
            this.uiRadioButton1.Checked = true;
            this.uiRadioButton1.Location = new System.Drawing.Point(10, 85);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Size = new System.Drawing.Size(160, 24);
            this.uiRadioButton1.Text = "仅下载有效";
            this.uiRadioButton1.CheckedChanged += new System.EventHandler(this.uiRadioButton1_CheckedChanged);
            // uiGroupBox2
            this.uiGroupBox2.Controls.Add(this.tbDirectoryCode);
            this.uiGroupBox2.Controls.Add(this.tbDircetoryName);
            this.uiGroupBox2.Location = new System.Drawing.Point(850, 3);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(180, 120);
            this.uiGroupBox2.Text = "查询条件";
            this.tbDirectoryCode.Location = new System.Drawing.Point(10, 25);
            this.tbDirectoryCode.Name = "tbDirectoryCode";
            this.tbDirectoryCode.Size = new System.Drawing.Size(160, 24);
            this.tbDirectoryCode.Watermark = "医保编码";
            this.tbDircetoryName.Location = new System.Drawing.Point(10, 55);
            this.tbDircetoryName.Name = "tbDircetoryName";
            this.tbDircetoryName.Size = new System.Drawing.Size(160, 24);
            this.tbDircetoryName.Watermark = "医保名称";
            // uiGroupBox3
            this.uiGroupBox3.Controls.Add(this.TexDate);
            this.uiGroupBox3.Controls.Add(this.TexDQYS);
            this.uiGroupBox3.Controls.Add(this.TexBYSJL);
            this.uiGroupBox3.Controls.Add(this.TexYYMC);
            this.uiGroupBox3.Location = new System.Drawing.Point(1035, 3);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(180, 150);
            this.uiGroupBox3.Text = "中心查询条件";
            this.TexDate.Location = new System.Drawing.Point(10, 25);
            this.TexDate.Name = "TexDate";
            this.TexDate.Size = new System.Drawing.Size(160, 24);
            this.TexDate.Watermark = "输入日期 2021-01-01";
            this.TexDQYS.Location = new System.Drawing.Point(10, 55);
            this.TexDQYS.Name = "TexDQYS";
            this.TexDQYS.Size = new System.Drawing.Size(160, 24);
            this.TexDQYS.Watermark = "当前页数";
            this.TexBYSJL.Location = new System.Drawing.Point(10, 85);
            this.TexBYSJL.Name = "TexBYSJL";
            this.TexBYSJL.Size = new System.Drawing.Size(160, 24);
            this.TexBYSJL.Watermark = "本页数据量";
            this.TexYYMC.Location = new System.Drawing.Point(10, 115);
            this.TexYYMC.Name = "TexYYMC";
            this.TexYYMC.Size = new System.Drawing.Size(160, 24);
            this.TexYYMC.Watermark = "输入医院名称模糊查找";
            this.uiProcessBar1.Location = new System.Drawing.Point(480, 130);
            this.uiProcessBar1.Name = "uiProcessBar1";
            this.uiProcessBar1.Size = new System.Drawing.Size(550, 20);
            this.btnDownload.Location = new System.Drawing.Point(490, 165);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 40);
            this.btnDownload.Text = "下  载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.btnQuery.Location = new System.Drawing.Point(600, 165);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 40);
            this.btnQuery.Text = "查  询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btAddDir.Location = new System.Drawing.Point(710, 165);
            this.btAddDir.Name = "btAddDir";
            this.btAddDir.Size = new System.Drawing.Size(100, 40);
            this.btAddDir.Text = "新  增";
            this.btAddDir.Click += new System.EventHandler(this.btAddDir_Click);
            this.btEditDir.Location = new System.Drawing.Point(820, 165);
            this.btEditDir.Name = "btEditDir";
            this.btEditDir.Size = new System.Drawing.Size(100, 40);
            this.btEditDir.Text = "修  改";
            this.btEditDir.Click += new System.EventHandler(this.btEditDir_Click);
            this.btnExit.Location = new System.Drawing.Point(930, 165);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 40);
            this.btnExit.Text = "退  出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // tabPage2
            this.tabPage2.Controls.Add(this.uiSplitContainer1);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "医保目录对照";
            // uiSplitContainer1
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel3);
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel4);
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            this.uiSplitContainer1.Size = new System.Drawing.Size(1290, 560);
            this.uiSplitContainer1.SplitterDistance = 640;
            // panel3
            this.panel3.Controls.Add(this.dgvHISDirectory);
            this.panel3.Controls.Add(this.pgHISDirect);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // dgvHISDirectory
            this.dgvHISDirectory.ContextMenuStrip = this.cmsMapping;
            this.dgvHISDirectory.AllowUserToAddRows = false;
            this.dgvHISDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHISDirectory.Name = "dgvHISDirectory";
            this.dgvHISDirectory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHISDirectory_CellClick);
            this.dgvHISDirectory.DoubleClick += new System.EventHandler(this.dgvHISDirectory_DoubleClick);
            // pgHISDirect
            this.pgHISDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgHISDirect.Name = "pgHISDirect";
            this.pgHISDirect.Size = new System.Drawing.Size(640, 35);
            this.pgHISDirect.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.pgHISDirect_PageChanged);
            // panel5
            this.panel5.Controls.Add(this.tbHISDirectoryFilter);
            this.panel5.Controls.Add(this.uiTextBox1);
            this.panel5.Controls.Add(this.btnQueryHISDirectory);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(640, 40);
            this.tbHISDirectoryFilter.Location = new System.Drawing.Point(5, 8);
            this.tbHISDirectoryFilter.Name = "tbHISDirectoryFilter";
            this.tbHISDirectoryFilter.Size = new System.Drawing.Size(200, 24);
            this.tbHISDirectoryFilter.Watermark = "HIS项目名称/别名";
            this.uiTextBox1.Location = new System.Drawing.Point(210, 8);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(150, 24);
            this.btnQueryHISDirectory.Location = new System.Drawing.Point(370, 5);
            this.btnQueryHISDirectory.Name = "btnQueryHISDirectory";
            this.btnQueryHISDirectory.Size = new System.Drawing.Size(120, 30);
            this.btnQueryHISDirectory.Text = "查询HIS目录";
            this.btnQueryHISDirectory.Click += new System.EventHandler(this.btnQueryHISDirectory_Click);
            // panel4
            this.panel4.Controls.Add(this.dgvCenterDirectory);
            this.panel4.Controls.Add(this.LabExplain);
            this.panel4.Controls.Add(this.pgCenterDirect);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            // dgvCenterDirectory
            this.dgvCenterDirectory.AllowUserToAddRows = false;
            this.dgvCenterDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterDirectory.Name = "dgvCenterDirectory";
            // LabExplain
            this.LabExplain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LabExplain.Name = "LabExplain";
            this.LabExplain.Size = new System.Drawing.Size(640, 24);
            // pgCenterDirect
            this.pgCenterDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgCenterDirect.Name = "pgCenterDirect";
            this.pgCenterDirect.Size = new System.Drawing.Size(640, 35);
            // panel6
            this.panel6.Controls.Add(this.tbCenterDirectoryFilter);
            this.panel6.Controls.Add(this.tbInsuCode);
            this.panel6.Controls.Add(this.tbApprovalNO);
            this.panel6.Controls.Add(this.tbManufacturer);
            this.panel6.Controls.Add(this.btnQueryCenterDirectory);
            this.panel6.Controls.Add(this.btnUpdate);
            this.panel6.Controls.Add(this.btnAdd);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(640, 72);
            this.tbCenterDirectoryFilter.Location = new System.Drawing.Point(5, 8);
            this.tbCenterDirectoryFilter.Name = "tbCenterDirectoryFilter";
            this.tbCenterDirectoryFilter.Size = new System.Drawing.Size(130, 24);
            this.tbCenterDirectoryFilter.Watermark = "医保名称";
            this.tbInsuCode.Location = new System.Drawing.Point(140, 8);
            this.tbInsuCode.Name = "tbInsuCode";
            this.tbInsuCode.Size = new System.Drawing.Size(130, 24);
            this.tbInsuCode.Watermark = "医保编码";
            this.tbApprovalNO.Location = new System.Drawing.Point(275, 8);
            this.tbApprovalNO.Name = "tbApprovalNO";
            this.tbApprovalNO.Size = new System.Drawing.Size(130, 24);
            this.tbApprovalNO.Watermark = "批准文号";
            this.tbManufacturer.Location = new System.Drawing.Point(410, 8);
            this.tbManufacturer.Name = "tbManufacturer";
            this.tbManufacturer.Size = new System.Drawing.Size(130, 24);
            this.tbManufacturer.Watermark = "生产厂家";
            this.btnQueryCenterDirectory.Location = new System.Drawing.Point(5, 38);
            this.btnQueryCenterDirectory.Name = "btnQueryCenterDirectory";
            this.btnQueryCenterDirectory.Size = new System.Drawing.Size(120, 30);
            this.btnQueryCenterDirectory.Text = "查询医保目录";
            this.btnQueryCenterDirectory.Click += new System.EventHandler(this.btnQueryCenterDirectory_Click);
            this.btnUpdate.Location = new System.Drawing.Point(130, 38);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(120, 30);
            this.btnUpdate.Text = "修改医保目录";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnAdd.Location = new System.Drawing.Point(255, 38);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 30);
            this.btnAdd.Text = "新增医保目录";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // panel7
            this.panel7.Controls.Add(this.uiPanel3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1300, 105);
            // uiPanel3
            this.uiPanel3.Controls.Add(this.rbgDirecType_C);
            this.uiPanel3.Controls.Add(this.rbAll);
            this.uiPanel3.Controls.Add(this.rbMaped);
            this.uiPanel3.Controls.Add(this.rbNoMaped);
            this.uiPanel3.Controls.Add(this.chk_Import);
            this.uiPanel3.Controls.Add(this.chek_UporCancel);
            this.uiPanel3.Controls.Add(this.btnExport);
            this.uiPanel3.Controls.Add(this.btnImport);
            this.uiPanel3.Controls.Add(this.ProcessBar);
            this.uiPanel3.Controls.Add(this.btn_UpdateNationInfo);
            this.uiPanel3.Controls.Add(this.uiButton1);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel3.Name = "uiPanel3";
            this.rbgDirecType_C.ItemSize = new System.Drawing.Size(80, 26);
            this.rbgDirecType_C.Items.AddRange(new object[] {
            "药品",
            "诊疗",
            "材料"});
            this.rbgDirecType_C.Location = new System.Drawing.Point(5, 3);
            this.rbgDirecType_C.Name = "rbgDirecType_C";
            this.rbgDirecType_C.Size = new System.Drawing.Size(270, 60);
            this.rbgDirecType_C.Text = "目录类型";
            this.rbgDirecType_C.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbgDirecType_C_ValueChanged);
            this.rbAll.Location = new System.Drawing.Point(285, 20);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(70, 24);
            this.rbAll.Text = "全部";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            this.rbAll.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbAll_ValueChanged);
            this.rbMaped.Location = new System.Drawing.Point(360, 20);
            this.rbMaped.Name = "rbMaped";
            this.rbMaped.Size = new System.Drawing.Size(80, 24);
            this.rbMaped.Text = "已对照";
            this.rbMaped.CheckedChanged += new System.EventHandler(this.rbMaped_CheckedChanged);
            this.rbNoMaped.Location = new System.Drawing.Point(445, 20);
            this.rbNoMaped.Name = "rbNoMaped";
            this.rbNoMaped.Size = new System.Drawing.Size(80, 24);
            this.rbNoMaped.Text = "未对照";
            this.rbNoMaped.CheckedChanged += new System.EventHandler(this.rbNoMaped_CheckedChanged);
            this.chk_Import.Location = new System.Drawing.Point(540, 20);
            this.chk_Import.Name = "chk_Import";
            this.chk_Import.Size = new System.Drawing.Size(150, 24);
            this.chk_Import.Text = "导出含医保编码";
            this.chek_UporCancel.Location = new System.Drawing.Point(700, 20);
            this.chek_UporCancel.Name = "chek_UporCancel";
            this.chek_UporCancel.Size = new System.Drawing.Size(120, 24);
            this.chek_UporCancel.Text = "上传/撤销";
            this.chek_UporCancel.CheckedChanged += new System.EventHandler(this.chek_UporCancel_CheckedChanged);
            this.btnExport.Location = new System.Drawing.Point(5, 68);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(170, 32);
            this.btnExport.Text = "导出药品yp.in文件";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnImport.Location = new System.Drawing.Point(180, 68);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(170, 32);
            this.btnImport.Text = "导入药品yp.out文件";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.ProcessBar.Location = new System.Drawing.Point(360, 74);
            this.ProcessBar.Name = "ProcessBar";
            this.ProcessBar.Size = new System.Drawing.Size(320, 20);
            this.btn_UpdateNationInfo.Location = new System.Drawing.Point(690, 68);
            this.btn_UpdateNationInfo.Name = "btn_UpdateNationInfo";
            this.btn_UpdateNationInfo.Size = new System.Drawing.Size(130, 32);
            this.btn_UpdateNationInfo.Text = "更新国家编码";
            this.btn_UpdateNationInfo.Click += new System.EventHandler(this.btn_UpdateNationInfo_Click);
            this.uiButton1.Location = new System.Drawing.Point(830, 68);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(100, 32);
            this.uiButton1.Text = "退  出";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // tabPage3
            this.tabPage3.Controls.Add(this.uiPanel1);
            this.tabPage3.Controls.Add(this.uiTitlePanel3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "医保字典对照";
            // uiPanel1
            this.uiPanel1.Controls.Add(this.uiTitlePanel1);
            this.uiPanel1.Controls.Add(this.uiTitlePanel2);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.Name = "uiPanel1";
            // uiTitlePanel1
            this.uiTitlePanel1.Controls.Add(this.dgv_InsuDr);
            this.uiTitlePanel1.Controls.Add(this.uiPanel4);
            this.uiTitlePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTitlePanel1.Name = "uiTitlePanel1";
            this.uiTitlePanel1.Text = "医保字典";
            // dgv_InsuDr
            this.dgv_InsuDr.AllowUserToAddRows = false;
            this.dgv_InsuDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_InsuDr.Name = "dgv_InsuDr";
            // uiPanel4
            this.uiPanel4.Controls.Add(this.uiLabel2);
            this.uiPanel4.Controls.Add(this.tbYBMC);
            this.uiPanel4.Controls.Add(this.btnMedInsuDr);
            this.uiPanel4.Controls.Add(this.uiButton4);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(640, 40);
            this.uiLabel2.Location = new System.Drawing.Point(5, 11);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(70, 21);
            this.uiLabel2.Text = "医保名称";
            this.tbYBMC.Location = new System.Drawing.Point(80, 8);
            this.tbYBMC.Name = "tbYBMC";
            this.tbYBMC.Size = new System.Drawing.Size(200, 24);
            this.btnMedInsuDr.Location = new System.Drawing.Point(290, 5);
            this.btnMedInsuDr.Name = "btnMedInsuDr";
            this.btnMedInsuDr.Size = new System.Drawing.Size(90, 30);
            this.btnMedInsuDr.Text = "查  询";
            this.btnMedInsuDr.Click += new System.EventHandler(this.btnMedInsuDr_Click);
            this.uiButton4.Location = new System.Drawing.Point(390, 5);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(90, 30);
            this.uiButton4.Visible = false;
            // uiTitlePanel2
            this.uiTitlePanel2.Controls.Add(this.dgv_RelationShipDr);
            this.uiTitlePanel2.Controls.Add(this.uiPanel2);
            this.uiTitlePanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiTitlePanel2.Name = "uiTitlePanel2";
            this.uiTitlePanel2.Size = new System.Drawing.Size(640, 500);
            this.uiTitlePanel2.Text = "HIS字典对照";
            // dgv_RelationShipDr
            this.dgv_RelationShipDr.AllowUserToAddRows = false;
            this.dgv_RelationShipDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_RelationShipDr.Name = "dgv_RelationShipDr";
            this.dgv_RelationShipDr.DoubleClick += new System.EventHandler(this.dgv_RelationShipDr_DoubleClick);
            // uiPanel2
            this.uiPanel2.Controls.Add(this.uiLabel1);
            this.uiPanel2.Controls.Add(this.tbYYMC);
            this.uiPanel2.Controls.Add(this.btnRelationShipDr);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(640, 40);
            this.uiLabel1.Location = new System.Drawing.Point(5, 11);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(70, 21);
            this.uiLabel1.Text = "HIS名称";
            this.tbYYMC.Location = new System.Drawing.Point(80, 8);
            this.tbYYMC.Name = "tbYYMC";
            this.tbYYMC.Size = new System.Drawing.Size(200, 24);
            this.btnRelationShipDr.Location = new System.Drawing.Point(290, 5);
            this.btnRelationShipDr.Name = "btnRelationShipDr";
            this.btnRelationShipDr.Size = new System.Drawing.Size(90, 30);
            this.btnRelationShipDr.Text = "查  询";
            this.btnRelationShipDr.Click += new System.EventHandler(this.btnRelationShipDr_Click);
            // uiTitlePanel3
            this.uiTitlePanel3.Controls.Add(this.rbg_MedDrType);
            this.uiTitlePanel3.Controls.Add(this.btn_InsertDr);
            this.uiTitlePanel3.Controls.Add(this.ProcessBarDr);
            this.uiTitlePanel3.Controls.Add(this.btnMap);
            this.uiTitlePanel3.Controls.Add(this.btnCancelMap);
            this.uiTitlePanel3.Controls.Add(this.btnImportDC);
            this.uiTitlePanel3.Controls.Add(this.uiButton2);
            this.uiTitlePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTitlePanel3.Name = "uiTitlePanel3";
            this.uiTitlePanel3.Size = new System.Drawing.Size(1300, 90);
            this.uiTitlePanel3.Text = "字典类型";
            this.rbg_MedDrType.ItemSize = new System.Drawing.Size(90, 26);
            this.rbg_MedDrType.Items.AddRange(new object[] {
            "收费类别",
            "剂型",
            "用法"});
            this.rbg_MedDrType.Location = new System.Drawing.Point(10, 18);
            this.rbg_MedDrType.Name = "rbg_MedDrType";
            this.rbg_MedDrType.Size = new System.Drawing.Size(300, 65);
            this.rbg_MedDrType.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbg_MedDrType_ValueChanged);
            this.btn_InsertDr.Location = new System.Drawing.Point(320, 32);
            this.btn_InsertDr.Name = "btn_InsertDr";
            this.btn_InsertDr.Size = new System.Drawing.Size(110, 35);
            this.btn_InsertDr.Text = "插入HIS字典";
            this.btn_InsertDr.Click += new System.EventHandler(this.btn_InsertDr_Click);
            this.ProcessBarDr.Location = new System.Drawing.Point(440, 40);
            this.ProcessBarDr.Name = "ProcessBarDr";
            this.ProcessBarDr.Size = new System.Drawing.Size(200, 20);
            this.btnMap.Location = new System.Drawing.Point(650, 32);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(90, 35);
            this.btnMap.Text = "对  照";
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            this.btnCancelMap.Location = new System.Drawing.Point(750, 32);
            this.btnCancelMap.Name = "btnCancelMap";
            this.btnCancelMap.Size = new System.Drawing.Size(90, 35);
            this.btnCancelMap.Text = "取消对照";
            this.btnCancelMap.Click += new System.EventHandler(this.btnCancelMap_Click);
            this.btnImportDC.Location = new System.Drawing.Point(850, 32);
            this.btnImportDC.Name = "btnImportDC";
            this.btnImportDC.Size = new System.Drawing.Size(160, 35);
            this.btnImportDC.Text = "导入字典zddc.out文件";
            this.btnImportDC.Click += new System.EventHandler(this.btnImportDC_Click);
            this.uiButton2.Location = new System.Drawing.Point(1020, 32);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(90, 35);
            this.uiButton2.Text = "退  出";
            this.uiButton2.Click += new System.EventHandler(this.btnExit_Click);
            // BasicData
            this.ClientSize = new System.Drawing.Size(1300, 760);
            this.Controls.Add(this.tabControl1);
            this.Name = "BasicData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保基础数据维护";
            this.Load += new System.EventHandler(this.BasicData_Load);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UIRadioButton uiRadioButton1;
        private Sunny.UI.UICheckBox chek_UporCancel;

        private void dgv_RelationShipDr_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = dgv_RelationShipDr.CurrentRow;
            if (currentRow == null)
            {
                return;
            }
            object flagValue = dgv_RelationShipDr.Rows[currentRow.Index].Cells["Flag"].Value;
            string flag = flagValue == null ? string.Empty : flagValue.ToString();
            if (flag == "未对照")
            {
                MappingDr(HisType);
            }
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbNoMaped_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tlpmp_NationInfo_Click(object sender, EventArgs e)
        {
            UpdateNationCodeInfo();
        }

        private void btn_UpdateNationInfo_Click(object sender, EventArgs e)
        {
            UpdateNationCodeInfo();
        }

        private void btnMedInsuDr_Click(object sender, EventArgs e)
        {
            string outParam;
            if (queryMedInsuDr(MedInsuType, tbYBMC.Text, out outParam) != 0)
            {
                MessageBox.Show("查询医保字典数据失败" + outParam);
                return;
            }

            JObject joRtn = new JObject(JObject.Parse(outParam));
            dgv_InsuDr.DataSource = (DataTable)joRtn["result"].ToObject(typeof(DataTable));
        }
    }
}
