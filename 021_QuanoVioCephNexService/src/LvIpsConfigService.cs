/*
 * Caches one LvIpsConfigVO in a static field and keeps it in step with the configuration and
 * curve-template writes made through LvIpsConfigDao. GetIpsConfig loads the first configuration
 * row on demand under a lock. Every write method reloads the cache from the database after its DAO
 * call, inside the same try, so a reload error shows up as that write's failure. Passing
 * clearInstance to GetIpsConfig drops the cache and forces a reload. Each method returns a Result
 * and turns exceptions into ResultFail with the message.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.SqlSuagr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class LvIpsConfigService
    {
      
        /// <summary>
        /// This field is shared by all callers, and null means not loaded. It stays null when the
        /// table has no row, which makes the next GetIpsConfig query again.
        /// </summary>
        private static LvIpsConfigVO _Singleton = null;

        /// <summary>
        /// Only the load in GetIpsConfig takes this lock; the write methods assign the field
        /// without it.
        /// </summary>
        private static readonly object Singleton_Lock = new object();

        #region 理想模板

        /// <summary>
        /// 从单一实例获取系统配置信息，单一实例为空时，从数据库读取
        /// </summary>
        /// <param name="clearInstance">是否清空单一实例</param>
        /// <returns></returns>
        public static Result<LvIpsConfigVO> GetIpsConfig(bool clearInstance = false)
        {
            var result = new Result<LvIpsConfigVO>
            {
                Success = true
            };

            // The reset happens outside the lock, and the null check below then reloads on this
            // same call.
            if (clearInstance)
            {
                _Singleton = null;
            }

            try
            {
                // The first check skips locking once the value is cached. The second check inside
                // the lock makes threads that both passed the first check load the row only once.
                if (_Singleton == null)
                {
                    lock (Singleton_Lock)//如果单一实例对象为空
                    {
                        if (_Singleton == null)
                            _Singleton = GetIpsConfigFromDB();
                    }
                }              
            }
            catch (Exception ex)
            {
                // Returning here keeps the ResultSuccess below from running after a failure.
                result.ResultFail(ex.Message,"");
                return result;
            }

            // If the table is empty, this reports success with a null value.
            result.ResultSuccess(_Singleton);
            return result;
        }

        /// <summary>
        /// 从数据库获取系统配置对象
        /// </summary>
        /// <returns></returns>
        private static LvIpsConfigVO GetIpsConfigFromDB()
        {
            try
            {
                using (var dao = new LvIpsConfigDao())
                {
                    // Only the first row is used; with no rows, FirstOrDefault gives null.
                    return dao.GetIpsConfig().FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller. The public methods below call this inside
                // their try, so it becomes their failure result.
                throw ex;
            }
        }

        /// <summary>
        /// 新增系统配置对象
        /// </summary>
        /// <param name="lvIpsConfigVO">包含新增值的对应特定结构的对象</param>
        /// <returns>主键ID</returns>
        public static Result<string> CreateIpsConfig(LvIpsConfigVO lvIpsConfigVO)
        {
            var result = new Result<string>
            {
                Success = true
            };

            // Mapping runs before the try, so an exception there reaches the caller instead of
            // becoming a failed Result.
            LvIpsConfig entity = AutoMapperHelper.AutoMapper<LvIpsConfigVO, LvIpsConfig>(lvIpsConfigVO);
            try
            {
                using (var dao = new LvIpsConfigDao())
                {
                    DateTime dt = dao.ServerDate();
                    // A new id always replaces any Id on the incoming object, and it is what
                    // ResultSuccess returns.
                    entity.Id = SnowIdHelper.SnowId;
                    entity.CreateUserId = GlobalVariable.CerphNexUserId;
                    entity.UpdateUserId = entity.CreateUserId;
                    entity.CreateTime = dt;
                    entity.UpdateTime = dt;
                    entity.IsDelete = 0;

                    // When Save reports zero rows, Success stays true from the initializer with no
                    // id set.
                    if (dao.Save(entity) > 0)
                    {
                        result.ResultSuccess(entity.Id);
                    }
                }
                // The cache reload runs unless the save threw. It sits inside the try, so a
                // database error here becomes the failure result.
                _Singleton = GetIpsConfigFromDB();//刷新配置单例
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }

        /// <summary>
        /// 更新系统配置对象
        /// </summary>
        /// <param name="lvIpsConfigVO">更新值所对应的特定结构的对象</param>
        /// <returns>主键ID</returns>
        public static Result<string> UpdateIpsConfig(LvIpsConfigVO lvIpsConfigVO)
        {
            var result = new Result<string>
            {
                Success = true
            };

            LvIpsConfig entity = AutoMapperHelper.AutoMapper<LvIpsConfigVO, LvIpsConfig>(lvIpsConfigVO);
            try
            {
                using (var dao = new LvIpsConfigDao())
                {
                    DateTime dt = dao.ServerDate();
                    // Only the update user and time are stamped here; every other field comes from
                    // the mapped view object.
                    entity.UpdateUserId = GlobalVariable.CerphNexUserId;
                    entity.UpdateTime = dt;

                    // Zero affected rows leaves Success true with no id set.
                    if (dao.Update(entity) > 0)
                    {
                        result.ResultSuccess(entity.Id);
                    }
                }
                // The cache is reloaded after every update that did not throw, inside the try.
                _Singleton = GetIpsConfigFromDB();//刷新配置单例
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }

        /// <summary>
        /// 删除系统配置对象
        /// </summary>
        ///<param name="id">配置ID</param>
        ///<returns></returns> 
        public static Result<bool> DeleteIpsConfig(string id)
        {
            var result = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new LvIpsConfigDao())
                {
                    // Zero affected rows leaves Success true with no value set.
                    if (dao.Delete(id) > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
                // The cache is reloaded even when nothing was deleted, and it becomes whatever row
                // is now first, or null.
                _Singleton = GetIpsConfigFromDB();//刷新配置单例
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }

        #endregion

        #region 自定义曲线模板序号管理


        /// <summary>
        /// 查询启用了的曲线模板序号
        /// </summary>
        /// <returns></returns>
        public static Result<List<int>> GetCurveTemplates()
        {
            var result = new Result<List<int>>
            {
                Success = true
            };

            try
            {
                using (var dao = new LvIpsConfigDao())
                {

                    // The list from the DAO is passed through unchanged.
                    var list = dao.GetCurveTemplates();

                    result.ResultSuccess(list);
                }

            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }

        /// <summary>
        /// 保存启用了的自定义曲线模板
        /// </summary>
        /// <param name="list">要启用的曲线模板序号</param>
        /// <returns></returns>
        public static Result<bool> SaveCurveTemplates(List<int> list)
        {
            var result = new Result<bool>
            {
                Success = true
            };
            try
            {
               
                using (var dao = new LvIpsConfigDao())
                {
                    // The count decides the outcome. A negative count gives the failure
                    // 未找到该系统配置对象。, a positive count gives true, and zero leaves Success true with
                    // no value.
                    int resultcount = dao.SaveCurveTemplates(list);

                    if (resultcount < 0)
                    {
                        result.ResultFail("未找到该系统配置对象。");
                    }
                    else if (resultcount > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
                // The cache is reloaded here as after the other writes, including when the count
                // was negative.
                _Singleton = GetIpsConfigFromDB();//刷新配置单例
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }


        #endregion
    }
}
