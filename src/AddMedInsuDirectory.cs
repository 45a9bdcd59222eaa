/*
 * A modal dialog for entering one catalogue entry. A constructor takes the entry type, selects it
 * in the type box and colours the required labels red; the edit constructor then copies a DataRow
 * into the controls. Pressing OK copies every control into the public JObject and closes the
 * dialog with OK, and the caller reads that object once ShowDialog returns. Pressing Cancel leaves
 * the object empty. Each instance is meant for one use, because the object is filled only once.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik
{
    /// <summary>
    /// 医保目录新增
    /// </summary>
    public partial class AddMedInsuDirectory : Form
    {
        /// <summary>
        /// 点击确定后输出的医保目录参数
        /// </summary>
        public JObject joPamam = new JObject();
        /// <summary>
        /// Index into the items of cbxDirecType, sent on as HisType = direcType + 1. The
        /// parameterless constructor leaves it at 0 but never selects the type box or calls
        /// initForm.
        /// </summary>
        private int direcType = 0;

        /// <summary>
        /// 构造新增函数
        /// </summary>
        public AddMedInsuDirectory()
        {
            // InitializeComponent creates every control, so it must run before any control is
            // touched.
            InitializeComponent();
            //设置窗体在父窗体中央
            StartPosition = FormStartPosition.CenterParent;
        }

        #region 设置TextBoxd灰化
        /// <summary>
        /// Looks only at direct children of pnlClient and changes only those that are TextBox
        /// instances. The rich text boxes sit in other panels and are never affected.
        /// </summary>
        private void setTextBoxEnabled(Boolean b)
        {
            Control.ControlCollection controls = pnlClient.Controls;
            foreach (Control control in controls)
            {
                if (control is TextBox)
                    control.Enabled = b;
            }
        }
        #endregion

        /// <summary>
        /// Only the exact string "1" gives true. An empty string, "0" and any other text give
        /// false, so a DBNull column (ToString is "") leaves its box unchecked.
        /// </summary>
        private Boolean getFlag(String value)
        {
            if (value == "")
            {
                return false;
            }
            else if (value == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置编辑框的灰化
        /// </summary>
        private void initForm()
        {
            // Enables the boxes first, so each type's marking starts from editable fields.
            setTextBoxEnabled(true);

            // Only types 0 and 2 get red required labels. Every other type keeps the designer
            // colours.
            switch (direcType)
            {
                case 0:
                    initDrugForm();         //药品目录
                    break;
                case 2:
                    initDrugForm();         //材料目录
                    break;
            }
        }

        /// <summary>
        /// 将参数里的DataRow给界面
        /// </summary>
        /// <param name="dr"></param>
        private void setValue(DataRow dr)
        {
            // A missing column or a bad value throws part-way through. The catch shows the
            // message, and every field after the failing line keeps its previous value.
            try
            {
                tbCode.Text = dr["Code"].ToString();
                tbName.Text = dr["Name"].ToString();
                tbLocateCode.Text = dr["LocateCode"].ToString();
                tbSafetyCode.Text = dr["DrugSafetyStandardCode"].ToString();
                tbDosageName.Text = dr["DosageFormName"].ToString();
                tbDosageCode.Text = dr["DosageFormCode"].ToString();
                tbCategory.Text = dr["CategoryName"].ToString();
                tbSpecification.Text = dr["Specification"].ToString();
                tbUnitOfPackag.Text = dr["UnitOfPackag"].ToString();
                tbUnitOfValuation.Text = dr["UnitOfValuation"].ToString();
                tbStartDate.Text = dr["StartDate"].ToString();
                tbEndDate.Text = dr["EndDate"].ToString();
                tbPinyinSearchCode.Text = dr["PinyinSearchCode"].ToString();
                rtbInstructions.Text = dr["Instructions"].ToString();
                rtbExceptContent.Text = dr["ExceptContent"].ToString();
                rtbConnotation.Text = dr["Connotation"].ToString();
                rtbLimitRange.Text = dr["LimitRange"].ToString();
                tbNote.Text = dr["Note"].ToString();
                tbApprovalNO.Text = dr["ApprovalNO"].ToString();
                tbVersionNO.Text = dr["VersionNO"].ToString();
                tbVersionName.Text = dr["VersionName"].ToString();
                cbUseFlag.Checked = getFlag(dr["UseFlag"].ToString());
                cbSpecialFlag.Checked = getFlag(dr["SpecialFlag"].ToString());
                cbLimitFlag.Checked = getFlag(dr["LimitFlag"].ToString());
                cbValidFlag.Checked = getFlag(dr["ValidFlag"].ToString());
                tbUniqueRecordNO.Text = dr["UniqueRecordNO"].ToString();
                tbNationalCode.Text = dr["NationalCode"].ToString();
                tbNationalName.Text = dr["NationalName"].ToString();
                tbManufacturers.Text = dr["Manufacturers"].ToString();
                // An empty value skips the parse, and setting Text to "" leaves no item selected.
                if (dr["ChargeItemLevel"].ToString() != "")
                {
                    // Turns the stored level back into a list position: "02" parses to 2, which
                    // gives index 1, "乙类". Non-numeric text or a number outside 1 to 3 throws into
                    // the catch.
                    cbxChargeItemLevel.SelectedIndex = Int32.Parse(dr["ChargeItemLevel"].ToString()) - 1;
                }
                else
                {
                    cbxChargeItemLevel.Text = dr["ChargeItemLevel"].ToString();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("setDrugInfo" + e.Message);
            }
        }

        /// <summary>
        /// 将界面数据赋值给 JObject joParam，供外部使用
        /// </summary>
        private void AssignToJoParam()
        {
            string type = cbxDirecType.Text;
            string strPinyinSearchCode = tbPinyinSearchCode.Text;
            if (tbPinyinSearchCode.Text == "")
            {
                strPinyinSearchCode = "";
            }
            string chargeItemLevel = cbxChargeItemLevel.Text;
            // Turns the list position into the stored code: index 2 ("丙类") gives "0" + 3 = "03",
            // the reverse of the step in setValue.
            if (chargeItemLevel != "")
            {
                chargeItemLevel = "0" + (cbxChargeItemLevel.SelectedIndex + 1).ToString();
            }
            // JObject.Add throws if the property already exists, so this method may run only once
            // on a given joPamam.
            joPamam.Add("Code", tbCode.Text);
            joPamam.Add("Name", tbName.Text);
            // The type index is shifted by one: 0 ("药品") is sent as 1, and 2 ("材料") is sent as 3.
            joPamam.Add("HisType", direcType + 1);
            joPamam.Add("HisTypeName", type);
            joPamam.Add("LocateCode", tbLocateCode.Text);
            // setValue never fills tbLocateName or tbCompany, so when editing they start empty and
            // are sent as typed.
            joPamam.Add("LocateName", tbLocateName.Text);
            joPamam.Add("DrugSafetyStandardCode", tbSafetyCode.Text);
            joPamam.Add("DosageFormCode", tbDosageCode.Text);
            joPamam.Add("DosageFormName", tbDosageName.Text);
            // The category box is loaded from CategoryName and written back there; there is no box
            // for CategoryCode, so it goes out empty.
            joPamam.Add("CategoryCode", "");
            joPamam.Add("CategoryName", tbCategory.Text);
            joPamam.Add("Specification", tbSpecification.Text);
            joPamam.Add("SpecificationCode", "");//没有这个字段
            joPamam.Add("UnitOfPackag", tbUnitOfPackag.Text);
            joPamam.Add("UnitOfValuation", tbUnitOfValuation.Text);
            joPamam.Add("StartDate", tbStartDate.Text);    //开始日期
            joPamam.Add("EndDate", tbEndDate.Text);
            joPamam.Add("PinyinSearchCode", strPinyinSearchCode);
            joPamam.Add("Instructions", rtbInstructions.Text);
            joPamam.Add("ExceptContent", rtbExceptContent.Text);
            joPamam.Add("Connotation", rtbConnotation.Text);
            joPamam.Add("Note", tbNote.Text);
            // A checked box gives 1 and an unchecked box gives 0, which getFlag reads back ("1"
            // becomes true).
            joPamam.Add("ValidFlag", Convert.ToInt32(cbValidFlag.Checked));
            joPamam.Add("ApprovalNO", tbApprovalNO.Text);
            joPamam.Add("VersionNO", tbVersionNO.Text);
            joPamam.Add("VersionName", tbVersionName.Text);
            joPamam.Add("UseFlag", Convert.ToInt32(cbUseFlag.Checked));
            joPamam.Add("SpecialFlag", Convert.ToInt32(cbSpecialFlag.Checked));
            joPamam.Add("LimitFlag", Convert.ToInt32(cbLimitFlag.Checked));
            joPamam.Add("LimitRange", rtbLimitRange.Text);
            joPamam.Add("UniqueRecordNO", tbUniqueRecordNO.Text);
            joPamam.Add("NationalCode", tbNationalCode.Text);
            joPamam.Add("NationalName", tbNationalName.Text);
            joPamam.Add("Manufacturers", tbManufacturers.Text);
            // Stamped with local time at the moment OK is pressed, not loaded from the row.
            joPamam.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            joPamam.Add("ChargeItemLevel", chargeItemLevel);
            joPamam.Add("Company", tbCompany.Text);
        }

        /// <summary>
        /// 药品目录必须录入项初始化
        /// </summary>
        private void initDrugForm()
        {
            // Only colours the labels red. The title text tells the user that red means required.
            lbApprovalNO.ForeColor = Color.Red;
            lbSpecification.ForeColor = Color.Red;
            lbManufacturers.ForeColor = Color.Red;
            lbUnitOfPackag.ForeColor = Color.Red;
            lbCompany.ForeColor = Color.Red;
        }

        /// <summary>
        /// 构造新增函数
        /// </summary>
        /// <param name="direcType"></param>
        public AddMedInsuDirectory(int direcType)
        {
            InitializeComponent();
            this.direcType = direcType;
            // SelectedIndex must be within the nine designer items (0 to 8), or the assignment
            // throws.
            cbxDirecType.SelectedIndex = this.direcType;
            initForm();
        }

        /// <summary>
        /// 构造 修改 函数
        /// </summary>
        /// <param name="direcType"></param>
        /// <param name="dr"></param>
        public AddMedInsuDirectory(int direcType, DataRow dr)
        {
            InitializeComponent();
            this.direcType = direcType;
            cbxDirecType.SelectedIndex = this.direcType;
            initForm();
            // Runs last, so loaded values override the designer defaults. For example, a UseFlag
            // of "0" unchecks a box that starts checked.
            setValue(dr);
        }

        /// <summary>
        /// 点击保存
        /// 分为新增和修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Fills joPamam before the result is set, so the caller sees complete data once the
            // modal dialog closes with OK.
            AssignToJoParam();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 点击放弃
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, and joPamam stays empty.
            DialogResult = DialogResult.Cancel;
        }

    }
}
