namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    partial class FrmAddRoles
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
            this.tablePermission = new DevExpress.Utils.Layout.TablePanel();
            this.cePrintReport = new DevExpress.XtraEditors.CheckEdit();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lbPrompt = new DevExpress.XtraEditors.LabelControl();
            this.teRoleName = new DevExpress.XtraEditors.TextEdit();
            this.cbeRole = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ceExportData = new DevExpress.XtraEditors.CheckEdit();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.ceDeletePatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceEditPatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceCreatePatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceSystemSetting = new DevExpress.XtraEditors.CheckEdit();
            this.ceUserManage = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePermission)).BeginInit();
            this.tablePermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePrintReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRoleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeletePatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditPatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreatePatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSystemSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUserManage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePermission
            // 
            this.tablePermission.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tablePermission.Appearance.Options.UseBackColor = true;
            this.tablePermission.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 23F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 24F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F)});
            this.tablePermission.Controls.Add(this.cePrintReport);
            this.tablePermission.Controls.Add(this.tablePanel1);
            this.tablePermission.Controls.Add(this.labelControl3);
            this.tablePermission.Controls.Add(this.ceExportData);
            this.tablePermission.Controls.Add(this.tablePanel2);
            this.tablePermission.Controls.Add(this.ceDeletePatient);
            this.tablePermission.Controls.Add(this.ceEditPatient);
            this.tablePermission.Controls.Add(this.ceCreatePatient);
            this.tablePermission.Controls.Add(this.ceSystemSetting);
            this.tablePermission.Controls.Add(this.ceUserManage);
            this.tablePermission.Controls.Add(this.labelControl1);
            this.tablePermission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePermission.Location = new System.Drawing.Point(0, 0);
            this.tablePermission.Margin = new System.Windows.Forms.Padding(0);
            this.tablePermission.Name = "tablePermission";
            this.tablePermission.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 17F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 17F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 17F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 17F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F)});
            this.tablePermission.Size = new System.Drawing.Size(499, 386);
            this.tablePermission.TabIndex = 1;
            // 
            // cePrintReport
            // 
            this.tablePermission.SetColumn(this.cePrintReport, 1);
            this.tablePermission.SetColumnSpan(this.cePrintReport, 2);
            this.cePrintReport.Location = new System.Drawing.Point(18, 281);
            this.cePrintReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cePrintReport.Name = "cePrintReport";
            this.cePrintReport.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cePrintReport.Properties.Appearance.Options.UseFont = true;
            this.cePrintReport.Properties.Caption = "报告打印";
            this.tablePermission.SetRow(this.cePrintReport, 5);
            this.cePrintReport.Size = new System.Drawing.Size(229, 29);
            this.cePrintReport.TabIndex = 14;
            // 
            // tablePanel1
            // 
            this.tablePermission.SetColumn(this.tablePanel1, 2);
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27F)});
            this.tablePermission.SetColumnSpan(this.tablePanel1, 3);
            this.tablePanel1.Controls.Add(this.lbPrompt);
            this.tablePanel1.Controls.Add(this.teRoleName);
            this.tablePanel1.Controls.Add(this.cbeRole);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(130, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePermission.SetRow(this.tablePanel1, 0);
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F)});
            this.tablePermission.SetRowSpan(this.tablePanel1, 2);
            this.tablePanel1.Size = new System.Drawing.Size(354, 100);
            this.tablePanel1.TabIndex = 13;
            // 
            // lbPrompt
            // 
            this.lbPrompt.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.lbPrompt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbPrompt.Appearance.Options.UseFont = true;
            this.lbPrompt.Appearance.Options.UseForeColor = true;
            this.tablePanel1.SetColumn(this.lbPrompt, 0);
            this.tablePanel1.SetColumnSpan(this.lbPrompt, 2);
            this.lbPrompt.Location = new System.Drawing.Point(0, 41);
            this.lbPrompt.Margin = new System.Windows.Forms.Padding(0);
            this.lbPrompt.Name = "lbPrompt";
            this.tablePanel1.SetRow(this.lbPrompt, 2);
            this.lbPrompt.Size = new System.Drawing.Size(0, 17);
            this.lbPrompt.TabIndex = 13;
            this.lbPrompt.Visible = false;
            // 
            // teRoleName
            // 
            this.tablePanel1.SetColumn(this.teRoleName, 0);
            this.teRoleName.Location = new System.Drawing.Point(0, 10);
            this.teRoleName.Margin = new System.Windows.Forms.Padding(0);
            this.teRoleName.Name = "teRoleName";
            this.teRoleName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.teRoleName.Properties.Appearance.Options.UseFont = true;
            this.teRoleName.Properties.Mask.EditMask = "[\\u4e00-\\u9fa5a-zA-Z0-9]+";
            this.teRoleName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teRoleName.Properties.Mask.ShowPlaceHolders = false;
            this.teRoleName.Properties.MaxLength = 20;
            this.tablePanel1.SetRow(this.teRoleName, 1);
            this.teRoleName.Size = new System.Drawing.Size(219, 30);
            this.teRoleName.TabIndex = 1;
            // 
            // cbeRole
            // 
            this.tablePanel1.SetColumn(this.cbeRole, 0);
            this.cbeRole.Location = new System.Drawing.Point(0, 60);
            this.cbeRole.Margin = new System.Windows.Forms.Padding(0);
            this.cbeRole.Name = "cbeRole";
            this.cbeRole.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbeRole.Properties.Appearance.Options.UseFont = true;
            this.cbeRole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeRole.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tablePanel1.SetRow(this.cbeRole, 3);
            this.cbeRole.Size = new System.Drawing.Size(219, 30);
            this.cbeRole.TabIndex = 12;
            this.cbeRole.SelectedIndexChanged += new System.EventHandler(this.cbeRole_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.tablePermission.SetColumn(this.labelControl3, 1);
            this.labelControl3.Location = new System.Drawing.Point(18, 62);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.tablePermission.SetRow(this.labelControl3, 1);
            this.labelControl3.Size = new System.Drawing.Size(76, 25);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "权限复制";
            // 
            // ceExportData
            // 
            this.tablePermission.SetColumn(this.ceExportData, 1);
            this.tablePermission.SetColumnSpan(this.ceExportData, 2);
            this.ceExportData.Location = new System.Drawing.Point(18, 169);
            this.ceExportData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceExportData.Name = "ceExportData";
            this.ceExportData.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceExportData.Properties.Appearance.Options.UseFont = true;
            this.ceExportData.Properties.Caption = "导出病历";
            this.tablePermission.SetRow(this.ceExportData, 3);
            this.ceExportData.Size = new System.Drawing.Size(229, 29);
            this.ceExportData.TabIndex = 5;
            // 
            // tablePanel2
            // 
            this.tablePermission.SetColumn(this.tablePanel2, 1);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F)});
            this.tablePermission.SetColumnSpan(this.tablePanel2, 4);
            this.tablePanel2.Controls.Add(this.btnCancel);
            this.tablePanel2.Controls.Add(this.btnConfirm);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(15, 341);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel2.MinimumSize = new System.Drawing.Size(0, 30);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePermission.SetRow(this.tablePanel2, 7);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Size = new System.Drawing.Size(469, 40);
            this.tablePanel2.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnCancel, 3);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(261, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.tablePanel2.SetRow(this.btnCancel, 0);
            this.btnCancel.Size = new System.Drawing.Size(149, 36);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnConfirm, 1);
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfirm.Location = new System.Drawing.Point(59, 2);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnConfirm.Name = "btnConfirm";
            this.tablePanel2.SetRow(this.btnConfirm, 0);
            this.btnConfirm.Size = new System.Drawing.Size(149, 36);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // ceDeletePatient
            // 
            this.tablePermission.SetColumn(this.ceDeletePatient, 3);
            this.tablePermission.SetColumnSpan(this.ceDeletePatient, 2);
            this.ceDeletePatient.Location = new System.Drawing.Point(253, 225);
            this.ceDeletePatient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceDeletePatient.Name = "ceDeletePatient";
            this.ceDeletePatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceDeletePatient.Properties.Appearance.Options.UseFont = true;
            this.ceDeletePatient.Properties.Caption = "删除患者";
            this.tablePermission.SetRow(this.ceDeletePatient, 4);
            this.ceDeletePatient.Size = new System.Drawing.Size(228, 29);
            this.ceDeletePatient.TabIndex = 9;
            // 
            // ceEditPatient
            // 
            this.tablePermission.SetColumn(this.ceEditPatient, 1);
            this.tablePermission.SetColumnSpan(this.ceEditPatient, 2);
            this.ceEditPatient.Location = new System.Drawing.Point(18, 225);
            this.ceEditPatient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceEditPatient.Name = "ceEditPatient";
            this.ceEditPatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceEditPatient.Properties.Appearance.Options.UseFont = true;
            this.ceEditPatient.Properties.Caption = "编辑患者";
            this.tablePermission.SetRow(this.ceEditPatient, 4);
            this.ceEditPatient.Size = new System.Drawing.Size(229, 29);
            this.ceEditPatient.TabIndex = 8;
            // 
            // ceCreatePatient
            // 
            this.tablePermission.SetColumn(this.ceCreatePatient, 3);
            this.tablePermission.SetColumnSpan(this.ceCreatePatient, 2);
            this.ceCreatePatient.Location = new System.Drawing.Point(253, 169);
            this.ceCreatePatient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceCreatePatient.Name = "ceCreatePatient";
            this.ceCreatePatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceCreatePatient.Properties.Appearance.Options.UseFont = true;
            this.ceCreatePatient.Properties.Caption = "新建患者";
            this.tablePermission.SetRow(this.ceCreatePatient, 3);
            this.ceCreatePatient.Size = new System.Drawing.Size(228, 29);
            this.ceCreatePatient.TabIndex = 7;
            // 
            // ceSystemSetting
            // 
            this.tablePermission.SetColumn(this.ceSystemSetting, 3);
            this.tablePermission.SetColumnSpan(this.ceSystemSetting, 2);
            this.ceSystemSetting.Location = new System.Drawing.Point(253, 113);
            this.ceSystemSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceSystemSetting.Name = "ceSystemSetting";
            this.ceSystemSetting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceSystemSetting.Properties.Appearance.Options.UseFont = true;
            this.ceSystemSetting.Properties.Caption = "系统设置";
            this.tablePermission.SetRow(this.ceSystemSetting, 2);
            this.ceSystemSetting.Size = new System.Drawing.Size(228, 29);
            this.ceSystemSetting.TabIndex = 3;
            // 
            // ceUserManage
            // 
            this.tablePermission.SetColumn(this.ceUserManage, 1);
            this.tablePermission.SetColumnSpan(this.ceUserManage, 2);
            this.ceUserManage.Location = new System.Drawing.Point(18, 113);
            this.ceUserManage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceUserManage.Name = "ceUserManage";
            this.ceUserManage.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.ceUserManage.Properties.Appearance.Options.UseFont = true;
            this.ceUserManage.Properties.Caption = "用户管理";
            this.tablePermission.SetRow(this.ceUserManage, 2);
            this.ceUserManage.Size = new System.Drawing.Size(229, 29);
            this.ceUserManage.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePermission.SetColumn(this.labelControl1, 1);
            this.labelControl1.Location = new System.Drawing.Point(18, 12);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.tablePermission.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(57, 25);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "角色名";
            // 
            // FrmAddRoles
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(499, 386);
            this.Controls.Add(this.tablePermission);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.CephProNew;
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddRoles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建角色";
            this.Load += new System.EventHandler(this.FrmAddRoles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePermission)).EndInit();
            this.tablePermission.ResumeLayout(false);
            this.tablePermission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePrintReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRoleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceDeletePatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditPatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreatePatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSystemSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUserManage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePermission;
        private DevExpress.XtraEditors.CheckEdit cePrintReport;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lbPrompt;
        private DevExpress.XtraEditors.TextEdit teRoleName;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRole;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.CheckEdit ceDeletePatient;
        private DevExpress.XtraEditors.CheckEdit ceEditPatient;
        private DevExpress.XtraEditors.CheckEdit ceCreatePatient;
        private DevExpress.XtraEditors.CheckEdit ceExportData;
        private DevExpress.XtraEditors.CheckEdit ceSystemSetting;
        private DevExpress.XtraEditors.CheckEdit ceUserManage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
