using System;
using System.Collections.Generic;
using System.IO;

namespace Common.FileTools
{
        /// <summary>
        /// 文件操作类
        /// </summary>
        public class FileHelper
        {
            /// <summary>
            /// 复制文件 
            /// </summary>
            public static void CopyFile(string sourceFile, string destFile)
            {
                try
                {
                    // File.Copy without overwrite throws when the destination exists, which is why
                    // the overwrite form is used; the destination is only replaced if the copy can proceed.
                    File.Copy(sourceFile, destFile, true);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            /// <summary>
            /// 移动文件 
            /// </summary>
            public static void MoveFile(string sourceFile, string destFile)
            {
                // File.Move throws when the destination exists, so the destination is removed
                // first when the source exists and is a different file.
                if (File.Exists(destFile) && File.Exists(sourceFile)
                    && !string.Equals(Path.GetFullPath(sourceFile), Path.GetFullPath(destFile), StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(destFile);
                }
                File.Move(sourceFile, destFile);
            }
            /// <summary>
            /// 判断一个文件名是否为图片格式。
            /// </summary>
            public static bool IsImage(string fileName)
            {
                List<string> aryAllowExt = new List<string>();
                aryAllowExt.Add(".jpg");
                aryAllowExt.Add(".jpeg");
                aryAllowExt.Add(".png");
                aryAllowExt.Add(".bmp");
                aryAllowExt.Add(".gif");
                // The extension includes the dot and is compared in lowercase, so "a.JPG" matches.
                // A name without an extension gives an empty string and returns false.
                string tempName = Path.GetExtension(fileName);
                if (aryAllowExt.Contains(tempName.ToLower()))
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 获取文件大小
            /// </summary>
            /// <param name="physicalPath">确保是物理路径，不是虚拟路径</param>
            /// <returns>文件字节数</returns>
            public static long GetFileSize(string physicalPath)
            {
                FileInfo fi = new FileInfo(physicalPath);
                // FileInfo.Length throws FileNotFoundException when the file does not exist,
                // rather than returning 0.
                return fi.Length;
            }
            /// <summary>
            /// 回滚文件
            /// </summary>
            public static void FileRollBack(string localPath, string finalPath = "")
            {
                // Only files directly inside the folder are deleted. The non-recursive
                // Directory.Delete then throws if any subfolder remains.
                if (Directory.Exists(localPath))
                {
                    foreach (var path in Directory.GetFiles(localPath))
                    {
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                    Directory.Delete(localPath);
                }
                // The empty default skips the second folder.
                if (finalPath != "" && Directory.Exists(finalPath))
                {
                    foreach (var path in Directory.GetFiles(finalPath))
                    {
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                    Directory.Delete(finalPath);
                }
            }
            /// <summary>
            /// 检查指定的文件夹如果不存在，则创建
            /// </summary>
            /// <param name="tempPath">文件夹路径</param>
            public static void CreateIfNotExits(string tempPath)
            {
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
}
