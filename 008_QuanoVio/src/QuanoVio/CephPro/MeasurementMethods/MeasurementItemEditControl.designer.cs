using System;
using QuanoVio.CephNex.EntityVO;

namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementItemEditControl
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
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teCustomItemName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbeItemType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.teDescription = new DevExpress.XtraEditors.TextEdit();
            this.gcItemsAlternativePoints = new DevExpress.XtraEditors.GroupControl();
            this.gridMeasurementAlternativePoints = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementAlternativePoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.btnAddPoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemovePoint = new DevExpress.XtraEditors.SimpleButton();
            this.gcItemsSelectedPoints = new DevExpress.XtraEditors.GroupControl();
            this.gridMeasurementSelectedPoints = new DevExpress.XtraGrid.GridControl();
            this.viewMeasurementSelectedPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNormalControlSelectedItemsIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNormalControlSelectedItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.peEditItem = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.peItemType = new DevExpress.XtraEditors.PictureEdit();
            this.labelItemTypeDesc = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel13 = new DevExpress.Utils.Layout.TablePanel();
            this.xtcData = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.teItemReplacementPeriodAverage = new DevExpress.XtraEditors.TextEdit();
            this.teItemReplacementPeriodDeviation = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teItemPermenantPeriodAverage = new DevExpress.XtraEditors.TextEdit();
            this.teItemPermenantPeriodDeviation = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel16 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.teItemReplacementPeriodAverageMale = new DevExpress.XtraEditors.TextEdit();
            this.teItemReplacementPeriodDeviationMale = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.teItemPermenantPeriodAverageMale = new DevExpress.XtraEditors.TextEdit();
            this.teItemPermenantPeriodDeviationMale = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel18 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.teItemReplacementPeriodAverageFemale = new DevExpress.XtraEditors.TextEdit();
            this.teItemReplacementPeriodDeviationFemale = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.teItemPermenantPeriodAverageFemale = new DevExpress.XtraEditors.TextEdit();
            this.teItemPermenantPeriodDeviationFemale = new DevExpress.XtraEditors.TextEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel14 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel15 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.teItemReference = new DevExpress.XtraEditors.TextEdit();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel1.SuspendLayout();
            this.tablePanel4.SuspendLayout();
            this.tablePanel2.SuspendLayout();
            this.tablePanel8.SuspendLayout();
            this.tablePanel11.SuspendLayout();
            this.tablePanel7.SuspendLayout();
            this.tablePanel12.SuspendLayout();
            this.tablePanel13.SuspendLayout();
            this.tablePanel3.SuspendLayout();
            this.tablePanel16.SuspendLayout();
            this.tablePanel18.SuspendLayout();
            this.tablePanel14.SuspendLayout();
            this.tablePanel15.SuspendLayout();
            this.tablePanel9.SuspendLayout();
            this.tablePanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F)});
            this.tablePanel1.Controls.Add(this.tablePanel4);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.gcItemsAlternativePoints);
            this.tablePanel1.Controls.Add(this.tablePanel8);
            this.tablePanel1.Controls.Add(this.tablePanel7);
            this.tablePanel1.Controls.Add(this.tablePanel13);
            this.tablePanel1.Controls.Add(this.tablePanel5);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 230F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F)});
            // 
            // tablePanel4
            // 
            this.tablePanel1.SetColumn(this.tablePanel4, 0);
            this.tablePanel1.SetRow(this.tablePanel4, 0);
            this.tablePanel1.SetColumnSpan(this.tablePanel4, 3);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F)});
            this.tablePanel4.Controls.Add(this.labelControl1);
            this.tablePanel4.Controls.Add(this.teCustomItemName);
            this.tablePanel4.Controls.Add(this.labelControl5);
            this.tablePanel4.Controls.Add(this.cbeItemType);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // labelControl1
            // 
            this.tablePanel4.SetColumn(this.labelControl1, 0);
            this.tablePanel4.SetRow(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Text = "名称";
            // 
            // teCustomItemName
            // 
            this.tablePanel4.SetColumn(this.teCustomItemName, 1);
            this.tablePanel4.SetRow(this.teCustomItemName, 0);
            this.teCustomItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teCustomItemName.Name = "teCustomItemName";
            this.teCustomItemName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // labelControl5
            // 
            this.tablePanel4.SetColumn(this.labelControl5, 2);
            this.tablePanel4.SetRow(this.labelControl5, 0);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Text = "类型";
            // 
            // cbeItemType
            // 
            this.tablePanel4.SetColumn(this.cbeItemType, 3);
            this.tablePanel4.SetRow(this.cbeItemType, 0);
            this.cbeItemType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbeItemType.Name = "cbeItemType";
            this.cbeItemType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cbeItemType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeItemType.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.cbeItemType_Properties_CustomItemDisplayText);
            this.cbeItemType.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbeItemType_Properties_CustomDisplayText);
            this.cbeItemType.SelectedIndexChanged += new System.EventHandler(this.cbeItemType_SelectedIndexChanged);
            // 
            // tablePanel2
            // 
            this.tablePanel1.SetColumn(this.tablePanel2, 0);
            this.tablePanel1.SetRow(this.tablePanel2, 1);
            this.tablePanel1.SetColumnSpan(this.tablePanel2, 3);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.labelControl7);
            this.tablePanel2.Controls.Add(this.teDescription);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // labelControl7
            // 
            this.tablePanel2.SetColumn(this.labelControl7, 0);
            this.tablePanel2.SetRow(this.labelControl7, 0);
            this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl7.Text = "描述";
            // 
            // teDescription
            // 
            this.tablePanel2.SetColumn(this.teDescription, 1);
            this.tablePanel2.SetRow(this.teDescription, 0);
            this.teDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teDescription.Name = "teDescription";
            this.teDescription.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // gcItemsAlternativePoints
            // 
            this.tablePanel1.SetColumn(this.gcItemsAlternativePoints, 0);
            this.tablePanel1.SetRow(this.gcItemsAlternativePoints, 2);
            this.gcItemsAlternativePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItemsAlternativePoints.Name = "gcItemsAlternativePoints";
            this.gcItemsAlternativePoints.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.gcItemsAlternativePoints.AppearanceCaption.Options.UseFont = true;
            this.gcItemsAlternativePoints.Controls.Add(this.gridMeasurementAlternativePoints);
            this.gcItemsAlternativePoints.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcItemsAlternativePoints.Text = "可选点";
            // 
            // gridMeasurementAlternativePoints
            // 
            this.gridMeasurementAlternativePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementAlternativePoints.Name = "gridMeasurementAlternativePoints";
            this.gridMeasurementAlternativePoints.MainView = this.viewMeasurementAlternativePoints;
            this.gridMeasurementAlternativePoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementAlternativePoints});
            // 
            // viewMeasurementAlternativePoints
            // 
            this.viewMeasurementAlternativePoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.viewMeasurementAlternativePoints.GridControl = this.gridMeasurementAlternativePoints;
            this.viewMeasurementAlternativePoints.Name = "viewMeasurementAlternativePoints";
            this.viewMeasurementAlternativePoints.OptionsBehavior.Editable = false;
            this.viewMeasurementAlternativePoints.OptionsSelection.MultiSelect = true;
            this.viewMeasurementAlternativePoints.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementAlternativePoints.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementAlternativePoints.OptionsView.ShowIndicator = false;
            this.viewMeasurementAlternativePoints.RowHeight = 30;
            this.viewMeasurementAlternativePoints.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementAlternativePoints_FocusedRowChanged);
            this.viewMeasurementAlternativePoints.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.viewMeasurementAlternativePoints_RowClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "NameStr";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // tablePanel8
            // 
            this.tablePanel1.SetColumn(this.tablePanel8, 1);
            this.tablePanel1.SetRow(this.tablePanel8, 2);
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel8.Controls.Add(this.panelControl7);
            this.tablePanel8.Controls.Add(this.gcItemsSelectedPoints);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // panelControl7
            // 
            this.tablePanel8.SetColumn(this.panelControl7, 0);
            this.tablePanel8.SetRow(this.panelControl7, 0);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.tablePanel11);
            // 
            // tablePanel11
            // 
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel11.Controls.Add(this.btnAddPoint);
            this.tablePanel11.Controls.Add(this.btnRemovePoint);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            // 
            // btnAddPoint
            // 
            this.tablePanel11.SetColumn(this.btnAddPoint, 0);
            this.tablePanel11.SetRow(this.btnAddPoint, 1);
            this.btnAddPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Text = "→";
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // btnRemovePoint
            // 
            this.tablePanel11.SetColumn(this.btnRemovePoint, 0);
            this.tablePanel11.SetRow(this.btnRemovePoint, 2);
            this.btnRemovePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemovePoint.Name = "btnRemovePoint";
            this.btnRemovePoint.Text = "←";
            this.btnRemovePoint.Click += new System.EventHandler(this.btnRemovePoint_Click);
            // 
            // gcItemsSelectedPoints
            // 
            this.tablePanel8.SetColumn(this.gcItemsSelectedPoints, 1);
            this.tablePanel8.SetRow(this.gcItemsSelectedPoints, 0);
            this.gcItemsSelectedPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItemsSelectedPoints.Name = "gcItemsSelectedPoints";
            this.gcItemsSelectedPoints.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.gcItemsSelectedPoints.AppearanceCaption.Options.UseFont = true;
            this.gcItemsSelectedPoints.Controls.Add(this.gridMeasurementSelectedPoints);
            this.gcItemsSelectedPoints.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("↑", true, new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions(), DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", 1, true, null, true, false, true, null, -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("↓", true, new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions(), DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", 2, true, null, true, false, true, null, -1)});
            this.gcItemsSelectedPoints.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.gcItemsSelectedPoints.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.gcItemsSelectedPoints_CustomButtonClick);
            this.gcItemsSelectedPoints.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.gcItemsSelectedPoints.Text = "已选点";
            // 
            // gridMeasurementSelectedPoints
            // 
            this.gridMeasurementSelectedPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeasurementSelectedPoints.Name = "gridMeasurementSelectedPoints";
            this.gridMeasurementSelectedPoints.MainView = this.viewMeasurementSelectedPoints;
            this.gridMeasurementSelectedPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewMeasurementSelectedPoints});
            // 
            // viewMeasurementSelectedPoints
            // 
            this.viewMeasurementSelectedPoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNormalControlSelectedItemsIndex,
            this.colNormalControlSelectedItems});
            this.viewMeasurementSelectedPoints.GridControl = this.gridMeasurementSelectedPoints;
            this.viewMeasurementSelectedPoints.Name = "viewMeasurementSelectedPoints";
            this.viewMeasurementSelectedPoints.OptionsBehavior.Editable = false;
            this.viewMeasurementSelectedPoints.OptionsSelection.MultiSelect = true;
            this.viewMeasurementSelectedPoints.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementSelectedPoints.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementSelectedPoints.OptionsView.ShowIndicator = false;
            this.viewMeasurementSelectedPoints.RowHeight = 30;
            this.viewMeasurementSelectedPoints.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewMeasurementSelectedPoints_FocusedRowChanged);
            this.viewMeasurementSelectedPoints.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.viewMeasurementSelectedPoints_RowClick);
            // 
            // colNormalControlSelectedItemsIndex
            // 
            this.colNormalControlSelectedItemsIndex.FieldName = "PointIndex";
            this.colNormalControlSelectedItemsIndex.Name = "colNormalControlSelectedItemsIndex";
            this.colNormalControlSelectedItemsIndex.Visible = true;
            this.colNormalControlSelectedItemsIndex.VisibleIndex = 0;
            // 
            // colNormalControlSelectedItems
            // 
            this.colNormalControlSelectedItems.FieldName = "NameStr";
            this.colNormalControlSelectedItems.Name = "colNormalControlSelectedItems";
            this.colNormalControlSelectedItems.Visible = true;
            this.colNormalControlSelectedItems.VisibleIndex = 1;
            // 
            // tablePanel7
            // 
            this.tablePanel1.SetColumn(this.tablePanel7, 2);
            this.tablePanel1.SetRow(this.tablePanel7, 2);
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.Controls.Add(this.panelControl3);
            this.tablePanel7.Controls.Add(this.panelControl6);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F)});
            // 
            // panelControl3
            // 
            this.tablePanel7.SetColumn(this.panelControl3, 0);
            this.tablePanel7.SetRow(this.panelControl3, 0);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Controls.Add(this.peEditItem);
            // 
            // peEditItem
            // 
            this.peEditItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peEditItem.Name = "peEditItem";
            this.peEditItem.Properties.ShowMenu = false;
            this.peEditItem.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl6
            // 
            this.tablePanel7.SetColumn(this.panelControl6, 0);
            this.tablePanel7.SetRow(this.panelControl6, 1);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Controls.Add(this.tablePanel12);
            // 
            // tablePanel12
            // 
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel12.Controls.Add(this.peItemType);
            this.tablePanel12.Controls.Add(this.labelItemTypeDesc);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // peItemType
            // 
            this.tablePanel12.SetColumn(this.peItemType, 0);
            this.tablePanel12.SetRow(this.peItemType, 0);
            this.peItemType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peItemType.Name = "peItemType";
            this.peItemType.Properties.ShowMenu = false;
            this.peItemType.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // labelItemTypeDesc
            // 
            this.tablePanel12.SetColumn(this.labelItemTypeDesc, 1);
            this.tablePanel12.SetRow(this.labelItemTypeDesc, 0);
            this.labelItemTypeDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelItemTypeDesc.Name = "labelItemTypeDesc";
            this.labelItemTypeDesc.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelItemTypeDesc.Appearance.Options.UseFont = true;
            this.labelItemTypeDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // tablePanel13
            // 
            this.tablePanel1.SetColumn(this.tablePanel13, 0);
            this.tablePanel1.SetRow(this.tablePanel13, 3);
            this.tablePanel1.SetColumnSpan(this.tablePanel13, 3);
            this.tablePanel13.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F)});
            this.tablePanel13.Controls.Add(this.xtcData);
            this.tablePanel13.Controls.Add(this.panelControl8);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Name = "tablePanel13";
            this.tablePanel13.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // xtcData
            // 
            this.tablePanel13.SetColumn(this.xtcData, 0);
            this.tablePanel13.SetRow(this.xtcData, 0);
            this.xtcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcData.Name = "xtcData";
            this.xtcData.SelectedTabPage = this.xtraTabPage3;
            this.xtcData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "全部";
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Controls.Add(this.tablePanel3);
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel3.Controls.Add(this.labelControl16);
            this.tablePanel3.Controls.Add(this.labelControl15);
            this.tablePanel3.Controls.Add(this.labelControl14);
            this.tablePanel3.Controls.Add(this.labelControl13);
            this.tablePanel3.Controls.Add(this.labelControl12);
            this.tablePanel3.Controls.Add(this.teItemReplacementPeriodAverage);
            this.tablePanel3.Controls.Add(this.teItemReplacementPeriodDeviation);
            this.tablePanel3.Controls.Add(this.labelControl9);
            this.tablePanel3.Controls.Add(this.labelControl10);
            this.tablePanel3.Controls.Add(this.labelControl11);
            this.tablePanel3.Controls.Add(this.labelControl2);
            this.tablePanel3.Controls.Add(this.labelControl3);
            this.tablePanel3.Controls.Add(this.teItemPermenantPeriodAverage);
            this.tablePanel3.Controls.Add(this.teItemPermenantPeriodDeviation);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F)});
            // 
            // labelControl16
            // 
            this.tablePanel3.SetColumn(this.labelControl16, 0);
            this.tablePanel3.SetRow(this.labelControl16, 0);
            this.labelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl16.Text = "替";
            // 
            // labelControl15
            // 
            this.tablePanel3.SetColumn(this.labelControl15, 0);
            this.tablePanel3.SetRow(this.labelControl15, 1);
            this.labelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl15.Text = "牙";
            // 
            // labelControl14
            // 
            this.tablePanel3.SetColumn(this.labelControl14, 0);
            this.tablePanel3.SetRow(this.labelControl14, 2);
            this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Appearance.Options.UseTextOptions = true;
            this.labelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl14.Text = "期";
            // 
            // labelControl13
            // 
            this.tablePanel3.SetColumn(this.labelControl13, 1);
            this.tablePanel3.SetRow(this.labelControl13, 0);
            this.labelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl13.Text = "均   值";
            // 
            // labelControl12
            // 
            this.tablePanel3.SetColumn(this.labelControl12, 1);
            this.tablePanel3.SetRow(this.labelControl12, 1);
            this.labelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl12.Text = "标准差";
            // 
            // teItemReplacementPeriodAverage
            // 
            this.tablePanel3.SetColumn(this.teItemReplacementPeriodAverage, 2);
            this.tablePanel3.SetRow(this.teItemReplacementPeriodAverage, 0);
            this.teItemReplacementPeriodAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodAverage.Name = "teItemReplacementPeriodAverage";
            this.teItemReplacementPeriodAverage.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemReplacementPeriodDeviation
            // 
            this.tablePanel3.SetColumn(this.teItemReplacementPeriodDeviation, 2);
            this.tablePanel3.SetRow(this.teItemReplacementPeriodDeviation, 1);
            this.teItemReplacementPeriodDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodDeviation.Name = "teItemReplacementPeriodDeviation";
            this.teItemReplacementPeriodDeviation.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // labelControl9
            // 
            this.tablePanel3.SetColumn(this.labelControl9, 3);
            this.tablePanel3.SetRow(this.labelControl9, 0);
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseTextOptions = true;
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl9.Text = "恒";
            // 
            // labelControl10
            // 
            this.tablePanel3.SetColumn(this.labelControl10, 3);
            this.tablePanel3.SetRow(this.labelControl10, 1);
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl10.Text = "牙";
            // 
            // labelControl11
            // 
            this.tablePanel3.SetColumn(this.labelControl11, 3);
            this.tablePanel3.SetRow(this.labelControl11, 2);
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl11.Text = "期";
            // 
            // labelControl2
            // 
            this.tablePanel3.SetColumn(this.labelControl2, 4);
            this.tablePanel3.SetRow(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Text = "均   值";
            // 
            // labelControl3
            // 
            this.tablePanel3.SetColumn(this.labelControl3, 4);
            this.tablePanel3.SetRow(this.labelControl3, 1);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Text = "标准差";
            // 
            // teItemPermenantPeriodAverage
            // 
            this.tablePanel3.SetColumn(this.teItemPermenantPeriodAverage, 5);
            this.tablePanel3.SetRow(this.teItemPermenantPeriodAverage, 0);
            this.teItemPermenantPeriodAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodAverage.Name = "teItemPermenantPeriodAverage";
            this.teItemPermenantPeriodAverage.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemPermenantPeriodDeviation
            // 
            this.tablePanel3.SetColumn(this.teItemPermenantPeriodDeviation, 5);
            this.tablePanel3.SetRow(this.teItemPermenantPeriodDeviation, 1);
            this.teItemPermenantPeriodDeviation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodDeviation.Name = "teItemPermenantPeriodDeviation";
            this.teItemPermenantPeriodDeviation.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl11);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "男";
            // 
            // panelControl11
            // 
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Controls.Add(this.tablePanel16);
            // 
            // tablePanel16
            // 
            this.tablePanel16.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel16.Controls.Add(this.labelControl34);
            this.tablePanel16.Controls.Add(this.labelControl33);
            this.tablePanel16.Controls.Add(this.labelControl32);
            this.tablePanel16.Controls.Add(this.labelControl31);
            this.tablePanel16.Controls.Add(this.labelControl30);
            this.tablePanel16.Controls.Add(this.teItemReplacementPeriodAverageMale);
            this.tablePanel16.Controls.Add(this.teItemReplacementPeriodDeviationMale);
            this.tablePanel16.Controls.Add(this.labelControl40);
            this.tablePanel16.Controls.Add(this.labelControl41);
            this.tablePanel16.Controls.Add(this.labelControl42);
            this.tablePanel16.Controls.Add(this.labelControl18);
            this.tablePanel16.Controls.Add(this.labelControl8);
            this.tablePanel16.Controls.Add(this.teItemPermenantPeriodAverageMale);
            this.tablePanel16.Controls.Add(this.teItemPermenantPeriodDeviationMale);
            this.tablePanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel16.Name = "tablePanel16";
            this.tablePanel16.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F)});
            // 
            // labelControl34
            // 
            this.tablePanel16.SetColumn(this.labelControl34, 0);
            this.tablePanel16.SetRow(this.labelControl34, 0);
            this.labelControl34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl34.Appearance.Options.UseFont = true;
            this.labelControl34.Appearance.Options.UseTextOptions = true;
            this.labelControl34.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl34.Text = "替";
            // 
            // labelControl33
            // 
            this.tablePanel16.SetColumn(this.labelControl33, 0);
            this.tablePanel16.SetRow(this.labelControl33, 1);
            this.labelControl33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl33.Appearance.Options.UseFont = true;
            this.labelControl33.Appearance.Options.UseTextOptions = true;
            this.labelControl33.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl33.Text = "牙";
            // 
            // labelControl32
            // 
            this.tablePanel16.SetColumn(this.labelControl32, 0);
            this.tablePanel16.SetRow(this.labelControl32, 2);
            this.labelControl32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl32.Appearance.Options.UseFont = true;
            this.labelControl32.Appearance.Options.UseTextOptions = true;
            this.labelControl32.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl32.Text = "期";
            // 
            // labelControl31
            // 
            this.tablePanel16.SetColumn(this.labelControl31, 1);
            this.tablePanel16.SetRow(this.labelControl31, 0);
            this.labelControl31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl31.Appearance.Options.UseFont = true;
            this.labelControl31.Appearance.Options.UseTextOptions = true;
            this.labelControl31.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl31.Text = "均   值";
            // 
            // labelControl30
            // 
            this.tablePanel16.SetColumn(this.labelControl30, 1);
            this.tablePanel16.SetRow(this.labelControl30, 1);
            this.labelControl30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl30.Appearance.Options.UseFont = true;
            this.labelControl30.Appearance.Options.UseTextOptions = true;
            this.labelControl30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl30.Text = "标准差";
            // 
            // teItemReplacementPeriodAverageMale
            // 
            this.tablePanel16.SetColumn(this.teItemReplacementPeriodAverageMale, 2);
            this.tablePanel16.SetRow(this.teItemReplacementPeriodAverageMale, 0);
            this.teItemReplacementPeriodAverageMale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodAverageMale.Name = "teItemReplacementPeriodAverageMale";
            this.teItemReplacementPeriodAverageMale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemReplacementPeriodDeviationMale
            // 
            this.tablePanel16.SetColumn(this.teItemReplacementPeriodDeviationMale, 2);
            this.tablePanel16.SetRow(this.teItemReplacementPeriodDeviationMale, 1);
            this.teItemReplacementPeriodDeviationMale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodDeviationMale.Name = "teItemReplacementPeriodDeviationMale";
            this.teItemReplacementPeriodDeviationMale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // labelControl40
            // 
            this.tablePanel16.SetColumn(this.labelControl40, 3);
            this.tablePanel16.SetRow(this.labelControl40, 0);
            this.labelControl40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl40.Appearance.Options.UseFont = true;
            this.labelControl40.Appearance.Options.UseTextOptions = true;
            this.labelControl40.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl40.Text = "恒";
            // 
            // labelControl41
            // 
            this.tablePanel16.SetColumn(this.labelControl41, 3);
            this.tablePanel16.SetRow(this.labelControl41, 1);
            this.labelControl41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl41.Appearance.Options.UseFont = true;
            this.labelControl41.Appearance.Options.UseTextOptions = true;
            this.labelControl41.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl41.Text = "牙";
            // 
            // labelControl42
            // 
            this.tablePanel16.SetColumn(this.labelControl42, 3);
            this.tablePanel16.SetRow(this.labelControl42, 2);
            this.labelControl42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl42.Appearance.Options.UseFont = true;
            this.labelControl42.Appearance.Options.UseTextOptions = true;
            this.labelControl42.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl42.Text = "期";
            // 
            // labelControl18
            // 
            this.tablePanel16.SetColumn(this.labelControl18, 4);
            this.tablePanel16.SetRow(this.labelControl18, 0);
            this.labelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseTextOptions = true;
            this.labelControl18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl18.Text = "均   值";
            // 
            // labelControl8
            // 
            this.tablePanel16.SetColumn(this.labelControl8, 4);
            this.tablePanel16.SetRow(this.labelControl8, 1);
            this.labelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl8.Text = "标准差";
            // 
            // teItemPermenantPeriodAverageMale
            // 
            this.tablePanel16.SetColumn(this.teItemPermenantPeriodAverageMale, 5);
            this.tablePanel16.SetRow(this.teItemPermenantPeriodAverageMale, 0);
            this.teItemPermenantPeriodAverageMale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodAverageMale.Name = "teItemPermenantPeriodAverageMale";
            this.teItemPermenantPeriodAverageMale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemPermenantPeriodDeviationMale
            // 
            this.tablePanel16.SetColumn(this.teItemPermenantPeriodDeviationMale, 5);
            this.tablePanel16.SetRow(this.teItemPermenantPeriodDeviationMale, 1);
            this.teItemPermenantPeriodDeviationMale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodDeviationMale.Name = "teItemPermenantPeriodDeviationMale";
            this.teItemPermenantPeriodDeviationMale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.panelControl10);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "女";
            // 
            // panelControl10
            // 
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Controls.Add(this.tablePanel18);
            // 
            // tablePanel18
            // 
            this.tablePanel18.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel18.Controls.Add(this.labelControl39);
            this.tablePanel18.Controls.Add(this.labelControl38);
            this.tablePanel18.Controls.Add(this.labelControl37);
            this.tablePanel18.Controls.Add(this.labelControl36);
            this.tablePanel18.Controls.Add(this.labelControl35);
            this.tablePanel18.Controls.Add(this.teItemReplacementPeriodAverageFemale);
            this.tablePanel18.Controls.Add(this.teItemReplacementPeriodDeviationFemale);
            this.tablePanel18.Controls.Add(this.labelControl29);
            this.tablePanel18.Controls.Add(this.labelControl28);
            this.tablePanel18.Controls.Add(this.labelControl27);
            this.tablePanel18.Controls.Add(this.labelControl26);
            this.tablePanel18.Controls.Add(this.labelControl25);
            this.tablePanel18.Controls.Add(this.teItemPermenantPeriodAverageFemale);
            this.tablePanel18.Controls.Add(this.teItemPermenantPeriodDeviationFemale);
            this.tablePanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel18.Name = "tablePanel18";
            this.tablePanel18.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F)});
            // 
            // labelControl39
            // 
            this.tablePanel18.SetColumn(this.labelControl39, 0);
            this.tablePanel18.SetRow(this.labelControl39, 0);
            this.labelControl39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl39.Appearance.Options.UseFont = true;
            this.labelControl39.Appearance.Options.UseTextOptions = true;
            this.labelControl39.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl39.Text = "替";
            // 
            // labelControl38
            // 
            this.tablePanel18.SetColumn(this.labelControl38, 0);
            this.tablePanel18.SetRow(this.labelControl38, 1);
            this.labelControl38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl38.Appearance.Options.UseFont = true;
            this.labelControl38.Appearance.Options.UseTextOptions = true;
            this.labelControl38.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl38.Text = "牙";
            // 
            // labelControl37
            // 
            this.tablePanel18.SetColumn(this.labelControl37, 0);
            this.tablePanel18.SetRow(this.labelControl37, 2);
            this.labelControl37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl37.Appearance.Options.UseFont = true;
            this.labelControl37.Appearance.Options.UseTextOptions = true;
            this.labelControl37.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl37.Text = "期";
            // 
            // labelControl36
            // 
            this.tablePanel18.SetColumn(this.labelControl36, 1);
            this.tablePanel18.SetRow(this.labelControl36, 0);
            this.labelControl36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl36.Appearance.Options.UseFont = true;
            this.labelControl36.Appearance.Options.UseTextOptions = true;
            this.labelControl36.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl36.Text = "均   值";
            // 
            // labelControl35
            // 
            this.tablePanel18.SetColumn(this.labelControl35, 1);
            this.tablePanel18.SetRow(this.labelControl35, 1);
            this.labelControl35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl35.Appearance.Options.UseFont = true;
            this.labelControl35.Appearance.Options.UseTextOptions = true;
            this.labelControl35.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl35.Text = "标准差";
            // 
            // teItemReplacementPeriodAverageFemale
            // 
            this.tablePanel18.SetColumn(this.teItemReplacementPeriodAverageFemale, 2);
            this.tablePanel18.SetRow(this.teItemReplacementPeriodAverageFemale, 0);
            this.teItemReplacementPeriodAverageFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodAverageFemale.Name = "teItemReplacementPeriodAverageFemale";
            this.teItemReplacementPeriodAverageFemale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemReplacementPeriodDeviationFemale
            // 
            this.tablePanel18.SetColumn(this.teItemReplacementPeriodDeviationFemale, 2);
            this.tablePanel18.SetRow(this.teItemReplacementPeriodDeviationFemale, 1);
            this.teItemReplacementPeriodDeviationFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReplacementPeriodDeviationFemale.Name = "teItemReplacementPeriodDeviationFemale";
            this.teItemReplacementPeriodDeviationFemale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // labelControl29
            // 
            this.tablePanel18.SetColumn(this.labelControl29, 3);
            this.tablePanel18.SetRow(this.labelControl29, 0);
            this.labelControl29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Appearance.Options.UseTextOptions = true;
            this.labelControl29.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl29.Text = "恒";
            // 
            // labelControl28
            // 
            this.tablePanel18.SetColumn(this.labelControl28, 3);
            this.tablePanel18.SetRow(this.labelControl28, 1);
            this.labelControl28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Appearance.Options.UseTextOptions = true;
            this.labelControl28.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl28.Text = "牙";
            // 
            // labelControl27
            // 
            this.tablePanel18.SetColumn(this.labelControl27, 3);
            this.tablePanel18.SetRow(this.labelControl27, 2);
            this.labelControl27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Appearance.Options.UseTextOptions = true;
            this.labelControl27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl27.Text = "期";
            // 
            // labelControl26
            // 
            this.tablePanel18.SetColumn(this.labelControl26, 4);
            this.tablePanel18.SetRow(this.labelControl26, 0);
            this.labelControl26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl26.Appearance.Options.UseFont = true;
            this.labelControl26.Appearance.Options.UseTextOptions = true;
            this.labelControl26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl26.Text = "均   值";
            // 
            // labelControl25
            // 
            this.tablePanel18.SetColumn(this.labelControl25, 4);
            this.tablePanel18.SetRow(this.labelControl25, 1);
            this.labelControl25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl25.Appearance.Options.UseFont = true;
            this.labelControl25.Appearance.Options.UseTextOptions = true;
            this.labelControl25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl25.Text = "标准差";
            // 
            // teItemPermenantPeriodAverageFemale
            // 
            this.tablePanel18.SetColumn(this.teItemPermenantPeriodAverageFemale, 5);
            this.tablePanel18.SetRow(this.teItemPermenantPeriodAverageFemale, 0);
            this.teItemPermenantPeriodAverageFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodAverageFemale.Name = "teItemPermenantPeriodAverageFemale";
            this.teItemPermenantPeriodAverageFemale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // teItemPermenantPeriodDeviationFemale
            // 
            this.tablePanel18.SetColumn(this.teItemPermenantPeriodDeviationFemale, 5);
            this.tablePanel18.SetRow(this.teItemPermenantPeriodDeviationFemale, 1);
            this.teItemPermenantPeriodDeviationFemale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemPermenantPeriodDeviationFemale.Name = "teItemPermenantPeriodDeviationFemale";
            this.teItemPermenantPeriodDeviationFemale.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // panelControl8
            // 
            this.tablePanel13.SetColumn(this.panelControl8, 1);
            this.tablePanel13.SetRow(this.panelControl8, 0);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Controls.Add(this.tablePanel14);
            // 
            // tablePanel14
            // 
            this.tablePanel14.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel14.Controls.Add(this.tablePanel15);
            this.tablePanel14.Controls.Add(this.tablePanel9);
            this.tablePanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel14.Name = "tablePanel14";
            this.tablePanel14.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // tablePanel15
            // 
            this.tablePanel14.SetColumn(this.tablePanel15, 0);
            this.tablePanel14.SetRow(this.tablePanel15, 0);
            this.tablePanel15.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel15.Controls.Add(this.labelControl21);
            this.tablePanel15.Controls.Add(this.labelControl20);
            this.tablePanel15.Controls.Add(this.labelControl19);
            this.tablePanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel15.Name = "tablePanel15";
            this.tablePanel15.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F)});
            // 
            // labelControl21
            // 
            this.tablePanel15.SetColumn(this.labelControl21, 0);
            this.tablePanel15.SetRow(this.labelControl21, 0);
            this.labelControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.labelControl21.Appearance.Options.UseTextOptions = true;
            this.labelControl21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl21.Text = "参";
            // 
            // labelControl20
            // 
            this.tablePanel15.SetColumn(this.labelControl20, 0);
            this.tablePanel15.SetRow(this.labelControl20, 1);
            this.labelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseTextOptions = true;
            this.labelControl20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl20.Text = "考";
            // 
            // labelControl19
            // 
            this.tablePanel15.SetColumn(this.labelControl19, 0);
            this.tablePanel15.SetRow(this.labelControl19, 2);
            this.labelControl19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelControl19.Appearance.Options.UseFont = true;
            this.labelControl19.Appearance.Options.UseTextOptions = true;
            this.labelControl19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl19.Text = "值";
            // 
            // tablePanel9
            // 
            this.tablePanel14.SetColumn(this.tablePanel9, 1);
            this.tablePanel14.SetRow(this.tablePanel9, 0);
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Controls.Add(this.labelControl17);
            this.tablePanel9.Controls.Add(this.teItemReference);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // labelControl17
            // 
            this.tablePanel9.SetColumn(this.labelControl17, 0);
            this.tablePanel9.SetRow(this.labelControl17, 0);
            this.labelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            // 
            // teItemReference
            // 
            this.tablePanel9.SetColumn(this.teItemReference, 0);
            this.tablePanel9.SetRow(this.teItemReference, 1);
            this.teItemReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teItemReference.Name = "teItemReference";
            this.teItemReference.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            // 
            // tablePanel5
            // 
            this.tablePanel1.SetColumn(this.tablePanel5, 0);
            this.tablePanel1.SetRow(this.tablePanel5, 4);
            this.tablePanel1.SetColumnSpan(this.tablePanel5, 3);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F)});
            this.tablePanel5.Controls.Add(this.btnConfirm);
            this.tablePanel5.Controls.Add(this.btnCancel);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // btnConfirm
            // 
            this.tablePanel5.SetColumn(this.btnConfirm, 1);
            this.tablePanel5.SetRow(this.btnConfirm, 0);
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.tablePanel5.SetColumn(this.btnCancel, 2);
            this.tablePanel5.SetRow(this.btnCancel, 0);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MeasurementItemEditControl
            // 
            this.Controls.Add(this.tablePanel1);
            this.Name = "MeasurementItemEditControl";
            this.Size = new System.Drawing.Size(1166, 760);
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel4.ResumeLayout(false);
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel8.ResumeLayout(false);
            this.tablePanel11.ResumeLayout(false);
            this.tablePanel7.ResumeLayout(false);
            this.tablePanel12.ResumeLayout(false);
            this.tablePanel13.ResumeLayout(false);
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel16.ResumeLayout(false);
            this.tablePanel18.ResumeLayout(false);
            this.tablePanel14.ResumeLayout(false);
            this.tablePanel15.ResumeLayout(false);
            this.tablePanel9.ResumeLayout(false);
            this.tablePanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviation;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverage;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviation;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverage;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviationMale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverageMale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodDeviationFemale;
        private DevExpress.XtraEditors.TextEdit teItemReplacementPeriodAverageFemale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviationMale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverageMale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodDeviationFemale;
        private DevExpress.XtraEditors.TextEdit teItemPermenantPeriodAverageFemale;

        private void SetItemGenderUpdateInfo(ItemVO item)
        {
            string meanTValue = this.teItemReplacementPeriodAverage.Text;
            string deviationTValue = this.teItemReplacementPeriodDeviation.Text;
            string meanValue = this.teItemPermenantPeriodAverage.Text;
            string deviationValue = this.teItemPermenantPeriodDeviation.Text;

            string meanTValueMale = this.teItemReplacementPeriodAverageMale.Text;
            string deviationTValueMale = this.teItemReplacementPeriodDeviationMale.Text;
            string meanValueMale = this.teItemPermenantPeriodAverageMale.Text;
            string deviationValueMale = this.teItemPermenantPeriodDeviationMale.Text;

            string meanTValueFemale = this.teItemReplacementPeriodAverageFemale.Text;
            string deviationTValueFemale = this.teItemReplacementPeriodDeviationFemale.Text;
            string meanValueFemale = this.teItemPermenantPeriodAverageFemale.Text;
            string deviationValueFemale = this.teItemPermenantPeriodDeviationFemale.Text;

            item.MeanT = meanTValue;
            item.SdT = deviationTValue;
            item.Mean = meanValue;
            item.Sd = deviationValue;

            item.MeanTMale = meanTValueMale;
            item.SdTMale = deviationTValueMale;
            item.MeanMale = meanValueMale;
            item.SdMale = deviationValueMale;

            item.MeanTFemale = meanTValueFemale;
            item.SdTFemale = deviationTValueFemale;
            item.MeanFemale = meanValueFemale;
            item.SdFemale = deviationValueFemale;
        }

        private object ReadFromResourceFile(string resName)
        {
            object value = null;

            try
            { 
                System.Reflection.Assembly resourceAssembly = typeof(QuanoVio.CephPro.Properties.Resources).Assembly;
                System.Resources.ResourceManager rm;
                rm = new System.Resources.ResourceManager("QuanoVio.CephPro.Properties.Resources", resourceAssembly);
                value = rm.GetObject(resName);
            }
            catch (System.Exception)
            {
                value = null;
            }

            return value;

        }

        private void cbeItemType_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.DisplayText))
            {
                try
                {
                    QuanoVio.CephNex.Common.Enumeration.CephItemType ev =
                    (QuanoVio.CephNex.Common.Enumeration.CephItemType)Enum.Parse(typeof(QuanoVio.CephNex.Common.Enumeration.CephItemType), e.DisplayText);

                    e.DisplayText = QuanoVio.I18N.I18N._(QuanoVio.CephNex.Common.Enumeration.CephItemTypeExtend.GetCephItemStr(ev)); 
                }
                catch (Exception)
                {
                }
            }
        }

        private void cbeItemType_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.DisplayText))
            {
                try
                {
                    QuanoVio.CephNex.Common.Enumeration.CephItemType ev =
                    (QuanoVio.CephNex.Common.Enumeration.CephItemType)Enum.Parse(typeof(QuanoVio.CephNex.Common.Enumeration.CephItemType), e.DisplayText);

                    e.DisplayText = QuanoVio.I18N.I18N._(QuanoVio.CephNex.Common.Enumeration.CephItemTypeExtend.GetCephItemStr(ev));
                }
                catch (Exception)
                {
                } 
            }
        }
    }
}
