/*
 * Performs file operations against a remote file service over HTTP for callers of IOssClient:
 * upload, download, delete, listing, existence checks and size lookups, with files addressed by a
 * bucket and a full cloud path. Every operation builds its URL from ClientConfig.LibraryRoot, a
 * fixed API route and usually LibraryBucket, then adds the cached _token as the Authorization
 * header when it is non-empty. Each request is sent synchronously by blocking on .Result. JSON
 * endpoints return a CommonTools.Result.Result envelope, and its Success flag decides the method's
 * result. _token and _tokenExpireTime are refreshed only inside GetAiToken, which the constructors
 * call before Init.
 */
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Common.FileTools;
namespace FileServer.SDK.Client
{
    public class LocalOssClient : IOssClient
    {
        /// <summary>
        /// Supplies LibraryRoot, the base of every URL built here, and LibraryBucket, which most
        /// endpoints receive as bucketName.
        /// </summary>
        private ClientConfig _clientConfig;
        /// <summary>
        /// Holds the complete Authorization header value, so it is added exactly as stored. It may
        /// come from the token endpoint, with the "Bearer " prefix already applied, or from the
        /// second constructor as given. Null or empty means requests go out without the header.
        /// </summary>
        private string _token;

        /// <summary>
        /// A local-clock deadline after which GetAiToken fetches again. It stays at DateTime's
        /// default, MinValue, until a token response is parsed. So after the second constructor
        /// stores a caller token, any call to GetAiToken fetches a new one, because Now is always
        /// later than MinValue.
        /// </summary>
        private DateTime _tokenExpireTime;

        /// <summary>
        /// 获取OSS授权
        /// </summary>
        /// <returns></returns>
        public string GetAiToken()
        {
            // Fetches only when nothing is cached or the local clock has passed the stored expiry.
            // Otherwise the cached string is returned with no network call.
            if (string.IsNullOrEmpty(_token)||DateTime.Now> _tokenExpireTime)
            {
                
                // Every exception in the fetch is caught and dropped. The method then falls
                // through to return whatever _token holds, which may be null.
                try
                {
                    using (var client = new HttpClient())
                    {
                        // The token endpoint sits directly under LibraryRoot. For example, a root
                        // R gives R/connect/token.
                        string tokenUrl = _clientConfig.LibraryRoot+ "/connect/token";

                        // A form-encoded POST using the OAuth 2.0 client_credentials grant.
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(tokenUrl),
                            Content = new FormUrlEncodedContent(new Dictionary<string, string>
                            {
                                {"client_id", "tordaVan.file"},
                                {"grant_type", "client_credentials"},
                                {"client_secret", ""}
                            })
                        };

                        // A non-success status skips the parsing below. The cached token is then
                        // returned unchanged.
                        HttpResponseMessage response = client.SendAsync(request).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            JObject result = JObject.Parse(response.Content.ReadAsStringAsync().Result);

                            // The prefix is stored with the token, which is why callers add _token
                            // to the header without adding a scheme.
                            _token = "Bearer " + result["access_token"];
                            
                            string model = result["expires_in"]?.ToString();
                            // Expiry is the local time plus expires_in seconds; for example, 3600
                            // gives one hour from now. If expires_in is missing or not an integer,
                            // int.Parse throws after _token has already been replaced. The new
                            // token is then kept with the old expiry and returned from the final
                            // line.
                            _tokenExpireTime = DateTime.Now.AddSeconds(int.Parse(model));


                            return _token;
                        }
                    }

                }
                catch (Exception)
                {
                 
                }
            }
            // Reached on a cache hit, on a non-success status, or after a caught exception.
            return _token;
        }
        /// <summary>
        /// _clientConfig must be set before the token fetch, because GetAiToken reads LibraryRoot.
        /// Building this client therefore makes a blocking network call.
        /// </summary>
        public LocalOssClient(ClientConfig clientConfig)
        {
            _clientConfig = clientConfig;
            _token = GetAiToken();
            Init();
        }

        /// <summary>
        /// A supplied token is stored and sent verbatim in Authorization. Only a null or empty
        /// token triggers a fetch from the token endpoint.
        /// </summary>
        public LocalOssClient(ClientConfig clientConfig, string token)
        {
            _clientConfig = clientConfig;
            _token = token;
            if (string.IsNullOrEmpty(token))
            {
                _token = GetAiToken();
            }


            Init();
        }

        public void Init()
        {

        }


        /// <summary>
        /// Sends a DELETE with the bucket and the escaped path in the query. On a 2xx status it
        /// returns the envelope's Success flag; any other status is thrown as an exception.
        /// </summary>
        public bool DeleteFile(string cloudPath)
        {


            string APILink = "fileApi/FileService/DeleteFile";
            // cloudPath is escaped in the query, so characters such as '&', '#' or '+' reach the
            // server as they are.
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            try
            {


               
                // A new HttpClient is created and disposed for each call; every operation in this
                // class follows the same pattern.
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Delete;
                    http.RequestUri = new Uri(path);
                    HttpResponseMessage resp = client.SendAsync(http).Result;
                   
                    if (resp.IsSuccessStatusCode)
                    {
                        HttpContent hc = resp.Content;
                        string strContent = hc.ReadAsStringAsync().Result;
                        // The body must be a JSON Result envelope. An empty body deserializes to
                        // null, and reading Success then throws NullReferenceException.
                        var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<object>>(strContent);
                        if (result.Success)
                        {
                            return true;
                        }

                        return false;

                        
                    }
                  
                    // Reached only for non-2xx statuses. The message means "file deletion failed",
                    // and the response's ToString text becomes the inner exception.
                    throw new Exception("文件删除失败", new Exception(resp.ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Creates the target directory, then POSTs to DownLoadObject. On 2xx it streams the body
        /// into physicalPath, and FileMode.Create overwrites any existing file. On any other status
        /// it returns DownLoadFileById's result, passing cloudPath as the id. So false here means
        /// the id download also got a non-2xx status.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string cloudPath)
        {


            string APILink = "fileApi/FileService/DownLoadObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            bool flag = false;
            try
            {
                // GetDirectoryName returns an empty string for a bare name such as "a.txt". The
                // check skips CreateDirectory in that case, and the file is written relative to
                // the current directory.
                string directoryName = Path.GetDirectoryName(physicalPath);
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
              
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http= new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Post;
                    http.RequestUri = new Uri(path);
                   
                    HttpResponseMessage response = client.SendAsync(http).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        // Both streams are disposed before the method returns, which releases the
                        // local file handle.
                        using (Stream inputStream = response.Content.ReadAsStreamAsync().Result)
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create))
                        {
                            inputStream.CopyTo(fs);
                            flag = true;
                        }
                      
                        flag = true;
                        return flag;
                    }
                    else
                    {
                        //如果路径下载拿不到，按照表中数据id下载
                        return DownLoadFileById(physicalPath, cloudPath);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like the two-argument overload, with callbacks added. After a path download
        /// succeeds, it reports progress once as (length, length), then reports success with an
        /// empty message. The id fallback invokes no callbacks.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {


            string APILink = "fileApi/FileService/DownLoadObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            bool flag = false;
            try
            {
                string directoryName = Path.GetDirectoryName(physicalPath);
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Post;
                    http.RequestUri = new Uri(path);

                    HttpResponseMessage response = client.SendAsync(http).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        Stream stream = response.Content.ReadAsStreamAsync().Result;
                        // The length is read before copying and later passed as both the done and
                        // total values. For example, a 2048-byte body reports (2048, 2048), and no
                        // intermediate progress is sent.
                        long logth = stream.Length;
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create))
                        {

                            stream.CopyTo(fs);
                            flag = true;
                        }

                        flag = true;
                        //回调
                        conf?.ProgressCallback?.Invoke(logth, logth);
                        conf?.SuccessCallback?.Invoke("");
                        return flag;
                    }
                    else
                    {
                        //如果路径下载拿不到，按照表中数据id下载
                        return DownLoadFileById(physicalPath, cloudPath);
                    }
                }
            }
            catch (Exception e)
            {
                // FailCallback receives the exception text before the rethrow, so the caller
                // learns of the failure through both the callback and the exception.
                conf?.FailCallback?.Invoke(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Follows DownLoadFile's flow but targets DownLoadObjectById with the given id. A non-2xx
        /// status returns false instead of throwing, and there is no further fallback.
        /// </summary>
        private bool DownLoadFileById(string physicalPath, string fileId)
        {


            string APILink = "fileApi/FileService/DownLoadObjectById";
            // Unlike GetFileById, this request also sends bucketName.
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileId=" + Uri.EscapeDataString(fileId);
            bool flag = false;
            try
            {
                string directoryName = Path.GetDirectoryName(physicalPath);
                if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Post;
                    http.RequestUri = new Uri(path);

                    HttpResponseMessage response = client.SendAsync(http).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        using (Stream inputStream = response.Content.ReadAsStreamAsync().Result)
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create))
                        {
                            inputStream.CopyTo(fs);
                            flag = true;
                        }

                        flag = true;
                        return flag;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // Reached only when the status was not 2xx.
            return flag;
        }

        /// <summary>
        /// POSTs to DoesFileExist. The envelope's ResultInfo is a JSON object whose "exist" field
        /// decides the answer.
        /// </summary>
        public bool IsExist(string cloudPath)
        {


            string APILink = "fileApi/FileService/DoesFileExist";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
         
            try
            {
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Post;
                    http.RequestUri = new Uri(path);
                    HttpResponseMessage resp = client.SendAsync(http).Result;
                    if (resp.IsSuccessStatusCode)
                    {
                        HttpContent hc = resp.Content;
                        string strContent = hc.ReadAsStringAsync().Result;
                        var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<JObject>>(strContent);
                        if (result.Success)
                        {

                            // Json.NET renders a JSON boolean true as "True", so that value
                            // matches. The JSON string "true" renders in lower case and yields
                            // false.
                            if (result.ResultInfo["exist"].ToString() == "True")
                            {
                                return true;
                            }

                            return false;
                        }

                        // Success false is raised as an error here, not read as "does not exist".
                        // ResultInfo's text is carried in the inner exception.
                        throw new Exception("判断文件是否存在失败", new Exception(result.ResultInfo.ToString()));

                    }

                    // A non-2xx status is raised with the same "existence check failed" message,
                    // wrapping the response text.
                    throw new Exception("判断文件是否存在失败", new Exception(resp.ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Opens the local file with FileShare.ReadWrite, so other handles may stay open for
        /// writing. The file is sent as a multipart part named "file" in a PUT to PutObject.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath)
        {


            string APILink = "fileApi/FileService/PutObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            string inputName = @"file";
            try
            {


                using (var client = new HttpClient())
                {
                    using (var content = new MultipartFormDataContent())
                    {

                        FileStream file = File.Open(physicalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        // The part's file name comes from the local path. The stored location
                        // comes from cloudPath in the query.
                        content.Add(new StreamContent(file), inputName, PathHelper.GetFileName(physicalPath));
                        
                       
                        HttpRequestMessage http = new HttpRequestMessage();
                        if (!string.IsNullOrEmpty(_token))
                        {
                            http.Headers.Add("Authorization", _token);
                        }

                        http.Method = HttpMethod.Put;
                        http.RequestUri = new Uri(path);
                        http.Content = content;
                        HttpResponseMessage resp = client.SendAsync(http).Result;
                        // The close must come after SendAsync completes, because the request body
                        // is read from this stream during the send.
                        file.Close();
                        if (resp.IsSuccessStatusCode)
                        {
                            HttpContent hc = resp.Content;
                            string strContent = hc.ReadAsStringAsync().Result;
                            var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<object>>(strContent);
                            if (result.Success)
                            {
                                return true;
                            }
                            // A 2xx reply whose envelope reports Success false returns false
                            // instead of throwing.
                            return false;
                            
                        }

                        throw new Exception("文件上传失败", new Exception(resp.ToString()));

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks a file up by id alone, with no bucketName. On success it hands back the response
        /// stream and the Content-Disposition file name.
        /// </summary>
        public bool GetFileById(string fileId, out Stream stream, out string fileName)
        {


            string APILink = "fileApi/FileService/DownLoadObjectById";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?fileId=" + Uri.EscapeDataString(fileId);

            // Placeholder values for the out parameters; the success path replaces both.
            stream = new MemoryStream();

            fileName = "";
            try
            {
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Post;
                    http.RequestUri = new Uri(path);
                    HttpResponseMessage response = client.SendAsync(http).Result;
                    // The body is first read as text and compared with a fixed error marker, so a
                    // 2xx reply whose body is exactly that text counts as failure. SendAsync
                    // buffers the body by default, which lets it be read again as a stream below.
                    if (response.IsSuccessStatusCode&&response.Content.ReadAsStringAsync().Result!= "The File Is Error")
                    {

                        HttpContent res = response.Content;
                        
                        stream = res.ReadAsStreamAsync().Result;
                        // Null when the reply has no Content-Disposition header. A quoted file
                        // name keeps its quotes as the header carries them.
                        fileName = res.Headers.ContentDisposition?.FileName;
                        return true;
                    }

                    // The message means "file download failed"; it covers non-2xx statuses and the
                    // error-marker body.
                    throw new Exception("文件下载失败", new Exception(response.ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// The path-based counterpart of GetFileById, posting to DownLoadObject with the bucket. A
        /// non-2xx status returns false instead of throwing, with stream left as an empty
        /// MemoryStream and fileName as "".
        /// </summary>
        public bool GetFileByCloudPath(string cloudPath, out Stream stream, out string fileName)
        {


            string APILink = "fileApi/FileService/DownLoadObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);

            stream = new MemoryStream();

            fileName = "";
            bool flag = false;
            try
            {
                using (var client = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        request.Headers.Add("Authorization", _token);

                    }

                    request.Method = HttpMethod.Post;
                    request.RequestUri = new Uri(path);
                  
                    HttpResponseMessage response = client.SendAsync(request).Result;
                    if (response.IsSuccessStatusCode)
                    {

                        HttpContent res = response.Content;

                        stream = res.ReadAsStreamAsync().Result;
                        // There is no null check here, so a 2xx reply without a
                        // Content-Disposition header throws NullReferenceException.
                        fileName = res.Headers.ContentDisposition.FileName;
                        flag = true;
                        return flag;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return flag;

        }

        /// <summary>
        /// Uploads a caller-supplied stream, read from its current position. The part's file name
        /// is taken from cloudPath, since there is no local path.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath)
        {


            string APILink = "fileApi/FileService/PutObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            string inputName = @"file";
            try
            {



                using (var client = new HttpClient())
                {
                    // Disposing the multipart content at the end of this block also disposes its
                    // StreamContent, and with it localFileStream. The caller cannot reuse the
                    // stream after this method.
                    using (var content = new MultipartFormDataContent())
                    {

                        content.Add(new StreamContent(localFileStream), inputName, PathHelper.GetFileName(cloudPath));

                       
                        HttpRequestMessage http = new HttpRequestMessage();
                        if (!string.IsNullOrEmpty(_token))
                        {
                            http.Headers.Add("Authorization", _token);
                        }
                        http.Method = HttpMethod.Put;
                        http.RequestUri = new Uri(path);
                        http.Content = content;
                        HttpResponseMessage resp = client.SendAsync(http).Result;


                        if (resp.IsSuccessStatusCode)
                        {
                            HttpContent hc = resp.Content;
                            string strContent = hc.ReadAsStringAsync().Result;
                            var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<object>>(strContent);
                            if (result.Success)
                            {
                                return true;
                            }
                            // Success false in the envelope returns false. Only a non-2xx status
                            // throws.
                            return false;

                        }

                        throw new Exception("文件上传失败", new Exception(resp.ToString()));

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// GETs the folder listing, passing folderFullName. Success returns ResultInfo as sent;
        /// Success false returns null; a non-2xx status throws. Callers must therefore handle a
        /// null list.
        /// </summary>
        public List<string> GetFileList(string cloudPath)
        {


            string APILink = "fileApi/FileService/GetFileListForFolder";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&folderFullName=" + Uri.EscapeDataString(cloudPath);
            try
            {
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Get;
                    http.RequestUri = new Uri(path);
                   
                    HttpResponseMessage resp = client.SendAsync(http).Result;
               
                    if (resp.IsSuccessStatusCode)
                    {
                        HttpContent hc = resp.Content;
                        string strContent = hc.ReadAsStringAsync().Result;
                        var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<List<string>>>(strContent);

                        if (result.Success)
                        {
                            return result.ResultInfo;
                        }
                        else
                        {
                            return null;
                        }


                    }
                    // The message means "file list retrieval failed".
                    throw new Exception("文件列表获取失败", new Exception(resp.ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like the path upload, but calls ProgressCallback and then SuccessCallback only
        /// after the envelope reports Success. A Success false reply returns false and invokes
        /// neither callback.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {


            string APILink = "fileApi/FileService/PutObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);

            string inputName = @"file";
            try
            {



                using (var client = new HttpClient())
                {
                    using (var content = new MultipartFormDataContent())
                    {

                        FileStream file = File.Open(physicalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        // The file size is captured before sending, for one final progress report.
                        // For example, a 10485760-byte file reports (10485760, 10485760).
                        long logth = file.Length;
                        content.Add(new StreamContent(file), inputName, PathHelper.GetFileName(physicalPath));


                        HttpRequestMessage http = new HttpRequestMessage();
                        if (!string.IsNullOrEmpty(_token))
                        {
                            http.Headers.Add("Authorization", _token);
                        }
                        http.Method = HttpMethod.Put;
                        http.RequestUri = new Uri(path);
                        http.Content = content;
                        HttpResponseMessage resp = client.SendAsync(http).Result;

                        file.Close();
                        if (resp.IsSuccessStatusCode)
                        {
                            HttpContent hc = resp.Content;
                            string strContent = hc.ReadAsStringAsync().Result;
                            var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<object>>(strContent);
                            if (result.Success)
                            {
                                //回调
                                conf?.ProgressCallback?.Invoke(logth, logth);
                                conf?.SuccessCallback?.Invoke("");
                                return true;
                            }

                            return false;

                        }

                        throw new Exception("文件上传失败", new Exception(resp.ToString()));

                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a non-2xx status, reaches FailCallback with its full
                // text before it is rethrown.
                conf?.FailCallback?.Invoke(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// The stream counterpart of the callback upload. Its callbacks follow the same rules, and
        /// it also disposes localFileStream as in the non-callback stream overload.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf)
        {


            string APILink = "fileApi/FileService/PutObject";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);

            string inputName = @"file";
            try
            {



                using (var client = new HttpClient())
                {
                    using (var content = new MultipartFormDataContent())
                    {

                        // Length requires a seekable stream; a non-seekable one throws
                        // NotSupportedException, which the catch reports through FailCallback.
                        // Length is the full stream size, regardless of the current position.
                        long logth = localFileStream.Length;
                        content.Add(new StreamContent(localFileStream), inputName, PathHelper.GetFileName(cloudPath));


                        HttpRequestMessage http = new HttpRequestMessage();
                        if (!string.IsNullOrEmpty(_token))
                        {
                            http.Headers.Add("Authorization", _token);
                        }

                        http.Method = HttpMethod.Put;
                        http.RequestUri = new Uri(path);
                        http.Content = content;
                        HttpResponseMessage resp = client.SendAsync(http).Result;


                        if (resp.IsSuccessStatusCode)
                        {
                            HttpContent hc = resp.Content;
                            string strContent = hc.ReadAsStringAsync().Result;
                            var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<object>>(strContent);
                            if (result.Success)
                            {
                                //回调
                                conf?.ProgressCallback?.Invoke(logth, logth);
                                conf?.SuccessCallback?.Invoke("");
                                return true;
                            }

                            return false;

                        }

                        throw new Exception("文件上传失败", new Exception(resp.ToString()));

                    }
                }
            }
            catch (Exception e)
            {
                // Reports the exception text before the rethrow, as in the path overload.
                conf?.FailCallback?.Invoke(e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// GETs the stored size in bytes from the envelope's long ResultInfo. Success false returns
        /// 0, so callers see 0 both for an empty file and for a failure the server reports.
        /// </summary>
        public long GetFileSize(string cloudPath)
        {


            string APILink = "fileApi/FileService/GetFileSize";
            string path = _clientConfig.LibraryRoot + "/" + APILink + "?bucketName=" + _clientConfig.LibraryBucket +
                          "&fileFullName=" + Uri.EscapeDataString(cloudPath);
            try
            {
                using (var client = new HttpClient())
                {
                    HttpRequestMessage http = new HttpRequestMessage();
                    if (!string.IsNullOrEmpty(_token))
                    {
                        http.Headers.Add("Authorization", _token);
                    }

                    http.Method = HttpMethod.Get;
                    http.RequestUri = new Uri(path);

                    HttpResponseMessage resp = client.SendAsync(http).Result;

                    if (resp.IsSuccessStatusCode)
                    {
                        HttpContent hc = resp.Content;
                        string strContent = hc.ReadAsStringAsync().Result;
                        var result = JsonConvert.DeserializeObject<CommonTools.Result.Result<long>>(strContent);

                        if (result.Success)
                        {
                            return result.ResultInfo;
                        }
                        else
                        {
                            return 0;
                        }


                    }
                    // Reached only for non-2xx statuses, wrapping the response text as the inner
                    // exception.
                    throw new Exception("文件列表获取失败", new Exception(resp.ToString()));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

       

        public void Disconnect()
        {

        }
    }
}
