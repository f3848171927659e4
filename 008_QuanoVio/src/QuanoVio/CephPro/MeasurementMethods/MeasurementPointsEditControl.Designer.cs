namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementPointsEditControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementPointsEditControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.xtcPointEdit = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.peCustomPoint = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.btnMove = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefreshCustomPoint = new DevExpress.XtraEditors.CheckButton();
            this.btnSubmitCustomPoint = new DevExpress.XtraEditors.CheckButton();
            this.btnPaint = new DevExpress.XtraEditors.CheckButton();
            this.mmeCustomPointDescription = new DevExpress.XtraEditors.MemoEdit();
            this.teCustomPointName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.pePointDisplay = new DevExpress.XtraEditors.PictureEdit();
            this.btnRemoveCalcPoints = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCalcPoints = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.gcItemsAlternativePoints = new DevExpress.XtraEditors.GroupControl();
            this.gridMeasurementCalcAlternativePoint = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementCalcAlternativePoint = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gcItemsSelectedPoints = new DevExpress.XtraEditors.GroupControl();
            this.gridMeasurementCalcSelectedPoint = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementCalcSelectedPoint = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectedPointsId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.peResultPoint = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.teResultPointDescription = new DevExpress.XtraEditors.TextEdit();
            this.teResultPointName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcPointEdit)).BeginInit();
            this.xtcPointEdit.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).BeginInit();
            this.tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peCustomPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeCustomPointDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomPointName.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).BeginInit();
            this.tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pePointDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).BeginInit();
            this.tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemsAlternativePoints)).BeginInit();
            this.gcItemsAlternativePoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementCalcAlternativePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementCalcAlternativePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemsSelectedPoints)).BeginInit();
            this.gcItemsSelectedPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementCalcSelectedPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementCalcSelectedPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).BeginInit();
            this.tablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peResultPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teResultPointDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teResultPointName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 65F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F)});
            this.tablePanel1.Controls.Add(this.xtcPointEdit);
            this.tablePanel1.Controls.Add(this.tablePanel5);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 65F)});
            this.tablePanel1.Size = new System.Drawing.Size(1227, 766);
            this.tablePanel1.TabIndex = 2;
            // 
            // xtcPointEdit
            // 
            this.xtcPointEdit.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtcPointEdit.AppearancePage.Header.Options.UseFont = true;
            this.xtcPointEdit.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtcPointEdit.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.xtcPointEdit, 0);
            this.tablePanel1.SetColumnSpan(this.xtcPointEdit, 3);
            this.xtcPointEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcPointEdit.Location = new System.Drawing.Point(3, 3);
            this.xtcPointEdit.Name = "xtcPointEdit";
            this.tablePanel1.SetRow(this.xtcPointEdit, 0);
            this.xtcPointEdit.SelectedTabPage = this.xtraTabPage1;
            this.xtcPointEdit.Size = new System.Drawing.Size(1221, 695);
            this.xtcPointEdit.TabIndex = 6;
            this.xtcPointEdit.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtcPointEdit.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcPointEdit_SelectedPageChanged);
            this.xtcPointEdit.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.xtcPointEdit_Selecting);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tablePanel2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1219, 654);
            this.xtraTabPage1.Text = "自定义点";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel2.Controls.Add(this.panelControl1);
            this.tablePanel2.Controls.Add(this.mmeCustomPointDescription);
            this.tablePanel2.Controls.Add(this.teCustomPointName);
            this.tablePanel2.Controls.Add(this.labelControl2);
            this.tablePanel2.Controls.Add(this.labelControl1);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 19F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel2.Size = new System.Drawing.Size(1219, 654);
            this.tablePanel2.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.tablePanel2.SetColumn(this.panelControl1, 1);
            this.panelControl1.Controls.Add(this.tablePanel3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(13, 13);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel2.SetRow(this.panelControl1, 1);
            this.tablePanel2.SetRowSpan(this.panelControl1, 2);
            this.panelControl1.Size = new System.Drawing.Size(594, 628);
            this.panelControl1.TabIndex = 14;
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel3.Controls.Add(this.panelControl5);
            this.tablePanel3.Controls.Add(this.panelControl2);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 2);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
            this.tablePanel3.Size = new System.Drawing.Size(590, 624);
            this.tablePanel3.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel3.SetColumn(this.panelControl5, 0);
            this.panelControl5.Controls.Add(this.tablePanel11);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(3, 63);
            this.panelControl5.Name = "panelControl5";
            this.tablePanel3.SetRow(this.panelControl5, 1);
            this.panelControl5.Size = new System.Drawing.Size(584, 558);
            this.panelControl5.TabIndex = 1;
            // 
            // tablePanel11
            // 
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 0F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 0F)});
            this.tablePanel11.Controls.Add(this.peCustomPoint);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(0, 0);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 0F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 0F)});
            this.tablePanel11.Size = new System.Drawing.Size(584, 558);
            this.tablePanel11.TabIndex = 0;
            // 
            // peCustomPoint
            // 
            this.tablePanel11.SetColumn(this.peCustomPoint, 1);
            this.peCustomPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peCustomPoint.EditValue = global::QuanoVio.CephPro.Properties.Resources.newnavimage_HD;
            this.peCustomPoint.Location = new System.Drawing.Point(0, 0);
            this.peCustomPoint.Margin = new System.Windows.Forms.Padding(0);
            this.peCustomPoint.Name = "peCustomPoint";
            this.peCustomPoint.Properties.AllowFocused = false;
            this.peCustomPoint.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peCustomPoint.Properties.Appearance.Options.UseBackColor = true;
            this.peCustomPoint.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peCustomPoint.Properties.NullText = " ";
            this.peCustomPoint.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peCustomPoint.Properties.ShowMenu = false;
            this.peCustomPoint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel11.SetRow(this.peCustomPoint, 1);
            this.peCustomPoint.Size = new System.Drawing.Size(584, 558);
            this.peCustomPoint.TabIndex = 9;
            this.peCustomPoint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.peCustomPoint_MouseClick);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel3.SetColumn(this.panelControl2, 0);
            this.panelControl2.Controls.Add(this.tablePanel4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel3.SetRow(this.panelControl2, 0);
            this.panelControl2.Size = new System.Drawing.Size(590, 60);
            this.panelControl2.TabIndex = 0;
            // 
            // tablePanel4
            // 
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F)});
            this.tablePanel4.Controls.Add(this.btnMove);
            this.tablePanel4.Controls.Add(this.btnRefreshCustomPoint);
            this.tablePanel4.Controls.Add(this.btnSubmitCustomPoint);
            this.tablePanel4.Controls.Add(this.btnPaint);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(0, 0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel4.Size = new System.Drawing.Size(590, 60);
            this.tablePanel4.TabIndex = 0;
            // 
            // btnMove
            // 
            this.btnMove.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnMove.Appearance.Options.UseBackColor = true;
            this.btnMove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnMove, 5);
            this.btnMove.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnMove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMove.ImageOptions.SvgImage")));
            this.btnMove.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnMove.Location = new System.Drawing.Point(144, 12);
            this.btnMove.Margin = new System.Windows.Forms.Padding(2);
            this.btnMove.MinimumSize = new System.Drawing.Size(0, 35);
            this.btnMove.Name = "btnMove";
            this.tablePanel4.SetRow(this.btnMove, 0);
            this.btnMove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnMove.Size = new System.Drawing.Size(59, 35);
            this.btnMove.TabIndex = 4;
            this.btnMove.Visible = false;
            // 
            // btnRefreshCustomPoint
            // 
            this.btnRefreshCustomPoint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshCustomPoint.Appearance.Options.UseBackColor = true;
            this.btnRefreshCustomPoint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnRefreshCustomPoint, 7);
            this.btnRefreshCustomPoint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnRefreshCustomPoint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRefreshCustomPoint.ImageOptions.SvgImage")));
            this.btnRefreshCustomPoint.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnRefreshCustomPoint.Location = new System.Drawing.Point(525, 9);
            this.btnRefreshCustomPoint.Name = "btnRefreshCustomPoint";
            this.tablePanel4.SetRow(this.btnRefreshCustomPoint, 0);
            this.btnRefreshCustomPoint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRefreshCustomPoint.Size = new System.Drawing.Size(57, 42);
            this.btnRefreshCustomPoint.TabIndex = 9;
            this.btnRefreshCustomPoint.CheckedChanged += new System.EventHandler(this.btnRefreshCustomPoint_CheckedChanged);
            // 
            // btnSubmitCustomPoint
            // 
            this.btnSubmitCustomPoint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmitCustomPoint.Appearance.Options.UseBackColor = true;
            this.btnSubmitCustomPoint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnSubmitCustomPoint, 3);
            this.btnSubmitCustomPoint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSubmitCustomPoint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSubmitCustomPoint.ImageOptions.SvgImage")));
            this.btnSubmitCustomPoint.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnSubmitCustomPoint.Location = new System.Drawing.Point(76, 9);
            this.btnSubmitCustomPoint.Name = "btnSubmitCustomPoint";
            this.tablePanel4.SetRow(this.btnSubmitCustomPoint, 0);
            this.btnSubmitCustomPoint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSubmitCustomPoint.Size = new System.Drawing.Size(57, 42);
            this.btnSubmitCustomPoint.TabIndex = 8;
            this.btnSubmitCustomPoint.CheckedChanged += new System.EventHandler(this.btnSubmitCustomPoint_CheckedChanged);
            // 
            // btnPaint
            // 
            this.btnPaint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPaint.Appearance.Options.UseBackColor = true;
            this.btnPaint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnPaint, 1);
            this.btnPaint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPaint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPaint.ImageOptions.SvgImage")));
            this.btnPaint.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnPaint.Location = new System.Drawing.Point(8, 9);
            this.btnPaint.Name = "btnPaint";
            this.tablePanel4.SetRow(this.btnPaint, 0);
            this.btnPaint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnPaint.Size = new System.Drawing.Size(57, 42);
            this.btnPaint.TabIndex = 7;
            this.btnPaint.CheckedChanged += new System.EventHandler(this.btnPaint_CheckedChanged);
            // 
            // mmeCustomPointDescription
            // 
            this.tablePanel2.SetColumn(this.mmeCustomPointDescription, 3);
            this.mmeCustomPointDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeCustomPointDescription.EditValue = "";
            this.mmeCustomPointDescription.Location = new System.Drawing.Point(712, 73);
            this.mmeCustomPointDescription.Name = "mmeCustomPointDescription";
            this.mmeCustomPointDescription.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.mmeCustomPointDescription.Properties.Appearance.Options.UseFont = true;
            this.mmeCustomPointDescription.Properties.MaxLength = 200;
            this.mmeCustomPointDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tablePanel2.SetRow(this.mmeCustomPointDescription, 2);
            this.mmeCustomPointDescription.Size = new System.Drawing.Size(494, 568);
            this.mmeCustomPointDescription.TabIndex = 13;
            // 
            // teCustomPointName
            // 
            this.tablePanel2.SetColumn(this.teCustomPointName, 3);
            this.teCustomPointName.Location = new System.Drawing.Point(712, 25);
            this.teCustomPointName.Name = "teCustomPointName";
            this.teCustomPointName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.teCustomPointName.Properties.Appearance.Options.UseFont = true;
            this.teCustomPointName.Properties.Mask.EditMask = "[\\u4e00-\\u9fa5a-zA-Z0-9\\-\\_()' ]+";
            this.teCustomPointName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teCustomPointName.Properties.Mask.ShowPlaceHolders = false;
            this.teCustomPointName.Properties.MaxLength = 30;
            this.tablePanel2.SetRow(this.teCustomPointName, 1);
            this.teCustomPointName.Size = new System.Drawing.Size(494, 30);
            this.teCustomPointName.TabIndex = 12;
            this.teCustomPointName.EditValueChanged += new System.EventHandler(this.teCustomPointName_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel2.SetColumn(this.labelControl2, 2);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(613, 73);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel2.SetRow(this.labelControl2, 2);
            this.labelControl2.Size = new System.Drawing.Size(94, 568);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "描述";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel2.SetColumn(this.labelControl1, 2);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(613, 13);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel2.SetRow(this.labelControl1, 1);
            this.labelControl1.Size = new System.Drawing.Size(94, 54);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "名称";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tablePanel6);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1219, 654);
            this.xtraTabPage2.Text = "计算所得点";
            // 
            // tablePanel6
            // 
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel6.Controls.Add(this.tablePanel12);
            this.tablePanel6.Controls.Add(this.tablePanel10);
            this.tablePanel6.Controls.Add(this.gcItemsAlternativePoints);
            this.tablePanel6.Controls.Add(this.gcItemsSelectedPoints);
            this.tablePanel6.Controls.Add(this.panelControl3);
            this.tablePanel6.Controls.Add(this.tablePanel7);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(0, 0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel6.Size = new System.Drawing.Size(1219, 654);
            this.tablePanel6.TabIndex = 2;
            // 
            // tablePanel12
            // 
            this.tablePanel6.SetColumn(this.tablePanel12, 3);
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel12.Controls.Add(this.pePointDisplay);
            this.tablePanel12.Controls.Add(this.btnRemoveCalcPoints);
            this.tablePanel12.Controls.Add(this.btnAddCalcPoints);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Location = new System.Drawing.Point(546, 68);
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel6.SetRow(this.tablePanel12, 3);
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tablePanel6.SetRowSpan(this.tablePanel12, 3);
            this.tablePanel12.Size = new System.Drawing.Size(394, 517);
            this.tablePanel12.TabIndex = 13;
            // 
            // pePointDisplay
            // 
            this.tablePanel12.SetColumn(this.pePointDisplay, 0);
            this.tablePanel12.SetColumnSpan(this.pePointDisplay, 3);
            this.pePointDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePointDisplay.Location = new System.Drawing.Point(5, 62);
            this.pePointDisplay.Margin = new System.Windows.Forms.Padding(5);
            this.pePointDisplay.Name = "pePointDisplay";
            this.pePointDisplay.Properties.AllowFocused = false;
            this.pePointDisplay.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.pePointDisplay.Properties.Appearance.Options.UseBackColor = true;
            this.pePointDisplay.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pePointDisplay.Properties.NullText = " ";
            this.pePointDisplay.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pePointDisplay.Properties.ShowMenu = false;
            this.pePointDisplay.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel12.SetRow(this.pePointDisplay, 1);
            this.pePointDisplay.Size = new System.Drawing.Size(384, 450);
            this.pePointDisplay.TabIndex = 13;
            // 
            // btnRemoveCalcPoints
            // 
            this.tablePanel12.SetColumn(this.btnRemoveCalcPoints, 0);
            this.btnRemoveCalcPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemoveCalcPoints.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnRemoveCalcPoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemoveCalcPoints.ImageOptions.SvgImage")));
            this.btnRemoveCalcPoints.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnRemoveCalcPoints.Location = new System.Drawing.Point(2, 2);
            this.btnRemoveCalcPoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemoveCalcPoints.Name = "btnRemoveCalcPoints";
            this.tablePanel12.SetRow(this.btnRemoveCalcPoints, 0);
            this.btnRemoveCalcPoints.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRemoveCalcPoints.Size = new System.Drawing.Size(127, 43);
            this.btnRemoveCalcPoints.TabIndex = 10;
            this.btnRemoveCalcPoints.Click += new System.EventHandler(this.btnRemoveCalcPoints_Click);
            // 
            // btnAddCalcPoints
            // 
            this.tablePanel12.SetColumn(this.btnAddCalcPoints, 2);
            this.btnAddCalcPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddCalcPoints.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.btnAddCalcPoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddCalcPoints.ImageOptions.SvgImage")));
            this.btnAddCalcPoints.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddCalcPoints.Location = new System.Drawing.Point(265, 2);
            this.btnAddCalcPoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddCalcPoints.Name = "btnAddCalcPoints";
            this.tablePanel12.SetRow(this.btnAddCalcPoints, 0);
            this.btnAddCalcPoints.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddCalcPoints.Size = new System.Drawing.Size(127, 43);
            this.btnAddCalcPoints.TabIndex = 11;
            this.btnAddCalcPoints.Click += new System.EventHandler(this.btnAddCalcPoints_Click);
            // 
            // tablePanel10
            // 
            this.tablePanel6.SetColumn(this.tablePanel10, 1);
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F)});
            this.tablePanel6.SetColumnSpan(this.tablePanel10, 5);
            this.tablePanel10.Controls.Add(this.labelControl11);
            this.tablePanel10.Controls.Add(this.labelControl10);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Location = new System.Drawing.Point(266, 588);
            this.tablePanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel6.SetRow(this.tablePanel10, 6);
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel10.Size = new System.Drawing.Size(953, 66);
            this.tablePanel10.TabIndex = 12;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(184)))), ((int)(((byte)(1)))));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl11.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel10.SetColumn(this.labelControl11, 1);
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Location = new System.Drawing.Point(82, 3);
            this.labelControl11.Name = "labelControl11";
            this.tablePanel10.SetRow(this.labelControl11, 0);
            this.labelControl11.Size = new System.Drawing.Size(868, 60);
            this.labelControl11.TabIndex = 15;
            this.labelControl11.Text = "P1、P2、P3、P4四点必须不相同；P1、P2、P3、P4四点不能选择已经作为标记点的点；若已经将P1、P2、P3、P4四个点作为需要计算的点，则P1、P2、P3、P4四点不能再设置为标记点";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(184)))), ((int)(((byte)(1)))));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl10.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel10.SetColumn(this.labelControl10, 0);
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Location = new System.Drawing.Point(10, 3);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.labelControl10.Name = "labelControl10";
            this.tablePanel10.SetRow(this.labelControl10, 0);
            this.labelControl10.Size = new System.Drawing.Size(66, 60);
            this.labelControl10.TabIndex = 14;
            this.labelControl10.Text = "注：";
            // 
            // gcItemsAlternativePoints
            // 
            this.gcItemsAlternativePoints.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.gcItemsAlternativePoints.AppearanceCaption.Options.UseFont = true;
            this.tablePanel6.SetColumn(this.gcItemsAlternativePoints, 5);
            this.gcItemsAlternativePoints.Controls.Add(this.gridMeasurementCalcAlternativePoint);
            this.gcItemsAlternativePoints.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.gcItemsAlternativePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItemsAlternativePoints.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcItemsAlternativePoints.Location = new System.Drawing.Point(956, 68);
            this.gcItemsAlternativePoints.Name = "gcItemsAlternativePoints";
            this.tablePanel6.SetRow(this.gcItemsAlternativePoints, 3);
            this.tablePanel6.SetRowSpan(this.gcItemsAlternativePoints, 3);
            this.gcItemsAlternativePoints.Size = new System.Drawing.Size(260, 517);
            this.gcItemsAlternativePoints.TabIndex = 9;
            this.gcItemsAlternativePoints.Text = "可选点";
            // 
            // gridMeasurementCalcAlternativePoint
            // 
            this.gridMeasurementCalcAlternativePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementCalcAlternativePoint.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementCalcAlternativePoint.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementCalcAlternativePoint.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementCalcAlternativePoint.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementCalcAlternativePoint.Location = new System.Drawing.Point(2, 31);
            this.gridMeasurementCalcAlternativePoint.MainView = this.viewMeasurementCalcAlternativePoint;
            this.gridMeasurementCalcAlternativePoint.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gridMeasurementCalcAlternativePoint.Name = "gridMeasurementCalcAlternativePoint";
            this.gridMeasurementCalcAlternativePoint.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2,
            this.repositoryItemColorPickEdit2,
            this.repositoryItemPictureEdit2});
            this.gridMeasurementCalcAlternativePoint.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementCalcAlternativePoint.Size = new System.Drawing.Size(256, 484);
            this.gridMeasurementCalcAlternativePoint.TabIndex = 4;
            this.gridMeasurementCalcAlternativePoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementCalcAlternativePoint});
            // 
            // viewMeasurementCalcAlternativePoint
            // 
            this.viewMeasurementCalcAlternativePoint.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcAlternativePoint.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementCalcAlternativePoint.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcAlternativePoint.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementCalcAlternativePoint.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcAlternativePoint.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementCalcAlternativePoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewMeasurementCalcAlternativePoint.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.viewMeasurementCalcAlternativePoint.FixedLineWidth = 3;
            this.viewMeasurementCalcAlternativePoint.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementCalcAlternativePoint.GridControl = this.gridMeasurementCalcAlternativePoint;
            this.viewMeasurementCalcAlternativePoint.Name = "viewMeasurementCalcAlternativePoint";
            this.viewMeasurementCalcAlternativePoint.OptionsBehavior.Editable = false;
            this.viewMeasurementCalcAlternativePoint.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementCalcAlternativePoint.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementCalcAlternativePoint.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementCalcAlternativePoint.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementCalcAlternativePoint.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementCalcAlternativePoint.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementCalcAlternativePoint.OptionsSelection.MultiSelect = true;
            this.viewMeasurementCalcAlternativePoint.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementCalcAlternativePoint.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementCalcAlternativePoint.OptionsView.ShowIndicator = false;
            this.viewMeasurementCalcAlternativePoint.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementCalcAlternativePoint.RowHeight = 30;
            this.viewMeasurementCalcAlternativePoint.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.viewMeasurementCalcAlternativePoint_RowClick);
            this.viewMeasurementCalcAlternativePoint.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementCalcAlternativePoint_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.FieldName = "NameStr";
            this.gridColumn1.MinWidth = 10;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 35;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            serializableAppearanceObject1.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit2
            // 
            this.repositoryItemColorPickEdit2.AutoHeight = false;
            this.repositoryItemColorPickEdit2.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit2.Name = "repositoryItemColorPickEdit2";
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.AllowFocused = false;
            this.repositoryItemPictureEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.NullText = " ";
            this.repositoryItemPictureEdit2.ShowMenu = false;
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gcItemsSelectedPoints
            // 
            this.gcItemsSelectedPoints.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.gcItemsSelectedPoints.AppearanceCaption.Options.UseFont = true;
            this.tablePanel6.SetColumn(this.gcItemsSelectedPoints, 1);
            this.gcItemsSelectedPoints.Controls.Add(this.gridMeasurementCalcSelectedPoint);
            buttonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonImageOptions1.SvgImage")));
            buttonImageOptions1.SvgImageSize = new System.Drawing.Size(20, 20);
            buttonImageOptions2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonImageOptions2.SvgImage")));
            buttonImageOptions2.SvgImageSize = new System.Drawing.Size(20, 20);
            this.gcItemsSelectedPoints.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", 1, true, null, true, false, true, null, -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("", true, buttonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", 2, true, null, true, false, true, null, -1)});
            this.gcItemsSelectedPoints.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.gcItemsSelectedPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItemsSelectedPoints.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcItemsSelectedPoints.Location = new System.Drawing.Point(269, 68);
            this.gcItemsSelectedPoints.Name = "gcItemsSelectedPoints";
            this.tablePanel6.SetRow(this.gcItemsSelectedPoints, 3);
            this.tablePanel6.SetRowSpan(this.gcItemsSelectedPoints, 3);
            this.gcItemsSelectedPoints.Size = new System.Drawing.Size(260, 517);
            this.gcItemsSelectedPoints.TabIndex = 8;
            this.gcItemsSelectedPoints.Text = "已选点";
            this.gcItemsSelectedPoints.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.gcItemsSelectedPoints_CustomButtonClick);
            // 
            // gridMeasurementCalcSelectedPoint
            // 
            this.gridMeasurementCalcSelectedPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementCalcSelectedPoint.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementCalcSelectedPoint.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementCalcSelectedPoint.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementCalcSelectedPoint.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementCalcSelectedPoint.Location = new System.Drawing.Point(2, 31);
            this.gridMeasurementCalcSelectedPoint.MainView = this.viewMeasurementCalcSelectedPoint;
            this.gridMeasurementCalcSelectedPoint.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gridMeasurementCalcSelectedPoint.Name = "gridMeasurementCalcSelectedPoint";
            this.gridMeasurementCalcSelectedPoint.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemPictureEdit1});
            this.gridMeasurementCalcSelectedPoint.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementCalcSelectedPoint.Size = new System.Drawing.Size(256, 484);
            this.gridMeasurementCalcSelectedPoint.TabIndex = 4;
            this.gridMeasurementCalcSelectedPoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementCalcSelectedPoint});
            // 
            // viewMeasurementCalcSelectedPoint
            // 
            this.viewMeasurementCalcSelectedPoint.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcSelectedPoint.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementCalcSelectedPoint.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcSelectedPoint.Appearance.HeaderPanel.Options.UseFont = true;
            this.viewMeasurementCalcSelectedPoint.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcSelectedPoint.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementCalcSelectedPoint.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementCalcSelectedPoint.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementCalcSelectedPoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewMeasurementCalcSelectedPoint.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedPointsId,
            this.colSelectedPoints});
            this.viewMeasurementCalcSelectedPoint.FixedLineWidth = 3;
            this.viewMeasurementCalcSelectedPoint.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementCalcSelectedPoint.GridControl = this.gridMeasurementCalcSelectedPoint;
            this.viewMeasurementCalcSelectedPoint.Name = "viewMeasurementCalcSelectedPoint";
            this.viewMeasurementCalcSelectedPoint.OptionsBehavior.Editable = false;
            this.viewMeasurementCalcSelectedPoint.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementCalcSelectedPoint.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementCalcSelectedPoint.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementCalcSelectedPoint.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementCalcSelectedPoint.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementCalcSelectedPoint.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementCalcSelectedPoint.OptionsSelection.MultiSelect = true;
            this.viewMeasurementCalcSelectedPoint.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementCalcSelectedPoint.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementCalcSelectedPoint.OptionsView.ShowIndicator = false;
            this.viewMeasurementCalcSelectedPoint.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementCalcSelectedPoint.RowHeight = 30;
            this.viewMeasurementCalcSelectedPoint.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.viewMeasurementCalcSelectedPoint_RowClick);
            this.viewMeasurementCalcSelectedPoint.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementCalcSelectedPoint_FocusedRowChanged);
            // 
            // colSelectedPointsId
            // 
            this.colSelectedPointsId.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.colSelectedPointsId.AppearanceCell.Options.UseFont = true;
            this.colSelectedPointsId.AppearanceCell.Options.UseTextOptions = true;
            this.colSelectedPointsId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSelectedPointsId.FieldName = "PointIndex";
            this.colSelectedPointsId.MinWidth = 25;
            this.colSelectedPointsId.Name = "colSelectedPointsId";
            this.colSelectedPointsId.Visible = true;
            this.colSelectedPointsId.VisibleIndex = 0;
            this.colSelectedPointsId.Width = 50;
            // 
            // colSelectedPoints
            // 
            this.colSelectedPoints.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.colSelectedPoints.AppearanceCell.Options.UseFont = true;
            this.colSelectedPoints.AppearanceCell.Options.UseTextOptions = true;
            this.colSelectedPoints.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSelectedPoints.FieldName = "NameStr";
            this.colSelectedPoints.MinWidth = 10;
            this.colSelectedPoints.Name = "colSelectedPoints";
            this.colSelectedPoints.Visible = true;
            this.colSelectedPoints.VisibleIndex = 1;
            this.colSelectedPoints.Width = 206;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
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
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AllowFocused = false;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.ShowMenu = false;
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl3
            // 
            this.tablePanel6.SetColumn(this.panelControl3, 0);
            this.panelControl3.Controls.Add(this.tablePanel8);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(10, 68);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.panelControl3.Name = "panelControl3";
            this.tablePanel6.SetRow(this.panelControl3, 3);
            this.tablePanel6.SetRowSpan(this.panelControl3, 4);
            this.panelControl3.Size = new System.Drawing.Size(246, 576);
            this.panelControl3.TabIndex = 6;
            // 
            // tablePanel8
            // 
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F)});
            this.tablePanel8.Controls.Add(this.labelControl9);
            this.tablePanel8.Controls.Add(this.labelControl8);
            this.tablePanel8.Controls.Add(this.labelControl7);
            this.tablePanel8.Controls.Add(this.peResultPoint);
            this.tablePanel8.Controls.Add(this.panelControl4);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Location = new System.Drawing.Point(2, 2);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.5F)});
            this.tablePanel8.Size = new System.Drawing.Size(242, 572);
            this.tablePanel8.TabIndex = 0;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 8.5F);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(184)))), ((int)(((byte)(1)))));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel8.SetColumn(this.labelControl9, 0);
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Location = new System.Drawing.Point(3, 495);
            this.labelControl9.Name = "labelControl9";
            this.tablePanel8.SetRow(this.labelControl9, 4);
            this.labelControl9.Size = new System.Drawing.Size(24, 74);
            this.labelControl9.TabIndex = 13;
            this.labelControl9.Text = "注";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(184)))), ((int)(((byte)(1)))));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel8.SetColumn(this.labelControl8, 1);
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Location = new System.Drawing.Point(33, 495);
            this.labelControl8.Name = "labelControl8";
            this.tablePanel8.SetRow(this.labelControl8, 4);
            this.labelControl8.Size = new System.Drawing.Size(206, 74);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = ":P1、P3在一条直线上；P2、P4在一条直线上；P1、P2、P3、P4四个点必须为图示顺序";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel8.SetColumn(this.labelControl7, 0);
            this.tablePanel8.SetColumnSpan(this.labelControl7, 2);
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Location = new System.Drawing.Point(3, 362);
            this.labelControl7.Name = "labelControl7";
            this.tablePanel8.SetRow(this.labelControl7, 2);
            this.labelControl7.Size = new System.Drawing.Size(236, 74);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "P1、P2、P3、P4组成的矩形的中心点O即为计算得到的点";
            // 
            // peResultPoint
            // 
            this.tablePanel8.SetColumn(this.peResultPoint, 0);
            this.tablePanel8.SetColumnSpan(this.peResultPoint, 2);
            this.peResultPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peResultPoint.EditValue = global::QuanoVio.CephPro.Properties.Resources._4PCalcSchematicImg;
            this.peResultPoint.Location = new System.Drawing.Point(10, 50);
            this.peResultPoint.Margin = new System.Windows.Forms.Padding(10);
            this.peResultPoint.Name = "peResultPoint";
            this.peResultPoint.Properties.AllowFocused = false;
            this.peResultPoint.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.peResultPoint.Properties.Appearance.Options.UseBackColor = true;
            this.peResultPoint.Properties.NullText = " ";
            this.peResultPoint.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peResultPoint.Properties.ShowMenu = false;
            this.peResultPoint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel8.SetRow(this.peResultPoint, 1);
            this.peResultPoint.Size = new System.Drawing.Size(222, 299);
            this.peResultPoint.TabIndex = 10;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel8.SetColumn(this.panelControl4, 0);
            this.tablePanel8.SetColumnSpan(this.panelControl4, 2);
            this.panelControl4.Controls.Add(this.tablePanel9);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.tablePanel8.SetRow(this.panelControl4, 0);
            this.panelControl4.Size = new System.Drawing.Size(242, 40);
            this.panelControl4.TabIndex = 0;
            // 
            // tablePanel9
            // 
            this.tablePanel9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(69)))));
            this.tablePanel9.Appearance.Options.UseBackColor = true;
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel9.Controls.Add(this.labelControl5);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel9.Size = new System.Drawing.Size(242, 40);
            this.tablePanel9.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tablePanel9.SetColumn(this.labelControl5, 1);
            this.tablePanel9.SetColumnSpan(this.labelControl5, 3);
            this.labelControl5.Location = new System.Drawing.Point(13, 7);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel9.SetRow(this.labelControl5, 0);
            this.labelControl5.Size = new System.Drawing.Size(152, 25);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "方法：四点中心点";
            // 
            // tablePanel7
            // 
            this.tablePanel6.SetColumn(this.tablePanel7, 0);
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F)});
            this.tablePanel6.SetColumnSpan(this.tablePanel7, 6);
            this.tablePanel7.Controls.Add(this.teResultPointDescription);
            this.tablePanel7.Controls.Add(this.teResultPointName);
            this.tablePanel7.Controls.Add(this.labelControl4);
            this.tablePanel7.Controls.Add(this.labelControl3);
            this.tablePanel7.Controls.Add(this.labelControl6);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(0, 10);
            this.tablePanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel6.SetRow(this.tablePanel7, 1);
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.Size = new System.Drawing.Size(1219, 45);
            this.tablePanel7.TabIndex = 5;
            // 
            // teResultPointDescription
            // 
            this.tablePanel7.SetColumn(this.teResultPointDescription, 4);
            this.teResultPointDescription.Location = new System.Drawing.Point(397, 7);
            this.teResultPointDescription.Name = "teResultPointDescription";
            this.teResultPointDescription.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.teResultPointDescription.Properties.Appearance.Options.UseFont = true;
            this.teResultPointDescription.Properties.MaxLength = 200;
            this.tablePanel7.SetRow(this.teResultPointDescription, 0);
            this.teResultPointDescription.Size = new System.Drawing.Size(819, 30);
            this.teResultPointDescription.TabIndex = 6;
            // 
            // teResultPointName
            // 
            this.tablePanel7.SetColumn(this.teResultPointName, 1);
            this.teResultPointName.Location = new System.Drawing.Point(28, 7);
            this.teResultPointName.Name = "teResultPointName";
            this.teResultPointName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.teResultPointName.Properties.Appearance.Options.UseFont = true;
            this.teResultPointName.Properties.Mask.EditMask = "[\\u4e00-\\u9fa5a-zA-Z0-9\\-\\_()' ]+";
            this.teResultPointName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teResultPointName.Properties.Mask.ShowPlaceHolders = false;
            this.teResultPointName.Properties.MaxLength = 30;
            this.tablePanel7.SetRow(this.teResultPointName, 0);
            this.teResultPointName.Size = new System.Drawing.Size(269, 30);
            this.teResultPointName.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.tablePanel7.SetColumn(this.labelControl4, 2);
            this.labelControl4.Location = new System.Drawing.Point(303, 10);
            this.labelControl4.Name = "labelControl4";
            this.tablePanel7.SetRow(this.labelControl4, 0);
            this.labelControl4.Size = new System.Drawing.Size(8, 24);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "*";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.labelControl3, 3);
            this.labelControl3.Location = new System.Drawing.Point(372, 7);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel7.SetRow(this.labelControl3, 0);
            this.labelControl3.Size = new System.Drawing.Size(19, 25);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "描述";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.labelControl6, 0);
            this.labelControl6.Location = new System.Drawing.Point(3, 7);
            this.labelControl6.Name = "labelControl6";
            this.tablePanel7.SetRow(this.labelControl6, 0);
            this.labelControl6.Size = new System.Drawing.Size(19, 25);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "名称";
            // 
            // tablePanel5
            // 
            this.tablePanel1.SetColumn(this.tablePanel5, 2);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel5.Controls.Add(this.btnCancel);
            this.tablePanel5.Controls.Add(this.btnConfirm);
            this.tablePanel5.Location = new System.Drawing.Point(912, 704);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel1.SetRow(this.tablePanel5, 1);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel5.Size = new System.Drawing.Size(312, 59);
            this.tablePanel5.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.btnCancel, 3);
            this.btnCancel.Location = new System.Drawing.Point(167, 10);
            this.btnCancel.Name = "btnCancel";
            this.tablePanel5.SetRow(this.btnCancel, 0);
            this.btnCancel.Size = new System.Drawing.Size(128, 39);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.btnConfirm, 1);
            this.btnConfirm.Location = new System.Drawing.Point(18, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.tablePanel5.SetRow(this.btnConfirm, 0);
            this.btnConfirm.Size = new System.Drawing.Size(128, 39);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // MeasurementPointsEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tablePanel1);
            this.Name = "MeasurementPointsEditControl";
            this.Size = new System.Drawing.Size(1227, 766);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcPointEdit)).EndInit();
            this.xtcPointEdit.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
            this.tablePanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peCustomPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mmeCustomPointDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomPointName.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).EndInit();
            this.tablePanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pePointDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).EndInit();
            this.tablePanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcItemsAlternativePoints)).EndInit();
            this.gcItemsAlternativePoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementCalcAlternativePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementCalcAlternativePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemsSelectedPoints)).EndInit();
            this.gcItemsSelectedPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementCalcSelectedPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementCalcSelectedPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).EndInit();
            this.tablePanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peResultPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
            this.tablePanel9.ResumeLayout(false);
            this.tablePanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            this.tablePanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teResultPointDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teResultPointName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraTab.XtraTabControl xtcPointEdit;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teCustomPointName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.MemoEdit mmeCustomPointDescription;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.SimpleButton btnMove;
        private DevExpress.XtraEditors.PictureEdit peCustomPoint;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.TextEdit teResultPointDescription;
        private DevExpress.XtraEditors.TextEdit teResultPointName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PictureEdit peResultPoint;
        private DevExpress.XtraEditors.GroupControl gcItemsSelectedPoints;
        private DevExpress.XtraGrid.GridControl gridMeasurementCalcSelectedPoint;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementCalcSelectedPoint;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedPoints;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.GroupControl gcItemsAlternativePoints;
        private DevExpress.XtraGrid.GridControl gridMeasurementCalcAlternativePoint;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementCalcAlternativePoint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedPointsId;
        private DevExpress.XtraEditors.SimpleButton btnRemoveCalcPoints;
        private DevExpress.XtraEditors.SimpleButton btnAddCalcPoints;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.PictureEdit pePointDisplay;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.CheckButton btnPaint;
        private DevExpress.XtraEditors.CheckButton btnRefreshCustomPoint;
        private DevExpress.XtraEditors.CheckButton btnSubmitCustomPoint;
    }
}
