/*
 * Describes JSON-mapped records for permission entries and doctor credential fields, plus a
 * permission entry extended with client-side icon data. Newtonsoft attributes set the wire names,
 * and the JsonIgnore fields of GetIconResult stay out of serialization in both directions.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace QuanoVio.CephPro.UserCenter
{
    /// <summary>
    /// 功能权限模型
    /// </summary>
    public class PermissionInfoVO
    {
        /// <summary>
        /// 功能权限Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 功能权限Key
        /// </summary>
        [JsonProperty("permissionKey")]
        public int Key { get; set; }

        
        /// <summary>
        /// 功能权限名称
        /// </summary>
        [JsonProperty("permissionName")]
        public string PermissionName { get; set; }

        /// <summary>
        /// 菜单/按钮
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// 图标名称
        /// </summary>
        [JsonProperty("permissionIcon")]
        public string PermissionIcon { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [JsonProperty("isEnable")]
        public bool IsEnable { get; set; }
    }

    /// <summary>
    /// With no JsonProperty attributes, these properties serialize under their own PascalCase names
    /// unless serializer settings say otherwise.
    /// </summary>
    public class CephNexDoctorInfo
    {
        public String PhoneNumber { get; set; }

        public String Code { get; set; }

        public String Password { get; set; }

        public String NewPassword { get; set; }
    }

    public class GetIconResult:PermissionInfoVO
    {
        [JsonIgnore]
        public string Icon { get; set; }

        [JsonIgnore]
        public Image IconImage { get; set; }

        [JsonIgnore]
        public int Index { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share the same
        /// IconImage object; disposing the image through one copy affects the other.
        /// </summary>
        public GetIconResult Clone()
        {
            return this.MemberwiseClone() as GetIconResult;
        }

    }
}
