namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class FrmQuestionProtocol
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
            this.labelNotice = new DevExpress.XtraEditors.LabelControl();
            this.btnAgree = new DevExpress.XtraEditors.SimpleButton();
            this.btnDisagree = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelNotice
            // 
            this.labelNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Padding = new System.Windows.Forms.Padding(20);
            // 
            // btnAgree
            // 
            this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAgree.Location = new System.Drawing.Point(300, 250);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(120, 36);
            this.btnAgree.Text = "同意";
            // 
            // btnDisagree
            // 
            this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDisagree.Location = new System.Drawing.Point(440, 250);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(120, 36);
            this.btnDisagree.Text = "不同意";
            // 
            // FrmQuestionProtocol
            // 
            this.AcceptButton = this.btnAgree;
            this.CancelButton = this.btnDisagree;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnDisagree);
            this.Controls.Add(this.labelNotice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQuestionProtocol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelNotice;
        private DevExpress.XtraEditors.SimpleButton btnAgree;
        private DevExpress.XtraEditors.SimpleButton btnDisagree;
    }
}
