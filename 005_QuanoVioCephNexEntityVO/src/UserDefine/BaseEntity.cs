/*
 * Resolves the UI culture language once, on first use of the type, and shares it as a static
 * value.
 */
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.Interface.DataType.Database;
using System;

namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class BaseEntity
    {
        public static readonly CultureLanguageEnum currentLanguage = GetCultureLanguage();

        /// <summary>
        /// Any parse failure, such as a missing, empty or unknown name, falls back to Chinese, so
        /// this method never throws. Being static readonly, the result changes only after a
        /// restart.
        /// </summary>
        private static CultureLanguageEnum GetCultureLanguage()
        {
            try
            {
                return (CultureLanguageEnum)Enum.Parse(typeof(CultureLanguageEnum), AppConfigHelper.CultureLanguage);
            }
            catch
            {
                return CultureLanguageEnum.Chinese;
            }
        }
    }
}
