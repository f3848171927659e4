/*
 * Implements the IOssClient storage operations against Alibaba Cloud OSS through the Aliyun.OSS
 * SDK, working on the single bucket named by ClientConfig.LibraryBucket. Every operation gets its
 * SDK client through the AliClient property, which calls GetAliClient. For a key-based
 * configuration, the client built in Init is reused for the life of the object. For AliSts, the
 * client is rebuilt from temporary STS credentials fetched from LibraryRoot with a bearer token
 * from GetToken, one minute before those credentials expire. Local files are uploaded as 1 MiB
 * multipart parts, and one static lock shared by all instances serializes downloads to disk and
 * multipart uploads. The ProgressConf overloads report through its callbacks and check its cancel
 * flag.
 */
using Aliyun.OSS;
using Aliyun.OSS.Common;
using CommonTools.Result;
using Common.FileTools;
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace FileServer.SDK.Client
{
    /// <summary>
    /// 阿里oss客户端
    /// </summary>
    public class AliOssClient : IOssClient
    {
        /// <summary>
        /// Cached SDK client; for AliSts, GetAliClient replaces it once aliTokenExpireTime has
        /// passed.
        /// </summary>
        private OssClient _aliClient;
        /// <summary>
        /// Supplies the bucket (LibraryBucket), the endpoints (LibraryRoot and, for STS, Remark2)
        /// and, for key-based access, the keys (Username, Password).
        /// </summary>
        private ClientConfig _clientConfig;
        /// <summary>
        /// Static, so every instance in the process shares this one lock: only one download-to-file
        /// or multipart upload runs its read/write loop at a time.
        /// </summary>
        private static ReaderWriterLockSlim WriteLock = new ReaderWriterLockSlim();
        //大文件分片大小
        private long PARTSIZE = 1024 * 1024;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Held with the "Bearer " prefix already attached, so it is sent unchanged as the
        /// Authorization header value.
        /// </summary>
        private string _token;
        /// <summary>
        /// Local time after which GetToken requests a new token; DateTime.MinValue makes the next
        /// call request one.
        /// </summary>
        private DateTime _tokenExpireTime;

        /// <summary>
        /// Init runs here, so with LibraryType AliSts the constructor makes HTTP calls and throws
        /// if the STS credentials cannot be obtained.
        /// </summary>
        public AliOssClient(ClientConfig clientConfig)
        {
            _clientConfig = clientConfig;
            Init();
        }
        /// <summary>
        /// The supplied token is stored in _token, but _tokenExpireTime is still at its default
        /// minimum, so GetToken requests a new token first and returns this one only if that
        /// request fails.
        /// </summary>
        public AliOssClient(ClientConfig clientConfig, string token)
        {
            _clientConfig = clientConfig;
            _token = token;
            Init();
        }

        /// <summary>
        /// Chooses between STS credentials (fetched through GetAliClient) and a client built
        /// straight from the configured access keys.
        /// </summary>
        public void Init()
        {
            if (_clientConfig.LibraryType == Config.LibraryEnum.AliSts)
            {
                GetAliClient();
            }
            else
            {
                var endpoint = _clientConfig.LibraryRoot;
                var accessKeyId = _clientConfig.Username;
                var accessKeySecret = _clientConfig.Password;
                var conf = new ClientConfiguration();
                // 1000 × 60 × 100 = 6,000,000 ms, i.e. 100 minutes.
                conf.ConnectionTimeout = 1000 * 60 * 100;
                // Marks the bearer token as expired; the key-based path never calls GetToken
                // itself.
                _tokenExpireTime = DateTime.MinValue;
                // A client made from keys does not expire, so AliClient keeps it (only STS renews).
                aliTokenExpireTime = DateTime.MaxValue;
                this._aliClient = new OssClient(endpoint, accessKeyId, accessKeySecret, conf);
            }
        }
        /// <summary>
        /// Local time at which _aliClient must be rebuilt; for STS it is set one minute before the
        /// credentials expire.
        /// </summary>
        private DateTime aliTokenExpireTime;
        /// <summary>
        /// Returns the cached bearer token while it is valid; otherwise it requests a new one with
        /// a client_credentials grant. On a non-success status or any exception, it returns
        /// whatever _token already holds, which may be stale, the constructor's token, or null.
        /// </summary>
        public string GetToken()
        {
            if (!string.IsNullOrEmpty(_token) && DateTime.Now <= _tokenExpireTime)
            {
                return _token;
            }
            else
            {
                try
                {
                    using (var _httpClient = new HttpClient())
                    {
                        // Keeps only the scheme, host and port of LibraryRoot, so any path on it
                        // is dropped before "/connect/token" is appended. Uri.Port fills in the
                        // scheme default, so an https root with no port gets ":443" written out.
                        string uri = new Uri(_clientConfig.LibraryRoot) is var uriInfo ? $"{uriInfo.Scheme}://{uriInfo.Host}:{uriInfo.Port}/connect/token" : throw new Exception();
                        // Sets TLS 1.2 for the process before the request when the token URL is
                        // https.
                        HttpsSecuritySettings(uri);
                        var request = new HttpRequestMessage
                        {
                            Method = HttpMethod.Post,
                            RequestUri = new Uri(uri),
                            Content = new FormUrlEncodedContent(new Dictionary<string, string>
                        {
                          { "client_id", "tordaVan.file" },
                          { "grant_type", "client_credentials"},
                          { "client_secret", "" }
                         })
                        };
                        // Blocks the calling thread until the response arrives.
                        var response = _httpClient.SendAsync(request).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            var objToken = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                            this._token = $"Bearer " + objToken["access_token"]?.ToString();
                            string expires_in = objToken["expires_in"]?.ToString();
                            // expires_in is read as seconds; for example, 3600 keeps the token
                            // until one hour from now. A missing value makes int.Parse throw,
                            // which the catch below absorbs after _token has already been
                            // replaced.
                            _tokenExpireTime = DateTime.Now.AddSeconds(int.Parse(expires_in));
                            return _token;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                // Reached after a non-success status or a caught exception.
                return this._token;
            }
        }
        /// <summary>
        /// Returns the cached client while aliTokenExpireTime is in the future. Otherwise it
        /// refreshes the bearer token and GETs LibraryRoot to get new STS credentials, then builds
        /// a new OssClient with the security token. Every failure is rethrown, so any operation
        /// using AliClient throws when credentials cannot be obtained.
        /// </summary>
        public OssClient GetAliClient()
        {
            if (_aliClient != null && aliTokenExpireTime > DateTime.Now)
            {
                return _aliClient;
            }
            else
            {
                // If the refresh fails, the request still goes out with the old _token, or with no
                // Authorization header when _token is empty.
                GetToken();
                var endPoint = _clientConfig.LibraryRoot;
                try
                {
                    HttpsSecuritySettings(endPoint);
                    using (var httpClient = new HttpClient())
                    {
                        var request = new HttpRequestMessage();
                        if (!string.IsNullOrEmpty(_token))
                        {
                            request.Headers.Add("Authorization", _token);
                        }
                        request.Method = HttpMethod.Get;
                        request.RequestUri = new Uri(endPoint);
                        var resp = httpClient.SendAsync(request).Result;
                        if (resp.IsSuccessStatusCode)
                        {
                            var temp = resp.Content.ReadAsStringAsync().Result;
                            // The response wraps its payload in a Result object; ResultInfo must
                            // contain a "credentials" object with accessKeyId, accessKeySecret,
                            // securityToken and expiration.
                            Result<object> result = JsonConvert.DeserializeObject<Result<object>>(temp);
                            if (result.Success)
                            {
                                var stsToken = JObject.Parse(result.ResultInfo.ToString())["credentials"];
                                // In STS mode LibraryRoot is the credentials URL, so the OSS
                                // endpoint comes from Remark2.
                                var endpoint = _clientConfig.Remark2;
                                var accessKeyId = stsToken["accessKeyId"].ToString();
                                var accessKeySecret = stsToken["accessKeySecret"].ToString();
                                var stsTokenKey = stsToken["securityToken"].ToString();

                                TimeZoneInfo cstZone = TimeZoneInfo.Local;
                                // The expiration is read as UTC, moved one minute earlier and
                                // converted to local time so it can be compared with DateTime.Now.
                                // For example, 10:00 UTC on a UTC+8 machine gives 17:59 local, and
                                // the first call after that fetches new credentials.
                                aliTokenExpireTime = TimeZoneInfo.ConvertTimeFromUtc(stsToken["expiration"].Value<DateTime>().AddMinutes(-1), cstZone);
                                _aliClient = new OssClient(endpoint, accessKeyId, accessKeySecret, stsTokenKey);
                            }
                            else
                            {
                                // The message carries the server's Error value; the catch below
                                // rethrows it to the caller.
                                throw new Exception($"获取ststoken失败{result.Error}");
                            }
                        }
                        else
                        {
                            // Carries the HTTP status code when the credentials endpoint answers
                            // with a non-success status.
                            throw new Exception($"获取ststoken失败{resp.StatusCode}");
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                // A successful fetch has just assigned a new client here.
                return _aliClient;
            }

        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public bool DeleteFile(string cloudPath)
        {
            try
            {
                // The cloud path is passed through ToUrl before it is used as the object key;
                // every operation below does the same.
                cloudPath = cloudPath.ToUrl();
                AliClient.DeleteObject(this._clientConfig.LibraryBucket, cloudPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // true only means DeleteObject did not throw.
            return true;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="physicalPath"></param>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public bool DownLoadFile(string physicalPath, string cloudPath)
        {
            try
            {
                cloudPath = cloudPath.ToUrl();
                // The object is fetched before the local disk is touched, so a failing GetObject
                // throws without creating directories or the target file.
                var objesct = AliClient.GetObject(_clientConfig.LibraryBucket, cloudPath);
                string directoryName = Path.GetDirectoryName(physicalPath);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                using (var content = objesct.Content)
                {
                    byte[] data = new byte[1024];//缓冲区大小
                    try
                    {
                        // The shared static lock is taken before the target file is opened, so the
                        // whole copy runs while other instances' transfers wait.
                        WriteLock.EnterWriteLock();
                        // FileMode.Create truncates an existing file at physicalPath.
                        var stream = File.Open(physicalPath, FileMode.Create);
                        var size = 0;
                        // Copies in 1 KB chunks until Read returns 0 at the end of the object
                        // content.
                        while ((size = content.Read(data, 0, 1024)) != 0)
                        {
                            stream.Write(data, 0, size);
                        }
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Released in finally, so the lock is freed even when opening or writing
                        // the file throws.
                        WriteLock.ExitWriteLock();
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="physicalPath"></param>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public bool DownLoadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            try
            {
                // conf must not be null here. Cancellation is checked only once, before the
                // request; a download that has started runs to the end.
                if (conf.CancelState)
                {
                    conf.CancelCallback.Invoke();
                    return false;
                }
                // The SDK raises this event as the response content is read, and passes its
                // transferred and total byte counts to ProgressCallback.
                EventHandler<StreamTransferProgressArgs> handler = (sender, args) =>
                {
                    var transferredBytes = args.TransferredBytes;
                    var totalBytes = args.TotalBytes;
                    conf?.ProgressCallback?.Invoke(transferredBytes, totalBytes);
                };

                cloudPath = cloudPath.ToUrl();
                var req = new GetObjectRequest(_clientConfig.LibraryBucket, cloudPath);
                req.StreamTransferProgress += handler;
                var objesct = AliClient.GetObject(req);
                string directoryName = Path.GetDirectoryName(physicalPath);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                using (var content = objesct.Content)
                {
                    try
                    {
                        WriteLock.EnterWriteLock();
                        byte[] data = new byte[1024];//缓冲区大小
                        var stream = File.Open(physicalPath, FileMode.Create);
                        var size = 0;
                        while ((size = content.Read(data, 0, 1024)) != 0)
                        {
                            stream.Write(data, 0, size);
                        }
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        WriteLock.ExitWriteLock();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this method, including a failing GetObject, reaches
                // FailCallback with the exception text and is then rethrown.
                conf?.FailCallback?.Invoke(ex.ToString());
                throw ex;
            }
            // Success is reported with an empty string, after the file has been closed and the
            // lock released.
            conf?.SuccessCallback?.Invoke("");
            return true;
        }
        /// <summary>
        /// 云端文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool IsExist(string cloudPath)
        {
            bool exist = false;
            try
            {
                cloudPath = cloudPath.ToUrl();
                // The result comes straight from DoesObjectExist; SDK errors are rethrown.
                exist = AliClient.DoesObjectExist(_clientConfig.LibraryBucket, cloudPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return exist;
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public long GetFileSize(string cloudPath)
        {
            long length = 0;
            try
            {
                cloudPath = cloudPath.ToUrl();
                // A missing object gives 0 without a metadata request. Each AliClient access goes
                // through GetAliClient, so the two calls can use different client instances if STS
                // credentials roll over between them.
                if (AliClient.DoesObjectExist(_clientConfig.LibraryBucket, cloudPath))
                {
                    var meta = AliClient.GetObjectMetadata(_clientConfig.LibraryBucket, cloudPath);
                    // Taken from the object metadata, so the object content is not downloaded.
                    length = meta.ContentLength;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return length;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="physicalPath"></param>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public bool UploadFile(string physicalPath, string cloudPath)
        {
            try
            {
                cloudPath = cloudPath.ToUrl();
                var uploadId = "";
                try
                {
                    InitiateMultipartUploadRequest req
                        = new InitiateMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath);
                    // The upload id ties the parts below to one multipart upload until it is
                    // completed.
                    uploadId = AliClient.InitiateMultipartUpload(req).UploadId;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                FileInfo info = new FileInfo(physicalPath);
                long fileSize = info.Length;

                // Ceiling division by the 1 MiB part size. For example, a 2.5 MiB file (2,621,440
                // bytes) gives 2 with a remainder, so partCount becomes 3. A zero-length file
                // gives 0 parts, and Complete is then sent with an empty ETag list.
                long partCount = fileSize / PARTSIZE;

                if (fileSize % PARTSIZE != 0)
                {
                    partCount++;
                }
                var etag = new List<PartETag>();
                try
                {
                    // The static lock is held across every part upload, network calls included, so
                    // transfers of all other instances wait until the last part is sent.
                    WriteLock.EnterWriteLock();
                    // FileShare.ReadWrite lets the file be read even while other handles have it
                    // open for writing.
                    using (var fs = File.Open(physicalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        for (int i = 0; i < partCount; i++)
                        {
                            var file = i * PARTSIZE;
                            // Each UploadPart reads PartSize bytes from the shared stream's
                            // current position, so the stream is repositioned to the part's offset
                            // first.
                            fs.Seek(file, SeekOrigin.Begin);
                            // All parts are PARTSIZE except the last; in the 2.5 MiB example, part
                            // 3 is 2,621,440 − 2,097,152 = 524,288 bytes.
                            var partSize = PARTSIZE < (fileSize - file) ? PARTSIZE : (fileSize - file);
                            var request = new UploadPartRequest(_clientConfig.LibraryBucket, cloudPath, uploadId)
                            {
                                InputStream = fs,
                                PartSize = partSize,
                                PartNumber = i + 1
                            };
                            // 调用UploadPart接口执行相应的分片上传操作。
                            var result = AliClient.UploadPart(request);
                            // ETags are collected in part order; Complete needs every one of them
                            // to assemble the object.
                            etag.Add(result.PartETag);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    WriteLock.ExitWriteLock();
                }
                try
                {
                    // Completion turns the uploaded parts into the object at cloudPath; until
                    // then, the object does not appear under that key.
                    var req = new CompleteMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath, uploadId);
                    foreach (var e in etag)
                    {
                        req.PartETags.Add(e);
                    }
                    var res = AliClient.CompleteMultipartUpload(req);
                    return true;
                }
                catch (Exception ex)
                {
                    // Only these configuration fields are logged; Username, Password and the
                    // remark fields are left out.
                    var safeConfig = new
                    {
                        _clientConfig.Id,
                        _clientConfig.LibraryName,
                        _clientConfig.LibraryRoot,
                        _clientConfig.LibraryBucket,
                        _clientConfig.LibraryType
                    };
                    // Evaluating AliClient == null calls GetAliClient again, which can itself make
                    // HTTP calls or throw.
                    _logger.Error(ex, $"AliOSS文件上传失败，连接配置：{JsonConvert.SerializeObject(safeConfig)}，连接对象是否为空：{AliClient == null}");
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取文件流
        /// </summary>
        /// <param name="fileId"></param>
        public bool GetFileById(string fileId, out Stream stream, out string fileName)
        {
            try
            {
                fileId = fileId.ToUrl();
                var objesct = AliClient.GetObject(_clientConfig.LibraryBucket, fileId);
                // The whole object is buffered in memory and the stream is rewound to 0, so the
                // caller reads it from the start; the caller owns and disposes it.
                stream = new MemoryStream();
                objesct.Content.CopyTo(stream);
                stream.Seek(0, SeekOrigin.Begin);
                // The name comes from the converted key via GetFileName.
                fileName = fileId.GetFileName();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetFileByCloudPath(string cloudPath, out Stream stream, out string fileName)
        {
            try
            {
                cloudPath = cloudPath.ToUrl();
                var objesct = AliClient.GetObject(_clientConfig.LibraryBucket, cloudPath);
                stream = new MemoryStream();
                objesct.Content.CopyTo(stream);
                stream.Seek(0, SeekOrigin.Begin);
                fileName = cloudPath.GetFileName();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="localFileStream"></param>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public bool UploadFile(Stream localFileStream, string cloudPath)
        {
            var result = false;
            try
            {
                cloudPath = cloudPath.ToUrl();
                // One PutObject call sends the stream without parts, progress or the shared lock.
                AliClient.PutObject(_clientConfig.LibraryBucket, cloudPath, localFileStream);
                result = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// 获取文件列表
        /// </summary>
        /// <param name="cloudPath"></param>
        /// <returns></returns>
        public List<string> GetFileList(string cloudPath)
        {
            var list = new List<string>();
            try
            {
                cloudPath = cloudPath.ToUrl();
                ObjectListing result = null;
                string nextMarker = string.Empty;
                do
                {
                    // Pages of at most 100 keys with a plain prefix match, so keys nested under
                    // cloudPath at any depth are returned. For example, 250 matching keys take
                    // three requests returning 100, 100 and 50.
                    var listObjectsRequest = new ListObjectsRequest(_clientConfig.LibraryBucket)
                    {
                        Marker = nextMarker,
                        MaxKeys = 100,
                        Prefix = cloudPath
                    };
                    result = AliClient.ListObjects(listObjectsRequest);
                    foreach (var summary in result.ObjectSummaries)
                    {
                        // Each key is also written to standard output.
                        Console.WriteLine(summary.Key);
                        list.Add(summary.Key);
                    }
                    // The next request resumes after NextMarker; the loop stops when the listing
                    // is no longer truncated.
                    nextMarker = result.NextMarker;
                } while (result.IsTruncated);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Same multipart flow as the plain file upload, with cancellation checked before the
        /// upload starts and before each part, and with progress reported after each part.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            try
            {
                cloudPath = cloudPath.ToUrl();
                var uploadId = "";
                try
                {
                    // Checked before an upload id exists, so there is nothing to abort. The method
                    // returns false without FailCallback.
                    if (conf.CancelState)
                    {
                        conf.CancelCallback.Invoke();
                        return false;
                    }
                    InitiateMultipartUploadRequest req
                        = new InitiateMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath);
                    uploadId = AliClient.InitiateMultipartUpload(req).UploadId;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                FileInfo info = new FileInfo(physicalPath);
                long fileSize = info.Length;

                long partCount = fileSize / PARTSIZE;

                if (fileSize % PARTSIZE != 0)
                {
                    partCount++;
                }
                var etag = new List<PartETag>();
                try
                {
                    WriteLock.EnterWriteLock();
                    using (var fs = File.Open(physicalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        for (int i = 0; i < partCount; i++)
                        {
                            // Cancelling mid-upload aborts the multipart upload so the parts
                            // already sent are discarded. The return inside try still runs the
                            // finally that releases the lock.
                            if (conf.CancelState)
                            {
                                conf.CancelCallback.Invoke();
                                AliClient.AbortMultipartUpload(new AbortMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath, uploadId));
                                return false;
                            }
                            var file = i * PARTSIZE;
                            fs.Seek(file, SeekOrigin.Begin);
                            var partSize = PARTSIZE < (fileSize - file) ? PARTSIZE : (fileSize - file);
                            var request = new UploadPartRequest(_clientConfig.LibraryBucket, cloudPath, uploadId)
                            {
                                InputStream = fs,
                                PartSize = partSize,
                                PartNumber = i + 1
                            };
                            // 调用UploadPart接口执行相应的分片上传操作。
                            var result = AliClient.UploadPart(request);
                            etag.Add(result.PartETag);
                            // Progress is cumulative bytes sent: for the 2.5 MiB example, the
                            // calls report 1,048,576, then 2,097,152, then 2,621,440, each against
                            // 2,621,440.
                            var progressSize = file + partSize;
                            var totalSiza = fileSize;
                            conf?.ProgressCallback?.Invoke(progressSize, totalSiza);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    WriteLock.ExitWriteLock();
                }
                try
                {
                    var req = new CompleteMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath, uploadId);
                    foreach (var e in etag)
                    {
                        req.PartETags.Add(e);
                    }
                    // The completion result is serialized to JSON and handed to SuccessCallback.
                    var res = JsonConvert.SerializeObject(AliClient.CompleteMultipartUpload(req));
                    conf?.SuccessCallback?.Invoke(res);
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                // Every exception thrown after the cancel checks, including failures to start or
                // complete the upload, reaches FailCallback before being rethrown.
                conf?.FailCallback?.Invoke(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// The stream must support Length and Seek, since parts are located by offset. Unlike the
        /// file overload, no cancel check runs before the upload id is created; a cancel set
        /// beforehand is handled at the first part by aborting.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf)
        {

            try
            {
                cloudPath = cloudPath.ToUrl();
                var uploadId = "";
                try
                {
                    InitiateMultipartUploadRequest req
                        = new InitiateMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath);
                    uploadId = AliClient.InitiateMultipartUpload(req).UploadId;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                long fileSize = localFileStream.Length;

                long partCount = fileSize / PARTSIZE;

                if (fileSize % PARTSIZE != 0)
                {
                    partCount++;
                }
                var etag = new List<PartETag>();
                try
                {
                    WriteLock.EnterWriteLock();
                    // The using block disposes the caller's stream when the part loop ends,
                    // whether it ends by finishing, cancelling or throwing.
                    using (var fs = localFileStream)
                    {
                        for (int i = 0; i < partCount; i++)
                        {
                            if (conf.CancelState)
                            {
                                conf.CancelCallback.Invoke();
                                AliClient.AbortMultipartUpload(new AbortMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath, uploadId));
                                return false;
                            }
                            var file = i * PARTSIZE;
                            fs.Seek(file, SeekOrigin.Begin);
                            var partSize = PARTSIZE < (fileSize - file) ? PARTSIZE : (fileSize - file);
                            var request = new UploadPartRequest(_clientConfig.LibraryBucket, cloudPath, uploadId)
                            {
                                InputStream = fs,
                                PartSize = partSize,
                                PartNumber = i + 1
                            };
                            // 调用UploadPart接口执行相应的分片上传操作。
                            var result = AliClient.UploadPart(request);
                            etag.Add(result.PartETag);
                            var progressSize = file + partSize;
                            var totalSiza = fileSize;
                            conf?.ProgressCallback?.Invoke(progressSize, totalSiza);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    WriteLock.ExitWriteLock();
                }
                try
                {
                    var req = new CompleteMultipartUploadRequest(_clientConfig.LibraryBucket, cloudPath, uploadId);
                    foreach (var e in etag)
                    {
                        req.PartETags.Add(e);
                    }
                    var res = JsonConvert.SerializeObject(AliClient.CompleteMultipartUpload(req));
                    conf?.SuccessCallback?.Invoke(res);
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                conf?.FailCallback?.Invoke(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
        }

        /// <summary>
        /// Sets ServicePointManager.SecurityProtocol, a process-wide setting, to TLS 1.2 whenever
        /// the URL starts with "https" in any letter case. It therefore affects every later
        /// connection in the process, not just this client's.
        /// </summary>
        public static void HttpsSecuritySettings(string requestUrl)
        {
            // 防止HTTPS连接的问题
            if (requestUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                //设置SSL加密方式
                System.Net.ServicePointManager.SecurityProtocol =
                    System.Net.SecurityProtocolType.Tls12;
            }
        }
        /// <summary>
        /// Has the RemoteCertificateValidationCallback signature and accepts a certificate only
        /// when the SSL policy reported no errors.
        /// </summary>
        public static bool RemoteCertificateValidate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Every access goes through GetAliClient, so each use may renew STS credentials or throw
        /// when they cannot be fetched.
        /// </summary>
        private OssClient AliClient
        {
            get
            {
                return GetAliClient();
            }
        }
    }
}
