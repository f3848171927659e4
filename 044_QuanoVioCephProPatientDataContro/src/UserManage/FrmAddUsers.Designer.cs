namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    partial class FrmAddUsers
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
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teAccount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.teRealName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.teConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbeRole = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbPrompt = new DevExpress.XtraEditors.LabelControl();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRealName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRole.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 65F)});
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.teAccount);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.teRealName);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.Controls.Add(this.tePassword);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.Controls.Add(this.teConfirmPassword);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.cbeRole);
            this.tablePanel1.Controls.Add(this.lbPrompt);
            this.tablePanel1.Controls.Add(this.btnConfirm);
            this.tablePanel1.Controls.Add(this.btnCancel);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 44F)});
            this.tablePanel1.Size = new System.Drawing.Size(400, 270);
            this.tablePanel1.TabIndex = 0;
            // 
            // labelControl1 .. labelControl5, with their editors beside them
            // 
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "用户名";
            this.tablePanel1.SetCell(this.labelControl1, 0, 0);
            this.teAccount.Name = "teAccount";
            this.teAccount.Properties.MaxLength = 20;
            this.teAccount.TabIndex = 0;
            this.tablePanel1.SetCell(this.teAccount, 0, 1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "姓名";
            this.tablePanel1.SetCell(this.labelControl2, 1, 0);
            this.teRealName.Name = "teRealName";
            this.teRealName.Properties.MaxLength = 20;
            this.teRealName.TabIndex = 1;
            this.tablePanel1.SetCell(this.teRealName, 1, 1);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "密码";
            this.tablePanel1.SetCell(this.labelControl3, 2, 0);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.UseSystemPasswordChar = true;
            this.tePassword.TabIndex = 2;
            this.tablePanel1.SetCell(this.tePassword, 2, 1);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "确认密码";
            this.tablePanel1.SetCell(this.labelControl4, 3, 0);
            this.teConfirmPassword.Name = "teConfirmPassword";
            this.teConfirmPassword.Properties.UseSystemPasswordChar = true;
            this.teConfirmPassword.TabIndex = 3;
            this.tablePanel1.SetCell(this.teConfirmPassword, 3, 1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "角色";
            this.tablePanel1.SetCell(this.labelControl5, 4, 0);
            this.cbeRole.Name = "cbeRole";
            this.cbeRole.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeRole.TabIndex = 4;
            this.tablePanel1.SetCell(this.cbeRole, 4, 1);
            // 
            // lbPrompt
            // 
            this.lbPrompt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbPrompt.Appearance.Options.UseForeColor = true;
            this.lbPrompt.Name = "lbPrompt";
            this.lbPrompt.Visible = false;
            this.tablePanel1.SetCell(this.lbPrompt, 5, 1);
            // 
            // btnConfirm, btnCancel
            // 
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.tablePanel1.SetCell(this.btnConfirm, 6, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.tablePanel1.SetCell(this.btnCancel, 6, 1);
            // 
            // FrmAddUsers
            // 
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.tablePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddUsers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建用户";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRealName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRole.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teAccount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teRealName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tePassword;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit teConfirmPassword;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRole;
        private DevExpress.XtraEditors.LabelControl lbPrompt;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
