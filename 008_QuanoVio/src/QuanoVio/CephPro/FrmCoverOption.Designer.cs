namespace QuanoVio.CephPro
{
    partial class FrmCoverOption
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
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnCover = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotCover = new DevExpress.XtraEditors.SimpleButton();
            this.btnCoverAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnIgnoreAll = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(20, 24);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(400, 40);
            // 
            // btnCover
            // 
            this.btnCover.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCover.Location = new System.Drawing.Point(20, 80);
            this.btnCover.Name = "btnCover";
            this.btnCover.Size = new System.Drawing.Size(95, 30);
            // 
            // btnNotCover
            // 
            this.btnNotCover.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNotCover.Location = new System.Drawing.Point(121, 80);
            this.btnNotCover.Name = "btnNotCover";
            this.btnNotCover.Size = new System.Drawing.Size(95, 30);
            // 
            // btnCoverAll
            // 
            this.btnCoverAll.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnCoverAll.Location = new System.Drawing.Point(222, 80);
            this.btnCoverAll.Name = "btnCoverAll";
            this.btnCoverAll.Size = new System.Drawing.Size(95, 30);
            // 
            // btnIgnoreAll
            // 
            this.btnIgnoreAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIgnoreAll.Location = new System.Drawing.Point(323, 80);
            this.btnIgnoreAll.Name = "btnIgnoreAll";
            this.btnIgnoreAll.Size = new System.Drawing.Size(95, 30);
            // 
            // FrmCoverOption
            // 
            this.AcceptButton = this.btnCover;
            this.CancelButton = this.btnIgnoreAll;
            this.ClientSize = new System.Drawing.Size(440, 130);
            this.Controls.Add(this.btnIgnoreAll);
            this.Controls.Add(this.btnCoverAll);
            this.Controls.Add(this.btnNotCover);
            this.Controls.Add(this.btnCover);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoverOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.SimpleButton btnCover;
        private DevExpress.XtraEditors.SimpleButton btnNotCover;
        private DevExpress.XtraEditors.SimpleButton btnCoverAll;
        private DevExpress.XtraEditors.SimpleButton btnIgnoreAll;
    }
}
