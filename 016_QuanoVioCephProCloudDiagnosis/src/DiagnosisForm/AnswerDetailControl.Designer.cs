namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    partial class AnswerDetailControl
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
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.labelSender = new DevExpress.XtraEditors.LabelControl();
            this.btnOpenTracing = new DevExpress.XtraEditors.SimpleButton();
            this.mmeReply = new DevExpress.XtraEditors.MemoEdit();
            this.flowImages = new System.Windows.Forms.FlowLayoutPanel();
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
            this.groupControl1.Text = "回复详情";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 110F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 36F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.btnBack);
            this.tablePanel1.SetCell(this.btnBack, 0, 0);
            this.tablePanel1.Controls.Add(this.labelSender);
            this.tablePanel1.SetCell(this.labelSender, 0, 1);
            this.tablePanel1.Controls.Add(this.btnOpenTracing);
            this.tablePanel1.SetCell(this.btnOpenTracing, 0, 2);
            this.tablePanel1.Controls.Add(this.mmeReply);
            this.tablePanel1.SetCell(this.mmeReply, 1, 0);
            this.tablePanel1.SetColumnSpan(this.mmeReply, 3);
            this.tablePanel1.Controls.Add(this.flowImages);
            this.tablePanel1.SetCell(this.flowImages, 2, 0);
            this.tablePanel1.SetColumnSpan(this.flowImages, 3);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // labelSender
            // 
            this.labelSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSender.Name = "labelSender";
            // 
            // btnOpenTracing
            // 
            this.btnOpenTracing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenTracing.Name = "btnOpenTracing";
            this.btnOpenTracing.Text = "查看测量";
            this.btnOpenTracing.Click += new System.EventHandler(this.btnOpenTracing_Click);
            // 
            // mmeReply
            // 
            this.mmeReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeReply.Name = "mmeReply";
            this.mmeReply.Properties.ReadOnly = true;
            // 
            // flowImages
            // 
            this.flowImages.AutoScroll = true;
            this.flowImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowImages.Name = "flowImages";
            // 
            // AnswerDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "AnswerDetailControl";
            this.Size = new System.Drawing.Size(742, 244);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.LabelControl labelSender;
        private DevExpress.XtraEditors.SimpleButton btnOpenTracing;
        private DevExpress.XtraEditors.MemoEdit mmeReply;
        private System.Windows.Forms.FlowLayoutPanel flowImages;
    }
}
