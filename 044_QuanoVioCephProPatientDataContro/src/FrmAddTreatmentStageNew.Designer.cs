namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmAddTreatmentStageNew
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// The stages on the left (a new-stage button, the stage cards in tpPhaseRecords, which
        /// starts with one row, and the check info and remark of the selected stage); the selected
        /// stage's images by group in the tabs, each page's first control its flow panel; the
        /// patient's unsorted images on the right as tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddTreatmentStageNew));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserImport = new System.Windows.Forms.FolderBrowserDialog();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barbtnUnclassified = new DevExpress.XtraBars.BarButtonItem();
            this.ppmCateDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.sicCategory = new DevExpress.Utils.SvgImageCollection(this.components);
            this.sicAddMosaic = new DevExpress.Utils.SvgImageCollection(this.components);
            this.sicRemoveMosaic = new DevExpress.Utils.SvgImageCollection(this.components);
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.btnCreateTreatmentStage = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tpPhaseRecords = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddCheckInfoDetails = new DevExpress.XtraEditors.SimpleButton();
            this.labelCheckInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mmeRemark = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.btnCategory = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel13 = new DevExpress.Utils.Layout.TablePanel();
            this.btnAddMosaic = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tabPictureInfo = new DevExpress.XtraTab.XtraTabControl();
            this.tpAll = new DevExpress.XtraTab.XtraTabPage();
            this.flpAll = new System.Windows.Forms.FlowLayoutPanel();
            this.tPXRay = new DevExpress.XtraTab.XtraTabPage();
            this.flpXRay = new System.Windows.Forms.FlowLayoutPanel();
            this.tpFace = new DevExpress.XtraTab.XtraTabPage();
            this.flpFace = new System.Windows.Forms.FlowLayoutPanel();
            this.tpMouth = new DevExpress.XtraTab.XtraTabPage();
            this.flpMouth = new System.Windows.Forms.FlowLayoutPanel();
            this.tpStl = new DevExpress.XtraTab.XtraTabPage();
            this.flpStl = new System.Windows.Forms.FlowLayoutPanel();
            this.tpOther = new DevExpress.XtraTab.XtraTabPage();
            this.flpOther = new System.Windows.Forms.FlowLayoutPanel();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.btnImportImage = new DevExpress.XtraEditors.SimpleButton();
            this.gridImage = new DevExpress.XtraGrid.GridControl();
            this.tileViewImage = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpPhaseRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // barManager1: the unsorted tiles' menu (ppmCateDelete) takes its items from it.
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.Add(this.barbtnUnclassified);
            this.barManager1.MaxItemId = 1;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // barbtnUnclassified
            // 
            this.barbtnUnclassified.Caption = "删除图像";
            this.barbtnUnclassified.Id = 0;
            this.barbtnUnclassified.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.barbtnUnclassified.ItemAppearance.Normal.Options.UseFont = true;
            this.barbtnUnclassified.Name = "barbtnUnclassified";
            this.barbtnUnclassified.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnUnclassified_ItemClick);
            // 
            // ppmCateDelete
            // 
            this.ppmCateDelete.ItemLinks.Add(this.barbtnUnclassified);
            this.ppmCateDelete.Manager = this.barManager1;
            this.ppmCateDelete.Name = "ppmCateDelete";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // sicCategory, sicAddMosaic, sicRemoveMosaic: normal, hovered and busy icons, each in
            // Chinese then English.
            // 
            foreach (var name in new[] { "Normal", "NormalEn", "Hover", "HoverEn", "Busy", "BusyEn" })
            {
                this.sicCategory.Add(name, (DevExpress.Utils.Svg.SvgImage)resources.GetObject("sicCategory." + name));
                this.sicAddMosaic.Add(name, (DevExpress.Utils.Svg.SvgImage)resources.GetObject("sicAddMosaic." + name));
                this.sicRemoveMosaic.Add(name, (DevExpress.Utils.Svg.SvgImage)resources.GetObject("sicRemoveMosaic." + name));
            }
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.panelControl1);
            this.tablePanel1.Controls.Add(this.panelControl2);
            this.tablePanel1.SetCell(this.panelControl1, 0, 0);
            this.tablePanel1.SetCell(this.panelControl2, 0, 1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // panelControl1: the stages
            // 
            this.panelControl1.Controls.Add(this.tablePanel10);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 230F)});
            this.tablePanel10.Controls.Add(this.tablePanel11);
            this.tablePanel10.Controls.Add(this.xtraScrollableControl1);
            this.tablePanel10.Controls.Add(this.tablePanel9);
            this.tablePanel10.SetCell(this.tablePanel11, 0, 0);
            this.tablePanel10.SetCell(this.xtraScrollableControl1, 1, 0);
            this.tablePanel10.SetCell(this.tablePanel9, 2, 0);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel11.Controls.Add(this.btnCreateTreatmentStage);
            this.tablePanel11.SetCell(this.btnCreateTreatmentStage, 0, 0);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Name = "tablePanel11";
            // 
            // btnCreateTreatmentStage
            // 
            this.btnCreateTreatmentStage.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCreateTreatmentStage.Appearance.Options.UseFont = true;
            this.btnCreateTreatmentStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreateTreatmentStage.Name = "btnCreateTreatmentStage";
            this.btnCreateTreatmentStage.Text = "新建治疗阶段";
            this.btnCreateTreatmentStage.Click += new System.EventHandler(this.btnCreateTreatmentStage_Click);
            // 
            // xtraScrollableControl1, tpPhaseRecords: a card a row in column 1, below row 0
            // 
            this.xtraScrollableControl1.AutoScroll = true;
            this.xtraScrollableControl1.Controls.Add(this.tpPhaseRecords);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.tpPhaseRecords.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tpPhaseRecords.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tpPhaseRecords.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpPhaseRecords.Name = "tpPhaseRecords";
            this.tpPhaseRecords.Size = new System.Drawing.Size(280, 20);
            // 
            // tablePanel9: check info and remark of the selected stage
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F)});
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel9.Controls.Add(this.labelControl3);
            this.tablePanel9.Controls.Add(this.btnAddCheckInfoDetails);
            this.tablePanel9.Controls.Add(this.labelCheckInfo);
            this.tablePanel9.Controls.Add(this.labelControl1);
            this.tablePanel9.Controls.Add(this.mmeRemark);
            this.tablePanel9.SetCell(this.labelControl3, 0, 0);
            this.tablePanel9.SetCell(this.btnAddCheckInfoDetails, 0, 1);
            this.tablePanel9.SetCell(this.labelCheckInfo, 1, 0);
            this.tablePanel9.SetColumnSpan(this.labelCheckInfo, 2);
            this.tablePanel9.SetCell(this.labelControl1, 2, 0);
            this.tablePanel9.SetCell(this.mmeRemark, 3, 0);
            this.tablePanel9.SetColumnSpan(this.mmeRemark, 2);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Name = "tablePanel9";
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "检查信息：";
            this.btnAddCheckInfoDetails.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAddCheckInfoDetails.Appearance.Options.UseFont = true;
            this.btnAddCheckInfoDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddCheckInfoDetails.Name = "btnAddCheckInfoDetails";
            this.btnAddCheckInfoDetails.Text = "...";
            this.btnAddCheckInfoDetails.Click += new System.EventHandler(this.btnAddCheckInfoDetails_Click);
            this.labelCheckInfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelCheckInfo.Appearance.Options.UseFont = true;
            this.labelCheckInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelCheckInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCheckInfo.Name = "labelCheckInfo";
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "备注：";
            this.mmeRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeRemark.Name = "mmeRemark";
            this.mmeRemark.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.mmeRemark.Properties.Appearance.Options.UseFont = true;
            this.mmeRemark.Click += new System.EventHandler(this.mmeRemark_Click);
            // 
            // panelControl2: the stage's images and the unsorted images
            // 
            this.panelControl2.Controls.Add(this.tablePanel3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Name = "panelControl2";
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 230F)});
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel3.Controls.Add(this.tablePanel2);
            this.tablePanel3.Controls.Add(this.xtraScrollableControl2);
            this.tablePanel3.Controls.Add(this.tablePanel6);
            this.tablePanel3.SetCell(this.tablePanel2, 0, 0);
            this.tablePanel3.SetCell(this.xtraScrollableControl2, 1, 0);
            this.tablePanel3.SetCell(this.tablePanel6, 0, 1);
            this.tablePanel3.SetRowSpan(this.tablePanel6, 2);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 140F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 140F)});
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.tablePanel12);
            this.tablePanel2.Controls.Add(this.tablePanel13);
            this.tablePanel2.SetCell(this.tablePanel12, 0, 1);
            this.tablePanel2.SetCell(this.tablePanel13, 0, 2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel12.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F));
            this.tablePanel12.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F));
            this.tablePanel12.Controls.Add(this.btnCategory);
            this.tablePanel12.SetCell(this.btnCategory, 0, 0);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel13.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F));
            this.tablePanel13.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F));
            this.tablePanel13.Controls.Add(this.btnAddMosaic);
            this.tablePanel13.SetCell(this.btnAddMosaic, 0, 0);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Name = "tablePanel13";
            // 
            // btnCategory: one-key classification
            // 
            this.btnCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCategory.ImageOptions.SvgImage = this.sicCategory[0];
            this.btnCategory.Name = "btnCategory";
            this.btnCategory.Text = "一键整理";
            this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
            this.btnCategory.MouseEnter += new System.EventHandler(this.btnCategory_MouseEnter);
            this.btnCategory.MouseLeave += new System.EventHandler(this.btnCategory_MouseLeave);
            // 
            // btnAddMosaic: face photos pixelated, or the mosaic taken off again
            // 
            this.btnAddMosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddMosaic.ImageOptions.SvgImage = this.sicAddMosaic[0];
            this.btnAddMosaic.Name = "btnAddMosaic";
            this.btnAddMosaic.Text = "打码";
            this.btnAddMosaic.Click += new System.EventHandler(this.btnAddMosaic_Click);
            this.btnAddMosaic.MouseEnter += new System.EventHandler(this.btnAddMosaic_MouseEnter);
            this.btnAddMosaic.MouseLeave += new System.EventHandler(this.btnAddMosaic_MouseLeave);
            // 
            // xtraScrollableControl2, tabPictureInfo
            // 
            this.xtraScrollableControl2.Controls.Add(this.tabPictureInfo);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.tabPictureInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPictureInfo.Name = "tabPictureInfo";
            this.tabPictureInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpAll, this.tPXRay, this.tpFace, this.tpMouth, this.tpStl, this.tpOther});
            this.tabPictureInfo.SelectedTabPage = this.tpAll;
            this.tabPictureInfo.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabPictureInfo_SelectedPageChanged);
            var pages = new[] { this.tpAll, this.tPXRay, this.tpFace, this.tpMouth, this.tpStl, this.tpOther };
            var flows = new[] { this.flpAll, this.flpXRay, this.flpFace, this.flpMouth, this.flpStl, this.flpOther };
            var texts = new[] { "影像资料", "X光片", "面像照", "口内照", "STL扫描", "其他" };
            for (int i = 0; i < pages.Length; i++)
            {
                flows[i].AutoScroll = true;
                flows[i].Dock = System.Windows.Forms.DockStyle.Fill;
                flows[i].Name = "flp" + pages[i].Name;
                pages[i].Controls.Add(flows[i]);
                pages[i].Text = texts[i];
            }
            this.tpAll.Name = "tpAll";
            this.tPXRay.Name = "tPXRay";
            this.tpFace.Name = "tpFace";
            this.tpMouth.Name = "tpMouth";
            this.tpStl.Name = "tpStl";
            this.tpOther.Name = "tpOther";
            // 
            // tablePanel6: the unsorted images
            // 
            this.tablePanel6.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F));
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.Controls.Add(this.btnImportImage);
            this.tablePanel6.Controls.Add(this.gridImage);
            this.tablePanel6.SetCell(this.btnImportImage, 0, 0);
            this.tablePanel6.SetCell(this.gridImage, 1, 0);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Name = "tablePanel6";
            this.btnImportImage.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnImportImage.Appearance.Options.UseFont = true;
            this.btnImportImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportImage.Name = "btnImportImage";
            this.btnImportImage.Text = "点击导入图像";
            this.btnImportImage.Click += new System.EventHandler(this.btnImportImage_Click);
            // 
            // gridImage, tileViewImage: a tile an image, its thumbnail behind, its file name below
            // 
            this.gridImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridImage.MainView = this.tileViewImage;
            this.gridImage.Name = "gridImage";
            this.gridImage.Size = new System.Drawing.Size(210, 600);
            this.gridImage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1, this.repositoryItemImageComboBox2, this.repositoryItemButtonEdit8, this.repositoryItemButtonEdit9,
            this.repositoryItemButtonEdit1, this.repositoryItemButtonEdit2, this.repositoryItemPictureEdit4, this.repositoryItemButtonEdit10});
            this.gridImage.ToolTipController = this.toolTipController;
            this.gridImage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.tileViewImage, this.gridView1 });
            this.gridView1.GridControl = this.gridImage;
            this.gridView1.Name = "gridView1";
            this.tileViewColumn1.Caption = "缩略图";
            this.tileViewColumn1.ColumnEdit = this.repositoryItemPictureEdit1;
            this.tileViewColumn1.FieldName = "Thumbnail";
            this.tileViewColumn1.Name = "tileViewColumn1";
            this.tileViewColumn2.Caption = "类型";
            this.tileViewColumn2.ColumnEdit = this.repositoryItemImageComboBox2;
            this.tileViewColumn2.FieldName = "Type";
            this.tileViewColumn2.Name = "tileViewColumn2";
            this.tileViewColumn3.Caption = "文件名";
            this.tileViewColumn3.FieldName = "Filename";
            this.tileViewColumn3.Name = "tileViewColumn3";
            this.tileViewColumn3.Visible = true;
            this.tileViewColumn3.VisibleIndex = 0;
            this.tileViewImage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.tileViewColumn1, this.tileViewColumn2, this.tileViewColumn3 });
            this.tileViewImage.GridControl = this.gridImage;
            this.tileViewImage.Name = "tileViewImage";
            this.tileViewImage.OptionsTiles.ItemSize = new System.Drawing.Size(200, 200);
            this.tileViewImage.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            tileViewItemElement1.Column = this.tileViewColumn3;
            tileViewItemElement1.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 8F);
            tileViewItemElement1.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.tileViewImage.TileTemplate.Add(tileViewItemElement1);
            // 
            // FrmAddTreatmentStageNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.CephProNew;
            this.MinimizeBox = false;
            this.Name = "FrmAddTreatmentStageNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "患者病历信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddTreatmentStage2_FormClosing);
            this.Shown += new System.EventHandler(this.FrmAddTreatmentStage2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpPhaseRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
