/*
 * Exposes MethodDao's measurement-method operations as static methods returning Result objects.
 * They cover create, update, delete, lists, detail lookups, name checks, method-to-item relations,
 * a name dictionary and clearing of local measure data. Each method opens its own MethodDao in a
 * using block and disposes it before returning, so no state is shared between calls. The DAO's
 * answer is wrapped with ResultSuccess, and any exception becomes ResultFail with its message. In
 * most methods a false or null answer still counts as success; UpdateMethodReference sets a value
 * only when rows were affected.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.Service
{
    public class MethodService
    {
        #region 头颅定点

        /// <summary>
        /// 测量方法新增
        /// </summary>
        /// <param name="methodVo"></param>
        /// <returns></returns>
        public static Result<string> CreateMethod(MethodVO methodVo)
        {
            // Success starts true and is changed only through ResultSuccess or ResultFail below.
            var resutl = new Result<string>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // Whatever string the DAO returns, including null, is reported as success.
                    var response = dao.CreateMethod(methodVo);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 创建或更新测量方法
        /// </summary>
        /// <param name="methodVo"></param>
        /// <returns></returns>
        public static Result<bool> CreateorUpdateMethod(MethodVO methodVo)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // A false from the DAO is still a successful Result, so callers must check the
                    // value too.
                    var response = dao.CreateorUpdateMethod(methodVo);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 测量方法更新
        /// </summary>
        /// <param name="methodVo"></param>
        /// <returns></returns>
        public static Result<string> UpdateMethod(MethodVO methodVo)
        {
            var resutl = new Result<string>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The DAO's string is returned exactly as given, as in CreateMethod.
                    var response = dao.UpdateMethod(methodVo);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 修改状态标识及显示顺序
        /// </summary>
        /// <param name="methodVo"></param>
        /// <returns></returns>
        public static Result<bool> UpdateMethodReference(MethodVO methodVo)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // This DAO call returns a count, and only a positive count sets the value to
                    // true.
                    var response = dao.UpdateMethodReference(methodVo);

                    // Zero affected rows leaves Success true from the initializer with no value
                    // set, so Success alone does not show whether anything changed.
                    if (response > 0)
                    {
                        resutl.ResultSuccess(true);
                    }                   
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 删除测量方法
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public static Result<bool> DeleteMethod(string methodId)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The DAO's bool is the Result value, and false is still reported as success.
                    bool response = dao.DeleteMethod(methodId);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 根据类型获取测量方法
        /// </summary>
        /// <param name="businessType"></param>
        /// <returns></returns>
        public static Result<List<MethodVO>> GetMethods(int? businessType)
        {
            var resutl = new Result<List<MethodVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // A null businessType is forwarded as is; filtering is decided inside
                    // MethodDao.GetMethods.
                    List<MethodVO> list = dao.GetMethods(businessType);

                    resutl.ResultSuccess(list);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 获取本地或服务端测量方法详情（定点、指标项目之间的关系）
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        
        public static Result<MethodVO> GetMethodById(string methodId)
        {
            var resutl = new Result<MethodVO>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // A null method from the DAO is still passed to ResultSuccess, so callers
                    // should check the value.
                    MethodVO methodVo = dao.GetMethodById(methodId);

                    resutl.ResultSuccess(methodVo);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 获取服务端测量方法详情（定点、指标项目之间的关系）
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public static Result<MethodVO> GetMethodDetailsById(string methodId)
        {
            var resutl = new Result<MethodVO>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // This uses a different DAO call from GetMethodById but wraps the answer the
                    // same way, null included.
                    MethodVO methodVo = dao.GetMethodDetailsById(methodId);

                    resutl.ResultSuccess(methodVo);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 检查测量方法中项目名称是否已存在，不允许创建相同的名称的项目
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Result<bool> IsMethodExist(string name, bool isFaceAnalyse = false)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // Both true and false are successful results; only an exception marks failure.
                    bool response = dao.IsMethodExist(name, isFaceAnalyse);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        #region 指标项目与测量方法的相互调用

        /// <summary>
        /// 获取指标项目测量方法是否有使用的列表
        /// </summary>
        /// <param name="methodId"></param>
        /// <returns></returns>
        public static Result<List<ItemVO>> GetItemList(string methodId)
        {
            var resutl = new Result<List<ItemVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The list is returned exactly as the DAO built it.
                    List<ItemVO> response = dao.GetItemList(methodId);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 获取方法与项目之间的关系列表
        /// </summary>
        /// <param name="methodId"></param>
        /// <param name="isFaceAnalyse"></param>
        /// <returns></returns>
        public static Result<List<MethodToItemVO>> GetMethodRelations(bool isFaceAnalyse, string methodId = null)
        {
            var resutl = new Result<List<MethodToItemVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The parameters swap order on the way to the DAO. methodId goes first, and it
                    // is null when the caller omits it.
                    var response = dao.GetMethodRelations(methodId, isFaceAnalyse);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 创建本地上传文件使用的测量方法字典
        /// </summary>
        /// <returns></returns>
        public static Result<Dictionary<string, string>> GetMethodNameDict(bool isFaceAnalyse)
        {
            var resutl = new Result<Dictionary<string, string>>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The dictionary from the DAO is returned unchanged, with the keys and values
                    // MethodDao.GetMethodNameDict puts in it.
                    var response = dao.GetMethodNameDict(isFaceAnalyse);

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        /// <summary>
        /// 重置时，清除旧的测量数据
        /// </summary>
        /// <returns></returns>
        public static Result<bool> ClearLocalMeasureDatas()
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new MethodDao())
                {
                    // The DAO's bool becomes the value, and false still counts as success, so the
                    // caller must read the value.
                    bool response = dao.ClearLocalMeasureDatas();

                    resutl.ResultSuccess(response);
                }
            }
            catch (Exception e)
            {
                resutl.ResultFail(e.Message);
            }

            return resutl;
        }

        #endregion

        #endregion
    }
}
