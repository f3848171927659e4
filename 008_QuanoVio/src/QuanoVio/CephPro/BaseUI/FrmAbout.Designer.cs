namespace QuanoVio.CephPro.BaseUI
{
    partial class FrmAbout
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
            this.labelProduct = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelLicense = new DevExpress.XtraEditors.LabelControl();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelProduct.Appearance.Options.UseFont = true;
            this.labelProduct.Location = new System.Drawing.Point(20, 20);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(300, 28);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(20, 60);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(300, 20);
            // 
            // labelLicense
            // 
            this.labelLicense.Location = new System.Drawing.Point(20, 88);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(300, 20);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(124, 124);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(95, 30);
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(225, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(340, 170);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelProduct;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.LabelControl labelLicense;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
