namespace QuanoVio.CephPro.PatientDataControl.Bonus
{
    partial class FrmDeletePhaseConfirm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnDeleteAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteOnly = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelMessage.Appearance.Options.UseFont = true;
            this.labelMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelMessage.Location = new System.Drawing.Point(30, 25);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(430, 50);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "该阶段下存有图像，是否同时删除这些图像？";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnDeleteAll.Location = new System.Drawing.Point(30, 90);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(130, 32);
            this.btnDeleteAll.TabIndex = 1;
            this.btnDeleteAll.Text = "删除阶段和图像";
            // 
            // btnDeleteOnly
            // 
            this.btnDeleteOnly.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDeleteOnly.Location = new System.Drawing.Point(180, 90);
            this.btnDeleteOnly.Name = "btnDeleteOnly";
            this.btnDeleteOnly.Size = new System.Drawing.Size(130, 32);
            this.btnDeleteOnly.TabIndex = 2;
            this.btnDeleteOnly.Text = "仅删除阶段";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(330, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // FrmDeletePhaseConfirm
            // 
            this.AcceptButton = this.btnDeleteAll;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(490, 145);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDeleteOnly);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeletePhaseConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "删除阶段";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAll;
        private DevExpress.XtraEditors.SimpleButton btnDeleteOnly;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
