namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementItemNormalControl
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
            this.groupControlPoints = new DevExpress.XtraEditors.GroupControl();
            this.gridItemPoints = new DevExpress.XtraGrid.GridControl();
            this.viewItemPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPointIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPointName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.peItem = new DevExpress.XtraEditors.PictureEdit();
            this.labelItemName = new DevExpress.XtraEditors.LabelControl();
            this.labelItemType = new DevExpress.XtraEditors.LabelControl();
            this.labelReplacementPeriod = new DevExpress.XtraEditors.LabelControl();
            this.labelPermenantPeriod = new DevExpress.XtraEditors.LabelControl();
            this.labelReference = new DevExpress.XtraEditors.LabelControl();
            this.groupControlPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlPoints
            // 
            this.groupControlPoints.Controls.Add(this.gridItemPoints);
            this.groupControlPoints.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControlPoints.Name = "groupControlPoints";
            this.groupControlPoints.Size = new System.Drawing.Size(300, 660);
            // 
            // gridItemPoints
            // 
            this.gridItemPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItemPoints.MainView = this.viewItemPoints;
            this.gridItemPoints.Name = "gridItemPoints";
            this.gridItemPoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewItemPoints});
            // 
            // viewItemPoints
            // 
            this.viewItemPoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPointIndex,
            this.colPointName});
            this.viewItemPoints.GridControl = this.gridItemPoints;
            this.viewItemPoints.Name = "viewItemPoints";
            this.viewItemPoints.OptionsBehavior.Editable = false;
            this.viewItemPoints.OptionsView.ShowColumnHeaders = false;
            this.viewItemPoints.OptionsView.ShowGroupPanel = false;
            this.viewItemPoints.OptionsView.ShowIndicator = false;
            // 
            // colPointIndex
            // 
            this.colPointIndex.FieldName = "PointIndex";
            this.colPointIndex.Name = "colPointIndex";
            this.colPointIndex.Visible = true;
            this.colPointIndex.VisibleIndex = 0;
            this.colPointIndex.Width = 40;
            // 
            // colPointName
            // 
            this.colPointName.FieldName = "NameStr";
            this.colPointName.Name = "colPointName";
            this.colPointName.Visible = true;
            this.colPointName.VisibleIndex = 1;
            // 
            // peItem
            // 
            this.peItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peItem.Name = "peItem";
            this.peItem.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // labelItemName
            // 
            this.labelItemName.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelItemName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(600, 30);
            // 
            // labelItemType
            // 
            this.labelItemType.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelItemType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelItemType.Name = "labelItemType";
            this.labelItemType.Size = new System.Drawing.Size(600, 28);
            // 
            // labelReplacementPeriod
            // 
            this.labelReplacementPeriod.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelReplacementPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelReplacementPeriod.Name = "labelReplacementPeriod";
            this.labelReplacementPeriod.Size = new System.Drawing.Size(600, 28);
            // 
            // labelPermenantPeriod
            // 
            this.labelPermenantPeriod.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelPermenantPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPermenantPeriod.Name = "labelPermenantPeriod";
            this.labelPermenantPeriod.Size = new System.Drawing.Size(600, 28);
            // 
            // labelReference
            // 
            this.labelReference.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelReference.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelReference.Name = "labelReference";
            this.labelReference.Size = new System.Drawing.Size(600, 28);
            // 
            // MeasurementItemNormalControl
            // 
            this.Controls.Add(this.peItem);
            this.Controls.Add(this.labelItemType);
            this.Controls.Add(this.labelReplacementPeriod);
            this.Controls.Add(this.labelPermenantPeriod);
            this.Controls.Add(this.labelReference);
            this.Controls.Add(this.labelItemName);
            this.Controls.Add(this.groupControlPoints);
            this.Name = "MeasurementItemNormalControl";
            this.Size = new System.Drawing.Size(900, 660);
            this.groupControlPoints.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControlPoints;
        private DevExpress.XtraGrid.GridControl gridItemPoints;
        private DevExpress.XtraGrid.Views.Grid.GridView viewItemPoints;
        private DevExpress.XtraGrid.Columns.GridColumn colPointIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colPointName;
        private DevExpress.XtraEditors.PictureEdit peItem;
        private DevExpress.XtraEditors.LabelControl labelItemName;
        private DevExpress.XtraEditors.LabelControl labelItemType;
        private DevExpress.XtraEditors.LabelControl labelReplacementPeriod;
        private DevExpress.XtraEditors.LabelControl labelPermenantPeriod;
        private DevExpress.XtraEditors.LabelControl labelReference;
    }
}
