/*
 * Reads the gateway address, timeout and download setting from appSettings once, when the class is
 * first used, and holds relative API paths as constants.
 */
using System;
using System.Configuration;

namespace QuanoVio.CephPro.Config
{
    /// <summary>
    /// Api地址配置类
    /// </summary>
    public class ServiceApiConfig
    {
        public static readonly string BaseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        /// <summary>
        /// Convert.ToInt32 gives 0 when the setting is missing. A non-numeric value throws, and the
        /// class then fails to initialize.
        /// </summary>
        public static readonly int TimeoutSetting = Convert.ToInt32(ConfigurationManager.AppSettings["TimeoutSetting"]);
        /// <summary>
        /// Reads the same GatewayAddress key as BaseUri.
        /// </summary>
        public static readonly string IDS4Uri = ConfigurationManager.AppSettings["GatewayAddress"];
        public static readonly string FusionAnalyserDownLoad = ConfigurationManager.AppSettings["FusionAnalyserDownLoad"];
        public static readonly string PublicConfigServiceGetValueApi = "publicConfigApi/PublicConfig/GetValueData";
        public static readonly string ConfigServiceGetValueApi = "configApi/ConfigService/GetValue";
        public static readonly string IdsServiceGetWeChatCode = "idsApi/WeChatService/GetWeChatCode";
        public static readonly string IdsServiceLoginByWeChatCode = "idsApi/WeChatService/LoginByWeChatCode";
        public static readonly string IdsServiceThirdPartyRegister = "idsApi/AccountService/ExternalLoginConfirmationByNewUser";
        public static readonly string IdsServiceThirdCheckUsername = "idsApi/AccountService/CheckUsername";
        public static readonly string AliStsServiceGetAccessKey = "zipFactoryApi/AliStsService/GetAccessKey";
    }
}
