/*
 * Holds the static state shared by every instance of this patient control: configuration, logger,
 * cloud file transfer and HTTP helpers, service addresses from app settings, a 500 ms timer, a
 * refresh lock and per-patient lock flags. The static initializers run on first use of the type,
 * so UserCenterHelper.Instance must already expose a Doctor at that point.
 * RefreshCaseSummarySurplus sends the locally counted five-section diagnosis usage to the user
 * center and then rebinds the main grid. The timer handler passes its ticks on to
 * HandleRefreshPatientListTimer.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Config;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.ImageUtility;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static, so the selected patient is one value shared by all instances of the control.
        /// </summary>
        public static PatientVO selectPatient = null;

        //创建一个oss文件传送对象
        private static readonly OssFileTransfer ossFileTransfer = new OssFileTransfer(UserCenterHelper.Instance.Doctor.PhoneNumber);

        //创建一个本地缓存目录
        private static readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ThumbnailCache");

        //创建一个用户中心实例
        private static readonly UserCenterHelper userCenter = UserCenterHelper.Instance;

        //分类服务器地址
        private static readonly string classifyServiceAddress = ConfigurationManager.AppSettings["ClassifyServiceAddress"];

        //HTTP请求对象类
        private static readonly HttpHelper httpHelper = new HttpHelper();

        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];

        /// <summary>
        /// Without a SynchronizingObject, Elapsed fires on a thread pool thread, so work done from
        /// it must not touch controls directly.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer(500);

        private static object refreshLock = new object();

        // 同步状态去重时用到的变量
        private static readonly List<int> synchronizingStatusList = new List<int> { 3, 4, 5, 6 };
        /// <summary>
        /// Starts at 3, the first entry of synchronizingStatusList.
        /// </summary>
        private static int currSynchronizingShowValue = synchronizingStatusList.First();

        //患者正常状态和手动锁定状态的管理，记录|患者ID与true/false的映射，键存在但值为false的患者|临时锁定；键不存在的患者|正常状态；值为true的患者|手动锁定
        private static Dictionary<string, bool> patientOrderStateDic = new Dictionary<string, bool>();

        /// <summary>
        /// The nullable return lets a caller get no DialogResult at all.
        /// </summary>
        private delegate DialogResult? DataConfimDelegate(DataConfirmMessage dataConfirmSrc, DataConfirmMessage dataConfirmDept);

        /// <summary>
        /// 数据权限管理
        /// </summary>
        public static AuthorityManagementType jurisdictionManagementType = config.AuthorityManagement;

        /// <summary>
        /// 刷新病例总结的剩余次数
        /// </summary>
        /// <param name="message"></param>
        private void RefreshCaseSummarySurplus(object message)
        {
            try
            {
                // Non-members skip both the usage upload and the grid rebind.
                if (userCenter.IsMember)
                {
                    // Locks the shared usage dictionary itself, so the read, upload and reset form
                    // one step against other code that locks the same object.
                    lock (UserCenterHelper.JurisdictionUsageNotNetWork)
                    {
                        if (UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.FRAMEWORK_INTERFACE_Five_Section_Diagnosis] > 0)
                        {
                            // Sends the pending count under category 3. The count is cleared only
                            // when the update returns true, so a failed upload keeps it for the
                            // next call, e.g. 2 pending stays 2.
                            if (UserCenterHelper.Instance.UpdateSurplus(3, UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.FRAMEWORK_INTERFACE_Five_Section_Diagnosis]))
                            {
                                UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.FRAMEWORK_INTERFACE_Five_Section_Diagnosis] = 0;
                            }
                        }
                    }
                    // Rebinds the grid for members even when nothing was pending.
                    BindGridMain();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers never see a failure.
                logger.Error(ex,"更新病例总结的剩余次数出错");
            }
        }

        /// <summary>
        /// needGraphic defaults to true when a caller leaves it out.
        /// </summary>
        public delegate Image GetMeasurementImageDelegate(string recordName, string methodID, string historyPath, int dentalAge, int gender, bool needGraphic = true);

        public delegate string HandMosaicProcessorDelegate(string imagePath, string targetPath);

        private void OnRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
            HandleRefreshPatientListTimer();
        }
    }

    public class ImageClass
    {
        public string ImagePath { get; set; }       
    }
}
