/*
 * Holds one row of the local system-settings table and fills in most defaults when an instance is
 * created. Defaults come from folders under the application base directory, the desktop for
 * measurement exports, and values read from the app configuration file. Most properties simply
 * pass through to their fields. ServerImagePath's getter writes a log line on each read, and
 * ReportSavePath's setter creates the folder. ServerImagePath_Bak and CloudStoreAddress have no
 * setters, so they keep their construction-time values. Because field initializers read
 * configuration, building an instance depends on those settings being present and well formed.
 */
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Configuration;
using System.IO;

namespace QuanoVio.CephNex.EntityVO
{
    //
    // 摘要:
    //     本地数据库表格实体类型 - 系统设置
    public class SystemConfigVO
    {
        /// <summary>
        /// Built the same way as serverImagePath's default, but it has no setter and nothing else
        /// writes it. It therefore keeps the base-directory path ending in QuanoVioCephDatas after
        /// ServerImagePath is changed.
        /// </summary>
        private string serverImagePath_bak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas");
        private bool autoMonitor;
        private bool autoDisplayDialog;
        /// <summary>
        /// Path.Combine only builds a string, so none of these default folders is created here.
        /// reportSavePath's default is not created either, because a field initializer bypasses the
        /// ReportSavePath setter.
        /// </summary>
        private string serverImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas");
        private string cloudImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephCloud");
        /// <summary>
        /// Starts as an empty string rather than null, as clinicID and pointActivationCode do, so
        /// null checks on them pass before any value is loaded.
        /// </summary>
        private string dataImortPath = string.Empty;
        private string reportSavePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephReports");
        private int reportTemplate;
        private bool embedHospitalLogo;
        /// <summary>
        /// Resolved for the current user when the instance is created, not when an export runs.
        /// </summary>
        private string measurementExportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        private bool useClinical;
        private bool shareReport;
        private string clinicID = string.Empty;
        private bool deletOriginal;
        /// <summary>
        /// AppSettings returns null for a missing key, so PointAddress is null, not empty, when
        /// CephNexAutoPointAddress is absent from configuration.
        /// </summary>
        private string pointAddress = ConfigurationManager.AppSettings["CephNexAutoPointAddress"];
        private string pointActivationCode = string.Empty;
        private bool pointActivated;
        /// <summary>
        /// autoUserId, autoUpdate and isAutoSyncUpload start true; every other bool flag in this
        /// class starts false.
        /// </summary>
        private bool autoUserId = true;
        private NlogLevelEnum nlogMinLevel = NlogLevelEnum.Info;
        private bool autoUpdate = true;
        private bool autoClassify;
        private LoginTypeEnum loginType = LoginTypeEnum.LoginTypeClinical;
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until set.
        /// </summary>
        private LogoutIntervalEnum logoutInterval;
        /// <summary>
        /// Convert.ToBoolean returns false when the key is missing and accepts "True" or "False" in
        /// any letter case. Any other text throws FormatException while the object is being built.
        /// </summary>
        private bool setLanguage = Convert.ToBoolean(ConfigurationManager.AppSettings["SetLanguage"]);
        /// <summary>
        /// Enum.Parse is case-sensitive. It throws for a missing key (ArgumentNullException) or an
        /// unknown name (ArgumentException), and nothing here catches it, so a bad CultureLanguage
        /// setting stops construction. BaseEntity, by contrast, wraps its parse and falls back to
        /// Chinese.
        /// </summary>
        private CultureLanguageEnum cultureLanguage = (CultureLanguageEnum)Enum.Parse(typeof(CultureLanguageEnum), ConfigurationManager.AppSettings["CultureLanguage"]);
        /// <summary>
        /// Read once per instance; the property is get-only, so a new value needs a configuration
        /// change and a new instance.
        /// </summary>
        private string cloudStoreAddress = ConfigurationManager.AppSettings["CloudStoreAddress"];
        private bool isAutoSyncUpload = true;
        private bool isAutoSyncDownload;
        /// <summary>
        /// Static, so all instances share one logger; in this class only the ServerImagePath getter
        /// writes to it.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        //
        // 摘要:
        //     获取或设置 数据库唯一编号
        public string Id { get; set; }

        //
        // 摘要:
        //     获取或设置 医院服务器地址
        public string ServerImagePath
        {
            get
            {
                // Logs at Info on every read, so code or bindings that read this path often add
                // one log line per access; assigning the path logs nothing.
                logger.Info("系统路径：" + serverImagePath);
                return serverImagePath;
            }
            set
            {
                // Stores the value as given, null included, with no check and no folder creation,
                // unlike ReportSavePath.
                serverImagePath = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 医院服务器地址
        public string ServerImagePath_Bak => serverImagePath_bak;

        //
        // 摘要:
        //     获取或设置 云服务器地址
        public string CloudImagePath
        {
            get
            {
                return cloudImagePath;
            }
            set
            {
                cloudImagePath = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 导入源文件
        public string DataImortPath
        {
            get
            {
                return dataImortPath;
            }
            set
            {
                dataImortPath = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是否自动监听图像采集接口
        public bool AutoMonitor
        {
            get
            {
                return autoMonitor;
            }
            set
            {
                autoMonitor = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 进入报告列表，是否自动弹出远程图像接收服务器对话框
        public bool AutoDisplayDialog
        {
            get
            {
                return autoDisplayDialog;
            }
            set
            {
                autoDisplayDialog = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 报告导出的位置
        public string ReportSavePath
        {
            get
            {
                return reportSavePath;
            }
            set
            {
                reportSavePath = value;
                // Runs on every assignment, including when a mapper loads a row, so a stored path
                // is created on disk as soon as it is set. For a null or empty value, Exists
                // returns false and CreateDirectory throws, after the field already holds the new
                // value.
                if (!Directory.Exists(reportSavePath))
                {
                    // CreateDirectory also creates every missing parent folder in the path.
                    Directory.CreateDirectory(reportSavePath);
                }
            }
        }

        //
        // 摘要:
        //     获取或设置 报告模版
        public int ReportTemplate
        {
            get
            {
                return reportTemplate;
            }
            set
            {
                reportTemplate = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是否嵌入医院logo，True表示嵌入医院logo，False表示不嵌入医院logo
        public bool EmbedHospitalLogo
        {
            get
            {
                return embedHospitalLogo;
            }
            set
            {
                embedHospitalLogo = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 测量导出.excel的位置
        public string MeasurementExportPath
        {
            get
            {
                return measurementExportPath;
            }
            set
            {
                measurementExportPath = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是否为诊所使用的工具
        public bool UseClinical
        {
            get
            {
                return useClinical;
            }
            set
            {
                useClinical = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是否开启报告分享功能
        public bool ShareReport
        {
            get
            {
                return shareReport;
            }
            set
            {
                shareReport = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 无商业功能
        public string ClinicID
        {
            // Backed by clinicID, which starts empty. This is a separate value from the
            // auto-property ClinicId, which starts null, and assigning one does not change the
            // other.
            get
            {
                return clinicID;
            }
            set
            {
                clinicID = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 保存数据后原始数据文件（tq图像或dicom文件）清除
        public bool DeletOriginal
        {
            get
            {
                return deletOriginal;
            }
            set
            {
                deletOriginal = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 默认点阵接口
        public string PointAddress
        {
            get
            {
                return pointAddress;
            }
            set
            {
                pointAddress = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 验证点阵激活码的有效性
        public string PointActivationCode
        {
            get
            {
                return pointActivationCode;
            }
            set
            {
                pointActivationCode = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 激活状态
        public bool PointActivated
        {
            get
            {
                // Independent of PointActivationCode; storing a code does not change this flag.
                return pointActivated;
            }
            set
            {
                pointActivated = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 设置User Id自动递增
        public bool AutoUserId
        {
            get
            {
                return autoUserId;
            }
            set
            {
                autoUserId = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 Nlog 记录的最小级别
        public NlogLevelEnum NlogMinLevel
        {
            get
            {
                return nlogMinLevel;
            }
            set
            {
                nlogMinLevel = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是不是自动更新
        public bool AutoUpdate
        {
            get
            {
                return autoUpdate;
            }
            set
            {
                autoUpdate = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 是否自动按照拍照日期分类存储点阵，会根据年月分类，打开图片为“2019-12”形式，在诊所里面使用的话该开关必须关闭
        public bool AutoClassify
        {
            get
            {
                return autoClassify;
            }
            set
            {
                autoClassify = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 登陆类型---开启诊所登陆自动登陆功能时使用
        public LoginTypeEnum LoginType
        {
            get
            {
                return loginType;
            }
            set
            {
                loginType = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 自动注销时间（分钟）
        public LogoutIntervalEnum LogoutInterval
        {
            get
            {
                return logoutInterval;
            }
            set
            {
                logoutInterval = value;
            }
        }

        //
        // 摘要:
        //     获取或设置 诊所id
        public string ClinicId { get; set; }

        //
        // 摘要:
        //     获取或设置 创建时间
        public DateTime Createtime { get; set; }

        //
        // 摘要:
        //     获取或设置 修改时间
        public DateTime Updatetime { get; set; }

        //
        // 摘要:
        //     获取或设置 创建人
        public string CreateUserId { get; set; }

        //
        // 摘要:
        //     获取或设置 修改人
        public string UpdateUserId { get; set; }

        //
        // 摘要:
        //     获取或设置 删除标记(0:正常,1:删除,其他有需要再自定义)
        public int? IsDelete { get; set; }

        //
        // 摘要:
        //     获取或设置 开启系统中文
        public bool SetLanguage
        {
            get
            {
                return setLanguage;
            }
            // Seeded from configuration at construction; assigning it changes only this object,
            // not the configuration file.
            set
            {
                setLanguage = value;
            }
        }

        //
        // 摘要:
        //     CculturelAnguage
        public CultureLanguageEnum CultureLanguage
        {
            get
            {
                return cultureLanguage;
            }
            // The setter does no check, so any value of the enum type can be stored, including a
            // number with no name in the enum.
            set
            {
                cultureLanguage = value;
            }
        }

        //
        // 摘要:
        //     云端地址
        public string CloudStoreAddress => cloudStoreAddress;

        //
        // 摘要:
        //     自动同步
        public bool IsAutoSyncUpload
        {
            get
            {
                return isAutoSyncUpload;
            }
            // Upload sync defaults on and download sync defaults off; the two flags are
            // independent.
            set
            {
                isAutoSyncUpload = value;
            }
        }

        //
        // 摘要:
        //     自动同步
        public bool IsAutoSyncDownload
        {
            get
            {
                return isAutoSyncDownload;
            }
            set
            {
                isAutoSyncDownload = value;
            }
        }
    }
}
