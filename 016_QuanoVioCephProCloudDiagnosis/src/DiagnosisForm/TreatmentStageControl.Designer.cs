namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    partial class TreatmentStageControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.answerGridControl1 = new CloudDiagnosis.DiagnosisForm.AnswerGridControl();
            this.qaControl1 = new CloudDiagnosis.DiagnosisForm.QAControl();
            this.imageDisplayControl1 = new CloudDiagnosis.DiagnosisForm.ImageDisplayControl();
            this.checkAndAnalysisControl1 = new CloudDiagnosis.DiagnosisForm.CheckAndAnalysisControl();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tablePanel1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(769, 838);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.answerGridControl1);
            this.tablePanel1.Controls.Add(this.qaControl1);
            this.tablePanel1.Controls.Add(this.imageDisplayControl1);
            this.tablePanel1.Controls.Add(this.checkAndAnalysisControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.5F)});
            this.tablePanel1.Size = new System.Drawing.Size(748, 2500);
            this.tablePanel1.TabIndex = 0;
            // 
            // answerGridControl1
            // 
            this.tablePanel1.SetColumn(this.answerGridControl1, 0);
            this.answerGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.answerGridControl1.Location = new System.Drawing.Point(3, 2253);
            this.answerGridControl1.Name = "answerGridControl1";
            this.tablePanel1.SetRow(this.answerGridControl1, 3);
            this.answerGridControl1.Size = new System.Drawing.Size(742, 244);
            this.answerGridControl1.TabIndex = 3;
            // 
            // qaControl1
            // 
            this.tablePanel1.SetColumn(this.qaControl1, 0);
            this.qaControl1.Location = new System.Drawing.Point(3, 1775);
            this.qaControl1.Name = "qaControl1";
            this.tablePanel1.SetRow(this.qaControl1, 2);
            this.qaControl1.Size = new System.Drawing.Size(742, 449);
            this.qaControl1.TabIndex = 2;
            // 
            // imageDisplayControl1
            // 
            this.tablePanel1.SetColumn(this.imageDisplayControl1, 0);
            this.imageDisplayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageDisplayControl1.Location = new System.Drawing.Point(3, 1003);
            this.imageDisplayControl1.Name = "imageDisplayControl1";
            this.tablePanel1.SetRow(this.imageDisplayControl1, 1);
            this.imageDisplayControl1.Size = new System.Drawing.Size(742, 744);
            this.imageDisplayControl1.TabIndex = 1;
            // 
            // checkAndAnalysisControl1
            // 
            this.tablePanel1.SetColumn(this.checkAndAnalysisControl1, 0);
            this.checkAndAnalysisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkAndAnalysisControl1.Location = new System.Drawing.Point(3, 3);
            this.checkAndAnalysisControl1.Name = "checkAndAnalysisControl1";
            this.tablePanel1.SetRow(this.checkAndAnalysisControl1, 0);
            this.checkAndAnalysisControl1.Size = new System.Drawing.Size(742, 994);
            this.checkAndAnalysisControl1.TabIndex = 0;
            // 
            // TreatmentStageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "TreatmentStageControl";
            this.Size = new System.Drawing.Size(769, 838);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private QAControl qaControl1;
        private ImageDisplayControl imageDisplayControl1;
        private CheckAndAnalysisControl checkAndAnalysisControl1;
        private AnswerGridControl answerGridControl1;
    }
}
