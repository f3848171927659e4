using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 选择已描点的治疗阶段与测量方法，并选择导出的Excel文件
    /// </summary>
    public partial class ExportExcelForm : MeasurementForm
    {
        public ExportExcelForm()
        {
            InitializeComponent();
            NeedGraphic = true;
        }

        /// <summary>
        /// 导出的Excel文件
        /// </summary>
        public string ExcelPath
        {
            get { return beExcelPath.Text; }
            set { beExcelPath.Text = value; }
        }

        protected override bool CheckInput()
        {
            if (string.IsNullOrEmpty(ExcelPath))
            {
                XtraMessageBox.Show(I18N.I18N._("请选择导出文件"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return base.CheckInput();
        }

        private void BeExcelPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (excelSaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                ExcelPath = excelSaveFileDialog.FileName;
            }
        }
    }
}
