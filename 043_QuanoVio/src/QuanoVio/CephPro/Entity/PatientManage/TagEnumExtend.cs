/*
 * Same lookup as GetPhaseDescription, applied to TagEnum: the Description of the field ToString
 * names, passed through I18N._, or else the bare name.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// TagEnum的扩展方法
    /// </summary>
    public static class TagEnumExtend
    {
        /// <summary>
        /// 获取TagEnum的描述信息
        /// </summary>
        /// <param name="enumValue">TagEnum</param>
        /// <returns>描述字符串</returns>
        public static String GetTagTypeDescription(this TagEnum enumValue)
        {
            string value = enumValue.ToString();

            // TagEnum has no aliases, so each defined value has exactly one field. An undefined
            // value such as (TagEnum)7 makes GetField return null, and this line then throws.
            object[] attrs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attrs == null || attrs.Length == 0)
            {
                return value;
            }

            return QuanoVio.I18N.I18N._(((DescriptionAttribute)attrs[0]).Description);
        }
    }
}
