namespace QuanoVio.CephPro.BaseUI
{
    partial class FrmLogin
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
            this.loginControl = new QuanoVio.CephPro.UserCenter.UserAccount.NexUserLoginControl();
            this.registerControl = new QuanoVio.CephPro.UserCenter.UserAccount.NexRegisterControl();
            this.modifyPasswordControl = new QuanoVio.CephPro.UserCenter.UserAccount.NexModifyPasswordControl();
            this.SuspendLayout();
            // 
            // loginControl
            // 
            this.loginControl.Location = new System.Drawing.Point(0, 0);
            this.loginControl.Name = "loginControl";
            this.loginControl.Size = new System.Drawing.Size(425, 389);
            // 
            // registerControl
            // 
            this.registerControl.Location = new System.Drawing.Point(0, 0);
            this.registerControl.Name = "registerControl";
            this.registerControl.Size = new System.Drawing.Size(425, 402);
            this.registerControl.Visible = false;
            // 
            // modifyPasswordControl
            // 
            this.modifyPasswordControl.Location = new System.Drawing.Point(0, 0);
            this.modifyPasswordControl.Name = "modifyPasswordControl";
            this.modifyPasswordControl.Size = new System.Drawing.Size(425, 402);
            this.modifyPasswordControl.Visible = false;
            // 
            // FrmLogin
            // 
            this.ClientSize = new System.Drawing.Size(425, 389);
            this.Controls.Add(this.loginControl);
            this.Controls.Add(this.registerControl);
            this.Controls.Add(this.modifyPasswordControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private QuanoVio.CephPro.UserCenter.UserAccount.NexUserLoginControl loginControl;
        private QuanoVio.CephPro.UserCenter.UserAccount.NexRegisterControl registerControl;
        private QuanoVio.CephPro.UserCenter.UserAccount.NexModifyPasswordControl modifyPasswordControl;
    }
}
