/*
 * Implements IOssClient on top of the Qiniu Storage SDK. The constructor stores the ClientConfig
 * and calls Init, which builds the Mac credential from Username and Password and a Config fixed to
 * the North China zone. The methods that reach the service read those two fields. Delete, stat and
 * list calls go through a new BucketManager against LibraryBucket on each call. Downloads sign a
 * private URL on the host named by Remark1 and fetch it with a new HttpClient, blocking on the
 * async calls. Uploads sign a put policy scoped to bucket:key and send the data through
 * ResumableUploader.
 */
using Common.FileTools;
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;
using Qiniu.Http;
using Qiniu.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace FileServer.SDK.Client
{
    public class QiniuOssClient : IOssClient
    {
        /// <summary>
        /// Signs bucket requests, private download URLs and upload tokens; it stays null until Init
        /// runs.
        /// </summary>
        private Qiniu.Util.Mac _mac;
        private ClientConfig _clientConfig;
        /// <summary>
        /// SDK settings shared by every BucketManager and ResumableUploader created here, so a
        /// change to it after Init affects every later call.
        /// </summary>
        private Qiniu.Storage.Config _config;

        /// <summary>
        /// 8 * 1024 * 1024 = 8,388,608 bytes.
        /// </summary>
        private long PARTSIZE = 8 * 1024 * 1024;

        /// <summary>
        /// Init runs straight after the config is stored, because every service call needs _mac and
        /// _config already built.
        /// </summary>
        public QiniuOssClient(ClientConfig clientConfig)
        {
            _clientConfig = clientConfig;
            this.Init();
        }

        /// <summary>
        /// Returns true only when the SDK reports status 200. Any other code, and any exception,
        /// gives false, so a missing key and a network failure look the same to the caller.
        /// </summary>
        public bool DeleteFile(string cloudPath)
        {
            try
            {
                var bucketManager = new Qiniu.Storage.BucketManager(_mac, _config);
                return bucketManager.Delete(_clientConfig.LibraryBucket, cloudPath).Code == 200;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Disconnect()
        {
                    }

        /// <summary>
        /// Writes the object to physicalPath, creating its folder first. A non-success HTTP status
        /// returns false before the local file is opened, so an existing file is only replaced
        /// after a success status.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string cloudPath)
        {
            try
            {
                string saveDirectory = DirectoryHelper.GetDirectoryByFileName(physicalPath);
                if (!Directory.Exists(saveDirectory))
                {
                    Directory.CreateDirectory(saveDirectory);
                }
                // Remark1 is used as a bare host name, and the scheme is fixed to http.
                string domainOfBucket = "http://" + _clientConfig.Remark1;
                string key = cloudPath;
                // The signed URL expires 3600 seconds after it is created.
                string url = Qiniu.Storage.DownloadManager.CreatePrivateUrl(_mac, domainOfBucket, key, 3600);
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage();
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(url);

                    // .Result blocks the calling thread; with the default completion option the
                    // whole body is read before this returns. Errors arrive as AggregateException
                    // and end in the catch below.
                    var responseMessage = httpClient.SendAsync(request).Result;
                    if (responseMessage.IsSuccessStatusCode)
                    {
                        var Stream = responseMessage.Content.ReadAsStreamAsync().Result;
                        // FileMode.Create truncates an existing file or creates a new one.
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create))
                        {
                            Stream.CopyTo(fs);
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps and gives the same results as the two-argument overload.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            try
            {
                string saveDirectory = DirectoryHelper.GetDirectoryByFileName(physicalPath);
                if (!Directory.Exists(saveDirectory))
                {
                    Directory.CreateDirectory(saveDirectory);
                }
                string domainOfBucket = "http://" + _clientConfig.Remark1;
                string key = cloudPath;
                string url = Qiniu.Storage.DownloadManager.CreatePrivateUrl(_mac, domainOfBucket, key, 3600);
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage();
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(url);

                    var responseMessage = httpClient.SendAsync(request).Result;
                    if (responseMessage.IsSuccessStatusCode)
                    {
                        var Stream = responseMessage.Content.ReadAsStreamAsync().Result;
                        using (FileStream fs = new FileStream(physicalPath, FileMode.Create))
                        {
                            Stream.CopyTo(fs);
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the downloads to disk, failure here is signalled by an exception: a non-success
        /// status throws with the response text as the inner exception, so the only value this
        /// method returns is true. The caller receives the response content stream and should
        /// dispose it.
        /// </summary>
        public bool GetFileByCloudPath(string cloudPath, out Stream stream, out string fileName)
        {
            bool bResult = false;
            try
            {
                string domainOfBucket = "http://" + _clientConfig.Remark1;
                string key = cloudPath;
                string url = Qiniu.Storage.DownloadManager.CreatePrivateUrl(_mac, domainOfBucket, key, 3600);
                // C# requires both out parameters to be set before a normal return; they are
                // assigned only after the URL is built, so a failure while building it leaves by
                // exception.
                stream = new MemoryStream();
                fileName = "";
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage();
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(url);

                    var responseMessage = httpClient.SendAsync(request).Result;
                    if (responseMessage.IsSuccessStatusCode)
                    {
                        HttpContent httpContent = responseMessage.Content;
                        stream = httpContent.ReadAsStreamAsync().Result;
                        // The ?. operator leaves fileName null when the response has no
                        // Content-Disposition header; the name is not taken from cloudPath.
                        fileName = httpContent.Headers.ContentDisposition?.FileName;
                        bResult = true;
                        return bResult;
                    }
                    throw new Exception("文件下载失败", new Exception(responseMessage.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses fileId directly as the object key, so it behaves like GetFileByCloudPath. Here the
        /// out parameters are set before the try.
        /// </summary>
        public bool GetFileById(string fileId, out Stream stream, out string fileName)
        {
            stream = new MemoryStream();
            fileName = "";
            try
            {
                string domainOfBucket = "http://" + _clientConfig.Remark1;
                string key = fileId;
                string url = Qiniu.Storage.DownloadManager.CreatePrivateUrl(_mac, domainOfBucket, key, 3600);
                using (HttpClient httpClient = new HttpClient())
                {
                    HttpRequestMessage request = new HttpRequestMessage();
                    request.Method = HttpMethod.Get;
                    request.RequestUri = new Uri(url);

                    var responseMessage = httpClient.SendAsync(request).Result;
                    if (responseMessage.IsSuccessStatusCode)
                    {
                        HttpContent httpContent = responseMessage.Content;
                        stream = httpContent.ReadAsStreamAsync().Result;
                        fileName = httpContent.Headers.ContentDisposition?.FileName;
                        return true;
                    }
                    throw new Exception("文件下载失败", new Exception(responseMessage.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every key that starts with cloudPath; an empty prefix lists the whole bucket. A
        /// page with a status other than 200 throws, and the keys gathered so far are lost. For
        /// example, 250 matching keys take three calls returning 100, 100 and 50 keys, and the loop
        /// stops once the returned marker is null or empty.
        /// </summary>
        public List<string> GetFileList(string cloudPath)
        {
            var bucketManager = new Qiniu.Storage.BucketManager(_mac, _config);
            string bucket = _clientConfig.LibraryBucket;
            string prefix = cloudPath;
            // An empty delimiter asks for a flat listing, so keys under nested paths are returned
            // instead of being grouped as common prefixes.
            string delimiter = "";
            // Pages of up to 100 keys are fetched, starting from an empty marker and following
            // the returned marker until the listing ends.
            int limit = 100;
            string marker = "";
            var keys = new List<string>();
            do
            {
                var ret = bucketManager.ListFiles(bucket, prefix, marker, limit, delimiter);
                if (ret.Code != 200)
                {
                    throw new Exception("获取文件列表失败");
                }
                keys.AddRange(ret.Result.Items.Select(r => r.Key));
                marker = ret.Result.Marker;
            } while (!string.IsNullOrEmpty(marker));
            return keys;
        }

        /// <summary>
        /// Public, so calling it again rebuilds the credential and settings from the current
        /// ClientConfig values. Both objects are replaced, not updated.
        /// </summary>
        public void Init()
        {
            _mac = new Qiniu.Util.Mac(_clientConfig.Username, _clientConfig.Password);
            _config = new Qiniu.Storage.Config();
            // The zone is fixed and is not read from ClientConfig.
            _config.Zone = Qiniu.Storage.Zone.ZONE_CN_North;
            _config.UseCdnDomains = true;
            // Sets the chunk unit the SDK uses to split resumable uploads.
            _config.ChunkSize = Qiniu.Storage.ChunkUnit.U2048K;
        }

        /// <summary>
        /// Any Stat status other than 200 counts as absent, including error codes that are not
        /// about a missing object. Exceptions from Stat are not caught here.
        /// </summary>
        public bool IsExist(string cloudPath)
        {
            var bucketManger = new Qiniu.Storage.BucketManager(_mac, _config);
            var result = bucketManger.Stat(_clientConfig.LibraryBucket, cloudPath);
            if (result.Code == 200)
                return true;
            return false;
        }

        public long GetFileSize(string cloudPath)
        {
            // One Stat call; Fsize is the object size in bytes.
            var result = new Qiniu.Storage.BucketManager(_mac, _config).Stat(_clientConfig.LibraryBucket, cloudPath);
            // A missing object is 0 bytes, as in the other back ends.
            return result.Code == 200 ? result.Result.Fsize : 0;
        }

        /// <summary>
        /// The token lets the upload write only this key and is valid for 3600 seconds from now.
        /// ResumeRecordFile names a record derived from the local path and the key, so repeating an
        /// upload of the same pair can continue from the recorded progress. Version v2 selects the
        /// SDK's second resumable upload protocol.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath)
        {
            try
            {
                var key = cloudPath;
                var filePath = physicalPath;

                var bucket = this._clientConfig.LibraryBucket;
                Qiniu.Storage.PutPolicy putPolicy = new Qiniu.Storage.PutPolicy();
                // Scope includes the key. For example, bucket "docs" and key "a/b.txt" give
                // "docs:a/b.txt", and a scope that includes the key allows an existing object with
                // that key to be overwritten.
                putPolicy.Scope = bucket + ":" + key;
                putPolicy.SetExpires(3600);
                var token = Qiniu.Util.Auth.CreateUploadToken(_mac, putPolicy.ToJsonString());

                ResumableUploader uploader = new ResumableUploader(_config);

                PutExtra extra = new PutExtra();
                extra.ResumeRecordFile = ResumeHelper.GetDefaultRecordKey(filePath, key);
                extra.Version = "v2";

                var result = uploader.UploadFile(filePath, key, token, extra);

                if (result.Code != 200)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uploads the stream with no PutExtra, so no resume record is kept and the SDK default
        /// upload version applies. Returns true only when the SDK reports status 200.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath)
        {
            try
            {
                var key = cloudPath;
                var bucket = _clientConfig.LibraryBucket;

                Qiniu.Storage.PutPolicy putPolicy = new Qiniu.Storage.PutPolicy();
                putPolicy.Scope = bucket + ":" + key;
                putPolicy.SetExpires(3600);
                var token = Qiniu.Util.Auth.CreateUploadToken(_mac, putPolicy.ToJsonString());

                ResumableUploader uploader = new ResumableUploader(_config);

                var result = uploader.UploadStream(localFileStream, key, token, null);

                if (result.Code != 200)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same steps and results as the two-argument file upload, including the resume record and
        /// v2 protocol.
        /// </summary>
        public bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            try
            {
                var key = cloudPath;
                var filePath = physicalPath;

                var bucket = this._clientConfig.LibraryBucket;
                Qiniu.Storage.PutPolicy putPolicy = new Qiniu.Storage.PutPolicy();
                putPolicy.Scope = bucket + ":" + key;
                putPolicy.SetExpires(3600);
                var token = Qiniu.Util.Auth.CreateUploadToken(_mac, putPolicy.ToJsonString());

                ResumableUploader uploader = new ResumableUploader(_config);

                PutExtra extra = new PutExtra();
                extra.ResumeRecordFile = ResumeHelper.GetDefaultRecordKey(filePath, key);
                extra.Version = "v2";

                var result = uploader.UploadFile(filePath, key, token, extra);

                if (result.Code != 200)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same steps and results as the two-argument stream upload.
        /// </summary>
        public bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf)
        {
            try
            {
                var key = cloudPath;
                var bucket = _clientConfig.LibraryBucket;

                Qiniu.Storage.PutPolicy putPolicy = new Qiniu.Storage.PutPolicy();
                putPolicy.Scope = bucket + ":" + key;
                putPolicy.SetExpires(3600);
                var token = Qiniu.Util.Auth.CreateUploadToken(_mac, putPolicy.ToJsonString());

                ResumableUploader uploader = new ResumableUploader(_config);

                var result = uploader.UploadStream(localFileStream, key, token, null);

                if (result.Code != 200)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
