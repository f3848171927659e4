/*
 * Looks up and maintains user accounts in the local database through the LocalDataBaseContext DB
 * client. Lookups by account, with or without the stored password value, project the rows into
 * UsersVO objects. Save, Update and Delete work on the entity by primary key and return affected
 * row counts. Every method except FindUser logs a failure and rethrows. FindUser logs the failure
 * and answers false.
 */
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Data access for Users rows; Dispose releases the DB client.
    /// </summary>
    public class UsersDao : LocalDataBaseContext<Users>, IDisposable
    {
        public void Dispose() => DB.Dispose();

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 根据账号密码加密后验证帐号
        /// </summary>
        /// <param name="account"></param>
        /// <param name="passwordMD5"></param>
        /// <returns></returns>
        public UsersVO CheckUser(string account, string passwordMD5)
        {
            try
            {
                // Matches on the account and the stored PasswordMd5base64 value together, so the
                // caller must pass the value already in that stored form. First yields null when
                // nothing matches, which signals a failed check.
                return DB.Queryable<Users>().Where(u => u.Account == account && u.PasswordMd5base64 == passwordMD5)
                    .Select(p => new UsersVO()
                    {
                        Id = p.Id,
                        Account = p.Account,
                        IsTemporary = p.IsTemporary,
                        PasswordMd5base64 = p.PasswordMd5base64,
                        RoleId = p.RoleId,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        RealName = p.RealName,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId
                    }).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "验证帐号密码失败");
                throw ex;
            }
        }

        /// <summary>
        /// 验证帐号是否正确
        /// </summary>
        /// <returns></returns>
        public UsersVO CheckUser(string account)
        {
            try
            {
                // Matches on the account alone. The returned VO still carries the stored
                // PasswordMd5base64 value.
                return DB.Queryable<Users>().Where(u => u.Account == account)
                    .Select(p => new UsersVO()
                    {
                        Id = p.Id,
                        Account = p.Account,
                        IsTemporary = p.IsTemporary,
                        PasswordMd5base64 = p.PasswordMd5base64,
                        RoleId = p.RoleId,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        RealName = p.RealName,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId
                    }).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "验证帐号失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据账号查询用户是否存在
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool FindUser(string account)
        {
            // Stays false when the query throws, so a database error looks the same as an account
            // that does not exist.
            bool result = false;
            try
            {
                // Loads every row with this account and reports whether there is at least one.
                return DB.Queryable<Users>().Where(u => u.Account == account).ToList().Count > 0;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "查询患者是否存在失败");
            }
            return result;
        }

        /// <summary>
        /// 获取全部用户
        /// </summary>
        /// <returns></returns>
        public List<UsersVO> GetAll()
        {
            List<UsersVO> vos = new List<UsersVO>();
            try
            {
                // No filter is applied: every user row is returned, including temporary accounts
                // and their stored password values.
                vos = DB.Queryable<Users>()
                    .Select(p => new UsersVO()
                    {
                        Id = p.Id,
                        Account = p.Account,
                        IsTemporary = p.IsTemporary,
                        PasswordMd5base64 = p.PasswordMd5base64,
                        RoleId = p.RoleId,
                        RealName = p.RealName,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId
                    }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取用户失败");
                throw ex;
            }
            return vos;
        }

        /// <summary>
        /// 新增用户
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        public int Save(Users users)
        {
            try
            {
                return DB.Insertable(users).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        public int Update(Users users)
        {
            try
            {
                // Writes all columns of the entity to the row with the same primary key and
                // returns the affected row count, or 0 when no row has that key.
                return DB.Updateable(users).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据主键删除记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            try
            {
                // This is a physical delete by primary key rather than a soft delete. It returns 0
                // when no row has the id.
                return DB.Deleteable<Users>(id).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除记录失败");
                throw ex;
            }
        }
    }
}
