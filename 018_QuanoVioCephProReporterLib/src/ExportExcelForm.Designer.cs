namespace QuanoVio.CephPro.ReporterLib
{
    partial class ExportExcelForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExcelPath = new DevExpress.XtraEditors.LabelControl();
            this.beExcelPath = new DevExpress.XtraEditors.ButtonEdit();
            this.excelSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // labelExcelPath
            // 
            this.labelExcelPath.Location = new System.Drawing.Point(20, 143);
            this.labelExcelPath.Name = "labelExcelPath";
            this.labelExcelPath.Text = "导出文件";
            // 
            // beExcelPath
            // 
            this.beExcelPath.Location = new System.Drawing.Point(100, 140);
            this.beExcelPath.Name = "beExcelPath";
            this.beExcelPath.Size = new System.Drawing.Size(260, 24);
            this.beExcelPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BeExcelPath_ButtonClick);
            // 
            // excelSaveFileDialog
            // 
            this.excelSaveFileDialog.DefaultExt = "xlsx";
            this.excelSaveFileDialog.Filter = "Excel|*.xlsx";
            // 
            // ceNeedGraphic
            // 
            this.ceNeedGraphic.Text = "显示临床意义";
            // 
            // ExportExcelForm
            // 
            this.Controls.Add(this.labelExcelPath);
            this.Controls.Add(this.beExcelPath);
            this.Name = "ExportExcelForm";
            this.Text = "导出Excel";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelExcelPath;
        private DevExpress.XtraEditors.ButtonEdit beExcelPath;
        private System.Windows.Forms.SaveFileDialog excelSaveFileDialog;
    }
}
