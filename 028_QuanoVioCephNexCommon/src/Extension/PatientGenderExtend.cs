/*
 * Turns a PatientGender value into display text by reading its DescriptionAttribute and passing
 * that text to @_, or returns the member name when the attribute is absent.
 */
using QuanoVio.CephNex.Common.Enumeration;
using System.ComponentModel;

using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephNex.Common.Extension;

public static class PatientGenderExtend
{
    public static string GetGenderDescription(this PatientGender enumValue)
    {
        string enumName = enumValue.ToString();
        var field = enumValue.GetType().GetField(enumName);
        object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述特性
        if (objs == null || objs.Length == 0)
        {
            return enumName;
        }
        else
        {
            return @_((objs[0] as DescriptionAttribute).Description);
        }
    }
}
