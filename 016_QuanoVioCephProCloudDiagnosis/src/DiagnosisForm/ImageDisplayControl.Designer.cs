namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    partial class ImageDisplayControl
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.peLateralHead = new DevExpress.XtraEditors.PictureEdit();
            this.peFrontHead = new DevExpress.XtraEditors.PictureEdit();
            this.pePanoramic = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tablePanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "影像资料";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.peLateralHead);
            this.tablePanel1.SetCell(this.peLateralHead, 0, 0);
            this.tablePanel1.Controls.Add(this.peFrontHead);
            this.tablePanel1.SetCell(this.peFrontHead, 0, 1);
            this.tablePanel1.Controls.Add(this.pePanoramic);
            this.tablePanel1.SetCell(this.pePanoramic, 0, 2);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // peLateralHead
            // 
            this.peLateralHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLateralHead.Name = "peLateralHead";
            this.peLateralHead.Properties.NullText = "侧位X线";
            this.peLateralHead.Properties.ShowMenu = false;
            this.peLateralHead.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // peFrontHead
            // 
            this.peFrontHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peFrontHead.Name = "peFrontHead";
            this.peFrontHead.Properties.NullText = "正位X线";
            this.peFrontHead.Properties.ShowMenu = false;
            this.peFrontHead.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // pePanoramic
            // 
            this.pePanoramic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePanoramic.Name = "pePanoramic";
            this.pePanoramic.Properties.NullText = "全景(曲断片)";
            this.pePanoramic.Properties.ShowMenu = false;
            this.pePanoramic.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // ImageDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "ImageDisplayControl";
            this.Size = new System.Drawing.Size(742, 744);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.PictureEdit peLateralHead;
        private DevExpress.XtraEditors.PictureEdit peFrontHead;
        private DevExpress.XtraEditors.PictureEdit pePanoramic;
    }
}
