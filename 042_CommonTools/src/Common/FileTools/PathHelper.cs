using System;

namespace Common.FileTools
{
    /// <summary>
    /// 路径帮助类
    /// </summary>
    /// <seealso cref="PathHelper"/>
    public static class PathHelper
    {
        /// <summary>
        /// 获取文件名称
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>文件名称</returns>
        public static string GetFileName(this string path)
        {
            if (string.IsNullOrEmpty(path)) return string.Empty;
            path = ToUrl(path);
            // ToUrl drops a trailing slash, so "a\b\c.txt" gives "c.txt" and "a/b/" gives "b".
            var pos = path.LastIndexOf('/');
            if (pos < 0) return path;
            return path.Substring(pos + 1);
        }
        /// <summary>
        /// 获取文件不带后缀名称
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>不带后缀的文件名称</returns>
        public static string GetFileNameWithoutExtension(string path)
        {
            if (string.IsNullOrEmpty(path)) return string.Empty;
            path = ToUrl(path);
            var pos = path.LastIndexOf('/');
            var fileName = path;
            // The folder part is cut off before searching for the dot, so a dot in a folder name
            // is never taken as the extension.
            if (pos > -1) { fileName = path.Substring(pos + 1); }
            // Only the last dot counts: "archive.tar.gz" gives "archive.tar" and ".bashrc" gives
            // an empty string.
            pos = fileName.LastIndexOf('.');
            if (pos < 0) return fileName;
            return fileName.Substring(0, pos);
        }
        /// <summary>
        /// 获取文件后缀名
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>小写的后缀名</returns>
        public static string GetFileExtension(string path)
        {
            // Empty paths and names without a dot fall back to "txt".
            string result = "txt";
            if (string.IsNullOrEmpty(path)) return result;
            path = ToUrl(path);
            var pos = path.LastIndexOf('/');
            if (pos > -1) { path = path.Substring(pos + 1); }
            pos = path.LastIndexOf('.');
            // The result is returned without the dot and in lowercase, so "Photo.JPG" gives "jpg".
            if (pos > -1) result = path.Substring(pos + 1);
            return result.ToLower();
        }
        /// <summary>
        /// 两个路径合并 路径最后一个不带/
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns>合并后的路径</returns>
        public static string Combine(string path1, string path2)
        {
            var path = string.Empty;
            // Either part being empty or null throws.
            if (string.IsNullOrEmpty(path1) || string.IsNullOrEmpty(path2)) { throw new Exception("路径不能为空"); }
            // path1 keeps its leading slash, while path2 loses both its leading and trailing
            // slash. So "D:\www\" and "/img/" give "D:/www/img".
            path1 = ToUrlBase(path1);
            path2 = ToUrl(path2);
            path = path1 + "/" + path2;
            return path;
        }
        /// <summary>
        /// 三个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <returns>合并后的路径</returns>
        public static string Combine(string path1, string path2, string path3)
        {
            return Combine(new string[] { path1, path2, path3 });
        }
        /// <summary>
        /// 四个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <returns>合并后的路径</returns>  
        public static string Combine(string path1, string path2, string path3, string path4)
        {
            return Combine(new string[] { path1, path2, path3, path4 });
        }
        /// <summary>
        /// 五个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <returns>合并后的路径</returns>  
        public static string Combine(string path1, string path2, string path3, string path4, string path5)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5 });
        }
        /// <summary>
        /// 六个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <param name="path6"></param>
        /// <returns>合并后的路径</returns>
        public static string Combine(string path1, string path2, string path3, string path4, string path5, string path6)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5, path6 });
        }
        /// <summary>
        /// 七个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <param name="path6"></param>
        /// <param name="path7"></param>
        /// <returns>合并后的路径</returns>
        public static string Combine(string path1, string path2, string path3, string path4, string path5, string path6, string path7)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5, path6, path7 });
        }
        /// <summary>
        /// 八个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <param name="path6"></param>
        /// <param name="path7"></param>
        /// <param name="path8"></param>
        /// <returns>合并后的路径</returns>        
        public static string Combine(string path1, string path2, string path3, string path4, string path5, string path6, string path7, string path8)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5, path6, path7, path8 });
        }
        /// <summary>
        /// 九个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <param name="path6"></param>
        /// <param name="path7"></param>
        /// <param name="path8"></param>
        /// <param name="path9"></param>
        /// <returns>合并后的路径</returns>     
        public static string Combine(string path1, string path2, string path3, string path4, string path5, string path6, string path7, string path8, string path9)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5, path6, path7, path8, path9 });
        }
        /// <summary>
        /// 十个路径 路径合并
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <param name="path3"></param>
        /// <param name="path4"></param>
        /// <param name="path5"></param>
        /// <param name="path6"></param>
        /// <param name="path7"></param>
        /// <param name="path8"></param>
        /// <param name="path9"></param>
        /// <param name="path10"></param>
        /// <returns>合并后的路径</returns>     
        public static string Combine(string path1, string path2, string path3, string path4, string path5, string path6, string path7, string path8, string path9, string path10)
        {
            return Combine(new string[] { path1, path2, path3, path4, path5, path6, path7, path8, path9, path10 });
        }
        /// <summary>
        /// 组合路径
        /// </summary>
        /// <param name="paths">路径</param>
        /// <returns>合并后的路径</returns>
        private static string Combine(params string[] paths)
        {
            string result = string.Empty;
            // The parts are folded left to right through the two-part Combine, which applies ToUrl
            // to each later part. Only the first part keeps a leading slash: "/usr", "local/",
            // "/bin" give "/usr/local/bin".
            foreach (string tem in paths)
            {
                if (!string.IsNullOrEmpty(tem))
                {
                    string url = ToUrlBase(tem);
                    if (string.IsNullOrEmpty(result))
                    {
                        result = string.IsNullOrEmpty(url) ? "/" : url;
                    }
                    else
                    {
                        result = PathHelper.Combine(result, url);
                    }
                }
                else
                {
                    // Any empty part throws, even after earlier parts were joined.
                    throw new Exception("路径不能为空");
                }
            }
            return result;
        }
        /// <summary>
        /// 转化到文件路径
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>去掉末尾/的路径</returns>
        public static string ToUrlBase(string path)
        {
            // A null path throws here, before the empty check below.
            path = path.Replace("\\", "/");
            // Only one trailing slash is removed: "a//" becomes "a/", and "/" becomes an empty
            // string.
            if (!string.IsNullOrEmpty(path) && path.EndsWith("/")) { path = path.Substring(0, path.Length - 1); }
            return path;
        }
        /// <summary>
        /// 转化到文件路径
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>去掉开头和末尾/的路径</returns>
        public static string ToUrl(this string path)
        {
            path = path.Replace("\\", "/");
            // Only one leading slash is removed, so "//x" becomes "/x". The trailing slash is then
            // handled by ToUrlBase.
            if (!string.IsNullOrEmpty(path) && path.StartsWith("/")) { path = path.Substring(1); }
            return ToUrlBase(path);
        }
    }
}
