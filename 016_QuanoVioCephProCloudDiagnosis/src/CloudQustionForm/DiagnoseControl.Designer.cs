namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class DiagnoseControl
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
            this.labelIssueList = new DevExpress.XtraEditors.LabelControl();
            this.mmeIssueList = new DevExpress.XtraEditors.MemoEdit();
            this.labelDiagnose = new DevExpress.XtraEditors.LabelControl();
            this.mmeDiagnose = new DevExpress.XtraEditors.MemoEdit();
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
            this.groupControl1.Text = "病例诊断";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.labelIssueList);
            this.tablePanel1.SetCell(this.labelIssueList, 0, 0);
            this.labelIssueList.Name = "labelIssueList";
            this.labelIssueList.Text = "问题列表：";
            this.tablePanel1.Controls.Add(this.mmeIssueList);
            this.tablePanel1.SetCell(this.mmeIssueList, 0, 1);
            this.mmeIssueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIssueList.Name = "mmeIssueList";
            this.mmeIssueList.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelDiagnose);
            this.tablePanel1.SetCell(this.labelDiagnose, 1, 0);
            this.labelDiagnose.Name = "labelDiagnose";
            this.labelDiagnose.Text = "诊断：";
            this.tablePanel1.Controls.Add(this.mmeDiagnose);
            this.tablePanel1.SetCell(this.mmeDiagnose, 1, 1);
            this.mmeDiagnose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeDiagnose.Name = "mmeDiagnose";
            this.mmeDiagnose.Properties.MaxLength = 500;
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // DiagnoseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "DiagnoseControl";
            this.Size = new System.Drawing.Size(727, 708);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelIssueList;
        private DevExpress.XtraEditors.MemoEdit mmeIssueList;
        private DevExpress.XtraEditors.LabelControl labelDiagnose;
        private DevExpress.XtraEditors.MemoEdit mmeDiagnose;
    }
}
