using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using QuanoVio.CephPro.Utility;
using DevExpress.LookAndFeel;
using System;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.PatientDataControl
{
    partial class  PatientControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientControl));
            this.repositoryStateImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.stateImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.tabControlStage = new DevExpress.XtraTab.XtraTabControl();
            this.tabStage = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.btnAddTreatmentStage = new DevExpress.XtraEditors.SimpleButton();
            this.tpPhaseRecords = new System.Windows.Forms.FlowLayoutPanel();
            this.tabImageType = new DevExpress.XtraTab.XtraTabPage();
            this.flpImageType = new System.Windows.Forms.FlowLayoutPanel();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.cmbOrgan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barbuttonDeleteAvatar = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOverlap = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnExportAllRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnMove = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnQRCode = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBatchImportPatients = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDeleteCloud = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.tpAiShow = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnRefreshData = new DevExpress.XtraEditors.SimpleButton();
            this.beSearch = new DevExpress.XtraEditors.PopupContainerEdit();
            this.tablePanelSpace = new DevExpress.Utils.Layout.TablePanel();
            this.progressBarSpace = new DevExpress.XtraEditors.ProgressBarControl();
            this.peSpace = new DevExpress.XtraEditors.PictureEdit();
            this.labelSpace = new DevExpress.XtraEditors.LabelControl();
            this.btnSmartLoadData = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadDatafromXmls = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanelPatientNum = new DevExpress.Utils.Layout.TablePanel();
            this.labelpcount = new DevExpress.XtraEditors.LabelControl();
            this.pePatsNum = new DevExpress.XtraEditors.PictureEdit();
            this.labelpcont = new DevExpress.XtraEditors.LabelControl();
            this.buttonCreatePatient = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.flpMainContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tpPatients = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.virtualServerModeSource1 = new DevExpress.Data.VirtualServerModeSource(this.components);
            this.bandedGridMain = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBirthday = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colState = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMainName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainCurrentTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutView3 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumn1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colId = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colBirthday = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.tabHeightQuery = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl25 = new DevExpress.XtraEditors.PanelControl();
            this.chkCombTags = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl24 = new DevExpress.XtraEditors.PanelControl();
            this.teUpperLimit = new DevExpress.XtraEditors.TextEdit();
            this.panelControl23 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
            this.teLowerLimit = new DevExpress.XtraEditors.TextEdit();
            this.panelControl22 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl21 = new DevExpress.XtraEditors.PanelControl();
            this.cbeTimeSpan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl18 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl17 = new DevExpress.XtraEditors.PanelControl();
            this.deEndTime = new DevExpress.XtraEditors.DateEdit();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.deStartTime = new DevExpress.XtraEditors.DateEdit();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this.btnSearchData = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearOptions = new DevExpress.XtraEditors.SimpleButton();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.checkBtnLocal = new DevExpress.XtraEditors.CheckButton();
            this.checkBtnCloud = new DevExpress.XtraEditors.CheckButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnFileType = new DevExpress.Utils.Layout.TablePanel();
            this.flpPtLabel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.comOrgan = new DevExpress.Utils.Layout.TablePanel();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOrthodonticInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnQRCode = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelAttendingPhysician = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnImportRecord = new DevExpress.XtraEditors.SimpleButton();
            this.labelSummary = new DevExpress.XtraEditors.LabelControl();
            this.labelOpenReport = new DevExpress.XtraEditors.LabelControl();
            this.labelOverlapping = new DevExpress.XtraEditors.LabelControl();
            this.peSummary = new DevExpress.XtraEditors.PictureEdit();
            this.peOpenReport = new DevExpress.XtraEditors.PictureEdit();
            this.peOverlapping = new DevExpress.XtraEditors.PictureEdit();
            this.gridAvatar = new DevExpress.XtraGrid.GridControl();
            this.tileViewAvatar = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tvcImage = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelTeethAge = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelAge = new DevExpress.XtraEditors.LabelControl();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelCheckTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelUID = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ppmImportData = new DevExpress.XtraBars.PopupMenu(this.components);
            this.folderBrowserImport = new System.Windows.Forms.FolderBrowserDialog();
            this.ppmMainForm = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.labelStatistics = new DevExpress.XtraEditors.LabelControl();
            this.ceFilterOrderUsers = new DevExpress.XtraEditors.CheckEdit();
            this.ppmRecord = new DevExpress.XtraBars.PopupMenu(this.components);
            this.adornerUIManager1 = new DevExpress.Utils.VisualEffects.AdornerUIManager(this.components);
            this.badgeGridMain = new DevExpress.Utils.VisualEffects.Badge();
            this.badgeRecords = new DevExpress.Utils.VisualEffects.Badge();
            this.ppmMainCloud = new DevExpress.XtraBars.PopupMenu(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryStateImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlStage)).BeginInit();
            this.tabControlStage.SuspendLayout();
            this.tabStage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            this.tabImageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrgan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpAiShow)).BeginInit();
            this.tpAiShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanelSpace)).BeginInit();
            this.tablePanelSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanelPatientNum)).BeginInit();
            this.tablePanelPatientNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pePatsNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpPatients)).BeginInit();
            this.tpPatients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualServerModeSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colBirthday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard3)).BeginInit();
            this.tabHeightQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl25)).BeginInit();
            this.panelControl25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCombTags.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl24)).BeginInit();
            this.panelControl24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teUpperLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl23)).BeginInit();
            this.panelControl23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
            this.panelControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teLowerLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl22)).BeginInit();
            this.panelControl22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl21)).BeginInit();
            this.panelControl21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTimeSpan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
            this.panelControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).BeginInit();
            this.panelControl18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).BeginInit();
            this.panelControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            this.panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            this.panelControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
            this.panelControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFileType)).BeginInit();
            this.btnFileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comOrgan)).BeginInit();
            this.comOrgan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).BeginInit();
            this.tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peOpenReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peOverlapping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileViewAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmImportData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFilterOrderUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adornerUIManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmMainCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryStateImageComboBox
            // 
            this.repositoryStateImageComboBox.AllowFocused = false;
            this.repositoryStateImageComboBox.AutoHeight = false;
            this.repositoryStateImageComboBox.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryStateImageComboBox.Name = "repositoryStateImageComboBox";
            this.repositoryStateImageComboBox.ReadOnly = true;
            this.repositoryStateImageComboBox.SmallImages = this.stateImageCollection;
            // 
            // stateImageCollection
            // 
            this.stateImageCollection.ImageSize = new System.Drawing.Size(24, 24);
            this.stateImageCollection.Add("Tongbuhuanzhe", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuhuanzhe"))));
            this.stateImageCollection.Add("Bendi2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Bendi2"))));
            this.stateImageCollection.Add("Yunduan2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Yunduan2"))));
            this.stateImageCollection.Add("Tongbuzhong1", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuzhong1"))));
            this.stateImageCollection.Add("Tongbuzhong2", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuzhong2"))));
            this.stateImageCollection.Add("Tongbuzhong3", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuzhong3"))));
            this.stateImageCollection.Add("Tongbuzhong4", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuzhong4"))));
            this.stateImageCollection.Add("Tongbuwancheng", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Tongbuwancheng"))));
            this.stateImageCollection.Add("Bendi", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Bendi"))));
            this.stateImageCollection.Add("Yunduan", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stateImageCollection.Yunduan"))));
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Controls.Add(this.panelControl10);
            this.layoutControl1.Controls.Add(this.panelControl9);
            this.layoutControl1.Controls.Add(this.panelControl7);
            this.layoutControl1.Controls.Add(this.panelControl6);
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1027, 275, 812, 469);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1874, 1029);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl10
            // 
            this.panelControl10.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl10.Appearance.Options.UseBackColor = true;
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.tabControlStage);
            this.panelControl10.Location = new System.Drawing.Point(613, 277);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(1259, 234);
            this.panelControl10.TabIndex = 15;
            // 
            // tabControlStage
            // 
            this.tabControlStage.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tabControlStage.AppearancePage.Header.ForeColor = System.Drawing.Color.Black;
            this.tabControlStage.AppearancePage.Header.Options.UseFont = true;
            this.tabControlStage.AppearancePage.Header.Options.UseForeColor = true;
            this.tabControlStage.AppearancePage.HeaderActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(160)))), ((int)(((byte)(224)))));
            this.tabControlStage.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.tabControlStage.AppearancePage.HeaderActive.Options.UseBackColor = true;
            this.tabControlStage.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlStage.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlStage.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControlStage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlStage.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlStage.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            this.tabControlStage.Location = new System.Drawing.Point(0, 0);
            this.tabControlStage.LookAndFeel.SkinMaskColor = System.Drawing.Color.White;
            this.tabControlStage.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.tabControlStage.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControlStage.Name = "tabControlStage";
            this.tabControlStage.SelectedTabPage = this.tabStage;
            this.tabControlStage.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlStage.Size = new System.Drawing.Size(1259, 234);
            this.tabControlStage.TabIndex = 34;
            this.tabControlStage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabStage,
            this.tabImageType});
            this.tabControlStage.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlStage_SelectedPageChanged);
            // 
            // tabStage
            // 
            this.tabStage.Controls.Add(this.tablePanel6);
            this.tabStage.Name = "tabStage";
            this.tabStage.Size = new System.Drawing.Size(1257, 199);
            this.tabStage.Text = "治疗阶段";
            // 
            // tablePanel6
            // 
            this.tablePanel6.Appearance.BackColor = System.Drawing.Color.White;
            this.tablePanel6.Appearance.Options.UseBackColor = true;
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 49.99989F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 500F)});
            this.tablePanel6.Controls.Add(this.btnAddTreatmentStage);
            this.tablePanel6.Controls.Add(this.tpPhaseRecords);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(0, 0);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.Size = new System.Drawing.Size(1257, 199);
            this.tablePanel6.TabIndex = 33;
            // 
            // btnAddTreatmentStage
            // 
            this.btnAddTreatmentStage.AllowFocus = false;
            this.btnAddTreatmentStage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnAddTreatmentStage.Appearance.Options.UseBackColor = true;
            this.btnAddTreatmentStage.Appearance.Options.UseBorderColor = true;
            this.btnAddTreatmentStage.Appearance.Options.UseFont = true;
            this.btnAddTreatmentStage.AppearanceDisabled.BorderColor = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.AppearanceDisabled.Options.UseBorderColor = true;
            this.btnAddTreatmentStage.AppearanceHovered.BorderColor = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.AppearanceHovered.Options.UseBorderColor = true;
            this.btnAddTreatmentStage.AppearancePressed.BorderColor = System.Drawing.Color.Transparent;
            this.btnAddTreatmentStage.AppearancePressed.Options.UseBorderColor = true;
            this.btnAddTreatmentStage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.btnAddTreatmentStage, 0);
            this.btnAddTreatmentStage.ImageOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.EditTreatmentStages;
            this.btnAddTreatmentStage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAddTreatmentStage.Location = new System.Drawing.Point(3, 47);
            this.btnAddTreatmentStage.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnAddTreatmentStage.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAddTreatmentStage.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddTreatmentStage.Name = "btnAddTreatmentStage";
            this.tablePanel6.SetRow(this.btnAddTreatmentStage, 0);
            this.btnAddTreatmentStage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddTreatmentStage.Size = new System.Drawing.Size(47, 104);
            this.btnAddTreatmentStage.TabIndex = 29;
            this.btnAddTreatmentStage.ToolTip = "查看病历信息";
            this.btnAddTreatmentStage.Click += new System.EventHandler(this.btnAddTreatmentStage_Click);
            // 
            // tpPhaseRecords
            // 
            this.tpPhaseRecords.AutoScroll = true;
            this.tpPhaseRecords.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel6.SetColumn(this.tpPhaseRecords, 1);
            this.tpPhaseRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPhaseRecords.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.tpPhaseRecords.Location = new System.Drawing.Point(53, 3);
            this.tpPhaseRecords.Name = "tpPhaseRecords";
            this.tablePanel6.SetRow(this.tpPhaseRecords, 0);
            this.tpPhaseRecords.Size = new System.Drawing.Size(1201, 193);
            this.tpPhaseRecords.TabIndex = 0;
            this.tpPhaseRecords.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tpPhaseRecords_ControlRemoved);
            // 
            // tabImageType
            // 
            this.tabImageType.Controls.Add(this.flpImageType);
            this.tabImageType.Name = "tabImageType";
            this.tabImageType.Size = new System.Drawing.Size(1257, 199);
            this.tabImageType.Text = "图像类型";
            // 
            // flpImageType
            // 
            this.flpImageType.AutoScroll = true;
            this.flpImageType.BackColor = System.Drawing.Color.White;
            this.flpImageType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpImageType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpImageType.Location = new System.Drawing.Point(0, 0);
            this.flpImageType.Name = "flpImageType";
            this.flpImageType.Size = new System.Drawing.Size(1257, 199);
            this.flpImageType.TabIndex = 1;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.tablePanel2);
            this.panelControl9.Location = new System.Drawing.Point(0, 0);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(1874, 50);
            this.panelControl9.TabIndex = 14;
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 170.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 269.1991F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 43.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 136.3995F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8.000403F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 139.5994F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8.000441F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 139.5993F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 200F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 150F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 210F)});
            this.tablePanel2.Controls.Add(this.cmbOrgan);
            this.tablePanel2.Controls.Add(this.tpAiShow);
            this.tablePanel2.Controls.Add(this.btnRefreshData);
            this.tablePanel2.Controls.Add(this.beSearch);
            this.tablePanel2.Controls.Add(this.tablePanelSpace);
            this.tablePanel2.Controls.Add(this.btnSmartLoadData);
            this.tablePanel2.Controls.Add(this.btnLoadDatafromXmls);
            this.tablePanel2.Controls.Add(this.panelControl1);
            this.tablePanel2.Controls.Add(this.buttonCreatePatient);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 2);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Size = new System.Drawing.Size(1870, 46);
            this.tablePanel2.TabIndex = 2;
            // 
            // cmbOrgan
            // 
            this.tablePanel2.SetColumn(this.cmbOrgan, 0);
            this.cmbOrgan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbOrgan.Location = new System.Drawing.Point(3, 3);
            this.cmbOrgan.MenuManager = this.barManager1;
            this.cmbOrgan.Name = "cmbOrgan";
            this.cmbOrgan.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.cmbOrgan.Properties.Appearance.Options.UseFont = true;
            this.cmbOrgan.Properties.AutoHeight = false;
            this.cmbOrgan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel2.SetRow(this.cmbOrgan, 0);
            this.cmbOrgan.Size = new System.Drawing.Size(164, 40);
            this.cmbOrgan.TabIndex = 36;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnDelete,
            this.barbuttonDeleteAvatar,
            this.barBtnOverlap,
            this.barBtnExportRecord,
            this.barBtnExportAllRecord,
            this.barBtnMove,
            this.barBtnQRCode,
            this.barBtnBatchImportPatients,
            this.barBtnUpload,
            this.barBtnDownload,
            this.barBtnDeleteCloud,
            this.barButtonItem1});
            this.barManager1.MaxItemId = 17;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1874, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1029);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1874, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 1029);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1874, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 1029);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "删除患者";
            this.barBtnDelete.Id = 0;
            this.barBtnDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barBtnDelete.ImageOptions.SvgImage")));
            this.barBtnDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(10, 10);
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemPress +=  new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemPress);
            // 
            // barbuttonDeleteAvatar
            // 
            this.barbuttonDeleteAvatar.Caption = "删除头像";
            this.barbuttonDeleteAvatar.Id = 2;
            this.barbuttonDeleteAvatar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barbuttonDeleteAvatar.ImageOptions.SvgImage")));
            this.barbuttonDeleteAvatar.ImageOptions.SvgImageSize = new System.Drawing.Size(10, 10);
            this.barbuttonDeleteAvatar.Name = "barbuttonDeleteAvatar";
            // 
            // barBtnOverlap
            // 
            this.barBtnOverlap.Caption = "重叠";
            this.barBtnOverlap.Id = 3;
            this.barBtnOverlap.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnOverlap.ImageOptions.Image")));
            this.barBtnOverlap.Name = "barBtnOverlap";
            this.barBtnOverlap.Visibility = DevExpress.XtraBars.BarItemVisibility.Never; 
            this.barBtnOverlap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnOverlap_ItemClick);
            // 
            // barBtnExportRecord
            // 
            this.barBtnExportRecord.Caption = "导出病历";
            this.barBtnExportRecord.Id = 5;
            this.barBtnExportRecord.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnExportRecord.ImageOptions.Image")));
            this.barBtnExportRecord.Name = "barBtnExportRecord";
            this.barBtnExportRecord.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnExportRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnExportRecord_ItemClick);
            // 
            // barBtnExportAllRecord
            // 
            this.barBtnExportAllRecord.Caption = "导出患者病历";
            this.barBtnExportAllRecord.Id = 6;
            this.barBtnExportAllRecord.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barBtnExportAllRecord.ImageOptions.SvgImage")));
            this.barBtnExportAllRecord.Name = "barBtnExportAllRecord";
            this.barBtnExportAllRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExportAllRecord_ItemClick);
            // 
            // barBtnMove
            // 
            this.barBtnMove.Caption = "移动患者";
            this.barBtnMove.Id = 7;
            this.barBtnMove.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barBtnMove.ImageOptions.SvgImage")));
            this.barBtnMove.Name = "barBtnMove";
            this.barBtnMove.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnMove_ItemPress);
            // 
            // barBtnQRCode
            // 
            this.barBtnQRCode.Caption = "二维码分选";
            this.barBtnQRCode.Id = 9;
            this.barBtnQRCode.ItemAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(148)))));
            this.barBtnQRCode.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barBtnQRCode.ItemAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(197)))), ((int)(((byte)(185)))));
            this.barBtnQRCode.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.barBtnQRCode.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barBtnQRCode.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barBtnQRCode.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(148)))));
            this.barBtnQRCode.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barBtnQRCode.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(197)))), ((int)(((byte)(185)))));
            this.barBtnQRCode.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barBtnQRCode.Name = "barBtnQRCode";
            // 
            // barBtnBatchImportPatients
            // 
            this.barBtnBatchImportPatients.Caption = "自定义导入";
            this.barBtnBatchImportPatients.Id = 10;
            this.barBtnBatchImportPatients.ItemAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(148)))));
            this.barBtnBatchImportPatients.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barBtnBatchImportPatients.ItemAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(197)))), ((int)(((byte)(185)))));
            this.barBtnBatchImportPatients.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.barBtnBatchImportPatients.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barBtnBatchImportPatients.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(158)))), ((int)(((byte)(148)))));
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(197)))), ((int)(((byte)(185)))));
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Normal.Options.UseBackColor = true;
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(140)))), ((int)(((byte)(187)))));
            this.barBtnBatchImportPatients.ItemInMenuAppearance.Pressed.Options.UseBackColor = true;
            this.barBtnBatchImportPatients.Name = "barBtnBatchImportPatients";
            this.barBtnBatchImportPatients.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBatchImportPatients_ItemClick);
            // 
            // barBtnUpload
            // 
            this.barBtnUpload.Caption = "同步患者至云端";
            this.barBtnUpload.Id = 11;
            this.barBtnUpload.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.DataTransfer;
            this.barBtnUpload.ImageOptions.SvgImageSize = new System.Drawing.Size(13, 13);
            this.barBtnUpload.Name = "barBtnUpload";
            this.barBtnUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnUploadToCloud_ItemClick);
            // 
            // barBtnDownload
            // 
            this.barBtnDownload.Caption = "同步患者至本地";
            this.barBtnDownload.Id = 12;
            this.barBtnDownload.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.local_bak;
            this.barBtnDownload.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.barBtnDownload.Name = "barBtnDownload";
            this.barBtnDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnDownload_ItemClick);
            // 
            // barBtnDeleteCloud
            // 
            this.barBtnDeleteCloud.Caption = "删除云端患者";
            this.barBtnDeleteCloud.Id = 13;
            this.barBtnDeleteCloud.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barBtnDeleteCloud.ImageOptions.SvgImage")));
            this.barBtnDeleteCloud.Name = "barBtnDeleteCloud";
            this.barBtnDeleteCloud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarBtnDeleteCloud_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "移动患者";
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // tpAiShow
            // 
            this.tablePanel2.SetColumn(this.tpAiShow, 11);
            this.tpAiShow.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tpAiShow.Controls.Add(this.labelControl5);
            this.tpAiShow.Controls.Add(this.pictureEdit1);
            this.tpAiShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpAiShow.Location = new System.Drawing.Point(1505, 3);
            this.tpAiShow.Name = "tpAiShow";
            this.tablePanel2.SetRow(this.tpAiShow, 0);
            this.tpAiShow.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tpAiShow.Size = new System.Drawing.Size(144, 40);
            this.tpAiShow.TabIndex = 35;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tpAiShow.SetColumn(this.labelControl5, 1);
            this.labelControl5.Location = new System.Drawing.Point(53, 8);
            this.labelControl5.Name = "labelControl5";
            this.tpAiShow.SetRow(this.labelControl5, 0);
            this.labelControl5.Size = new System.Drawing.Size(78, 23);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "分类中...";
            // 
            // pictureEdit1
            // 
            this.tpAiShow.SetColumn(this.pictureEdit1, 0);
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.Fenleizhong;
            this.pictureEdit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureEdit1.Location = new System.Drawing.Point(3, 3);
            this.pictureEdit1.MenuManager = this.barManager1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion
    }
}
