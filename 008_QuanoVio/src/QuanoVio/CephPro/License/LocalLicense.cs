using System;
using System.Configuration;
using System.IO;
using Mono.Data.Sqlite;
using NLog;

namespace QuanoVio.CephPro.License
{
    /// <summary>
    /// 本地试用授权：读安装程序（InitializeRegistry）写下的试用记录
    /// &lt;系统盘根目录&gt;\Windows\System\645a054fb1a248（SQLite，表 InstallRecords）。
    /// </summary>
    public static class LocalLicense
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 系统盘根目录：配置项 SystemDriveRoot，没有时取系统目录所在盘的根（与安装程序相同）。
        /// </summary>
        private static readonly string SystemDriveRoot = ConfigurationManager.AppSettings["SystemDriveRoot"];

        private static string RecordPath => Path.Combine(SystemDriveRoot ?? Directory.GetDirectoryRoot(Environment.SystemDirectory), "Windows", "System", "645a054fb1a248");

        /// <summary>
        /// 试用剩余天数。没有试用记录、记录不是本机的、或系统时间早于上次登录（时钟被回拨）时为 0。
        /// </summary>
        /// <param name="nextday">已试用的天数</param>
        public static int CheckValidTime(ref int nextday)
        {
            nextday = 0;
            try
            {
                if (!File.Exists(RecordPath))
                {
                    return 0;
                }
                using (var connection = new SqliteConnection("Data Source=" + RecordPath))
                {
                    connection.Open();
                    string mid;
                    DateTime installDate, lastLoginDate;
                    int validDays;
                    using (var command = new SqliteCommand("SELECT Id, MID, InstallDate, LastLoginDate, ValidDays FROM InstallRecords ORDER BY Id LIMIT 1", connection))
                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            return 0;
                        }
                        mid = reader.GetString(1);
                        installDate = reader.GetDateTime(2);
                        lastLoginDate = reader.GetDateTime(3);
                        validDays = reader.GetInt32(4);
                    }
                    var now = DateTime.Now;
                    if (mid != QuanoVio.FingerLicense.FingerPrint.Instance.Value() || now < lastLoginDate)
                    {
                        return 0;
                    }
                    nextday = (now.Date - installDate.Date).Days;
                    try
                    {
                        using (var command = new SqliteCommand("UPDATE InstallRecords SET LastLoginDate = @now, LoginCount = LoginCount + 1", connection))
                        {
                            command.Parameters.AddWithValue("@now", now);
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (SqliteException ex)
                    {
                        // 记录由安装程序以管理员身份写下，普通用户可能无权改写
                        logger.Warn(ex, "试用记录的登录时间未能写入");
                    }
                    return Math.Max(0, validDays - nextday);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "读取试用记录失败");
                return 0;
            }
        }
    }
}
