namespace DordaVik.Forms
{
    partial class ChooseCard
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
            this.rbgCardType = new Sunny.UI.UIRadioButtonGroup();
            this.lblQrCode = new Sunny.UI.UILabel();
            this.tbQrCode = new Sunny.UI.UITextBox();
            this.lblBusinessType = new Sunny.UI.UILabel();
            this.cbxBusinessType = new Sunny.UI.UIComboBox();
            this.lblMedType = new Sunny.UI.UILabel();
            this.cbxMedType = new Sunny.UI.UIComboBox();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // rbgCardType
            // 
            this.rbgCardType.Items.AddRange(new object[] {
            "医保卡",
            "医保电子凭证"});
            this.rbgCardType.Location = new System.Drawing.Point(20, 10);
            this.rbgCardType.Name = "rbgCardType";
            this.rbgCardType.Size = new System.Drawing.Size(420, 75);
            this.rbgCardType.TabIndex = 0;
            this.rbgCardType.Text = "读卡方式";
            this.rbgCardType.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbgCardType_ValueChanged);
            // 
            // lblQrCode
            // 
            this.lblQrCode.Location = new System.Drawing.Point(20, 100);
            this.lblQrCode.Name = "lblQrCode";
            this.lblQrCode.Size = new System.Drawing.Size(100, 29);
            this.lblQrCode.Text = "电子凭证";
            this.lblQrCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbQrCode
            // 
            this.tbQrCode.Location = new System.Drawing.Point(130, 100);
            this.tbQrCode.Name = "tbQrCode";
            this.tbQrCode.Size = new System.Drawing.Size(310, 29);
            this.tbQrCode.TabIndex = 1;
            this.tbQrCode.Watermark = "扫描或输入电子凭证二维码";
            // 
            // lblBusinessType
            // 
            this.lblBusinessType.Location = new System.Drawing.Point(20, 140);
            this.lblBusinessType.Name = "lblBusinessType";
            this.lblBusinessType.Size = new System.Drawing.Size(100, 29);
            this.lblBusinessType.Text = "业务类型";
            this.lblBusinessType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxBusinessType
            // 
            this.cbxBusinessType.Items.AddRange(new object[] {
            "01101 挂号",
            "01102 住院建档",
            "01103 入院登记",
            "01104 缴纳预交金",
            "01201 问诊",
            "01202 预约检查",
            "01203 检查",
            "01204 治疗",
            "01301 结算",
            "01302 取药",
            "01303 取报告",
            "01304 打印票据和清单",
            "01305 病历材料复印"});
            this.cbxBusinessType.Location = new System.Drawing.Point(130, 140);
            this.cbxBusinessType.Name = "cbxBusinessType";
            this.cbxBusinessType.Size = new System.Drawing.Size(310, 29);
            this.cbxBusinessType.TabIndex = 2;
            // 
            // lblMedType
            // 
            this.lblMedType.Location = new System.Drawing.Point(20, 180);
            this.lblMedType.Name = "lblMedType";
            this.lblMedType.Size = new System.Drawing.Size(100, 29);
            this.lblMedType.Text = "医疗类别";
            this.lblMedType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxMedType
            // 
            this.cbxMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMedType.Location = new System.Drawing.Point(130, 180);
            this.cbxMedType.Name = "cbxMedType";
            this.cbxMedType.Size = new System.Drawing.Size(310, 29);
            this.cbxMedType.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确  定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(280, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ChooseCard
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 285);
            this.Controls.Add(this.rbgCardType);
            this.Controls.Add(this.lblQrCode);
            this.Controls.Add(this.tbQrCode);
            this.Controls.Add(this.lblBusinessType);
            this.Controls.Add(this.cbxBusinessType);
            this.Controls.Add(this.lblMedType);
            this.Controls.Add(this.cbxMedType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCard";
            this.Text = "选择读卡方式";
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIRadioButtonGroup rbgCardType;
        private Sunny.UI.UILabel lblQrCode;
        private Sunny.UI.UITextBox tbQrCode;
        private Sunny.UI.UILabel lblBusinessType;
        private Sunny.UI.UIComboBox cbxBusinessType;
        private Sunny.UI.UILabel lblMedType;
        private Sunny.UI.UIComboBox cbxMedType;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
