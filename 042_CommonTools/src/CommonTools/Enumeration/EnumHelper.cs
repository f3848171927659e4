/*
 * Returns the EnumRemarkAttribute text on an enum member, or the value's ToString text when the
 * member has none.
 */
using System;
using System.Reflection;

namespace CommonTools.Enumeration
{
    /// <summary>
    /// 枚举类型处理相关
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// 获取枚举值的描述
        /// </summary>
        /// <param name="enumInfo">枚举值</param>
        /// <returns>枚举描述</returns>
        public static string GetRemark(this System.Enum enumInfo)
        {
            // Undefined numbers or combined flags name no single field, so GetField gives null and
            // the ToString text is returned.
            FieldInfo field = enumInfo.GetType().GetField(enumInfo.ToString());
            if (field != null && field.IsDefined(typeof(EnumRemarkAttribute), true))
            {
                return (field.GetCustomAttribute(typeof(EnumRemarkAttribute)) as EnumRemarkAttribute).Remark;
            }
            return enumInfo.ToString();
        }
    }
}
