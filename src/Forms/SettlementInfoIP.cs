/*
 * 住院结算金额录入：显示HIS总金额和预交金额，收费员录入医保基金支付和个人账户支付金额，
 * 现金支付为总金额减去这两项。确定后各金额以两位小数的文本提供给调用方（之后会decimal.Parse）。
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class SettlementInfoIP : Form
    {
        /// <summary>
        /// HIS总金额
        /// </summary>
        public string hisSumAmt { get; set; }
        /// <summary>
        /// HIS预交金额
        /// </summary>
        public string hisPreAmt { get; set; }
        /// <summary>
        /// 医保基金支付金额
        /// </summary>
        public string insuAmt { get; set; }
        /// <summary>
        /// 现金支付金额
        /// </summary>
        public string cashpayAmt { get; set; }
        /// <summary>
        /// 个人账户支付金额
        /// </summary>
        public string acctPayAmt { get; set; }

        public SettlementInfoIP(string hisAmt, string hisPreAmt)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            // Both arguments must be decimal text, or decimal.Parse throws and the dialog is never
            // built. Each value is normalised to two decimals, so "120" becomes "120.00". The
            // normalised total is what the handlers below parse again.
            this.hisSumAmt = decimal.Parse(hisAmt).ToString("0.00");
            this.hisPreAmt = decimal.Parse(hisPreAmt).ToString("0.00");
            tbHisSumAmt.Text = this.hisSumAmt;
            tbHisPreAmt.Text = this.hisPreAmt;
        }

        /// <summary>
        /// 两项支付金额都是数字时算出现金支付
        /// </summary>
        private void tbAmt_TextChanged(object sender, EventArgs e)
        {
            // Runs after every edit of either payment box. For example, a total of 120.00 with
            // fund 80 and account 15.5 gives cash 24.50. If either box is blank or not a number,
            // cash is cleared. Nothing limits the two amounts, so fund plus account above the
            // total gives a negative cash figure.
            decimal fund, acct;
            if (decimal.TryParse(tbInsuAmt.Text.Trim(), out fund) && decimal.TryParse(tbAcctPayAmt.Text.Trim(), out acct))
                tbCashpayAmt.Text = (decimal.Parse(hisSumAmt) - fund - acct).ToString("0.00");
            else
                tbCashpayAmt.Text = "";
        }

        /// <summary>
        /// Pressing Enter also lands here, because AcceptButton is btnOK. The fund box is checked
        /// before the account box. The first bad field gets a message and the focus, and the dialog
        /// stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal fund, acct;
            if (!decimal.TryParse(tbInsuAmt.Text.Trim(), out fund))
            {
                MessageBox.Show("请输入正确的医保基金支付金额！");
                tbInsuAmt.Focus();
                return;
            }
            if (!decimal.TryParse(tbAcctPayAmt.Text.Trim(), out acct))
            {
                MessageBox.Show("请输入正确的个人账户支付金额！");
                tbAcctPayAmt.Focus();
                return;
            }
            insuAmt = fund.ToString("0.00");
            acctPayAmt = acct.ToString("0.00");
            // Cash is worked out again from the parsed values rather than read from tbCashpayAmt,
            // so it is set even when that box shows nothing.
            cashpayAmt = (decimal.Parse(hisSumAmt) - fund - acct).ToString("0.00");
            // Setting DialogResult closes the modal dialog. insuAmt, acctPayAmt and cashpayAmt are
            // assigned only here, so after a cancel they stay null.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc reaches here too, through CancelButton, and the three payment properties are
            // left unset.
            DialogResult = DialogResult.Cancel;
        }
    }
}
