/*
 * 医保电子票据上传（旧模块，已废弃）：医保结算证列表（列由GridViewSetter.setDgvEcSettlCertList设置），
 * 确定或取消。
 */
using DordaVik.FormSetter;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class frmEcSettlCertUpload : Form
    {
        public frmEcSettlCertUpload()
        {
            InitializeComponent();
            // The dialog opens centred on its owning form when shown modally.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void frmEcSettlCertUpload_Load(object sender, EventArgs e)
        {
            // Column setup runs in Load, not in the constructor, so the designer-built grid
            // already exists.
            GridViewSetter gs = new GridViewSetter();
            gs.setDgvEcSettlCertList(dgvEcSettlCert);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // No row check is made here, so OK comes back even when the grid is empty.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Esc, since CancelButton is btnCancel.
            DialogResult = DialogResult.Cancel;
        }
    }
}
