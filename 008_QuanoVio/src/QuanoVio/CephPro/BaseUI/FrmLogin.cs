using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessageCenter;
using QuanoVio.CephPro.UserCenter.UserAccount;

namespace QuanoVio.CephPro.BaseUI
{
    /// <summary>
    /// 登录窗口：承载用户中心的登录、注册和找回密码界面。登录成功（帐号密码或微信）返回 OK，
    /// 关闭窗口返回 Cancel。
    /// </summary>
    public partial class FrmLogin : XtraForm
    {
        public FrmLogin() : this(null)
        {
        }

        /// <param name="cmdParaStr">网页唤醒传来的参数（base64），登录界面据此填入帐号</param>
        public FrmLogin(string cmdParaStr)
        {
            InitializeComponent();
            Text = I18N.I18N._("登录");
            loginControl.CmdParaStr = cmdParaStr;
            loginControl.CloseAction = () => DialogResult = DialogResult.OK;
            loginControl.RegisterAction = () => ShowPage(registerControl);
            loginControl.ModifyPasswordAction = () => ShowPage(modifyPasswordControl);
            // 微信扫码窗口打开时隐去登录窗口（模态窗口隐藏会结束对话，故用透明度）
            loginControl.FrmShowHide = visible => Opacity = visible ? 1 : 0;
            registerControl.LoginAction = BackToLogin;
            modifyPasswordControl.LoginAction = BackToLogin;
            Messenger.Register(this, "wechatLoginOrRegister", message =>
            {
                if (message == null)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                // 微信帐号尚未绑定：转到注册页绑定
                var type = message.GetType();
                registerControl.SwitchRegisterOrBind((string)type.GetProperty("unionID").GetValue(message), (string)type.GetProperty("nickName").GetValue(message));
                ShowPage(registerControl);
            });
        }

        private void BackToLogin(string phoneNumber)
        {
            ShowPage(loginControl);
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                loginControl.ResetUser(phoneNumber);
            }
        }

        private void ShowPage(Control page)
        {
            foreach (Control control in Controls)
            {
                control.Visible = control == page;
            }
            ClientSize = page.Size;
        }
    }
}
