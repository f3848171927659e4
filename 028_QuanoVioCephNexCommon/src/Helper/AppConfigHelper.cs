/*
 * Exposes App.config appSettings and connection strings as static read-only fields for the remote
 * and local databases, the API gateway and its timeout, a download address, the culture language
 * and the auto-update service. Every field is read once, by the static initializer, the first time
 * any member of the class is touched, so later edits to the config file are not seen until the
 * process restarts. A missing appSettings key gives null, a missing TimeoutSetting gives 0 through
 * Convert.ToInt32, and a non-numeric one throws. A missing connection string entry makes the first
 * access to any field fail with a TypeInitializationException.
 */
using System;
using System.Configuration;

namespace QuanoVio.CephNex.Common.Helper
{
    /// <summary>
    /// App.config配置帮助类
    /// </summary>
    public static class AppConfigHelper
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        public static readonly string DataBaseType = ConfigurationManager.AppSettings["DataBaseType"];

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static readonly string DataBaseConnect = ConfigurationManager.ConnectionStrings["DataBaseConnect"].ConnectionString;

        #region 本地数据库

        /// <summary>
        /// 数据库类型
        /// </summary>
        public static readonly string LocalDataBaseType = ConfigurationManager.AppSettings["LocalDataBaseType"];

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static readonly string LocalDataBaseConnect = ConfigurationManager.ConnectionStrings["LocalDataBaseConnect"].ConnectionString;

        #endregion

        #region api网关地址

        /// <summary>
        /// api网关地址
        /// </summary>
        public static readonly string BaseUri = ConfigurationManager.AppSettings["GatewayAddress"];

        /// <summary>
        /// 超时时间
        /// </summary>
        public static readonly int TimeoutSetting = Convert.ToInt32(ConfigurationManager.AppSettings["TimeoutSetting"]);

        #endregion api网关地址

        #region IDS4 认证服务器

        public static readonly string IDS4Uri = ConfigurationManager.AppSettings["GatewayAddress"];

        #endregion IDS4 认证服务器

        #region 附加功能

        /// <summary>
        /// 下载地址
        /// </summary>
        public static readonly string FusionAnalyserDownLoad = ConfigurationManager.AppSettings["FusionAnalyserDownLoad"];

        #endregion 附加功能

        #region 文化语言

        /// <summary>
        /// 文化语言
        /// </summary>
        public static readonly string CultureLanguage = ConfigurationManager.AppSettings["CultureLanguage"];

        #endregion 文化语言

        #region 自动更新服务地址

        /// <summary>
        /// 自动更新服务地址
        /// </summary>
        public static readonly string AutoUpdateServiceAddress = ConfigurationManager.AppSettings["AutoUpdateServiceAddress"];

        #endregion 自动更新服务地址
    }
}
