using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 权限表
    /// </summary>
    public class PermissionVO
    {
        /// <summary>
        /// Primary key of the permission row.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 权限标识
        /// </summary>
        public int PermissionKey { get; set; }

        /// <summary>
        /// 权限名称
        /// </summary>
        public string PermissionName { get; set; }

        /// <summary>
        /// 权限是否启用
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// Extra information attached to this permission. It has no initial value, so it stays null
        /// unless something assigns it.
        /// </summary>
        public List<ExpansionInfoVO> ExpansionInfoVOs { get; set; }
    }
}
