using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Shows the data already held and the data being imported side by side (upload time, stage
    /// and its date, data type); OK imports, Cancel keeps what is held.
    /// </summary>
    public partial class LoadDataConfimForm : XtraForm
    {
        public LoadDataConfimForm(DataConfirmMessage dataConfirmSrc, DataConfirmMessage dataConfirmDept)
        {
            InitializeComponent();
            this.Text = I18N._("数据确认");
            btnOK.Text = I18N._("导入");
            btnCancel.Text = I18N._("取消");
            labelSource.Text = Describe(I18N._("已有数据"), dataConfirmSrc);
            labelTarget.Text = Describe(I18N._("导入数据"), dataConfirmDept);
        }

        private static string Describe(string title, DataConfirmMessage message)
        {
            return title + "\n" + I18N._("上传时间：") + message.CreateTimeStr
                + "\n" + I18N._("阶段：") + message.PhaseDescription + " " + message.PhaseTimeStr
                + "\n" + I18N._("数据类型：") + message.ImageTypeDescription;
        }
    }
}
