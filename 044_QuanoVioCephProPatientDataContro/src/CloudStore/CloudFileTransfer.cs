using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FileServer.SDK.Config;
using FileServer.SDK.Helper;
using FileServer.SDK.Interfaces;
using NLog;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.CloudStore
{
    /// <summary>
    /// 云端文件传输：按文件库配置（GlobalConfig.FileLibraryConfig，共享数据站为 SharedFolderConfig）选用对象存储客户端，
    /// 上传、下载文件（或文件夹）与缩略图，并换算本地路径与云端路径。云端路径以“/”分隔，同时作为文件服务的文件Id。
    /// </summary>
    public class CloudFileTransfer
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// 缩略图宽度
        /// </summary>
        public const int ThumbnailWidth = 200;

        /// <summary>
        /// 上传文件或文件夹（文件夹下的文件按相对路径放到 cloudPath 下），失败时再试 retryCount 次
        /// </summary>
        /// <param name="uploadedBytes">累加已上传的字节数</param>
        /// <param name="isCloudCreateThumbnail">缩略图由云端生成时不上传本地缩略图</param>
        public ResponseResult<ResponseResultData> UploadFile(string bucketName, string localPath, string cloudPath, string md5, ref long uploadedBytes,
            bool isFolder, int retryCount, string token, string localThumbnail = null, string cloudThumbnail = null, bool isCloudCreateThumbnail = false)
        {
            var result = new ResponseResult<ResponseResultData>();
            try
            {
                var client = GetClient(config.FileLibraryConfig, bucketName, token);
                var files = isFolder ? Directory.GetFiles(localPath, "*", SearchOption.AllDirectories) : new[] { localPath };
                foreach (var file in files)
                {
                    Upload(client, file, isFolder ? LocalPathToCloudPath(file, localPath, cloudPath) : ToCloud(cloudPath), retryCount);
                    uploadedBytes += new FileInfo(file).Length;
                }
                if (!isCloudCreateThumbnail && !string.IsNullOrEmpty(cloudThumbnail) && File.Exists(localThumbnail))
                {
                    Upload(client, localThumbnail, ToCloud(cloudThumbnail), retryCount);
                }
                var path = ToCloud(cloudPath);
                return result.ResultSuccess(new ResponseResultData
                {
                    Complete = true, Id = path, Path = path, Name = Path.GetFileName(path), Expand = isFolder ? "" : Path.GetExtension(path), Md5 = md5
                });
            }
            catch (Exception ex)
            {
                logger.Error(ex, "文件上传失败：" + localPath);
                return result.ResultFail(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 下载文件或文件夹到 localPath；useFileServiceId 时有文件Id的文件按Id下载
        /// </summary>
        public bool DownLoadFile(string bucketName, string localPath, string cloudPath, bool isFolder, string fileServiceId, string token, bool useFileServiceId)
        {
            try
            {
                var client = GetClient(config.FileLibraryConfig, bucketName, token);
                if (isFolder)
                {
                    foreach (var file in client.GetFileList(ToCloud(cloudPath)))
                    {
                        if (!Save(client, CloudPathToLocalPath(file, cloudPath, localPath), file)) return false;
                    }
                    return true;
                }
                if (useFileServiceId && !string.IsNullOrEmpty(fileServiceId))
                {
                    client.GetFileById(fileServiceId, out var stream, out _);
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localPath)));
                    using (stream)
                    using (var fs = File.Create(localPath))
                    {
                        stream.CopyTo(fs);
                    }
                    return true;
                }
                return Save(client, localPath, ToCloud(cloudPath));
            }
            catch (Exception ex)
            {
                logger.Error(ex, "文件下载失败：" + cloudPath);
                return false;
            }
        }

        /// <summary>
        /// 下载缩略图。isThumbnailPath 为真时 remotePath 即缩略图，否则是原图，下载后缩成缩略图；
        /// isLocal（共享数据站）时 remotePath 是本地缩略图，不在时从共享库取 fileServiceId 的原图。失败返回 null
        /// </summary>
        public Stream DownLoadThumbnail(string bucketName, string remotePath, string fileServiceId, string token, bool isThumbnailPath, bool isLocal)
        {
            try
            {
                if (isLocal && File.Exists(remotePath))
                {
                    return new MemoryStream(File.ReadAllBytes(remotePath));
                }
                var client = isLocal ? GetClient(config.SharedFolderConfig, null, token) : GetClient(config.FileLibraryConfig, bucketName, token);
                if (!client.GetFileByCloudPath(ToCloud(isLocal ? fileServiceId : remotePath), out var stream, out _))
                {
                    return null;
                }
                if (isThumbnailPath && !isLocal)
                {
                    return stream;
                }
                using (stream)
                using (var image = Image.FromStream(stream))
                using (var thumbnail = ImageUtils.GetThumbnailImage(image, ThumbnailWidth))
                {
                    var result = new MemoryStream();
                    thumbnail.Save(result, ImageFormat.Jpeg);
                    result.Position = 0;
                    return result;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "缩略图下载失败：" + remotePath);
                return null;
            }
        }

        /// <summary>
        /// 本地文件夹 localFolder 下的文件在云端文件夹 cloudFolder 下的路径（不在该文件夹下的只取文件名）
        /// </summary>
        public static string LocalPathToCloudPath(string localPath, string localFolder, string cloudFolder)
        {
            if (string.IsNullOrWhiteSpace(localPath)) return localPath;
            return ToCloud((cloudFolder ?? "").TrimEnd('/', '\\') + "/" + Relative(localPath, localFolder));
        }

        /// <summary>
        /// 云端文件夹 cloudFolder 下的文件在本地文件夹 localFolder 下的路径（不在该文件夹下的只取文件名）
        /// </summary>
        public static string CloudPathToLocalPath(string cloudPath, string cloudFolder, string localFolder)
        {
            if (string.IsNullOrWhiteSpace(cloudPath)) return cloudPath;
            return Path.Combine(localFolder, Relative(cloudPath, cloudFolder).Replace('/', Path.DirectorySeparatorChar));
        }

        private static string ToCloud(string path) => path?.Replace('\\', '/');

        private static string Relative(string path, string folder)
        {
            path = ToCloud(path);
            folder = ToCloud(folder ?? "").TrimEnd('/');
            return folder.Length > 0 && path.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase)
                ? path.Substring(folder.Length + 1) : Path.GetFileName(path);
        }

        /// <summary>
        /// 文件库的客户端，桶为 bucketName（为空时用文件库的桶）
        /// </summary>
        private static IOssClient GetClient(FileLibraryVO library, string bucketName, string token)
        {
            var clientConfig = new ClientConfig
            {
                Id = library.Id,
                LibraryName = library.LibraryName,
                LibraryRoot = library.LibraryRoot,
                LibraryBucket = string.IsNullOrEmpty(bucketName) ? library.LibraryBucket : bucketName,
                LibraryType = (LibraryEnum)library.LibraryType.GetValueOrDefault(),
                Username = library.Username,
                Password = library.Password
            };
            return FileServerHelper.GetOssClientWithToken(clientConfig, token);
        }

        private static void Upload(IOssClient client, string localPath, string cloudPath, int retryCount)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    if (client.UploadFile(localPath, cloudPath)) return;
                    if (attempt >= retryCount) throw new IOException("文件上传失败：" + cloudPath);
                }
                catch (Exception ex) when (attempt < retryCount)
                {
                    logger.Warn(ex, "文件上传重试：" + cloudPath);
                }
            }
        }

        private static bool Save(IOssClient client, string localPath, string cloudPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localPath)));
            return client.DownLoadFile(localPath, cloudPath);
        }
    }
}
