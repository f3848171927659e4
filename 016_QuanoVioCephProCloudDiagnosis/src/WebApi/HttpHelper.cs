/*
 * Wraps synchronous calls to the cloud server's HTTP API. Each method builds a URL by joining the
 * configured base address and one of the relative API paths, sends the request with a new
 * HttpClient or WebClient, blocks until the reply arrives, and returns the response body as text.
 * If an exception occurs, it logs the exception message and returns null. Most methods add a
 * bearer token read from the shared GlobalConfig instance, but Post, UploadFile and
 * GetCephUserByOnlineUserId send no Authorization header. Files are sent in one request, or split
 * into 2 MB chunks that are staged one at a time in a temp file. PostChunkUploadAndGetPath parses
 * the server's JSON reply to extract a stored path, retrying once. The other classes are plain
 * request and response shapes with no logic.
 */
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;


namespace QuanoVio.CephPro.CloudDiagnosis.WebApi
{

    #region Http请求helper类
    /// <summary>
    /// Every member is static, so the base address and API paths are process-wide. Assigning one of
    /// the public path fields changes it for every later caller.
    /// </summary>
    public class HttpHelper
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Read once when the class is first used. The API paths have no leading slash, so the
        /// configured value needs a trailing slash for the joined URL to be well-formed. A missing
        /// key gives null, which concatenation treats as empty, leaving a relative URL that the
        /// request rejects; the method then returns null.
        /// </summary>
        public static string BaseUri = ConfigurationManager.AppSettings["CloudServerAddress"];

        public static string GetCodeApi = "api/Sms/GetCode";

        public static string AuthenticateApi = "api/TokenAuth/Authenticate"; // 登录授权

        public static string AnonymousFileUploaderApi = "api/services/app/FileUploader/AnonymousFileUploader"; // 图片上传

        public static string CephRegisterApi = "api/services/app/Account/CephRegister";

        /// <summary>
        /// Ends with an open query parameter, so the caller appends the id directly.
        /// GetCephUserByOnlineUserId and GetWithTockenById both do this.
        /// </summary>
        public static string GetCephUserApi = "api/services/app/CephProUserAppServices/GetCephUserByOnlineUserId?onlineUserId=";

        public static string InsertQuestionApi = "api/services/app/CephProQaHelper/InsertQuestion"; //在线向导模块，问题和回复接口

        public static string InsertReplyApi = "api/services/app/CephProQaHelper/InsertReply";

        public static string CephQuestionChunkUploadApi = "api/services/app/FileUploader/CephQuestionChunkUploader"; //大文件分块上传

        public static string MarkAsDownloadedApi = "api/services/app/CephProQaHelper/MarkQuestionOrAnswerAsDownloaded"; //标记已下载

        /// <summary>
        /// Ends with an open query parameter, so the user id must be appended to it. Passing it to
        /// GetWithTocken with a dictionary would add a second '?' to the URL.
        /// </summary>
        public static string GetUnDownloadedMsgApi = "api/services/app/CephProQaHelper/GetUnDownloadedMsg?userId="; //获取未下载的message

        public static string GetExpertListApi = "api/services/app/CephProExpert/GetExpertList";  //获取专家列表

        public static string ChangeAvatarApi = "api/services/app/CephProUserAppServices/ChangeAvatar";

        public static string CommonChunkUploadApi = "api/services/app/FileUploader/CommonChunkUpload";

        public static string FillCephUserInformationApi = "api/services/app/CephProUserAppServices/FillCephUserInformation"; // 更改医生认证信息接口

        public static string GetQuestionListApi = "api/services/app/CephProQaHelper/GetQuestionList"; // 首页获取用户的向导问题列表

        public static string GetQuestionByQuestionIdApi = "api/services/app/CephProQaHelper/GetQuestionByQuestionId";// 首页获取向导详情 ByQuestionId

        public static string GetReplyByReplyIdApi = "api/services/app/CephProQaHelper/GetReplyByReplyId"; // 首页获取向导详情 ByReplyId
        /// <summary>
        /// The token and the online user id are read from this instance on every request, so each
        /// call uses whatever value it holds at that moment.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// Staging folder for upload chunks. PostChunkUpload creates it when needed, and
        /// LvMosaicHelper writes its thumbnails under the same path.
        /// </summary>
        private static readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>
        /// Sends JSON without any Authorization header. The body is returned whatever the HTTP
        /// status, so a 4xx or 5xx reply reaches the caller as the server's payload. Null means the
        /// request itself threw.
        /// </summary>
        public static string Post(string requestJson, string requestApi)
        {
            string url = BaseUri + requestApi;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // StringContent encodes the body as UTF-8. The next line replaces its default
                    // text/plain type with a bare application/json, which has no charset
                    // parameter.
                    var content = new StringContent(requestJson);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    Task<HttpResponseMessage> httpRequestMessage = client.PostAsync(url, content);
                    // Blocks the calling thread until the response arrives. Network and timeout
                    // failures are thrown here and handled by the catch below.
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and null is returned, so every caller must check for
                // null before parsing.
                logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as Post, but adds a bearer token and optional extra headers. Each dict entry goes
        /// through DefaultRequestHeaders.Add, which validates header names. A content header such
        /// as Content-Type placed there throws, the exception is caught, and the method returns
        /// null.
        /// </summary>
        public static string PostWithTocken(string requestJson, string requestApi, Dictionary<string, string> dict = null)
        {
            string url = BaseUri + requestApi;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var content = new StringContent(requestJson);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    // The client is created anew for each call, so these default headers apply
                    // only to this single request.
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + config.AccessToken);
                    if (dict != null)
                    {
                        foreach (var item in dict)
                        {
                            client.DefaultRequestHeaders.Add(item.Key, item.Value);
                        }
                    }
                    Task<HttpResponseMessage> httpRequestMessage = client.PostAsync(url, content);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Authorized JSON POST whose behavior matches PostWithTocken called without extra headers.
        /// The server receives exactly requestJson.
        /// </summary>
        public static string PostMarkAsDownloaded(string requestJson, string requestApi, string qaId, int messageType)
        {
            string url = BaseUri + requestApi;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    var content = new StringContent(requestJson);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + config.AccessToken);
                    Task<HttpResponseMessage> httpRequestMessage = client.PostAsync(url, content);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Authorized GET of requestApi with no query string added. The raw body is left for the
        /// caller to deserialize.
        /// </summary>
        public static string GetExpertList(string requestApi)
        {
            string url = BaseUri + requestApi;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + config.AccessToken);
                    Task<HttpResponseMessage> httpRequestMessage = client.GetAsync(url);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 根据OnlineId获取信息
        /// </summary>
        public static string GetWithTockenById(string requestApi)
        {
            // The current user's id from the shared config is appended straight after requestApi.
            // requestApi must therefore end with its query parameter name, as GetCephUserApi does
            // with "onlineUserId=".
            string url = BaseUri + requestApi + config.OnlineUserId.ToString();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + config.AccessToken);
                    Task<HttpResponseMessage> httpRequestMessage = client.GetAsync(url);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }

        public static string GetWithTocken(string requestApi, Dictionary<string, string> dict = null)
        {
            string url = BaseUri + requestApi;
            try
            {
                // Builds the query from the pairs in enumeration order. For example, {pageIndex:
                // 1, pageSize: 10} gives "?pageIndex=1&pageSize=10". Keys and values are inserted
                // as given, so the caller must encode any reserved characters. A null or empty
                // dict leaves the URL unchanged.
                if (dict != null && dict.Count > 0)
                {
                    url += "?";
                    foreach (var item in dict)
                    {
                        url += item.Key + "=" + item.Value + "&";
                    }
                    // Removes the trailing '&' added by the loop. At least one pair was added
                    // here, so the last '&' is always that trailing one, even when a value
                    // contains '&'.
                    url = url.Remove(url.LastIndexOf("&"));
                }
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("Authorization", "Bearer " + config.AccessToken);
                    Task<HttpResponseMessage> httpRequestMessage = client.GetAsync(url);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Threshold between single-request and chunked upload. It is also the size of every chunk
        /// except a final remainder.
        /// </summary>
        private const int EFileSize = 2097152;//1024 * 1024 * 2 2MB
        /// <summary>
        /// Uploads through PostChunkUpload and reads result.path from a reply shaped like {success:
        /// true, result: {result: 2, path: ...}}. A null reply, any other shape, or a parse error
        /// leads to exactly one more attempt. When both attempts fail, the method returns an empty
        /// string rather than null.
        /// </summary>
        public static string PostChunkUploadAndGetPath(string filePath, string requestApi)
        {
            string path = string.Empty;
            try
            {
                var result = PostChunkUpload(filePath, requestApi);
                if (result != null)
                {
                    JObject json = JObject.Parse(result);
                    // Casting a missing "success" token to bool throws. The catch treats that the
                    // same as a failed upload.
                    if ((bool)json["success"] && json["result"]["result"].ToString() == "2")
                    {
                        path = json["result"]["path"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, filePath + "上传异常");
                path = string.Empty;
            }
            if (string.IsNullOrEmpty(path))
            {
                try
                {
                    // PostChunkUpload draws a new guid on every call, so this second attempt goes
                    // out under a different guid than the first.
                    var result = PostChunkUpload(filePath, requestApi);
                    if (result != null)
                    {
                        JObject json = JObject.Parse(result);
                        if ((bool)json["success"] && json["result"]["result"].ToString() == "2")
                        {
                            path = json["result"]["path"].ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, filePath + "二次上传异常");
                    path = string.Empty;
                }
            }
            return path;
        }

        /// <summary>
        /// Returns the server's reply to the final request as text. Returns null when the file does
        /// not exist or any step throws. Every request in one call carries the same guid and file
        /// extension in the query string, plus a 1-based chunkIndex and the totalChunk count.
        /// </summary>
        public static string PostChunkUpload(string filePath, string requestApi)
        {
            string resultFilePath = string.Empty;
            Stream iStream = null;
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }
                string fileExtension = Path.GetExtension(filePath);
                FileInfo fi = new FileInfo(filePath);
                fileExtension = fi.Extension;
                // One WebClient serves every chunk. Its QueryString persists between UploadFile
                // calls, so only chunkIndex is reassigned per chunk.
                WebClient client = new WebClient
                {
                    Credentials = CredentialCache.DefaultCredentials,
                };
                Guid guid = Guid.NewGuid();
                string guidStr = guid.ToString();
                client.Headers.Add("Authorization", "Bearer " + config.AccessToken);
                client.QueryString["fileExtension"] = fileExtension;
                client.QueryString["guid"] = guidStr;
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                string addr = BaseUri + requestApi;
                // A file under 2 MB goes in a single request labelled chunk 1 of 1. A file of
                // exactly EFileSize bytes takes the chunked branch as a single full chunk.
                if (fi.Length < EFileSize)
                {
                    client.QueryString["chunkIndex"] = "1";
                    client.QueryString["totalChunk"] = "1";
                    byte[] result = client.UploadFile(addr, "POST", filePath);
                    return Encoding.GetEncoding("utf-8").GetString(result);
                }
                else
                {
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }
                    // For a 5,242,880-byte file: chunnkCount is 2, lastDataPortion is 1,048,576,
                    // and totalChunk is 3. A 4,194,304-byte file gives 2 chunks and no remainder.
                    int chunnkCount = (int)(fi.Length / EFileSize);
                    byte[] buffer = new byte[EFileSize];
                    iStream = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    int lastDataPortion = (int)(fi.Length % EFileSize);
                    var totalChunk = lastDataPortion == 0 ? chunnkCount : chunnkCount + 1;
                    client.QueryString["totalChunk"] = totalChunk.ToString();
                    // Every chunk is staged in this one file, which FileMode.Create overwrites on
                    // each pass before uploading.
                    var tempFilePath = Path.Combine(tempPath, "buffer.temp");
                    for (int i = 0; i < chunnkCount; i++)
                    {
                        client.QueryString["chunkIndex"] = (i + 1).ToString();
                        iStream.Read(buffer, 0, EFileSize);
                        FileStream tempFile = new FileStream(tempFilePath, FileMode.Create);
                        BinaryWriter writer = new BinaryWriter(tempFile);
                        writer.Write(buffer);
                        tempFile.Close();
                        writer.Close();
                        // Keeps the reply only for the last full chunk. When a remainder follows,
                        // the remainder's reply below replaces it, so the method returns the reply
                        // to whichever request went last.
                        if (i == chunnkCount - 1)
                        {
                            byte[] result = client.UploadFile(addr, "POST", tempFilePath);
                            resultFilePath = Encoding.GetEncoding("utf-8").GetString(result);
                        }
                        else
                        {
                            client.UploadFile(addr, "POST", tempFilePath);
                        }
                    }
                    // The remainder goes up as the final chunk, with chunkIndex equal to
                    // totalChunk. In the 5 MB example, that is chunk 3 carrying 1,048,576 bytes.
                    if (lastDataPortion != 0)
                    {
                        client.QueryString["chunkIndex"] = totalChunk.ToString();
                        byte[] last = new byte[lastDataPortion];
                        iStream.Read(last, 0, lastDataPortion);
                        FileStream tempFile = new FileStream(tempFilePath, FileMode.Create);
                        BinaryWriter writer = new BinaryWriter(tempFile);
                        writer.Write(last);
                        tempFile.Close();
                        writer.Close();
                        byte[] result = client.UploadFile(addr, "POST", tempFilePath);
                        resultFilePath = Encoding.GetEncoding("utf-8").GetString(result);
                    }
                    iStream.Close();
                    return resultFilePath;
                }
            }
            catch (Exception ex)
            {
                // The source stream may still be open when an upload throws, so it is closed
                // before the method returns null.
                if (iStream != null)
                {
                    iStream.Close();
                }
                logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Uploads the whole file in one request to AnonymousFileUploaderApi, with no token and no
        /// chunking whatever its size. The phone number and code are placed in the query string
        /// exactly as given.
        /// </summary>
        public static string UploadFile(string phoneNumber, string code, string filePath)
        {
            try
            {
                WebClient client = new WebClient
                {
                    Credentials = CredentialCache.DefaultCredentials
                };
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                string addr = BaseUri + AnonymousFileUploaderApi + "?phoneNumber=" + phoneNumber + "&code=" + code;
                byte[] result = client.UploadFile(addr, "POST", filePath);
                return Encoding.GetEncoding("utf-8").GetString(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Unauthenticated GET. userId is appended to requestApi, so GetCephUserApi with userId 42
        /// yields BaseUri + "...GetCephUserByOnlineUserId?onlineUserId=42".
        /// </summary>
        public static string GetCephUserByOnlineUserId(long userId, string requestApi)
        {
            string url = BaseUri + requestApi + userId.ToString();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    Task<HttpResponseMessage> httpRequestMessage = client.GetAsync(url);
                    httpRequestMessage.Wait();
                    return httpRequestMessage.Result.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }
    } 
    #endregion

    #region 医云注册类
    /// <summary>
    /// Request data for a registration call. It holds values only and does no validation of its
    /// own.
    /// </summary>
    public class LvCephProRegister
    {

        public string PhoneNumber { get; set; }
        public string Password { get; set; }
        public string VerificationCode { get; set; }
        public string RealName { get; set; }
        public int Gender { get; set; }
        public string HospitalName { get; set; }
        public string HospitalAddress { get; set; }
        public string Department { get; set; }
        public string DoctorTitle { get; set; }
        public string Major { get; set; }
        /// <summary>
        /// 头衔使用，分隔
        /// </summary>
        public string TitlesStr { get; set; }
        public string SelfDescription { get; set; }
        /// <summary>
        /// 证件图片地址
        /// </summary>
        public string CertificationImagePath { get; set; }
        /// <summary>
        /// 头像图片地址
        /// </summary>
        public string AvatarImage { get; set; }
        /// <summary>
        /// 0平台用户，1论坛用户
        /// </summary>
        public UserTypeEnum UserType { get; set; }

    } 
    #endregion

    #region 填写案例库用户信息Dto
    /// <summary>
    /// 填写案例库用户信息Dto
    /// </summary>
    public class FillCephUserInformationDto
    {
        /// <summary>
        /// A long, like the userId that GetCephUserByOnlineUserId appends to its URL.
        /// </summary>
        public long OnlineUserId { get; set; }

        public string RealName { get; set; }

        public int Gender { get; set; }

        public string HospitalName { get; set; }

        public string HospitalAddress { get; set; }

        public string CertificationImagePath { get; set; }
        /// <summary>
        /// 用户类型，0为“医生”，1为“学生”
        /// </summary>
        public int UserType { get; set; }

    } 
    #endregion

    #region Http请求返回类
    /// <summary>
    /// https请求返回类
    /// </summary>
    public class HttpResponse
    {
        /// <summary>
        /// 返回状态，ok为成功
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string error { get; set; }
    } 
    #endregion
}
