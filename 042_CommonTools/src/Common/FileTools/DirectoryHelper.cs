/*
 * Creates, deletes, copies and moves folders, and cleans out old files, on top of System.IO. Each
 * method first normalizes its path through PathHelper, which turns backslashes into '/' and trims
 * one trailing '/'; most methods use ToUrl, which also drops one leading '/', while
 * CreateDirectory(string) and ClearDirectory use ToUrlBase, which keeps it. MoveDirectory falls
 * back to CopyDirectory when the target already exists. CopyDirectory and ClearDirectoryFiles
 * recurse into each subfolder. The methods share no state.
 */
using System;
using System.IO;

namespace Common.FileTools
{
    /// <summary>
    /// 目录帮助类
    /// </summary>
    /// <seealso cref="DirectoryHelper"/>
    public class DirectoryHelper
    {
        /// <summary>
        /// 创建目录，若不存在则创建
        /// </summary>
        /// <param name="path">目录路径：如D:/www/</param>
        public static void CreateDirectory(string path)
        {
            if (string.IsNullOrEmpty(path)) { throw new Exception("路径不能为空"); }
            // ToUrlBase keeps a leading slash, so "/usr/local/www/" becomes "/usr/local/www".
            path = PathHelper.ToUrlBase(path);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                // The hidden-attribute step runs only when the folder was just created; for
                // "D:/www/.cache" the last segment is ".cache", so it is marked hidden.
                if (GetLastDirectoryName(path).StartsWith("."))//linux的文件夹默认用 .开头命名的，及说要是文件夹用创建这样的
                {
                    var fa = File.GetAttributes(path);
                    // Existing attributes are ORed with Hidden rather than replaced, so flags such
                    // as ReadOnly are kept.
                    fa |= FileAttributes.Hidden;
                    File.SetAttributes(path, fa);
                }

            }
        }
        /// <summary>
        /// 创建目录，若不存在则创建
        /// </summary>
        /// <param name="path">目录路径：如D:/www/</param>
        /// <param name="error">错误信息</param>
        /// <returns>是否成功</returns>
        public static bool CreateDirectory(string path, out string error)
        {
            // An empty path still throws; only exceptions from the existence check and the
            // creation are turned into a false result.
            if (string.IsNullOrEmpty(path)) { throw new Exception("路径不能为空"); }
            path = PathHelper.ToUrl(path);
            // On success error stays empty.
            error = "";
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception exp)
            {
                error = exp.Message;
                return false;
            }
        }
        /// <summary>
        /// 删除文件夹及其下所有文件
        /// </summary>
        /// <param name="path">路径</param>
        public static void ClearDirectory(string path)
        {
            if (string.IsNullOrEmpty(path)) { throw new Exception("路径不能为空"); }
            path = PathHelper.ToUrlBase(path);
            if (Directory.Exists(path))
            {
                // The recursive delete removes the folder itself, not only its contents; a missing
                // folder is a no-op.
                Directory.Delete(path, true);
            }
        }
        /// <summary>
        /// 清空文件夹
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="days">删除天数之前的</param>
        public static void ClearDirectoryFiles(string path, int days = 3)
        {
            if (string.IsNullOrEmpty(path)) { throw new Exception("路径不能为空"); }
            path = PathHelper.ToUrl(path);
            if (Directory.Exists(path))
            {
                var folder = new DirectoryInfo(path);
                foreach (var d in folder.GetFiles())
                {
                    // With days 0 every file goes; otherwise a file goes only if last written
                    // before now minus days, so with days 3 a file written four days ago is
                    // deleted and one from two days ago is kept.
                    if (days == 0 || (days != 0 && d.LastWriteTime < DateTime.Now.AddDays(-days)))
                    {
                        d.Delete();
                    }
                }
                foreach (var d in folder.GetDirectories())
                {
                    // The subfolder is cleaned first, so the emptiness check below sees what is
                    // left after the recursive pass; the top folder itself is never removed.
                    ClearDirectoryFiles(d.FullName, days);//递归删除子文件夹 
                    if (d.GetFiles().Length == 0 && d.GetDirectories().Length == 0)//删除空文件夹
                    {
                        d.Delete();
                    }
                }
            }
        }
        /// <summary>
        /// 得到文件夹名称
        /// </summary>
        /// <param name="path">文件地址:如：/usr/local/weisite</param>
        /// <returns>文件夹名称</returns>
        public static string GetLastDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path)) { throw new Exception("路径不能为空"); }
            path = PathHelper.ToUrl(path);
            string[] pathArray = path.Split('/');
            // Returns the segment after the last '/': "/usr/local/weisite/" becomes
            // "usr/local/weisite" and gives "weisite"; for a file path it gives the file name.
            return pathArray[pathArray.Length - 1];
        }

        /// <summary>
        /// 得到文件对应当前文件夹
        /// </summary>
        /// <param name="fileName">文件地址:如：/usr/local/weisite/index.html</param>
        /// <returns>文件夹对应的文件夹名称</returns>
        public static string GetDirectoryByFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) { throw new Exception("路径不能为空"); }
            fileName = PathHelper.ToUrl(fileName);
            // The result is normalized again because on Windows Path.GetDirectoryName returns
            // backslash separators.
            return PathHelper.ToUrl(Path.GetDirectoryName(fileName));
        }

        /// <summary>
        /// 拷贝。
        /// </summary>
        /// <param name="sourcePath">源文件夹绝对路径</param>
        /// <param name="destPath">目标文件夹绝对路径</param>
        public static void CopyDirectory(string sourcePath, string destPath)
        {
            if (string.IsNullOrEmpty(sourcePath)) { throw new Exception("路径不能为空"); }
            sourcePath = PathHelper.ToUrl(sourcePath);
            if (string.IsNullOrEmpty(destPath)) { throw new Exception("路径不能为空"); }
            destPath = PathHelper.ToUrl(destPath);
            // A missing source copies nothing and raises no error.
            if (Directory.Exists(sourcePath))
            {
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
                var directoryInfo = new DirectoryInfo(sourcePath);
                foreach (var fileInfo in directoryInfo.GetFiles())
                {
                    // Existing files with the same name are overwritten; files that exist only in
                    // the destination are left in place.
                    fileInfo.CopyTo(destPath + "/" + fileInfo.Name, true);
                }
                foreach (var directory in directoryInfo.GetDirectories())
                {
                    // Each subfolder is copied into a same-named folder under the destination, so
                    // the whole tree is mirrored.
                    CopyDirectory(directory.FullName, destPath + "/" + directory.Name);
                }
            }
        }

        /// <summary>
        /// 移动文件夹
        /// </summary>
        /// <param name="sourcePath">源地址</param>
        /// <param name="targetPath">目标地址</param>
        public static bool MoveDirectory(string sourcePath, string targetPath)
        {
            if (string.IsNullOrEmpty(sourcePath)) { throw new Exception("路径不能为空"); }
            sourcePath = PathHelper.ToUrl(sourcePath);
            if (string.IsNullOrEmpty(targetPath)) { throw new Exception("路径不能为空"); }
            targetPath = PathHelper.ToUrl(targetPath);
            if (Directory.Exists(sourcePath))
            {
                // Directory.Move throws when the target exists, so the contents are merged by
                // copying and the source is then deleted.
                if (Directory.Exists(targetPath))
                {
                    CopyDirectory(sourcePath, targetPath);
                    Directory.Delete(sourcePath, true);
                }
                else
                {
                    Directory.Move(sourcePath, targetPath);
                }
                return true;
            }
            else
            {
                // False means only that the source folder did not exist.
                return false;
            }

        }

    }
}
