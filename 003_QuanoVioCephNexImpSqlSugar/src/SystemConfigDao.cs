/*
 * Reads and writes system configuration rows through the SqlSugar client DB from the base class
 * LocalDataBaseContext. The read returns only live rows (IsDelete 0) created by the user in
 * GlobalVariable.CerphNexUserId, mapped into SystemConfigVO with integer columns cast to enums.
 * The writes pass the entity through unchanged. Each method logs a failure through the shared
 * class logger and then rethrows it, so callers still see the exception.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.Interface.DataType.Database;
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class SystemConfigDao : LocalDataBaseContext<SystemConfig>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Disposes the shared DB client, after which no other method of this instance should be
        /// called.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        #region
        /// <summary>
        /// 获取系统配置信息
        /// </summary>
        /// <returns>系统配置信息集合</returns>
        public List<SystemConfigVO> GetSystemConfig()
        {
            try
            {
                // The filter and projection run inside SqlSugar, so only matching rows are fetched
                // and then copied field by field. LoginType, LogoutInterval and NlogMinLevel are
                // stored as numbers and cast to their enums here. The result can be empty or hold
                // more than one row for the current user.
                return DB.Queryable<SystemConfig>().Where(p => p.IsDelete == 0&&p.CreateUserId == GlobalVariable.CerphNexUserId).
                    Select(p => new SystemConfigVO {
                        AutoClassify = p.AutoClassify,
                        AutoDisplayDialog = p.AutoDisplayDialog,
                        AutoMonitor = p.AutoMonitor,
                        AutoUpdate = p.AutoUpdate,
                        AutoUserId = p.AutoUserId,
                        ClinicId = p.ClinicId,
                        CloudImagePath = p.CloudImagePath,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        DataImortPath = p.DataImortPath,
                        EmbedHospitalLogo = p.EmbedHospitalLogo,
                        Id = p.Id,
                        LoginType = (LoginTypeEnum)p.LoginType,
                        LogoutInterval = (LogoutIntervalEnum)p.LogoutInterval,
                        MeasurementExportPath = p.MeasurementExportPath,
                        NlogMinLevel = (NlogLevelEnum)p.NlogMinLevel,
                        ReportSavePath =p.ReportSavePath,
                        ReportTemplate = p.ReportTemplate,
                        ServerImagePath = p.ServerImagePath,
                        ShareReport = p.ShareReport,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId,
                        UseClinical = p.UseClinical,
                        IsDelete=p.IsDelete,
                        PointActivated=p.PointActivated,
                        IsAutoSyncDownload=p.IsAutoSyncDownload,
                        IsAutoSyncUpload=p.IsAutoSyncUpload
                    }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取系统配置信息失败");
                throw ex;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 保存系统配置信息
        /// </summary>
        ///  <param name="systemConfig">系统配置信息</param>
        public int Save(SystemConfig systemConfig)
        {
            try
            {
                // Inserts the entity as given and returns SqlSugar's affected row count, normally
                // 1. Fields such as Id or the timestamps are not filled in here.
                return DB.Insertable(systemConfig).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "新增记录失败");
                throw e;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="systemConfig">系统配置信息</param>
        public int Update( SystemConfig systemConfig)
        {
            try
            {
                // Updates all columns of the row matched by the entity's primary key and returns
                // the affected row count, which is 0 if no row matched.
                return DB.Updateable(systemConfig).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "更新记录失败");
                throw e;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">记录Id</param>
        public int Delete(string id)
        {
            try
            {
                // Removes the row physically rather than setting IsDelete, although the read
                // filters on IsDelete. Returns 0 when no row has that Id.
                return DB.Deleteable<SystemConfig>().Where(p => p.Id == id).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "删除记录失败");
                throw e;
            }
        }
        #endregion
    }
}
