using System;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using QuanoVio.Interface.DataType.Database;

namespace QuanoVio.CommonLogging
{
    /// <summary>
    /// NLog的默认配置：按天写入程序目录下的日志文件，限制单个文件大小与历史份数
    /// </summary>
    public static class QuanovioNlogManager
    {
        /// <summary>
        /// 单个日志文件的最大字节数
        /// </summary>
        public const long MaxFileSize = 10 * 1024 * 1024;

        /// <summary>
        /// 保留的历史日志份数
        /// </summary>
        public const int MaxHistoryFiles = 30;

        /// <summary>
        /// 使用默认配置：logs\{appName}\yyyy-MM-dd.log，记录不低于minLevel的日志
        /// </summary>
        public static void UseDefaultConfig(string appName, NlogLevelEnum minLevel)
        {
            var file = new FileTarget("file")
            {
                FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", appName, "${shortdate}.log"),
                Layout = "${longdate} ${level:uppercase=true} ${logger} ${message} ${exception:format=tostring}",
                ArchiveAboveSize = MaxFileSize,
                MaxArchiveFiles = MaxHistoryFiles,
                Encoding = System.Text.Encoding.UTF8
            };
            var config = new LoggingConfiguration();
            config.AddRule(LogLevel.FromOrdinal((int)minLevel), LogLevel.Fatal, file);
            LogManager.Configuration = config;
        }
    }
}
