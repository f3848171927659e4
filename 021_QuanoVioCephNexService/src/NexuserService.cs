/*
 * Stores and reads back one remembered login record through NexuserDao. KeepPassword maps the
 * incoming VO to an entity and either overwrites the most recent row returned by GetLastLogin or
 * inserts a new one when there is none, so the store is driven toward a single latest entry.
 * GetLastLogin copies that same row back into a VO field by field. Each method opens its own dao
 * in a using block and turns any exception inside it into a failed Result carrying the exception
 * message.
 */
using System;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;

namespace QuanoVio.CephNex.Service
{
    public static class NexuserService
    {
        public static Result<string> KeepPassword(NexuserVO userVo)
        {
            var result = new Result<string> { Success = true };

            // The mapping runs before the try block, so an exception here reaches the caller
            // instead of becoming a failed Result.
            var item = AutoMapperHelper.AutoMapper<NexuserVO, Nexuser>(userVo);
            try
            {
                using (var dao = new NexuserDao())
                {
                    //查询最新登录，更新
                    var lastLogin = dao.GetLastLogin();
                    // Timestamps for both branches come from the dao's ServerDate rather than the
                    // local clock.
                    var date = dao.ServerDate();
                    if (lastLogin != null)
                    {
                        if (lastLogin.UserName != item.UserName)
                            lastLogin.UserName = item.UserName;
                        if (lastLogin.Password != item.Password)
                            lastLogin.Password = item.Password;
                        if (lastLogin.KeepPassword != item.KeepPassword)
                            lastLogin.KeepPassword = item.KeepPassword;
                        lastLogin.Updatetime = date;
                        lastLogin.UpdateUserId = item.UserId;
                        lastLogin.UserId = item.UserId;
                        // All three user id fields, CreateUserId included, are overwritten with
                        // the caller's id on every update.
                        lastLogin.CreateUserId = item.UserId;
                        // When Update reports zero rows, ResultSuccess is never called, so the
                        // result keeps the Success flag set at construction and carries no id.
                        if (dao.Update(lastLogin) > 0)
                        {
                            result.ResultSuccess(lastLogin.Id);
                        }
                    }
                    else
                    {
                        // A new id comes from SnowIdHelper, and the creation and update fields get
                        // the same date and user id.
                        item.Id = SnowIdHelper.SnowId;
                        item.Updatetime = date;
                        item.UpdateUserId = item.UserId;
                        item.Createtime = date;
                        item.CreateUserId = item.UserId;
                        //新增
                        if (dao.Save(item) > 0)
                        {
                            result.ResultSuccess(item.Id);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }
            return result;
        }
  

        public static Result<NexuserVO> GetLastLogin()
        {
            var result = new Result<NexuserVO>() { Success = true };
            try
            {
                using (var dao = new NexuserDao())
                {
                    var item = dao.GetLastLogin();
                    // With no stored row the result still reports success but carries no VO.
                    if (item != null)
                    {
                        var vo = new NexuserVO()
                        {
                            Createtime = item.Createtime,
                            CreateUserId = item.CreateUserId,
                            UpdateUserId = item.UpdateUserId,
                            Updatetime = item.Updatetime,
                            Id = item.Id,
                            KeepPassword = item.KeepPassword,
                            Password = item.Password,
                            UserId = item.UserId,
                            UserName = item.UserName,
                        };
                        result.ResultSuccess(vo);
                    }

                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }
            return result;
        }
    }
}
