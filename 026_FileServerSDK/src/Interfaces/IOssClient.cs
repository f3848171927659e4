using FileServer.SDK.Config;
using System.Collections.Generic;
using System.IO;

namespace FileServer.SDK.Interfaces
{
    /// <summary>
    /// Common contract for all storage back ends. cloudPath is relative to the configured bucket,
    /// and each back end adds its own root. The bool results report completion rather than
    /// guaranteed success; the SMB client, for example, returns true after some failed opens.
    /// </summary>
    public interface IOssClient
    {
        /// <summary>
        /// 初始化客户端
        /// </summary>
        void Init();

        /// <summary>
        /// 上传
        /// </summary>

        bool UploadFile(string physicalPath, string cloudPath);

        /// <summary>
        /// 上传
        /// </summary>

        bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf);

        /// <summary>
        /// 上传
        /// </summary>

        bool UploadFile(Stream localFileStream, string cloudPath);

        /// <summary>
        /// 上传
        /// </summary>

        bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf);

        /// <summary>
        /// 下载
        /// </summary>
        bool DownLoadFile(string physicalPath, string cloudPath);

        /// <summary>
        /// 下载
        /// </summary>
        bool DownLoadFile(string physicalPath, string cloudPath, ProgressConf conf);

        /// <summary>
        /// 通过文件id获取文件
        /// </summary>
        bool GetFileById(string fileId,out Stream stream,out string fileName);

        /// <summary>
        /// 获取文件
        /// </summary>
        bool GetFileByCloudPath(string cloudPath, out Stream stream,out string fileName);

        /// <summary>
        /// 删除文件
        /// </summary>
        bool DeleteFile(string cloudPath);

        /// <summary>
        /// 文件是否存在
        /// </summary>
        bool IsExist(string cloudPath);
        /// <summary>
        /// 获取文件大小
        /// </summary>
        long GetFileSize(string cloudPath);

        /// <summary>
        /// 获取文件列表
        /// </summary>
        List<string> GetFileList(string cloudPath);

        /// <summary>
        /// Ends the back end's session; calls made on the instance after this may fail.
        /// </summary>
        void Disconnect();


    }
}
