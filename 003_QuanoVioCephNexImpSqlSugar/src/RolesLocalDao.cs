/*
 * Reads and writes role records in the local database through the DB connection inherited from
 * LocalDataBaseContext. Each method makes one SqlSugar call, logs any failure and rethrows it to
 * the caller.
 */
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class RolesLocalDao : LocalDataBaseContext<Roles>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Disposes the shared DB connection; the instance is unusable afterwards.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }
        /// <summary>
        /// 获取角色信息
        /// </summary>
        /// <returns>角色集合</returns>
        public List<RolesLocalVO> GetAll()
        {
            List<RolesLocalVO> roles = new List<RolesLocalVO>();
            // A role with no PermissionStr comes back with the text "[]" instead of null, so
            // callers can read the value without a null check.
            try
            {
                // The roles table is read, and only the listed columns are filled.
                roles = DB.Queryable<Roles>().Select(p => new RolesLocalVO
                {
                    Id = p.Id,
                    Name = p.Name,
                    Createtime = p.Createtime,
                    CreateUserId = p.CreateUserId,
                    Updatetime = p.Updatetime,
                    UpdateUserId = p.UpdateUserId,
                    PermissionStr = p.PermissionStr ?? "[]",
                }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取角色失败");
                throw ex;
            }
            return roles;
        }

        /// <summary>
        /// 新增角色信息
        /// </summary>
        /// <param name="roles">角色信息</param>
        /// <returns>受影响行数</returns>
        public int Save(Roles roles)
        {
            try
            {
                return DB.Insertable(roles).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 修改角色信息
        /// </summary>
        /// <param name="roles">角色信息</param>
        /// <returns>受影响行数</returns>
        public int Update(Roles roles)
        {
            try
            {
                // Matches the row by the entity's primary key and writes its columns; returns the
                // rows changed, 0 if no role has that key.
                return DB.Updateable(roles).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除角色信息
        /// </summary>
        /// <param name="id">角色ID</param>
        /// <returns>受影响行数</returns>
        public int Delete(string id)
        {
            try
            {
                // Removes the row by primary key outright, unlike the soft deletes used for tags;
                // returns the rows removed, 0 when the id is unknown.
                return DB.Deleteable<Roles>(id).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除记录失败");
                throw ex;
            }
        }
    }
}
