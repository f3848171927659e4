namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    partial class NexRegisterControl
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
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.lvPictureEdit2 = new TelteRel.CommonControls.LvPictureEdit();
            this.txtPhoneNumber = new TelteRel.CommonControls.LvTextEdit();
            this.txtPassword = new TelteRel.CommonControls.LvTextEdit();
            this.hlkLogin = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnRegister = new TelteRel.CommonControls.LvSimpleButton();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.txtRepeatPassword = new TelteRel.CommonControls.LvTextEdit();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.btnGetVerificationCode = new TelteRel.CommonControls.LvSimpleButton();
            this.txtVerificationCode = new TelteRel.CommonControls.LvTextEdit();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.hlcSecretProtocol = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hlcRegistrationProtocol = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.chkAgreeProtocol = new TelteRel.CommonControls.LvCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgreeProtocol.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 64.59F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 21.59F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel2.Controls.Add(this.tablePanel5);
            this.tablePanel2.Controls.Add(this.tablePanel4);
            this.tablePanel2.Controls.Add(this.txtRepeatPassword);
            this.tablePanel2.Controls.Add(this.lvLabelControl3);
            this.tablePanel2.Controls.Add(this.btnRegister);
            this.tablePanel2.Controls.Add(this.hlkLogin);
            this.tablePanel2.Controls.Add(this.txtPassword);
            this.tablePanel2.Controls.Add(this.txtPhoneNumber);
            this.tablePanel2.Controls.Add(this.lvLabelControl2);
            this.tablePanel2.Controls.Add(this.lvPictureEdit2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tablePanel2.Size = new System.Drawing.Size(425, 402);
            this.tablePanel2.TabIndex = 1;
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lvLabelControl2, 1);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(145, 3);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel2.SetRow(this.lvLabelControl2, 0);
            this.lvLabelControl2.Size = new System.Drawing.Size(158, 44);
            this.lvLabelControl2.TabIndex = 1;
            this.lvLabelControl2.Text = "注册";
            // 
            // lvPictureEdit2
            // 
            this.tablePanel2.SetColumn(this.lvPictureEdit2, 0);
            this.lvPictureEdit2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvPictureEdit2.EditValue = global::QuanoVio.CephPro.UserCenter.Properties.Resources.Fofinallogoblack;
            this.lvPictureEdit2.Location = new System.Drawing.Point(3, 3);
            this.lvPictureEdit2.Name = "lvPictureEdit2";
            this.lvPictureEdit2.Properties.AllowFocused = false;
            this.lvPictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lvPictureEdit2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lvPictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.lvPictureEdit2.Properties.Appearance.Options.UseFont = true;
            this.lvPictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvPictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.lvPictureEdit2.Properties.ShowMenu = false;
            this.lvPictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.SetRow(this.lvPictureEdit2, 0);
            this.lvPictureEdit2.Size = new System.Drawing.Size(124, 44);
            this.lvPictureEdit2.TabIndex = 0;
            // 
            // txtPhoneNumber
            // 
            this.tablePanel2.SetColumn(this.txtPhoneNumber, 0);
            this.tablePanel2.SetColumnSpan(this.txtPhoneNumber, 3);
            this.txtPhoneNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhoneNumber.Location = new System.Drawing.Point(3, 53);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtPhoneNumber.Properties.Appearance.Options.UseFont = true;
            this.txtPhoneNumber.Properties.AutoHeight = false;
            this.txtPhoneNumber.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPhoneNumber.Properties.Mask.SaveLiteral = false;
            this.txtPhoneNumber.Properties.MaxLength = 11;
            this.txtPhoneNumber.Properties.NullValuePrompt = "请输入手机号";
            this.tablePanel2.SetRow(this.txtPhoneNumber, 1);
            this.txtPhoneNumber.Size = new System.Drawing.Size(359, 42);
            this.txtPhoneNumber.TabIndex = 2;
            this.txtPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhoneNumber_KeyDown);
            // 
            // txtPassword
            // 
            this.tablePanel2.SetColumn(this.txtPassword, 0);
            this.tablePanel2.SetColumnSpan(this.txtPassword, 3);
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Location = new System.Drawing.Point(3, 169);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.AutoHeight = false;
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.NullValuePrompt = "请输入密码";
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel2.SetRow(this.txtPassword, 5);
            this.txtPassword.Size = new System.Drawing.Size(359, 42);
            this.txtPassword.TabIndex = 3;
            // 
            // hlkLogin
            // 
            this.hlkLogin.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlkLogin.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.hlkLogin, 2);
            this.hlkLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlkLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlkLogin.Location = new System.Drawing.Point(309, 275);
            this.hlkLogin.Name = "hlkLogin";
            this.tablePanel2.SetRow(this.hlkLogin, 8);
            this.hlkLogin.Size = new System.Drawing.Size(53, 24);
            this.hlkLogin.TabIndex = 5;
            this.hlkLogin.Text = "登录";
            this.hlkLogin.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlkLogin_HyperlinkClick);
            // 
            // btnRegister
            // 
            this.btnRegister.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnRegister.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnRegister.Appearance.Options.UseBackColor = true;
            this.btnRegister.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnRegister, 0);
            this.tablePanel2.SetColumnSpan(this.btnRegister, 3);
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRegister.Location = new System.Drawing.Point(3, 305);
            this.btnRegister.Name = "btnRegister";
            this.tablePanel2.SetRow(this.btnRegister, 9);
            this.btnRegister.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRegister.Size = new System.Drawing.Size(359, 54);
            this.btnRegister.TabIndex = 6;
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.lvLabelControl3.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl3, 1);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(133, 275);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel2.SetRow(this.lvLabelControl3, 8);
            this.lvLabelControl3.Size = new System.Drawing.Size(170, 24);
            this.lvLabelControl3.TabIndex = 7;
            this.lvLabelControl3.Text = "已有帐号 直接";
            // 
            // txtRepeatPassword
            // 
            this.tablePanel2.SetColumn(this.txtRepeatPassword, 0);
            this.tablePanel2.SetColumnSpan(this.txtRepeatPassword, 3);
            this.txtRepeatPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRepeatPassword.Location = new System.Drawing.Point(3, 227);
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtRepeatPassword.Properties.Appearance.Options.UseFont = true;
            this.txtRepeatPassword.Properties.AutoHeight = false;
            this.txtRepeatPassword.Properties.MaxLength = 20;
            this.txtRepeatPassword.Properties.NullValuePrompt = "请确认密码";
            this.txtRepeatPassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel2.SetRow(this.txtRepeatPassword, 7);
            this.txtRepeatPassword.Size = new System.Drawing.Size(359, 42);
            this.txtRepeatPassword.TabIndex = 9;
            // 
            // tablePanel4
            // 
            this.tablePanel2.SetColumn(this.tablePanel4, 0);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.84F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16.92F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44.24F)});
            this.tablePanel2.SetColumnSpan(this.tablePanel4, 3);
            this.tablePanel4.Controls.Add(this.btnGetVerificationCode);
            this.tablePanel4.Controls.Add(this.txtVerificationCode);
            this.tablePanel4.Location = new System.Drawing.Point(0, 108);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel2.SetRow(this.tablePanel4, 3);
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel4.Size = new System.Drawing.Size(365, 48);
            this.tablePanel4.TabIndex = 10;
            // 
            // btnGetVerificationCode
            // 
            this.btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnGetVerificationCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnGetVerificationCode.Appearance.Options.UseBackColor = true;
            this.btnGetVerificationCode.Appearance.Options.UseFont = true;
            this.tablePanel4.SetColumn(this.btnGetVerificationCode, 2);
            this.btnGetVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetVerificationCode.Location = new System.Drawing.Point(221, 3);
            this.btnGetVerificationCode.Name = "btnGetVerificationCode";
            this.tablePanel4.SetRow(this.btnGetVerificationCode, 0);
            this.btnGetVerificationCode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnGetVerificationCode.Size = new System.Drawing.Size(141, 42);
            this.btnGetVerificationCode.TabIndex = 9;
            this.btnGetVerificationCode.Text = "获取验证码";
            this.btnGetVerificationCode.Click += new System.EventHandler(this.btnGetVerificationCode_Click);
            // 
            // txtVerificationCode
            // 
            this.tablePanel4.SetColumn(this.txtVerificationCode, 0);
            this.txtVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVerificationCode.Location = new System.Drawing.Point(3, 3);
            this.txtVerificationCode.Name = "txtVerificationCode";
            this.txtVerificationCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            this.txtVerificationCode.Properties.AutoHeight = false;
            this.txtVerificationCode.Properties.Mask.IgnoreMaskBlank = false;
            this.txtVerificationCode.Properties.Mask.SaveLiteral = false;
            this.txtVerificationCode.Properties.MaxLength = 4;
            this.txtVerificationCode.Properties.NullValuePrompt = "请输入短信验证码";
            this.tablePanel4.SetRow(this.txtVerificationCode, 0);
            this.txtVerificationCode.Size = new System.Drawing.Size(156, 42);
            this.txtVerificationCode.TabIndex = 8;
            this.txtVerificationCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVerificationCode_KeyDown);
            // 
            // tablePanel5
            // 
            this.tablePanel2.SetColumn(this.tablePanel5, 0);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42.12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.68F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37.2F)});
            this.tablePanel2.SetColumnSpan(this.tablePanel5, 3);
            this.tablePanel5.Controls.Add(this.hlcSecretProtocol);
            this.tablePanel5.Controls.Add(this.hlcRegistrationProtocol);
            this.tablePanel5.Controls.Add(this.chkAgreeProtocol);
            this.tablePanel5.Location = new System.Drawing.Point(0, 362);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel2.SetRow(this.tablePanel5, 10);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel5.Size = new System.Drawing.Size(365, 40);
            this.tablePanel5.TabIndex = 11;
            // 
            // hlcSecretProtocol
            // 
            this.hlcSecretProtocol.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlcSecretProtocol.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.hlcSecretProtocol, 2);
            this.hlcSecretProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlcSecretProtocol.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlcSecretProtocol.Location = new System.Drawing.Point(245, 3);
            this.hlcSecretProtocol.Name = "hlcSecretProtocol";
            this.tablePanel5.SetRow(this.hlcSecretProtocol, 0);
            this.hlcSecretProtocol.Size = new System.Drawing.Size(117, 34);
            this.hlcSecretProtocol.TabIndex = 6;
            this.hlcSecretProtocol.Text = "《隐私协议》";
            this.hlcSecretProtocol.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlcSecretProtocol_HyperlinkClick);
            // 
            // hlcRegistrationProtocol
            // 
            this.hlcRegistrationProtocol.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlcRegistrationProtocol.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.hlcRegistrationProtocol, 1);
            this.hlcRegistrationProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlcRegistrationProtocol.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlcRegistrationProtocol.Location = new System.Drawing.Point(143, 3);
            this.hlcRegistrationProtocol.Name = "hlcRegistrationProtocol";
            this.tablePanel5.SetRow(this.hlcRegistrationProtocol, 0);
            this.hlcRegistrationProtocol.Size = new System.Drawing.Size(96, 34);
            this.hlcRegistrationProtocol.TabIndex = 5;
            this.hlcRegistrationProtocol.Text = "《用户协议》";
            this.hlcRegistrationProtocol.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlcRegistrationProtocol_HyperlinkClick);
            // 
            // chkAgreeProtocol
            // 
            this.tablePanel5.SetColumn(this.chkAgreeProtocol, 0);
            this.chkAgreeProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAgreeProtocol.Location = new System.Drawing.Point(3, 3);
            this.chkAgreeProtocol.Name = "chkAgreeProtocol";
            this.chkAgreeProtocol.Properties.AllowFocused = false;
            this.chkAgreeProtocol.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkAgreeProtocol.Properties.Appearance.Options.UseFont = true;
            this.chkAgreeProtocol.Properties.Caption = "我已阅读并同意";
            this.tablePanel5.SetRow(this.chkAgreeProtocol, 0);
            this.chkAgreeProtocol.Size = new System.Drawing.Size(134, 34);
            this.chkAgreeProtocol.TabIndex = 4;
            // 
            // NexRegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel2);
            this.Name = "NexRegisterControl";
            this.Size = new System.Drawing.Size(425, 402);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            this.tablePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgreeProtocol.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlcSecretProtocol;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlcRegistrationProtocol;
        private TelteRel.CommonControls.LvCheckEdit chkAgreeProtocol;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private TelteRel.CommonControls.LvSimpleButton btnGetVerificationCode;
        private TelteRel.CommonControls.LvTextEdit txtVerificationCode;
        private TelteRel.CommonControls.LvTextEdit txtRepeatPassword;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private TelteRel.CommonControls.LvSimpleButton btnRegister;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlkLogin;
        private TelteRel.CommonControls.LvTextEdit txtPassword;
        private TelteRel.CommonControls.LvTextEdit txtPhoneNumber;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvPictureEdit lvPictureEdit2;
    }
}
