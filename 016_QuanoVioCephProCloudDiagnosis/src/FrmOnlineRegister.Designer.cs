namespace QuanoVio.CephPro.CloudDiagnosis
{
    partial class FrmOnlineRegister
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlineRegister));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLogin = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.lblSecretProtocol = new DevExpress.XtraEditors.LabelControl();
            this.lblRegistrationProtocol = new DevExpress.XtraEditors.LabelControl();
            this.chkAgreeProtocol = new DevExpress.XtraEditors.CheckEdit();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pctCertificationImage = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.btnGetVerificationCode = new DevExpress.XtraEditors.SimpleButton();
            this.txtVerificationCode = new DevExpress.XtraEditors.TextEdit();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.rdgSex = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtHospitalAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtHospitalName = new DevExpress.XtraEditors.TextEdit();
            this.txtRealName = new DevExpress.XtraEditors.TextEdit();
            this.txtRepeatPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtPhoneNumber = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgreeProtocol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificationImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel1.Controls.Add(this.tablePanel6);
            this.tablePanel1.Controls.Add(this.tablePanel5);
            this.tablePanel1.Controls.Add(this.btnRegister);
            this.tablePanel1.Controls.Add(this.tablePanel4);
            this.tablePanel1.Controls.Add(this.tablePanel3);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.txtHospitalAddress);
            this.tablePanel1.Controls.Add(this.txtHospitalName);
            this.tablePanel1.Controls.Add(this.txtRealName);
            this.tablePanel1.Controls.Add(this.txtRepeatPassword);
            this.tablePanel1.Controls.Add(this.txtPassword);
            this.tablePanel1.Controls.Add(this.txtPhoneNumber);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 80F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(601, 914);
            this.tablePanel1.TabIndex = 0;
            // 
            // tablePanel6
            // 
            this.tablePanel1.SetColumn(this.tablePanel6, 1);
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F)});
            this.tablePanel6.Controls.Add(this.labelControl3);
            this.tablePanel6.Controls.Add(this.lblLogin);
            this.tablePanel6.Location = new System.Drawing.Point(55, 858);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel1.SetRow(this.tablePanel6, 12);
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel6.Size = new System.Drawing.Size(491, 51);
            this.tablePanel6.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel6.SetColumn(this.labelControl3, 1);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(110, 5);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel6.SetRow(this.labelControl3, 0);
            this.labelControl3.Size = new System.Drawing.Size(130, 41);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "已有帐号,";
            // 
            // lblLogin
            // 
            this.lblLogin.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogin.Appearance.ForeColor = System.Drawing.Color.FromArgb(55, 147, 245);
            this.lblLogin.Appearance.Options.UseFont = true;
            this.lblLogin.Appearance.Options.UseForeColor = true;
            this.lblLogin.Appearance.Options.UseTextOptions = true;
            this.lblLogin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tablePanel6.SetColumn(this.lblLogin, 2);
            this.lblLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogin.Location = new System.Drawing.Point(251, 5);
            this.lblLogin.Margin = new System.Windows.Forms.Padding(5);
            this.lblLogin.Name = "lblLogin";
            this.tablePanel6.SetRow(this.lblLogin, 0);
            this.lblLogin.Size = new System.Drawing.Size(130, 41);
            this.lblLogin.TabIndex = 12;
            this.lblLogin.Text = "直接登录";
            this.lblLogin.Click += new System.EventHandler(this.lblLogin_Click);
            // 
            // tablePanel5
            // 
            this.tablePanel1.SetColumn(this.tablePanel5, 1);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 24F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F)});
            this.tablePanel5.Controls.Add(this.lblSecretProtocol);
            this.tablePanel5.Controls.Add(this.lblRegistrationProtocol);
            this.tablePanel5.Controls.Add(this.chkAgreeProtocol);
            this.tablePanel5.Location = new System.Drawing.Point(55, 742);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel1.SetRow(this.tablePanel5, 10);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel5.Size = new System.Drawing.Size(491, 48);
            this.tablePanel5.TabIndex = 13;
            // 
            // lblSecretProtocol
            // 
            this.lblSecretProtocol.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblSecretProtocol.Appearance.ForeColor = System.Drawing.Color.FromArgb(55, 147, 245);
            this.lblSecretProtocol.Appearance.Options.UseFont = true;
            this.lblSecretProtocol.Appearance.Options.UseForeColor = true;
            this.lblSecretProtocol.Appearance.Options.UseTextOptions = true;
            this.lblSecretProtocol.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tablePanel5.SetColumn(this.lblSecretProtocol, 2);
            this.lblSecretProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecretProtocol.Location = new System.Drawing.Point(304, 5);
            this.lblSecretProtocol.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblSecretProtocol.Name = "lblSecretProtocol";
            this.tablePanel5.SetRow(this.lblSecretProtocol, 0);
            this.lblSecretProtocol.Size = new System.Drawing.Size(133, 38);
            this.lblSecretProtocol.TabIndex = 2;
            this.lblSecretProtocol.Text = "《隐私协议》";
            this.lblSecretProtocol.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblSecretProtocol_MouseClick);
            // 
            // lblRegistrationProtocol
            // 
            this.lblRegistrationProtocol.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblRegistrationProtocol.Appearance.ForeColor = System.Drawing.Color.FromArgb(55, 147, 245);
            this.lblRegistrationProtocol.Appearance.Options.UseFont = true;
            this.lblRegistrationProtocol.Appearance.Options.UseForeColor = true;
            this.lblRegistrationProtocol.Appearance.Options.UseTextOptions = true;
            this.lblRegistrationProtocol.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblRegistrationProtocol, 1);
            this.lblRegistrationProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRegistrationProtocol.Location = new System.Drawing.Point(166, 5);
            this.lblRegistrationProtocol.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblRegistrationProtocol.Name = "lblRegistrationProtocol";
            this.tablePanel5.SetRow(this.lblRegistrationProtocol, 0);
            this.lblRegistrationProtocol.Size = new System.Drawing.Size(138, 38);
            this.lblRegistrationProtocol.TabIndex = 1;
            this.lblRegistrationProtocol.Text = "《用户协议》";
            this.lblRegistrationProtocol.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblRegistrationProtocol_MouseClick);
            // 
            // chkAgreeProtocol
            // 
            this.tablePanel5.SetColumn(this.chkAgreeProtocol, 0);
            this.chkAgreeProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAgreeProtocol.Location = new System.Drawing.Point(5, 5);
            this.chkAgreeProtocol.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.chkAgreeProtocol.Name = "chkAgreeProtocol";
            this.chkAgreeProtocol.Properties.AllowFocused = false;
            this.chkAgreeProtocol.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.chkAgreeProtocol.Properties.Appearance.Options.UseFont = true;
            this.chkAgreeProtocol.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAgreeProtocol.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkAgreeProtocol.Properties.Caption = "我已阅读并同意";
            this.tablePanel5.SetRow(this.chkAgreeProtocol, 0);
            this.chkAgreeProtocol.Size = new System.Drawing.Size(161, 38);
            this.chkAgreeProtocol.TabIndex = 0;
            // 
            // btnRegister
            // 
            this.btnRegister.Appearance.BackColor = System.Drawing.Color.FromArgb(12, 177, 253);
            this.btnRegister.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnRegister.Appearance.Options.UseBackColor = true;
            this.btnRegister.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnRegister, 1);
            this.btnRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRegister.Location = new System.Drawing.Point(55, 800);
            this.btnRegister.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRegister.Margin = new System.Windows.Forms.Padding(5);
            this.btnRegister.Name = "btnRegister";
            this.tablePanel1.SetRow(this.btnRegister, 11);
            this.btnRegister.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRegister.Size = new System.Drawing.Size(491, 48);
            this.btnRegister.TabIndex = 11;
            this.btnRegister.Text = "立即注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // tablePanel4
            // 
            this.tablePanel1.SetColumn(this.tablePanel4, 1);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 28.14F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 38.58F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.28F)});
            this.tablePanel4.Controls.Add(this.labelControl5);
            this.tablePanel4.Controls.Add(this.pctCertificationImage);
            this.tablePanel4.Controls.Add(this.labelControl1);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(55, 563);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel1.SetRow(this.tablePanel4, 9);
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel4.Size = new System.Drawing.Size(491, 169);
            this.tablePanel4.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel4.SetColumn(this.labelControl5, 1);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(131, 148);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel4.SetRow(this.labelControl5, 1);
            this.labelControl5.Size = new System.Drawing.Size(162, 16);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "医师资格证";
            // 
            // pctCertificationImage
            // 
            this.tablePanel4.SetColumn(this.pctCertificationImage, 1);
            this.pctCertificationImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctCertificationImage.EditValue = resources.GetObject("pctCertificationImage.EditValue");
            this.pctCertificationImage.Location = new System.Drawing.Point(131, 5);
            this.pctCertificationImage.Margin = new System.Windows.Forms.Padding(5);
            this.pctCertificationImage.Name = "pctCertificationImage";
            this.pctCertificationImage.Properties.NullText = "上传医师资格证";
            this.pctCertificationImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pctCertificationImage.Properties.ShowMenu = false;
            this.pctCertificationImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tablePanel4.SetRow(this.pctCertificationImage, 0);
            this.pctCertificationImage.Size = new System.Drawing.Size(162, 133);
            this.pctCertificationImage.TabIndex = 8;
            this.pctCertificationImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctCertificationImage_MouseUp);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel4.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(5, 5);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel4.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(116, 133);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "证件资料";
            // 
            // tablePanel3
            // 
            this.tablePanel1.SetColumn(this.tablePanel3, 1);
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 29.36F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.64F)});
            this.tablePanel3.Controls.Add(this.btnGetVerificationCode);
            this.tablePanel3.Controls.Add(this.txtVerificationCode);
            this.tablePanel3.Location = new System.Drawing.Point(55, 94);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel1.SetRow(this.tablePanel3, 2);
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel3.Size = new System.Drawing.Size(491, 57);
            this.tablePanel3.TabIndex = 9;
            // 
            // btnGetVerificationCode
            // 
            this.btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.FromArgb(11, 162, 232);
            this.btnGetVerificationCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnGetVerificationCode.Appearance.Options.UseBackColor = true;
            this.btnGetVerificationCode.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnGetVerificationCode, 1);
            this.btnGetVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetVerificationCode.Location = new System.Drawing.Point(245, 5);
            this.btnGetVerificationCode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnGetVerificationCode.Margin = new System.Windows.Forms.Padding(5);
            this.btnGetVerificationCode.Name = "btnGetVerificationCode";
            this.tablePanel3.SetRow(this.btnGetVerificationCode, 0);
            this.btnGetVerificationCode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnGetVerificationCode.Size = new System.Drawing.Size(241, 47);
            this.btnGetVerificationCode.TabIndex = 2;
            this.btnGetVerificationCode.Text = "获取验证码";
            this.btnGetVerificationCode.Click += new System.EventHandler(this.btnGetVerificationCode_Click);
            // 
            // txtVerificationCode
            // 
            this.tablePanel3.SetColumn(this.txtVerificationCode, 0);
            this.txtVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVerificationCode.Location = new System.Drawing.Point(5, 5);
            this.txtVerificationCode.Margin = new System.Windows.Forms.Padding(5);
            this.txtVerificationCode.Name = "txtVerificationCode";
            this.txtVerificationCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            this.txtVerificationCode.Properties.AutoHeight = false;
            this.txtVerificationCode.Properties.Mask.EditMask = "\\d{0,6}";
            this.txtVerificationCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVerificationCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtVerificationCode.Properties.MaxLength = 6;
            this.txtVerificationCode.Properties.NullText = "请输入验证码";
            this.txtVerificationCode.Properties.NullValuePrompt = "请输入验证码";
            this.tablePanel3.SetRow(this.txtVerificationCode, 0);
            this.txtVerificationCode.Size = new System.Drawing.Size(230, 47);
            this.txtVerificationCode.TabIndex = 1;
            // 
            // tablePanel2
            // 
            this.tablePanel1.SetColumn(this.tablePanel2, 1);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel2.Controls.Add(this.rdgSex);
            this.tablePanel2.Controls.Add(this.labelControl2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(55, 362);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(5);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 6);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(491, 57);
            this.tablePanel2.TabIndex = 8;
            // 
            // rdgSex
            // 
            this.tablePanel2.SetColumn(this.rdgSex, 1);
            this.rdgSex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdgSex.Location = new System.Drawing.Point(72, 5);
            this.rdgSex.Margin = new System.Windows.Forms.Padding(5);
            this.rdgSex.Name = "rdgSex";
            this.rdgSex.Properties.AllowFocused = false;
            this.rdgSex.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSex.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rdgSex.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSex.Properties.Appearance.Options.UseFont = true;
            this.rdgSex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSex.Properties.Columns = 2;
            this.rdgSex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "男"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "女")});
            this.tablePanel2.SetRow(this.rdgSex, 0);
            this.rdgSex.Size = new System.Drawing.Size(191, 47);
            this.rdgSex.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(5, 5);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel2.SetRow(this.labelControl2, 0);
            this.labelControl2.Size = new System.Drawing.Size(57, 47);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "性别";
            // 
            // txtHospitalAddress
            // 
            this.tablePanel1.SetColumn(this.txtHospitalAddress, 1);
            this.txtHospitalAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHospitalAddress.Location = new System.Drawing.Point(55, 496);
            this.txtHospitalAddress.Margin = new System.Windows.Forms.Padding(5);
            this.txtHospitalAddress.Name = "txtHospitalAddress";
            this.txtHospitalAddress.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtHospitalAddress.Properties.Appearance.Options.UseFont = true;
            this.txtHospitalAddress.Properties.AutoHeight = false;
            this.txtHospitalAddress.Properties.NullText = "请输入医院地址";
            this.txtHospitalAddress.Properties.NullValuePrompt = "请输入医院地址";
            this.tablePanel1.SetRow(this.txtHospitalAddress, 8);
            this.txtHospitalAddress.Size = new System.Drawing.Size(491, 57);
            this.txtHospitalAddress.TabIndex = 6;
            // 
            // txtHospitalName
            // 
            this.tablePanel1.SetColumn(this.txtHospitalName, 1);
            this.txtHospitalName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHospitalName.Location = new System.Drawing.Point(55, 429);
            this.txtHospitalName.Margin = new System.Windows.Forms.Padding(5);
            this.txtHospitalName.Name = "txtHospitalName";
            this.txtHospitalName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtHospitalName.Properties.Appearance.Options.UseFont = true;
            this.txtHospitalName.Properties.AutoHeight = false;
            this.txtHospitalName.Properties.NullText = "请输入医院名称";
            this.txtHospitalName.Properties.NullValuePrompt = "请输入医院名称";
            this.tablePanel1.SetRow(this.txtHospitalName, 7);
            this.txtHospitalName.Size = new System.Drawing.Size(491, 57);
            this.txtHospitalName.TabIndex = 5;
            // 
            // txtRealName
            // 
            this.tablePanel1.SetColumn(this.txtRealName, 1);
            this.txtRealName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRealName.Location = new System.Drawing.Point(55, 295);
            this.txtRealName.Margin = new System.Windows.Forms.Padding(5);
            this.txtRealName.Name = "txtRealName";
            this.txtRealName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtRealName.Properties.Appearance.Options.UseFont = true;
            this.txtRealName.Properties.AutoHeight = false;
            this.txtRealName.Properties.NullText = "请输入真实姓名";
            this.txtRealName.Properties.NullValuePrompt = "请输入真实姓名";
            this.tablePanel1.SetRow(this.txtRealName, 5);
            this.txtRealName.Size = new System.Drawing.Size(491, 57);
            this.txtRealName.TabIndex = 4;
            // 
            // txtRepeatPassword
            // 
            this.tablePanel1.SetColumn(this.txtRepeatPassword, 1);
            this.txtRepeatPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRepeatPassword.Location = new System.Drawing.Point(55, 228);
            this.txtRepeatPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtRepeatPassword.Properties.Appearance.Options.UseFont = true;
            this.txtRepeatPassword.Properties.AutoHeight = false;
            this.txtRepeatPassword.Properties.NullValuePrompt = "请确认密码";
            this.txtRepeatPassword.Properties.UseSystemPasswordChar = true;
            this.txtRepeatPassword.Properties.Leave += new System.EventHandler(this.txtRepeatPassword_Properties_Leave);
            this.tablePanel1.SetRow(this.txtRepeatPassword, 4);
            this.txtRepeatPassword.Size = new System.Drawing.Size(491, 57);
            this.txtRepeatPassword.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.tablePanel1.SetColumn(this.txtPassword, 1);
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Location = new System.Drawing.Point(55, 161);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.AutoHeight = false;
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.NullValuePrompt = "请输入密码(6-20位)";
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel1.SetRow(this.txtPassword, 3);
            this.txtPassword.Size = new System.Drawing.Size(491, 57);
            this.txtPassword.TabIndex = 2;
            // 
            // txtPhoneNumber
            // 
            this.tablePanel1.SetColumn(this.txtPhoneNumber, 1);
            this.txtPhoneNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhoneNumber.Location = new System.Drawing.Point(55, 27);
            this.txtPhoneNumber.Margin = new System.Windows.Forms.Padding(5);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txtPhoneNumber.Properties.Appearance.Options.UseFont = true;
            this.txtPhoneNumber.Properties.AutoHeight = false;
            this.txtPhoneNumber.Properties.Mask.EditMask = "\\d{0,11}";
            this.txtPhoneNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPhoneNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtPhoneNumber.Properties.MaxLength = 11;
            this.txtPhoneNumber.Properties.NullText = "请输入手机号";
            this.txtPhoneNumber.Properties.NullValuePrompt = "请输入手机号";
            this.tablePanel1.SetRow(this.txtPhoneNumber, 1);
            this.txtPhoneNumber.Size = new System.Drawing.Size(491, 57);
            this.txtPhoneNumber.TabIndex = 0;
            // 
            // FrmOnlineRegister
            // 
            this.AcceptButton = this.btnRegister;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(601, 914);
            this.Controls.Add(this.tablePanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmOnlineRegister.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.CephProNew;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmOnlineRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            this.tablePanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            this.tablePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgreeProtocol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            this.tablePanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificationImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.TextEdit txtPhoneNumber;
        private DevExpress.XtraEditors.TextEdit txtHospitalAddress;
        private DevExpress.XtraEditors.TextEdit txtHospitalName;
        private DevExpress.XtraEditors.TextEdit txtRealName;
        private DevExpress.XtraEditors.TextEdit txtRepeatPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtVerificationCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.SimpleButton btnGetVerificationCode;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.LabelControl lblLogin;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.CheckEdit chkAgreeProtocol;
        private DevExpress.XtraEditors.LabelControl lblRegistrationProtocol;
        private DevExpress.XtraEditors.PictureEdit pctCertificationImage;
        private DevExpress.XtraEditors.RadioGroup rdgSex;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblSecretProtocol;
    }
}
