/*
 * Runs paged queries against medical-insurance catalogues and binds the returned rows to grids
 * that have pagination controls. queryHISInsuDirectory is the entry point. It picks a service code
 * from the selected catalogue type. For the local tab at indices up to 13, and for every other
 * tab, it passes the work to queryInsuDirectory and then setHeaderTxt. Higher local indices go
 * through GetInput and cBus.InvokeMedicalInsuranceInquiry instead. Two pieces of state steer every
 * query: tabControl1.SelectedIndex chooses which filter boxes, grid and pagination control are
 * used, and rbgDirecType.SelectedIndex chooses the branch and the service code.
 */
using Newtonsoft.Json.Linq;
using DordaVik;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.FormSetter;
using DordaVik.Helper;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        public JObject joSelectedInsuInfo = null;  // 存储选中行的数据用于调取查询接口
        CenterBusiness cBus = new CenterBusiness();//分发实例化
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();
        InsuServices Iis = new InsuServices();
        FileHandle comp = new FileHandle();
        DataImoport bus = new DataImoport();
        AutoResizeForm asc = new AutoResizeForm();
        DataTable dtExport = null;  // 导出的数据
        DataTable dtImport = null;  // 导入的数据
        public int HisType;
        public int insuInfoIndex = 0;
        public int idInfoIndex = 0;
        public String Type = "";
        public String MedInsuType = "";
        public int iRecordCount = 0;

        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private Panel panel1;
        private UIPagination pgDownload;
        private UIProcessBar uiProcessBar1;
        private UIButton btnQuery;
        private UIButton btnDownload;
        private UIGroupBox uiGroupBox1;
        private UITextBox tbVer;
        private UIDataGridView dgvDirectoy;
        private Panel panel7;
        private UIContextMenuStrip cmsMapping;
        private ToolStripMenuItem tsmiMapping;
        private ToolStripMenuItem tsmiCancleMapping;
        private ToolStripSeparator toolStripSeparator1;
        private UISplitContainer uiSplitContainer1;
        private Panel panel3;
        private Panel panel5;
        private UIButton btnQueryHISDirectory;
        private UITextBox tbHISDirectoryFilter;
        private UIPagination pgHISDirect;
        private Panel panel4;
        private Panel panel6;
        private UIButton btnQueryCenterDirectory;
        private UITextBox tbCenterDirectoryFilter;
        private UIPagination pgCenterDirect;
        private UIGroupBox uiGroupBox2;
        private UITextBox tbDircetoryName;
        private UITextBox tbDirectoryCode;
        private UIRadioButton rbAutoDown;
        private UIRadioButton rbSingleDown;
        private UIPanel uiPanel3;
        private UIRadioButtonGroup rbgDirecType_C;
        private UIRadioButton rbAll;
        private UIRadioButton rbNoMaped;
        private UIRadioButton rbMaped;
        private UIDataGridView dgvCenterDirectory;
        private UIDataGridView dgvHISDirectory;
        private ToolStripMenuItem ToolStripMenuItem_Upload;
        private UITextBox tbInsuCode;
        private UIGroupBox uiGroupBox5;
        private UITextBox tbDicType;
        private UITextBox tbDicDate;
        private UIButton btAddDir;
        private UIContextMenuStrip cmsUpdateAuxInfo;
        private ToolStripMenuItem tsmiSingleUpdateAuxInfo;
        private ToolStripMenuItem tsmiUpdateAllAuxInfo;
        private UIButton btEditDir;
        private UITextBox tbApprovalNO;
        private UITextBox uiTextBox1;
        private UIContextMenuStrip cmsUpdateInsuDir;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem3;
        private UIGroupBox uiGroupBox3;
        private UITextBox TexYYMC;
        private UITextBox TexBYSJL;
        private UITextBox TexDQYS;
        private UITextBox TexDate;
        private UIButton btnExit;
        private UIButton uiButton1;
        private BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem ToolStripMenuItem_CancelUpload;
        private UIRadioButtonGroup rbgDirecType;
        private UILabel LabExplain;
        private UIButton btnImport;
        private UIButton btnExport;
        private UIProcessBar ProcessBar;
        private UIButton btnUpdate;
        private UITextBox tbManufacturer;
        private UIButton btnAdd;
        private TabPage tabPage3;
        private UITitlePanel uiTitlePanel3;
        private UITitlePanel uiTitlePanel2;
        private UIPanel uiPanel1;
        private UIButton btnRelationShipDr;
        private UITitlePanel uiTitlePanel1;
        private UIRadioButtonGroup rbg_MedDrType;
        private UIButton btnImportDC;
        private UIButton uiButton2;
        private UIDataGridView dgv_RelationShipDr;
        private UIProcessBar ProcessBarDr;
        private UIPanel uiPanel4;
        private UIDataGridView dgv_InsuDr;
        private UIPanel uiPanel2;
        private UIButton uiButton4;
        private UIButton btnMedInsuDr;
        private UIButton btn_InsertDr;
        private UILabel uiLabel2;
        private UITextBox tbYBMC;
        private UILabel uiLabel1;
        private UITextBox tbYYMC;
        private UIButton btnCancelMap;
        private UIButton btnMap;
        private UICheckBox chk_Import;
        private ToolStripMenuItem tlpmp_NationInfo;
        private UIButton btn_UpdateNationInfo;

        /// <summary>
        /// The order matters here. InitializeComponent must run first because every later line
        /// touches designer-created controls. The radio groups are set to 0 before the ValueChanged
        /// and PageChanged handlers are attached. rbgDirecType is then set to 8 after its handler
        /// is attached, so only that second assignment happens with the handler in place.
        /// </summary>
        public BasicData()
        {

            InitializeComponent();
            rbgDirecType.SelectedIndex = 0;
            rbgDirecType_C.SelectedIndex = 0;
            rbSingleDown.Checked = true;
            rbgDirecType.ValueChanged += rbgDirecType_ValueChanged;
            pgDownload.PageChanged += pgDownload_PageChanged;
            pgCenterDirect.PageChanged += pgCenterDirect_PageChanged;

            Font font = new Font("UTF-8", 8);
            Font fonts = new Font("UTF-8", 9);

            rbgDirecType.SelectedIndex = 8;//设置默认配对HIS目录-区域性目录
            rbAll.Checked = true;
            //设置自适应屏幕分辨率
            asc.controllInitializeSize(this);
            // controllInitializeSize is called before controlAutoSize, and both run after all
            // controls and their default selections are in place.
            asc.controlAutoSize(this);
        }

        #region 本地信息维护
        /// <summary>
        /// 查询中心目录信息
        /// </summary>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="directoryType">目录类型</param>
        /// <param name="interfaceDr">接口类型</param>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType, int interfaceDr, String code)
        {
            // Any exception inside this block is shown in a message box and not rethrown. That
            // includes a missing response key, which makes the Newtonsoft indexer return null so
            // that ToString throws, and a non-numeric total, which makes int.Parse throw.
            try
            {
                string t_directoryCode = "";
                string t_directoryName = "";
                string t_approvalNO = "";
                string t_manufacturer = "";
                UIDataGridView dgv;
                UIPagination pg;
                // On the local tab (index 0), the search uses the code and name boxes, sends
                // approval number and manufacturer as empty strings, and shows results in
                // dgvDirectoy with pgDownload. Every other tab also reads the approval-number and
                // manufacturer boxes and shows results in the centre grid with pgCenterDirect.
                if (tabControl1.SelectedIndex == 0)//本地
                {
                    t_directoryCode = tbDirectoryCode.Text;
                    t_directoryName = tbDircetoryName.Text;
                    t_approvalNO = "";
                    dgv = dgvDirectoy;
                    pg = pgDownload;
                }
                else//中心
                {
                    t_directoryName = tbCenterDirectoryFilter.Text;
                    t_directoryCode = tbInsuCode.Text;
                    dgv = dgvCenterDirectory;
                    t_approvalNO = tbApprovalNO.Text;
                    pg = pgCenterDirect;
                    t_manufacturer = tbManufacturer.Text;
                }

                // The request carries both the paging values and the filters, so the service is
                // asked for a single page (currentPage of size pageSize) and not the whole
                // catalogue.
                JObject content = new JObject
                {
                    { "currentPage" , currentPage },
                    { "pageSize"    , pageSize    },
                    { "serviceCode" , code    },
                    { "directoryType" , directoryType },
                    { "directoryCode" , t_directoryCode },
                    { "directoryName" , t_directoryName },
                    { "approvalNO" , t_approvalNO},
                    { "manufacturer" , t_manufacturer},
                    { "directoryDr" , interfaceDr },
                };

                JObject joRes = mIS.getMIDirectoryByPagination(content);
                // The three checks below run in order: a non-zero errorCode, then a missing rows
                // node, then a total of "0". Only the third check clears the grid. After the first
                // two, the grid keeps whatever it showed before.
                if (joRes["errorCode"].ToString() != "0")
                {
                    MessageBox.Show("IRIS数据返回错误:" + joRes["errorMessage"].ToString());
                    return;
                }
                if (joRes["result"]["rows"] == null)
                {
                    MessageBox.Show("该节点不存在");
                    return;
                }
                if (joRes["result"]["total"].ToString() == "0")
                {
                    MessageBox.Show("未查询到数据");
                    dgv.DataSource = null;
                    return;
                }
                // Only the rows returned for the requested page are bound to the grid, while
                // TotalCount gets the full count. For example, a total of "120" with pageSize 50
                // sets TotalCount to 120 and PageSize to 50, and the grid shows the rows of the
                // current page.
                DataTable dataTable = (DataTable)joRes["result"]["rows"].ToObject(typeof(DataTable));
                int reordCount = int.Parse(joRes["result"]["total"].ToString());

                pg.TotalCount = reordCount;
                pg.PageSize = pageSize;
                dgv.DataSource = dataTable;
                // The first column is made read-only each time new data is bound, because
                // rebinding regenerates the columns. If the table has no columns, this line
                // throws, and the catch block reports it.
                dgv.Columns[0].ReadOnly = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("查询异常：" + ex.Message);
            }

        }

        /// <summary>
        /// Chooses a GridViewSetter header method from the catalogue type. Types 3 to 7 all share
        /// the diagnosis headers, and any value outside 0 to 20 leaves the headers unchanged.
        /// Callers pass the unshifted type here, while the query itself receives type + 1. For
        /// example, type 0 is sent as 1 and gets drug headers.
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();
            switch (directoryType)
            {
                case 0: gridViewSetter.SetHeaderTextOfDrug(dgv); break;
                case 1: gridViewSetter.SetHeaderTextOfMedicalService(dgv); break;
                case 2: gridViewSetter.SetHeaderTextOfMaterials(dgv); break;
                case 3: gridViewSetter.SetHeaderTextOfDiagnose(dgv); break;
                case 4: gridViewSetter.SetHeaderTextOfDiagnose(dgv); break;
                case 5: gridViewSetter.SetHeaderTextOfDiagnose(dgv); break;
                case 6: gridViewSetter.SetHeaderTextOfDiagnose(dgv); break;
                case 7: gridViewSetter.SetHeaderTextOfDiagnose(dgv); break;
                case 8: gridViewSetter.SetHeaderTextOfDictionary(dgv); break;
                case 9: gridViewSetter.SetHeaderTextOfChineseMedicine(dgv); break;
                case 10: gridViewSetter.SetHeaderTextOfPreparation(dgv); break;
                case 11: gridViewSetter.SetHeaderTextOfTumorMorphology(dgv); break;
                case 12: gridViewSetter.GetChineseDiagnoseJsonByTxt(dgv); break;
                case 13: gridViewSetter.GetTCMSyndromeJsonByTxt(dgv); break;
                case 14: gridViewSetter.GetEthnicMedicineJsonByTxt(dgv); break;
                case 15: gridViewSetter.GetMedInsuCatalogJsonByTxt(dgv); break;
                case 16: gridViewSetter.GetMedInsuCorrespondencJsonByTxt(dgv); break;
                case 17: gridViewSetter.GetMedInstCorrespondencJsonByTxt(dgv); break;
                case 18: gridViewSetter.GetMedInsuFixedPriceJsonByTxt(dgv); break;
                case 19: gridViewSetter.GetMedInsuFirstPayProportionJsonByTxt(dgv); break;
                case 20: gridViewSetter.GetMedicalInstitutionJsonByTxt(dgv); break;
                default: break;
            }
        }

        /// <summary>
        /// 查询HIS目录
        /// </summary>
        /// <param name="directoryType">目录类型</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="count">每页记录数</param>
        /// <param name="dgv">显示结果的表格</param>
        /// <param name="interfaceDr">接口类型</param>
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv, int interfaceDr)
        {
            // This default is also the code used when the call comes from any tab other than the
            // local one, because the branches below only run for tab 0.
            String sCode = "09010042";
            if (tabControl1.SelectedIndex == 0)
            {
                // The branching reads rbgDirecType.SelectedIndex directly, not the directoryType
                // parameter, so the two must agree for the headers and the service code to match.
                if (rbgDirecType.SelectedIndex == 20)//医疗机构目录
                {
                    sCode = "090100XX";
                }
                else if (rbgDirecType.SelectedIndex == 8)//区域性目录-字典表
                {
                    sCode = "09010043";
                }
                else//其他交易
                {
                    sCode = "09010042";
                }
                // Indices 0 to 13, which include 8 and its code 09010043, use the paged service
                // path. Headers are set after the query, so they apply to the columns that were
                // just bound.
                if (rbgDirecType.SelectedIndex <= 13)//走IRIS接口
                {
                    queryInsuDirectory(pageIndex, count, directoryType + 1, interfaceDr, sCode);
                    setHeaderTxt(directoryType, dgv);
                    return;
                }

                String message = "";
                String pages = "";
                String recordCounts = "";

                // GetInput builds the request from the selected index and returns funNo through
                // its out parameter. funNo selects the transaction invoked next and is also named
                // in the failure message.
                dynamic data = GetInput(rbgDirecType.SelectedIndex, out string funNo);
                JObject jo = cBus.InvokeMedicalInsuranceInquiry(funNo, data);

                // An infcode of "0" means success. Any other value skips parsing and shows an
                // error naming funNo, and the grid keeps its earlier contents.
                if (jo["infcode"].ToString() == "0")
                {
                    try
                    {
                        // The grid passed in by the caller is replaced here, so results from this
                        // path always go to dgvDirectoy and pgDownload.
                        dgv = dgvDirectoy;
                        UIPagination pg = pgDownload;

                        DataTable dtResult;
                        // Index 20 returns its list under medinsinfo with no paging fields. The
                        // total is therefore the number of rows received, and the page size is
                        // fixed at 50. For example, 37 rows give a TotalCount of 37.
                        if (rbgDirecType.SelectedIndex == 20)
                        {
                            dtResult = (DataTable)jo["output"]["medinsinfo"].ToObject(typeof(DataTable));
                            if (dtResult.Rows.Count == 0)
                            {
                                MessageBox.Show("查询成功,但返回结果集为空！");
                            }
                            pg.TotalCount = dtResult.Rows.Count; //总行数
                            pg.PageSize = 50; //每页行数;
                        }
                        else
                        {
                            // The other transactions return paging fields and data. The page size
                            // comes from the TexBYSJL text box, so an empty or non-numeric value
                            // makes int.Parse throw, and the catch block below reports it.
                            pages = jo["output"]["pages"].ToString();
                            recordCounts = jo["output"]["recordCounts"].ToString();
                            dtResult = (DataTable)jo["output"]["data"].ToObject(typeof(DataTable));

                            // An empty result only triggers a notice. Binding still goes ahead, so
                            // the grid ends up showing the empty table.
                            if (recordCounts == "0")
                            {
                                MessageBox.Show("查询成功,但返回结果集为空！");
                            }
                            pg.TotalCount = int.Parse(recordCounts);
                            pg.PageSize = int.Parse(TexBYSJL.Text);
                        }
                        dgv.DataSource = dtResult;
                        dgv.Columns[0].ReadOnly = true;
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("查询异常：" + ex.Message);
                    }
                }
                else
                {
                    message = "调用交易" + funNo + "出现错误，请查看日志！";
                    MessageBox.Show(message);
                }
            }
            else
            {
                // Every tab other than the local one uses the paged service with the default code.
                // The caller's grid is kept here, and queryInsuDirectory binds to the centre grid
                // on these tabs.
                queryInsuDirectory(pageIndex, count, directoryType + 1, interfaceDr, sCode);
                setHeaderTxt(directoryType, dgv);
                return;
            }
        }
        #endregion
    }
}
