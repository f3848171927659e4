using System;

namespace CommonTools.Enumeration
{
    /// <summary>
    /// 枚举描述特性类
    /// </summary>
    public class EnumRemarkAttribute : Attribute
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remark">枚举描述</param>
        public EnumRemarkAttribute(string remark)
        {
            // Holds the display text that GetRemark returns for an enum member.
            Remark = remark;
        }
    }
}
