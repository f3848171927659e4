using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite.EF6;
using System.Globalization;
using System.IO;
using System.Linq;

namespace InitializeRegistry
{
    /// <summary>
    ///  数据库操作上下文
    /// </summary>
    public class InstallContext : DbContext
    {
        private static string dbConn = "Data Source=.\\InstallMsg.db";/// 连接字符串（系统的 SQLite 不带加密，不设密码）

        // 定义静态实例获取函数
        public static InstallContext Instance { get {
                // A new context and connection is created on every access, so each call to
                // Instance is a separate unit of work with its own change tracking.
                System.Data.Common.DbConnection con = new Mono.Data.Sqlite.SqliteConnection();
                con.ConnectionString = dbConn;
                return new InstallContext(con);
            } }
        /// <summary>
        /// 创建数据库后执行的自定义增加行为！
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Registers EF's initializer, which has the provider create the tables from this
            // model only when the database does not already exist.
            Database.SetInitializer(new CreateDatabaseIfNotExists<InstallContext>());
        }
        /// <summary>
        /// 对继承自DbContext的派生类型必须有以DbConnection类型为参数的公共构造函数
        /// 把该构造函数声明为私有后，一定要写相应的方法初始化本对象
        /// </summary>
        /// <param name="con"></param>
        private InstallContext(System.Data.Common.DbConnection con) : base(con, true)
        {

        }
        public void Init()
        {
            // 先初始化，否则在用EF每间内存数据库时创建数据库连接时会抛出没有视图的异常！
            var metadata = ((IObjectContextAdapter)InitializeRegistry.InstallContext.Instance).ObjectContext.MetadataWorkspace;
            ((StorageMappingItemCollection)metadata.GetItemCollection(System.Data.Entity.Core.Metadata.Edm.DataSpace.CSSpace)).GenerateViews(new List<System.Data.Entity.Core.Metadata.Edm.EdmSchemaError>());

        }
        /// <summary>
        ///  安装记录表示记录软件的多种安装行为
        /// </summary>
        public DbSet<InitializeRegistry.InstallRecord> InstallRecords { get; set; }

        /// <summary>
        ///  激活记录表示记录软件的多种安装行为
        /// </summary>
        public DbSet<InitializeRegistry.ActivationRecord> ActivationRecords { get; set; }
    }
    /// <summary>
    ///  安装记录，记录多种类型安装行为，包含MID(机器码)、授权时间、授权天数、最近登录时间（用于时间回调）、登陆次数等等
    /// </summary>
    public class InstallRecord
    {
        /// <summary>
        /// 记录唯一主键
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 机器ID
        /// </summary>
        public string MID { get; set; }
        /// <summary>
        /// 授权时间
        /// </summary>
        public DateTime InstallDate { get; set; } = DateTime.Now;
        /// <summary>
        /// 最近一次登陆时间，可以防止系统时钟耍流氓
        /// </summary>
        public DateTime LastLoginDate { get; set; } = DateTime.Now;
        /// <summary>
        /// 登陆次数
        /// </summary>
        public int LoginCount { get; set; }
        /// <summary>
        ///  试用天数
        /// </summary>
        public int ValidDays { get; set;} = 30;
    }
    /// <summary>
    /// 激活注册时记录
    /// </summary>
    public class ActivationRecord
    {
        /// <summary>
        /// 记录唯一主键
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 激活字符串
        /// </summary>
        public string ActivationString { get; set; }
        /// <summary>
        /// 激活时间
        /// </summary>
        public DateTime ActivationDate { get; set; } = DateTime.Now;
    }
    /// <summary>
    /// All steps are wrapped in catch blocks, so the installer exits normally even when the
    /// database or registry step fails.
    /// </summary>
    internal class Program
    {
        static void Main(string[] args)
        {
            var eGUID = Guid.NewGuid().ToString();
            try
            {
                string windowsFir1 = System.Configuration.ConfigurationManager.AppSettings["SystemDriveRoot"] ?? System.IO.Directory.GetDirectoryRoot(Environment.SystemDirectory);
                // The folder sits under the system drive root, e.g. C:\Windows\System when the
                // system directory is C:\Windows\System32.
                string windowsFullName = Path.Combine(windowsFir1, "Windows", "System");
                if (!Directory.Exists(windowsFullName))
                {
                    Directory.CreateDirectory(windowsFullName);
                }
                string windowsFil1 = "645a054fb1a248";
                string windowsFullName1 = Path.Combine(windowsFullName, windowsFil1);
                if (!File.Exists(windowsFullName1))
                {
                    string installFn = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallMsg.db");
                    try
                    {
                        var mInstallContext = InstallContext.Instance;
                        if (File.Exists(installFn))
                        {
                            // The local file is deleted first so CreateDatabaseIfNotExists
                            // builds a fresh schema and the copied database holds exactly one
                            // install record.
                            File.Delete(installFn);//删除数据库文件
                        }
                        // Views are generated before the first query or save, because the comment
                        // above says creating the database on repeated runs fails without them.
                        mInstallContext.Init();//先初始化视图，否则在多次执行时内存数据库无法创建数据库！

                        InstallRecord mInstallRecord = new InstallRecord();
                        mInstallRecord.MID = QuanoVio.FingerLicense.FingerPrint.Instance.Value();
                        mInstallRecord.InstallDate = DateTime.Now;
                        mInstallRecord.LoginCount = 0;
                        mInstallRecord.LastLoginDate = DateTime.Now;
                        // Stores the 30-day trial length explicitly, matching the property's
                        // default.
                        mInstallRecord.ValidDays = 30;
                        mInstallContext.InstallRecords.Add(mInstallRecord);
                        mInstallContext.SaveChanges();
                        //线程阻塞等待，不然InstallMsg.db会被锁住
                        var rsInstallRecord = mInstallContext.InstallRecords.FirstOrDefault();
                        // The copy only happens when the marker file is absent, so an existing
                        // copy is never overwritten and later runs keep the first trial record.
                        System.IO.File.Copy(installFn, windowsFullName1);
                    }
                    catch(Exception ex)
                    {

                    }
                }
                string iPath = @"SOFTWARE\Windows";
                string iName = "InstallData2";
                var val = RegeditHelper.GetData(iPath, iName);
                // Today's date as yyyyMMdd, e.g. 20240315, without a time part.
                string nowVal = System.DateTime.Today.ToString("yyyyMMdd");

                // An existing value is kept whether or not it parses as yyyyMMdd, so the first
                // recorded install date is never replaced.
                if (val != null)
                {
                    string valStr = val.ToString();
                    try
                    {
                        //测试是否能正确地解析为时间
                        DateTime dt = DateTime.ParseExact(valStr, "yyyyMMdd", CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    RegeditHelper.AddItem(iPath, iName, nowVal);
                }

            }
            catch
            {

            }
        }
    }
    public class RegeditHelper
    {
        public static void AddItem(string node, string name, object value)
        {
            Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(node);//创建node节点
            // SetValue replaces an existing value of the same name; the null check skips the write
            // when CreateSubKey returns no key.
            registryKey?.SetValue(name, value);//创建item键值对，如果item已经存在则更新它的值

        }
        public static object GetData(string node, string name)
        {
            object obj = null;
            // This read always uses the 64-bit registry view, while AddItem writes through
            // Registry.LocalMachine in the process's default view.
            var regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
            // Opens the key writable; a missing node gives null, and GetData then returns null.
            var rootKey = regKey.OpenSubKey(node, true);//打开具体的node节点
            obj = rootKey?.GetValue(name);//获取指定键的值
            return obj;
        }
    }
}
