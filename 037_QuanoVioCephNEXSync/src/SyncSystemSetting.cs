/*
 * Static entry points that react to patient and file changes by queuing work on the thread pool.
 * When the client config enables automatic upload, that work marks image records and starts an
 * automatic sync through DataSync. The config object is fetched once when the type loads. Its
 * flags are read when the queued work runs, not when the method is called.
 */
using QuanoVio.CephPro.Config;
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Enumeration;
using System.Threading;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephNEX.Sync
{
    /// <summary>
    /// 系统作用配置
    /// </summary>
    public  class SyncSystemSetting
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 新增病例后，影像数据的同步
        /// </summary>
        /// <param name="patientIds"></param>
        public static void CheckWhetherAutoUploadFiles(List<string> patientIds)
        {
            // Runs on a pool thread, so the caller does not wait for the database update and the
            // sync. Exceptions here are caught and logged so they do not end the process.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                //判断客户端配置里是否开启了上传文件的配置
                if (config.SystemConfig.IsAutoSyncUpload)
                {
                    //此时说明是开启了上传文件的配置，需要将影像文件记录表中所有影像文件记录的同步状态改为1上传中，下次发起同步请求时同时上传
                    PatientService.SetPatientSyncDataInfo(patientIds, true, (int)SyncExtensionInfoType.Image);

                    // This uses the shared DataSync instance and passes the current time as the
                    // sync time.
                    DataSync dataSync = DataSync.GetInstance();
                    dataSync.StructAutoSync(DateTime.Now);
                }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "自动同步：新增病例后同步影像出错");
                }
            });
            
        }

        /// <summary>
        /// 已同步病例上传文件后，触发自动同步
        /// </summary>
        /// <param name="ptId"></param>
        /// <param name="fileIds"></param>
        public static void CheckAutoUploadFiles(string ptId,List<string> fileIds)
        {
            // Same pattern as above: the config check and patient lookup run on a pool thread, so
            // the caller returns at once.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                if (config.SystemConfig.IsAutoSyncUpload)
                {
                    // Only a patient already marked as synchronized triggers a sync; for any other
                    // patient the work ends here without an error.
                    if (PatientService.GetPatientById(ptId).ResultInfo.IsSynchro == false)
                    {
                        return;
                    }
                    // Unlike CheckWhetherAutoUploadFiles, this creates its own DataSync instead of
                    // using GetInstance.
                    DataSync dataSync = new DataSync();
                    dataSync.StructAutoSync(DateTime.Now);
                    return;
                }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "自动同步：上传文件后同步出错");
                }
            });
        }

        /// <summary>
        /// 从中心更新患者影像数据到客户端
        /// </summary>
        /// <param name="patientIds"></param>
        public static void CheckWhetherAutoDownloadFiles(List<string> patientIds)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {

                // This branch is reached only when automatic download is enabled in the client
                // config.
                if (config.SystemConfig.IsAutoSyncDownload)
                {
                    //此时说明是有从中心拉取影像文件的配置
                }
            });
        }
    }
}
