/*
 * Prepares the shared GlobalConfig object in two stages around login, and each stage shows a
 * message box and returns false when it cannot go on. Initialize runs before login: it checks the
 * local network, asks the public config service which authorization mode applies, starts a
 * migration program in TordaVan mode, and prunes old sync logs. InitializeAfterLogin uses a login
 * token to load the file library config, and in IntranetPortal mode also the shared folder config,
 * then sets local time from the server. Because InitializeAfterLogin reads the AuthorityManagement
 * value that Initialize sets, it should run after Initialize.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.DateTimeHelpers;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MainForm
{
    public class InitializeConfig
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();//程序运行日志;
        private static readonly HttpHelper httpHelper = new HttpHelper();
        /// <summary>
        /// Each key is read once when the type is initialized, and a key missing from app settings
        /// yields null.
        /// </summary>
        private static readonly string IntranetKey = ConfigurationManager.AppSettings["IntranetKey"];
        private static readonly string CloudStoreServiceConfigKey = ConfigurationManager.AppSettings["CloudStoreServiceConfigKey"];//文件库云存储的key值
        private static readonly string SharedFolderConfigKey = ConfigurationManager.AppSettings["SharedFolderConfigKey"];//共享文件夹云存储的key值
        private static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 初始化配置(登陆前)
        /// </summary>
        /// <returns></returns>
        public static bool Initialize()
        {
            var globalConfig = GlobalConfig.GetInstance(false);
            globalConfig.NetworkAvailable = InternetConnetedStatusHelper.LocalConnectionStatus();
            logger.Info(string.Format("修改网络状态1：{0}", globalConfig.NetworkAvailable));
            // Going offline stops here, before any HTTP request is attempted.
            if (!globalConfig.NetworkAvailable)
            {
                XtraMessageBox.Show("网络不可用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // No token is passed because the user is not yet logged in.
            var rsp = HttpWebHelper.Get(ServiceApiConfig.BaseUri + ServiceApiConfig.PublicConfigServiceGetValueApi, new Dictionary<string, string>() { { "key", IntranetKey } }, "");
            // The raw response must be exactly "0" or "1", so any other body, such as error text
            // or padded whitespace, takes the error branch.
            if (rsp == "0")
            {
                globalConfig.AuthorityManagement = AuthorityManagementType.TordaVan;//授权管理策略
            }
            else if (rsp == "1")
            {
                globalConfig.AuthorityManagement = AuthorityManagementType.IntranetPortal;//授权管理策略
            }
            else
            {
                XtraMessageBox.Show("配置服务连接出错，请联系客服或管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            //如果使用的授权方式是如影，需要预先执行一次如影迁移程序
            if (globalConfig.AuthorityManagement == AuthorityManagementType.TordaVan)
            {
                // Process.Start does not wait, so the migration program runs alongside the rest of
                // startup.
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationFile", "CephNEXToTordaVanMigrationFile.exe"));
            }

            //删除同步日志
            if (Directory.Exists(Path.Combine(BaseDirectory, "SyncLogs")))
            {
                DirectoryInfo path = new DirectoryInfo(Path.Combine(BaseDirectory, "SyncLogs"));
                //删除同步日志
                var logFiles = path.GetFiles("*", SearchOption.AllDirectories);
                foreach (FileInfo item in logFiles)
                {
                    // Both tests must hold. For example, "a_Simple.log" created 8 days ago is
                    // deleted, while "a.log" of any age and "a_Simple.log" created 3 days ago are
                    // kept.
                    if (item.CreationTime < DateTime.Now.AddDays(-7) && item.Name.Contains("_Simple"))//保留7天的日志
                    {
                        File.Delete(item.FullName);
                    }
                }

                //删除日志文件夹
                var dirs = path.GetDirectories();
                foreach (var item in dirs)
                {
                    // Only direct subfolders are checked, and files in their nested folders
                    // count too. A subfolder is removed only once its old logs have been deleted and
                    // no file is left in it.
                    if (item.GetFiles("*", SearchOption.AllDirectories).Length == 0)
                    {
                        // The recursive flag also removes any empty nested folders inside the
                        // subfolder.
                        Directory.Delete(item.FullName, true);
                    }
                }
            }
            // A missing SyncLogs folder still counts as success.
            return true;
        }

        /// <summary>
        /// 初始化配置(登陆后)
        /// </summary>
        /// <returns></returns>
        public static bool InitializeAfterLogin()
        {
            var globalConfig = GlobalConfig.GetInstance(false);
            //获取 文件库云存储域名 和 共享文件夹云存储域名 配置 (192.168.2.178:8080格式 或 XXXX.XXX.com格式)
            
            try
            {
                // If the request or the deserialization below throws, control goes to the catch
                // block.
                var rsp = HttpWebHelper.Get(ServiceApiConfig.BaseUri + ServiceApiConfig.ConfigServiceGetValueApi, new Dictionary<string, string>() { { "key", CloudStoreServiceConfigKey } }, httpHelper.GetToken());
                globalConfig.FileLibraryConfig = JsonConvert.DeserializeObject<FileLibraryVO>(rsp);

                // A shared folder config is fetched only in IntranetPortal mode. In TordaVan mode
                // SharedFolderConfig is not set here.
                if (globalConfig.AuthorityManagement == AuthorityManagementType.IntranetPortal)//内网使用的授权方式
                {
                    // This fetch uses the same endpoint as the file library fetch, differing only
                    // in the key.
                    var rsp2 = HttpWebHelper.Get(ServiceApiConfig.BaseUri + ServiceApiConfig.ConfigServiceGetValueApi, new Dictionary<string, string>() { { "key", SharedFolderConfigKey } }, httpHelper.GetToken());
                    globalConfig.SharedFolderConfig = JsonConvert.DeserializeObject<FileLibraryVO>(rsp2);
                }

            }
            catch (Exception)
            {
                // Any exception from either fetch ends here and leaves the configs already
                // assigned in place.
                XtraMessageBox.Show("配置服务连接出错，请联系客服或管理员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // This call is outside the try block, so its failures are not turned into the message
            // box and a false return.
            DateTimeSynchronization.SetLocalDateTimeFromNet(ServiceApiConfig.BaseUri + "api/CephNEXService/GetDataBaseTime", httpHelper.GetToken());
            return true;
        }
    }
}
