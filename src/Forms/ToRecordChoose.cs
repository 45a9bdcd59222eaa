/*
 * 关联登记：在就诊人员医保信息表（列由GridViewSetter.SetHeaderTextOfMedInsuHosPerInfo设置）中
 * 选择要关联的登记记录，确定或取消。
 */
using DordaVik.FormSetter;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class ToRecordChoose : Form
    {
        public ToRecordChoose()
        {
            InitializeComponent();
            // CenterParent centres the dialog on its owner when it is opened with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void ToRecordChoose_Load(object sender, EventArgs e)
        {
            // Column headers are applied on every Load, after InitializeComponent has created the
            // grid.
            GridViewSetter gs = new GridViewSetter();
            gs.SetHeaderTextOfMedInsuHosPerInfo(dgvRecords);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK is returned whether or not a row is selected. Esc maps to Cancel through
            // CancelButton.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
