using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.UserCenter.PayCenter
{
    /// <summary>
    /// 续费提醒：显示会员权限检查未通过的原因
    /// </summary>
    public partial class FrmRenewalReminder : XtraForm
    {
        public FrmRenewalReminder(string message)
        {
            InitializeComponent();
            this.lblMessage.Text = message;
        }
    }
}
