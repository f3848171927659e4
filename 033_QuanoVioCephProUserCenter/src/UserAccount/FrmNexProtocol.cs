using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    /// <summary>
    /// 注册时查看的协议：1 用户注册协议，2 隐私协议
    /// </summary>
    public partial class FrmNexProtocol : XtraForm
    {
        public FrmNexProtocol(int protocolType)
        {
            InitializeComponent();
            this.Text = protocolType == 2 ? I18N.I18N._("隐私协议") : I18N.I18N._("用户注册协议");
        }
    }
}
