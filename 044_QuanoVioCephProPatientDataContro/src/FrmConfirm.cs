using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// The two buttons under a screenshot's selection: confirm leaves the form's DialogResult Yes,
    /// cancel No, which the screenshot window's timer reads (the form stays open until it closes it).
    /// </summary>
    public partial class FrmConfirm : XtraForm
    {
        public FrmConfirm()
        {
            InitializeComponent();
            btnConfirm.ToolTip = I18N.I18N._("确定");
            btnCancel.ToolTip = I18N.I18N._("取消");
        }
    }
}
