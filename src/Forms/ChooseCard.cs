/*
 * 读卡前由收款员选择读卡方式：实体医保卡（sL_CardType 0）或医保电子凭证二维码（1，带二维码和
 * 电子凭证业务类型），以及医疗类别（平台字典AKA130，经09010014读取）。确定时电子凭证不能没有二维码。
 */
using DordaVik.FormSetter;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class ChooseCard : Form
    {
        /// <summary>
        /// 卡类型：0-医保卡；1-医保电子凭证
        /// </summary>
        public int sL_CardType { get; set; }
        /// <summary>
        /// 电子凭证二维码
        /// </summary>
        public string QrCode { get; set; }
        /// <summary>
        /// 电子凭证业务类型编码
        /// </summary>
        public string sYMYWLX { get; set; }
        /// <summary>
        /// 医疗类别编码（AKA130），未选时为空
        /// </summary>
        public string sYLLB { get; set; }

        public ChooseCard()
        {
            InitializeComponent();
            // Takes effect when the form is shown modally over an owner.
            this.StartPosition = FormStartPosition.CenterParent;
            // A failed dictionary load only shows a message; the dialog still opens, and with no
            // medical type selected btnOK returns sYLLB as "".
            try
            {
                //医疗类别
                new ComboxSetter().setCbxDictionary(cbxMedType, "AKA130");
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取医疗类别失败：" + ex.Message);
            }
            // Defaults are the first business type and the physical card (index 0).
            cbxBusinessType.SelectedIndex = 0;
            rbgCardType.SelectedIndex = 0;
        }

        private void rbgCardType_ValueChanged(object sender, int index, string text)
        {
            // Only the electronic voucher (index 1) uses the QR code and business type, so both
            // stay disabled for the physical card.
            tbQrCode.Enabled = index == 1;
            cbxBusinessType.Enabled = index == 1;
            if (index == 1) tbQrCode.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A QR code is required only for the electronic voucher; whitespace-only input counts
            // as empty.
            if (rbgCardType.SelectedIndex == 1 && tbQrCode.Text.Trim() == "")
            {
                MessageBox.Show("请扫描或输入医保电子凭证二维码！");
                tbQrCode.Focus();
                return;
            }
            sL_CardType = rbgCardType.SelectedIndex;
            QrCode = tbQrCode.Text.Trim();
            // 取选项前面的编码，例如“01301 结算”取01301
            sYMYWLX = cbxBusinessType.Text.Trim().Split(' ')[0];
            // An unselected medical type yields "" rather than null.
            sYLLB = cbxMedType.SelectedValue == null ? "" : cbxMedType.SelectedValue.ToString();
            // Setting DialogResult closes the modal dialog; the caller then reads the properties
            // set above.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
