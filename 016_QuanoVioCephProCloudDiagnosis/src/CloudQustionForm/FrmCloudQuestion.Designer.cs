namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class FrmCloudQuestion
    {
        /// <summary>
        /// The wizard's three pages (expert, stage images, exam pages) under a step bar; the fields
        /// are declared in FrmCloudQuestion.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel13 = new DevExpress.Utils.Layout.TablePanel();
            this.xtpQuestions = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelIsShare = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelStep1 = new DevExpress.XtraEditors.LabelControl();
            this.labelStep2 = new DevExpress.XtraEditors.LabelControl();
            this.labelStep3 = new DevExpress.XtraEditors.LabelControl();
            this.gridExpertInfo = new DevExpress.XtraGrid.GridControl();
            this.tileViewExpertInfo = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn5 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.repositoryItemHypertextLabel2 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnExpertCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnExpertNextStep = new DevExpress.XtraEditors.SimpleButton();
            this.btnImageCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnImageLastStep = new DevExpress.XtraEditors.SimpleButton();
            this.btnImageNextStep = new DevExpress.XtraEditors.SimpleButton();
            this.btnInfoCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnInfoLastStep = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveTemp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelInfoPage = new DevExpress.XtraEditors.PanelControl();
            this.pcProcess1 = new DevExpress.XtraEditors.PanelControl();
            this.pcProcess2 = new DevExpress.XtraEditors.PanelControl();
            this.peFace = new DevExpress.XtraEditors.PictureEdit();
            this.peFaceSmile = new DevExpress.XtraEditors.PictureEdit();
            this.peFaceRight = new DevExpress.XtraEditors.PictureEdit();
            this.peFaceLeft = new DevExpress.XtraEditors.PictureEdit();
            this.peFaceRight45 = new DevExpress.XtraEditors.PictureEdit();
            this.peFaceLeft45 = new DevExpress.XtraEditors.PictureEdit();
            this.peTopTooth = new DevExpress.XtraEditors.PictureEdit();
            this.peBottomTooth = new DevExpress.XtraEditors.PictureEdit();
            this.peLeftOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.peRightOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.peFrontTooth = new DevExpress.XtraEditors.PictureEdit();
            this.peCoverTooth = new DevExpress.XtraEditors.PictureEdit();
            this.peLateralHead = new DevExpress.XtraEditors.PictureEdit();
            this.peFrontHead = new DevExpress.XtraEditors.PictureEdit();
            this.pePanoramic = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterMaxilla = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterMandible = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterRightOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterLeftOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.peStep1 = new DevExpress.XtraEditors.PictureEdit();
            this.peStep2 = new DevExpress.XtraEditors.PictureEdit();
            this.peStep3 = new DevExpress.XtraEditors.PictureEdit();
            this.nbcInfoMenu = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.barControlExtraoralExamination = new DevExpress.XtraNavBar.NavBarItem();
            this.barControlIntraoralExamination = new DevExpress.XtraNavBar.NavBarItem();
            this.barControlModelAnalysis = new DevExpress.XtraNavBar.NavBarItem();
            this.barControlDiagnose = new DevExpress.XtraNavBar.NavBarItem();
            this.barControlTreatmentPlans = new DevExpress.XtraNavBar.NavBarItem();
            this.barControlQuestions = new DevExpress.XtraNavBar.NavBarItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tghIsShare = new DevExpress.XtraEditors.ToggleSwitch();
            this.luePhaseSelect = new DevExpress.XtraEditors.LookUpEdit();
            this.controlSpace1 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace2 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace3 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace4 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace5 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace8 = new DevExpress.XtraEditors.ControlSpace();
            this.controlSpace9 = new DevExpress.XtraEditors.ControlSpace();
            this.stepProgressBarItem1 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepProgressBarItem2 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepProgressBarItem3 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.ppmDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            this.SuspendLayout();
            // 
            // tablePanel12
            // 
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 130F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 130F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 130F)});
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel12.Controls.Add(this.peStep1);
            this.tablePanel12.SetCell(this.peStep1, 0, 0);
            this.peStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.labelStep1);
            this.tablePanel12.SetCell(this.labelStep1, 0, 1);
            this.labelStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.pcProcess1);
            this.tablePanel12.SetCell(this.pcProcess1, 0, 2);
            this.pcProcess1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.peStep2);
            this.tablePanel12.SetCell(this.peStep2, 0, 3);
            this.peStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.labelStep2);
            this.tablePanel12.SetCell(this.labelStep2, 0, 4);
            this.labelStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.pcProcess2);
            this.tablePanel12.SetCell(this.pcProcess2, 0, 5);
            this.pcProcess2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.peStep3);
            this.tablePanel12.SetCell(this.peStep3, 0, 6);
            this.peStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Controls.Add(this.labelStep3);
            this.tablePanel12.SetCell(this.labelStep3, 0, 7);
            this.labelStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel12.Size = new System.Drawing.Size(1200, 60);
            this.peStep1.Image = global::QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.Step2Active;
            this.peStep2.Image = global::QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.Step2Inactive;
            this.peStep3.Image = global::QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.Step3Inactive;
            this.peStep1.Name = "peStep1";
            this.peStep1.Properties.ShowMenu = false;
            this.peStep1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peStep2.Name = "peStep2";
            this.peStep2.Properties.ShowMenu = false;
            this.peStep2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peStep3.Name = "peStep3";
            this.peStep3.Properties.ShowMenu = false;
            this.peStep3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.labelStep1.ForeColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.labelStep1.Text = "选择专家";
            this.labelStep2.Text = "补充病例图像";
            this.labelStep3.Text = "补充图像信息";
            this.pcProcess1.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.pcProcess2.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.stepProgressBarItem1.ContentBlock2.Caption = "选择专家";
            this.stepProgressBarItem2.ContentBlock2.Caption = "病历图像";
            this.stepProgressBarItem3.ContentBlock2.Caption = "病历图像信息";
            // 
            // xtpQuestions
            // 
            this.xtpQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtpQuestions.Name = "xtpQuestions";
            this.xtpQuestions.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtpQuestions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.xtpQuestions.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.xtpQuestions_Selecting);
            this.xtpQuestions.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtpQuestions_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tablePanel1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "选择专家";
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 44F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel1.Controls.Add(this.groupControl1);
            this.tablePanel1.SetCell(this.groupControl1, 0, 0);
            this.tablePanel1.SetColumnSpan(this.groupControl1, 5);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.tablePanel11);
            this.tablePanel1.SetCell(this.tablePanel11, 1, 0);
            this.tablePanel1.SetColumnSpan(this.tablePanel11, 5);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.controlSpace1);
            this.tablePanel1.SetCell(this.controlSpace1, 2, 0);
            this.controlSpace1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.simpleButton1);
            this.tablePanel1.SetCell(this.simpleButton1, 2, 1);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.simpleButton2);
            this.tablePanel1.SetCell(this.simpleButton2, 2, 2);
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.btnExpertCancel);
            this.tablePanel1.SetCell(this.btnExpertCancel, 2, 3);
            this.btnExpertCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Controls.Add(this.btnExpertNextStep);
            this.tablePanel1.SetCell(this.btnExpertNextStep, 2, 4);
            this.btnExpertNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            this.simpleButton1.Text = "测试数据";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton2.Text = "刷新";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.btnExpertCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExpertCancel.Text = "取消";
            this.btnExpertNextStep.Text = "下一步";
            this.btnExpertNextStep.Click += new System.EventHandler(this.btnExpertNextStep_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tablePanel2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "选择就诊专家";
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel2.Controls.Add(this.gridExpertInfo);
            this.tablePanel2.SetCell(this.gridExpertInfo, 0, 0);
            this.gridExpertInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            // 
            // tablePanel11
            // 
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 80F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel11.Controls.Add(this.tghIsShare);
            this.tablePanel11.SetCell(this.tghIsShare, 0, 0);
            this.tghIsShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Controls.Add(this.labelIsShare);
            this.tablePanel11.SetCell(this.labelIsShare, 0, 1);
            this.labelIsShare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Controls.Add(this.labelControl1);
            this.tablePanel11.SetCell(this.labelControl1, 0, 2);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Name = "tablePanel11";
            this.tghIsShare.Name = "tghIsShare";
            this.tghIsShare.Toggled += new System.EventHandler(this.tghIsShare_Toggled);
            this.labelIsShare.Text = "不公开";
            this.labelControl1.Text = "我们将对您上传的病例进行打码处理，您公开的病例将会被更多人看见";
            // 
            // gridExpertInfo
            // 
            this.gridExpertInfo.MainView = this.tileViewExpertInfo;
            this.gridExpertInfo.Name = "gridExpertInfo";
            this.gridExpertInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2,
            this.repositoryItemHypertextLabel1,
            this.repositoryItemHypertextLabel2,
            this.repositoryItemButtonEdit1,
            this.repositoryItemCheckEdit1});
            this.gridExpertInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewExpertInfo});
            // 
            // tileViewExpertInfo
            // 
            this.tileViewExpertInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tileViewColumn1,
            this.tileViewColumn2,
            this.tileViewColumn3,
            this.tileViewColumn4,
            this.tileViewColumn5});
            this.tileViewExpertInfo.GridControl = this.gridExpertInfo;
            this.tileViewExpertInfo.Name = "tileViewExpertInfo";
            this.tileViewExpertInfo.OptionsTiles.ItemSize = new System.Drawing.Size(360, 140);
            this.tileViewExpertInfo.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition { Length = { Value = 100D } });
            this.tileViewExpertInfo.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition());
            this.tileViewExpertInfo.TileColumns.Add(new DevExpress.XtraEditors.TableLayout.TableColumnDefinition { Length = { Value = 30D } });
            this.tileViewExpertInfo.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            this.tileViewExpertInfo.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            this.tileViewExpertInfo.TileRows.Add(new DevExpress.XtraEditors.TableLayout.TableRowDefinition());
            this.tileViewExpertInfo.TileSpans.Add(new DevExpress.XtraEditors.TableLayout.TableSpan { RowIndex = 0, ColumnIndex = 0, RowSpan = 3 });
            this.tileViewExpertInfo.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.tileViewColumn1, RowIndex = 0, ColumnIndex = 0 });
            this.tileViewExpertInfo.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.tileViewColumn2, RowIndex = 0, ColumnIndex = 2 });
            this.tileViewExpertInfo.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.tileViewColumn3, RowIndex = 0, ColumnIndex = 1 });
            this.tileViewExpertInfo.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.tileViewColumn4, RowIndex = 1, ColumnIndex = 1 });
            this.tileViewExpertInfo.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.tileViewColumn5, RowIndex = 2, ColumnIndex = 1 });
            this.tileViewExpertInfo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.tileViewExpertInfo_FocusedRowChanged);
            this.tileViewColumn1.FieldName = "Thumbnail";
            this.tileViewColumn1.Name = "tileViewColumn1";
            this.tileViewColumn1.Visible = true;
            this.tileViewColumn1.VisibleIndex = 0;
            this.tileViewColumn1.ColumnEdit = this.repositoryItemPictureEdit1;
            this.tileViewColumn2.FieldName = "IsShare";
            this.tileViewColumn2.Name = "tileViewColumn2";
            this.tileViewColumn2.Visible = true;
            this.tileViewColumn2.VisibleIndex = 1;
            this.tileViewColumn2.ColumnEdit = this.repositoryItemPictureEdit2;
            this.tileViewColumn3.FieldName = "RealName";
            this.tileViewColumn3.Name = "tileViewColumn3";
            this.tileViewColumn3.Visible = true;
            this.tileViewColumn3.VisibleIndex = 2;
            this.tileViewColumn4.FieldName = "Introduction";
            this.tileViewColumn4.Name = "tileViewColumn4";
            this.tileViewColumn4.Visible = true;
            this.tileViewColumn4.VisibleIndex = 3;
            this.tileViewColumn4.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.tileViewColumn5.FieldName = "SelfDescription";
            this.tileViewColumn5.Name = "tileViewColumn5";
            this.tileViewColumn5.Visible = true;
            this.tileViewColumn5.VisibleIndex = 4;
            this.tileViewColumn5.ColumnEdit = this.repositoryItemHypertextLabel2;
            this.tileViewColumn1.Caption = "缩略图";
            this.tileViewColumn3.DisplayFormat.FormatString = "{0}医师";
            this.tileViewColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tablePanel3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "病例图像";
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 240F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel3.Controls.Add(this.labelControl3);
            this.tablePanel3.SetCell(this.labelControl3, 0, 0);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Controls.Add(this.luePhaseSelect);
            this.tablePanel3.SetCell(this.luePhaseSelect, 0, 1);
            this.luePhaseSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Controls.Add(this.labelControl5);
            this.tablePanel3.SetCell(this.labelControl5, 0, 2);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Controls.Add(this.labelControl4);
            this.tablePanel3.SetCell(this.labelControl4, 1, 0);
            this.tablePanel3.SetColumnSpan(this.labelControl4, 3);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Controls.Add(this.panelControl1);
            this.tablePanel3.SetCell(this.panelControl1, 2, 0);
            this.tablePanel3.SetColumnSpan(this.panelControl1, 3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Controls.Add(this.tablePanel4);
            this.tablePanel3.SetCell(this.tablePanel4, 3, 0);
            this.tablePanel3.SetColumnSpan(this.tablePanel4, 3);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Name = "tablePanel3";
            this.labelControl3.Text = "治疗阶段";
            this.labelControl4.Text = "请确认并补充以下病例图像：";
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Text = "请补充正面像、正面微笑像、右侧面像、上颌𬌗面像、下颌𬌗面像、左侧咬合像、右侧咬合像、正面咬合像、侧位X线、全景（曲断片），缺少图像可能影响会诊结果";
            this.luePhaseSelect.Name = "luePhaseSelect";
            this.luePhaseSelect.EditValueChanged += new System.EventHandler(this.luePhaseSelect_EditValueChanged);
            this.panelControl1.Controls.Add(this.tablePanel5);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel5.Controls.Add(this.tablePanel6);
            this.tablePanel5.SetCell(this.tablePanel6, 0, 0);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Controls.Add(this.tablePanel13);
            this.tablePanel5.SetCell(this.tablePanel13, 1, 0);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel6.Controls.Add(this.peFace);
            this.tablePanel6.SetCell(this.peFace, 0, 0);
            this.peFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFaceSmile);
            this.tablePanel6.SetCell(this.peFaceSmile, 0, 1);
            this.peFaceSmile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFaceRight);
            this.tablePanel6.SetCell(this.peFaceRight, 0, 2);
            this.peFaceRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFaceLeft);
            this.tablePanel6.SetCell(this.peFaceLeft, 0, 3);
            this.peFaceLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFaceRight45);
            this.tablePanel6.SetCell(this.peFaceRight45, 0, 4);
            this.peFaceRight45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFaceLeft45);
            this.tablePanel6.SetCell(this.peFaceLeft45, 0, 5);
            this.peFaceLeft45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peTopTooth);
            this.tablePanel6.SetCell(this.peTopTooth, 1, 0);
            this.peTopTooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peBottomTooth);
            this.tablePanel6.SetCell(this.peBottomTooth, 1, 1);
            this.peBottomTooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peLeftOcclusal);
            this.tablePanel6.SetCell(this.peLeftOcclusal, 1, 2);
            this.peLeftOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peRightOcclusal);
            this.tablePanel6.SetCell(this.peRightOcclusal, 1, 3);
            this.peRightOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peFrontTooth);
            this.tablePanel6.SetCell(this.peFrontTooth, 1, 4);
            this.peFrontTooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Controls.Add(this.peCoverTooth);
            this.tablePanel6.SetCell(this.peCoverTooth, 1, 5);
            this.peCoverTooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel13.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel13.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel13.Controls.Add(this.tablePanel8);
            this.tablePanel13.SetCell(this.tablePanel8, 0, 0);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Controls.Add(this.tablePanel7);
            this.tablePanel13.SetCell(this.tablePanel7, 0, 1);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Name = "tablePanel13";
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel8.Controls.Add(this.peLateralHead);
            this.tablePanel8.SetCell(this.peLateralHead, 0, 0);
            this.peLateralHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Controls.Add(this.peFrontHead);
            this.tablePanel8.SetCell(this.peFrontHead, 0, 1);
            this.peFrontHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Controls.Add(this.pePanoramic);
            this.tablePanel8.SetCell(this.pePanoramic, 0, 2);
            this.pePanoramic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel7.Controls.Add(this.pePlasterMaxilla);
            this.tablePanel7.SetCell(this.pePlasterMaxilla, 0, 0);
            this.pePlasterMaxilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Controls.Add(this.pePlasterMandible);
            this.tablePanel7.SetCell(this.pePlasterMandible, 0, 1);
            this.pePlasterMandible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Controls.Add(this.pePlasterOcclusal);
            this.tablePanel7.SetCell(this.pePlasterOcclusal, 0, 2);
            this.pePlasterOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Controls.Add(this.pePlasterRightOcclusal);
            this.tablePanel7.SetCell(this.pePlasterRightOcclusal, 0, 3);
            this.pePlasterRightOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Controls.Add(this.pePlasterLeftOcclusal);
            this.tablePanel7.SetCell(this.pePlasterLeftOcclusal, 0, 4);
            this.pePlasterLeftOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Name = "tablePanel7";
            this.peFace.Name = "peFace";
            this.peFace.Properties.NullText = "正面像";
            this.peFace.Properties.ShowMenu = false;
            this.peFace.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFaceSmile.Name = "peFaceSmile";
            this.peFaceSmile.Properties.NullText = "正面微笑像";
            this.peFaceSmile.Properties.ShowMenu = false;
            this.peFaceSmile.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFaceRight.Name = "peFaceRight";
            this.peFaceRight.Properties.NullText = "右侧面像";
            this.peFaceRight.Properties.ShowMenu = false;
            this.peFaceRight.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFaceLeft.Name = "peFaceLeft";
            this.peFaceLeft.Properties.NullText = "左侧面像";
            this.peFaceLeft.Properties.ShowMenu = false;
            this.peFaceLeft.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFaceRight45.Name = "peFaceRight45";
            this.peFaceRight45.Properties.NullText = "右侧45度像";
            this.peFaceRight45.Properties.ShowMenu = false;
            this.peFaceRight45.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFaceLeft45.Name = "peFaceLeft45";
            this.peFaceLeft45.Properties.NullText = "左侧45度像";
            this.peFaceLeft45.Properties.ShowMenu = false;
            this.peFaceLeft45.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peTopTooth.Name = "peTopTooth";
            this.peTopTooth.Properties.NullText = "上颌𬌗面像";
            this.peTopTooth.Properties.ShowMenu = false;
            this.peTopTooth.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peBottomTooth.Name = "peBottomTooth";
            this.peBottomTooth.Properties.NullText = "下颌𬌗面像";
            this.peBottomTooth.Properties.ShowMenu = false;
            this.peBottomTooth.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peLeftOcclusal.Name = "peLeftOcclusal";
            this.peLeftOcclusal.Properties.NullText = "左侧咬合像";
            this.peLeftOcclusal.Properties.ShowMenu = false;
            this.peLeftOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peRightOcclusal.Name = "peRightOcclusal";
            this.peRightOcclusal.Properties.NullText = "右侧咬合像";
            this.peRightOcclusal.Properties.ShowMenu = false;
            this.peRightOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFrontTooth.Name = "peFrontTooth";
            this.peFrontTooth.Properties.NullText = "正面咬合像";
            this.peFrontTooth.Properties.ShowMenu = false;
            this.peFrontTooth.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peCoverTooth.Name = "peCoverTooth";
            this.peCoverTooth.Properties.NullText = "前牙覆𬌗覆盖像";
            this.peCoverTooth.Properties.ShowMenu = false;
            this.peCoverTooth.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peLateralHead.Name = "peLateralHead";
            this.peLateralHead.Properties.NullText = "侧位X线";
            this.peLateralHead.Properties.ShowMenu = false;
            this.peLateralHead.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peFrontHead.Name = "peFrontHead";
            this.peFrontHead.Properties.NullText = "正位X线";
            this.peFrontHead.Properties.ShowMenu = false;
            this.peFrontHead.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePanoramic.Name = "pePanoramic";
            this.pePanoramic.Properties.NullText = "全景(曲断片)";
            this.pePanoramic.Properties.ShowMenu = false;
            this.pePanoramic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePlasterMaxilla.Name = "pePlasterMaxilla";
            this.pePlasterMaxilla.Properties.NullText = "上颌𬌗面\r\n石膏像";
            this.pePlasterMaxilla.Properties.ShowMenu = false;
            this.pePlasterMaxilla.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePlasterMandible.Name = "pePlasterMandible";
            this.pePlasterMandible.Properties.NullText = "下颌𬌗面\r\n石膏像";
            this.pePlasterMandible.Properties.ShowMenu = false;
            this.pePlasterMandible.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePlasterOcclusal.Name = "pePlasterOcclusal";
            this.pePlasterOcclusal.Properties.NullText = "正面咬合\r\n石膏像";
            this.pePlasterOcclusal.Properties.ShowMenu = false;
            this.pePlasterOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePlasterRightOcclusal.Name = "pePlasterRightOcclusal";
            this.pePlasterRightOcclusal.Properties.NullText = "右侧咬合\r\n石膏像";
            this.pePlasterRightOcclusal.Properties.ShowMenu = false;
            this.pePlasterRightOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pePlasterLeftOcclusal.Name = "pePlasterLeftOcclusal";
            this.pePlasterLeftOcclusal.Properties.NullText = "左侧咬合\r\n石膏像";
            this.pePlasterLeftOcclusal.Properties.ShowMenu = false;
            this.pePlasterLeftOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F)});
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel4.Controls.Add(this.controlSpace2);
            this.tablePanel4.SetCell(this.controlSpace2, 0, 0);
            this.controlSpace2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Controls.Add(this.btnImageCancel);
            this.tablePanel4.SetCell(this.btnImageCancel, 0, 1);
            this.btnImageCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Controls.Add(this.btnImageLastStep);
            this.tablePanel4.SetCell(this.btnImageLastStep, 0, 2);
            this.btnImageLastStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Controls.Add(this.btnImageNextStep);
            this.tablePanel4.SetCell(this.btnImageNextStep, 0, 3);
            this.btnImageNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Name = "tablePanel4";
            this.btnImageCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnImageCancel.Text = "取消";
            this.btnImageLastStep.Text = "上一步";
            this.btnImageLastStep.Click += new System.EventHandler(this.btnImageLastStep_Click);
            this.btnImageNextStep.Text = "下一步";
            this.btnImageNextStep.Click += new System.EventHandler(this.btnImageNextStep_Click);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.tablePanel9);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "病例图像信息";
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 200F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel9.Controls.Add(this.nbcInfoMenu);
            this.tablePanel9.SetCell(this.nbcInfoMenu, 0, 0);
            this.nbcInfoMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Controls.Add(this.panelControl2);
            this.tablePanel9.SetCell(this.panelControl2, 0, 1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Controls.Add(this.tablePanel10);
            this.tablePanel9.SetCell(this.tablePanel10, 1, 0);
            this.tablePanel9.SetColumnSpan(this.tablePanel10, 2);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Name = "tablePanel9";
            this.panelControl2.Controls.Add(this.panelInfoPage);
            this.panelControl2.Name = "panelControl2";
            this.panelInfoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfoPage.Name = "panelInfoPage";
            // 
            // nbcInfoMenu
            // 
            this.nbcInfoMenu.Groups.Add(this.navBarGroup2);
            this.nbcInfoMenu.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.barControlExtraoralExamination,
            this.barControlIntraoralExamination,
            this.barControlModelAnalysis,
            this.barControlDiagnose,
            this.barControlTreatmentPlans,
            this.barControlQuestions});
            this.nbcInfoMenu.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.nbcInfoMenu.Name = "nbcInfoMenu";
            this.nbcInfoMenu.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(this.nbcInfoMenu_SelectedLinkChanged);
            this.navBarGroup2.Caption = "病例图像信息";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlExtraoralExamination));
            this.barControlExtraoralExamination.Caption = "口外检查";
            this.barControlExtraoralExamination.Name = "barControlExtraoralExamination";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlIntraoralExamination));
            this.barControlIntraoralExamination.Caption = "口内检查";
            this.barControlIntraoralExamination.Name = "barControlIntraoralExamination";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlModelAnalysis));
            this.barControlModelAnalysis.Caption = "模型分析";
            this.barControlModelAnalysis.Name = "barControlModelAnalysis";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlDiagnose));
            this.barControlDiagnose.Caption = "病例诊断";
            this.barControlDiagnose.Name = "barControlDiagnose";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlTreatmentPlans));
            this.barControlTreatmentPlans.Caption = "治疗计划";
            this.barControlTreatmentPlans.Name = "barControlTreatmentPlans";
            this.navBarGroup2.ItemLinks.Add(new DevExpress.XtraNavBar.NavBarItemLink(this.barControlQuestions));
            this.barControlQuestions.Caption = "您的问题";
            this.barControlQuestions.Name = "barControlQuestions";
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 120F)});
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel10.Controls.Add(this.controlSpace3);
            this.tablePanel10.SetCell(this.controlSpace3, 0, 0);
            this.controlSpace3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Controls.Add(this.btnSaveTemp);
            this.tablePanel10.SetCell(this.btnSaveTemp, 0, 1);
            this.btnSaveTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Controls.Add(this.btnInfoCancel);
            this.tablePanel10.SetCell(this.btnInfoCancel, 0, 2);
            this.btnInfoCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Controls.Add(this.btnInfoLastStep);
            this.tablePanel10.SetCell(this.btnInfoLastStep, 0, 3);
            this.btnInfoLastStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Controls.Add(this.btnConfirm);
            this.tablePanel10.SetCell(this.btnConfirm, 0, 4);
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Name = "tablePanel10";
            this.btnSaveTemp.Text = "暂存";
            this.btnSaveTemp.Click += new System.EventHandler(this.btnSaveTemp_Click);
            this.btnInfoCancel.Text = "取消";
            this.btnInfoCancel.Click += new System.EventHandler(this.btnInfoCancel_Click);
            this.btnInfoLastStep.Text = "上一步";
            this.btnInfoLastStep.Click += new System.EventHandler(this.btnInfoLastStep_Click);
            this.btnConfirm.Text = "提交";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.Add(this.buttonDelete);
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.buttonDelete.Caption = "删除图像";
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete_ItemPress);
            this.ppmDelete.AddItem(this.buttonDelete);
            this.ppmDelete.Manager = this.barManager1;
            this.ppmDelete.Name = "ppmDelete";
            // 
            // FrmCloudQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.xtpQuestions);
            this.Controls.Add(this.tablePanel12);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmCloudQuestion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发起提问";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCloudQuestion_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
