namespace QuanoVio.CephPro.MeasurementMethods
{
    partial class MeasurementPointsNormalControl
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
            this.pePoint = new DevExpress.XtraEditors.PictureEdit();
            this.labelPointName = new DevExpress.XtraEditors.LabelControl();
            this.labelPointDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelPointParents = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // pePoint
            // 
            this.pePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePoint.Name = "pePoint";
            this.pePoint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // labelPointName
            // 
            this.labelPointName.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelPointName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPointName.Name = "labelPointName";
            this.labelPointName.Size = new System.Drawing.Size(600, 30);
            // 
            // labelPointDescription
            // 
            this.labelPointDescription.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelPointDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPointDescription.Name = "labelPointDescription";
            this.labelPointDescription.Size = new System.Drawing.Size(600, 30);
            // 
            // labelPointParents
            // 
            this.labelPointParents.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelPointParents.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPointParents.Name = "labelPointParents";
            this.labelPointParents.Size = new System.Drawing.Size(600, 30);
            // 
            // MeasurementPointsNormalControl
            // 
            this.Controls.Add(this.pePoint);
            this.Controls.Add(this.labelPointParents);
            this.Controls.Add(this.labelPointDescription);
            this.Controls.Add(this.labelPointName);
            this.Name = "MeasurementPointsNormalControl";
            this.Size = new System.Drawing.Size(600, 660);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PictureEdit pePoint;
        private DevExpress.XtraEditors.LabelControl labelPointName;
        private DevExpress.XtraEditors.LabelControl labelPointDescription;
        private DevExpress.XtraEditors.LabelControl labelPointParents;
    }
}
