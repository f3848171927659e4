using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// 报告与显示配置（system_config_ceph，每台电脑一条）
    /// </summary>
    public class SystemConfigCephDao : DataBaseContext<SystemConfigCeph>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public List<SystemConfigCephVO> GetSystemConfigCeph()
        {
            try
            {
                return DB.Queryable<SystemConfigCeph>().Where(p => p.IsDelete == 0).
                    Select(p => new SystemConfigCephVO
                    {
                        Id = p.Id,
                        ReportLogoPath = p.ReportLogoPath,
                        ReportLogoLocation = (ReportLogoEnum)(p.ReportLogoLocation ?? 0),
                        ReportTitle = p.ReportTitle,
                        HospitalName = p.HospitalName,
                        Md5 = p.Md5,
                        AutoUpdate = p.AutoUpdate,
                        UserId = p.UserId,
                        Createtime = p.Createtime,
                        Updatetime = p.Updatetime,
                        CreateUserId = p.CreateUserId,
                        UpdateUserId = p.UpdateUserId,
                        IsDelete = p.IsDelete
                    }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取配置信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        public int Save(SystemConfigCeph systemConfigCeph)
        {
            try
            {
                return DB.Insertable(systemConfigCeph).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "新增记录失败");
                throw e;
            }
        }

        /// <summary>
        /// 修改配置信息（按主键写全部列）
        /// </summary>
        public int Update(SystemConfigCeph systemConfigCeph)
        {
            try
            {
                return DB.Updateable(systemConfigCeph).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "更新记录失败");
                throw e;
            }
        }

        /// <summary>
        /// 登录后把本机的配置记到当前操作人名下
        /// </summary>
        public bool UpdateOperatorInfo()
        {
            try
            {
                var time = ServerDate();
                return DB.Updateable<SystemConfigCeph>()
                    .SetColumns(p => p.UserId == GlobalVariable.CerphNexUserId)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .SetColumns(p => p.Updatetime == time)
                    .Where(p => p.IsDelete == 0).ExecuteCommand() > 0;
            }
            catch (Exception e)
            {
                logger.Error(e, "更新操作人员信息失败");
                throw e;
            }
        }

        /// <summary>
        /// 删除配置信息
        /// </summary>
        public int Delete(string id)
        {
            try
            {
                return DB.Deleteable<SystemConfigCeph>().Where(p => p.Id == id).ExecuteCommand();
            }
            catch (Exception e)
            {
                logger.Error(e, "删除记录失败");
                throw e;
            }
        }
    }
}
