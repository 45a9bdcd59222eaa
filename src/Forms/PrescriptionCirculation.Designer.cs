namespace DordaVik.Forms
{
    partial class PrescriptionCirculation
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
            this.pnlTop = new Sunny.UI.UIPanel();
            this.lblPatNo = new Sunny.UI.UILabel();
            this.tbPatNo = new Sunny.UI.UITextBox();
            this.btnQuery = new Sunny.UI.UIButton();
            this.pnlBottom = new Sunny.UI.UIPanel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.scPresc = new Sunny.UI.UISplitContainer();
            this.dgvRegister = new Sunny.UI.UIDataGridView();
            this.dgvPrescFee = new Sunny.UI.UIDataGridView();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.scPresc.Panel1.SuspendLayout();
            this.scPresc.Panel2.SuspendLayout();
            this.scPresc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrescFee)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblPatNo);
            this.pnlTop.Controls.Add(this.tbPatNo);
            this.pnlTop.Controls.Add(this.btnQuery);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 55);
            // 
            // lblPatNo
            // 
            this.lblPatNo.Location = new System.Drawing.Point(10, 13);
            this.lblPatNo.Name = "lblPatNo";
            this.lblPatNo.Size = new System.Drawing.Size(90, 29);
            this.lblPatNo.Text = "登记号";
            this.lblPatNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPatNo
            // 
            this.tbPatNo.Location = new System.Drawing.Point(110, 13);
            this.tbPatNo.Name = "tbPatNo";
            this.tbPatNo.Size = new System.Drawing.Size(200, 29);
            this.tbPatNo.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(325, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 35);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查  询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1000, 55);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(770, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "提  交";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(885, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // scPresc
            // 
            this.scPresc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPresc.Name = "scPresc";
            this.scPresc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scPresc.Panel1.Controls.Add(this.dgvRegister);
            this.scPresc.Panel2.Controls.Add(this.dgvPrescFee);
            this.scPresc.Size = new System.Drawing.Size(1000, 490);
            this.scPresc.SplitterDistance = 220;
            this.scPresc.TabIndex = 2;
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegister.MultiSelect = false;
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowTemplate.Height = 23;
            this.dgvRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.TabIndex = 0;
            this.dgvRegister.CurrentCellChanged += new System.EventHandler(this.dgvRegister_CurrentCellChanged);
            // 
            // dgvPrescFee
            // 
            this.dgvPrescFee.AllowUserToAddRows = false;
            this.dgvPrescFee.AllowUserToDeleteRows = false;
            this.dgvPrescFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrescFee.Name = "dgvPrescFee";
            this.dgvPrescFee.ReadOnly = true;
            this.dgvPrescFee.RowTemplate.Height = 23;
            this.dgvPrescFee.TabIndex = 0;
            // 
            // PrescriptionCirculation
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.scPresc);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PrescriptionCirculation";
            this.Text = "门诊外配处方";
            this.Load += new System.EventHandler(this.PrescriptionCirculation_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.scPresc.Panel1.ResumeLayout(false);
            this.scPresc.Panel2.ResumeLayout(false);
            this.scPresc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrescFee)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlTop;
        private Sunny.UI.UILabel lblPatNo;
        private Sunny.UI.UITextBox tbPatNo;
        private Sunny.UI.UIButton btnQuery;
        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UISplitContainer scPresc;
        private Sunny.UI.UIDataGridView dgvRegister;
        private Sunny.UI.UIDataGridView dgvPrescFee;
    }
}
