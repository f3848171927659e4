namespace TelteRel.From
{
    partial class LvWaitForm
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
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // 
            // progressPanel
            // 
            this.progressPanel.Caption = "请稍等";
            this.progressPanel.Description = "正在加载...";
            this.progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.TabIndex = 0;
            // 
            // LvWaitForm
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.Controls.Add(this.progressPanel);
            this.Name = "LvWaitForm";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
    }
}
