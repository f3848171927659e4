/*
 * Describes a role by Id, name and numeric level, with its attached permission modules in a list
 * that is null until assigned.
 */
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class RoleJurisdictionInfoVO
    {
        //
        // 摘要:
        //     角色ID
        public string Id { get; set; }

        //
        // 摘要:
        //     角色名称
        public string Name { get; set; }

        //
        // 摘要:
        //     角色权限级别
        public int RoleLevel { get; set; }

        //
        // 摘要:
        //     角色对应的菜单权限
        public List<JurisdictionInfoVO> JurisdictionList { get; set; }
    }
}
