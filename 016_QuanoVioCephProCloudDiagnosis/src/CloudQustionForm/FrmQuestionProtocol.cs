using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// Asks the doctor's consent before a question is made public: Yes when they agree, No when
    /// they do not. The first commit holds no agreement text, so only its notice is shown.
    /// </summary>
    public partial class FrmQuestionProtocol : XtraForm
    {
        public FrmQuestionProtocol()
        {
            InitializeComponent();
            this.Text = I18N.I18N._("病例公开协议");
            this.labelNotice.Text = I18N.I18N._("我们将对您上传的病例进行打码处理，您公开的病例将会被更多人看见");
            this.btnAgree.Text = I18N.I18N._("同意");
            this.btnDisagree.Text = I18N.I18N._("不同意");
        }
    }
}
