/*
 * Implements IOssClient on the local file system: every cloud path is mapped to a file below
 * ClientConfig.LibraryRoot. Uploads, downloads and deletes become file copies, stream writes and
 * deletes there, and destination directories are created when missing. When the stored file does
 * not exist, lookups give false, 0 or an empty list rather than an exception. The ProgressConf
 * overloads offer no cancellation and report at most once, after the copy has finished.
 */
using Common.FileTools;
using FileServer.SDK.Config;
using FileServer.SDK.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;

namespace FileServer.SDK.Client
{
    public class LocalDisk : IOssClient
    {
        private ClientConfig _clientConfig;

        public LocalDisk(ClientConfig clientConfig)
        {
            _clientConfig = clientConfig;
        }

        /// <summary>
        /// 云端路径对应的本地路径：去掉开头的斜杠，否则 Path.Combine 会丢掉库根目录
        /// </summary>
        private string FullPath(string cloudPath)
        {
            return Path.Combine(_clientConfig.LibraryRoot, cloudPath.TrimStart('/', '\\'));
        }

        /// <summary>
        /// Returns true only when the file existed and was deleted; a missing file gives false.
        /// </summary>
        public bool DeleteFile(string cloudPath)
        {
            try
            {
                string path = FullPath(cloudPath);
                if (File.Exists(path))
                {
                    File.Delete(path);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        public void Disconnect()
        {

        }

        /// <summary>
        /// Returns false when no stored file exists; otherwise the copy overwrites any existing
        /// file at physicalPath.
        /// </summary>
        public bool DownLoadFile(string physicalPath, string cloudPath)
        {
            string cp = FullPath(cloudPath);
            if (File.Exists(cp))
            {
                string directoryName = Path.GetDirectoryName(physicalPath);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                File.Copy(cp, physicalPath, true);
                return true;
            }
            return false;
        }

        public bool DownLoadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            string cp = FullPath(cloudPath);
            if (File.Exists(cp))
            {
                string directoryName = Path.GetDirectoryName(physicalPath);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                File.Copy(cp, physicalPath, true);
                // Progress is reported once, after the copy: a 5,000-byte file gives (5000, 5000),
                // followed by SuccessCallback with an empty string.
                long length = new FileInfo(cp).Length;
                conf?.ProgressCallback?.Invoke(length, length);
                conf?.SuccessCallback?.Invoke("");
                return true;
            }
            return false;
        }

        public bool GetFileByCloudPath(string cloudPath, out Stream stream, out string fileName)
        {
            // The out values are set before the try, so a missing file still yields an empty
            // stream, an empty name and false.
            stream = new MemoryStream();
            fileName = string.Empty;
            try
            {
                string path = FullPath(cloudPath);
                if (File.Exists(path))
                {
                    // The whole file is buffered in memory and the result is rewound to 0 for the
                    // caller.
                    var fileStream = File.OpenRead(path);
                    fileStream.CopyTo(stream);
                    fileStream.Close();
                    stream.Seek(0, SeekOrigin.Begin);
                    fileName = Path.GetFileName(path);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        public bool GetFileById(string fileId, out Stream stream, out string fileName)
        {
            stream = new MemoryStream();
            fileName = string.Empty;
            try
            {
                // fileId is joined to LibraryRoot as given, without going through FullPath.
                string path = Path.Combine(_clientConfig.LibraryRoot, fileId);
                if (File.Exists(path))
                {
                    var fileStream = File.OpenRead(path);
                    fileStream.CopyTo(stream);
                    fileStream.Close();
                    stream.Seek(0, SeekOrigin.Begin);
                    fileName = Path.GetFileName(path);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        public List<string> GetFileList(string cloudPath)
        {
            string path = FullPath(cloudPath);
            if (Directory.Exists(path))
            {
                // Only files directly in the directory are listed, not those in subdirectories.
                var files = Directory.GetFiles(path);
                List<string> urls = new List<string>();
                foreach (var file in files)
                {
                    // Each result is made relative by removing the LibraryRoot text and is then
                    // passed through ToUrl; for example, with root D:\lib, the file D:\lib\a\b.txt
                    // becomes "\a\b.txt" before the conversion.
                    urls.Add(file.Replace(_clientConfig.LibraryRoot, "").ToUrl());
                }
                return urls;
            }
            return new List<string>();
        }

        public long GetFileSize(string cloudPath)
        {
            string path = FullPath(cloudPath);
            if (File.Exists(path))
            {
                return new FileInfo(path).Length;
            }
            // A missing file reports size 0, the same as an empty file.
            return 0;
        }

        /// <summary>
        /// Nothing to prepare; the paths are resolved on each call.
        /// </summary>
        public void Init()
        {

        }

        public bool IsExist(string cloudPath)
        {
            try
            {
                string path = FullPath(cloudPath);
                return File.Exists(path);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UploadFile(string physicalPath, string cloudPath)
        {
            try
            {
                string cp = FullPath(cloudPath);
                string directoryName = Path.GetDirectoryName(cp);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                // An existing stored file is overwritten; a missing physicalPath throws.
                File.Copy(physicalPath, cp, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public bool UploadFile(Stream localFileStream, string cloudPath)
        {
            try
            {
                string cp = FullPath(cloudPath);
                string directoryName = Path.GetDirectoryName(cp);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                // File.Create truncates any existing file. CopyTo reads from the stream's current
                // position, and the caller's stream is left open.
                using (var writter = File.Create(cp))
                {
                    localFileStream.CopyTo(writter);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public bool UploadFile(string physicalPath, string cloudPath, ProgressConf conf)
        {
            try
            {
                string cp = FullPath(cloudPath);
                string directoryName = Path.GetDirectoryName(cp);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                // Reports a single (length, length) progress call and then SuccessCallback once
                // the copy is done.
                File.Copy(physicalPath, cp, true);
                long length = new FileInfo(cp).Length;
                conf?.ProgressCallback?.Invoke(length, length);
                conf?.SuccessCallback?.Invoke("");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public bool UploadFile(Stream localFileStream, string cloudPath, ProgressConf conf)
        {
            try
            {
                string cp = FullPath(cloudPath);
                string directoryName = Path.GetDirectoryName(cp);
                //判断文件夹是否还存在
                if (!Directory.Exists(directoryName))
                {
                    //创建文件夹
                    Directory.CreateDirectory(directoryName);
                }
                using (var writter = File.Create(cp))
                {
                    localFileStream.CopyTo(writter);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
    }
}
