namespace QuanoVio.CephPro.UserCenter.HomePage
{
    partial class PersonalCenterControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMember = new TelteRel.CommonControls.LvLabelControl();
            this.doctorInfo = new QuanoVio.CephPro.UserCenter.HomePage.DoctorInfoControl();
            this.editDoctorInfo = new QuanoVio.CephPro.UserCenter.HomePage.EditDoctorInfoControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new TelteRel.CommonControls.LvSimpleButton();
            this.btnActivationCode = new TelteRel.CommonControls.LvSimpleButton();
            this.btnRenewal = new TelteRel.CommonControls.LvSimpleButton();
            this.btnCancel = new TelteRel.CommonControls.LvSimpleButton();
            this.btnSave = new TelteRel.CommonControls.LvSimpleButton();
            this.btnEdit = new TelteRel.CommonControls.LvSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMember
            // 
            this.lblMember.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblMember.Appearance.Options.UseFont = true;
            this.lblMember.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMember.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMember.Name = "lblMember";
            this.lblMember.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblMember.Size = new System.Drawing.Size(1160, 50);
            // 
            // doctorInfo
            // 
            this.doctorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doctorInfo.Name = "doctorInfo";
            // 
            // editDoctorInfo
            // 
            this.editDoctorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editDoctorInfo.Name = "editDoctorInfo";
            this.editDoctorInfo.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnActivationCode);
            this.pnlButtons.Controls.Add(this.btnRenewal);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(10);
            this.pnlButtons.Size = new System.Drawing.Size(1160, 60);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 40);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnActivationCode
            // 
            this.btnActivationCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnActivationCode.Appearance.Options.UseFont = true;
            this.btnActivationCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnActivationCode.Name = "btnActivationCode";
            this.btnActivationCode.Size = new System.Drawing.Size(120, 40);
            this.btnActivationCode.Text = "激活码兑换";
            this.btnActivationCode.Click += new System.EventHandler(this.btnActivationCode_Click);
            // 
            // btnRenewal
            // 
            this.btnRenewal.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnRenewal.Appearance.Options.UseBackColor = true;
            this.btnRenewal.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnRenewal.Appearance.Options.UseFont = true;
            this.btnRenewal.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRenewal.Name = "btnRenewal";
            this.btnRenewal.Size = new System.Drawing.Size(120, 40);
            this.btnRenewal.Text = "充值续费";
            this.btnRenewal.Click += new System.EventHandler(this.btnRenewal_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 40);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 40);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnEdit.Appearance.Options.UseBackColor = true;
            this.btnEdit.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(120, 40);
            this.btnEdit.Text = "编辑资料";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnSave.Visible = false;
            this.btnCancel.Visible = false;
            // 
            // PersonalCenterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doctorInfo);
            this.Controls.Add(this.editDoctorInfo);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblMember);
            this.Name = "PersonalCenterControl";
            this.Size = new System.Drawing.Size(1160, 702);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TelteRel.CommonControls.LvLabelControl lblMember;
        private QuanoVio.CephPro.UserCenter.HomePage.DoctorInfoControl doctorInfo;
        private QuanoVio.CephPro.UserCenter.HomePage.EditDoctorInfoControl editDoctorInfo;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private TelteRel.CommonControls.LvSimpleButton btnClose;
        private TelteRel.CommonControls.LvSimpleButton btnActivationCode;
        private TelteRel.CommonControls.LvSimpleButton btnRenewal;
        private TelteRel.CommonControls.LvSimpleButton btnCancel;
        private TelteRel.CommonControls.LvSimpleButton btnSave;
        private TelteRel.CommonControls.LvSimpleButton btnEdit;
    }
}
