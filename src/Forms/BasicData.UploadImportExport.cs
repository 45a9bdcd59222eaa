/*
 * Handles the mapping and directory actions of the basic-data form. Upload and revoke of mapping
 * records send one request per row to center functions 3301 and 3302. For these, directory-type
 * index 0, 1 or 2 becomes list_type "101", "201" or "301", and parseCenterRtnValue judges each
 * reply. ExportToFile writes dtExport line by line into a .in file through WriteInParam.
 * btnImport_Click reads a .out file in two steps. It imports directory rows, then requeries to
 * refresh dtImport, and then imports mapping relations built against dtImport. The remaining
 * methods open edit dialogs or wrap hIS queries, and they return -1 with the reason in outparam.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        private void chek_UporCancel_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 单项目上传
        /// </summary>
        private void SingleUpload()
        {
            // A selected row and the matched view are both required; otherwise a prompt is shown
            // and nothing is sent.
            if (dgvHISDirectory.CurrentRow == null || rbMaped.Checked == false)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string outparam = "";
            string type = "";
            int rowindex = dgvHISDirectory.CurrentRow.Index;
            DataRow dr = ((DataRowView)dgvHISDirectory.Rows[rowindex].DataBoundItem).Row;//选中行(表格排序后下标与表的下标不同)
            // Adding 1 maps SelectedIndex 0, 1, 2 to 1, 2, 3. An index of -1 gives 0, which
            // matches no branch, so list_type is sent as an empty string.
            int typeindex = rbgDirecType_C.SelectedIndex + 1;

            if (typeindex == 1) { type = "101"; }
            else if (typeindex == 2) { type = "201"; }
            else if (typeindex == 3) { type = "301"; }
            string InsuCode = dr["InsuCode"].ToString();
            string InsuName = dr["InsuName"].ToString();
            string itemCode = dr["itemCode"].ToString();
            string itemDesc = dr["itemDesc"].ToString();
            // The end date is the current day, formatted as year-month-day when the method runs.
            string enddate = DateTime.Now.ToString("yyyy-MM-dd");

            JObject joParam = new JObject();
            joParam.Add("fixmedins_hilist_id", itemCode);//定点医药机构目录编码
            joParam.Add("fixmedins_hilist_name", itemDesc);//定点医药机构目录名称
            joParam.Add("list_type", type);//目录类别
            joParam.Add("med_list_codg", InsuCode);//医药目录编码
            joParam.Add("begndate", "2022-10-01");//开始日期
            joParam.Add("enddate", enddate);//结束日期

            //以下是备用字段
            joParam.Add("aprvno", "");
            joParam.Add("dosform", "");
            joParam.Add("exct_cont", "");
            joParam.Add("item_cont", "");
            joParam.Add("prcunt", "");
            joParam.Add("spec", "");
            joParam.Add("pacspec", "");
            joParam.Add("memo", "");

            // The item goes under a "data" key, and setCenterInpar wraps that payload for function
            // 3301 before invokeCenterService sends it.
            JObject pdata = new JObject();
            pdata.Add("data", joParam);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject jsonObject = invokeHelper.invokeCenterService("3301", JsonHelper.setCenterInpar("3301", pdata));
            // A nonzero result means failure, and outparam then holds the message that is shown.
            int rtn = JsonHelper.parseCenterRtnValue(jsonObject, out outparam);
            if (rtn != 0)
            {
                MessageBox.Show("目录对照关系上传失败：" + outparam);
            }
            else
            {
                MessageBox.Show("目录对照关系上传成功！");
            }
        }
        /// <summary>
        /// 单个项目撤销
        /// </summary>
        private void SingleCancelUpload()
        {
            if (dgvHISDirectory.CurrentRow == null || rbMaped.Checked == false)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string outparam = "";
            string type = "";
            int rowindex = dgvHISDirectory.CurrentRow.Index;
            // Revoking reads the institution code from the HisCode column, while uploading reads
            // it from itemCode.
            DataRow dr = ((DataRowView)dgvHISDirectory.Rows[rowindex].DataBoundItem).Row;//选中行(表格排序后下标与表的下标不同)
            string InsuCode = dr["InsuCode"].ToString();
            string hisCode = dr["HisCode"].ToString();

            int typeindex = rbgDirecType_C.SelectedIndex + 1;
            if (typeindex == 1) { type = "101"; }
            else if (typeindex == 2) { type = "201"; }
            else if (typeindex == 3) { type = "301"; }

            JObject joParam = new JObject();
            // Revoking identifies the institution through Global.inf.hospitalNO and sends no name
            // or dates.
            joParam.Add("fixmedins_code", Global.inf.hospitalNO);//定点医药机构编码
            joParam.Add("fixmedins_hilist_id", hisCode);//定点医药机构目录编码
            joParam.Add("list_type", type);//目录类别
            joParam.Add("med_list_codg", InsuCode);//医药目录编码

            JObject pdata = new JObject();
            pdata.Add("data", joParam);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject jsonObject = invokeHelper.invokeCenterService("3302", JsonHelper.setCenterInpar("3302", pdata));
            int rtn = JsonHelper.parseCenterRtnValue(jsonObject, out outparam);
            if (rtn != 0)
            {
                MessageBox.Show("目录对照撤销失败：" + outparam);
            }
            else
            {
                MessageBox.Show("目录对照撤销成功！");
            }
        }
        /// <summary>
        /// 批量上传
        /// </summary>
        private void AllUpLoad()
        {
            // The current row is only a guard here; every row of the bound table is sent.
            if (dgvHISDirectory.CurrentRow == null|| rbMaped.Checked==false)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string outparam = "";
            string type = "";
            string msg = "";
            bool allSucceeded = true;
            JObject joParam = new JObject();
            string enddate = DateTime.Now.ToString("yyyy-MM-dd");


            int typeindex = rbgDirecType_C.SelectedIndex + 1;
            if (typeindex == 1) { type = "101"; }
            else if (typeindex == 2) { type = "201"; }
            else if (typeindex == 3) { type = "301"; }

            // The loop walks the DataTable in its own row order, which need not match a sorted
            // grid on screen.
            DataTable dt = (DataTable)dgvHISDirectory.DataSource;
            for (int i=0;i< dt.Rows.Count;i++)
            {
                string InsuCode = dt.Rows[i]["InsuCode"].ToString();
                string InsuName = dt.Rows[i]["InsuName"].ToString();
                string itemCode = dt.Rows[i]["itemCode"].ToString();
                string itemDesc = dt.Rows[i]["itemDesc"].ToString();

                JObject joItemParam = new JObject();
                joItemParam.Add("fixmedins_hilist_id", itemCode);//定点医药机构目录编码
                joItemParam.Add("fixmedins_hilist_name", itemDesc);//定点医药机构目录名称
                joItemParam.Add("list_type", type);//目录类别
                joItemParam.Add("med_list_codg", InsuCode);//医药目录编码
                joItemParam.Add("begndate", "2022-10-01");//开始日期
                joItemParam.Add("enddate", enddate);//结束日期

                //以下是备用字段
                joItemParam.Add("aprvno", "");
                joItemParam.Add("dosform", "");
                joItemParam.Add("exct_cont", "");
                joItemParam.Add("item_cont", "");
                joItemParam.Add("prcunt", "");
                joItemParam.Add("spec", "");
                joItemParam.Add("pacspec", "");
                joItemParam.Add("memo", "");

                JObject pdata = new JObject();
                pdata.Add("data", joItemParam);


                // Each row is a separate 3301 request, and a failed row does not stop the loop.
                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jsonObject = invokeHelper.invokeCenterService("3301", JsonHelper.setCenterInpar("3301", pdata));
                int rtn = JsonHelper.parseCenterRtnValue(jsonObject, out outparam);
                if (rtn != 0)
                {
                    allSucceeded = false;
                    // Each failure appends its payload and message in angle brackets. All of them
                    // are then shown together in one message box after the loop.
                    msg = msg + "<" + pdata.ToString() + "：" + outparam+">";
                }
            }
            if (allSucceeded==false)
            {

                MessageBox.Show("全部目录对照关系上传成功，部分上传异常：" + msg);
            }
            else
            {
                MessageBox.Show("全部目录对照关系上传成功！");
            }
        }
        /// <summary>
        /// 批量撤销
        /// </summary>
        private void AllCancelUpload()
        {
            if (dgvHISDirectory.CurrentRow == null || rbMaped.Checked == false)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string outparam = "";
            string type = "";
            string msg = "";
            bool allSucceeded = true;
            string enddate = DateTime.Now.ToString("yyyy-MM-dd");
            int typeindex = rbgDirecType_C.SelectedIndex + 1;
            if (typeindex == 1) { type = "101"; }
            else if (typeindex == 2) { type = "201"; }
            else if (typeindex == 3) { type = "301"; }


            // The loop follows the same per-row pattern as AllUpLoad, using function 3302 and the
            // revoke payload.
            DataTable dt = (DataTable)dgvHISDirectory.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string InsuCode = dt.Rows[i]["InsuCode"].ToString();
                string hisCode = dt.Rows[i]["HisCode"].ToString();
                JObject joParam = new JObject();
                joParam.Add("fixmedins_code", Global.inf.hospitalNO);//定点医药机构编码
                joParam.Add("fixmedins_hilist_id", hisCode);//定点医药机构目录编码
                joParam.Add("list_type", type);//目录类别
                joParam.Add("med_list_codg", InsuCode);//医药目录编码
                JObject pdata = new JObject();
                pdata.Add("data", joParam);


                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jsonObject = invokeHelper.invokeCenterService("3302", JsonHelper.setCenterInpar("3302", pdata));
                int rtn = JsonHelper.parseCenterRtnValue(jsonObject, out outparam);
                if (rtn != 0)
                {
                    allSucceeded = false;
                    // Each failed revoke adds its payload and message to msg, which is shown once
                    // after the loop.
                    msg = msg + "<" + pdata.ToString() + "：" + outparam + ">";
                }
            }
            if (allSucceeded == false)
            {

                MessageBox.Show("全部撤销目录对照关系上传成功，部分撤销异常：" + msg);
            }
            else
            {
                MessageBox.Show("全部撤销目录对照关系上传成功！");
            }
        }
        private void ToolStripMenuItem_Upload_Click(object sender, EventArgs e)
        {
            SingleUpload();
        }

        private void ToolStripMenuItem_CancelUpload_Click(object sender, EventArgs e)
        {
            SingleCancelUpload();
		}
		#region 字典导入导出相关处理

		/// <summary>
		/// Switching the item type clears every filter box, selects the All view, relabels the
		/// export and import buttons for that type, and then reloads page 1 with 50 rows.
		/// </summary>
		private void rbgDirecType_C_ValueChanged(object sender, int index, string text)
        {
            tbHISDirectoryFilter.Text = "";
            uiTextBox1.Text = "";
            rbMaped.Checked = false;
            rbNoMaped.Checked = false;
            rbAll.Checked = true;
            tbCenterDirectoryFilter.Text = "";
            tbInsuCode.Text = "";
            tbApprovalNO.Text = "";
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    btnExport.Text = "导出药品" + "yp" + ".in文件";
                    btnImport.Text = "导入药品" + "yp" + ".out文件";
                    break;
                case 1:
                    btnExport.Text = "导出诊疗" + "sfxm" + ".in文件";
                    btnImport.Text = "导入诊疗" + "sfxm" + ".out文件";
                    break;
                case 2:
                    btnExport.Text = "导出材料" + "hc" + ".in文件";
                    btnImport.Text = "导入材料" + "hc" + ".out文件";
                    break;
                default:
                    break;
            }
            //切换时，自动查询HIS字典表中的明细
            string outparam;
            // A nonzero result shows the reason that queryHISDirectory returned.
            if(queryHISDirectory(1, 50, out outparam)!=0) {
                MessageBox.Show(outparam);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportToFile();
        }

        private void ExportToFile()
        {
            // dtExport holds whatever the last query loaded. An empty table only shows a prompt.
            if (dtExport.Rows.Count > 0)
            {
                string fileName = "";
                // The view label and typeName are used only in the success message.
                if (rbAll.Checked)
                    fileName = "全部";
                if (rbMaped.Checked)
                    fileName = "已对照";
                if (rbNoMaped.Checked)
                    fileName = "未对照";
                string type = string.Empty;
                string typeName = string.Empty;
                switch (rbgDirecType_C.SelectedIndex)
                {
                    case 0:
                        type = "yp";
                        typeName = "药品";
                        break;
                    case 1:
                        type = "sfxm";
                        typeName = "诊疗";
                        break;
                    case 2:
                        type = "hc";
                        typeName = "耗材";
                        break;
                    default:
                        break;
                }
                string tips = "【" + typeName + "】医保目录【" + fileName + "】信息";

                // WriteInParam returns 0 after writing every row and -1 for an empty table or on
                // an exception.
                if (WriteInParam(dtExport, type) == 0)
                {
                    MessageBox.Show(tips + "导出成功");
                }
                else
                {
                    MessageBox.Show("导出失败!");
                }
            }
            else
            {
                MessageBox.Show("请先查询HIS目录信息！");
            }

        }

        /// <summary>
        /// The progress bar's maximum is the row count, and the loop sets its value to i + 1. With
        /// 200 rows it therefore ends at 200 of 200.
        /// </summary>
        private int WriteInParam(DataTable Dt, string Type)
        {
            if (Dt.Rows.Count == 0)
                return -1;
            ProcessBar.Maximum = Dt.Rows.Count;

            try
            {
                string path = @"D:\MLDR";
                // Type "yp" gives the file name yp.in.
                string filename = Type.Trim() + ".in";
                Log log = new Log(path, filename.Trim());
                // Any existing file is deleted before the loop writes one line per row through
                // Global.writeInFileOfExport.
                log.DeleteFile(path + "\\" + filename);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    //进度条加1
                    this.ProcessBar.Value = i + 1;
                    // DoEvents lets the form repaint the progress bar while the loop runs on the
                    // UI thread.
                    Application.DoEvents();
                    string itemCode = string.Empty;
                    string itemDesc = string.Empty;
                    string insuCode = string.Empty;
                    string spec = string.Empty;
                    string itemUnitDesc = string.Empty;
                    string itemPrice = string.Empty;
                    string standardCode = string.Empty;
                    string NationCode = string.Empty;
                    string str = string.Empty;
                    //第一位存HIS项目编码
                    itemCode = Dt.Rows[i]["itemCode"].ToString();
                    //第二位存HIS项目明细
                    itemDesc = Dt.Rows[i]["itemDesc"].ToString();
                    //第三位存医保编码
                    if (this.chk_Import.Checked)
                    {
                        // Without chk_Import checked, the insurance-code field stays empty in
                        // every line.
                        insuCode = Dt.Rows[i]["insuCode"].ToString();
                    }
                    //第四位存规格
                    spec = Dt.Rows[i]["spec"].ToString();
                    //第五位存单位
                    itemUnitDesc = Dt.Rows[i]["itemUnitDesc"].ToString();
                    //第六位存单价

                    itemPrice = Dt.Rows[i]["itemPrice"].ToString();
                    // An empty price becomes "0.00" so that decimal.Parse accepts it. Any other
                    // non-numeric text throws, is caught below, and makes the method return -1.
                    if (itemPrice == "")
                        itemPrice = "0.00";
                    //第七位存国家编码
                    string nationField="";
                    standardCode = Dt.Rows[i]["standardCode"].ToString();
                    NationCode = Dt.Rows[i]["NationCode"].ToString();
                    // NationCode wins when present, and standardCode is used only when NationCode
                    // is empty. With NationCode "" and standardCode "A1" the field is "A1"; with
                    // both empty it stays "".
                    if (string.IsNullOrEmpty(NationCode) && !string.IsNullOrEmpty(standardCode))
                    {
                        nationField = standardCode;
                        
                    }else if (!string.IsNullOrEmpty(NationCode))
                    {
                        nationField = NationCode;
                    }
                    // Drug lines hold code, description, insurance code, spec and unit, each
                    // passed through SetParamsAHS, with the price last in two-decimal form, so
                    // "12.5" becomes "12.50".
                    if (Type == "yp")
                    {
                        str = comp.SetParamsAHS(itemCode, 1) + comp.SetParamsAHS(itemDesc, 1) +
                              comp.SetParamsAHS(insuCode, 1) + comp.SetParamsAHS(spec, 1) +
                              comp.SetParamsAHS(itemUnitDesc, 1) +
                              decimal.Parse(itemPrice).ToString("0.00");
                    }
                    else if (Type == "sfxm")
                    {
                        // Service-item lines omit spec and otherwise keep the drug order.
                        str = comp.SetParamsAHS(itemCode, 1) + comp.SetParamsAHS(itemDesc, 1) +
                              comp.SetParamsAHS(insuCode, 1) +
                              comp.SetParamsAHS(itemUnitDesc, 1) +
                              decimal.Parse(itemPrice).ToString("0.00");
                    }
                    else if (Type == "hc")
                    {
                        // Consumable lines use nationField in place of insuCode and pass the price
                        // through SetParamsAHS. They end with the raw spec text.
                        str = comp.SetParamsAHS(itemCode, 1) + comp.SetParamsAHS(itemDesc, 1) +
                              comp.SetParamsAHS(nationField, 1) +
                              comp.SetParamsAHS(itemUnitDesc, 1) +
                              comp.SetParamsAHS(decimal.Parse(itemPrice).ToString("0.00"), 1) +
                              spec;
                    }
                    // A Type other than the three handled ones leaves str empty, and that empty
                    // line is still passed to writeInFileOfExport.
                    Global.writeInFileOfExport(Type, str);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("循环DataTable写入in文件发生异常：" + ex.Message);
                return -1;
            }
            return 0;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string outparam;
            string path = string.Empty;
            string type;
            // The item text of the selected type appears only in the final success message.
            type = rbgDirecType_C.Items[rbgDirecType_C.SelectedIndex].ToString();
            // Import is refused in the matched view.
            if (rbMaped.Checked)
            {
                MessageBox.Show("请先切换‘全部’查询HIS目录！");
                return;
            }
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    path = Global.curEvt.path + "\\MLDR\\" + "yp" + ".out";
                    path = @"D:\MLDR\" + "yp" + ".out";
                    break;
                case 1:
                    path = Global.curEvt.path + "\\MLDR\\" + "sfxm" + ".out";
                    path = @"D:\MLDR\" + "sfxm" + ".out";
                    break;
                case 2:
                    path = Global.curEvt.path + "\\MLDR\\" + "hc" + ".out";
                    path = @"D:\MLDR\" + "hc" + ".out";
                    break;
                default:
                    break;
            }

            if (!File.Exists(path.Replace('\\', Path.DirectorySeparatorChar)))//Mono下File.Exists不映射反斜杠
            {
                MessageBox.Show("路径【" + path + "】文件不存在！");
                return;
            }
            //先导入医保目录表
            JObject Import_joParam = bus.ImportToDirectory(path, rbgDirecType_C.SelectedIndex, 50, ProcessBar);
            int importRtn = JsonHelper.parseIrisRtnValue(Import_joParam, out outparam);
            if (importRtn != 0)
            {
                //失败就记录日志
                Global.writeLog(Import_joParam.ToString());
                MessageBox.Show("插入医保目录表ImportToDirectory出现错误，请查看日志！" + outparam);
            }
            else
            {
                //成功就查询，更新新增的数据如下：
                string Search_outparam;
                // The requery refreshes dtImport with page 1 of up to 3000 rows, because the
                // mapping step below builds its relations from dtImport.
                if(queryHISDirectory(1, 3000, out Search_outparam)!=0) { 
                    MessageBox.Show("查询插入的医保目录信息出现错误，请查看日志！" + Search_outparam);
                    return;
                }
                
                // If the requery found no rows, the method returns without importing mappings or
                // showing a message.
                if (dtImport.Rows.Count <= 0)
                    return;
                //导入医保目录对照表
                JObject Mapping_joParam = bus.ImportToMapRelationFromTxt(path, rbgDirecType_C.SelectedIndex, dtImport, ProcessBar);
                
                int mappingRtn = JsonHelper.parseIrisRtnValue(Mapping_joParam, out outparam);
                // Whether or not the mapping step succeeds, the code goes on to refresh the grid
                // through btnQueryHISDirectory_Click and show the final message.
                if (mappingRtn != 0)
                {
                    //失败就记录日志
                    Global.writeLog(Mapping_joParam.ToString());
                    MessageBox.Show("插入医保对照表ImportToMapRelation出现错误，请查看日志！" + outparam);
                }
                //查询医保目录信息窗体更新显示
                btnQueryHISDirectory_Click(sender, e);
                MessageBox.Show("导入【" + type + "】" + path + "文件成功！");
            }
        }
        private void btnImportDC_Click(object sender, EventArgs e)
        {
            string outparam;
            string path = string.Empty;
            
            path = Global.curEvt.path + "\\MLDR\\" + "zddc" + ".out";
            path = @"D:\MLDR\" + "zddc" + ".out";

            if (!File.Exists(path.Replace('\\', Path.DirectorySeparatorChar)))//同上
            {
                MessageBox.Show("路径【" + path + "】,文件不存在！");
                return;
            }

            //先导入医保目录字典明细表
            JObject Import_joParam = bus.ImportToDictionaryDataDetail(path, ProcessBar);
            int importRtn = JsonHelper.parseIrisRtnValue(Import_joParam, out outparam);
            if (importRtn != 0)
            {
                //失败就记录日志
                Global.writeLog(Import_joParam.ToString());
                MessageBox.Show("插入医保字典明细表ImportToDictionaryDataDetail出现错误，请查看日志！" + outparam);
            }
            else
            {
                MessageBox.Show("导入医保字典out文件成功！");
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting the first tab shows a notice and moves the selection back to the second
            // tab, so the first tab never stays open.
            if(tabControl1.SelectedIndex == 0)
            {
                MessageBox.Show("北京首信医保不提供医保目录和医保字典下载功能,该菜单作废!");
                tabControl1.SelectedIndex = 1;
            }
        }
		#endregion

		private void btnUpdate_Click(object sender, EventArgs e)
        {
            if(tbInsuCode.Text == "")
            {
                MessageBox.Show("请先输入准确医保编码,再执行更新医保目录信息！");
                return;
            }
            // The center directory query runs first with the entered code, so the grid below holds
            // fresh rows before one is picked.
            btnQueryCenterDirectory_Click(sender, e);
            DataTable curTab = (DataTable)dgvCenterDirectory.DataSource;
            if (curTab == null || curTab.Rows.Count < 1)
            {
                MessageBox.Show("未检索到医保目录数据，请检查！");
                return;
            }
            // The row is taken by the grid's current row index from the table, and the edit dialog
            // is filled from it.
            DataRow dataRow = curTab.Rows[dgvCenterDirectory.CurrentRow.Index];
            AddMedInsuDirectory frm = new AddMedInsuDirectory(rbgDirecType_C.SelectedIndex, dataRow);
            if (frm.ShowDialog() == DialogResult.OK)
            {
	            //执行修改方法
	            JObject retObject = mIS.UpdateDirectoryBySelf(frm.joPamam);
	            string outparam = "";

                if (JsonHelper.parseIrisRtnValue(retObject, out outparam) != 0)
                {
                    MessageBox.Show("修改失败：" + outparam);
                }
                else
                {
                    MessageBox.Show("修改成功");
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddMedInsuDirectory frm = new AddMedInsuDirectory(rbgDirecType_C.SelectedIndex);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //执行新增方法
                JObject retObject = mIS.UpdateDirectoryBySelf(frm.joPamam);
                string outparam = "";

                if (JsonHelper.parseIrisRtnValue(retObject, out outparam) != 0)
                {
                    MessageBox.Show("新增失败：" + outparam);
                }
                else
                {
                    MessageBox.Show("新增成功");
                }
            }
        }

        /// <summary>
        /// 查询his字典
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int queryHISDr(out string outparam)
        {
            outparam = "";
            string hisdr = "";
            // Success and failure both return their text through outparam. It holds the error
            // message on -1 and the dictionary text on 0.
            if (hIS.GetHISDir(out hisdr) != 0)
            {
                outparam = hisdr;
                return -1;
            }
            outparam = hisdr;
            return 0;
        }

        /// <summary>
        /// 查询医保字典
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int queryMedInsuDr(string type, string searchstr, out string outparam)
        {
            outparam = "";
            string INsuDr = "";
            // This uses the same pattern as queryHISDr, passing the type and search text through
            // to hIS.GetMedInsuDir.
            if (hIS.GetMedInsuDir(type, searchstr, out INsuDr) != 0)
            {
                outparam = INsuDr;
                return -1;
            }
            outparam = INsuDr;
            return 0;
        }

        /// <summary>
        /// 查询医保对照关系
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int queryRelationShipDr(int type, string searchstr, out string outparam)
        {
            outparam = "";
            string Relationshipdr = "";
            // An empty string is passed as the third argument, and the reply text is returned in
            // outparam either way.
            if (hIS.GetRelationShipDir(type, searchstr, "", out Relationshipdr) != 0)
            {
                outparam = Relationshipdr;
                return -1;
            }
            outparam = Relationshipdr;
            return 0;
        }

        /// <summary>
        /// 导入医保对照
        /// </summary>
        /// <param name="type"></param>
        /// <param name="HisType"></param>
        /// <param name="ProcessBar"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int InsertRelationShip(string type, int HisType, UIProcessBar ProcessBar, out string outparam)
        {
            outparam = "";
            if (queryHISDr(out outparam) != 0)
            {
                outparam = "查询HIS字典数据失败"+outparam;
                return -1;
            }
            // outparam first carries the dictionary JSON text. The array under result[type]
            // becomes the table of dictionary rows handed to the mapping import.
            JObject joHisDr = new JObject(JObject.Parse(outparam));
            DataTable dtHisDr = (DataTable)joHisDr["result"][type].ToObject(typeof(DataTable));
            
            // The mapping import uses the dictionary table together with the relationship grid
            // dgv_RelationShipDr.
            JObject Mapping_joParam = bus.ImportToMapRelationFromDT(HisType, dtHisDr, dgv_RelationShipDr, ProcessBar);

            // A nonzero status puts a prefixed message in outparam and returns -1.
            int mappingRtn = JsonHelper.parseIrisRtnValue(Mapping_joParam, out outparam);
            if (mappingRtn != 0)
            {
                outparam = "插入医保对照表ImportToMapRelationFromDT出现错误，请查看日志！" + outparam;
                return -1;
            }
            return 0;
        }
    }
}
