namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class TreatmentPlansControl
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
            this.labelTherapeuticGoal = new DevExpress.XtraEditors.LabelControl();
            this.mmeTherapeuticGoal = new DevExpress.XtraEditors.MemoEdit();
            this.labelTherapeuticPlan = new DevExpress.XtraEditors.LabelControl();
            this.mmeTherapeuticPlan = new DevExpress.XtraEditors.MemoEdit();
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
            this.groupControl1.Text = "治疗计划";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.labelTherapeuticGoal);
            this.tablePanel1.SetCell(this.labelTherapeuticGoal, 0, 0);
            this.labelTherapeuticGoal.Name = "labelTherapeuticGoal";
            this.labelTherapeuticGoal.Text = "治疗目标：";
            this.tablePanel1.Controls.Add(this.mmeTherapeuticGoal);
            this.tablePanel1.SetCell(this.mmeTherapeuticGoal, 0, 1);
            this.mmeTherapeuticGoal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeTherapeuticGoal.Name = "mmeTherapeuticGoal";
            this.mmeTherapeuticGoal.Properties.MaxLength = 500;
            this.tablePanel1.Controls.Add(this.labelTherapeuticPlan);
            this.tablePanel1.SetCell(this.labelTherapeuticPlan, 1, 0);
            this.labelTherapeuticPlan.Name = "labelTherapeuticPlan";
            this.labelTherapeuticPlan.Text = "治疗方案：";
            this.tablePanel1.Controls.Add(this.mmeTherapeuticPlan);
            this.tablePanel1.SetCell(this.mmeTherapeuticPlan, 1, 1);
            this.mmeTherapeuticPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeTherapeuticPlan.Name = "mmeTherapeuticPlan";
            this.mmeTherapeuticPlan.Properties.MaxLength = 500;
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Name = "tablePanel1";
            // 
            // TreatmentPlansControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "TreatmentPlansControl";
            this.Size = new System.Drawing.Size(727, 708);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelTherapeuticGoal;
        private DevExpress.XtraEditors.MemoEdit mmeTherapeuticGoal;
        private DevExpress.XtraEditors.LabelControl labelTherapeuticPlan;
        private DevExpress.XtraEditors.MemoEdit mmeTherapeuticPlan;
    }
}
