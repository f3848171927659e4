/*
 * Base entity giving derived classes a [Key] string ID and a static language value, read once at
 * type initialization from the CultureLanguage app setting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using QuanoVio.Interface.DataType.Database;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// 实体类基类
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public virtual string ID { get; set; }

        #region 语言版本
        /// <summary>
        /// 读取配置中的语言类型
        /// </summary>
        private static CultureLanguageEnum GetCultureLanguage()
        {
            try
            {
                // A missing setting (null) or a name not in the enum makes Enum.Parse throw, so
                // the catch below falls back to simplified Chinese.
                return (CultureLanguageEnum)
                    Enum.Parse(typeof(CultureLanguageEnum),System.Configuration.ConfigurationManager.AppSettings["CultureLanguage"]);
            }
            catch
            {
                return CultureLanguageEnum.SimplifiedChinese;
            }
        }
        /// <summary>
        /// 语言类型（常量）
        /// </summary>
        public static readonly CultureLanguageEnum currentLanguage = GetCultureLanguage();
        #endregion

    }
}
