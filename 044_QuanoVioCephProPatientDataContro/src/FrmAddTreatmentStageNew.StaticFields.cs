/*
 * Holds static state shared by every FrmAddTreatmentStageNew instance: a class logger, the global
 * config, the gateway base address and one HTTP helper.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;
using NLog;
using System.Configuration;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 添加病例预处理
    /// </summary>
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        /// <summary>
        /// Read once at type initialization; null if the GatewayAddress key is absent.
        /// </summary>
        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        private static readonly HttpHelper httpHelper = new HttpHelper();
    }
}
