/*
 * Holds a role's name and its permission list, with the list also exposed as JSON text through
 * PermissionStr. HaveThePermission checks membership, and ToString yields the name.
 */
using QuanoVio.CephNex.Common.Enumeration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 角色
    /// </summary>
    public class RolesLocalVO
    {
        /// <summary>
        /// Starts with an empty list, so HaveThePermission returns false instead of failing on a
        /// new role.
        /// </summary>
        public RolesLocalVO()
        {
            Permissions = new List<PermissionEnum>();
        }
        public string Id { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Createtime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime Updatetime { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public string PermissionStr
        {
            // Reading serializes the current Permissions list to a JSON array. Writing parses such
            // text and replaces the whole list rather than merging it with earlier entries.
            get
            {
                return JsonConvert.SerializeObject(Permissions);
            }
            set
            {
                Permissions = JsonConvert.DeserializeObject<List<PermissionEnum>>(value);
            }
        }


        public List<PermissionEnum> Permissions { get; set; }


        /// <summary>
        /// Does a linear Contains on the list, so duplicate entries don't change the result.
        /// </summary>
        public bool HaveThePermission(PermissionEnum permissionEnum)
        {
            return Permissions.Contains(permissionEnum);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
