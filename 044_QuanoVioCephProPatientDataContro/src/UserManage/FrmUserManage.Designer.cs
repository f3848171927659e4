namespace QuanoVio.CephPro.PatientDataControl.UserManage
{
    partial class FrmUserManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserManage));
            this.tabControlUser = new DevExpress.XtraTab.XtraTabControl();
            this.xtpPermissionManage = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnPermissionSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.gcPermission = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.cePrintReport = new DevExpress.XtraEditors.CheckEdit();
            this.ceDeletePatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceEditPatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceExportData = new DevExpress.XtraEditors.CheckEdit();
            this.ceCreatePatient = new DevExpress.XtraEditors.CheckEdit();
            this.ceSystemSetting = new DevExpress.XtraEditors.CheckEdit();
            this.ceUserManage = new DevExpress.XtraEditors.CheckEdit();
            this.gcRole = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.gridRoles = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRoleIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colRoleSpace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.btnCreateRole = new DevExpress.XtraEditors.SimpleButton();
            this.xtpUser = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.btnModifyPassword = new DevExpress.XtraEditors.SimpleButton();
            this.btnUserSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.gridUsers = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colUserSpace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnCreateUser = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlUser)).BeginInit();
            this.tabControlUser.SuspendLayout();
            this.xtpPermissionManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPermission)).BeginInit();
            this.gcPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cePrintReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeletePatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditPatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreatePatient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSystemSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUserManage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRole)).BeginInit();
            this.gcRole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            this.xtpUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlUser
            // 
            this.tabControlUser.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.tabControlUser.Appearance.Options.UseBackColor = true;
            this.tabControlUser.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControlUser.AppearancePage.Header.Options.UseFont = true;
            this.tabControlUser.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabControlUser.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.tabControlUser.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlUser.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.tabControlUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlUser.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControlUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlUser.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabControlUser.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabControlUser.Location = new System.Drawing.Point(0, 0);
            this.tabControlUser.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlUser.Name = "tabControlUser";
            this.tabControlUser.SelectedTabPage = this.xtpPermissionManage;
            this.tabControlUser.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlUser.Size = new System.Drawing.Size(789, 537);
            this.tabControlUser.TabIndex = 1;
            this.tabControlUser.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpUser,
            this.xtpPermissionManage});
            this.tabControlUser.TabPageWidth = 150;
            // 
            // xtpPermissionManage
            // 
            this.xtpPermissionManage.Controls.Add(this.tablePanel1);
            this.xtpPermissionManage.Margin = new System.Windows.Forms.Padding(0);
            this.xtpPermissionManage.Name = "xtpPermissionManage";
            this.xtpPermissionManage.Size = new System.Drawing.Size(617, 535);
            this.xtpPermissionManage.Text = "权限管理               ";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 52F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel1.Controls.Add(this.btnPermissionSubmit);
            this.tablePanel1.Controls.Add(this.gcPermission);
            this.tablePanel1.Controls.Add(this.gcRole);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 86F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3.7F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.3F)});
            this.tablePanel1.Size = new System.Drawing.Size(617, 535);
            this.tablePanel1.TabIndex = 1;
            // 
            // btnPermissionSubmit
            // 
            this.btnPermissionSubmit.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnPermissionSubmit.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnPermissionSubmit, 4);
            this.btnPermissionSubmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPermissionSubmit.Location = new System.Drawing.Point(509, 483);
            this.btnPermissionSubmit.Name = "btnPermissionSubmit";
            this.tablePanel1.SetRow(this.btnPermissionSubmit, 2);
            this.btnPermissionSubmit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPermissionSubmit.Size = new System.Drawing.Size(93, 37);
            this.btnPermissionSubmit.TabIndex = 2;
            this.btnPermissionSubmit.Text = "确定";
            this.btnPermissionSubmit.Click += new System.EventHandler(this.btnPermissionSubmit_Click);
            // 
            // gcPermission
            // 
            this.gcPermission.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gcPermission.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.gcPermission, 3);
            this.tablePanel1.SetColumnSpan(this.gcPermission, 2);
            this.gcPermission.Controls.Add(this.tablePanel4);
            this.gcPermission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPermission.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcPermission.Location = new System.Drawing.Point(349, 3);
            this.gcPermission.Name = "gcPermission";
            this.tablePanel1.SetRow(this.gcPermission, 0);
            this.gcPermission.Size = new System.Drawing.Size(253, 454);
            this.gcPermission.TabIndex = 1;
            this.gcPermission.Text = "权限";
            // 
            // tablePanel4
            // 
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel4.Controls.Add(this.cePrintReport);
            this.tablePanel4.Controls.Add(this.ceDeletePatient);
            this.tablePanel4.Controls.Add(this.ceEditPatient);
            this.tablePanel4.Controls.Add(this.ceExportData);
            this.tablePanel4.Controls.Add(this.ceCreatePatient);
            this.tablePanel4.Controls.Add(this.ceSystemSetting);
            this.tablePanel4.Controls.Add(this.ceUserManage);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(2, 26);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F)});
            this.tablePanel4.Size = new System.Drawing.Size(249, 426);
            this.tablePanel4.TabIndex = 0;
            // 
            // cePrintReport
            // 
            this.tablePanel4.SetColumn(this.cePrintReport, 0);
            this.cePrintReport.Location = new System.Drawing.Point(11, 382);
            this.cePrintReport.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.cePrintReport.Name = "cePrintReport";
            this.cePrintReport.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cePrintReport.Properties.Appearance.Options.UseFont = true;
            this.cePrintReport.Properties.Caption = "报告打印";
            this.tablePanel4.SetRow(this.cePrintReport, 6);
            this.cePrintReport.Size = new System.Drawing.Size(235, 28);
            this.cePrintReport.TabIndex = 11;
            // 
            // ceDeletePatient
            // 
            this.tablePanel4.SetColumn(this.ceDeletePatient, 0);
            this.ceDeletePatient.Location = new System.Drawing.Point(11, 321);
            this.ceDeletePatient.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceDeletePatient.Name = "ceDeletePatient";
            this.ceDeletePatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceDeletePatient.Properties.Appearance.Options.UseFont = true;
            this.ceDeletePatient.Properties.Caption = "删除患者";
            this.tablePanel4.SetRow(this.ceDeletePatient, 5);
            this.ceDeletePatient.Size = new System.Drawing.Size(235, 28);
            this.ceDeletePatient.TabIndex = 9;
            // 
            // ceEditPatient
            // 
            this.tablePanel4.SetColumn(this.ceEditPatient, 0);
            this.ceEditPatient.Location = new System.Drawing.Point(11, 260);
            this.ceEditPatient.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceEditPatient.Name = "ceEditPatient";
            this.ceEditPatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceEditPatient.Properties.Appearance.Options.UseFont = true;
            this.ceEditPatient.Properties.Caption = "编辑患者";
            this.tablePanel4.SetRow(this.ceEditPatient, 4);
            this.ceEditPatient.Size = new System.Drawing.Size(235, 28);
            this.ceEditPatient.TabIndex = 8;
            // 
            // ceExportData
            // 
            this.tablePanel4.SetColumn(this.ceExportData, 0);
            this.ceExportData.Location = new System.Drawing.Point(11, 138);
            this.ceExportData.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceExportData.Name = "ceExportData";
            this.ceExportData.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceExportData.Properties.Appearance.Options.UseFont = true;
            this.ceExportData.Properties.Caption = "导出病历";
            this.tablePanel4.SetRow(this.ceExportData, 2);
            this.ceExportData.Size = new System.Drawing.Size(235, 28);
            this.ceExportData.TabIndex = 3;
            // 
            // ceCreatePatient
            // 
            this.tablePanel4.SetColumn(this.ceCreatePatient, 0);
            this.ceCreatePatient.Location = new System.Drawing.Point(11, 199);
            this.ceCreatePatient.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceCreatePatient.Name = "ceCreatePatient";
            this.ceCreatePatient.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceCreatePatient.Properties.Appearance.Options.UseFont = true;
            this.ceCreatePatient.Properties.Caption = "新建患者";
            this.tablePanel4.SetRow(this.ceCreatePatient, 3);
            this.ceCreatePatient.Size = new System.Drawing.Size(235, 28);
            this.ceCreatePatient.TabIndex = 7;
            // 
            // ceSystemSetting
            // 
            this.tablePanel4.SetColumn(this.ceSystemSetting, 0);
            this.ceSystemSetting.Location = new System.Drawing.Point(11, 77);
            this.ceSystemSetting.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceSystemSetting.Name = "ceSystemSetting";
            this.ceSystemSetting.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceSystemSetting.Properties.Appearance.Options.UseFont = true;
            this.ceSystemSetting.Properties.Caption = "系统设置";
            this.tablePanel4.SetRow(this.ceSystemSetting, 1);
            this.ceSystemSetting.Size = new System.Drawing.Size(235, 28);
            this.ceSystemSetting.TabIndex = 1;
            // 
            // ceUserManage
            // 
            this.tablePanel4.SetColumn(this.ceUserManage, 0);
            this.ceUserManage.Location = new System.Drawing.Point(11, 16);
            this.ceUserManage.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.ceUserManage.Name = "ceUserManage";
            this.ceUserManage.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceUserManage.Properties.Appearance.Options.UseFont = true;
            this.ceUserManage.Properties.Caption = "用户管理";
            this.tablePanel4.SetRow(this.ceUserManage, 0);
            this.ceUserManage.Size = new System.Drawing.Size(235, 28);
            this.ceUserManage.TabIndex = 0;
            // 
            // gcRole
            // 
            this.gcRole.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gcRole.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.gcRole, 1);
            this.gcRole.Controls.Add(this.tablePanel3);
            this.gcRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRole.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcRole.Location = new System.Drawing.Point(15, 3);
            this.gcRole.Name = "gcRole";
            this.tablePanel1.SetRow(this.gcRole, 0);
            this.gcRole.Size = new System.Drawing.Size(315, 454);
            this.gcRole.TabIndex = 0;
            this.gcRole.Text = "角色";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 66F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel3.Controls.Add(this.gridRoles);
            this.tablePanel3.Controls.Add(this.btnCreateRole);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 26);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 83F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel3.Size = new System.Drawing.Size(311, 426);
            this.tablePanel3.TabIndex = 0;
            // 
            // gridRoles
            // 
            this.tablePanel3.SetColumn(this.gridRoles, 1);
            this.tablePanel3.SetColumnSpan(this.gridRoles, 2);
            this.gridRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRoles.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(31, 44, 63);
            this.gridRoles.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridRoles.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridRoles.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridRoles.Location = new System.Drawing.Point(9, 67);
            this.gridRoles.MainView = this.gridView2;
            this.gridRoles.Name = "gridRoles";
            this.gridRoles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemPictureEdit1});
            this.tablePanel3.SetRow(this.gridRoles, 2);
            this.gridRoles.Size = new System.Drawing.Size(293, 348);
            this.gridRoles.TabIndex = 1;
            this.gridRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView2.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView2.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView2.Appearance.Row.Options.UseFont = true;
            this.gridView2.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView2.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRoleIndex,
            this.colRoleName,
            this.colRoleIcon,
            this.colRoleSpace});
            this.gridView2.FixedLineWidth = 3;
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView2.GridControl = this.gridRoles;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowColumnResizing = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.RowHeight = 30;
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            this.gridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView2_MouseDown);
            // 
            // colRoleIndex
            // 
            this.colRoleIndex.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colRoleIndex.AppearanceCell.Options.UseFont = true;
            this.colRoleIndex.AppearanceCell.Options.UseTextOptions = true;
            this.colRoleIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colRoleIndex.FieldName = "Id";
            this.colRoleIndex.MaxWidth = 35;
            this.colRoleIndex.MinWidth = 35;
            this.colRoleIndex.Name = "colRoleIndex";
            this.colRoleIndex.Visible = true;
            this.colRoleIndex.VisibleIndex = 0;
            this.colRoleIndex.Width = 35;
            // 
            // colRoleName
            // 
            this.colRoleName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colRoleName.AppearanceCell.Options.UseFont = true;
            this.colRoleName.AppearanceCell.Options.UseTextOptions = true;
            this.colRoleName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colRoleName.FieldName = "Name";
            this.colRoleName.MinWidth = 25;
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 1;
            this.colRoleName.Width = 226;
            // 
            // colRoleIcon
            // 
            this.colRoleIcon.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colRoleIcon.FieldName = "Icon";
            this.colRoleIcon.MaxWidth = 25;
            this.colRoleIcon.MinWidth = 25;
            this.colRoleIcon.Name = "colRoleIcon";
            this.colRoleIcon.Visible = true;
            this.colRoleIcon.VisibleIndex = 2;
            this.colRoleIcon.Width = 25;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AllowFocused = false;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ShowMenu = false;
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // colRoleSpace
            // 
            this.colRoleSpace.MaxWidth = 10;
            this.colRoleSpace.MinWidth = 11;
            this.colRoleSpace.Name = "colRoleSpace";
            this.colRoleSpace.Visible = true;
            this.colRoleSpace.VisibleIndex = 3;
            this.colRoleSpace.Width = 11;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.删除1;
            serializableAppearanceObject1.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit1
            // 
            this.repositoryItemColorPickEdit1.AutoHeight = false;
            this.repositoryItemColorPickEdit1.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit1.Name = "repositoryItemColorPickEdit1";
            // 
            // btnCreateRole
            // 
            this.btnCreateRole.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCreateRole.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnCreateRole, 1);
            this.btnCreateRole.Location = new System.Drawing.Point(9, 18);
            this.btnCreateRole.Name = "btnCreateRole";
            this.tablePanel3.SetRow(this.btnCreateRole, 1);
            this.btnCreateRole.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCreateRole.Size = new System.Drawing.Size(87, 40);
            this.btnCreateRole.TabIndex = 0;
            this.btnCreateRole.Text = "新建角色";
            this.btnCreateRole.Click += new System.EventHandler(this.btnCreateRole_Click);
            // 
            // xtpUser
            // 
            this.xtpUser.Controls.Add(this.tablePanel2);
            this.xtpUser.Margin = new System.Windows.Forms.Padding(0);
            this.xtpUser.Name = "xtpUser";
            this.xtpUser.Size = new System.Drawing.Size(617, 535);
            this.xtpUser.Text = "用户";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel2.Appearance.Options.UseBackColor = true;
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel2.Controls.Add(this.btnModifyPassword);
            this.tablePanel2.Controls.Add(this.btnUserSubmit);
            this.tablePanel2.Controls.Add(this.gridUsers);
            this.tablePanel2.Controls.Add(this.btnCreateUser);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 38F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel2.Size = new System.Drawing.Size(617, 535);
            this.tablePanel2.TabIndex = 0;
            // 
            // btnModifyPassword
            // 
            this.btnModifyPassword.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnModifyPassword.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnModifyPassword, 2);
            this.btnModifyPassword.Location = new System.Drawing.Point(108, 14);
            this.btnModifyPassword.Name = "btnModifyPassword";
            this.tablePanel2.SetRow(this.btnModifyPassword, 1);
            this.btnModifyPassword.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnModifyPassword.Size = new System.Drawing.Size(87, 36);
            this.btnModifyPassword.TabIndex = 3;
            this.btnModifyPassword.Text = "修改密码";
            this.btnModifyPassword.Click += new System.EventHandler(this.btnModifyPassword_Click);
            // 
            // btnUserSubmit
            // 
            this.btnUserSubmit.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnUserSubmit.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnUserSubmit, 4);
            this.btnUserSubmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUserSubmit.Location = new System.Drawing.Point(509, 485);
            this.btnUserSubmit.Name = "btnUserSubmit";
            this.tablePanel2.SetRow(this.btnUserSubmit, 5);
            this.btnUserSubmit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnUserSubmit.Size = new System.Drawing.Size(93, 37);
            this.btnUserSubmit.TabIndex = 2;
            this.btnUserSubmit.Text = "确定";
            this.btnUserSubmit.Click += new System.EventHandler(this.btnUserSubmit_Click);
            // 
            // gridUsers
            // 
            this.tablePanel2.SetColumn(this.gridUsers, 1);
            this.tablePanel2.SetColumnSpan(this.gridUsers, 4);
            this.gridUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUsers.Location = new System.Drawing.Point(15, 68);
            this.gridUsers.MainView = this.gridView1;
            this.gridUsers.Name = "gridUsers";
            this.gridUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.buttonDelete,
            this.repositoryItemPictureEdit2});
            this.tablePanel2.SetRow(this.gridUsers, 3);
            this.gridUsers.Size = new System.Drawing.Size(587, 208);
            this.gridUsers.TabIndex = 1;
            this.gridUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridUsers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridUsers_MouseDoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HideSelectionRow.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView1.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.ColumnPanelRowHeight = 30;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIndex,
            this.colID,
            this.colName,
            this.colRole,
            this.colIcon,
            this.colUserSpace});
            this.gridView1.DetailVerticalIndent = 5;
            this.gridView1.FixedLineWidth = 3;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridUsers;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsPrint.PrintVertLines = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.RowHeight = 30;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // colIndex
            // 
            this.colIndex.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colIndex.AppearanceHeader.Options.UseFont = true;
            this.colIndex.FieldName = "Id";
            this.colIndex.MaxWidth = 30;
            this.colIndex.MinWidth = 30;
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.ShowCaption = false;
            this.colIndex.Visible = true;
            this.colIndex.VisibleIndex = 0;
            this.colIndex.Width = 30;
            // 
            // colID
            // 
            this.colID.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colID.AppearanceHeader.Options.UseFont = true;
            this.colID.Caption = "用户名";
            this.colID.FieldName = "Account";
            this.colID.MinWidth = 25;
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 1;
            this.colID.Width = 187;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.Caption = "姓名";
            this.colName.FieldName = "RealName";
            this.colName.MinWidth = 25;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 187;
            // 
            // colRole
            // 
            this.colRole.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colRole.AppearanceHeader.Options.UseFont = true;
            this.colRole.Caption = "角色";
            this.colRole.FieldName = "RefRole.Name";
            this.colRole.MinWidth = 25;
            this.colRole.Name = "colRole";
            this.colRole.Visible = true;
            this.colRole.VisibleIndex = 3;
            this.colRole.Width = 153;
            // 
            // colIcon
            // 
            this.colIcon.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colIcon.AppearanceHeader.Options.UseFont = true;
            this.colIcon.Caption = " ";
            this.colIcon.ColumnEdit = this.repositoryItemPictureEdit2;
            this.colIcon.FieldName = "Icon";
            this.colIcon.MaxWidth = 25;
            this.colIcon.MinWidth = 25;
            this.colIcon.Name = "colIcon";
            this.colIcon.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 4;
            this.colIcon.Width = 25;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.AllowFocused = false;
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ShowMenu = false;
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // colUserSpace
            // 
            this.colUserSpace.Caption = " ";
            this.colUserSpace.MaxWidth = 15;
            this.colUserSpace.MinWidth = 15;
            this.colUserSpace.Name = "colUserSpace";
            this.colUserSpace.Visible = true;
            this.colUserSpace.VisibleIndex = 5;
            this.colUserSpace.Width = 15;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Appearance.Options.UseTextOptions = true;
            this.buttonDelete.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.buttonDelete.AutoHeight = false;
            editorButtonImageOptions2.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.删除1;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseBorderColor = true;
            this.buttonDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "删除", 5, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonDelete.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnCreateUser
            // 
            this.btnCreateUser.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCreateUser.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnCreateUser, 1);
            this.btnCreateUser.Location = new System.Drawing.Point(15, 14);
            this.btnCreateUser.Name = "btnCreateUser";
            this.tablePanel2.SetRow(this.btnCreateUser, 1);
            this.btnCreateUser.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCreateUser.Size = new System.Drawing.Size(87, 36);
            this.btnCreateUser.TabIndex = 0;
            this.btnCreateUser.Text = "新建用户";
            this.btnCreateUser.Click += new System.EventHandler(this.btnCreateUser_Click);
            // 
            // FrmUserManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(789, 537);
            this.Controls.Add(this.tabControlUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmUserManage.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.logo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.FrmUserManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlUser)).EndInit();
            this.tabControlUser.ResumeLayout(false);
            this.xtpPermissionManage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPermission)).EndInit();
            this.gcPermission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cePrintReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeletePatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEditPatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCreatePatient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSystemSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUserManage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRole)).EndInit();
            this.gcRole.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            this.xtpUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControlUser;
        private DevExpress.XtraTab.XtraTabPage xtpPermissionManage;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnPermissionSubmit;
        private DevExpress.XtraEditors.GroupControl gcPermission;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.CheckEdit cePrintReport;
        private DevExpress.XtraEditors.CheckEdit ceDeletePatient;
        private DevExpress.XtraEditors.CheckEdit ceEditPatient;
        private DevExpress.XtraEditors.CheckEdit ceCreatePatient;
        private DevExpress.XtraEditors.CheckEdit ceExportData;
        private DevExpress.XtraEditors.CheckEdit ceSystemSetting;
        private DevExpress.XtraEditors.CheckEdit ceUserManage;
        private DevExpress.XtraEditors.GroupControl gcRole;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraGrid.GridControl gridRoles;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleName;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleSpace;
        private DevExpress.XtraEditors.SimpleButton btnCreateRole;
        private DevExpress.XtraTab.XtraTabPage xtpUser;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton btnModifyPassword;
        private DevExpress.XtraEditors.SimpleButton btnUserSubmit;
        private DevExpress.XtraGrid.GridControl gridUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colRole;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit buttonDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colUserSpace;
        private DevExpress.XtraEditors.SimpleButton btnCreateUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
    }
}
