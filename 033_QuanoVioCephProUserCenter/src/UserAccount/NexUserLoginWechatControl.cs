/*
 * Shows a WeChat scan-to-login page in an embedded browser and records every address it visits.
 * Loading the control, or calling RefreshWechatQR, opens the external-login endpoint with provider
 * weChat. Navigated stores each address in url and addressList. DocumentCompleted reads that
 * history to tell the QR page apart from the later redirect that carries a code.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using QuanoVio.CephNex.Common.Constant;
using DevExpress.Utils;
using QuanoVio.I18N;
using DevExpress.Utils.Menu;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephNex.Service;
using NLog;
using QuanoVio.CephNex.Common.Helper;
using MessageCenter;
using DevExpress.XtraEditors;
using System.Linq;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    public partial class NexUserLoginWechatControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by the hosting view; the login link is the only caller, and it always passes
        /// "refreshWechat".
        /// </summary>
        public Action<string> LoginAction;

        public NexUserLoginWechatControl()
        {
            InitializeComponent();
        }

        private void hlkLogin_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            LoginAction?.Invoke("refreshWechat");
        }

        /// <summary>
        /// Addresses visited since the last reset, in order: entry 0 is treated as the QR page and
        /// entry 1 as the code redirect; url holds the latest.
        /// </summary>
        ArrayList addressList = new ArrayList();
        string url = "";

        private void NexUserLoginWechatControl_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://login.example:2100/idsApi/AccountService/ExternalLogin?provider=weChat&ReturnUrl=string");
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (url != "")//跳转到http://localhost:2100/idsApi/AccountService/ExternalLogin这个连接地址，获取二维码，进入if(url != "")
            {
                string getUrl = "";
                // A single recorded address means the QR page itself has just finished loading, so
                // the handler returns after the image scan.
                if (addressList.Count == 1)//获取二维码，才使节点node是1
                {
                    HtmlElementCollection imgs = webBrowser1.Document.GetElementsByTagName("img");
                    foreach (HtmlElement img in imgs)
                    {
                        string imgClass = img.GetAttribute("className");
                        if (imgClass == "qrcode lightBorder")
                        {
                            break;
                        }
                    }
                    return;//获取二维码完成
                }
                else//获得登录后的code
                {
                    // The second address is taken and the list is replaced with an empty one, so
                    // the next navigation starts a new history.
                    if (addressList.Count > 1)
                    {
                        getUrl = addressList[1].ToString();//获取到第2个记录集地址，是重定向到虚拟地址oa.xxx.com
                        addressList = new ArrayList();
                    }
                }
                //解析返回的虚拟车列表得到code=xxx;这样的字符串
                string code = "";

                if (getUrl.Contains("code"))
                {
                    // Takes the value after the first '=' in the whole address, up to the next '&'
                    // or the end. For "a?code=AB&s=1", i is 6 and '&' is at 9, so length is 3 and
                    // Substring(7, 2) gives "AB".
                    var i = getUrl.IndexOf("=");
                    int length = getUrl.IndexOf('&', i);
                    if (length < 0)
                    {
                        //如果没办法获取到下个分隔符，表示后边没字符串完了
                        //那就用code前边的长度作为length，用这个字符串全部长度减code前边的长度
                        length = getUrl.Length - i;
                    }
                    else
                    {
                        //如果找到了下个分隔符，就直接减去first，就得到了中间code的字符串长度
                        length -= i;
                    }
                    code = getUrl.Substring(i + 1, length - 1);
                }
                else
                {
                    return;
                }

                return;
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            url = e.Url.ToString();
            addressList.Add(url);
        }

        public void RefreshWechatQR()
        {
            webBrowser1.Navigate("http://login.example:2100/idsApi/AccountService/ExternalLogin?provider=weChat&ReturnUrl=string");
        }
    }
}
