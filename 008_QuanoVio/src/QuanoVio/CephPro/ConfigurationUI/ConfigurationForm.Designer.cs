namespace QuanoVio.CephPro.ConfigurationUI
{
    partial class ConfigurationForm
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
            this.xtcConfiguration = new DevExpress.XtraTab.XtraTabControl();
            this.xtpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.xtpMeasureMark = new DevExpress.XtraTab.XtraTabPage();
            this.measureMarkControl = new QuanoVio.CephPro.ConfigurationUI.MeasureMarkControl();
            this.ceAutoMonitor = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teDataImportPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbeLogoutInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtcConfiguration.SuspendLayout();
            this.xtpGeneral.SuspendLayout();
            this.xtpMeasureMark.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtcConfiguration
            // 
            this.xtcConfiguration.Location = new System.Drawing.Point(0, 0);
            this.xtcConfiguration.Name = "xtcConfiguration";
            this.xtcConfiguration.SelectedTabPage = this.xtpGeneral;
            this.xtcConfiguration.Size = new System.Drawing.Size(830, 540);
            this.xtcConfiguration.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpGeneral,
            this.xtpMeasureMark});
            // 
            // xtpGeneral
            // 
            this.xtpGeneral.Controls.Add(this.ceAutoMonitor);
            this.xtpGeneral.Controls.Add(this.labelControl1);
            this.xtpGeneral.Controls.Add(this.teDataImportPath);
            this.xtpGeneral.Controls.Add(this.labelControl2);
            this.xtpGeneral.Controls.Add(this.cbeLogoutInterval);
            this.xtpGeneral.Name = "xtpGeneral";
            // 
            // ceAutoMonitor
            // 
            this.ceAutoMonitor.Location = new System.Drawing.Point(20, 20);
            this.ceAutoMonitor.Name = "ceAutoMonitor";
            this.ceAutoMonitor.Size = new System.Drawing.Size(300, 24);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 22);
            // 
            // teDataImportPath
            // 
            this.teDataImportPath.Location = new System.Drawing.Point(150, 58);
            this.teDataImportPath.Name = "teDataImportPath";
            this.teDataImportPath.Size = new System.Drawing.Size(450, 24);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 100);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(120, 22);
            // 
            // cbeLogoutInterval
            // 
            this.cbeLogoutInterval.Location = new System.Drawing.Point(150, 98);
            this.cbeLogoutInterval.Name = "cbeLogoutInterval";
            this.cbeLogoutInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeLogoutInterval.Size = new System.Drawing.Size(200, 24);
            // 
            // xtpMeasureMark
            // 
            this.xtpMeasureMark.Controls.Add(this.measureMarkControl);
            this.xtpMeasureMark.Name = "xtpMeasureMark";
            // 
            // measureMarkControl
            // 
            this.measureMarkControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measureMarkControl.Name = "measureMarkControl";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(620, 550);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(720, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            // 
            // ConfigurationForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(830, 590);
            this.Controls.Add(this.xtcConfiguration);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.xtcConfiguration.ResumeLayout(false);
            this.xtpGeneral.ResumeLayout(false);
            this.xtpMeasureMark.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl xtcConfiguration;
        private DevExpress.XtraTab.XtraTabPage xtpGeneral;
        private DevExpress.XtraTab.XtraTabPage xtpMeasureMark;
        private QuanoVio.CephPro.ConfigurationUI.MeasureMarkControl measureMarkControl;
        private DevExpress.XtraEditors.CheckEdit ceAutoMonitor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teDataImportPath;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbeLogoutInterval;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
