namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementMethodEditControl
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teMethodName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.teMethodDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbeRefMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gcAlternativeItems = new DevExpress.XtraEditors.GroupControl();
            this.gridAlternativeItems = new DevExpress.XtraGrid.GridControl();
            this.viewAlternativeItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlternativeItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelectedItems = new DevExpress.XtraEditors.GroupControl();
            this.gridSelectedItems = new DevExpress.XtraGrid.GridControl();
            this.viewSelectedItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelectedItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcAlternativeItems.SuspendLayout();
            this.gcSelectedItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 22);
            // 
            // teMethodName
            // 
            this.teMethodName.Location = new System.Drawing.Point(80, 10);
            this.teMethodName.Name = "teMethodName";
            this.teMethodName.Size = new System.Drawing.Size(300, 24);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 22);
            // 
            // teMethodDescription
            // 
            this.teMethodDescription.Location = new System.Drawing.Point(80, 42);
            this.teMethodDescription.Name = "teMethodDescription";
            this.teMethodDescription.Size = new System.Drawing.Size(600, 24);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(400, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 22);
            // 
            // cbeRefMethod
            // 
            this.cbeRefMethod.Location = new System.Drawing.Point(470, 10);
            this.cbeRefMethod.Name = "cbeRefMethod";
            this.cbeRefMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeRefMethod.Size = new System.Drawing.Size(210, 24);
            // 
            // gcAlternativeItems
            // 
            this.gcAlternativeItems.Controls.Add(this.gridAlternativeItems);
            this.gcAlternativeItems.Location = new System.Drawing.Point(10, 80);
            this.gcAlternativeItems.Name = "gcAlternativeItems";
            this.gcAlternativeItems.Size = new System.Drawing.Size(360, 480);
            // 
            // gridAlternativeItems
            // 
            this.gridAlternativeItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAlternativeItems.MainView = this.viewAlternativeItems;
            this.gridAlternativeItems.Name = "gridAlternativeItems";
            this.gridAlternativeItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAlternativeItems});
            // 
            // viewAlternativeItems
            // 
            this.viewAlternativeItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlternativeItems});
            this.viewAlternativeItems.GridControl = this.gridAlternativeItems;
            this.viewAlternativeItems.Name = "viewAlternativeItems";
            this.viewAlternativeItems.OptionsBehavior.Editable = false;
            this.viewAlternativeItems.OptionsSelection.MultiSelect = true;
            this.viewAlternativeItems.OptionsView.ShowColumnHeaders = false;
            this.viewAlternativeItems.OptionsView.ShowGroupPanel = false;
            this.viewAlternativeItems.OptionsView.ShowIndicator = false;
            // 
            // colAlternativeItems
            // 
            this.colAlternativeItems.FieldName = "NameStr";
            this.colAlternativeItems.Name = "colAlternativeItems";
            this.colAlternativeItems.Visible = true;
            this.colAlternativeItems.VisibleIndex = 0;
            // 
            // gcSelectedItems
            // 
            this.gcSelectedItems.Controls.Add(this.gridSelectedItems);
            this.gcSelectedItems.Location = new System.Drawing.Point(430, 80);
            this.gcSelectedItems.Name = "gcSelectedItems";
            this.gcSelectedItems.Size = new System.Drawing.Size(360, 480);
            // 
            // gridSelectedItems
            // 
            this.gridSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedItems.MainView = this.viewSelectedItems;
            this.gridSelectedItems.Name = "gridSelectedItems";
            this.gridSelectedItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSelectedItems});
            // 
            // viewSelectedItems
            // 
            this.viewSelectedItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedItems});
            this.viewSelectedItems.GridControl = this.gridSelectedItems;
            this.viewSelectedItems.Name = "viewSelectedItems";
            this.viewSelectedItems.OptionsBehavior.Editable = false;
            this.viewSelectedItems.OptionsSelection.MultiSelect = true;
            this.viewSelectedItems.OptionsView.ShowColumnHeaders = false;
            this.viewSelectedItems.OptionsView.ShowGroupPanel = false;
            this.viewSelectedItems.OptionsView.ShowIndicator = false;
            // 
            // colSelectedItems
            // 
            this.colSelectedItems.FieldName = "NameStr";
            this.colSelectedItems.Name = "colSelectedItems";
            this.colSelectedItems.Visible = true;
            this.colSelectedItems.VisibleIndex = 0;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Location = new System.Drawing.Point(375, 250);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(50, 30);
            this.btnAddItem.Text = ">";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Location = new System.Drawing.Point(375, 300);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(50, 30);
            this.btnRemoveItem.Text = "<";
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(590, 575);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 30);
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(690, 575);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MeasurementMethodEditControl
            // 
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.teMethodName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.teMethodDescription);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbeRefMethod);
            this.Controls.Add(this.gcAlternativeItems);
            this.Controls.Add(this.gcSelectedItems);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.btnRemoveItem);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "MeasurementMethodEditControl";
            this.Size = new System.Drawing.Size(800, 620);
            this.gcAlternativeItems.ResumeLayout(false);
            this.gcSelectedItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teMethodName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teMethodDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRefMethod;
        private DevExpress.XtraEditors.GroupControl gcAlternativeItems;
        private DevExpress.XtraGrid.GridControl gridAlternativeItems;
        private DevExpress.XtraGrid.Views.Grid.GridView viewAlternativeItems;
        private DevExpress.XtraGrid.Columns.GridColumn colAlternativeItems;
        private DevExpress.XtraEditors.GroupControl gcSelectedItems;
        private DevExpress.XtraGrid.GridControl gridSelectedItems;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSelectedItems;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedItems;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.SimpleButton btnRemoveItem;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
