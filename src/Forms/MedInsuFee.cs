/*
 * 门诊结算费用明细：只读显示结算返回的费用明细（root.output.feeitemarray.feeitem），列由
 * GridViewSetter.SetHeaderTextOfMedInsuFee设置。调用方须在显示前设置DtFee。
 */
using DordaVik.FormSetter;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class MedInsuFee : Form
    {
        /// <summary>
        /// 费用明细，Load时绑定
        /// </summary>
        public DataTable DtFee { get; set; }

        public MedInsuFee()
        {
            InitializeComponent();
            // CenterParent centres the dialog over its owner when it is shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void MedInsuFee_Load(object sender, EventArgs e)
        {
            GridViewSetter gs = new GridViewSetter();
            gs.SetHeaderTextOfMedInsuFee(dgvFee);
            // DtFee is bound only at Load, so the caller must set it before showing the form.
            dgvFee.DataSource = DtFee;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
