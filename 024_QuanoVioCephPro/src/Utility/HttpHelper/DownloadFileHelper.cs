/*
 * Downloads a remote resource into a local file. It returns false when the connection check fails
 * or any step throws, and deletes the local file on failure.
 */
using System;
using System.IO;
using System.Net;
using NLog;

namespace QuanoVio.CephPro.Utility.HttpHelper
{
    public class DownloadFileHelper
    {
        /// <summary>
        ///     logger
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///     下载文件
        /// </summary>
        /// <returns></returns>
        public static bool DownloadFile(string cloudPath, string localPath)
        {
            try
            {
                if (!InternetConnetedStatusHelper.LocalConnectionStatus())
                {
                    return false;
                }
                // Any web error raised here, such as a 404 response, lands in the catch below.
                var steam = WebRequest.Create(cloudPath).GetResponse().GetResponseStream();
                using (var fs = new FileStream(localPath, FileMode.Create))
                {
                    steam.CopyTo(fs);
                    fs.Flush();
                }
                steam.Close();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, "下载文件异常");
                //下载失败 删除
                if (File.Exists(localPath))
                {
                    // This runs for any failure, including one before the file was opened, so a
                    // file that already sat at localPath is removed as well.
                    File.Delete(localPath);
                }
                return false;
            }
        }
    }
}
