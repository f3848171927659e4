/*
 * A DevExpress user control that lists measurement items in a grid on the left and, on the right,
 * shows the focused row's image, its mean and standard deviation for two periods, its type and its
 * reference text. Callers fill the grid through either LoadFocusedMethodInfo overload or GetItems,
 * which use the shared thisMethod field to choose a data source. The FocusedRowChanged handler
 * reads the focused row as an ItemVO and fills the detail labels, or clears them when no ItemVO is
 * focused. Label text goes through the _ translation call, and in English culture the statistic
 * labels are replaced with fixed English prefixes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using System.Collections.Generic;
using System.Windows.Forms;
using QuanoVio.CephNex.Common.Enumeration;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.MeasurementMethods
{
    public class MeasurementMethodNormalControl : XtraUserControl
    {
        /// <summary>
        /// Null until a LoadFocusedMethodInfo overload sets it; GetItems uses it to choose between
        /// a filtered in-memory list and the method's stored item list.
        /// </summary>
        private MethodVO thisMethod;
        /// <summary>
        /// Fixed at construction and read only by the three-argument LoadFocusedMethodInfo, which
        /// then passes the Face business type as a filter.
        /// </summary>
        private bool isfaceAnalyse;


        public MeasurementMethodNormalControl(bool isfaceAnalyse)
        {
            // InitializeComponent creates the labels, so it must run before DesignerI18N assigns
            // their text.
            InitializeComponent();
            this.isfaceAnalyse = isfaceAnalyse;
            DesignerI18N();
            // The grid has no data yet, so this call puts the detail panel into its empty state.
            viewMeasurementItems_FocusedRowChanged(null, null);
        }

        /// <summary>
        /// 设置界面多语言
        /// </summary>
        private void DesignerI18N()
        {
            this.labelMethodType.Text = _("类型：两点垂足距离");
            this.labelPermenantPeriodDeviation.Text = _("标准差：");
            this.labelReplacementPeriodDeviation.Text = _("标准差：");
            this.labelMethodReference.Text = _("参考值：");
            this.labelPermenantPeriodAverage.Text = _("恒牙期：均值 31.3");
            this.labelReplacementPeriodAverage.Text = _("替牙期：均值 31.3");
            this.groupControl1.Text = _("已选项目");
            this.labelMethodNormalInfo.Text = _("名称  /");
        }

        /// <summary>
        /// 测量方法钩子-重新获取测量项目列表
        /// </summary>
        public void LoadFocusedMethodInfo(MethodVO method)
        {
            this.thisMethod = method;
            string stringRefName = _("自定义");
            // An empty RefMethodID, or a lookup that returns no method, leaves the label showing
            // the translated "custom" text.
            if (!string.IsNullOrEmpty(method.RefMethodID))
            {
                var baseMethodInfo = MethodService.GetMethodById(method.RefMethodID).ResultInfo;
                if (baseMethodInfo != null)
                {
                    stringRefName = baseMethodInfo.NameStr;
                }
            }
            this.labelMethodNormalInfo.Text = _("名称  ") + method.NameStr + _("     基于  ") + stringRefName;
            // Items are sorted by NameStr. The handler is called directly afterwards so the detail
            // panel matches whichever row is focused after rebinding.
            this.gridMeasurementItems.DataSource = MethodService.GetItemList(method.Id).ResultInfo.OrderBy(i => i.NameStr).ToList();
            this.gridMeasurementItems.RefreshDataSource();
            viewMeasurementItems_FocusedRowChanged(null, null);
        }
        public void LoadFocusedMethodInfo(string name, string baseName, MethodVO method)
        {
            
            this.thisMethod = method;
            // A null or empty baseName shows the translated "custom" text instead.
            string stringRefName = string.IsNullOrEmpty(baseName) ? _("自定义") : baseName;
            this.labelMethodNormalInfo.Text = _("名称  ") + name + _("     基于  ") + stringRefName;

            // A null value passes no business-type filter to GetMethods. Face mode passes the Face
            // enum value cast to int.
            int? riskFactor = null;
            if (isfaceAnalyse)
            {
                riskFactor = (int)IprsBusinessType.Face;
            }
            // If the bound rows are not ItemVO, the handler call below shows the empty detail
            // state.
            this.gridMeasurementItems.DataSource = MethodService.GetMethods(riskFactor).ResultInfo.OrderBy(i => i.NameStr);
            this.gridMeasurementItems.RefreshDataSource();
            viewMeasurementItems_FocusedRowChanged(null, null);
        }

        public void GetItems(int? businessType)
        {
            // With no method loaded, items come from the in-memory CephItems list and the method
            // returns early, without calling RefreshDataSource.
            if (this.thisMethod == null)
            {
                gridMeasurementItems.DataSource = null;
                List<ItemVO> items = new List<ItemVO>();
                // A null businessType compares false here. Null, zero or negative values keep
                // items whose BusinessType is null or equal to the argument. For null, that means
                // only items with a null type.
                if (businessType > 0)
                    items = MeasurementMethodHelper.Instance.CephItems.FindAll(p => p.BusinessType == businessType);
                else
                    items = MeasurementMethodHelper.Instance.CephItems.FindAll(p => p.BusinessType == null || p.BusinessType == businessType);  
                gridMeasurementItems.DataSource = items;
                return;
            }
            // With a method loaded, the businessType argument is ignored and the method's own
            // items are shown, sorted by name.
            this.gridMeasurementItems.DataSource = MethodService.GetItemList(thisMethod.Id).ResultInfo.OrderBy(i => i.NameStr);
            this.gridMeasurementItems.RefreshDataSource();
        }

        /// <summary>
        /// 清除表格的数据
        /// </summary>
        public void ClearDataSource()
        {
            // An empty list rather than null is bound. The detail labels are not reset here, so
            // they keep their last values.
            this.gridMeasurementItems.DataSource = new List<ItemVO>();
        }

        /// <summary>
        /// Also called directly with null arguments, which works because neither argument is read.
        /// GetRow on the focused handle gives null when there is no row, and the as cast gives null
        /// for rows that are not ItemVO.
        /// </summary>
        public void viewMeasurementItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var item = this.viewMeasurementItems.GetRow(this.viewMeasurementItems.FocusedRowHandle) as ItemVO;
            if (item != null)
            {
                var img = MeasurementMethodsImageHelper.Instance.GetItemImage(item);
                this.peNormalMethod.Image = img;
                this.labelReplacementPeriodAverage.Text = _("替牙期：均值 ") + item.MeanT;
                this.labelReplacementPeriodDeviation.Text = _("标准差：") + item.SdT;
                this.labelPermenantPeriodAverage.Text = _("恒牙期：均值 ") + item.Mean;
                this.labelPermenantPeriodDeviation.Text = _("标准差：") + item.Sd;

                // Overwrites the translated text just set. For example, a MeanT of 31.3 becomes
                // "MD:Mean31.3", with no space before the number.
                if (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage == Interface.DataType.Database.CultureLanguageEnum.EnUS)
                {
                    this.labelReplacementPeriodAverage.Text = "MD:Mean" + item.MeanT;
                    this.labelReplacementPeriodDeviation.Text = "SD:" + item.SdT;
                    this.labelPermenantPeriodAverage.Text = "PD:Mean" + item.Mean;
                    this.labelPermenantPeriodDeviation.Text = "SD:" + item.Sd;
                }
                this.labelMethodType.Text = _("类型：") + item.ItemTypeStr;
                this.labelReference.Text = item.Reference;
            }
            else
            {
                // The empty state keeps the prefixes but drops the values, the image and the
                // reference text.
                this.peNormalMethod.Image = null;
                this.labelReplacementPeriodAverage.Text = _("替牙期：均值 ");
                this.labelReplacementPeriodDeviation.Text = _("标准差：");
                this.labelPermenantPeriodAverage.Text = _("恒牙期：均值 ");
                this.labelPermenantPeriodDeviation.Text = _("标准差：");

                if (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage == Interface.DataType.Database.CultureLanguageEnum.EnUS)
                {
                    this.labelReplacementPeriodAverage.Text = "MD:Mean";
                    this.labelReplacementPeriodDeviation.Text = "SD:";
                    this.labelPermenantPeriodAverage.Text = "PD:Mean";
                    this.labelPermenantPeriodDeviation.Text = "SD:";
                }
                this.labelMethodType.Text = _("类型：");
                this.labelReference.Text = string.Empty;
            }


        }

        /// <summary>
        /// Disposes the designer container only when it exists and disposal is explicit, then lets
        /// the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer panel has a 35px title row above a 35/65 split of the grid and the detail
        /// panel. The detail panel stacks the image, a 1.5px dark separator and three 35px label
        /// rows. The grid's one column shows NameStr in a read-only view, and FocusedRowChanged is
        /// wired to the handler above.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            this.tablePanel1 = new TablePanel();
            this.panelControl1 = new PanelControl();
            this.tablePanel2 = new TablePanel();
            this.panelControl2 = new PanelControl();
            this.peNormalMethod = new PictureEdit();
            this.labelReference = new LabelControl();
            this.labelMethodType = new LabelControl();
            this.labelPermenantPeriodDeviation = new LabelControl();
            this.labelReplacementPeriodDeviation = new LabelControl();
            this.labelMethodReference = new LabelControl();
            this.labelPermenantPeriodAverage = new LabelControl();
            this.labelReplacementPeriodAverage = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.gridMeasurementItems = new GridControl();
            this.viewMeasurementItems = new GridView();
            this.colNormalControlSelectedItems = new GridColumn();
            this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            this.repositoryItemColorPickEdit1 = new RepositoryItemColorPickEdit();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.labelMethodNormalInfo = new LabelControl();
            ((ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            ((ISupportInitialize)(this.peNormalMethod.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridMeasurementItems)).BeginInit();
            ((ISupportInitialize)(this.viewMeasurementItems)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Relative, 35F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 65F)});
            this.tablePanel1.Controls.Add(this.panelControl1);
            this.tablePanel1.Controls.Add(this.groupControl1);
            this.tablePanel1.Controls.Add(this.labelMethodNormalInfo);
            this.tablePanel1.Dock = DockStyle.Fill;
            this.tablePanel1.Location = new Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.Absolute, 35F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Size = new Size(1166, 660);
            this.tablePanel1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.tablePanel1.SetColumn(this.panelControl1, 1);
            this.panelControl1.Controls.Add(this.tablePanel2);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(411, 38);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel1.SetRow(this.panelControl1, 1);
            this.panelControl1.Size = new Size(752, 619);
            this.panelControl1.TabIndex = 2;
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Relative, 35F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 30F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 35F)});
            this.tablePanel2.Controls.Add(this.panelControl2);
            this.tablePanel2.Controls.Add(this.peNormalMethod);
            this.tablePanel2.Controls.Add(this.labelReference);
            this.tablePanel2.Controls.Add(this.labelMethodType);
            this.tablePanel2.Controls.Add(this.labelPermenantPeriodDeviation);
            this.tablePanel2.Controls.Add(this.labelReplacementPeriodDeviation);
            this.tablePanel2.Controls.Add(this.labelMethodReference);
            this.tablePanel2.Controls.Add(this.labelPermenantPeriodAverage);
            this.tablePanel2.Controls.Add(this.labelReplacementPeriodAverage);
            this.tablePanel2.Dock = DockStyle.Fill;
            this.tablePanel2.Location = new Point(2, 2);
            this.tablePanel2.Margin = new Padding(0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.Relative, 100F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 1.5F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 35F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 35F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel2.Size = new Size(748, 615);
            this.tablePanel2.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = Color.FromArgb(67, 67, 69);
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.panelControl2, 0);
            this.tablePanel2.SetColumnSpan(this.panelControl2, 3);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(0, 509);
            this.panelControl2.Margin = new Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel2.SetRow(this.panelControl2, 1);
            this.panelControl2.Size = new Size(748, 2);
            this.panelControl2.TabIndex = 8;
            // 
            // peNormalMethod
            // 
            this.tablePanel2.SetColumn(this.peNormalMethod, 0);
            this.tablePanel2.SetColumnSpan(this.peNormalMethod, 3);
            this.peNormalMethod.Dock = DockStyle.Fill;
            this.peNormalMethod.Location = new Point(80, 80);
            this.peNormalMethod.Margin = new Padding(80);
            this.peNormalMethod.Name = "peNormalMethod";
            this.peNormalMethod.Properties.AllowFocused = false;
            this.peNormalMethod.Properties.Appearance.BackColor = Color.Transparent;
            this.peNormalMethod.Properties.Appearance.Options.UseBackColor = true;
            this.peNormalMethod.Properties.BorderStyle = BorderStyles.NoBorder;
            this.peNormalMethod.Properties.NullText = " ";
            this.peNormalMethod.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            this.peNormalMethod.Properties.ShowMenu = false;
            this.peNormalMethod.Properties.SizeMode = PictureSizeMode.Zoom;
            this.tablePanel2.SetRow(this.peNormalMethod, 0);
            this.peNormalMethod.Size = new Size(588, 349);
            this.peNormalMethod.TabIndex = 7;
            // 
            // labelReference
            // 
            this.labelReference.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelReference.Appearance.Options.UseFont = true;
            this.labelReference.Appearance.Options.UseTextOptions = true;
            this.labelReference.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.tablePanel2.SetColumn(this.labelReference, 2);
            this.labelReference.Dock = DockStyle.Fill;
            this.labelReference.Location = new Point(489, 552);
            this.labelReference.Margin = new Padding(3, 6, 3, 3);
            this.labelReference.Name = "labelReference";
            this.tablePanel2.SetRow(this.labelReference, 3);
            this.tablePanel2.SetRowSpan(this.labelReference, 2);
            this.labelReference.Size = new Size(256, 60);
            this.labelReference.TabIndex = 6;
            // 
            // labelMethodType
            // 
            this.labelMethodType.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelMethodType.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelMethodType, 0);
            this.tablePanel2.SetColumnSpan(this.labelMethodType, 2);
            this.labelMethodType.Dock = DockStyle.Fill;
            this.labelMethodType.Location = new Point(3, 584);
            this.labelMethodType.Name = "labelMethodType";
            this.tablePanel2.SetRow(this.labelMethodType, 4);
            this.labelMethodType.Size = new Size(480, 28);
            this.labelMethodType.TabIndex = 5;
            this.labelMethodType.Text = "类型：两点垂足距离";
            // 
            // labelPermenantPeriodDeviation
            // 
            this.labelPermenantPeriodDeviation.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelPermenantPeriodDeviation.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelPermenantPeriodDeviation, 1);
            this.labelPermenantPeriodDeviation.Dock = DockStyle.Fill;
            this.labelPermenantPeriodDeviation.Location = new Point(265, 549);
            this.labelPermenantPeriodDeviation.Name = "labelPermenantPeriodDeviation";
            this.tablePanel2.SetRow(this.labelPermenantPeriodDeviation, 3);
            this.labelPermenantPeriodDeviation.Size = new Size(218, 29);
            this.labelPermenantPeriodDeviation.TabIndex = 4;
            this.labelPermenantPeriodDeviation.Text = "标准差：";
            // 
            // labelReplacementPeriodDeviation
            // 
            this.labelReplacementPeriodDeviation.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelReplacementPeriodDeviation.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelReplacementPeriodDeviation, 1);
            this.labelReplacementPeriodDeviation.Dock = DockStyle.Fill;
            this.labelReplacementPeriodDeviation.Location = new Point(265, 514);
            this.labelReplacementPeriodDeviation.Name = "labelReplacementPeriodDeviation";
            this.tablePanel2.SetRow(this.labelReplacementPeriodDeviation, 2);
            this.labelReplacementPeriodDeviation.Size = new Size(218, 29);
            this.labelReplacementPeriodDeviation.TabIndex = 3;
            this.labelReplacementPeriodDeviation.Text = "标准差：";
            // 
            // labelMethodReference
            // 
            this.labelMethodReference.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelMethodReference.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelMethodReference, 2);
            this.labelMethodReference.Location = new Point(489, 517);
            this.labelMethodReference.Name = "labelMethodReference";
            this.tablePanel2.SetRow(this.labelMethodReference, 2);
            this.labelMethodReference.Size = new Size(68, 23);
            this.labelMethodReference.TabIndex = 2;
            this.labelMethodReference.Text = "参考值：";
            // 
            // labelPermenantPeriodAverage
            // 
            this.labelPermenantPeriodAverage.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelPermenantPeriodAverage.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelPermenantPeriodAverage, 0);
            this.labelPermenantPeriodAverage.Dock = DockStyle.Fill;
            this.labelPermenantPeriodAverage.Location = new Point(3, 549);
            this.labelPermenantPeriodAverage.Name = "labelPermenantPeriodAverage";
            this.tablePanel2.SetRow(this.labelPermenantPeriodAverage, 3);
            this.labelPermenantPeriodAverage.Size = new Size(256, 29);
            this.labelPermenantPeriodAverage.TabIndex = 1;
            this.labelPermenantPeriodAverage.Text = "恒牙期：均值 31.3";
            // 
            // labelReplacementPeriodAverage
            // 
            this.labelReplacementPeriodAverage.Appearance.Font = new Font("微软雅黑", 10F);
            this.labelReplacementPeriodAverage.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelReplacementPeriodAverage, 0);
            this.labelReplacementPeriodAverage.Dock = DockStyle.Fill;
            this.labelReplacementPeriodAverage.Location = new Point(3, 514);
            this.labelReplacementPeriodAverage.Name = "labelReplacementPeriodAverage";
            this.tablePanel2.SetRow(this.labelReplacementPeriodAverage, 2);
            this.labelReplacementPeriodAverage.Size = new Size(256, 29);
            this.labelReplacementPeriodAverage.TabIndex = 0;
            this.labelReplacementPeriodAverage.Text = "替牙期：均值 31.3";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new Font("微软雅黑", 13F);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl1, 0);
            this.groupControl1.Controls.Add(this.gridMeasurementItems);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.GroupStyle = GroupStyle.Light;
            this.groupControl1.Location = new Point(3, 38);
            this.groupControl1.Name = "groupControl1";
            this.tablePanel1.SetRow(this.groupControl1, 1);
            this.groupControl1.Size = new Size(402, 619);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "已选项目";
            // 
            // gridMeasurementItems
            // 
            this.gridMeasurementItems.Dock = DockStyle.Fill;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.BackColor = Color.FromArgb(31, 44, 63);
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.ForeColor = Color.White;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridMeasurementItems.EmbeddedNavigator.Appearance.Options.UseForeColor = true;
            this.gridMeasurementItems.Location = new Point(2, 31);
            this.gridMeasurementItems.MainView = this.viewMeasurementItems;
            this.gridMeasurementItems.Margin = new Padding(3, 3, 3, 0);
            this.gridMeasurementItems.Name = "gridMeasurementItems";
            this.gridMeasurementItems.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemButtonEdit1,
                this.repositoryItemColorPickEdit1,
                this.repositoryItemPictureEdit1});
            this.gridMeasurementItems.ShowOnlyPredefinedDetails = true;
            this.gridMeasurementItems.Size = new Size(398, 586);
            this.gridMeasurementItems.TabIndex = 3;
            this.gridMeasurementItems.ViewCollection.AddRange(new BaseView[] {
                this.viewMeasurementItems});
            // 
            // viewMeasurementItems
            // 
            this.viewMeasurementItems.Appearance.FocusedRow.Font = new Font("微软雅黑", 12F);
            this.viewMeasurementItems.Appearance.FocusedRow.Options.UseFont = true;
            this.viewMeasurementItems.Appearance.Row.Font = new Font("微软雅黑", 12F);
            this.viewMeasurementItems.Appearance.Row.Options.UseFont = true;
            this.viewMeasurementItems.Appearance.SelectedRow.Font = new Font("微软雅黑", 11F);
            this.viewMeasurementItems.Appearance.SelectedRow.Options.UseFont = true;
            this.viewMeasurementItems.BorderStyle = BorderStyles.NoBorder;
            this.viewMeasurementItems.Columns.AddRange(new GridColumn[] {
                this.colNormalControlSelectedItems});
            this.viewMeasurementItems.FixedLineWidth = 3;
            this.viewMeasurementItems.FocusRectStyle = DrawFocusRectStyle.None;
            this.viewMeasurementItems.GridControl = this.gridMeasurementItems;
            this.viewMeasurementItems.Name = "viewMeasurementItems";
            this.viewMeasurementItems.OptionsBehavior.Editable = false;
            this.viewMeasurementItems.OptionsCustomization.AllowColumnMoving = false;
            this.viewMeasurementItems.OptionsCustomization.AllowColumnResizing = false;
            this.viewMeasurementItems.OptionsCustomization.AllowFilter = false;
            this.viewMeasurementItems.OptionsCustomization.AllowGroup = false;
            this.viewMeasurementItems.OptionsCustomization.AllowMergedGrouping = DefaultBoolean.False;
            this.viewMeasurementItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewMeasurementItems.OptionsView.ShowColumnHeaders = false;
            this.viewMeasurementItems.OptionsView.ShowGroupPanel = false;
            this.viewMeasurementItems.OptionsView.ShowIndicator = false;
            this.viewMeasurementItems.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.viewMeasurementItems.RowHeight = 30;
            this.viewMeasurementItems.FocusedRowChanged += new FocusedRowChangedEventHandler(this.viewMeasurementItems_FocusedRowChanged);
            // 
            // colNormalControlSelectedItems
            // 
            this.colNormalControlSelectedItems.AppearanceCell.Font = new Font("微软雅黑", 9F);
            this.colNormalControlSelectedItems.AppearanceCell.Options.UseFont = true;
            this.colNormalControlSelectedItems.AppearanceCell.Options.UseTextOptions = true;
            this.colNormalControlSelectedItems.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.colNormalControlSelectedItems.FieldName = "NameStr";
            this.colNormalControlSelectedItems.MinWidth = 10;
            this.colNormalControlSelectedItems.Name = "colNormalControlSelectedItems";
            this.colNormalControlSelectedItems.Visible = true;
            this.colNormalControlSelectedItems.VisibleIndex = 0;
            this.colNormalControlSelectedItems.Width = 35;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            serializableAppearanceObject1.BackColor = Color.Transparent;
            serializableAppearanceObject1.BorderColor = Color.Transparent;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseBorderColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.ButtonsStyle = BorderStyles.Office2003;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemColorPickEdit1
            // 
            this.repositoryItemColorPickEdit1.AutoHeight = false;
            this.repositoryItemColorPickEdit1.AutomaticColor = Color.Black;
            this.repositoryItemColorPickEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit1.Name = "repositoryItemColorPickEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AllowFocused = false;
            this.repositoryItemPictureEdit1.BorderStyle = BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.ShowMenu = false;
            this.repositoryItemPictureEdit1.SizeMode = PictureSizeMode.Zoom;
            // 
            // labelMethodNormalInfo
            // 
            this.labelMethodNormalInfo.Appearance.Font = new Font("微软雅黑", 11F);
            this.labelMethodNormalInfo.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelMethodNormalInfo, 0);
            this.tablePanel1.SetColumnSpan(this.labelMethodNormalInfo, 2);
            this.labelMethodNormalInfo.Dock = DockStyle.Fill;
            this.labelMethodNormalInfo.Location = new Point(3, 3);
            this.labelMethodNormalInfo.Name = "labelMethodNormalInfo";
            this.tablePanel1.SetRow(this.labelMethodNormalInfo, 0);
            this.labelMethodNormalInfo.Size = new Size(1160, 29);
            this.labelMethodNormalInfo.TabIndex = 0;
            this.labelMethodNormalInfo.Text = "名称  /";
            // 
            // MeasurementMethodNormalControl
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tablePanel1);
            this.Name = "MeasurementMethodNormalControl";
            this.Size = new Size(1166, 660);
            ((ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            ((ISupportInitialize)(this.peNormalMethod.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridMeasurementItems)).EndInit();
            ((ISupportInitialize)(this.viewMeasurementItems)).EndInit();
            ((ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null in the shown code, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private TablePanel tablePanel1;
        private GroupControl groupControl1;
        private LabelControl labelMethodNormalInfo;
        private PanelControl panelControl1;
        private TablePanel tablePanel2;
        private PictureEdit peNormalMethod;
        private LabelControl labelReference;
        private LabelControl labelMethodType;
        private LabelControl labelPermenantPeriodDeviation;
        private LabelControl labelReplacementPeriodDeviation;
        private LabelControl labelMethodReference;
        private LabelControl labelPermenantPeriodAverage;
        private LabelControl labelReplacementPeriodAverage;
        private GridControl gridMeasurementItems;
        private GridView viewMeasurementItems;
        private GridColumn colNormalControlSelectedItems;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private PanelControl panelControl2;
    }
}
