/*
 * Keeps application-wide settings and session state in one lazily created instance, with the
 * SystemConfigVO, SystemConfigCephVO and LvIpsConfigVO records held in static fields. Every
 * GetInstance call, and so each read of Instance, reloads all three from their services. A record
 * that is null, or has no Id while GlobalVariable.CerphNexUserId is set, is created on the server.
 * Save writes the language to appSettings and pushes the three records back in order. Refresh
 * reloads them and takes the language from appSettings, and Reset deletes and recreates them.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Entity;
using QuanoVio.Config;
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Management;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Config
{
    /// <summary>
    /// 系统全局设置类。
    /// <para>客户端的所有设置都存储在服务端</para>
    /// <para>客户端程序启动时， 从服务器读取所有设置信息</para>
    /// <para>客户端程序可以修改在线设置</para>
    /// <para>用户退出时， 客户端将修改过的设置提交给服务器</para>
    /// </summary>
    public sealed class GlobalConfig : IGlobalConfig
    {
        /// <summary>
        /// Guards instance creation and the reload of the three records in GetInstance. Other
        /// members read and write the static fields without it.
        /// </summary>
        private static readonly object locker = new Object();
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Runs a WMI query when the type initializes. Where WMI is not there (Mono) the list stays
        /// empty, so every folder counts as not local.
        /// </summary>
        private static readonly List<string> localDisk = GetLocalDisk();

        private static GlobalConfig config;

        /// <summary>
        /// These records are static and replaced on every GetInstance call, so a reference taken
        /// earlier from SystemConfig may no longer be the object Save sends.
        /// </summary>
        private static SystemConfigCephVO systemConfigCeph = null;
        private static SystemConfigVO systemConfig = null;
        private static LvIpsConfigVO ipsConfig = null;

        /// <summary>
        /// Assigned only by InitUser and read through CurrentUser.
        /// </summary>
        private static UsersVO currentUser = null;

        public SystemConfigVO SystemConfig
        {
            get { return systemConfig; }
        }
        public SystemConfigCephVO SystemConfigCeph
        {
            get { return systemConfigCeph; }
        }
        public LvIpsConfigVO IpsConfig
        {
            get { return ipsConfig; }
        }
        
        public bool IpsConfigChanged { get; set; }

        public bool IsOpenFromBase { get; set; } = true;

        /// <summary>
        /// 是否提问者
        /// </summary>
        public bool IsQuestioner { get; set; } = true;

        /// <summary>
        /// 网络是否可用
        /// </summary>
        public bool NetworkAvailable { get; set; }
        /// <summary>
        /// 访问token的key
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 当前在线用户
        /// </summary>
        public OnlineUser CurrentOnlineUser { get; set; }
        /// <summary>
        /// 加密后的AccessToken
        /// </summary>
        public string EncryptedAccessToken { get; set; }
        /// <summary>
        /// 当前在线用户
        /// </summary>
        public NexuserVO CurrentNexUser { get; set; }
        /// <summary>
        /// 当前在线用户的userId
        /// </summary>
        public long OnlineUserId { get; set; }

        public List<OnlineUser> Experts { get; set; }
        /// <summary>
        /// 当前问答
        /// </summary>
        public OnlineQuestion CurrentQuestion { get; set; }

        private bool showVTO = true;
        public bool ShowVTO { get => showVTO; set => showVTO = value; }
        /// <summary>
        /// 当前主界面句柄
        /// </summary>
        public int MainHandle { get; set; }

        private GlobalConfig()
        {

        }
        //获取本机所有磁盘
        private static List<string> GetLocalDisk()
        {
            // Follows WMI associations from each physical drive whose MediaType is exactly the
            // fixed-disk string, through its partitions, to its logical disks, and collects their
            // Name values such as "C:". Drives with any other MediaType, or none, are skipped.
            var localDiskList = new List<string>();
            try
            {
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    if (mo.Properties["MediaType"].Value != null && mo.Properties["MediaType"].Value.ToString() == "Fixed hard disk media") //判斷是否硬盤
                    {
                        foreach (ManagementObject part in mo.GetRelated("Win32_DiskPartition"))
                        {
                            foreach (ManagementObject logical in part.GetRelated("Win32_LogicalDisk"))
                            {
                                localDiskList.Add(logical.Properties["Name"].Value.ToString());
                                Console.WriteLine(logical.Properties["Name"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取本机磁盘失败");
            }
            return localDiskList;
        }
        /// <summary>
        /// Each read runs GetInstance with clearInstance false, which means three service reads per
        /// access.
        /// </summary>
        public static GlobalConfig Instance => GetInstance();

        /// <summary>
        /// 获取配置类的唯一实例。
        /// 如果单例已经存在，直接返回；否则，创建一个单例。
        /// </summary>
        /// <returns></returns>
        public static GlobalConfig GetInstance(bool clearInstance = false)
        {
            // Creation and the three reads happen under the lock, so concurrent callers reload one
            // at a time. Whatever ResultInfo holds is stored, and a null is handled by the repair
            // step below.
            lock (locker)
            {
                if (config == null)
                {
                    config = new GlobalConfig();
                }

                // 首先加载配置信息：如果本地没有配置信息， 那么必须从服务器读取。
                systemConfig = SystemConfigService.GetSystemConfig(clearInstance).ResultInfo;
                systemConfigCeph = SystemConfigCephService.GetSystemConfig(clearInstance).ResultInfo;
                ipsConfig = LvIpsConfigService.GetIpsConfig(clearInstance).ResultInfo;
            }

            // The repair step runs when any record is null, or has an empty Id while a user id is
            // set. For example, with CerphNexUserId empty and all three records non-null, nothing
            // is created even if their Ids are empty.
            if (config == null || 
               systemConfig == null || (String.IsNullOrEmpty(systemConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId)) || 
               systemConfigCeph == null || (String.IsNullOrEmpty(systemConfigCeph.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId)) || 
               ipsConfig == null || (String.IsNullOrEmpty(ipsConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId))
               )
            {
                // The lock is taken again because it was released after the reload. Each record is
                // tested on its own, so only those failing the test are replaced or created.
                lock (locker)
                {
                    if (config == null)
                    {
                        config = new GlobalConfig();
                    }

                    // 首先加载配置信息：如果本地没有配置信息， 那么必须从服务器读取。
                    if (systemConfig == null || (String.IsNullOrEmpty(systemConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId)))
                    {
                        // A null record becomes an empty VO, so the property is not null when
                        // GetInstance returns. The empty VO is sent to the server only when a user
                        // id is set.
                        if (systemConfig == null)
                        {
                            systemConfig = new SystemConfigVO();
                        }

                        // 步骤一：如果没有读取到服务器端的配置信息， 那么首先应该创建之
                        if (String.IsNullOrEmpty(systemConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId))
                        {
                            var resultOne = SystemConfigService.CreateSystemConfig(systemConfig);
                            // A failed create only shows the translated error. The local record is
                            // kept and GetInstance still returns the instance.
                            if (!resultOne.Success)
                            {
                                XtraMessageBox.Show(I18N.I18N._(resultOne.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    if (systemConfigCeph == null || (String.IsNullOrEmpty(systemConfigCeph.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId)))
                    {
                        if (systemConfigCeph == null)
                        {
                            systemConfigCeph = new SystemConfigCephVO();
                        }

                        // 步骤一：如果没有读取到服务器端的配置信息， 那么首先应该创建之
                        if (String.IsNullOrEmpty(systemConfigCeph.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId))
                        {
                            var resultOne = SystemConfigCephService.CreateSystemConfig(systemConfigCeph);
                            if (!resultOne.Success)
                            {
                                XtraMessageBox.Show(I18N.I18N._(resultOne.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    // && binds tighter than ||, so this is the same test used for the other two
                    // records.
                    if (ipsConfig == null || String.IsNullOrEmpty(ipsConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId))
                    {
                        if (ipsConfig == null)
                        {
                            ipsConfig = new LvIpsConfigVO();
                        }

                        // 步骤一：如果没有读取到服务器端的配置信息， 那么首先应该创建之
                        if (String.IsNullOrEmpty(ipsConfig.Id) && !String.IsNullOrEmpty(GlobalVariable.CerphNexUserId))
                        {
                            var resultOne = LvIpsConfigService.CreateIpsConfig(ipsConfig);
                            if (!resultOne.Success)
                            {
                                XtraMessageBox.Show(I18N.I18N._(resultOne.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    // CurrentQuestion gets a default only on this repair path. After a call where
                    // all records were already valid, it keeps whatever it held, null included.
                    if (config.CurrentQuestion == null)
                    {
                        config.CurrentQuestion = new OnlineQuestion();
                    }
                }
            }

            return config;
        }

        /// <summary>
        /// Stores the user in the static field read by CurrentUser. The configuration records are
        /// not touched.
        /// </summary>
        public static void InitUser(UsersVO user)
        {
            currentUser = user;
        }

        public UsersVO CurrentUser { get { return currentUser; } }

        /// <summary>
        /// Filled once when the type initializes and not refreshed afterwards.
        /// </summary>
        public List<string> LocalDisk { get { return localDisk; } }
        /// <summary>
        /// Explicit interface member that gives IGlobalConfig callers the same LvIpsConfigVO, typed
        /// as ILvIpsConfig.
        /// </summary>
        ILvIpsConfig IGlobalConfig.IpsConfig { get { return IpsConfig; } }

        /// <summary>
        /// 医学图片是否使用统一语言
        /// </summary>
        public bool SetLanguage
        {
            // Reads and writes go straight to the shared systemConfig record. Changes reach the
            // server only when Save runs.
            get { return systemConfig.SetLanguage; }
            set { systemConfig.SetLanguage = value; }
        }
        /// <summary>
        /// Comes from the record's ServerImagePath, so it follows whatever the last GetInstance or
        /// Refresh loaded.
        /// </summary>
        public string DataStoragePath { get { return systemConfig.ServerImagePath; } }
        /// <summary>
        /// 程序显示语言
        /// </summary>
        public CultureLanguageEnum CultureLanguage
        {
            // Save copies this value into the exe's appSettings, and Refresh overwrites it from
            // there, so after a Refresh the local file wins over the server value.
            get { return systemConfig.CultureLanguage; }
            set { systemConfig.CultureLanguage = value; }
        }

        /// <summary>
        /// 权限管理类型
        /// </summary>
        public AuthorityManagementType AuthorityManagement { get; set; }


        public FileLibraryVO FileLibraryConfig { get; set; }

        public FileLibraryVO SharedFolderConfig { get; set; }

        /// <summary>
        /// 保存全局配置
        /// </summary>
        public bool Save()
        {
            bool result = false;
            try
            {
                // The language is written to the exe configuration only when it differs.
                // RefreshSection then makes later AppSettings reads return the new value. A
                // missing or unknown setting makes Enum.Parse throw, which ends in the catch and
                // returns false.
                if ((CultureLanguageEnum)Enum.Parse(typeof(CultureLanguageEnum), ConfigurationManager.AppSettings["CultureLanguage"]) != systemConfig.CultureLanguage)
                {
                    Configuration aConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    aConfiguration.AppSettings.Settings["CultureLanguage"].Value = systemConfig.CultureLanguage.ToString();
                    aConfiguration.Save();
                    ConfigurationManager.RefreshSection("appSettings");
                }
                if (systemConfig == null)
                {
                    systemConfig = this.SystemConfig;
                }

                // The three updates run in a fixed order and stop at the first failure. A failed
                // system update therefore leaves the Ceph and IPS records unsent. Each failure
                // shows the translated error and returns false.
                var resultOne = SystemConfigService.UpdateSystemConfig(systemConfig);
                if (!resultOne.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(resultOne.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return result;
                }

                if (systemConfigCeph == null)
                {
                    systemConfigCeph = this.SystemConfigCeph;
                }

                var resultTwo = SystemConfigCephService.UpdateSystemConfig(systemConfigCeph);
                if (!resultTwo.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(resultTwo.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return result;
                }

                if (ipsConfig == null)
                {
                    ipsConfig = this.IpsConfig;
                }
                var resultThree = LvIpsConfigService.UpdateIpsConfig(ipsConfig);
                if (!resultThree.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(resultThree.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return result;
                }

                result = true;
                return result;
            }
            catch (Exception err)
            {
                // Exceptions from the configuration file or the services are only logged, with no
                // message box, and Save returns false.
                logger.Error(err, "配置文件保存失败");
            }
            return result;

        }


        /// <summary>
        /// GetInstance reloads all three records anyway. Passing true hands clearInstance to each
        /// service getter, and the repair step then fills any record that comes back null or
        /// without an Id.
        /// </summary>
        public static void ResetGlobalConfig()
        {
            systemConfig = null;
            systemConfigCeph = null;
            ipsConfig = null;
            GetInstance(true);
        }

        public void Refresh()
        {
            // Each record is replaced only when its read succeeds. A failed read shows the error
            // and keeps the record already held.
            var resultOne = SystemConfigService.GetSystemConfig(false);
            if (resultOne.Success)
            {
                systemConfig = resultOne.ResultInfo;
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._(resultOne.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            var resultTwo = SystemConfigCephService.GetSystemConfig(false);
            if (resultTwo.Success)
            {
                systemConfigCeph = resultTwo.ResultInfo;
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._(resultTwo.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            var resultThree = LvIpsConfigService.GetIpsConfig(false);
            if (resultThree.Success)
            {
                ipsConfig = resultThree.ResultInfo;
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._(resultThree.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The language always ends up taken from appSettings, overriding the server value just
            // read. A missing setting makes Enum.Parse throw out of Refresh.
            systemConfig.CultureLanguage = (CultureLanguageEnum)Enum.Parse(typeof(CultureLanguageEnum), ConfigurationManager.AppSettings["CultureLanguage"]);

        }

        public void Reset()
        {
            // PointActivated is the only value carried over, and everything else returns to the VO
            // defaults.
            bool pointActivated = systemConfig.PointActivated;
            // For each record, the server copy is deleted by Id and a fresh default one is
            // created. The service results are not inspected, and the local field is replaced
            // whatever they report.
            SystemConfigService.DeleteSystemConfig(systemConfig.Id);
            systemConfig = new SystemConfigVO();
            systemConfig.PointActivated = pointActivated;
            SystemConfigService.CreateSystemConfig(systemConfig);

            SystemConfigCephService.DeleteSystemConfig(systemConfigCeph.Id);
            systemConfigCeph = new SystemConfigCephVO();
            SystemConfigCephService.CreateSystemConfig(systemConfigCeph);

            LvIpsConfigService.DeleteIpsConfig(ipsConfig.Id);
            ipsConfig = new LvIpsConfigVO();
            LvIpsConfigService.CreateIpsConfig(ipsConfig);
        }

        public bool IsAutoSyncUpload { get; set; }
        public bool IsAutoSyncDownload { get; set; }
    }
}
