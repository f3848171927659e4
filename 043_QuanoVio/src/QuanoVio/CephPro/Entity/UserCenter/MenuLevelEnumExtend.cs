/*
 * Turns a JurisdictionEnum value into display text from the DescriptionAttribute on its enum
 * field, or into its member name if there is none; the class shares its name with the FileRule one
 * but lives in another namespace.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.UserCenter
{
    public static class MenuLevelEnumExtend
    {
        public static string GetJurisdictionDescription(this JurisdictionEnum enumValue)
        {
            string value = enumValue.ToString();
            System.Reflection.FieldInfo field = enumValue.GetType().GetField(value);
            object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述属性
            if (objs == null || objs.Length == 0)    //当描述属性没有时，直接返回名称
                return value;

            return ((DescriptionAttribute)objs[0]).Description;
        }
    }
}
