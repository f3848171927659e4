/*
 * Describes a measurement method record that keeps its name and description in three language
 * slots and exposes each through a language-aware accessor. The *Str properties read the slot
 * chosen by currentLanguage. Their setters write either all three slots or only the current one,
 * depending on IsBuildIn, so IsBuildIn should already hold its final value when a *Str property is
 * assigned. Clone gives a shallow copy that still shares the Items list and the RefMethod object
 * with the original.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO.UserDefine;
using Newtonsoft.Json.Linq;
using QuanoVio.Interface.DataType.Database;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// 测量方案表
    /// </summary>
    public class MethodVO:BaseEntity
    {
        public string Id { get; set; }

        /// <summary>
        /// The getter picks a slot by currentLanguage: ZH_CN returns Name, ZH_HANT returns
        /// NameHant, and every other language falls through to NameUS. A slot that was never
        /// assigned comes back as null for that language.
        /// </summary>
        public string NameStr
        {
            get
            {
                if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    return Name;
                else if (currentLanguage== CultureLanguageEnum.ZH_HANT)
                    return NameHant;
                else
                    return NameUS;
            }
            set
            {
                // A user-defined method has one name for every language, so the value is copied
                // into all three slots and a later language switch still shows the same text.
                if (!IsBuildIn)
                {
                    Name = value;
                    NameHant = value;
                    NameUS = value;
                }
                else
                {
                    // A built-in method keeps its translations, so only the current language's
                    // slot changes. For example, with currentLanguage ZH_HANT, assigning "A" sets
                    // NameHant to "A" while Name and NameUS keep their previous values.
                    if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    {
                        Name = value;
                    }
                    else if (currentLanguage == CultureLanguageEnum.ZH_HANT)
                        NameHant = value;
                    else
                        NameUS = value;
                }
            }
        }
        /// <summary>
        /// 方案名称简体
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 方案名称繁体
        /// </summary>
        public string NameHant { get; set; }
        /// <summary>
        /// 方案名称英文
        /// </summary>
        public string NameUS { get; set; }


        /// <summary>
        /// 业务类型   1头颅正侧位   3牙模   11正畸用口内照    
        /// 99表示没有业务属性
        /// </summary>
        /// 业务属性用于对方案进行筛选显示   获取方案时根据当前的类型显示方案列表
        public int? BusinessType { get; set; }

        /// <summary>
        /// 是否为预设方案
        /// False为用户自定义导入
        /// </summary>
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// Uses the same language routing as NameStr, applied to Description, DescriptionHant and
        /// DescriptionUS. The setter likewise writes all three only when IsBuildIn is false.
        /// </summary>
        public string DescriptionStr
        {
            get
            {
                if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    return Description;
                else if (currentLanguage== CultureLanguageEnum.ZH_HANT)
                    return DescriptionHant;
                else
                    return DescriptionUS;
            }
            set
            {
                if (!IsBuildIn)
                {
                    Description = value;
                    DescriptionHant = value;
                    DescriptionUS = value;
                }
                else
                {
                    if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    {
                        Description = value;
                    }
                    else if (currentLanguage == CultureLanguageEnum.ZH_HANT)
                        DescriptionHant = value;
                    else
                        DescriptionUS = value;
                }
            }
        }

        /// <summary>
        /// 方案描述简体
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 方案描述繁体
        /// </summary>
        public string DescriptionHant { get; set; }
        /// <summary>
        /// 方案描述英文
        /// </summary>
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 方案是否有父方案
        /// </summary>
        /// 外科方案添加时 父方案将会选择沿用此方案的 所有正畸方案
        public bool HasParent { get; set; }
        /// <summary>
        /// 标识 此方案只属于server或client
        /// </summary>
        /// server  client
        public string Flag { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 关联模板父id
        /// </summary>
        public string RefMethodID { get; set; }
        /// <summary>
        /// 方案名称是否 包含中文 
        /// 如果包含中文 则执行零件替换 关联的正畸方案方案名称也包含中文则执行零件替换
        /// 不包含 则跳过
        /// </summary>
        public bool IsNameContainChinese { get; set; }

        /// <summary>
        /// 指向的关联模板父
        /// </summary>
        [JsonIgnore]
        public MethodVO RefMethod { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public MethodVO Clone()
        {
            // MemberwiseClone copies field values only, so the clone and the original share the
            // same Items list and RefMethod object, and adding an item to one list shows in the
            // other. String and value fields can be reassigned on either copy independently.
            return this.MemberwiseClone() as MethodVO;
        }

        /// <summary>
        /// 记录此方案的所有项目
        /// </summary>
        /// 用于方案中临时添加的项目对象和方案表关系 
        public List<ItemVO> Items { get; set; } = new List<ItemVO>();
        /// <summary>
        /// 创建人id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 修改人id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? IsDelete { get; set; }

        /// <summary>
        /// 1 头部测量 2 全文测量 3 头部和全文测量（与 ItemVO.Type 相同，导入时与名称一起比较）
        /// </summary>
        public int Type { get; set; }
    }
}
