/*
 * Validates a typed activation code and posts it to the exchange endpoint, then reports the JSON
 * reply in a message box. On success it reinitializes the user center; failures and exceptions
 * show an error box instead.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephPro.UserCenter.WebApi;
using System;
using System.Windows.Forms;
namespace QuanoVio.CephPro.UserCenter.PayCenter
{
    using QuanoVio.I18N;

    public partial class ActivationCodeExchangeControl : XtraUserControl
    {
        public ActivationCodeExchangeControl()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer caps input at 32 characters, so only a shorter code fails here, and
                // no request is sent.
                if (this.txtActivationCode.Text.Length != 32)
                {
                    XtraMessageBox.Show(I18N._("请输入正确的激活码！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The code goes in the query string; the post body is empty.
                string url = string.Format("{0}?activationCode={1}",
                    HttpHelper.PostExchangeCode, this.txtActivationCode.Text);
                dynamic result = Newtonsoft.Json.Linq.JObject.Parse(HttpHelper.Instance.Post("", url, true));
                // A reply without a "success" field throws, and the catch below reports it.
                if ((bool)result["success"])
                {
                    XtraMessageBox.Show(I18N._("激活成功！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Runs only after a successful activation.
                    UserCenterHelper.Instance.Init();
                }
                else
                {
                    XtraMessageBox.Show(((object)result["error"]["message"]).ToString(), I18N._("错误"), MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                // Parse and network failures end up here.
                XtraMessageBox.Show(exception.Message, I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
