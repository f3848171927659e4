/*
 * Wraps calls to a REST backend over HTTP: local files are uploaded whole or in 512 KiB chunks
 * with per-chunk retries, files are downloaded to disk or handed back as open response streams,
 * and JSON GET, POST, PUT and DELETE calls return either a parsed ResponseResult<T> or raw text.
 * Most request methods first call HttpsSecuritySettings, which switches the process-wide protocol
 * to TLS 1.2 for https URLs, then attach an optional bearer token and a timeout taken from
 * AppConfigHelper. The request methods catch their failures and turn them into an error result,
 * false, null, an empty string or exception text. When a WebException carries a response, its
 * status code goes to HttpRequestStatusHelp.CheckHttpRequestStatus, which the HttpClient-based
 * methods also call on each response they receive. Shared state is limited to a temp folder for
 * chunk files, a timeout read once when the type loads, and a lock object used by Get<T>.
 */
using QuanoVio.CephNex.Common.RESTResult;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.NetworkInformation;

namespace QuanoVio.CephNex.Common.Helper
{
    /// <summary>
    /// Every member is static except Get2&lt;T&gt;, so only that method needs an instance.
    /// </summary>
    public class HttpWebHelper
    {
        /// <summary>
        /// Exceptions in chunk uploads and inner failures of the string Get are logged at Error
        /// level; request start, end and exceptions of the other calls are logged at Info.
        /// </summary>
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Scratch folder under the application base directory where each chunk is written to its
        /// own file before it is sent and deleted afterwards.
        /// </summary>
        private static readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>
        /// Read once when the type is initialised and used by the DownloadFile and
        /// GetPresignedStream methods; the other methods read AppConfigHelper.TimeoutSetting again
        /// on every call, so a changed setting reaches them but not these.
        /// </summary>
        private static readonly int timeout = AppConfigHelper.TimeoutSetting;

        /// <summary>
        /// In this class only Get&lt;T&gt; locks on it, so calls to Get&lt;T&gt; from different
        /// threads run one at a time while the other methods stay unserialised.
        /// </summary>
        private static readonly object myLocker = new object();

        /// <summary>
        /// Chunk size and small-file limit, 512 KiB. A 1,300,000-byte file gives 1,300,000 /
        /// 524,288 = 2 whole chunks plus a remainder of 251,424 bytes, so 3 chunks with a short
        /// last one.
        /// </summary>
        private const int EFileSize = 524288;



        /// <summary>
        /// 对上传大文件进行分块，上传
        /// </summary>
        /// <param name="bucketName"></param>
        /// <param name="localFilePath"></param>
        /// <param name="cloudFilePath"></param>
        /// <param name="md5"></param>
        /// <param name="retryNum"></param>
        /// <returns></returns>
        public static ResponseResult<ResponseResultData> PostChunkUpload(string requestUrl, 
   string bucketName, string localFilePath, string cloudFilePath, string md5, ref long uploadByte, int retryNum = 2, string token = "")
        {
            //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
            HttpsSecuritySettings(requestUrl);
            // Starts as a failure result so the missing-file branch has a result to put its
            // message on; on the chunk path it is replaced by each parsed response, and the method
            // returns whatever the last attempt left here.
            ResponseResult<ResponseResultData> ret = new ResponseResult<ResponseResultData>().ResultFail("", "");
            FileStream fs = null;
            try
            {
                // A missing file sends no request and skips the temp folder entirely.
                if (File.Exists(localFilePath))
                {
                    FileInfo fileInfo = new FileInfo(localFilePath);
                    // One client serves every request of this upload, so its headers and query
                    // values carry over from chunk to chunk and only chunkIndex is rewritten
                    // inside the loop.
                    WebClientPro web = new WebClientPro(AppConfigHelper.TimeoutSetting);
                    web.Credentials = System.Net.CredentialCache.DefaultCredentials;
                    //需要注意的就是Header中的内容的类型设置为"application/x-www-form-urlencoded"
                    //而不是“application/json”，Api中会有处理两者不同的逻辑。
                    web.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    // Without a token no Authorization header is sent at all.
                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        web.Headers.Add("Authorization", "Bearer " + token);
                    }
                    //填充参数
                    web.QueryString["bucketName"] = bucketName;//存储桶
                    web.QueryString["fileFullName"] = cloudFilePath;//云文件名称
                    web.QueryString["md5"] = md5;//文件md5
                    //每一个请求中，区别最大的便是ChunkIndex和UploadFileChunk的值，其它的值不需改变，如果有明显不同，则为错误请求。
                    //注意事项：
                    //（1）PostChunkUpload需要与后台Api：UploadFileChunksCore中的参数对应，因为每一个请求基本包含此方法中所有定义的参数。
                    //（2）上传分块大小尽量保持在32M以下(IIS默认的最大上传大小为28.6M)，付款分块大小过大，容易上传不成功，推荐设置为16M。
                    //（3）分块上传的数据在中间过程的数据量较大，一定要把每次分块的Http Request和执行完后的Filestream的Http Response释放掉。
                    //（4）此方法中每次发送Http Request都进行了重试的逻辑，这是保持分块上传稳定性最重要的逻辑，因为经过测试,不进行重试的情况下，
                    //      上传一个100M+的文件到云端服务器，因为分块较多，在每次Http Request传输中都可能出现一次云端服务器崩溃的情况，导致每次Http Request失败，
                    //      只有经过2，3次重试的逻辑，最后同一个文件几乎上传不出错误（前提是服务器上传的HTTP并发请求没有限制的情况下）。
                    if (fileInfo.Length < EFileSize)
                    {
                        //小文件直接上传
                        web.QueryString["chunkIndex"] = "1";
                        // Files below EFileSize go in a single request marked as chunk 1 of 1; a
                        // file of exactly 524,288 bytes fails the size test and takes the chunk
                        // path as one chunk.
                        web.QueryString["totalChunk"] = "1";
                        // This request is outside the retry loop, so a network error or error
                        // status here is not retried and goes straight to the outer catch.
                        byte[] resultBs = web.UploadFile(requestUrl, "POST", localFilePath);
                        ret = JsonConvert.DeserializeObject<ResponseResult<ResponseResultData>>(Encoding.GetEncoding("utf-8").GetString(resultBs));
                    }
                    else
                    {
                        // The temp folder is created only when a file needs chunking.
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        //大文件，则进行分块
                        fs = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        // The reader advances through fs, so each ReadBytes call continues where
                        // the previous chunk ended; the source was opened with FileShare.ReadWrite
                        // so other processes may keep it open for writing.
                        BinaryReader r = new BinaryReader(fs);
                        byte[] tempChunkBytes;
                        //总共有多少个分块
                        int totalChunks = (int)(fs.Length / EFileSize);
                        // Rounds up to cover a partial last chunk: 1,048,576 bytes gives exactly 2
                        // chunks, 1,048,577 gives 3.
                        if ((fs.Length % EFileSize) != 0) totalChunks++;
                        // The total is set once for the whole loop; each request reports the same
                        // total alongside its own index.
                        web.QueryString["totalChunk"] = totalChunks.ToString();
                        //当前几个块
                        bool isBreak = false;
                        // Chunk indexes are 1-based, matching the single-file case that sends
                        // index 1 of 1.
                        for (int chunkIndex = 1; chunkIndex <= totalChunks; chunkIndex++)
                        {
                            // Checked before the next chunk is read or written, so after a chunk
                            // finally fails no later chunk is sent and no further temp file is
                            // created.
                            if (isBreak)
                                break;
                            // Chunk files are named from the source file name without extension
                            // plus the index, for example "report-3" for the third chunk of
                            // report.pdf.
                            string chunkFilePath = Path.Combine(tempPath, string.Format("{0}-{1}", Path.GetFileNameWithoutExtension(fileInfo.FullName), chunkIndex));
                            web.QueryString["chunkIndex"] = chunkIndex.ToString();
                            //写文件
                            FileStream tempFs = new FileStream(chunkFilePath, FileMode.Create);
                            BinaryWriter tempWriter = new BinaryWriter(tempFs);
                            // Returns fewer than EFileSize bytes for the last chunk, so the temp
                            // file holds exactly the remaining data.
                            tempChunkBytes = r.ReadBytes(EFileSize);
                            tempWriter.Write(tempChunkBytes);
                            // The writer and its stream are closed before upload so the chunk file
                            // is fully flushed and not held open while UploadFile reads it.
                            tempWriter.Close();
                            tempFs.Close();

                            //重试发送
                            int wcRetryNum = 0;
                            // Allows up to retryNum + 1 attempts per chunk: with the default of 2,
                            // attempts are made with counts 0, 1 and 2.
                            while (wcRetryNum <= retryNum)
                            {
                                try
                                {
                                    // Every retry re-sends the same chunk file with the same query
                                    // values, since nothing in the client changes between
                                    // attempts.
                                    byte[] resultBs = web.UploadFile(requestUrl, "POST", chunkFilePath);
                                    ret = JsonConvert.DeserializeObject<ResponseResult<ResponseResultData>>(Encoding.GetEncoding("utf-8").GetString(resultBs));
                                    // A response that parses but reports failure sets isBreak at
                                    // once. Retries of the same chunk continue until the count
                                    // runs out. A later success clears it; otherwise no later
                                    // chunk is sent.
                                    if (!ret.Success)
                                    {
                                        isBreak = true;
                                        wcRetryNum++;
                                        if (wcRetryNum > retryNum)
                                        {
                                            isBreak = true;
                                        }
                                    }
                                    else
                                    {
                                        //跳出循环，发送下一个分块
                                        isBreak = false;
                                        // Pushing the counter past the limit ends the retry loop
                                        // after a success so the next chunk can start.
                                        wcRetryNum = retryNum + 1;
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Exceptions from the upload or from parsing its reply land
                                    // here; if Ping itself throws, that exception leaves this
                                    // catch and is handled by the outer one.
                                    logger.Error("PostChunkUpload方法出现异常，具体为" + e.Message);
                                    //网络异常检测是否通畅
                                    bool ipflag = Ping(new Uri(requestUrl).Host);
                                    if (!ipflag)
                                    {
                                        // When the host does not answer, the counter is set past
                                        // the limit and the increment below keeps it there, so no
                                        // further attempt is made for this chunk.
                                        wcRetryNum = retryNum + 1;
                                    }
                                    wcRetryNum++;
                                    if (wcRetryNum > retryNum)
                                    {
                                        // Once attempts are used up, the failure is built from the
                                        // current ret with the last exception's message and stack
                                        // trace, and the loop is told to stop.
                                        ret = ret.ResultFail(e.Message, e.StackTrace);
                                        isBreak = true;
                                    }
                                }
                            }
                            // The chunk file is removed after its attempts end, whether the chunk
                            // succeeded or not.
                            System.IO.File.Delete(chunkFilePath);
                        }
                        // Adds the whole file length once the loop ends, regardless of isBreak;
                        // the single-request path above leaves uploadByte unchanged.
                        uploadByte = uploadByte + fs.Length;

                        // Closing the reader and the stream releases the source file; if an
                        // exception escapes earlier, the outer catch closes fs instead.
                        r.Close();  //关闭文件流对象
                        fs.Close();
                    }
                }
                else
                {
                    // Sets only the message on the starting failure result; the caller sees a
                    // failure without any request having been made.
                    ret.Error.Message = "文件不存在!";
                }
            }
            catch (Exception e)
            {
                // Any exception that escapes the chunk loop, such as a file I/O error, becomes an
                // error result. For a WebException with a response, the status code is also passed
                // to the status checker. The source file is closed.
                fs?.Close();
                ret = ret.ResultError(e.Message, e.StackTrace);
                if (e is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
            }
            // Returns the last parsed server reply on the chunk path, or the failure built from
            // the last exception or the outer catch.
            return ret;
        }


        /// <summary>
        /// Downloads one object, named by bucket and cloud path, to localPath and reports true on
        /// success; it overwrites an existing file and never throws for request or file errors,
        /// returning false instead.
        /// </summary>
        public static bool DownloadFile(string requestUrl, string bucketName, string localPath,
            string cloudPath, string token = "")
        {
            bool fileCreated = false;
            try
            {
                HttpsSecuritySettings(requestUrl);
                // The cloud path is URL encoded so that '&', '#', '?' or spaces in it do not
                // change the request.
                requestUrl += "?bucketName=" + bucketName + "&fileFullName=" + Uri.EscapeDataString(cloudPath);
                var webRequest = WebRequest.Create(requestUrl);
                webRequest.Method = "POST";
                // A POST with an empty body; ContentLength is set to zero so no request body is
                // expected.
                webRequest.ContentLength = 0;
                webRequest.Timeout = timeout;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    webRequest.Headers.Add("Authorization", "Bearer " + token);
                }
                //URL 和 图片地址
                var fileUrl = webRequest.GetResponse().GetResponseStream();
                string parentPath = Path.GetDirectoryName(localPath);

                // The target folder is created on demand so callers can pass a path whose folders
                // do not yet exist.
                if (!Directory.Exists(parentPath))
                {
                    Directory.CreateDirectory(parentPath);
                }

                // Set just before FileMode.Create, which truncates an existing file, because from
                // this point a failure would leave partial content at localPath.
                fileCreated = true;
                using (var filestream = new FileStream(localPath, System.IO.FileMode.Create))
                {
                    // Copies the whole response body to disk in one call; a broken connection
                    // mid-copy throws and the catch deletes the partial file.
                    fileUrl.CopyTo(filestream);
                    filestream.Flush();
                }
                // The response stream is closed only after the file stream has been disposed by
                // the using block.
                fileUrl.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Removes the local file only if the failure comes once it was opened for
                // writing, including a file that was already at localPath before the call.
                if (fileCreated && File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
                // Error status codes are passed to the shared status checker before the method
                // reports false.
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                // Callers get only a boolean; the cause of a failure is not returned.
                return false;
            }
        }

        /// <summary>
        /// Same flow as the other DownloadFile, but the object is identified by a service file id
        /// instead of bucket and path.
        /// </summary>
        public static bool DownloadFile(string requestUrl, string fileServiceId, string localPath, string token = "")
        {
            bool fileCreated = false;
            try
            {
                HttpsSecuritySettings(requestUrl);
                // The id is appended as given, without the escaping used for cloud paths in the
                // bucket overload.
                requestUrl += "?fileId=" + fileServiceId;
                var webRequest = WebRequest.Create(requestUrl);
                webRequest.Method = "POST";
                webRequest.ContentLength = 0;
                webRequest.Timeout = timeout;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    webRequest.Headers.Add("Authorization", "Bearer " + token);
                }
                //URL 和 图片地址
                var fileUrl = webRequest.GetResponse().GetResponseStream();
                string parentPath = Path.GetDirectoryName(localPath);

                if (!Directory.Exists(parentPath))
                {
                    Directory.CreateDirectory(parentPath);
                }

                fileCreated = true;
                using (var filestream = new FileStream(localPath, System.IO.FileMode.Create))
                {
                    fileUrl.CopyTo(filestream);
                    filestream.Flush();
                }
                fileUrl.Close();
                return true;
            }
            catch (Exception ex)
            {
                // A failure during GetResponse or folder creation leaves localPath untouched; only
                // a failure after the file was opened deletes it.
                if (fileCreated && File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Returns the open response body instead of saving it, so reading and closing the stream
        /// are left to the caller; any failure gives null.
        /// </summary>
        public static Stream GetPresignedStream(string requestUrl, string fileServiceId, string token = "")
        {
            try
            {
                HttpsSecuritySettings(requestUrl);
                requestUrl += "?fileId=" + fileServiceId;
                var webRequest = WebRequest.Create(requestUrl);
                webRequest.Method = "POST";
                webRequest.ContentLength = 0;
                webRequest.Timeout = timeout;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    webRequest.Headers.Add("Authorization", "Bearer " + token);
                }
                // The response object is not kept, so the stream is the only handle through which
                // the connection is released.
                return webRequest.GetResponse().GetResponseStream();
            }
            catch (Exception ex)
            {
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                // Null covers every failure, including error statuses already handed to the status
                // checker.
                return null;
            }
        }

        /// <summary>
        /// Bucket and path variant of the method above; the cloud path is escaped while the bucket
        /// name is used as given.
        /// </summary>
        public static Stream GetPresignedStream(string requestUrl, string bucketName, string cloudPath, string token = "")
        {
            try
            {
                HttpsSecuritySettings(requestUrl);
                requestUrl += "?bucketName=" + bucketName + "&fileFullName=" + Uri.EscapeDataString(cloudPath);
                var webRequest = WebRequest.Create(requestUrl);
                webRequest.Method = "POST";
                webRequest.Timeout = timeout;
                webRequest.ContentLength = 0;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    webRequest.Headers.Add("Authorization", "Bearer " + token);
                }
                return webRequest.GetResponse().GetResponseStream();
            }
            catch (Exception ex)
            {
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike the other stream methods, this one sends a GET with only the path and does not
        /// call HttpsSecuritySettings, so the process-wide protocol stays as an earlier call left
        /// it.
        /// </summary>
        public static Stream GetSharedFolderPresignedStream(string requestUrl, string cloudPath, string token = "")
        {
            try
            {
                requestUrl += "?fileFullName=" + Uri.EscapeDataString(cloudPath);
                var webRequest = WebRequest.Create(requestUrl);
                webRequest.Method = "GET";
                webRequest.Timeout = timeout;
                webRequest.ContentLength = 0;
                webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    webRequest.Headers.Add("Authorization", "Bearer " + token);
                }
                return webRequest.GetResponse().GetResponseStream();
            }
            catch (Exception ex)
            {
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                // Failures return null in the same way as the presigned stream methods.
                return null;
            }
        }

        /// <summary>
        /// 将 Stream 转成 MemoryStream
        /// </summary>
        /// <param name="instream"></param>
        /// <returns></returns>
        public static MemoryStream StreamToMemoryStream(Stream instream)
        {
            // Copies the input from its current position to its end; the returned stream's
            // Position is at its end after the writes, so a caller must rewind it before reading.
            MemoryStream memoryStream = new MemoryStream();
            byte[] bytes = new byte[4096];
            int count = 0;
            // Read returning 0 marks the end of the input; partial reads are handled by writing
            // only count bytes.
            while ((count = instream.Read(bytes, 0, 4096)) > 0)
            {
                memoryStream.Write(bytes, 0, count);
            }
            // The input stream is not closed here; it stays the caller's to dispose.
            return memoryStream;
        }

        /// <summary>
        /// Sends one ICMP echo to ip and returns true only for IPStatus.Success; any other status,
        /// including a timeout, gives false.
        /// </summary>
        public static bool Ping(string ip)        {           
            Ping pingSender = new Ping();
            PingOptions options = new PingOptions();
            // 使用默认的TTL值128                                         
            options.DontFragment = true;
            string data = "Test Data!";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);           
            // A local one-second limit for the echo, separate from the class-wide HTTP timeout.
            int timeout = 1000;
            // Blocks the calling thread for up to the timeout when the host does not answer;
            // PostChunkUpload relies on this to decide whether to keep retrying.
            PingReply reply = pingSender.Send(ip, timeout, buffer, options);
            if (reply.Status == IPStatus.Success)            {               
                return true;
            }            
            else           {                
                return false;
            }        }


        #region 方法
        /// <summary>
        /// 使用HttpWebRequest读取接口数据
        /// </summary>
        /// <param name="requestUrl">接口地址</param>
        /// <param name="dict">参数字典</param>
        /// <param name="token">jwt 地址</param>
        /// <param name="timeout">超时时间</param>
        /// <returns></returns>
        public static ResponseResult<T> HttpWebRequestGet<T>(string requestUrl, Dictionary<string, string> dict = null, string token = "", int timeout = -1)
        {
            // Blocking GET through HttpWebRequest; an error status throws inside GetResponse and
            // becomes an error result in the catch, so callers always receive a result object.
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);

                if (dict != null && dict.Count > 0)
                {
                    requestUrl += "?";
                    foreach (var item in dict)
                    {
                        requestUrl += (item.Key + "=" + item.Value + "&");
                    }
                    // Drops the trailing "&" left by the loop; with an empty or null dictionary
                    // the URL is used unchanged.
                    requestUrl = requestUrl.Remove(requestUrl.LastIndexOf("&"));
                }
                // No method is set, so HttpWebRequest uses its default of GET.
                HttpWebRequest httpWeb = (HttpWebRequest)WebRequest.Create(requestUrl);
                httpWeb.ContentLength = 0;
                // The timeout parameter hides the static field: -1 means the current configured
                // timeout, any other value is used in milliseconds.
                httpWeb.Timeout = timeout == -1 ? AppConfigHelper.TimeoutSetting : timeout;
                if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                    httpWeb.Headers.Add("Authorization", "Bearer " + token);

                // Throws a WebException for error status codes, so only successful responses reach
                // the parsing below.
                HttpWebResponse response = (HttpWebResponse)httpWeb.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                var returnstr = sr.ReadToEnd();
                response.Close();
                sr.Close();

                // An empty or "null" body deserializes to null, and malformed JSON throws into the
                // catch.
                var result = JsonConvert.DeserializeObject<ResponseResult<T>>(returnstr);

                if (result == null)
                {
                    // Keeps the raw body as the error message so the caller can see what the
                    // server actually sent.
                    result = new ResponseResult<T>().ResultError(returnstr, "");
                }
                return result;
            }
            catch (Exception ex)
            {
                // Logged at Info level with the stack trace, then converted to an error result
                // instead of rethrown.
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                var result = new ResponseResult<T>().ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                        response.Close();
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="requsetUrl"></param>
        /// <param name="dict">参数字典</param>
        /// <returns></returns>
        [Obsolete]
        public static ResponseResult<T> Get<T>(string requsetUrl, Dictionary<string, string> dict = null, string token = "")
        {
            // HttpClient version of the typed GET, serialized by the class-wide lock; a new client
            // is created and disposed for each call.
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requsetUrl);

                if (dict != null && dict.Count > 0)
                {
                    requsetUrl += "?";
                    foreach (var item in dict)
                    {
                        requsetUrl += (item.Key + "=" + item.Value + "&");
                    }
                    requsetUrl = requsetUrl.Remove(requsetUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + requsetUrl);
                // Any other thread calling Get<T> waits here until this request, including its
                // timeout, has finished.
                lock (myLocker)
                {
                    using (HttpClient http = new HttpClient())
                    {
                        if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                        //设置发送请求的超时时间
                        http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                        // Wait blocks the calling thread; a failed or timed-out request surfaces
                        // as an exception from Wait or Result and goes to the catch block.
                        var response = http.GetAsync(requsetUrl);
                        response.Wait();
                        // HttpClient does not throw on error status codes, so the status is handed
                        // to the checker here and the body is still parsed afterwards.
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        var result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);

                        if (result == null)
                        {
                            // The content was buffered by GetAsync, so reading it a second time
                            // returns the same text as the failed parse.
                            result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                        }
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                var result = new ResponseResult<T>().ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Same steps as Get&lt;T&gt; without the lock, and declared as an instance method, so
        /// calls from different threads run concurrently.
        /// </summary>
        public ResponseResult<T> Get2<T>(string requsetUrl, Dictionary<string, string> dict = null, string token = "")
        {
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requsetUrl);

                if (dict != null && dict.Count > 0)
                {
                    requsetUrl += "?";
                    foreach (var item in dict)
                    {
                        requsetUrl += (item.Key + "=" + item.Value + "&");
                    }
                    requsetUrl = requsetUrl.Remove(requsetUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + requsetUrl);

                using (HttpClient http = new HttpClient())
                {
                    if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    //设置发送请求的超时时间
                    http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                    var response = http.GetAsync(requsetUrl);
                    response.Wait();
                    HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                    // As in Get<T>, a null parse becomes a failure result carrying the raw body.
                    var result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);

                    if (result == null)
                    {
                        result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                    }
                    logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                    return result;
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                var result = new ResponseResult<T>().ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="requsetUrl"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static string Get(string requsetUrl, Dictionary<string, string> dict = null, string token = "")
        {
            // Returns the raw response body, or an empty string on any failure, so callers cannot
            // tell an empty reply from a failed request.
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requsetUrl);

                if (dict != null && dict.Count > 0)
                {
                    requsetUrl += "?";
                    foreach (var item in dict)
                    {
                        requsetUrl += (item.Key + "=" + item.Value + "&");
                    }
                    requsetUrl = requsetUrl.Remove(requsetUrl.LastIndexOf("&"));
                }
                logger.Info("开始请求接口：" + requsetUrl);

                using (HttpClient http = new HttpClient())
                {
                    // This inner handler catches request and read failures, so the outer catch
                    // only sees errors from the protocol setting or the URL building.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                        //设置发送请求的超时时间
                        http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                        var response = http.GetAsync(requsetUrl);
                        response.Wait();
                        // Unless the checker throws, the body of an error response is returned
                        // like that of a successful one.
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        var result = response.Result.Content.ReadAsStringAsync().Result;
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                        return result;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("请求失败：" + ex);
                        // The exception is logged with its full text and the caller gets only an
                        // empty string.
                        return "";
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
                // Outer failures also end as an empty string after logging.
                return "";
            }
        }

        /// <summary>
        /// POST 请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestJson"></param>
        public static ResponseResult<T> Post<T>(string requestUrl, string requestJson, string token = "", bool isAddConnOver = true)
        {
            // Starts from a failure result that the catch turns into an error; the isAddConnOver
            // flag decides whether the configured timeout replaces HttpClient's default of 100
            // seconds.
            var result = new ResponseResult<T>().ResultFail("", "");
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);

                logger.Info("开始请求接口：" + requestUrl);
                using (HttpClient http = new HttpClient())
                {
                    if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    //设置发送请求的超时时间
                    if (isAddConnOver)
                        http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                    // Non-empty JSON is sent with an application/json content type; a null or
                    // empty string takes the branch below.
                    if (!string.IsNullOrEmpty(requestJson))
                    {
                        StringContent content = new StringContent(requestJson);
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                        var response = http.PostAsync(requestUrl, content);
                        response.Wait();
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);
                        if (result == null)
                        {
                            result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                        }
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                    }
                    else
                    {
                        //requestJson为空处理方法
                        StringContent content = new StringContent("");
                        // The empty body is sent as plain StringContent without setting a JSON
                        // content type, so it carries StringContent's default text/plain type.
                        var response = http.PostAsync(requestUrl, content);
                        response.Wait();
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);
                        if (result == null)
                        {
                            result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                        }
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // Replaces any partly built result with an error that carries the exception
                // message and stack trace.
                result = result.ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// POST 请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestJson"></param>
        public static string Post(string requestUrl, string requestJson, string token = "")
        {
            // Returns the response body as text, or the full exception text on failure, so the
            // caller must tell the two apart by content.
            var result = "";
            logger.Info("开始请求接口：" + requestUrl);
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);

                using (HttpClient http = new HttpClient())
                {
                    // A null requestJson makes the StringContent constructor throw, which ends in
                    // the catch and returns that exception's text.
                    StringContent content = new StringContent(requestJson);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    //设置发送请求的超时时间
                    http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                    var response = http.PostAsync(requestUrl, content);
                    response.Wait();
                    HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                    result = response.Result.Content.ReadAsStringAsync().Result;
                    logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // ex.ToString includes the exception type, message and stack trace.
                result = ex.ToString();
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// POST 请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestJson"></param>
        public static string PostForAlgorithmNew(string requestUrl, string token = "", MemoryStream stream = null, string fileName = null, bool isflag = true, string flag = "0")
        {
            // Posts a multipart form with an optional "flag" field and an optional in-memory file
            // part named "files"; the result is an empty string when the request completes and
            // exception text when it throws.
            var result = "";
            // Backslashes from path-style input are turned into forward slashes before the URL is
            // used.
            requestUrl = requestUrl.Replace("\\", "/");
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);
                logger.Info("开始请求PostForAlgorithmNew分类接口：" + requestUrl);
                using (HttpClient client = new HttpClient())
                {
                    using (var postContent = new MultipartFormDataContent())
                    {
                        // The Authorization header is added even when token is empty, unlike most
                        // methods here, which check it first.
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                        client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                        if (isflag)
                        {
                            // The flag goes as a plain text form field only when isflag is true.
                            postContent.Add(new StringContent(flag), "flag");
                        }
                        if (stream != null)
                        {
                            // ToArray copies the whole buffer whatever the stream's Position, so
                            // the caller need not rewind it first.
                            postContent.Add(new ByteArrayContent(stream.ToArray()), "files", fileName);
                        }

                        var request = new HttpRequestMessage(HttpMethod.Post, requestUrl) { Content = postContent };

                        // SendAsync is not waited on; the first read of Result below blocks until
                        // the response arrives.
                        var response = client.SendAsync(request);
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        // The body is read and discarded, so result stays an empty string after a
                        // completed request.
                        _ = response.Result.Content.ReadAsStringAsync().Result;
                        // The caller's stream is disposed only when the request got this far;
                        // after an exception it is left to the caller.
                        stream?.Dispose();
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                result = ex.ToString();
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// POST 请求
        /// </summary>
        /// <param name="requestUrl">请求url</param>
        /// <param name="token"></param>
        /// <param name="filePath">文件全路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="isflag">是否携带其它参数</param>
        /// <param name="flag">携带的其它参数</param>
        /// <returns></returns>
        public static string PostForAlgorithm(string requestUrl, string token = "", string filePath = null, string fileName = null, bool isflag = true, string flag = "0")
        {
            // File-based form of PostForAlgorithmNew: the file at filePath is streamed as the
            // "files" part, and the return value follows the same empty-or-exception-text rule.
            var result = "";
            requestUrl = requestUrl.Replace("\\", "/");
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);

                logger.Info("开始请求接口：" + requestUrl);
                using (HttpClient client = new HttpClient())
                {
                    using (var postContent = new MultipartFormDataContent())
                    {
                        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                        client.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);
                        if (isflag)
                        {
                            postContent.Add(new StringContent(flag), "flag");
                        }
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            // The file is opened read-only with FileShare.Read; disposing
                            // postContent at the end of the using disposes the StreamContent and
                            // with it this file handle.
                            FileStream file = System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            postContent.Add(new StreamContent(file), "files", fileName);
                        }

                        var request = new HttpRequestMessage(HttpMethod.Post, requestUrl) { Content = postContent };

                        var response = client.SendAsync(request);
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                        // As in PostForAlgorithmNew, the body is discarded and result stays empty
                        // on completion.
                        _ = response.Result.Content.ReadAsStringAsync().Result;
                        logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                result = ex.ToString();
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// PUT 请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestJson"></param>
        public static ResponseResult<T> Put<T>(string requestUrl, string requestJson, string token = "",  int timeout = -1)
        {
            // Typed PUT of a JSON body; a null requestJson throws when building the content and
            // ends as an error result.
            var result = new ResponseResult<T>().ResultFail("", "");
            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);


                logger.Info("开始请求接口：" + requestUrl);
                using (HttpClient http = new HttpClient())
                {
                    StringContent content = new StringContent(requestJson);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    // -1 means the configured timeout; other values are taken as milliseconds, for
                    // example 30000 for 30 seconds.
                    timeout = timeout == -1 ? AppConfigHelper.TimeoutSetting : timeout;
                    http.Timeout = TimeSpan.FromMilliseconds(timeout);
                    if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

                    // Error status codes do not throw here; they go to the checker and the body is
                    // still parsed.
                    var response = http.PutAsync(requestUrl, content);
                    response.Wait();
                    HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                    result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);
                    if (result == null)
                    {
                        result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                    }
                    logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                }

            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                result = result.ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Delete 请求
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="requestJson"></param>
        public static ResponseResult<T> Delete<T>(string requestUrl, string requestJson = "", string token = "")
        {
            // Typed DELETE that sends a JSON body only when one is given; both branches parse the
            // reply the same way.
            var result = new ResponseResult<T>().ResultFail("", "");

            try
            {
                //设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
                HttpsSecuritySettings(requestUrl);

                logger.Info("开始请求接口：" + requestUrl);
                using (HttpClient http = new HttpClient())
                {
                    if (!string.IsNullOrWhiteSpace(token)) //填充请求相关内容
                        http.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
                    //设置发送请求的超时时间
                    http.Timeout = TimeSpan.FromMilliseconds(AppConfigHelper.TimeoutSetting);

                    // An empty or null requestJson sends a DELETE without any content.
                    if (string.IsNullOrEmpty(requestJson))
                    {
                        #region requestJson为空 添加content = null
                        using (var requstMsg = new HttpRequestMessage(HttpMethod.Delete, requestUrl))
                        {
                            // Leaves the request bodiless, so no Content-Type header is sent.
                            requstMsg.Content = null;
                            var response = http.SendAsync(requstMsg);
                            HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                            result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);
                            if (result == null)
                            {
                                result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                            }
                            logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                        }
                        #endregion
                    }
                    else
                    {
                        #region requestJson不为空 原方法
                        // A non-empty body is sent as UTF-8 JSON; the content and request message
                        // are both disposed when the response has been read.
                        using (var content = new StringContent(requestJson, Encoding.UTF8, "application/json"))
                        {
                            using (var requstMsg = new HttpRequestMessage(HttpMethod.Delete, requestUrl))
                            {
                                requstMsg.Content = content;
                                // Result blocks until the response arrives; failures reach the
                                // catch and become an error result.
                                var response = http.SendAsync(requstMsg);
                                HttpRequestStatusHelp.CheckHttpRequestStatus(response.Result.StatusCode);
                                result = JsonConvert.DeserializeObject<ResponseResult<T>>(response.Result.Content.ReadAsStringAsync().Result);
                                if (result == null)
                                {
                                    result = new ResponseResult<T>().ResultFail(response.Result.Content.ReadAsStringAsync().Result, "");
                                }
                                logger.Info($"请求接口结束，返回状态码为：{response.Result.StatusCode}");
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info("请求接口异常，具体为：" + ex.Message + Environment.NewLine + ex.StackTrace);
                result = result.ResultError(ex.Message, ex.StackTrace);
                if (ex is WebException webEx)
                {
                    var response = (HttpWebResponse)webEx.Response;
                    if (response != null)
                    {
                        HttpRequestStatusHelp.CheckHttpRequestStatus(response.StatusCode);
                    }
                }
            }
            return result;

        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 设置https请求，因为我们经常访问的网址有很多都是https格式的，如果不带如下两句代码，访问会失败，总报“建立 SSL 连接时遇到意外情况”错误。
        /// </summary>
        /// <param name="requestUrl"></param>
        public static void HttpsSecuritySettings(string requestUrl)
        {

            // Only URLs starting with "https", in any letter case, change the setting; plain http
            // calls leave it as it was.
            if (requestUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // The assignment replaces the whole protocol set for the process with TLS 1.2
                // alone, and every later connection that reads this setting, not only this
                // request, is affected.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
        }

        /// <summary>
        /// 证书正确验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool RemoteCertificateValidate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when SslPolicyErrors reports no problem; its
            // signature matches RemoteCertificateValidationCallback.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        #endregion
    }
}
