namespace TelteRel
{
    partial class LvProgressBar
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
            this.components = new System.ComponentModel.Container();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBarControl
            // 
            this.progressBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.Maximum = 100;
            this.progressBarControl.Size = new System.Drawing.Size(400, 24);
            this.progressBarControl.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // LvProgressBar
            // 
            this.ClientSize = new System.Drawing.Size(400, 24);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LvProgressBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private System.Windows.Forms.Timer timer;
    }
}
