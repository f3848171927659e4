/*
 * Caches one SystemConfigVO in a static field. It is loaded lazily under a double-checked lock,
 * can be dropped on request through GetSystemConfig, and is loaded again after each create, update
 * or delete that does not throw. The loader takes the first row from SystemConfigDao. When that
 * row's ServerImagePath is null or empty, the loader copies ServerImagePath_Bak into it before the
 * object is cached. The write methods stamp the server time and the current user before calling
 * the dao.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using System;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class SystemConfigService
    {
        /// <summary>
        /// Null until a load finds a row. The value is shared by all callers.
        /// </summary>
        private static SystemConfigVO _Singleton = null;

        /// <summary>
        /// This lock is taken only by the lazy load in GetSystemConfig. The write methods replace
        /// the cache without it.
        /// </summary>
        private static object Singleton_Lock = new object();
        public static Result<SystemConfigVO> GetSystemConfig(bool clearInstance = false)
        {
            var result = new Result<SystemConfigVO>();
            result.Success = true;

            if (clearInstance)
            {
                // A forced reload clears the cache outside the lock, so the null check below then
                // loads again.
                _Singleton = null;
            }
            try
            {
                if (_Singleton == null)
                {
                    // The second null test inside the lock stops a thread that waited here from
                    // loading again after another thread has filled the cache.
                    lock (Singleton_Lock)
                    {
                        if (_Singleton == null)
                        {
                            _Singleton = GetSystemConfigFromDB();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed load leaves the cache unchanged and returns before ResultSuccess.
                result.ResultFail(ex.Message);
                return result;
            }
            // This line is reached only when no exception occurred. The value is null when the
            // table has no row.
            result.ResultSuccess(_Singleton);

            return result;
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        static SystemConfigVO GetSystemConfigFromDB()
        {
            try
            {
                using (var dao = new SystemConfigDao())
                {
                    var configs = dao.GetSystemConfig();
                    // Only the first row is used. With none, null is returned and cached as null.
                    var systemConfigUser = configs.FirstOrDefault();

                    if (systemConfigUser != null)
                    {
                        // The fallback applies to the object that is returned and cached. For
                        // example, a null or empty ServerImagePath with a backup path set yields
                        // the backup path, while a non-empty ServerImagePath is kept even if the
                        // backup differs.
                        if (string.IsNullOrEmpty(systemConfigUser.ServerImagePath))
                            systemConfigUser.ServerImagePath = systemConfigUser.ServerImagePath_Bak; // 备份配置路径
                    }

                    return systemConfigUser;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建配置（每台电脑都有一个配置，与用户关联）
        /// </summary>
        /// <param name="systemConfigVO"></param>
        /// <returns></returns>
        public static Result<string> CreateSystemConfig(SystemConfigVO systemConfigVO)
        {
            var result = new Result<string>();
            result.Success = true;
            // The target entity is LocalEntity.SystemConfig. Mapping runs before the try, so a
            // mapping error reaches the caller.
            var systemConfig = AutoMapperHelper.AutoMapper<SystemConfigVO, LocalEntity.SystemConfig>(systemConfigVO);

            try
            {
                using (var dao = new SystemConfigDao())
                {
                    var time = dao.ServerDate();

                    // A new SnowIdHelper value replaces any Id in the VO.
                    systemConfig.Id = SnowIdHelper.SnowId;
                    systemConfig.Updatetime = time;
                    systemConfig.UpdateUserId = GlobalVariable.CerphNexUserId;
                    systemConfig.Createtime = time;
                    systemConfig.CreateUserId = GlobalVariable.CerphNexUserId;
                    systemConfig.IsDelete = 0;

                    // When Save affects no rows, no id is set, but the reload below still runs.
                    if (dao.Save(systemConfig) > 0)
                    {
                        result.ResultSuccess(systemConfig.Id);
                    }
                }
                // The reload sits inside the try, so a reload failure becomes a failed result.
                _Singleton = GetSystemConfigFromDB();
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
        public static Result<string> UpdateSystemConfig(SystemConfigVO systemConfigVO)
        {
            var result = new Result<string>();
            result.Success = true;
            var systemConfig = AutoMapperHelper.AutoMapper<SystemConfigVO, LocalEntity.SystemConfig>(systemConfigVO);

            try
            {
                using (var dao = new SystemConfigDao())
                {
                    var time = dao.ServerDate();

                    // Only the update stamps are set. The create stamps come from the VO as
                    // mapped.
                    systemConfig.Updatetime = time;
                    systemConfig.UpdateUserId = GlobalVariable.CerphNexUserId;

                    if (dao.Update(systemConfig) > 0)
                    {
                        result.ResultSuccess(systemConfig.Id);
                    }
                }
                // As in Create and Delete, the reload here is inside the try. A reload error
                // becomes a failed result.
                _Singleton = GetSystemConfigFromDB();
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
                using (var dao = new SystemConfigDao())
                {
                    if (dao.Delete(id) > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
                // If no row remains after the delete, the cache becomes null, and later reads
                // return success with a null value.
                _Singleton = GetSystemConfigFromDB();
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }
    }
}
