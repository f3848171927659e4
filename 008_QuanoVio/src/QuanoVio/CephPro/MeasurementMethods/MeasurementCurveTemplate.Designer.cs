namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementCurveTemplate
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
            this.gcAlternativeCurves = new DevExpress.XtraEditors.GroupControl();
            this.gridAlternativeCurves = new DevExpress.XtraGrid.GridControl();
            this.viewAlternativeCurves = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlternativeCurves = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelectedCurves = new DevExpress.XtraEditors.GroupControl();
            this.gridSelectedCurves = new DevExpress.XtraGrid.GridControl();
            this.viewSelectedCurves = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectedCurves = new DevExpress.XtraGrid.Columns.GridColumn();
            this.peCurve = new DevExpress.XtraEditors.PictureEdit();
            this.btnAddCurve = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveCurve = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcAlternativeCurves.SuspendLayout();
            this.gcSelectedCurves.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcAlternativeCurves
            // 
            this.gcAlternativeCurves.Controls.Add(this.gridAlternativeCurves);
            this.gcAlternativeCurves.Location = new System.Drawing.Point(10, 10);
            this.gcAlternativeCurves.Name = "gcAlternativeCurves";
            this.gcAlternativeCurves.Size = new System.Drawing.Size(220, 500);
            // 
            // gridAlternativeCurves
            // 
            this.gridAlternativeCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAlternativeCurves.MainView = this.viewAlternativeCurves;
            this.gridAlternativeCurves.Name = "gridAlternativeCurves";
            this.gridAlternativeCurves.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAlternativeCurves});
            // 
            // viewAlternativeCurves
            // 
            this.viewAlternativeCurves.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlternativeCurves});
            this.viewAlternativeCurves.GridControl = this.gridAlternativeCurves;
            this.viewAlternativeCurves.Name = "viewAlternativeCurves";
            this.viewAlternativeCurves.OptionsBehavior.Editable = false;
            this.viewAlternativeCurves.OptionsSelection.MultiSelect = true;
            this.viewAlternativeCurves.OptionsView.ShowColumnHeaders = false;
            this.viewAlternativeCurves.OptionsView.ShowGroupPanel = false;
            this.viewAlternativeCurves.OptionsView.ShowIndicator = false;
            this.viewAlternativeCurves.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewCurves_FocusedRowChanged);
            // 
            // colAlternativeCurves
            // 
            this.colAlternativeCurves.FieldName = "Name";
            this.colAlternativeCurves.Name = "colAlternativeCurves";
            this.colAlternativeCurves.Visible = true;
            this.colAlternativeCurves.VisibleIndex = 0;
            // 
            // gcSelectedCurves
            // 
            this.gcSelectedCurves.Controls.Add(this.gridSelectedCurves);
            this.gcSelectedCurves.Location = new System.Drawing.Point(290, 10);
            this.gcSelectedCurves.Name = "gcSelectedCurves";
            this.gcSelectedCurves.Size = new System.Drawing.Size(220, 500);
            // 
            // gridSelectedCurves
            // 
            this.gridSelectedCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedCurves.MainView = this.viewSelectedCurves;
            this.gridSelectedCurves.Name = "gridSelectedCurves";
            this.gridSelectedCurves.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSelectedCurves});
            // 
            // viewSelectedCurves
            // 
            this.viewSelectedCurves.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedCurves});
            this.viewSelectedCurves.GridControl = this.gridSelectedCurves;
            this.viewSelectedCurves.Name = "viewSelectedCurves";
            this.viewSelectedCurves.OptionsBehavior.Editable = false;
            this.viewSelectedCurves.OptionsSelection.MultiSelect = true;
            this.viewSelectedCurves.OptionsView.ShowColumnHeaders = false;
            this.viewSelectedCurves.OptionsView.ShowGroupPanel = false;
            this.viewSelectedCurves.OptionsView.ShowIndicator = false;
            this.viewSelectedCurves.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewCurves_FocusedRowChanged);
            // 
            // colSelectedCurves
            // 
            this.colSelectedCurves.FieldName = "Name";
            this.colSelectedCurves.Name = "colSelectedCurves";
            this.colSelectedCurves.Visible = true;
            this.colSelectedCurves.VisibleIndex = 0;
            // 
            // peCurve
            // 
            this.peCurve.Location = new System.Drawing.Point(520, 10);
            this.peCurve.Name = "peCurve";
            this.peCurve.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peCurve.Size = new System.Drawing.Size(400, 500);
            // 
            // btnAddCurve
            // 
            this.btnAddCurve.Location = new System.Drawing.Point(235, 220);
            this.btnAddCurve.Name = "btnAddCurve";
            this.btnAddCurve.Size = new System.Drawing.Size(50, 30);
            this.btnAddCurve.Text = ">";
            this.btnAddCurve.Click += new System.EventHandler(this.btnAddCurve_Click);
            // 
            // btnRemoveCurve
            // 
            this.btnRemoveCurve.Location = new System.Drawing.Point(235, 270);
            this.btnRemoveCurve.Name = "btnRemoveCurve";
            this.btnRemoveCurve.Size = new System.Drawing.Size(50, 30);
            this.btnRemoveCurve.Text = "<";
            this.btnRemoveCurve.Click += new System.EventHandler(this.btnRemoveCurve_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(730, 525);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 30);
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(830, 525);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MeasurementCurveTemplate
            // 
            this.Controls.Add(this.gcAlternativeCurves);
            this.Controls.Add(this.gcSelectedCurves);
            this.Controls.Add(this.peCurve);
            this.Controls.Add(this.btnAddCurve);
            this.Controls.Add(this.btnRemoveCurve);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "MeasurementCurveTemplate";
            this.Size = new System.Drawing.Size(940, 570);
            this.gcAlternativeCurves.ResumeLayout(false);
            this.gcSelectedCurves.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl gcAlternativeCurves;
        private DevExpress.XtraGrid.GridControl gridAlternativeCurves;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAlternativeCurves;
        private DevExpress.XtraGrid.Columns.GridColumn colAlternativeCurves;
        private DevExpress.XtraEditors.GroupControl gcSelectedCurves;
        private DevExpress.XtraGrid.GridControl gridSelectedCurves;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSelectedCurves;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedCurves;
        private DevExpress.XtraEditors.PictureEdit peCurve;
        private DevExpress.XtraEditors.SimpleButton btnAddCurve;
        private DevExpress.XtraEditors.SimpleButton btnRemoveCurve;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
