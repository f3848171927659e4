/*
 * Handles user login checks, lookups and basic create, update and delete calls. It returns Result
 * objects whose failures carry the exception message. Each method marks its result successful
 * first, opens a UsersDao for one call, and leaves the success state untouched when the DAO
 * reports no affected rows. Passwords are turned into a salted MD5 Base64 value before they are
 * compared, so the DAO never receives the plain text.
 */
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Result;

namespace QuanoVio.CephNex.Service
{
    public static class UsersService
    {
        public static Result<UsersVO> CheckUser(string account, string password)
        {
            var result = new Result<UsersVO>();
            result.Success = true;
            // The hash is computed before the DAO opens, and the DAO receives only this value to
            // match against stored credentials.
            string passmd5 = UserHelper.CalcPasswordSaltyMd5Base64(password);
            try
            {
                using (var dbContext = new UsersDao())
                {
                    var data = dbContext.CheckUser(account, passmd5);
                    // Whatever the DAO returns, including no match, goes to ResultSuccess; this
                    // method does not turn a failed login into ResultFail.
                    result.ResultSuccess(data);
                }
                return result;
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }

            return result;
        }

        /// <summary>
        /// This overload looks the account up without any password, so it matches on the account
        /// alone.
        /// </summary>
        public static Result<UsersVO> CheckUser(string account)
        {
            var result = new Result<UsersVO>();
            result.Success = true;
            try
            {
                using (var dbContext = new UsersDao())
                {
                    var data = dbContext.CheckUser(account);
                    result.ResultSuccess(data);
                }
                return result;
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }

            return result;
        }

        /// <summary>
        /// The bool reports only whether the DAO found the account.
        /// </summary>
        public static Result<bool> FindUser(string account)
        {
            var result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var dbContext = new UsersDao())
                {
                    var data = dbContext.FindUser(account);
                    result.ResultSuccess(data);
                }

            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取所有用户信息
        /// </summary>
        /// <returns></returns>
        public static Result<List<UsersVO>> GetUsers()
        {
            var result = new Result<List<UsersVO>>();
            result.Success = true;
            try
            {
                using (var dbContext = new UsersDao())
                {
                    // Every user from the DAO is returned with no filtering or paging here.
                    var data = dbContext.GetAll();
                    result.ResultSuccess(data);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="usersVo"></param>
        /// <returns></returns>
        public static Result<string> CreateUser(UsersVO usersVo)
        {
            var result = new Result<string>();
            result.Success = true;
            // The mapping runs before the DAO opens; the id, timestamps and audit users set below
            // replace any values the VO carried.
            var entity = AutoMapperHelper.AutoMapper<UsersVO, Users>(usersVo);
            try
            {
                using (var dbContext = new UsersDao())
                {
                    // One server time fills both the create and update stamps, so they are equal
                    // on a new user.
                    var dateNow = dbContext.ServerDate();
                    entity.Id = SnowIdHelper.SnowId;
                    entity.Updatetime = dateNow;
                    entity.UpdateUserId = GlobalVariable.CerphNexUserId;
                    entity.Createtime = dateNow;
                    entity.CreateUserId = GlobalVariable.CerphNexUserId;
                    // The new id goes into the result only when the save affects a row; otherwise
                    // the result holds no id.
                    if (dbContext.Save(entity) > 0)
                    {
                        result.ResultSuccess(entity.Id);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }

            return result;
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="usersVo"></param>
        /// <returns></returns>
        public static Result<string> UpdateUser(UsersVO usersVo)
        {
            var result = new Result<string>();
            result.Success = true;
            // Only the update time and updating user are stamped; the id taken from the VO selects
            // the row to update.
            var entity = AutoMapperHelper.AutoMapper<UsersVO, Users>(usersVo);

            try
            {
                using (var dbContext = new UsersDao())
                {
                    var dateNow = dbContext.ServerDate();
                    entity.Updatetime = dateNow;
                    entity.UpdateUserId = GlobalVariable.CerphNexUserId;

                    // A count of zero leaves the result marked successful but without the id.
                    if (dbContext.Update(entity) > 0)
                    {
                        result.ResultSuccess(entity.Id);
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static Result<bool> DeleteUser(string userId)
        {
            var result = new Result<bool>();
            result.Success = true;

            try
            {
                using (var dbContext = new UsersDao())
                {
                    // Success with true is set only when at least one row is removed; an unknown
                    // id leaves the result without that payload.
                    if (dbContext.Delete(userId) > 0)
                    {
                        result.ResultSuccess(true);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }

            return result;
        }

    }
}
