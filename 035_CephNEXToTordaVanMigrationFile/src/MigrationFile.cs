/*
 * Copies data folders from an older installation into a newer one, once. Upgrade reads a
 * completion flag from appSettings and finds both installations through Path values under a fixed
 * HKLM registry key, using CheckHasInstalledSoftWare. It then copies each non-ignored top-level
 * subfolder of the old install directory into the new one with the recursive CopyFileFolder.
 * SetAppSettingsValue writes the flag back to the executable's config file so that later runs
 * return at once. The flag is written only when the old installation is absent or every folder has
 * copied.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace CephNEXToTordaVanMigrationFile
{
    public class MigrationFile
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private static readonly string IgnoreFolder = ConfigurationManager.AppSettings["IgnoreFolder"]; //忽略的文件夹

        /// <summary>
        /// Read once when the type initialises. "1" means migration has already finished; any other
        /// value, including a missing key, lets Upgrade run.
        /// </summary>
        private static readonly string IsMigrationFile = ConfigurationManager.AppSettings["IsMigrationFile"];

        public static Boolean Upgrade()
        {
            if(IsMigrationFile == "1")
            {
                return true;
            }
            Console.WriteLine("开始进行数据升级，请勿关闭软件和电脑！");
            // Split does not trim, so a setting of "logs, temp" yields " temp", which never
            // matches a folder named temp; List.Contains is also case-sensitive.
            var IgnoreFolderNames = IgnoreFolder.Split(',').ToList();
            #region 文件夹处理
            logger.Info("开始获取旧版CephNex软件的安装路径。");
            string oldPath;
            if (CheckHasInstalledSoftWare("CephNEX",out oldPath))
            {
                logger.Info($"开始获取旧版CephNex软件的安装路径--->{oldPath}");
            }
            else
            {
                // With no old installation there is nothing to migrate, so the flag is set and
                // later runs skip the search.
                SetAppSettingsValue("IsMigrationFile", "1");
                logger.Error($"开始获取旧版CephNex软件的安装路径--失败。");
                return true;
            }
            logger.Info("开始获取新版TordaVan软件的安装路径。");
            string newPath;
            if (CheckHasInstalledSoftWare("TordaVan", out newPath))
            {
                logger.Info($"开始获取新版TordaVan软件的安装路径:{newPath}");
            }
            else
            {
                logger.Error($"开始获取新版TordaVan软件的安装路径--失败。");
                // The flag is left unset here, so the next run tries again.
                return false;
            }
            try
            {
                Console.WriteLine("数据扫描升级...");
                // The registry Path value is treated as a file inside the install directory, and
                // its parent folder becomes the copy source; for example C:\Apps\Old\run.exe gives
                // C:\Apps\Old. The target is derived the same way.
                DirectoryInfo oldFolder = new DirectoryInfo(Path.GetDirectoryName(oldPath));//获取源目录
                DirectoryInfo[] folders = oldFolder.GetDirectories();//获取目录下的文件夹
                foreach (DirectoryInfo folder in folders)//遍历文件夹
                {
                    // The ignore check short-circuits, so ignored folders are never copied. A
                    // failing folder aborts the loop and leaves earlier folders copied. Files
                    // lying directly in the old directory are not copied.
                    if(!IgnoreFolderNames.Contains(folder.Name) && !CopyFileFolder(folder.FullName, Path.Combine(Path.GetDirectoryName(newPath), folder.Name)))
                    {
                        logger.Error("文件夹移动失败");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "文件夹移动失败");
                return false;
            }
            // Reached only after every folder has copied. This call sits outside the try, so a
            // config save error propagates to the caller.
            SetAppSettingsValue("IsMigrationFile", "1");
            logger.Info("文件夹移动成功");
            #endregion
            Console.WriteLine($"数据升级完成！");
            return true;
        }

        /// <summary>
        /// 判断软件是否存在
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool CheckHasInstalledSoftWare(string displayName, out string path)
        {
            string ImagePath = string.Empty;
            path = string.Empty;
            // The root key is opened read-only; without it, neither installation can be found.
            RegistryKey installed = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\QuanoVio");
            if (installed == null)
                return false;
            foreach (string productCode in installed.GetSubKeyNames())
            {
                // The subkey name must equal displayName (key names are case-insensitive, and
                // Mono's registry lists them in lower case), and its Path value must contain it.
                if (!string.Equals(productCode, displayName, StringComparison.OrdinalIgnoreCase))
                    continue;
                Object value = installed.OpenSubKey(productCode).GetValue("Path");
                // Unlike the key name check, Contains is ordinal and case-sensitive.
                if (value != null && value.ToString().Contains(displayName))
                {
                    ImagePath = value.ToString();
                    path = ImagePath;
                    return true;
                }

               
            }
            path = ImagePath;
            return false;
        }

        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="sourceFolderPath">源文件夹</param>
        /// <param name="targetFolderPath">目标文件夹</param>
        /// <returns></returns>
        public static bool CopyFileFolder(string sourceFolderPath, string targetFolderPath)
        {
            try
            {
                // A missing source makes Upgrade report failure, because it treats false as fatal.
                if (!Directory.Exists(sourceFolderPath)) return false; //源文件夹不存在
                var sourceFilePath = Directory.GetFiles(sourceFolderPath);//遍历文件
                if (!Directory.Exists(targetFolderPath))
                {
                    Directory.CreateDirectory(targetFolderPath);//没有目标留个文件创建目标存放文件夹
                }
                foreach (string item in sourceFilePath)
                {
                    string fileName = Path.GetFileName(item);
                    string fileTargetPath = Path.Combine(targetFolderPath, fileName);
                    // Overwriting lets a rerun after a partial copy replace earlier files. Files
                    // already in the target but absent from the source are kept.
                    File.Copy(item, fileTargetPath,true);
                }
                DirectoryInfo folderPath = new DirectoryInfo(sourceFolderPath);//文件夹
                DirectoryInfo[] folderArr = folderPath.GetDirectories();
                for (int i = 0; i < folderArr.Length; i++)
                {
                    string sourceFolderPathTwo = Path.Combine(sourceFolderPath, folderArr[i].Name);
                    string targetFolderPathTwo = Path.Combine(targetFolderPath, folderArr[i].Name);
                    // Recursion copies the whole tree; a failure inside a subfolder stops the copy
                    // and is passed up.
                    if (!CopyFileFolder(sourceFolderPathTwo, targetFolderPathTwo))
                        return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                // Any IO or permission error at this level is logged and turned into false; files
                // copied before the error remain.
                logger.Error(ex, $"复制文件夹失败:{sourceFolderPath}");
                return false;
            }
        }


        /// <summary>
        /// 修改配置文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetAppSettingsValue(string key, string value)
        {

            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The check uses the cached section from ConfigurationManager, not the opened
                // file, to choose between updating and adding the key.
                if (ConfigurationManager.AppSettings[key] != null)
                    configuration.AppSettings.Settings[key].Value = value;
                else
                    configuration.AppSettings.Settings.Add(key, value);//使用这种方式来保存数据
                configuration.Save(ConfigurationSaveMode.Modified);                      //保存设置
                // Without the refresh, ConfigurationManager.AppSettings would keep returning the
                // old value in this process. The static IsMigrationFile field still holds the
                // value read at startup.
                ConfigurationManager.RefreshSection("appSettings");             //配置文件发生了变化，刷新本应用程序域缓存的配置节点

            }
            catch (Exception ex)
            {
                // Errors propagate to the caller instead of producing false, so this method only
                // ever returns true.
                throw ex;
            }
            return true;
        }
    }
}
