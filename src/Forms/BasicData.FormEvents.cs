/*
 * Event handlers of the BasicData form, which connect its buttons, option groups and grids to the
 * download, query and mapping methods. rbgDirecType picks the directory or dictionary type for
 * download and query. rbgDirecType_C picks the type on the mapping page, where dgvHISDirectory
 * rows are mapped against dgvCenterDirectory. A successful download ends by re-running the query,
 * and the paging controls call the same query methods with the page index and size they report.
 */
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        #region 医保字典
        /// <summary>
        /// 医保字典下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            string Errinfo = string.Empty;
            // Index 8 is the dictionary entry, matching "1901" at downFunNO[8]. It requires a
            // date, and the request is built from the form boxes as typed, plus the area code.
            if (this.rbgDirecType.SelectedIndex == 8)
            {
                if (tbDicDate.Text == "")
                {
                    MessageBox.Show("请输入查询日期！");
                    return;
                }
                dynamic data = new JObject();
                data.type = tbDicType.Text;
                data.parentValue = "";
                data.admdvs = DordaVik.Variables.Global.inf.areaCode;
                data.date = tbDicDate.Text;
                data.vali_flag = "1";
                if (downloadDicionary(data,uiProcessBar1,out Errinfo) != 0)
                {
                    MessageBox.Show("医保字典下载失败：" + Errinfo);
                    return;
                }
            }
            else if (this.rbgDirecType.SelectedIndex <= 10)
            {
                //下载医保服务目录
                if (this.rbSingleDown.Checked)
                {
                    // In single mode the version comes straight from tbVer, and an empty box is
                    // passed on as an empty version. In auto mode AutoDownload looks the version
                    // up.
                    string ver = tbVer.Text;
                    if (tbVer.Text != "")
                    {
                        ver = tbVer.Text;
                    }
                    if (SingleDownload(ver, this.rbgDirecType.SelectedIndex, this.uiProcessBar1,out Errinfo) != 0)
                    {
                        MessageBox.Show("医保目录下载失败：" + Errinfo);
                        return;
                    }
                }
                // Indexes 9 and 10 also download through this branch. Indexes above 10 download
                // nothing and go straight to the query.
                if (this.rbAutoDown.Checked)
                {
                    if (AutoDownload(this.rbgDirecType.SelectedIndex, this.uiProcessBar1, out Errinfo) != 0)
                    {
                        MessageBox.Show("医保目录下载失败：" + Errinfo);
                        return;
                    }
                }
            }
            // This is reached only when no step failed, so the grid shows what was just stored.
            btnQuery_Click(sender, e);
        }
        #endregion

        #region 查询医保目录
        /// <summary>
        /// 查询下载后的目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Valid indexes are 0 to 20. Types above 13 need extra filter boxes, and a box still
            // showing its placeholder text counts as empty. Index 20 needs only the hospital-name
            // box. The query then starts at page 1 with 20 rows.
            if (this.rbgDirecType.SelectedIndex < 0 || this.rbgDirecType.SelectedIndex > 20)
            {
                MessageBox.Show("请先选择查询类型！");
                return;
            }
            if (this.rbgDirecType.SelectedIndex > 13)
            {
                if (this.rbgDirecType.SelectedIndex != 20)
                {
                    if (TexDate.Text == "" || TexDate.Text == "输入日期 2021-01-01")
                    {
                        MessageBox.Show("查询条件-请输入查询日期！");
                        return;
                    }
                    if (TexDQYS.Text == "" || TexDQYS.Text == "当前页数")
                    {
                        MessageBox.Show("查询条件-请输入当前页数！");
                        return;
                    }
                    if (TexBYSJL.Text == "" || TexBYSJL.Text == "本页数据量")
                    {
                        MessageBox.Show("查询条件-请输入本页数据量！");
                        return;
                    }
                }
                else
                {
                    if (TexYYMC.Text == "" || TexYYMC.Text == "输入医院名称模糊查找")
                    {
                        MessageBox.Show("查询条件-请输入医院名称模糊查找！");
                        return;
                    }
                }
            }
            //执行查询操作
            queryHISInsuDirectory(this.rbgDirecType.SelectedIndex, 1, 20, this.dgvDirectoy, Global.inf.interfaceDr);
        }
        #endregion

        #region 医院自身目录数据查询
        /// <summary>
        /// 查询医院自身医保目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryHISDirectory_Click(object sender, EventArgs e)
        {
            string retStr;
            // Unmapped mode fetches up to 10000 rows as one page, and pgHISDirect_PageChanged does
            // no paging in that mode. Other modes page by 50.
            int numCount = 50;
            if (this.rbNoMaped.Checked == true)
                numCount = 10000;
            int rlt= queryHISDirectory(1, numCount,out retStr);
            if (rlt != 0)
                MessageBox.Show(retStr);
        }
        #endregion

        #region 中心目录查询
        /// <summary>
        /// 查询中心目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryCenterDirectory_Click(object sender, EventArgs e)
        {
            // With all four filter boxes empty, the click does nothing.
            if (this.tbCenterDirectoryFilter.Text == "" && this.tbInsuCode.Text == "" && this.tbApprovalNO.Text == ""&& this.tbManufacturer.Text=="")
            {
                return;
            }
            // If the interface has a regional shared directory (InsuCurrencyCataLogue not empty),
            // the center query runs against that interface ID instead of the current one, and the
            // label names its source. int.Parse throws if that value is not numeric.
            JObject interface_TY = this.mIS.getInterface_TY(Global.inf.interfaceDr.ToString(), "");
            string commonInterfaceDr = JsonHelper.getDestValue(interface_TY, "InsuCurrencyCataLogue");
            string commonInterfaceName = JsonHelper.getDestValue(interface_TY, "InterfaceName_TY");
            string hospitalName = JsonHelper.getDestValue(interface_TY, "HospitalName");
            if (commonInterfaceDr != "")
            {
                queryHISInsuDirectory(this.rbgDirecType_C.SelectedIndex, 1, 50, this.dgvCenterDirectory, int.Parse(commonInterfaceDr));
                LabExplain.Visible = true;
                LabExplain.Text = "当前接口已设置区域通用目录,数据源：" + commonInterfaceName + " ,如果确认没有所查目录请联系数据源医院新增维护！";
            }
            else
            {
                queryHISInsuDirectory(this.rbgDirecType_C.SelectedIndex, 1, 50, this.dgvCenterDirectory, Global.inf.interfaceDr);
                LabExplain.Visible = true;
                LabExplain.Text = "当前接口未设置区域通用目录,数据源：" + hospitalName;
            }
        }
        #endregion
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasicData_Load(object sender, EventArgs e)
        {
            //窗口最大化
            this.WindowState = FormWindowState.Maximized;
            //单选按钮选择事件
            this.rbgDirecType.ValueChanged += new UIRadioButtonGroup.OnValueChanged(rbgDirecType_ValueChanged);
            //隐藏中心目录说明标签
            LabExplain.Visible = false;
            //医保目录维护
            tabControl1.SelectedIndex = 1;
            // Header texts for these three grids are set once here. dgvDirectoy gets its headers
            // from setHeaderTxt on each type change instead.
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.SetHeaderTextOfRelationShipDr(this.dgv_RelationShipDr);
            gridViewSetter.SetHeaderTextOfMedInsuDr(this.dgv_InsuDr);
            gridViewSetter.SetHeaderTextOfMapping_HisDirectory(this.dgvHISDirectory);
            // The dictionary mapping page starts on its first sub-type.
            rbg_MedDrType.SelectedIndex = 0;
        }

        #region 分页按钮
        /// <summary>
        /// 医保目录查询翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pagingSource"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        private void pgDownload_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // This uses the page index and size reported by the pager, not the fixed 1 and 20 of
            // the query button.
            queryHISInsuDirectory(this.rbgDirecType.SelectedIndex, pageIndex, count, this.dgvDirectoy, Global.inf.interfaceDr);
        }

        /// <summary>
        /// 医院目录查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pgHISDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // In unmapped mode all rows were loaded as a single page, so page changes are ignored.
            // Otherwise the page is fetched again with 50 rows.
            if (this.rbNoMaped.Checked != true)
            {
                string retStr;
                int rlt = queryHISDirectory(pageIndex, 50, out retStr);
                if (rlt != 0)
                {
                    MessageBox.Show(retStr);
                    return;
                }
            }
        }

        /// <summary>
        /// 中心医保目录翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pagingSource"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        private void pgCenterDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // Pages through the current interface's directory (Global.inf.interfaceDr) with the
            // pager's index and size.
            queryHISInsuDirectory(this.rbgDirecType_C.SelectedIndex, pageIndex, count, this.dgvCenterDirectory, Global.inf.interfaceDr);
        }
        #endregion   

        /// <summary>
        /// 目录类型切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="index"></param>
        /// <param name="text"></param>
        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
            // Types 0 to 13 show the download boxes and progress bar and lay them out left to
            // right with 5-pixel gaps. Higher types hide them, keep only uiGroupBox2 and unbind
            // the directory grid. For example, with rbgDirecType at Left 10 and Width 200,
            // uiGroupBox1 is placed at Left 215.
            if (this.rbgDirecType.SelectedIndex <= 13)
            {
                this.uiGroupBox1.Visible = true;
                this.uiGroupBox5.Visible = true;
                this.uiGroupBox2.Visible = true;
                this.uiProcessBar1.Visible = true;
                this.uiGroupBox1.Left = this.rbgDirecType.Width + this.rbgDirecType.Left + 5;
                this.uiGroupBox5.Left = this.uiGroupBox1.Width + this.rbgDirecType.Width + this.rbgDirecType.Left + 10;
                this.uiGroupBox2.Left = this.uiGroupBox5.Width + this.uiGroupBox1.Width + this.rbgDirecType.Width + this.rbgDirecType.Left + 15;
                this.uiGroupBox3.Left = this.uiGroupBox2.Width + this.uiGroupBox5.Width + this.uiGroupBox1.Width + this.rbgDirecType.Width + this.rbgDirecType.Left + 20;
                this.uiProcessBar1.Left = this.rbgDirecType.Width + this.rbgDirecType.Left + 5;
                this.uiProcessBar1.Width = this.uiGroupBox1.Width + this.uiGroupBox5.Width + this.uiGroupBox2.Width + 10;
            }
            else
            {
                this.uiGroupBox1.Visible = false;
                this.uiGroupBox5.Visible = false;
                this.uiGroupBox2.Visible = true;
                this.uiProcessBar1.Visible = false;
                this.uiGroupBox2.Left = this.rbgDirecType.Width + this.rbgDirecType.Left + 5;
                this.uiGroupBox3.Left = this.uiGroupBox2.Width + this.rbgDirecType.Width + this.rbgDirecType.Left + 10;
                this.dgvDirectoy.DataSource = null;
            }
            // The dgvDirectoy column headers are reset for the new type on both paths.
            setHeaderTxt(this.rbgDirecType.SelectedIndex, this.dgvDirectoy);
        }

        #region dgvHISDirectory右击菜单，匹配，取消匹配
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The right-click menu entries call CancleMapping and Mapping, which act on the grid's
            // current row.
            this.CancleMapping();
        }

        /// <summary>
        /// 匹配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiMapping_Click(object sender, EventArgs e)
        {
            this.Mapping();
        }
        #endregion

        /// <summary>
        /// dgvHISDirectory单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHISDirectory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the clicked HIS row's insurance code into tbInsuCode, which
            // btnQueryCenterDirectory_Click accepts as a filter.
            this.tbInsuCode.Text = this.dgvHISDirectory.Rows[this.dgvHISDirectory.CurrentRow.Index].Cells["InsuCode"].Value.ToString();
        }

        /// <summary>
        /// dgvHISDirectory双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHISDirectory_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dgvDirectoy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// dgvDirectoy单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDirectoy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void uiRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示序列号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDirectoy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number right-aligned in the row header, in a box 4 pixels
            // narrower than the header; row index 0 shows 1.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, this.dgvDirectoy.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.dgvDirectoy.RowHeadersDefaultCellStyle.Font, rectangle, this.dgvDirectoy.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void rbAll_ValueChanged(object sender, bool value)
        {
        }

        private void rbMaped_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 新增医院自身目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddDir_Click(object sender, EventArgs e)
        {
            // The dialog gets the current rbgDirecType index. On OK its joPamam is sent to
            // UpdateDirectoryBySelf, and the grid is not queried again.
            AddMedInsuDirectory addSingleDirectory = new AddMedInsuDirectory(this.rbgDirecType.SelectedIndex);
            if (addSingleDirectory.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(addSingleDirectory.joPamam);
                string strRtn="";
                if (JsonHelper.parseIrisRtnValue(joRtn,out strRtn)!=0)
                {
                    MessageBox.Show("新增失败："+strRtn);
                    
                }
                else
                    MessageBox.Show("新增成功");
            }
        }
        /// <summary>
        /// 编辑医院自身目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btEditDir_Click(object sender, EventArgs e)
        {
            // Editing needs a bound DataTable with at least one row. The current row's DataRow is
            // then handed to the dialog along with the type index.
            DataTable daTbale = (DataTable)dgvDirectoy.DataSource;
            if(daTbale==null||daTbale.Rows.Count<1)
            {
                MessageBox.Show("表中无数据，请检查！");
                return;
            }
            DataRow drDir=((DataRowView)dgvDirectoy.CurrentRow.DataBoundItem).Row;//选中行(表格排序后下标与表的下标不同)
            AddMedInsuDirectory addSingleDirectory = new AddMedInsuDirectory(this.rbgDirecType.SelectedIndex,drDir);
            if (addSingleDirectory.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(addSingleDirectory.joPamam);
                string strRtn = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out strRtn) != 0)
                {
                    MessageBox.Show("修改失败："+strRtn);

                }
                else
                    MessageBox.Show("修改成功");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
