namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    partial class FrmEditUsers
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
            this.cbeRole = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRealName.Properties)).BeginInit();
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
            this.tablePanel1.Controls.Add(this.cbeRole);
            this.tablePanel1.Controls.Add(this.btnConfirm);
            this.tablePanel1.Controls.Add(this.btnCancel);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 44F)});
            this.tablePanel1.Size = new System.Drawing.Size(400, 164);
            this.tablePanel1.TabIndex = 0;
            // 
            // labelControl1 .. labelControl3, with their editors beside them
            // 
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "用户名";
            this.tablePanel1.SetCell(this.labelControl1, 0, 0);
            this.teAccount.Name = "teAccount";
            this.teAccount.Properties.ReadOnly = true;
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
            this.labelControl3.Text = "角色";
            this.tablePanel1.SetCell(this.labelControl3, 2, 0);
            this.cbeRole.Name = "cbeRole";
            this.cbeRole.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeRole.TabIndex = 2;
            this.tablePanel1.SetCell(this.cbeRole, 2, 1);
            // 
            // btnConfirm, btnCancel
            // 
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.tablePanel1.SetCell(this.btnConfirm, 3, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.tablePanel1.SetCell(this.btnCancel, 3, 1);
            // 
            // FrmEditUsers
            // 
            this.ClientSize = new System.Drawing.Size(400, 164);
            this.Controls.Add(this.tablePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditUsers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑用户";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRealName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRole.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teAccount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teRealName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRole;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
