/*
 * Performs role create, read, update and delete through RolesLocalDao, wrapping each outcome in a
 * Result. Create and update map the RolesLocalVO to a Roles entity, stamp times from the server
 * date and the global user id, then write. Each write reports success only when the DAO returns a
 * positive count. On an exception, ResultFail carries only the exception message.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using System;
using System.Collections.Generic;


namespace QuanoVio.CephNex.Service
{
    public static class RolesLocalService
    {
        /// <summary>
        /// 获取角色
        /// </summary>
        /// <returns></returns>
        public static Result<List<RolesLocalVO>> GetRoles()
        {
            Result<List<RolesLocalVO>> result = new Result<List<RolesLocalVO>>();
            result.Success = true;
            try
            {
                using (RolesLocalDao service = new RolesLocalDao())
                {
                    List<RolesLocalVO> rolesLocalVOs = service.GetAll();
                    // A null list leaves the result with Success true and no data set here.
                    if (rolesLocalVOs != null)
                    {
                        result.ResultSuccess(rolesLocalVOs);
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
        /// 新建角色
        /// </summary>
        /// <returns></returns>
        public static Result<string> CreateRole(RolesLocalVO rolesLocalVO)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            // Mapping runs before the try, so a mapping exception reaches the caller instead of
            // ResultFail.
            Roles roles = AutoMapperHelper.AutoMapper<RolesLocalVO, Roles>(rolesLocalVO);
            try
            {
                using (RolesLocalDao service = new RolesLocalDao())
                {
                    DateTime dt = service.ServerDate();
                    // A new SnowId replaces any Id from the VO, and that new Id is what the result
                    // returns on success.
                    roles.Id = SnowIdHelper.SnowId;
                    roles.Updatetime = dt;
                    roles.UpdateUserId = GlobalVariable.CerphNexUserId;
                    roles.Createtime = dt;
                    roles.CreateUserId = GlobalVariable.CerphNexUserId;
                    int exec = service.Save(roles);
                    if (exec > 0)
                    {
                        result.ResultSuccess(roles.Id);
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
        /// 更新角色
        /// </summary>
        /// <returns></returns>
        public static Result<string> UpdateRole(RolesLocalVO rolesLocalVO)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            // As in CreateRole, mapping happens outside the try.
            Roles roles = AutoMapperHelper.AutoMapper<RolesLocalVO, Roles>(rolesLocalVO);
            try
            {
                using (RolesLocalDao service = new RolesLocalDao())
                {
                    // Only update stamps are set. Id and the create stamps come from the VO as
                    // mapped, so the caller must supply the Id of the role to update.
                    DateTime dt = service.ServerDate();
                    roles.Updatetime = dt;
                    roles.UpdateUserId = GlobalVariable.CerphNexUserId;
                    int exec = service.Update(roles);
                    if (exec > 0)
                    {
                        result.ResultSuccess(roles.Id);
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
        /// Deletes by role id and reports true only for a positive count; zero leaves Success true
        /// without data.
        /// </summary>
        public static Result<bool> DeleteRole(string roleId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (RolesLocalDao service = new RolesLocalDao())
                {
                    int exec = service.Delete(roleId);
                    if (exec > 0)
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
