/*
 * Exposes ItemDao's item and item-to-point operations as static methods that return Result
 * objects. Every method opens a new ItemDao in a using block and forwards its arguments unchanged.
 * It then wraps the DAO's answer with ResultSuccess, or passes an exception's message to
 * ResultFail. No state is kept between calls, so each method stands alone and callers decide the
 * order.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.Service
{
    public static class ItemService
    {
        #region 头颅定点

        /// <summary>
        /// 检查同一测量方法中，是否有相同的理想模版项目名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Result<bool> IsItemNameExist(string name, bool isFaceAnalyse = false)
        {
            // Success starts true and is later set through ResultSuccess or ResultFail.
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // Both true and false come back as a successful Result; only an exception
                    // yields failure.
                    bool response = dao.IsItemNameExist(name, isFaceAnalyse);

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
        /// 创建或更新项目及点关系
        /// </summary>
        /// <param name="itemVO"></param>
        /// <returns></returns>
        public static Result<bool> CreateOrUpdateItemWithPoints(ItemVO itemVO)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // A false return from the DAO is still wrapped as success, so callers must
                    // read the value itself, not just Success.
                    bool response = dao.CreateOrUpdateItemWithPoints(itemVO);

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
        /// 删除项目与点的关系
        /// </summary>
        /// <param name="itemVO"></param>
        /// <returns></returns>
        public static Result<bool> UpdateItemAndPointRelations(ItemVO itemVO)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // The DAO's bool becomes the Result value with Success kept true, even when it
                    // is false.
                    bool response = dao.UpdateItemAndPointRelations(itemVO);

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
        /// 删除项目
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public static Result<bool> DeleteItem(string itemId)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    bool response = dao.DeleteItem(itemId);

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
        /// 取得当前所有点
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public static Result<List<PointVO>> GetPointsList(string itemId)
        {
            var resutl = new Result<List<PointVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // The itemId is handed to the DAO as is, and whatever list comes back, null
                    // included, is reported as success.
                    var response = dao.GetPointsList(itemId);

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
        /// 获取项目与点的关系列表
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="isFaceAnalyse"></param>
        /// <returns></returns>
        public static Result<List<ItemToPointVO>> GetItemRelations(string itemId, bool isFaceAnalyse)
        {
            var resutl = new Result<List<ItemToPointVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // Arguments reach the DAO in the same order they are received.
                    var response = dao.GetItemRelations(itemId, isFaceAnalyse);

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
        /// 根据分析对象类型，获取项目列表
        /// </summary>
        /// <param name="businessType"></param>
        /// <returns></returns>
        public static Result<List<ItemVO>> GetItems(int? businessType)
        {
            var resutl = new Result<List<ItemVO>>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // A null businessType is passed through unchanged; how it filters is decided
                    // inside ItemDao.GetItems.
                    var response = dao.GetItems(businessType);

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
        /// 获取当前测量方法使用的本地项目数量
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public static Result<int> MethodCount(string itemId)
        {
            var resutl = new Result<int>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // The count is returned as given; zero is a successful result, not a failure.
                    int response = dao.MethodCount(itemId);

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
        /// 使用删除项目关系时，释放项目使用的点资源
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public static Result<bool> SubItemFromPoints(string itemId)
        {
            var resutl = new Result<bool>
            {
                Success = true
            };

            try
            {
                using (var dao = new ItemDao())
                {
                    // This DAO call returns an int rather than a bool, and only a positive count
                    // is turned into ResultSuccess(true).
                    int response = dao.SubItemFromPoints(itemId);

                    // With a count of zero nothing touches the Result, so Success stays true from
                    // the initializer and no value is set.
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

        #endregion

    }
}
