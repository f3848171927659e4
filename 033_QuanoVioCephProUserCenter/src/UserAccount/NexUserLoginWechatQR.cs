/*
 * Shows WeChat's QR login page in a dialog and finishes the sign-in when the page redirects back
 * with a code. On load, the form asks the identity service for the QR page address and navigates
 * to it. Every reload after a failure reuses that stored address. The Navigating handler exchanges
 * a returned code with the service. It then either stores the user and tokens in shared global
 * state, or passes the WeChat identity on. The caller learns the outcome from the Messenger
 * message "wechatLoginOrRegister" and from the dialog result.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.I18N;
using MessageCenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    public partial class NexUserLoginWechatQR : DevExpress.XtraEditors.XtraForm
    {
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public NexUserLoginWechatQR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaced only by a successful request in Load; otherwise it keeps its earlier value,
        /// which Load and every refresh then navigate to.
        /// </summary>
        private string wxLoginUrl = "";

        private void NexUserLoginWechatQR_Load(object sender, EventArgs e)
        {
            //首先需要获取二维码路径
            var str = HttpWebHelper.HttpWebRequestGet<string>(ServiceApiConfig.BaseUri + ServiceApiConfig.IdsServiceGetWeChatCode + "?redirectUrl=" + ServiceApiConfig.BaseUri.TrimEnd(new char[] { '/' }), null, "", -1);
            // The request sends BaseUri, with its trailing '/' characters removed, as redirectUrl.
            if (str.Success)
            {
                wxLoginUrl = str.ResultInfo;
            }
            webBrowser1.Navigate(wxLoginUrl);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }

        public void RefreshWechatQR()
        {
            webBrowser1.Navigate(wxLoginUrl);
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Runs before each navigation; only a query string with a code key starts a login
            // attempt.
            string url = e.Url.Query;
            var parames = HttpUtility.ParseQueryString(url);

            //是否为登录成功
            if (parames.AllKeys.Contains("code"))
            {
                try
                {
                    var code = parames["code"];
                    //登录成功则后台module也会生成一个access_token,所以这里需要进行一下接收
                    string json = HttpWebHelper.Post(ServiceApiConfig.BaseUri + ServiceApiConfig.IdsServiceLoginByWeChatCode + "?code=" + code + "&clientId=YOUR_CLIENT_ID", "", "");
                    // Any failure from here on, such as a missing JSON key whose null token is
                    // then ToString'd, goes to the catch block, which reloads the QR page.
                    var jsonObj = JObject.Parse(json);

                    if ((bool)jsonObj["success"])
                    {
                        var resultInfo = jsonObj["resultInfo"];
                        // A non-blank accessToken leads to a full sign-in; a blank one hands the
                        // WeChat unionId and nickName on instead.
                        if (!string.IsNullOrWhiteSpace(resultInfo["accessToken"].ToString()))
                        {
                            //重新设置config
                            var nexUser = new NexuserVO()
                            {
                                UserId = resultInfo["userId"].ToString(),
                                UserName = resultInfo["userName"].ToString(),
                                KeepPassword = false,
                            };

                            GlobalVariable.CerphNexUserId = nexUser.UserId;
                            GlobalVariable.CerphNexUserName = nexUser.UserName;
                            //任何人登录后,将该设备的网络配置信息保存到数据库
                            var result = SystemConfigCephService.UpdateOperatorInfo();
                            // A failed operator-info update is only reported, and the sign-in
                            // continues.
                            if (!result.Success)
                            {
                                XtraMessageBox.Show(this.LookAndFeel, I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            config.CurrentNexUser = nexUser;
                            //记住密码
                            var errInfo = NexuserService.KeepPassword(nexUser);

                            // The global user id, the user name and config.CurrentNexUser are
                            // already set at this point. A failure here returns before the tokens
                            // are stored or the dialog closes.
                            if (!errInfo.Success)
                            {
                                XtraMessageBox.Show(this.LookAndFeel, I18N.I18N._(errInfo.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                //如果密码没保存成功，刷新二维码页面
                                webBrowser1.Navigate(wxLoginUrl);
                                return;
                            }

                            //为HttpHelper里面的token属性赋值
                            HttpHelper.UserAccessToken = resultInfo["accessToken"].ToString();
                            HttpHelper.RefreshToken = resultInfo["refreshToken"].ToString();
                            // Expiry is local time plus expiresIn seconds; for example, 7200 puts
                            // it two hours from now.
                            HttpHelper.TokenExpirationTime = DateTime.Now.AddSeconds(Convert.ToDouble(resultInfo["expiresIn"]));

                            Messenger.SendMessage("wechatLoginOrRegister", null);
                            // If the form was opened with ShowDialog, setting DialogResult closes
                            // it. OK marks a completed sign-in; Yes marks the path that forwarded
                            // a WeChat identity.
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            //让用户进入登录页面，登录校验成功后，提示"是否绑定当前账号"
                            var unionid = resultInfo["weChatInfo"]["unionId"].ToString();
                            var nickname = resultInfo["weChatInfo"]["nickName"].ToString();

                            Messenger.SendMessage("wechatLoginOrRegister", new { unionID = unionid, nickName = nickname });
                            DialogResult = System.Windows.Forms.DialogResult.Yes;
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(this.LookAndFeel, "登录失败，请重新登录！", I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The server's error text goes only to the log, while the user sees a
                        // fixed prompt.
                        logger.Info($"登录失败：{jsonObj["error"]["message"]}");
                        //刷新二维码页面
                        webBrowser1.Navigate(wxLoginUrl);
                    }
                }
                catch (Exception exception)
                {
                    webBrowser1.Navigate(wxLoginUrl);
                    logger.Error(exception, "登录出错");
                }
            }
        }
    }
}
