namespace DordaVik.Forms
{
    partial class frmEcSettlCertUpload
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
            this.pnlBottom = new Sunny.UI.UIPanel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.dgvEcSettlCert = new Sunny.UI.UIDataGridView();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEcSettlCert)).BeginInit();
            this.SuspendLayout();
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
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确  定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(885, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvEcSettlCert
            // 
            this.dgvEcSettlCert.AllowUserToAddRows = false;
            this.dgvEcSettlCert.AllowUserToDeleteRows = false;
            this.dgvEcSettlCert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEcSettlCert.MultiSelect = false;
            this.dgvEcSettlCert.Name = "dgvEcSettlCert";
            this.dgvEcSettlCert.ReadOnly = true;
            this.dgvEcSettlCert.RowTemplate.Height = 23;
            this.dgvEcSettlCert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEcSettlCert.TabIndex = 0;
            // 
            // frmEcSettlCertUpload
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.dgvEcSettlCert);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmEcSettlCertUpload";
            this.Text = "医保电子票据上传";
            this.Load += new System.EventHandler(this.frmEcSettlCertUpload_Load);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEcSettlCert)).EndInit();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UIDataGridView dgvEcSettlCert;
    }
}
