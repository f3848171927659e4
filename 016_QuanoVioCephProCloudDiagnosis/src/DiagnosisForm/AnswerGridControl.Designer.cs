namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    partial class AnswerGridControl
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
            this.gridAnswer = new DevExpress.XtraGrid.GridControl();
            this.gridViewAnswer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReplyNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAnswer)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridAnswer);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "专家回复";
            // 
            // gridAnswer
            // 
            this.gridAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnswer.MainView = this.gridViewAnswer;
            this.gridAnswer.Name = "gridAnswer";
            this.gridAnswer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAnswer});
            // 
            // gridViewAnswer
            // 
            this.gridViewAnswer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReplyNote,
            this.colCreateTime});
            this.gridViewAnswer.GridControl = this.gridAnswer;
            this.gridViewAnswer.Name = "gridViewAnswer";
            this.gridViewAnswer.OptionsBehavior.Editable = false;
            this.gridViewAnswer.OptionsView.ShowGroupPanel = false;
            this.gridViewAnswer.DoubleClick += new System.EventHandler(this.gridViewAnswer_DoubleClick);
            // 
            // colReplyNote
            // 
            this.colReplyNote.Caption = "回复内容";
            this.colReplyNote.FieldName = "ReplyNote";
            this.colReplyNote.Name = "colReplyNote";
            this.colReplyNote.Visible = true;
            this.colReplyNote.VisibleIndex = 0;
            // 
            // colCreateTime
            // 
            this.colCreateTime.Caption = "回复时间";
            this.colCreateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreateTime.FieldName = "CreateTime";
            this.colCreateTime.Name = "colCreateTime";
            this.colCreateTime.Visible = true;
            this.colCreateTime.VisibleIndex = 1;
            // 
            // AnswerGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "AnswerGridControl";
            this.Size = new System.Drawing.Size(742, 244);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridAnswer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAnswer;
        private DevExpress.XtraGrid.Columns.GridColumn colReplyNote;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateTime;
    }
}
