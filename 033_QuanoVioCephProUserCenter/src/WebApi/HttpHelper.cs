/*
 * Sends authenticated requests to two configured hosts: AppConfigHelper.BaseUri for member, file
 * and business endpoints, and AppConfigHelper.IDS4Uri for the identity server. The OAuth access
 * token, refresh token and expiry live in static fields shared by every instance. LoginNew fills
 * these fields through a password grant. GetToken hands out the cached token and, once it has
 * expired, refreshes it under tokenLocker or logs in again with stored credentials. Get, both Post
 * overloads, GetImage and UploadFile call GetToken before each request to get the bearer token.
 * The request methods log failures, pass error status codes they can read to
 * HttpRequestStatusHelp.CheckHttpRequestStatus, and return null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

using DevExpress.XtraEditors;

using IdentityModel.Client;

using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephPro.UserCenter;
using NLog;

namespace QuanoVio.CephPro.UserCenter.WebApi
{
    public class HttpHelper
    {
        /// <summary>
        /// Convenience shared instance; because the token state is static, a newly created
        /// HttpHelper still uses the same tokens.
        /// </summary>
        public static HttpHelper Instance = new HttpHelper();
        private static readonly Logger logger = NLog.LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Starts at DateTime.MinValue, so a GetToken call made before any LoginNew sees the token
        /// as expired and takes the refresh path.
        /// </summary>
        public static DateTime TokenExpirationTime = DateTime.MinValue;
        /// <summary>
        /// Relative endpoint paths, joined to a base URI by plain string concatenation in the
        /// request methods. ConnectToken and CheckUsername are joined with IDS4Uri here, while Post
        /// uses IDS4Uri only when IsBase is false.
        /// </summary>
        public static readonly string GetMemberInfo = "memberApi/MemberService/GetMemberInfo";
        public static readonly string GetIconResultList = "memberApi/MemberService/GetAllPermission";
        public static readonly string GetMemberInfoList = "memberApi/MemberService/GetMemberList";
        public static readonly string GetCanBuyMemberInfoList = "memberApi/MemberService/GetCanBePurchasedMemberList";
        public static readonly string GetMemberJurisdictionList = "memberApi/MemberService/GetPermissionListByMemberId";
        public static readonly string GetSurplus = "memberApi/MemberService/GetExpansionRemainder";
        public static readonly string GetMemberConversion = "memberApi/MemberService/GetMemberUpgradeTime";
        public static readonly string PostSaveSurplus = "memberApi/MemberService/UpdateExpansionRemainder";
        public static readonly string PostExchangeCode = "memberApi/ActivationCodeService/ExchangeActivationCode";
        public static readonly string PostReceiveMember = "memberApi/MemberService/ReceiveExperienceMember";
        public static readonly string PostCreateOrder = "memberApi/MemberService/CreateOrder";
        public static readonly string GetQueryByOutTradeNo = "memberApi/MemberService/QueryByOutTradeNo";
        public static readonly string PostUpload = "fileApi/FileService/PutObjectSimple";
        public static readonly string GetDownLoad = "fileApi/FileService/DownLoadObjectById";
        public static readonly string GetDoctorInfo = "api/CephNEXService/QueryCephNEXUserInfo";
        public static readonly string PostSaveOwnDoctorInfo = "api/CephNEXService/UpdateCephNEXUserInfo";

        public static readonly string ConnectToken = "connect/token";
        public static readonly string RegisterWithCode = "idsApi/AccountService/Register";
        public static readonly string SendCodeNew = "idsApi/AccountService/SendCode";
        public static readonly string ChangePassword = "idsApi/AccountService/ChangePasswordWithCode";
        public static readonly string ForgetPassword = "idsApi/forget/password";
        public static readonly string CheckUsername = "idsApi/AccountService/CheckUsername";
        public static readonly string QueryPatientAndTagName = "api/CephNEXService/QueryPatientAndTagName";
        public static readonly string LoginLogs = "LoginLogs/InsertLoginLog";
        public static readonly string QueryRoles = "api/UsersService/QueryRolesByUserId";

        /// <summary>
        /// Written by LoginNew and GetToken and read by every request method; being static, one
        /// login serves the whole process.
        /// </summary>
        public static string UserAccessToken = null;
        public static string RefreshToken = null;
        /// <summary>
        /// Guards the refresh in GetToken so that concurrent callers wait for a single refresh
        /// instead of each sending their own.
        /// </summary>
        public static object tokenLocker = new object();

        /// <summary>
        /// Source of the saved user name and password that GetToken uses to log in again when a
        /// refresh yields no access token.
        /// </summary>
        private static readonly CephPro.Config.GlobalConfig config = CephPro.Config.GlobalConfig.GetInstance(false);

        /// <summary>
        /// Performs an OAuth password grant and stores both tokens and the expiry for GetToken to
        /// use. The returned Result carries whatever WebTokenHelper.GetTokenDatas extracts from the
        /// access token, or the failure message.
        /// </summary>
        public Result<string> LoginNew(string user,string pwd)
        {
            var rs = new Result<string>();
            rs.Success = true;
            string ResultStr = string.Empty;
            var connecttokenUrl = AppConfigHelper.IDS4Uri + ConnectToken;
            logger.Info("开始请求接口：" + connecttokenUrl);
            try
            {
                // Forces TLS 1.2 for https endpoints before the connection is opened.
                HttpsSecuritySettings(connecttokenUrl);
                using (var client = new HttpClient())
                {
                    // 设置超时时间
                    client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                    // IdentityModel posts the grant to the token endpoint; the offline_access
                    // scope is the standard way to ask for the refresh token that GetToken relies
                    // on later.
                    var tokenResp = client.RequestPasswordTokenAsync(new PasswordTokenRequest()
                    {
                        Address = connecttokenUrl,
                        ClientId = "tordaVan.client", //应用id
                        ClientSecret = string.Empty,
                        UserName = user,
                        Password = pwd,
                        Scope = "ceph_nex_scope1 offline_access openid profile roles user_scope1"
                    });
                    // Wait blocks the calling thread until the token response is available.
                    tokenResp.Wait();
                    // Both tokens are stored before the emptiness check, so a failed grant
                    // overwrites the previous values with whatever the response holds.
                    UserAccessToken = tokenResp.Result.AccessToken;
                    RefreshToken = tokenResp.Result.RefreshToken;

                    // Expiry is the local clock plus ExpiresIn seconds: for ExpiresIn 3600 the
                    // token counts as valid for one hour. If ExpiresIn is 0, the expiry is now, so
                    // the next GetToken call refreshes at once.
                    TokenExpirationTime = DateTime.Now.AddSeconds(tokenResp.Result.ExpiresIn);

                    if (!String.IsNullOrEmpty(UserAccessToken))
                    {
                        ResultStr = WebTokenHelper.GetTokenDatas(UserAccessToken);
                        rs.ResultSuccess(ResultStr, 0);
                    }
                    else
                    {
                        rs.ResultFail("服务端调用登录接口失败。", "");
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions stop here: the message is logged and handed to ResultFail, so callers
                // must check the Result rather than catch.
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                rs.ResultFail(ex.Message, "");
            }
            return rs;
        }

        /// <summary>
        /// Returns the current access token and renews it only once TokenExpirationTime has passed.
        /// Renewal first tries the refresh grant. An empty access token leads to a full login with
        /// the saved credentials, and if that also fails, the user is told to log in again and the
        /// process is killed. If an exception occurs, the old token is returned unchanged.
        /// </summary>
        public string GetToken()
        {
            // The unlocked check keeps the common, unexpired case free of locking.
            if (DateTime.Now > TokenExpirationTime)
            {
                lock (tokenLocker)
                {
                    // Re-checked inside the lock: a thread that waited while another one refreshed
                    // finds the new expiry and skips a second refresh.
                    if (DateTime.Now > TokenExpirationTime)
                    {
                        string connecttokenUrl = AppConfigHelper.IDS4Uri + ConnectToken;
                        try
                        {
                            HttpsSecuritySettings(connecttokenUrl);
                            logger.Info("开始请求接口：" + connecttokenUrl);
                            using (var client = new HttpClient())
                            {
                                // 设置超时时间
                                client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                                var tokenResp =  client.RequestRefreshTokenAsync(new RefreshTokenRequest
                                {
                                    Address = connecttokenUrl,
                                    ClientId = "tordaVan.client", //应用id
                                    GrantType = "refresh_token",  //授权类型
                                    RefreshToken = RefreshToken,
                                });
                                tokenResp.Wait();

                                // An empty access token means the refresh grant gave nothing
                                // usable, so the code falls back to a password login.
                                if (string.IsNullOrWhiteSpace(tokenResp.Result.AccessToken))
                                {
                                    // LoginNew rewrites UserAccessToken, RefreshToken and
                                    // TokenExpirationTime itself, so the success branch only has
                                    // to return the field.
                                    var rs = LoginNew(config.CurrentNexUser.UserName, config.CurrentNexUser.Password);
                                    if(rs.Success && !(string.IsNullOrEmpty(rs.ResultInfo)))
                                    {
                                        return UserAccessToken;
                                    }
                                    else
                                    {
                                        // No token can be obtained at this point, so a message box
                                        // tells the user to sign in again and the current process
                                        // is killed.
                                        XtraMessageBox.Show("登录失效请重新登录！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        Process.GetCurrentProcess().Kill();
                                    }
                                }
                                else
                                {
                                    UserAccessToken = tokenResp.Result.AccessToken;
                                }

                                // Reached after a non-empty refresh result; HttpClient does not
                                // throw on error codes, so the status is handed to the helper
                                // explicitly.
                                HttpRequestStatusHelp.CheckHttpRequestStatus(tokenResp.Result.HttpStatusCode);

                                // Keeps the previous refresh token when the response carries none,
                                // so a server that does not rotate refresh tokens still leaves one
                                // to use.
                                if (!string.IsNullOrEmpty(tokenResp.Result?.RefreshToken))
                                {
                                    RefreshToken = tokenResp.Result.RefreshToken;
                                }
                                // A missing or zero ExpiresIn leaves the old expiry, which is
                                // already past, in place, so the next call refreshes again.
                                if (tokenResp.Result?.ExpiresIn > 0)
                                {
                                    TokenExpirationTime = DateTime.Now.AddSeconds(tokenResp.Result.ExpiresIn);
                                }

                                return UserAccessToken;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged and swallowed; control falls through to the
                            // final return with the possibly expired token.
                            logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                        }

                    }
                }
            }
            // Reached when the token is still valid, or after a refresh attempt that threw.
            return UserAccessToken;
        }

        /// <summary>
        /// Fetches an image by POSTing an empty form body to BaseUri plus requestApi with optional
        /// query parameters, then decodes the response bytes with System.Drawing. Returns null on
        /// any failure, including a body that is not an image.
        /// </summary>
        public System.Drawing.Image GetImage(string requestApi, Dictionary<string, string> dict = null)
        {
            var resultUrl = AppConfigHelper.BaseUri + requestApi;
            try
            {
                HttpsSecuritySettings(resultUrl);
                if (dict != null)
                {
                    // The query is built from the dictionary in enumeration order: {id: 5, size:
                    // 2} becomes "?id=5&size=2&", and the last "&" is then removed. A non-null
                    // dictionary needs at least one entry; otherwise LastIndexOf returns -1,
                    // Remove throws and the method returns null.
                    resultUrl += "?";
                    foreach (var p in dict)
                    {
                        resultUrl += p.Key + "=" + p.Value + "&";
                    }
                    resultUrl = resultUrl.Remove(resultUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + resultUrl);
                var headers = new WebHeaderCollection();
                headers.Add("Authorization", "Bearer " + GetToken());
                var request = (HttpWebRequest)HttpWebRequest.Create(resultUrl);
                request.Method = "POST";
                request.Headers = headers;
                request.ContentLength = 0;
                request.Timeout = AppConfigHelper.TimeoutSetting;
                request.ContentType = "application/x-www-form-urlencoded";
                // GetResponse throws WebException for error status codes; the catch below reads
                // the status from it.
                var response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                // The body is copied into a seekable MemoryStream because Image.FromStream needs
                // its stream to stay open for the image's lifetime. The network stream is closed
                // right after, while the MemoryStream stays with the returned image.
                var ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Position = 0;
                System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return image;
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // For error statuses, the WebException carries the server's response; its status
                // is passed to the helper and the response is disposed by the using block.
                if (ex is WebException)
                {
                    var response = (HttpWebResponse)((WebException)ex).Response;
                    if (response != null)
                    {
                        using (response)
                        {
                            HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Queries the identity server about a user name with a GET that carries no bearer token.
        /// Returns the raw response body, or null on failure; interpreting the body is left to the
        /// caller.
        /// </summary>
        public string VerifyUsername(string userName)
        {
            var resultUrl = AppConfigHelper.IDS4Uri + CheckUsername;
            try
            {
                HttpsSecuritySettings(resultUrl);
                resultUrl += "?";
                resultUrl += "userName=" + userName;
                logger.Info("开始请求接口：" + resultUrl);
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                    var result = client.GetAsync(resultUrl);
                    result.Wait();


                    // HttpClient returns error responses instead of throwing, so the status goes
                    // to the helper before the body is read.
                    HttpRequestStatusHelp.CheckHttpRequestStatus(result.Result.StatusCode);

                    return result.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (ex is WebException)
                {
                    var response = (HttpWebResponse)((WebException)ex).Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// 返回数据是json格式
        /// </summary>
        public string Get(string requestApi, Dictionary<string, string> dict = null)
        {
            // Sends a GET to BaseUri plus requestApi, with a query string built the same way as in
            // GetImage. Returns the UTF-8 response body, or null on any failure.
            var resultUrl = AppConfigHelper.BaseUri + requestApi;
            try
            {
                HttpsSecuritySettings(resultUrl);
                if (dict != null)
                {
                    resultUrl += "?";
                    foreach (var p in dict)
                    {
                        resultUrl += p.Key + "=" + p.Value + "&";
                    }
                    resultUrl = resultUrl.Remove(resultUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + resultUrl);
                var headers = new WebHeaderCollection();
                // The Authorization header is left out when no token is available, so the request
                // goes out without credentials rather than with an empty bearer value.
                var token = GetToken();
                if(!string.IsNullOrEmpty(token)){
                    headers.Add("Authorization", "Bearer " + token);
                }
                var request = (HttpWebRequest)HttpWebRequest.Create(resultUrl);
                request.Method = "GET";
                request.Headers = headers;
                request.Timeout = AppConfigHelper.TimeoutSetting;

                var response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();

                // The body is decoded as UTF-8 whatever charset the response declares.
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string strResult = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (ex is WebException)
                {
                    var response = (HttpWebResponse)((WebException)ex).Response;
                    if (response != null)
                    {
                        using (response)
                        {
                            HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// POSTs with parameters only in the query string and an empty body. IsBase false switches
        /// the host to IDS4Uri, and requestType, when given, becomes the Content-Type header.
        /// Returns the UTF-8 response body or null.
        /// </summary>
        public string Post(string requestApi, Dictionary<string, string> dict = null, bool IsBase = true, string requestType = null)
        {
            var resultUrl = AppConfigHelper.BaseUri + requestApi;
            if (!IsBase)
            {
                resultUrl = AppConfigHelper.IDS4Uri + requestApi;
            }

            try
            {
                HttpsSecuritySettings(resultUrl);
                if (dict != null)
                {
                    resultUrl += "?";
                    foreach (var p in dict)
                    {
                        resultUrl += p.Key + "=" + p.Value + "&";
                    }
                    resultUrl = resultUrl.Remove(resultUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + resultUrl);
                var headers = new WebHeaderCollection();
                var token = GetToken();
				if(!string.IsNullOrEmpty(token))
				{
					headers.Add("Authorization", "Bearer " + token);
				}
                var request = (HttpWebRequest)HttpWebRequest.Create(resultUrl);
                request.Method = "POST";
                request.Headers = headers;
                request.Timeout = AppConfigHelper.TimeoutSetting;
                // Declares an empty body; this overload never opens the request stream.
                request.ContentLength = 0;
                if (!string.IsNullOrEmpty(requestType))
                {
                    request.ContentType = requestType;
                }
                var response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string strResult = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (ex is WebException)
                {
                    var response = (HttpWebResponse)((WebException)ex).Response;
                    if (response != null)
                    {
                        using (response)
                        {
                            HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Sends requestJson as a UTF-8 JSON body using the given HTTP method, so callers can send
        /// PUT or other verbs through the same path. IsBase false targets IDS4Uri. Returns the
        /// UTF-8 response body or null.
        /// </summary>
        public string Post(string requestJson, string requestApi, bool IsBase = true, string method = "POST")
        {
            var resultUrl = AppConfigHelper.BaseUri + requestApi;
            if (!IsBase)
            {
                resultUrl = AppConfigHelper.IDS4Uri + requestApi;
            }

            try
            {
                HttpsSecuritySettings(resultUrl);
                logger.Info("开始请求接口：" + resultUrl);
				var headers = new WebHeaderCollection();
				var token = GetToken();
				if (!string.IsNullOrEmpty(token))
				{
					headers.Add("Authorization", "Bearer " + token);
				}
				var request = (HttpWebRequest)HttpWebRequest.Create(resultUrl);
                request.Method = method;
                request.Headers = headers;
                request.Timeout = AppConfigHelper.TimeoutSetting;
                request.ContentType = "application/json";
                var bs = Encoding.UTF8.GetBytes(requestJson);
                // ContentLength counts bytes, not characters. A Chinese character takes three
                // bytes in UTF-8, so {"n":"张"} is 9 characters but 11 bytes. The length must be
                // set before GetRequestStream opens the body.
                request.ContentLength = bs.Length;
                // The using block closes the request stream before GetResponse sends the request
                // and waits for the reply.
                using (var reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                }
                var response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string strResult = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
                return strResult;
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (ex is WebException)
                {
                    var response = (HttpWebResponse)((WebException)ex).Response;
                    if (response != null)
                    {
                        using (response)
                        {
                            HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Uploads a local file as multipart form data with an HTTP PUT to the file service,
        /// passing bucketName in the query string. Returns the response body, or null on failure.
        /// </summary>
        public string UploadFile(string filePath, string bucketName = "测试")
        {
            var resultUrl = AppConfigHelper.BaseUri + PostUpload;

            try
            {
                HttpsSecuritySettings(resultUrl);
                logger.Info("开始请求接口：" + resultUrl);
                var token = GetToken();
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                    // States the accepted response type; the upload's own Content-Type, with its
                    // boundary, comes from MultipartFormDataContent.
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("multipart/form-data"));
                    // The IdentityModel extension sets the Authorization bearer header for every
                    // request sent by this client.
                    client.SetBearerToken(token);
                    using (var content = new MultipartFormDataContent())
                    {
                        // The dictionary holds exactly one entry, so the query becomes
                        // "?bucketName=" followed by the given name.
                        var dict = new Dictionary<string, string>();
                        dict.Add("bucketName", bucketName);
                        if (dict != null)
                        {
                            resultUrl += "?";
                            foreach (var p in dict)
                            {
                                resultUrl += p.Key + "=" + p.Value + "&";
                            }
                            resultUrl = resultUrl.Remove(resultUrl.LastIndexOf("&"));
                        }

                        // FileShare.ReadWrite lets the file be read even while another process has
                        // it open for writing.
                        var fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        // The form field is named "file" and carries the file's name without its
                        // directory.
                        content.Add(new StreamContent(fs), "file", Path.GetFileName(filePath));

                        var req = new HttpRequestMessage(HttpMethod.Put, resultUrl)
                        {
                            Content = content
                        };

                        // SendAsync is waited on synchronously; the multipart content, including
                        // the file stream, is transmitted during this call.
                        var sendPostResTask = client.SendAsync(req);
                        sendPostResTask.Wait();

                        HttpRequestStatusHelp.CheckHttpRequestStatus(sendPostResTask.Result.StatusCode);
                        return sendPostResTask.Result.Content.ReadAsStringAsync().Result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the method returns null without passing any
                // status to the helper.
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Sets the process-wide ServicePointManager.SecurityProtocol to TLS 1.2 when the URL
        /// starts with "https" in any letter case; http URLs leave the setting unchanged. Because
        /// the setting is global, it also applies to connections opened later by other code.
        /// </summary>
        public static void HttpsSecuritySettings(string requestUrl)
        {
            if (requestUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
        }
        /// <summary>
        /// 验证服务器证书回调自动验证
        /// </summary>
        public static bool RemoteCertificateValidate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // 仅接受无错误的证书
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
