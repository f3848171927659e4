/*
 * General helpers: a mobile-number pattern check, Description-attribute lookup for enum members
 * and properties, base64 image decoding, file and folder sizes, folder copying and first-run
 * database setup. GetDataBase depends on GetProjectRootPath to find a folder whose path contains
 * "DataBase" above the application folder, and copies the two .db files from it into the
 * application folder when they are absent. GetFileSize uses GetDirectoryLength for folders, which
 * returns raw bytes, and converts the total to megabytes itself.
 */
using QuanoVio.CephNex.Common.RESTResult;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Image = System.Drawing.Image;
using System.ComponentModel;
using System.Linq.Expressions;
using System.IO;
using System.Security.Cryptography;
using QuanoVio.CephNex.Common.Result;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Text.RegularExpressions;

namespace QuanoVio.CephNex.Common.Helper
{
	/// <summary>
	/// 常用帮助类
	/// </summary>
	public static class CommonHelper
	{
		/// <summary>
		/// 判断是否手机号码
		/// </summary>
		/// <param name="strhandset"></param>
		/// <returns></returns>
		public static bool IsHandset(string strhandset)
		{
			// Matches exactly 11 digits, a leading 1 and a second digit of 3, 4, 5, 7, 8 or 9:
			// "13812345678" passes, "12812345678" and "1381234567" fail; a null argument makes
			// IsMatch throw.
			Regex regex = new Regex(@"^1[345789]\d{9}$");
			return regex.IsMatch(strhandset);
		}

		/// <summary>
		/// 获取枚举的 描述 信息
		/// </summary>
		/// <param name="enumValue"></param>
		/// <returns></returns>
		public static string GetDescription(this Enum enumValue)
		{
			string value = enumValue.ToString();
			MemberInfo currentMemberInfo = enumValue.GetType().GetField(value);
			DescriptionAttribute descriptionAttribute = currentMemberInfo.GetCustomAttribute<DescriptionAttribute>();

			// Falls back to the member name when no Description attribute is present.
			return descriptionAttribute == null ? value : descriptionAttribute.Description;
		}

		/// <summary>
		/// 获取对象属性或枚举值的 描述 信息
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetDescription<T>(string name)
		{
			Type tp = typeof(T);
			FieldInfo fieldInfo = tp.GetField(name);
			// Fields are tried before properties, so enum members, which are fields, resolve here;
			// only public members are found, and the result is null when the name or its attribute
			// is missing.
			if (fieldInfo != null)
				return fieldInfo?.GetCustomAttribute<DescriptionAttribute>()?.Description;

			PropertyInfo propertyInfo = tp.GetProperty(name);
			return propertyInfo?.GetCustomAttribute<DescriptionAttribute>()?.Description;
		}


        /// <summary>
        /// 将Base64字符串转换为图片
        /// </summary>
        /// <param name="imageStr"></param>
        /// <returns></returns>
        public static Image GetImageByBase64(string imageStr)
        {
            // Only these data-URI prefixes are removed; any other prefix stays in the text and
            // Convert.FromBase64String then throws a FormatException.
            imageStr = imageStr.Replace("data:image/png;base64,", "")
                .Replace("data:image/jgp;base64,", "")
                .Replace("data:image/jpg;base64,", "")
                .Replace("data:image/jpeg;base64,", "");

            // The MemoryStream is not disposed because GDI+ needs the stream kept open for as long
            // as the Image is in use.
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(imageStr)));
        }

        #region 计算文件和文件夹大小
        /// <summary>
        /// 计算文件或文件夹大小
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static decimal GetFileSize(string filePath)
        {
            decimal size=0;
            if (File.Exists(filePath))
            {
                var file = new FileInfo(filePath);
                // Bytes to megabytes rounded to two places, e.g. 1,572,864 bytes gives 1.5; a path
                // that is neither a file nor a folder gives 0.
                size = Math.Round((decimal)file.Length / 1024 / 1024,2);
            }

            if (Directory.Exists(filePath))
            {
                size = Math.Round(GetDirectoryLength(filePath) / 1024 / 1024, 2);
            }
            return size;
        }
        /// <summary>
        /// 根据路径获取文件夹的大小
        /// </summary>
        /// <param name="dirPath">文件夹的路径</param>
        /// <returns></returns>
        public static decimal GetDirectoryLength(string dirPath)
        {
            // Returns bytes, not megabytes, and adds every file in every nested folder through
            // recursion; a missing folder counts as 0.
            if (!Directory.Exists(dirPath))
                return 0;
            decimal len = 0;
            DirectoryInfo di = new DirectoryInfo(dirPath);
            foreach (FileInfo fi in di.GetFiles())
            {
                len += fi.Length;
            }
            DirectoryInfo[] dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            return len;
        }
        #endregion



        /// <summary>
        /// 遍历上级目录，果获取不到则向上至根目录获取路径
        /// </summary>
        /// <param name="basePath">执行程序目录</param>
        /// <returns></returns>
        private static string GetProjectRootPath(string basePath)
        {
            string filePath = string.Empty;
            var isFile =false;
            var lastpath = basePath;
            while (!isFile)
            {
                // AppDomain BaseDirectory ends with a backslash, so the first pass strips only
                // that separator and scans the application folder's own subfolders, e.g.
                // "C:\app\bin\" scans "C:\app\bin", then "C:\app", then "C:".
                var index = lastpath.LastIndexOf(@"\");
                if (index < 0)
                    break;
                lastpath = lastpath.Substring(0, index);
                var dirs = Directory.GetDirectories(lastpath);
                for (int i = 0; i < dirs.Length; i++)
                {
                    // The test is on the full subfolder path and later matches overwrite earlier
                    // ones, so the last matching subfolder in listing order at the first level
                    // with any match is returned; an empty string comes back if none matches
                    // before the path runs out of separators.
                    if (dirs[i].Contains("DataBase"))
                    {
                        filePath = dirs[i];
                        isFile = true;
                    }
                }
            }
            return filePath;
        }


        /// <summary>
        /// 初始化数据库
        /// </summary>
        /// <returns></returns>
        public static bool GetDataBase()
        {
            string dbName = @"CephNexDb.db";
            string dbNameLocal = @"CephNexLocalDb.db";


            string BasePath = AppDomain.CurrentDomain.BaseDirectory;

            var sDataBase = System.IO.Path.Combine(BasePath, dbName);
            var sCopyDataBase = System.IO.Path.Combine(BasePath, dbNameLocal);


            var isDataBase = false;
            if (!File.Exists(sDataBase))
            {
                // If no DataBase folder is found the root is empty, so Path.Combine gives just the
                // file name, which File.Exists resolves against the current directory.
                string pathSource = System.IO.Path.Combine(GetProjectRootPath(BasePath), dbName);
                if (File.Exists(pathSource))
                {
                    File.Copy(pathSource, System.IO.Path.Combine(BasePath, dbName), false);
                    isDataBase = true;
                }
            }
            else
            {
                isDataBase = true;
            }

            var isLocalDataBase = false;
            if (!File.Exists(sCopyDataBase))
            {
                string pathSource = System.IO.Path.Combine(GetProjectRootPath(BasePath), dbNameLocal);
                if (File.Exists(pathSource))
                {
                    File.Copy(pathSource, System.IO.Path.Combine(BasePath, dbNameLocal), false);
                    isLocalDataBase = true;
                }
            }
            else
            {
                isLocalDataBase = true;
            }




            // True only when both database files are present in the application folder, whether
            // already there or copied just now.
            if (isDataBase && isLocalDataBase)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        public static bool DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                return false;
            }

            // Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                //拼接新文件路径.
                string temppath = System.IO.Path.Combine(destDirName, file.Name);
                // Existing files at the destination are overwritten; false is returned only when
                // the source folder is missing.
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
            return true;
        }




  


    }
}
