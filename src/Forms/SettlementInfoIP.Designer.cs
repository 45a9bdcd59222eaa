namespace DordaVik.Forms
{
    partial class SettlementInfoIP
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblHisSumAmt = new Sunny.UI.UILabel();
            this.tbHisSumAmt = new Sunny.UI.UITextBox();
            this.lblHisPreAmt = new Sunny.UI.UILabel();
            this.tbHisPreAmt = new Sunny.UI.UITextBox();
            this.lblInsuAmt = new Sunny.UI.UILabel();
            this.tbInsuAmt = new Sunny.UI.UITextBox();
            this.lblAcctPayAmt = new Sunny.UI.UILabel();
            this.tbAcctPayAmt = new Sunny.UI.UITextBox();
            this.lblCashpayAmt = new Sunny.UI.UILabel();
            this.tbCashpayAmt = new Sunny.UI.UITextBox();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lblHisSumAmt
            // 
            this.lblHisSumAmt.Location = new System.Drawing.Point(20, 20);
            this.lblHisSumAmt.Name = "lblHisSumAmt";
            this.lblHisSumAmt.Size = new System.Drawing.Size(150, 29);
            this.lblHisSumAmt.Text = "HIS总金额";
            this.lblHisSumAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHisSumAmt
            // 
            this.tbHisSumAmt.Location = new System.Drawing.Point(180, 20);
            this.tbHisSumAmt.Name = "tbHisSumAmt";
            this.tbHisSumAmt.ReadOnly = true;
            this.tbHisSumAmt.Size = new System.Drawing.Size(200, 29);
            this.tbHisSumAmt.TabStop = false;
            // 
            // lblHisPreAmt
            // 
            this.lblHisPreAmt.Location = new System.Drawing.Point(20, 60);
            this.lblHisPreAmt.Name = "lblHisPreAmt";
            this.lblHisPreAmt.Size = new System.Drawing.Size(150, 29);
            this.lblHisPreAmt.Text = "HIS预交金额";
            this.lblHisPreAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHisPreAmt
            // 
            this.tbHisPreAmt.Location = new System.Drawing.Point(180, 60);
            this.tbHisPreAmt.Name = "tbHisPreAmt";
            this.tbHisPreAmt.ReadOnly = true;
            this.tbHisPreAmt.Size = new System.Drawing.Size(200, 29);
            this.tbHisPreAmt.TabStop = false;
            // 
            // lblInsuAmt
            // 
            this.lblInsuAmt.Location = new System.Drawing.Point(20, 100);
            this.lblInsuAmt.Name = "lblInsuAmt";
            this.lblInsuAmt.Size = new System.Drawing.Size(150, 29);
            this.lblInsuAmt.Text = "医保基金支付";
            this.lblInsuAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbInsuAmt
            // 
            this.tbInsuAmt.Location = new System.Drawing.Point(180, 100);
            this.tbInsuAmt.Name = "tbInsuAmt";
            this.tbInsuAmt.Size = new System.Drawing.Size(200, 29);
            this.tbInsuAmt.TabIndex = 0;
            this.tbInsuAmt.TextChanged += new System.EventHandler(this.tbAmt_TextChanged);
            // 
            // lblAcctPayAmt
            // 
            this.lblAcctPayAmt.Location = new System.Drawing.Point(20, 140);
            this.lblAcctPayAmt.Name = "lblAcctPayAmt";
            this.lblAcctPayAmt.Size = new System.Drawing.Size(150, 29);
            this.lblAcctPayAmt.Text = "个人账户支付";
            this.lblAcctPayAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAcctPayAmt
            // 
            this.tbAcctPayAmt.Location = new System.Drawing.Point(180, 140);
            this.tbAcctPayAmt.Name = "tbAcctPayAmt";
            this.tbAcctPayAmt.Size = new System.Drawing.Size(200, 29);
            this.tbAcctPayAmt.TabIndex = 1;
            this.tbAcctPayAmt.TextChanged += new System.EventHandler(this.tbAmt_TextChanged);
            // 
            // lblCashpayAmt
            // 
            this.lblCashpayAmt.Location = new System.Drawing.Point(20, 180);
            this.lblCashpayAmt.Name = "lblCashpayAmt";
            this.lblCashpayAmt.Size = new System.Drawing.Size(150, 29);
            this.lblCashpayAmt.Text = "现金支付";
            this.lblCashpayAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCashpayAmt
            // 
            this.tbCashpayAmt.Location = new System.Drawing.Point(180, 180);
            this.tbCashpayAmt.Name = "tbCashpayAmt";
            this.tbCashpayAmt.ReadOnly = true;
            this.tbCashpayAmt.Size = new System.Drawing.Size(200, 29);
            this.tbCashpayAmt.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(80, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确  定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettlementInfoIP
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 290);
            this.Controls.Add(this.lblHisSumAmt);
            this.Controls.Add(this.tbHisSumAmt);
            this.Controls.Add(this.lblHisPreAmt);
            this.Controls.Add(this.tbHisPreAmt);
            this.Controls.Add(this.lblInsuAmt);
            this.Controls.Add(this.tbInsuAmt);
            this.Controls.Add(this.lblAcctPayAmt);
            this.Controls.Add(this.tbAcctPayAmt);
            this.Controls.Add(this.lblCashpayAmt);
            this.Controls.Add(this.tbCashpayAmt);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettlementInfoIP";
            this.Text = "住院结算金额";
            this.ResumeLayout(false);

        }

        private Sunny.UI.UILabel lblHisSumAmt;
        private Sunny.UI.UITextBox tbHisSumAmt;
        private Sunny.UI.UILabel lblHisPreAmt;
        private Sunny.UI.UITextBox tbHisPreAmt;
        private Sunny.UI.UILabel lblInsuAmt;
        private Sunny.UI.UITextBox tbInsuAmt;
        private Sunny.UI.UILabel lblAcctPayAmt;
        private Sunny.UI.UITextBox tbAcctPayAmt;
        private Sunny.UI.UILabel lblCashpayAmt;
        private Sunny.UI.UITextBox tbCashpayAmt;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
