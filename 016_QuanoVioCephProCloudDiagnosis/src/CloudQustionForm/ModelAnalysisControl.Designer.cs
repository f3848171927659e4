namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class ModelAnalysisControl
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
            this.labelOverjaw = new DevExpress.XtraEditors.LabelControl();
            this.mmeOverjaw = new DevExpress.XtraEditors.MemoEdit();
            this.labelCover = new DevExpress.XtraEditors.LabelControl();
            this.mmeCover = new DevExpress.XtraEditors.MemoEdit();
            this.labelCrowded = new DevExpress.XtraEditors.LabelControl();
            this.mmeCrowded = new DevExpress.XtraEditors.MemoEdit();
            this.labelBoltonIndex = new DevExpress.XtraEditors.LabelControl();
            this.mmeBoltonIndex = new DevExpress.XtraEditors.MemoEdit();
            this.labelSpeeCurve = new DevExpress.XtraEditors.LabelControl();
            this.mmeSpeeCurve = new DevExpress.XtraEditors.MemoEdit();
            this.labelSupplementInfo = new DevExpress.XtraEditors.LabelControl();
            this.mmeSupplementInfo = new DevExpress.XtraEditors.MemoEdit();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.pePlasterMaxilla = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterMandible = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterRightOcclusal = new DevExpress.XtraEditors.PictureEdit();
            this.pePlasterLeftOcclusal = new DevExpress.XtraEditors.PictureEdit();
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
            this.groupControl1.Text = "模型分析";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.SetCell(this.tablePanel2, 0, 0);
            this.tablePanel1.SetColumnSpan(this.tablePanel2, 2);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Controls.Add(this.pePlasterMaxilla);
            this.tablePanel2.SetCell(this.pePlasterMaxilla, 0, 0);
            this.pePlasterMaxilla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePlasterMaxilla.Name = "pePlasterMaxilla";
            this.pePlasterMaxilla.Properties.NullText = "上颌𬌗面石膏像";
            this.pePlasterMaxilla.Properties.ShowMenu = false;
            this.pePlasterMaxilla.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.Controls.Add(this.pePlasterMandible);
            this.tablePanel2.SetCell(this.pePlasterMandible, 0, 1);
            this.pePlasterMandible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePlasterMandible.Name = "pePlasterMandible";
            this.pePlasterMandible.Properties.NullText = "下颌𬌗面石膏像";
            this.pePlasterMandible.Properties.ShowMenu = false;
            this.pePlasterMandible.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.Controls.Add(this.pePlasterOcclusal);
            this.tablePanel2.SetCell(this.pePlasterOcclusal, 0, 2);
            this.pePlasterOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePlasterOcclusal.Name = "pePlasterOcclusal";
            this.pePlasterOcclusal.Properties.NullText = "正面咬合石膏像";
            this.pePlasterOcclusal.Properties.ShowMenu = false;
            this.pePlasterOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.Controls.Add(this.pePlasterRightOcclusal);
            this.tablePanel2.SetCell(this.pePlasterRightOcclusal, 0, 3);
            this.pePlasterRightOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePlasterRightOcclusal.Name = "pePlasterRightOcclusal";
            this.pePlasterRightOcclusal.Properties.NullText = "右侧咬合石膏像";
            this.pePlasterRightOcclusal.Properties.ShowMenu = false;
            this.pePlasterRightOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.Controls.Add(this.pePlasterLeftOcclusal);
            this.tablePanel2.SetCell(this.pePlasterLeftOcclusal, 0, 4);
            this.pePlasterLeftOcclusal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePlasterLeftOcclusal.Name = "pePlasterLeftOcclusal";
            this.pePlasterLeftOcclusal.Properties.NullText = "左侧咬合石膏像";
            this.pePlasterLeftOcclusal.Properties.ShowMenu = false;
            this.pePlasterLeftOcclusal.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel1.Controls.Add(this.labelOverjaw);
            this.tablePanel1.SetCell(this.labelOverjaw, 1, 0);
            this.labelOverjaw.Name = "labelOverjaw";
            this.labelOverjaw.Text = "覆𬌗：";
            this.tablePanel1.Controls.Add(this.mmeOverjaw);
            this.tablePanel1.SetCell(this.mmeOverjaw, 1, 1);
            this.mmeOverjaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeOverjaw.Name = "mmeOverjaw";
            this.mmeOverjaw.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelCover);
            this.tablePanel1.SetCell(this.labelCover, 2, 0);
            this.labelCover.Name = "labelCover";
            this.labelCover.Text = "覆盖：";
            this.tablePanel1.Controls.Add(this.mmeCover);
            this.tablePanel1.SetCell(this.mmeCover, 2, 1);
            this.mmeCover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeCover.Name = "mmeCover";
            this.mmeCover.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelCrowded);
            this.tablePanel1.SetCell(this.labelCrowded, 3, 0);
            this.labelCrowded.Name = "labelCrowded";
            this.labelCrowded.Text = "拥挤：";
            this.tablePanel1.Controls.Add(this.mmeCrowded);
            this.tablePanel1.SetCell(this.mmeCrowded, 3, 1);
            this.mmeCrowded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeCrowded.Name = "mmeCrowded";
            this.mmeCrowded.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelBoltonIndex);
            this.tablePanel1.SetCell(this.labelBoltonIndex, 4, 0);
            this.labelBoltonIndex.Name = "labelBoltonIndex";
            this.labelBoltonIndex.Text = "Bolton指数：";
            this.tablePanel1.Controls.Add(this.mmeBoltonIndex);
            this.tablePanel1.SetCell(this.mmeBoltonIndex, 4, 1);
            this.mmeBoltonIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeBoltonIndex.Name = "mmeBoltonIndex";
            this.mmeBoltonIndex.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelSpeeCurve);
            this.tablePanel1.SetCell(this.labelSpeeCurve, 5, 0);
            this.labelSpeeCurve.Name = "labelSpeeCurve";
            this.labelSpeeCurve.Text = "Spee曲线：";
            this.tablePanel1.Controls.Add(this.mmeSpeeCurve);
            this.tablePanel1.SetCell(this.mmeSpeeCurve, 5, 1);
            this.mmeSpeeCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeSpeeCurve.Name = "mmeSpeeCurve";
            this.mmeSpeeCurve.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelSupplementInfo);
            this.tablePanel1.SetCell(this.labelSupplementInfo, 6, 0);
            this.labelSupplementInfo.Name = "labelSupplementInfo";
            this.labelSupplementInfo.Text = "补充信息：";
            this.tablePanel1.Controls.Add(this.mmeSupplementInfo);
            this.tablePanel1.SetCell(this.mmeSupplementInfo, 6, 1);
            this.mmeSupplementInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeSupplementInfo.Name = "mmeSupplementInfo";
            this.mmeSupplementInfo.Properties.MaxLength = 500;
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // ModelAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "ModelAnalysisControl";
            this.Size = new System.Drawing.Size(727, 708);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.PictureEdit pePlasterMaxilla;
        private DevExpress.XtraEditors.PictureEdit pePlasterMandible;
        private DevExpress.XtraEditors.PictureEdit pePlasterOcclusal;
        private DevExpress.XtraEditors.PictureEdit pePlasterRightOcclusal;
        private DevExpress.XtraEditors.PictureEdit pePlasterLeftOcclusal;
        private DevExpress.XtraEditors.LabelControl labelOverjaw;
        private DevExpress.XtraEditors.MemoEdit mmeOverjaw;
        private DevExpress.XtraEditors.LabelControl labelCover;
        private DevExpress.XtraEditors.MemoEdit mmeCover;
        private DevExpress.XtraEditors.LabelControl labelCrowded;
        private DevExpress.XtraEditors.MemoEdit mmeCrowded;
        private DevExpress.XtraEditors.LabelControl labelBoltonIndex;
        private DevExpress.XtraEditors.MemoEdit mmeBoltonIndex;
        private DevExpress.XtraEditors.LabelControl labelSpeeCurve;
        private DevExpress.XtraEditors.MemoEdit mmeSpeeCurve;
        private DevExpress.XtraEditors.LabelControl labelSupplementInfo;
        private DevExpress.XtraEditors.MemoEdit mmeSupplementInfo;
    }
}
