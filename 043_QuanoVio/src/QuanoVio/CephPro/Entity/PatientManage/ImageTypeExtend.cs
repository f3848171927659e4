/*
 * Two ways to turn an image type into display text. GetImageTypeName takes a raw int and returns a
 * fixed Chinese name from a switch covering codes 1 to 102. GetImageTypeDescription takes an
 * ImageTypeEnum, reads its Description attribute by reflection and passes it through I18N._. The
 * switch text matches the Description of each code it covers, but only the second method goes
 * through I18N._.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    public static class ImageTypeExtend
    {
        /// <summary>
        /// Unlisted codes, including 0, 103 and every code from 202 up, leave desc empty, so the
        /// method returns string.Empty. For example, 18 gives 侧位X线 and 7 gives an empty string.
        /// </summary>
        public static string GetImageTypeName(int type)
        {
            string desc = string.Empty;
            switch (type)
            {
                case 1:
                    desc = "前牙覆合覆盖像";
                    break;
                case 2:
                    desc = "上颌合面像";
                    break;
                case 3:
                    desc = "下颌合面像";
                    break;
                case 4:
                    desc = "右侧咬合像";
                    break;
                case 5:
                    desc = "左侧咬合像";
                    break;
                case 6:
                    desc = "正面咬合像";
                    break;
                case 8:
                    desc = "正面像";
                    break;
                case 9:
                    desc = "正面微笑像";
                    break;
                case 10:
                    desc = "右侧45°像";
                    break;
                case 11:
                    desc = "左侧45°像";
                    break;
                case 12:
                    desc = "右侧面像";
                    break;
                case 13:
                    desc = "左侧面像";
                    break;
                case 14:
                    desc = "全景(曲断片)";
                    break;
                case 15:
                    desc = "CBCT";
                    break;
                case 16:
                    desc = "正位X线";
                    break;
                case 17:
                    desc = "右侧微笑像";
                    break;
                case 18:
                    desc = "侧位X线";
                    break;
                case 19:
                    desc = "左侧微笑像";
                    break;
                case 21:
                    desc = "牙片";
                    break;
                case 26:
                    desc = "右侧45°微笑像";
                    break;
                case 27:
                    desc = "左侧45°微笑像";
                    break;
                case 51:
                    desc = "下颌STL";
                    break;
                case 52:
                    desc = "咬合STL";
                    break;
                case 53:
                    desc = "上颌STL";
                    break;
                case 59:
                    desc = "数字印模DCM";
                    break;
                case 64:
                    desc = "手腕片";
                    break;
                case 80:
                    desc = "待分类";
                    break;
                case 81:
                    desc = "待分类STL";
                    break;
                // Both 80 and 91 return 待分类, matching the enum's Descriptions.
                case 91:
                    desc = "待分类";
                    break;
                case 92:
                    desc = "未识别";
                    break;
                case 93:
                    desc = "STL文件";
                    break;
                case 100:
                    desc = "截图";
                    break;
                case 101:
                    desc = "报告";
                    break;
                case 102:
                    desc = "测量结果图";
                    break;
                default:
                    break;
            }
            return desc;
        }
        /// <summary>
        /// 获取ImageTypeEnum的描述信息
        /// </summary>
        /// <param name="enumValue">ImageTypeEnum</param>
        /// <returns>描述字符串</returns>
        public static String GetImageTypeDescription(this ImageTypeEnum enumValue)
        {
            // The try handles undefined values: for (ImageTypeEnum)7, ToString gives "7" and
            // GetField finds no such field and returns null. The call on that null then throws,
            // and the catch turns this into an empty string.
            try
            {
                // For a value with several names, ToString returns one of them, and only that
                // field's attributes are read.
                string value = enumValue.ToString();

                object[] attrs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);

                // A member without a Description, such as AUTOLINE, comes back as its own name.
                if (attrs == null || attrs.Length == 0)
                {
                    return value;
                }

                return QuanoVio.I18N.I18N._(((DescriptionAttribute)attrs[0]).Description);
            }
            catch (Exception)
            {
                // Any exception, including one from I18N._, gives an empty string, so an empty
                // result does not show which step failed.
                return "";
            }
        }


    }
}
