using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Entity.Online;

namespace QuanoVio.CephPro.CloudDiagnosis
{
    /// <summary>
    /// 云会诊用户登录（OnlineHelper.Login）：登录成功连上推送、取回未下载的消息并返回 OK；没有帐号的可打开注册窗口。
    /// </summary>
    public partial class FrmOnlineLogin : XtraForm
    {
        public FrmOnlineLogin()
        {
            InitializeComponent();
            Text = I18N.I18N._("登录云用户");
            teUserName.Properties.NullValuePrompt = I18N.I18N._("请输入手机号");
            tePassword.Properties.NullValuePrompt = I18N.I18N._("请输入密码");
            btnLogin.Text = I18N.I18N._("登录");
            lblRegister.Text = I18N.I18N._("注册");
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(teUserName.Text) || string.IsNullOrEmpty(tePassword.Text))
            {
                XtraMessageBox.Show(I18N.I18N._("帐号和密码不能为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            btnLogin.Enabled = false;
            var response = OnlineHelper.Login(teUserName.Text.Trim(), tePassword.Text);
            btnLogin.Enabled = true;
            if (response.LoginStatus == LoginStatusEnum.LoginSuccess)
            {
                // As registration does: the hub with this user's token, and what came while signed out.
                OnlineHelper.StartSocketService();
                OnlineHelper.GetUnDownloadedData();
                DialogResult = DialogResult.OK;
                return;
            }
            XtraMessageBox.Show(response.Message ?? I18N.I18N._("登录异常"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void lblRegister_Click(object sender, EventArgs e)
        {
            using (var dlg = new FrmOnlineRegister())
            {
                dlg.ShowDialog(this);
            }
        }
    }
}
