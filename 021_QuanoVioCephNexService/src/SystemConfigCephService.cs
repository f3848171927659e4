/*
 * Keeps one cached SystemConfigCephVO in a static field. It is loaded from the database on the
 * first read and loaded again after each create, update, operator-info update or delete that does
 * not throw. GetSystemConfig fills the cache under a double-checked lock and can be told to drop
 * it first. The write methods stamp the server time and the current user, call
 * SystemConfigCephDao, then replace the cache from GetSystemConfigFromDb. Only the first row the
 * dao returns is cached. A load that finds no row leaves the cache null, so the next read queries
 * the database again.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using NLog;
using System;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class SystemConfigCephService
    {
        /// <summary>
        /// The cache is shared by all callers and threads. Null means it has not been loaded yet,
        /// or the last load found no row.
        /// </summary>
        private static SystemConfigCephVO _Singleton = null;

        /// <summary>
        /// This lock guards only the lazy load in GetSystemConfig. The write methods assign the
        /// cache without taking it.
        /// </summary>
        private static object Singleton_Lock = new object();
        public static Result<SystemConfigCephVO> GetSystemConfig(bool clearInstance = false)
        {
            var result = new Result<SystemConfigCephVO>();
            result.Success = true;

            // The clear happens outside the lock, so a forced reload takes effect at the null
            // check just below.
            if (clearInstance)
            {
                _Singleton = null;
            }
            try
            {
                // This is a double-checked load. The outer test skips the lock once the cache is
                // filled, and the inner test stops a thread that waited on the lock from loading a
                // second time.
                if (_Singleton == null)
                {
                    lock (Singleton_Lock)
                    {
                        if (_Singleton == null)
                        {
                            _Singleton = GetSystemConfigFromDb();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On a load failure the cache stays null, and the method returns before
                // ResultSuccess.
                result.ResultFail(ex.Message);
                return result;
            }
            // This can pass null. If the table has no row, the Result is still a success carrying
            // a null value.
            result.ResultSuccess(_Singleton);

            return result;
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        public static SystemConfigCephVO GetSystemConfigFromDb()
        {
            try
            {
                using (var Ceph = new SystemConfigCephDao())
                {
                    var configs = Ceph.GetSystemConfigCeph();
                    // Only the first row counts. With no rows, FirstOrDefault yields null.
                    return configs.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建配置（每台电脑都有一个配置，与用户关联）
        /// 配置一经创建就不会删除，它代表一台电脑，1对1关联
        /// </summary>
        /// <param name="systemConfigVO"></param>
        /// <returns></returns>
        public static Result<string> CreateSystemConfig(SystemConfigCephVO systemConfigVO)
        {
            var result = new Result<string>();
            result.Success = true;
            // Mapping runs before the try, so a mapping exception reaches the caller.
            var systemConfigCeph = AutoMapperHelper.AutoMapper<SystemConfigCephVO, TordaVan.Entity.SystemConfigCeph>(systemConfigVO);

            try
            {
                using (var Ceph = new SystemConfigCephDao())
                {
                    var time = Ceph.ServerDate();

                    // Any Id in the VO is replaced by a new SnowIdHelper value.
                    systemConfigCeph.Id = SnowIdHelper.SnowId;
                    systemConfigCeph.Updatetime = time;
                    systemConfigCeph.UpdateUserId = GlobalVariable.CerphNexUserId;
                    systemConfigCeph.Createtime = time;
                    systemConfigCeph.CreateUserId = GlobalVariable.CerphNexUserId;
                    // Besides the create and update stamps, the record is tied to the current user
                    // through UserId.
                    systemConfigCeph.UserId = GlobalVariable.CerphNexUserId;
                    systemConfigCeph.IsDelete = 0;

                    // When Save affects no rows, no id is set, but the cache is still reloaded
                    // below.
                    if (Ceph.Save(systemConfigCeph) > 0)
                    {
                        result.ResultSuccess(systemConfigCeph.Id);
                    }
                }
                // The reload runs unless the save threw. An exception from the reload becomes the
                // failure result.
                _Singleton = GetSystemConfigFromDb();
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="systemConfigVO"></param>
        /// <returns></returns>
        public static Result<string> UpdateSystemConfig(SystemConfigCephVO systemConfigVO)
        {
            var result = new Result<string>();
            result.Success = true;
            var systemConfigCeph = AutoMapperHelper.AutoMapper<SystemConfigCephVO, TordaVan.Entity.SystemConfigCeph>(systemConfigVO);

            try
            {
                using (var Ceph = new SystemConfigCephDao())
                {
                    var time = Ceph.ServerDate();

                    // Only the update stamps are set. The create stamps and UserId are passed on
                    // as mapped from the VO.
                    systemConfigCeph.Updatetime = time;
                    systemConfigCeph.UpdateUserId = GlobalVariable.CerphNexUserId;

                    if (Ceph.Update(systemConfigCeph) > 0)
                    {
                        result.ResultSuccess(systemConfigCeph.Id);
                    }
                }
                // Refreshes the cache after an update attempt that did not throw, whether it
                // changed a row or not.
                _Singleton = GetSystemConfigFromDb();
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 更新操作人员相关的信息
        /// </summary>
        /// <returns></returns>
        public static Result<bool> UpdateOperatorInfo()
        {
            var result = new Result<bool>();
            result.Success = true;

            try
            {
                using (var Ceph = new SystemConfigCephDao())
                {
                    // The dao's boolean is returned as data, so Success stays true even when it is
                    // false.
                    var success = Ceph.UpdateOperatorInfo();
                    result.ResultSuccess(success);
                }
                // The operator fields may have changed in the database, so the cache is reloaded.
                // An exception from the reload turns the result into a failure.
                _Singleton = GetSystemConfigFromDb();
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result<bool> DeleteSystemConfig(string id)
        {
            var result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var Ceph = new SystemConfigCephDao())
                {
                    if (Ceph.Delete(id) > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
                // After a delete, the reload may find another row or none. With none, the cache
                // becomes null, and GetSystemConfig reports success with a null value until a row
                // exists.
                _Singleton = GetSystemConfigFromDb();
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }
    }
}
