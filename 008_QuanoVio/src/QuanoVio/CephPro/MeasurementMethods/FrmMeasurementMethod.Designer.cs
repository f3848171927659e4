namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class FrmMeasurementMethod
    {
        private DevExpress.XtraGrid.GridControl gridMeasurementMethod;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurementMethod;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurementMethodIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraGrid.GridControl gridMeasurementMethodFace;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementMethodFace;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraGrid.GridControl gridMeasurementItemsFace;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementItemsFace;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit5;
        private DevExpress.XtraGrid.GridControl gridMeasurementPointFace;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementPointFace;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit6;
        private DevExpress.XtraGrid.GridControl gridMeasurementItems;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementItems;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.GridControl gridMeasurementPoint;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMeasurementPoint;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private DevExpress.XtraTab.XtraTabControl tabContainer;
        private DevExpress.XtraTab.XtraTabPage cephproPage;
        private DevExpress.XtraTab.XtraTabPage faceAnalysePage;
        private DevExpress.XtraTab.XtraTabControl xtcMainFace;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementMethodFace;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementItemsFace;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementPointsFace;
        private DevExpress.XtraTab.XtraTabControl xtcMain;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementMethod;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementItems;
        private DevExpress.XtraTab.XtraTabPage xtpMeasurementPoints;
        private DevExpress.XtraTab.XtraTabPage xtpCurveTemplate;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.PanelControl panelMeasurementMethod;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnExportAll;
        private DevExpress.XtraEditors.SimpleButton btnExportSingle;
        private DevExpress.XtraEditors.SimpleButton btnDeleteMethods;
        private DevExpress.XtraEditors.SimpleButton btnEditMethods;
        private DevExpress.XtraEditors.SimpleButton btnAddMethods;
        private DevExpress.XtraEditors.SimpleButton btnImportMethods;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.PanelControl panelMeasurementItem;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.SimpleButton btnDeleteItems;
        private DevExpress.XtraEditors.SimpleButton btnEditItems;
        private DevExpress.XtraEditors.SimpleButton btnAddItems;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.PanelControl panelMeasurementPoint;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.SimpleButton btnDeletePoints;
        private DevExpress.XtraEditors.SimpleButton btnEditPoints;
        private DevExpress.XtraEditors.SimpleButton btnAddPoints;
        private DevExpress.XtraEditors.PanelControl panelCurveTemplate;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.PanelControl panelMeasurementMethodFace;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.SimpleButton btnDeleteMethodsFace;
        private DevExpress.XtraEditors.SimpleButton btnEditMethodsFace;
        private DevExpress.XtraEditors.SimpleButton btnAddMethodsFace;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.XtraEditors.PanelControl panelMeasurementItemFace;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.SimpleButton btnDeleteItemsFace;
        private DevExpress.XtraEditors.SimpleButton btnEditItemsFace;
        private DevExpress.XtraEditors.SimpleButton btnAddItemsFace;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.PanelControl panelMeasurementPointFace;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.SimpleButton btnDeletePointsFace;
        private DevExpress.XtraEditors.SimpleButton btnEditPointsFace;
        private DevExpress.XtraEditors.SimpleButton btnAddPointsFace;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMeasurementMethod));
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpMeasurementMethod = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementMethod = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportSingle = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteMethods = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditMethods = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddMethods = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportMethods = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementMethod = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementMethod = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMeasurementMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMeasurementMethodIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.xtpMeasurementItems = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementItem = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.btnDeleteItems = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditItems = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddItems = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementItems = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.xtpMeasurementPoints = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementPoint = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.btnDeletePoints = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPoints = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddPoints = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementPoint = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementPoint = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.xtpCurveTemplate = new DevExpress.XtraTab.XtraTabPage();
            this.panelCurveTemplate = new DevExpress.XtraEditors.PanelControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabContainer = new DevExpress.XtraTab.XtraTabControl();
            this.cephproPage = new DevExpress.XtraTab.XtraTabPage();
            this.faceAnalysePage = new DevExpress.XtraTab.XtraTabPage();
            this.xtcMainFace = new DevExpress.XtraTab.XtraTabControl();
            this.xtpMeasurementMethodFace = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementMethodFace = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.btnDeleteMethodsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditMethodsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddMethodsFace = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementMethodFace = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementMethodFace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtpMeasurementItemsFace = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementItemFace = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.btnDeleteItemsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditItemsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddItemsFace = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementItemsFace = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementItemsFace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.xtpMeasurementPointsFace = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.panelMeasurementPointFace = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.btnDeletePointsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPointsFace = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddPointsFace = new DevExpress.XtraEditors.SimpleButton();
            this.gridMeasurementPointFace = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementPointFace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            this.xtpMeasurementMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            this.xtpMeasurementItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            this.xtpMeasurementPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            this.xtpCurveTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCurveTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainer)).BeginInit();
            this.tabContainer.SuspendLayout();
            this.cephproPage.SuspendLayout();
            this.faceAnalysePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcMainFace)).BeginInit();
            this.xtcMainFace.SuspendLayout();
            this.xtpMeasurementMethodFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementMethodFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).BeginInit();
            this.tablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementMethodFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementMethodFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.xtpMeasurementItemsFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementItemFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).BeginInit();
            this.tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementItemsFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementItemsFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit5)).BeginInit();
            this.xtpMeasurementPointsFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).BeginInit();
            this.tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementPointFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).BeginInit();
            this.tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementPointFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementPointFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit6)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcMain
            // 
            this.xtcMain.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.xtcMain.AppearancePage.Header.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcMain.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcMain.Location = new System.Drawing.Point(0, 0);
            this.xtcMain.Margin = new System.Windows.Forms.Padding(2);
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.SelectedTabPage = this.xtpMeasurementMethod;
            this.xtcMain.Size = new System.Drawing.Size(1497, 746);
            this.xtcMain.TabIndex = 0;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpMeasurementMethod,
            this.xtpMeasurementItems,
            this.xtpMeasurementPoints,
            this.xtpCurveTemplate});
            this.xtcMain.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.xtcMain_Selecting);
            // 
            // xtpMeasurementMethod
            // 
            this.xtpMeasurementMethod.Controls.Add(this.tablePanel1);
            this.xtpMeasurementMethod.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementMethod.Name = "xtpMeasurementMethod";
            this.xtpMeasurementMethod.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementMethod.Text = "测量方法";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.71F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 66.29F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel1.Controls.Add(this.panelMeasurementMethod);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.gridMeasurementMethod);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel1.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel1.TabIndex = 0;
            // 
            // panelMeasurementMethod
            // 
            this.panelMeasurementMethod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel1.SetColumn(this.panelMeasurementMethod, 2);
            this.panelMeasurementMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementMethod.Location = new System.Drawing.Point(511, 22);
            this.panelMeasurementMethod.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementMethod.Name = "panelMeasurementMethod";
            this.tablePanel1.SetRow(this.panelMeasurementMethod, 1);
            this.tablePanel1.SetRowSpan(this.panelMeasurementMethod, 2);
            this.panelMeasurementMethod.Size = new System.Drawing.Size(967, 665);
            this.panelMeasurementMethod.TabIndex = 4;
            // 
            // tablePanel2
            // 
            this.tablePanel1.SetColumn(this.tablePanel2, 1);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel2.Controls.Add(this.simpleButton2);
            this.tablePanel2.Controls.Add(this.simpleButton1);
            this.tablePanel2.Controls.Add(this.btnExportAll);
            this.tablePanel2.Controls.Add(this.btnExportSingle);
            this.tablePanel2.Controls.Add(this.btnDeleteMethods);
            this.tablePanel2.Controls.Add(this.btnEditMethods);
            this.tablePanel2.Controls.Add(this.btnAddMethods);
            this.tablePanel2.Controls.Add(this.btnImportMethods);
            this.tablePanel2.Location = new System.Drawing.Point(17, 654);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 2);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Size = new System.Drawing.Size(490, 35);
            this.tablePanel2.TabIndex = 3;
            // 
            // simpleButton2
            // 
            this.tablePanel2.SetColumn(this.simpleButton2, 4);
            this.simpleButton2.Location = new System.Drawing.Point(247, 2);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton2.Name = "simpleButton2";
            this.tablePanel2.SetRow(this.simpleButton2, 0);
            this.simpleButton2.Size = new System.Drawing.Size(136, 31);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.Text = "simpleButton2";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.tablePanel2.SetColumn(this.simpleButton1, 3);
            this.simpleButton1.Location = new System.Drawing.Point(107, 2);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton1.Name = "simpleButton1";
            this.tablePanel2.SetRow(this.simpleButton1, 0);
            this.simpleButton1.Size = new System.Drawing.Size(136, 31);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnExportAll
            // 
            this.btnExportAll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExportAll.Appearance.Options.UseBackColor = true;
            this.btnExportAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnExportAll, 2);
            this.btnExportAll.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExportAll.ImageOptions.SvgImage")));
            this.btnExportAll.ImageOptions.SvgImageSize = new System.Drawing.Size(23, 23);
            this.btnExportAll.Location = new System.Drawing.Point(72, 2);
            this.btnExportAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExportAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportAll.Name = "btnExportAll";
            this.tablePanel2.SetRow(this.btnExportAll, 0);
            this.btnExportAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnExportAll.Size = new System.Drawing.Size(31, 31);
            this.btnExportAll.TabIndex = 5;
            this.btnExportAll.ToolTip = "导出全部测量方法";
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // btnExportSingle
            // 
            this.btnExportSingle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExportSingle.Appearance.Options.UseBackColor = true;
            this.btnExportSingle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnExportSingle, 1);
            this.btnExportSingle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExportSingle.ImageOptions.SvgImage")));
            this.btnExportSingle.ImageOptions.SvgImageSize = new System.Drawing.Size(23, 23);
            this.btnExportSingle.Location = new System.Drawing.Point(37, 2);
            this.btnExportSingle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExportSingle.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportSingle.Name = "btnExportSingle";
            this.tablePanel2.SetRow(this.btnExportSingle, 0);
            this.btnExportSingle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnExportSingle.Size = new System.Drawing.Size(31, 31);
            this.btnExportSingle.TabIndex = 4;
            this.btnExportSingle.ToolTip = "导出单个测量方法";
            this.btnExportSingle.Click += new System.EventHandler(this.btnExportSingle_Click);
            // 
            // btnDeleteMethods
            // 
            this.btnDeleteMethods.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteMethods.Appearance.Options.UseBackColor = true;
            this.btnDeleteMethods.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnDeleteMethods, 7);
            this.btnDeleteMethods.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteMethods.ImageOptions.SvgImage")));
            this.btnDeleteMethods.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteMethods.Location = new System.Drawing.Point(457, 2);
            this.btnDeleteMethods.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteMethods.Name = "btnDeleteMethods";
            this.tablePanel2.SetRow(this.btnDeleteMethods, 0);
            this.btnDeleteMethods.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeleteMethods.Size = new System.Drawing.Size(31, 31);
            this.btnDeleteMethods.TabIndex = 3;
            this.btnDeleteMethods.ToolTip = "删除方法";
            this.btnDeleteMethods.Click += new System.EventHandler(this.btnDeleteMethods_Click);
            // 
            // btnEditMethods
            // 
            this.btnEditMethods.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditMethods.Appearance.Options.UseBackColor = true;
            this.btnEditMethods.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnEditMethods, 6);
            this.btnEditMethods.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditMethods.ImageOptions.SvgImage")));
            this.btnEditMethods.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditMethods.Location = new System.Drawing.Point(422, 2);
            this.btnEditMethods.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditMethods.Name = "btnEditMethods";
            this.tablePanel2.SetRow(this.btnEditMethods, 0);
            this.btnEditMethods.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditMethods.Size = new System.Drawing.Size(31, 31);
            this.btnEditMethods.TabIndex = 2;
            this.btnEditMethods.ToolTip = "编辑方法";
            this.btnEditMethods.Click += new System.EventHandler(this.btnEditMethods_Click);
            // 
            // btnAddMethods
            // 
            this.btnAddMethods.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddMethods.Appearance.Options.UseBackColor = true;
            this.btnAddMethods.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnAddMethods, 5);
            this.btnAddMethods.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddMethods.ImageOptions.SvgImage")));
            this.btnAddMethods.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddMethods.Location = new System.Drawing.Point(387, 2);
            this.btnAddMethods.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddMethods.Name = "btnAddMethods";
            this.tablePanel2.SetRow(this.btnAddMethods, 0);
            this.btnAddMethods.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddMethods.Size = new System.Drawing.Size(31, 31);
            this.btnAddMethods.TabIndex = 1;
            this.btnAddMethods.ToolTip = "添加方法";
            this.btnAddMethods.Click += new System.EventHandler(this.btnAddMethods_Click);
            // 
            // btnImportMethods
            // 
            this.btnImportMethods.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnImportMethods.Appearance.Options.UseBackColor = true;
            this.btnImportMethods.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnImportMethods, 0);
            this.btnImportMethods.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnImportMethods.ImageOptions.SvgImage")));
            this.btnImportMethods.ImageOptions.SvgImageSize = new System.Drawing.Size(23, 23);
            this.btnImportMethods.Location = new System.Drawing.Point(2, 2);
            this.btnImportMethods.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnImportMethods.Margin = new System.Windows.Forms.Padding(2);
            this.btnImportMethods.Name = "btnImportMethods";
            this.tablePanel2.SetRow(this.btnImportMethods, 0);
            this.btnImportMethods.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnImportMethods.Size = new System.Drawing.Size(31, 31);
            this.btnImportMethods.TabIndex = 0;
            this.btnImportMethods.ToolTip = "导入测量方法";
            this.btnImportMethods.Click += new System.EventHandler(this.btnImportMethods_Click);
            // 
            // gridMeasurementMethod
            // 
            this.tablePanel1.SetColumn(this.gridMeasurementMethod, 1);
            this.gridMeasurementMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementMethod.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementMethod.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementMethod.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementMethod.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementMethod.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementMethod.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementMethod.MainView = this.viewMeasurementMethod;
            this.gridMeasurementMethod.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementMethod.Name = "gridMeasurementMethod";
            this.gridMeasurementMethod.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemPictureEdit1});
            this.tablePanel1.SetRow(this.gridMeasurementMethod, 1);
            this.gridMeasurementMethod.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementMethod.Size = new System.Drawing.Size(490, 632);
            this.gridMeasurementMethod.TabIndex = 2;
            this.gridMeasurementMethod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementMethod});
            this.viewMeasurementMethod.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethod.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementMethod.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethod.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementMethod.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethod.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementMethod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementMethod.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMeasurementMethod,
            this.colMeasurementMethodIcon});
            this.viewMeasurementMethod.DetailHeight = 546;
            this.viewMeasurementMethod.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementMethod.GridControl = this.gridMeasurementMethod;
            this.viewMeasurementMethod.Name = "viewMeasurementMethod";
            this.viewMeasurementMethod.OptionsBehavior.Editable = false;
            this.viewMeasurementMethod.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementMethod.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementMethod.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementMethod.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementMethod.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementMethod.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementMethod.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementMethod.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementMethod.OptionsView.ShowIndicator = false;
            this.viewMeasurementMethod.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementMethod.RowHeight = 46;
            this.viewMeasurementMethod.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementMethod_FocusedRowChanged);
            // 
            // colMeasurementMethod
            // 
            this.colMeasurementMethod.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colMeasurementMethod.AppearanceCell.Options.UseFont = true;
            this.colMeasurementMethod.AppearanceCell.Options.UseTextOptions = true;
            this.colMeasurementMethod.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colMeasurementMethod.FieldName = "NameStr";
            this.colMeasurementMethod.MinWidth = 19;
            this.colMeasurementMethod.Name = "colMeasurementMethod";
            this.colMeasurementMethod.Visible = true;
            this.colMeasurementMethod.VisibleIndex = 0;
            this.colMeasurementMethod.Width = 55;
            // 
            // colMeasurementMethodIcon
            // 
            this.colMeasurementMethodIcon.FieldName = "Icon";
            this.colMeasurementMethodIcon.MaxWidth = 39;
            this.colMeasurementMethodIcon.MinWidth = 39;
            this.colMeasurementMethodIcon.Name = "colMeasurementMethodIcon";
            this.colMeasurementMethodIcon.Visible = true;
            this.colMeasurementMethodIcon.VisibleIndex = 1;
            this.colMeasurementMethodIcon.Width = 39;
            this.colMeasurementMethodIcon.ColumnEdit = this.repositoryItemPictureEdit1;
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
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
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
            // xtpMeasurementItems
            // 
            this.xtpMeasurementItems.Controls.Add(this.tablePanel3);
            this.xtpMeasurementItems.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementItems.Name = "xtpMeasurementItems";
            this.xtpMeasurementItems.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementItems.Text = "测量项目";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel3.Controls.Add(this.panelMeasurementItem);
            this.tablePanel3.Controls.Add(this.tablePanel4);
            this.tablePanel3.Controls.Add(this.gridMeasurementItems);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(0, 0);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel3.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel3.TabIndex = 1;
            // 
            // panelMeasurementItem
            // 
            this.panelMeasurementItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel3.SetColumn(this.panelMeasurementItem, 2);
            this.panelMeasurementItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementItem.Location = new System.Drawing.Point(457, 22);
            this.panelMeasurementItem.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementItem.Name = "panelMeasurementItem";
            this.tablePanel3.SetRow(this.panelMeasurementItem, 1);
            this.tablePanel3.SetRowSpan(this.panelMeasurementItem, 2);
            this.panelMeasurementItem.Size = new System.Drawing.Size(1022, 665);
            this.panelMeasurementItem.TabIndex = 4;
            // 
            // tablePanel4
            // 
            this.tablePanel3.SetColumn(this.tablePanel4, 1);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel4.Controls.Add(this.btnDeleteItems);
            this.tablePanel4.Controls.Add(this.btnEditItems);
            this.tablePanel4.Controls.Add(this.btnAddItems);
            this.tablePanel4.Location = new System.Drawing.Point(17, 654);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel3.SetRow(this.tablePanel4, 2);
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel4.Size = new System.Drawing.Size(436, 35);
            this.tablePanel4.TabIndex = 3;
            // 
            // btnDeleteItems
            // 
            this.btnDeleteItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteItems.Appearance.Options.UseBackColor = true;
            this.btnDeleteItems.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnDeleteItems, 4);
            this.btnDeleteItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteItems.ImageOptions.SvgImage")));
            this.btnDeleteItems.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteItems.Location = new System.Drawing.Point(403, 2);
            this.btnDeleteItems.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteItems.Name = "btnDeleteItems";
            this.tablePanel4.SetRow(this.btnDeleteItems, 0);
            this.btnDeleteItems.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeleteItems.Size = new System.Drawing.Size(31, 31);
            this.btnDeleteItems.TabIndex = 3;
            this.btnDeleteItems.ToolTip = "删除项目";
            this.btnDeleteItems.Click += new System.EventHandler(this.btnDeleteItems_Click);
            // 
            // btnEditItems
            // 
            this.btnEditItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditItems.Appearance.Options.UseBackColor = true;
            this.btnEditItems.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnEditItems, 3);
            this.btnEditItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditItems.ImageOptions.SvgImage")));
            this.btnEditItems.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditItems.Location = new System.Drawing.Point(368, 2);
            this.btnEditItems.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditItems.Name = "btnEditItems";
            this.tablePanel4.SetRow(this.btnEditItems, 0);
            this.btnEditItems.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditItems.Size = new System.Drawing.Size(31, 31);
            this.btnEditItems.TabIndex = 2;
            this.btnEditItems.ToolTip = "编辑项目";
            this.btnEditItems.Click += new System.EventHandler(this.btnEditItems_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItems.Appearance.Options.UseBackColor = true;
            this.btnAddItems.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel4.SetColumn(this.btnAddItems, 2);
            this.btnAddItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddItems.ImageOptions.SvgImage")));
            this.btnAddItems.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddItems.Location = new System.Drawing.Point(333, 2);
            this.btnAddItems.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddItems.Name = "btnAddItems";
            this.tablePanel4.SetRow(this.btnAddItems, 0);
            this.btnAddItems.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddItems.Size = new System.Drawing.Size(31, 31);
            this.btnAddItems.TabIndex = 1;
            this.btnAddItems.ToolTip = "添加项目";
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // gridMeasurementItems
            // 
            this.tablePanel3.SetColumn(this.gridMeasurementItems, 1);
            this.gridMeasurementItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementItems.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementItems.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementItems.MainView = this.viewMeasurementItems;
            this.gridMeasurementItems.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementItems.Name = "gridMeasurementItems";
            this.gridMeasurementItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2,
            this.repositoryItemColorPickEdit2,
            this.repositoryItemPictureEdit2});
            this.tablePanel3.SetRow(this.gridMeasurementItems, 1);
            this.gridMeasurementItems.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementItems.Size = new System.Drawing.Size(436, 632);
            this.gridMeasurementItems.TabIndex = 2;
            this.gridMeasurementItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementItems});
            this.viewMeasurementItems.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItems.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementItems.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItems.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementItems.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItems.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.viewMeasurementItems.DetailHeight = 546;
            this.viewMeasurementItems.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementItems.GridControl = this.gridMeasurementItems;
            this.viewMeasurementItems.Name = "viewMeasurementItems";
            this.viewMeasurementItems.OptionsBehavior.Editable = false;
            this.viewMeasurementItems.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementItems.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementItems.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementItems.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementItems.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementItems.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementItems.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementItems.OptionsView.ShowIndicator = false;
            this.viewMeasurementItems.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementItems.RowHeight = 46;
            this.viewMeasurementItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementItems_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn1.AppearanceCell.Options.UseFont = true;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.FieldName = "NameStr";
            this.gridColumn1.MinWidth = 19;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 156;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "DescriptionStr";
            this.gridColumn2.MinWidth = 39;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 519;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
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
            // xtpMeasurementPoints
            // 
            this.xtpMeasurementPoints.Controls.Add(this.tablePanel5);
            this.xtpMeasurementPoints.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementPoints.Name = "xtpMeasurementPoints";
            this.xtpMeasurementPoints.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementPoints.Text = "测量点";
            // 
            // tablePanel5
            // 
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel5.Controls.Add(this.panelMeasurementPoint);
            this.tablePanel5.Controls.Add(this.tablePanel6);
            this.tablePanel5.Controls.Add(this.gridMeasurementPoint);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(0, 0);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel5.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel5.TabIndex = 1;
            // 
            // panelMeasurementPoint
            // 
            this.panelMeasurementPoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel5.SetColumn(this.panelMeasurementPoint, 2);
            this.panelMeasurementPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementPoint.Location = new System.Drawing.Point(457, 22);
            this.panelMeasurementPoint.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementPoint.Name = "panelMeasurementPoint";
            this.tablePanel5.SetRow(this.panelMeasurementPoint, 1);
            this.tablePanel5.SetRowSpan(this.panelMeasurementPoint, 2);
            this.panelMeasurementPoint.Size = new System.Drawing.Size(1022, 665);
            this.panelMeasurementPoint.TabIndex = 4;
            // 
            // tablePanel6
            // 
            this.tablePanel5.SetColumn(this.tablePanel6, 1);
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel6.Controls.Add(this.btnDeletePoints);
            this.tablePanel6.Controls.Add(this.btnEditPoints);
            this.tablePanel6.Controls.Add(this.btnAddPoints);
            this.tablePanel6.Location = new System.Drawing.Point(17, 654);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel5.SetRow(this.tablePanel6, 2);
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.Size = new System.Drawing.Size(436, 35);
            this.tablePanel6.TabIndex = 3;
            // 
            // btnDeletePoints
            // 
            this.btnDeletePoints.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeletePoints.Appearance.Options.UseBackColor = true;
            this.btnDeletePoints.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.btnDeletePoints, 4);
            this.btnDeletePoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeletePoints.ImageOptions.SvgImage")));
            this.btnDeletePoints.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeletePoints.Location = new System.Drawing.Point(403, 2);
            this.btnDeletePoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeletePoints.Name = "btnDeletePoints";
            this.tablePanel6.SetRow(this.btnDeletePoints, 0);
            this.btnDeletePoints.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeletePoints.Size = new System.Drawing.Size(31, 31);
            this.btnDeletePoints.TabIndex = 3;
            this.btnDeletePoints.ToolTip = "删除点";
            this.btnDeletePoints.Click += new System.EventHandler(this.btnDeletePoints_Click);
            // 
            // btnEditPoints
            // 
            this.btnEditPoints.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditPoints.Appearance.Options.UseBackColor = true;
            this.btnEditPoints.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.btnEditPoints, 3);
            this.btnEditPoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditPoints.ImageOptions.SvgImage")));
            this.btnEditPoints.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditPoints.Location = new System.Drawing.Point(368, 2);
            this.btnEditPoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditPoints.Name = "btnEditPoints";
            this.tablePanel6.SetRow(this.btnEditPoints, 0);
            this.btnEditPoints.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditPoints.Size = new System.Drawing.Size(31, 31);
            this.btnEditPoints.TabIndex = 2;
            this.btnEditPoints.ToolTip = "编辑点";
            this.btnEditPoints.Click += new System.EventHandler(this.btnEditPoints_Click);
            // 
            // btnAddPoints
            // 
            this.btnAddPoints.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPoints.Appearance.Options.UseBackColor = true;
            this.btnAddPoints.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel6.SetColumn(this.btnAddPoints, 2);
            this.btnAddPoints.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddPoints.ImageOptions.SvgImage")));
            this.btnAddPoints.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddPoints.Location = new System.Drawing.Point(333, 2);
            this.btnAddPoints.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddPoints.Name = "btnAddPoints";
            this.tablePanel6.SetRow(this.btnAddPoints, 0);
            this.btnAddPoints.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddPoints.Size = new System.Drawing.Size(31, 31);
            this.btnAddPoints.TabIndex = 1;
            this.btnAddPoints.ToolTip = "添加点";
            this.btnAddPoints.Click += new System.EventHandler(this.btnAddPoints_Click);
            // 
            // gridMeasurementPoint
            // 
            this.tablePanel5.SetColumn(this.gridMeasurementPoint, 1);
            this.gridMeasurementPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementPoint.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementPoint.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementPoint.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementPoint.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementPoint.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementPoint.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementPoint.MainView = this.viewMeasurementPoint;
            this.gridMeasurementPoint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementPoint.Name = "gridMeasurementPoint";
            this.gridMeasurementPoint.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit3,
            this.repositoryItemColorPickEdit3,
            this.repositoryItemPictureEdit3});
            this.tablePanel5.SetRow(this.gridMeasurementPoint, 1);
            this.gridMeasurementPoint.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementPoint.Size = new System.Drawing.Size(436, 632);
            this.gridMeasurementPoint.TabIndex = 2;
            this.gridMeasurementPoint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementPoint});
            this.viewMeasurementPoint.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPoint.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementPoint.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPoint.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementPoint.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPoint.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementPoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementPoint.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.viewMeasurementPoint.DetailHeight = 546;
            this.viewMeasurementPoint.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementPoint.GridControl = this.gridMeasurementPoint;
            this.viewMeasurementPoint.Name = "viewMeasurementPoint";
            this.viewMeasurementPoint.OptionsBehavior.Editable = false;
            this.viewMeasurementPoint.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementPoint.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementPoint.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementPoint.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementPoint.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementPoint.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementPoint.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementPoint.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementPoint.OptionsView.ShowIndicator = false;
            this.viewMeasurementPoint.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementPoint.RowHeight = 46;
            this.viewMeasurementPoint.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementPoint_FocusedRowChanged);
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn3.AppearanceCell.Options.UseFont = true;
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn3.FieldName = "NameStr";
            this.gridColumn3.MinWidth = 19;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 187;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn4.AppearanceCell.Options.UseFont = true;
            this.gridColumn4.FieldName = "DescriptionStr";
            this.gridColumn4.MinWidth = 19;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 487;
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.AutoHeight = false;
            serializableAppearanceObject9.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject9.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject9.Options.UseBackColor = true;
            serializableAppearanceObject9.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit3
            // 
            this.repositoryItemColorPickEdit3.AutoHeight = false;
            this.repositoryItemColorPickEdit3.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit3.Name = "repositoryItemColorPickEdit3";
            // 
            // repositoryItemPictureEdit3
            // 
            this.repositoryItemPictureEdit3.AllowFocused = false;
            this.repositoryItemPictureEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            this.repositoryItemPictureEdit3.NullText = " ";
            this.repositoryItemPictureEdit3.ShowMenu = false;
            this.repositoryItemPictureEdit3.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // xtpCurveTemplate
            // 
            this.xtpCurveTemplate.Controls.Add(this.panelCurveTemplate);
            this.xtpCurveTemplate.Margin = new System.Windows.Forms.Padding(6);
            this.xtpCurveTemplate.Name = "xtpCurveTemplate";
            this.xtpCurveTemplate.Size = new System.Drawing.Size(1495, 707);
            this.xtpCurveTemplate.Text = "轮廓线模板";
            // 
            // panelCurveTemplate
            // 
            this.panelCurveTemplate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCurveTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCurveTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelCurveTemplate.Margin = new System.Windows.Forms.Padding(2);
            this.panelCurveTemplate.Name = "panelCurveTemplate";
            this.panelCurveTemplate.Size = new System.Drawing.Size(1495, 707);
            this.panelCurveTemplate.TabIndex = 5;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "LvMeasurementMethod";
            this.saveFileDialog1.Filter = "数据文件（*.json）|*.json";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "数据文件（*.json）|*.json";
            // 
            // tabContainer
            // 
            this.tabContainer.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.tabContainer.AppearancePage.Header.Options.UseFont = true;
            this.tabContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContainer.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.tabContainer.Location = new System.Drawing.Point(0, 0);
            this.tabContainer.Margin = new System.Windows.Forms.Padding(5);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.SelectedTabPage = this.cephproPage;
            this.tabContainer.Size = new System.Drawing.Size(1499, 785);
            this.tabContainer.TabIndex = 1;
            this.tabContainer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.cephproPage,
            this.faceAnalysePage});
            // 
            // cephproPage
            // 
            this.cephproPage.Controls.Add(this.xtcMain);
            this.cephproPage.Margin = new System.Windows.Forms.Padding(5);
            this.cephproPage.Name = "cephproPage";
            this.cephproPage.Size = new System.Drawing.Size(1497, 746);
            this.cephproPage.Text = "头影测量";
            // 
            // faceAnalysePage
            // 
            this.faceAnalysePage.Controls.Add(this.xtcMainFace);
            this.faceAnalysePage.Margin = new System.Windows.Forms.Padding(5);
            this.faceAnalysePage.Name = "faceAnalysePage";
            this.faceAnalysePage.Size = new System.Drawing.Size(1497, 746);
            this.faceAnalysePage.Text = "面型分析";
            // 
            // xtcMainFace
            // 
            this.xtcMainFace.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.xtcMainFace.AppearancePage.Header.Options.UseFont = true;
            this.xtcMainFace.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcMainFace.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtcMainFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcMainFace.Location = new System.Drawing.Point(0, 0);
            this.xtcMainFace.Margin = new System.Windows.Forms.Padding(2);
            this.xtcMainFace.Name = "xtcMainFace";
            this.xtcMainFace.SelectedTabPage = this.xtpMeasurementMethodFace;
            this.xtcMainFace.Size = new System.Drawing.Size(1497, 746);
            this.xtcMainFace.TabIndex = 1;
            this.xtcMainFace.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpMeasurementMethodFace,
            this.xtpMeasurementItemsFace,
            this.xtpMeasurementPointsFace});
            this.xtcMainFace.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.xtcMainFace_Selecting);
            // 
            // xtpMeasurementMethodFace
            // 
            this.xtpMeasurementMethodFace.Controls.Add(this.tablePanel7);
            this.xtpMeasurementMethodFace.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementMethodFace.Name = "xtpMeasurementMethodFace";
            this.xtpMeasurementMethodFace.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementMethodFace.Text = "测量方法";
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.71F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 66.29F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel7.Controls.Add(this.panelMeasurementMethodFace);
            this.tablePanel7.Controls.Add(this.tablePanel8);
            this.tablePanel7.Controls.Add(this.gridMeasurementMethodFace);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(0, 0);
            this.tablePanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel7.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel7.TabIndex = 0;
            // 
            // panelMeasurementMethodFace
            // 
            this.panelMeasurementMethodFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel7.SetColumn(this.panelMeasurementMethodFace, 2);
            this.panelMeasurementMethodFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementMethodFace.Location = new System.Drawing.Point(511, 22);
            this.panelMeasurementMethodFace.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementMethodFace.Name = "panelMeasurementMethodFace";
            this.tablePanel7.SetRow(this.panelMeasurementMethodFace, 1);
            this.tablePanel7.SetRowSpan(this.panelMeasurementMethodFace, 2);
            this.panelMeasurementMethodFace.Size = new System.Drawing.Size(967, 665);
            this.panelMeasurementMethodFace.TabIndex = 4;
            // 
            // tablePanel8
            // 
            this.tablePanel7.SetColumn(this.tablePanel8, 1);
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel8.Controls.Add(this.btnDeleteMethodsFace);
            this.tablePanel8.Controls.Add(this.btnEditMethodsFace);
            this.tablePanel8.Controls.Add(this.btnAddMethodsFace);
            this.tablePanel8.Location = new System.Drawing.Point(17, 654);
            this.tablePanel8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel7.SetRow(this.tablePanel8, 2);
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel8.Size = new System.Drawing.Size(490, 35);
            this.tablePanel8.TabIndex = 3;
            // 
            // btnDeleteMethodsFace
            // 
            this.btnDeleteMethodsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteMethodsFace.Appearance.Options.UseBackColor = true;
            this.btnDeleteMethodsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel8.SetColumn(this.btnDeleteMethodsFace, 3);
            this.btnDeleteMethodsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteMethodsFace.ImageOptions.SvgImage")));
            this.btnDeleteMethodsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteMethodsFace.Location = new System.Drawing.Point(457, 2);
            this.btnDeleteMethodsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteMethodsFace.Name = "btnDeleteMethodsFace";
            this.tablePanel8.SetRow(this.btnDeleteMethodsFace, 0);
            this.btnDeleteMethodsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeleteMethodsFace.Size = new System.Drawing.Size(31, 31);
            this.btnDeleteMethodsFace.TabIndex = 3;
            this.btnDeleteMethodsFace.ToolTip = "删除方法";
            this.btnDeleteMethodsFace.Visible = false;
            this.btnDeleteMethodsFace.Click += new System.EventHandler(this.btnDeleteMethodsFace_Click);
            // 
            // btnEditMethodsFace
            // 
            this.btnEditMethodsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditMethodsFace.Appearance.Options.UseBackColor = true;
            this.btnEditMethodsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel8.SetColumn(this.btnEditMethodsFace, 2);
            this.btnEditMethodsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditMethodsFace.ImageOptions.SvgImage")));
            this.btnEditMethodsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditMethodsFace.Location = new System.Drawing.Point(422, 2);
            this.btnEditMethodsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditMethodsFace.Name = "btnEditMethodsFace";
            this.tablePanel8.SetRow(this.btnEditMethodsFace, 0);
            this.btnEditMethodsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditMethodsFace.Size = new System.Drawing.Size(31, 31);
            this.btnEditMethodsFace.TabIndex = 2;
            this.btnEditMethodsFace.ToolTip = "编辑方法";
            this.btnEditMethodsFace.Click += new System.EventHandler(this.btnEditMethodsFace_Click);
            // 
            // btnAddMethodsFace
            // 
            this.btnAddMethodsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddMethodsFace.Appearance.Options.UseBackColor = true;
            this.btnAddMethodsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel8.SetColumn(this.btnAddMethodsFace, 1);
            this.btnAddMethodsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddMethodsFace.ImageOptions.SvgImage")));
            this.btnAddMethodsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddMethodsFace.Location = new System.Drawing.Point(387, 2);
            this.btnAddMethodsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddMethodsFace.Name = "btnAddMethodsFace";
            this.tablePanel8.SetRow(this.btnAddMethodsFace, 0);
            this.btnAddMethodsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddMethodsFace.Size = new System.Drawing.Size(31, 31);
            this.btnAddMethodsFace.TabIndex = 1;
            this.btnAddMethodsFace.ToolTip = "添加方法";
            this.btnAddMethodsFace.Visible = false;
            this.btnAddMethodsFace.Click += new System.EventHandler(this.btnAddMethodsFace_Click);
            // 
            // gridMeasurementMethodFace
            // 
            this.tablePanel7.SetColumn(this.gridMeasurementMethodFace, 1);
            this.gridMeasurementMethodFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementMethodFace.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementMethodFace.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementMethodFace.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementMethodFace.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementMethodFace.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementMethodFace.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementMethodFace.MainView = this.viewMeasurementMethodFace;
            this.gridMeasurementMethodFace.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementMethodFace.Name = "gridMeasurementMethodFace";
            this.gridMeasurementMethodFace.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit4,
            this.repositoryItemColorPickEdit4,
            this.repositoryItemPictureEdit4});
            this.tablePanel7.SetRow(this.gridMeasurementMethodFace, 1);
            this.gridMeasurementMethodFace.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementMethodFace.Size = new System.Drawing.Size(490, 632);
            this.gridMeasurementMethodFace.TabIndex = 2;
            this.gridMeasurementMethodFace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementMethodFace,
            this.gridView4});
            this.viewMeasurementMethodFace.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethodFace.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementMethodFace.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethodFace.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementMethodFace.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementMethodFace.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementMethodFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementMethodFace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6});
            this.viewMeasurementMethodFace.DetailHeight = 546;
            this.viewMeasurementMethodFace.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementMethodFace.GridControl = this.gridMeasurementMethodFace;
            this.viewMeasurementMethodFace.Name = "viewMeasurementMethodFace";
            this.viewMeasurementMethodFace.OptionsBehavior.Editable = false;
            this.viewMeasurementMethodFace.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementMethodFace.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementMethodFace.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementMethodFace.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementMethodFace.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementMethodFace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementMethodFace.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementMethodFace.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementMethodFace.OptionsView.ShowIndicator = false;
            this.viewMeasurementMethodFace.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementMethodFace.RowHeight = 46;
            this.viewMeasurementMethodFace.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementMethodFace_FocusedRowChanged);
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn5.AppearanceCell.Options.UseFont = true;
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn5.FieldName = "NameStr";
            this.gridColumn5.MinWidth = 19;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 55;
            // 
            // gridColumn6
            // 
            this.gridColumn6.ColumnEdit = this.repositoryItemPictureEdit4;
            this.gridColumn6.FieldName = "Icon";
            this.gridColumn6.MaxWidth = 39;
            this.gridColumn6.MinWidth = 39;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 39;
            // 
            // repositoryItemPictureEdit4
            // 
            this.repositoryItemPictureEdit4.AllowFocused = false;
            this.repositoryItemPictureEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit4.Name = "repositoryItemPictureEdit4";
            this.repositoryItemPictureEdit4.NullText = " ";
            this.repositoryItemPictureEdit4.ShowMenu = false;
            this.repositoryItemPictureEdit4.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // repositoryItemButtonEdit4
            // 
            this.repositoryItemButtonEdit4.AutoHeight = false;
            serializableAppearanceObject13.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject13.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject13.Options.UseBackColor = true;
            serializableAppearanceObject13.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit4.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit4
            // 
            this.repositoryItemColorPickEdit4.AutoHeight = false;
            this.repositoryItemColorPickEdit4.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit4.Name = "repositoryItemColorPickEdit4";
            // 
            // gridView4
            // 
            this.gridView4.DetailHeight = 546;
            this.gridView4.GridControl = this.gridMeasurementMethodFace;
            this.gridView4.Name = "gridView4";
            // 
            // xtpMeasurementItemsFace
            // 
            this.xtpMeasurementItemsFace.Controls.Add(this.tablePanel9);
            this.xtpMeasurementItemsFace.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementItemsFace.Name = "xtpMeasurementItemsFace";
            this.xtpMeasurementItemsFace.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementItemsFace.Text = "测量项目";
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel9.Controls.Add(this.panelMeasurementItemFace);
            this.tablePanel9.Controls.Add(this.tablePanel10);
            this.tablePanel9.Controls.Add(this.gridMeasurementItemsFace);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel9.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel9.TabIndex = 1;
            // 
            // panelMeasurementItemFace
            // 
            this.panelMeasurementItemFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel9.SetColumn(this.panelMeasurementItemFace, 2);
            this.panelMeasurementItemFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementItemFace.Location = new System.Drawing.Point(457, 22);
            this.panelMeasurementItemFace.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementItemFace.Name = "panelMeasurementItemFace";
            this.tablePanel9.SetRow(this.panelMeasurementItemFace, 1);
            this.tablePanel9.SetRowSpan(this.panelMeasurementItemFace, 2);
            this.panelMeasurementItemFace.Size = new System.Drawing.Size(1022, 665);
            this.panelMeasurementItemFace.TabIndex = 4;
            // 
            // tablePanel10
            // 
            this.tablePanel9.SetColumn(this.tablePanel10, 1);
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel10.Controls.Add(this.btnDeleteItemsFace);
            this.tablePanel10.Controls.Add(this.btnEditItemsFace);
            this.tablePanel10.Controls.Add(this.btnAddItemsFace);
            this.tablePanel10.Location = new System.Drawing.Point(17, 654);
            this.tablePanel10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel9.SetRow(this.tablePanel10, 2);
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel10.Size = new System.Drawing.Size(436, 35);
            this.tablePanel10.TabIndex = 3;
            // 
            // btnDeleteItemsFace
            // 
            this.btnDeleteItemsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteItemsFace.Appearance.Options.UseBackColor = true;
            this.btnDeleteItemsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel10.SetColumn(this.btnDeleteItemsFace, 4);
            this.btnDeleteItemsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteItemsFace.ImageOptions.SvgImage")));
            this.btnDeleteItemsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeleteItemsFace.Location = new System.Drawing.Point(403, 2);
            this.btnDeleteItemsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteItemsFace.Name = "btnDeleteItemsFace";
            this.tablePanel10.SetRow(this.btnDeleteItemsFace, 0);
            this.btnDeleteItemsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeleteItemsFace.Size = new System.Drawing.Size(31, 31);
            this.btnDeleteItemsFace.TabIndex = 3;
            this.btnDeleteItemsFace.ToolTip = "删除项目";
            this.btnDeleteItemsFace.Visible = false;
            this.btnDeleteItemsFace.Click += new System.EventHandler(this.btnDeleteItemsFace_Click);
            // 
            // btnEditItemsFace
            // 
            this.btnEditItemsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditItemsFace.Appearance.Options.UseBackColor = true;
            this.btnEditItemsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel10.SetColumn(this.btnEditItemsFace, 3);
            this.btnEditItemsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditItemsFace.ImageOptions.SvgImage")));
            this.btnEditItemsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditItemsFace.Location = new System.Drawing.Point(368, 2);
            this.btnEditItemsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditItemsFace.Name = "btnEditItemsFace";
            this.tablePanel10.SetRow(this.btnEditItemsFace, 0);
            this.btnEditItemsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditItemsFace.Size = new System.Drawing.Size(31, 31);
            this.btnEditItemsFace.TabIndex = 2;
            this.btnEditItemsFace.ToolTip = "编辑项目";
            this.btnEditItemsFace.Click += new System.EventHandler(this.btnEditItemsFace_Click);
            // 
            // btnAddItemsFace
            // 
            this.btnAddItemsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItemsFace.Appearance.Options.UseBackColor = true;
            this.btnAddItemsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel10.SetColumn(this.btnAddItemsFace, 2);
            this.btnAddItemsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddItemsFace.ImageOptions.SvgImage")));
            this.btnAddItemsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddItemsFace.Location = new System.Drawing.Point(333, 2);
            this.btnAddItemsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddItemsFace.Name = "btnAddItemsFace";
            this.tablePanel10.SetRow(this.btnAddItemsFace, 0);
            this.btnAddItemsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddItemsFace.Size = new System.Drawing.Size(31, 31);
            this.btnAddItemsFace.TabIndex = 1;
            this.btnAddItemsFace.ToolTip = "添加项目";
            this.btnAddItemsFace.Visible = false;
            this.btnAddItemsFace.Click += new System.EventHandler(this.btnAddItemsFace_Click);
            // 
            // gridMeasurementItemsFace
            // 
            this.tablePanel9.SetColumn(this.gridMeasurementItemsFace, 1);
            this.gridMeasurementItemsFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementItemsFace.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementItemsFace.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementItemsFace.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementItemsFace.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementItemsFace.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementItemsFace.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementItemsFace.MainView = this.viewMeasurementItemsFace;
            this.gridMeasurementItemsFace.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementItemsFace.Name = "gridMeasurementItemsFace";
            this.gridMeasurementItemsFace.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit5,
            this.repositoryItemColorPickEdit5,
            this.repositoryItemPictureEdit5});
            this.tablePanel9.SetRow(this.gridMeasurementItemsFace, 1);
            this.gridMeasurementItemsFace.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementItemsFace.Size = new System.Drawing.Size(436, 632);
            this.gridMeasurementItemsFace.TabIndex = 2;
            this.gridMeasurementItemsFace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementItemsFace});
            this.viewMeasurementItemsFace.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItemsFace.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementItemsFace.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItemsFace.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementItemsFace.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementItemsFace.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementItemsFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementItemsFace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8});
            this.viewMeasurementItemsFace.DetailHeight = 546;
            this.viewMeasurementItemsFace.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementItemsFace.GridControl = this.gridMeasurementItemsFace;
            this.viewMeasurementItemsFace.Name = "viewMeasurementItemsFace";
            this.viewMeasurementItemsFace.OptionsBehavior.Editable = false;
            this.viewMeasurementItemsFace.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementItemsFace.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementItemsFace.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementItemsFace.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementItemsFace.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementItemsFace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementItemsFace.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementItemsFace.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementItemsFace.OptionsView.ShowIndicator = false;
            this.viewMeasurementItemsFace.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementItemsFace.RowHeight = 46;
            this.viewMeasurementItemsFace.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementItemsFace_FocusedRowChanged);
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn7.AppearanceCell.Options.UseFont = true;
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn7.FieldName = "NameStr";
            this.gridColumn7.MinWidth = 19;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 156;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn8.AppearanceCell.Options.UseFont = true;
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn8.Caption = "gridColumn2";
            this.gridColumn8.FieldName = "DescriptionStr";
            this.gridColumn8.MinWidth = 39;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 519;
            // 
            // repositoryItemButtonEdit5
            // 
            this.repositoryItemButtonEdit5.AutoHeight = false;
            serializableAppearanceObject17.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject17.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject17.Options.UseBackColor = true;
            serializableAppearanceObject17.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit5.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit5.Name = "repositoryItemButtonEdit5";
            this.repositoryItemButtonEdit5.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit5
            // 
            this.repositoryItemColorPickEdit5.AutoHeight = false;
            this.repositoryItemColorPickEdit5.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit5.Name = "repositoryItemColorPickEdit5";
            // 
            // repositoryItemPictureEdit5
            // 
            this.repositoryItemPictureEdit5.AllowFocused = false;
            this.repositoryItemPictureEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit5.Name = "repositoryItemPictureEdit5";
            this.repositoryItemPictureEdit5.NullText = " ";
            this.repositoryItemPictureEdit5.ShowMenu = false;
            this.repositoryItemPictureEdit5.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // xtpMeasurementPointsFace
            // 
            this.xtpMeasurementPointsFace.Controls.Add(this.tablePanel11);
            this.xtpMeasurementPointsFace.Margin = new System.Windows.Forms.Padding(2);
            this.xtpMeasurementPointsFace.Name = "xtpMeasurementPointsFace";
            this.xtpMeasurementPointsFace.Size = new System.Drawing.Size(1495, 709);
            this.xtpMeasurementPointsFace.Text = "测量点";
            // 
            // tablePanel11
            // 
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel11.Controls.Add(this.panelMeasurementPointFace);
            this.tablePanel11.Controls.Add(this.tablePanel12);
            this.tablePanel11.Controls.Add(this.gridMeasurementPointFace);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(0, 0);
            this.tablePanel11.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F)});
            this.tablePanel11.Size = new System.Drawing.Size(1495, 709);
            this.tablePanel11.TabIndex = 1;
            // 
            // panelMeasurementPointFace
            // 
            this.panelMeasurementPointFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel11.SetColumn(this.panelMeasurementPointFace, 2);
            this.panelMeasurementPointFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeasurementPointFace.Location = new System.Drawing.Point(457, 22);
            this.panelMeasurementPointFace.Margin = new System.Windows.Forms.Padding(2);
            this.panelMeasurementPointFace.Name = "panelMeasurementPointFace";
            this.tablePanel11.SetRow(this.panelMeasurementPointFace, 1);
            this.tablePanel11.SetRowSpan(this.panelMeasurementPointFace, 2);
            this.panelMeasurementPointFace.Size = new System.Drawing.Size(1022, 665);
            this.panelMeasurementPointFace.TabIndex = 4;
            // 
            // tablePanel12
            // 
            this.tablePanel11.SetColumn(this.tablePanel12, 1);
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel12.Controls.Add(this.btnDeletePointsFace);
            this.tablePanel12.Controls.Add(this.btnEditPointsFace);
            this.tablePanel12.Controls.Add(this.btnAddPointsFace);
            this.tablePanel12.Location = new System.Drawing.Point(17, 654);
            this.tablePanel12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel11.SetRow(this.tablePanel12, 2);
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel12.Size = new System.Drawing.Size(436, 35);
            this.tablePanel12.TabIndex = 3;
            // 
            // btnDeletePointsFace
            // 
            this.btnDeletePointsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeletePointsFace.Appearance.Options.UseBackColor = true;
            this.btnDeletePointsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel12.SetColumn(this.btnDeletePointsFace, 4);
            this.btnDeletePointsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeletePointsFace.ImageOptions.SvgImage")));
            this.btnDeletePointsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnDeletePointsFace.Location = new System.Drawing.Point(403, 2);
            this.btnDeletePointsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeletePointsFace.Name = "btnDeletePointsFace";
            this.tablePanel12.SetRow(this.btnDeletePointsFace, 0);
            this.btnDeletePointsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDeletePointsFace.Size = new System.Drawing.Size(31, 31);
            this.btnDeletePointsFace.TabIndex = 3;
            this.btnDeletePointsFace.ToolTip = "删除点";
            this.btnDeletePointsFace.Visible = false;
            this.btnDeletePointsFace.Click += new System.EventHandler(this.btnDeletePointsFace_Click);
            // 
            // btnEditPointsFace
            // 
            this.btnEditPointsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEditPointsFace.Appearance.Options.UseBackColor = true;
            this.btnEditPointsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel12.SetColumn(this.btnEditPointsFace, 3);
            this.btnEditPointsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEditPointsFace.ImageOptions.SvgImage")));
            this.btnEditPointsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnEditPointsFace.Location = new System.Drawing.Point(368, 2);
            this.btnEditPointsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditPointsFace.Name = "btnEditPointsFace";
            this.tablePanel12.SetRow(this.btnEditPointsFace, 0);
            this.btnEditPointsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnEditPointsFace.Size = new System.Drawing.Size(31, 31);
            this.btnEditPointsFace.TabIndex = 2;
            this.btnEditPointsFace.ToolTip = "编辑点";
            this.btnEditPointsFace.Click += new System.EventHandler(this.btnEditPointsFace_Click);
            // 
            // btnAddPointsFace
            // 
            this.btnAddPointsFace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPointsFace.Appearance.Options.UseBackColor = true;
            this.btnAddPointsFace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel12.SetColumn(this.btnAddPointsFace, 2);
            this.btnAddPointsFace.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddPointsFace.ImageOptions.SvgImage")));
            this.btnAddPointsFace.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnAddPointsFace.Location = new System.Drawing.Point(333, 2);
            this.btnAddPointsFace.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddPointsFace.Name = "btnAddPointsFace";
            this.tablePanel12.SetRow(this.btnAddPointsFace, 0);
            this.btnAddPointsFace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAddPointsFace.Size = new System.Drawing.Size(31, 31);
            this.btnAddPointsFace.TabIndex = 1;
            this.btnAddPointsFace.ToolTip = "添加点";
            this.btnAddPointsFace.Visible = false;
            this.btnAddPointsFace.Click += new System.EventHandler(this.btnAddPointsFace_Click);
            // 
            // gridMeasurementPointFace
            // 
            this.tablePanel11.SetColumn(this.gridMeasurementPointFace, 1);
            this.gridMeasurementPointFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementPointFace.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(44)))), ((int)(((byte)(63)))));
            this.gridMeasurementPointFace.EmbeddedNavigator.Appearance.ForeColor = System.Drawing.Color.White;
            this.gridMeasurementPointFace.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementPointFace.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementPointFace.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.gridMeasurementPointFace.Location = new System.Drawing.Point(17, 22);
            this.gridMeasurementPointFace.MainView = this.viewMeasurementPointFace;
            this.gridMeasurementPointFace.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.gridMeasurementPointFace.Name = "gridMeasurementPointFace";
            this.gridMeasurementPointFace.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit6,
            this.repositoryItemColorPickEdit6,
            this.repositoryItemPictureEdit6});
            this.tablePanel11.SetRow(this.gridMeasurementPointFace, 1);
            this.gridMeasurementPointFace.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementPointFace.Size = new System.Drawing.Size(436, 632);
            this.gridMeasurementPointFace.TabIndex = 2;
            this.gridMeasurementPointFace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementPointFace});
            this.viewMeasurementPointFace.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPointFace.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementPointFace.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPointFace.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementPointFace.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.viewMeasurementPointFace.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementPointFace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.viewMeasurementPointFace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10});
            this.viewMeasurementPointFace.DetailHeight = 546;
            this.viewMeasurementPointFace.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewMeasurementPointFace.GridControl = this.gridMeasurementPointFace;
            this.viewMeasurementPointFace.Name = "viewMeasurementPointFace";
            this.viewMeasurementPointFace.OptionsBehavior.Editable = false;
            this.viewMeasurementPointFace.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementPointFace.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementPointFace.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementPointFace.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementPointFace.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementPointFace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementPointFace.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementPointFace.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementPointFace.OptionsView.ShowIndicator = false;
            this.viewMeasurementPointFace.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.viewMeasurementPointFace.RowHeight = 46;
            this.viewMeasurementPointFace.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementPointFace_FocusedRowChanged);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn9.AppearanceCell.Options.UseFont = true;
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn9.FieldName = "NameStr";
            this.gridColumn9.MinWidth = 19;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 187;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridColumn10.AppearanceCell.Options.UseFont = true;
            this.gridColumn10.FieldName = "DescriptionStr";
            this.gridColumn10.MinWidth = 19;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 487;
            // 
            // repositoryItemButtonEdit6
            // 
            this.repositoryItemButtonEdit6.AutoHeight = false;
            serializableAppearanceObject21.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject21.BorderColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject21.Options.UseBackColor = true;
            serializableAppearanceObject21.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit6.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit6.Name = "repositoryItemButtonEdit6";
            this.repositoryItemButtonEdit6.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit6
            // 
            this.repositoryItemColorPickEdit6.AutoHeight = false;
            this.repositoryItemColorPickEdit6.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit6.Name = "repositoryItemColorPickEdit6";
            // 
            // repositoryItemPictureEdit6
            // 
            this.repositoryItemPictureEdit6.AllowFocused = false;
            this.repositoryItemPictureEdit6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit6.Name = "repositoryItemPictureEdit6";
            this.repositoryItemPictureEdit6.NullText = " ";
            this.repositoryItemPictureEdit6.ShowMenu = false;
            this.repositoryItemPictureEdit6.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // FrmMeasurementMethod
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1499, 785);
            this.Controls.Add(this.tabContainer);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::QuanoVio.CephPro.Properties.Resources.logo;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmMeasurementMethod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义测量方法";
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            this.xtpMeasurementMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            this.xtpMeasurementItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            this.xtpMeasurementPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).EndInit();
            this.xtpCurveTemplate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelCurveTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainer)).EndInit();
            this.tabContainer.ResumeLayout(false);
            this.cephproPage.ResumeLayout(false);
            this.faceAnalysePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMainFace)).EndInit();
            this.xtcMainFace.ResumeLayout(false);
            this.xtpMeasurementMethodFace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementMethodFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).EndInit();
            this.tablePanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementMethodFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementMethodFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.xtpMeasurementItemsFace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
            this.tablePanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementItemFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).EndInit();
            this.tablePanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementItemsFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementItemsFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit5)).EndInit();
            this.xtpMeasurementPointsFace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
            this.tablePanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMeasurementPointFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).EndInit();
            this.tablePanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMeasurementPointFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMeasurementPointFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit6)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
