/*
 * Turns a LoginStatusEnum value into display text by reading the DescriptionAttribute on its enum
 * field, and falls back to the member name when no such attribute is attached.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.Online
{
    public static class LoginStatusExtend
    {
        public static string GetLoginStatusDescription(this LoginStatusEnum enumValue)
        {
            string value = enumValue.ToString();
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(value);
            object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述属性
            if (objs == null || objs.Length == 0)    //当描述属性没有时，直接返回名称
                return value;

            // Only the first DescriptionAttribute found is used.
            return ((DescriptionAttribute)objs[0]).Description;
        }
    }
}
