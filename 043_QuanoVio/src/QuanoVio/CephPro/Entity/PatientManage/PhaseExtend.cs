/*
 * Extension that reads the Description of the PhaseEnum field named by ToString and passes it
 * through I18N._. When there is no Description it returns the name itself.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// PhaseEnum的扩展方法
    /// </summary>
    public static class PhaseExtend
    {
        /// <summary>
        /// 获取PhaseEnum的描述信息
        /// </summary>
        /// <param name="enumValue">PhaseEnum</param>
        /// <returns>描述字符串</returns>
        public static String GetPhaseDescription(this PhaseEnum enumValue)
        {
            string value = enumValue.ToString();

            // There is no try here: for a value with no name, such as (PhaseEnum)9, GetField
            // returns null and this line throws.
            object[] attrs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attrs == null || attrs.Length == 0)
            {
                return value;
            }

            return QuanoVio.I18N.I18N._(((DescriptionAttribute)attrs[0]).Description);
        }


    }
}
