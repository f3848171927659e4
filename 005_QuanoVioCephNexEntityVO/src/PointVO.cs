/*
 * Describes a measurement point record that stores its name, full name and description in
 * simplified, traditional and English slots. Each is reached through a *Str property that routes
 * by currentLanguage. For user-defined points (IsBuildIn false) a *Str setter writes the same text
 * to all three slots. For built-in points it writes only the current language's slot, so IsBuildIn
 * must already hold its final value when these setters run. Parent lists the points a computed
 * point is derived from, and Clone makes a shallow copy that shares that list.
 */
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.Interface.DataType.Database;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    public class PointVO : BaseEntity
    {
        public string Id { get; set; }

        /// <summary>
        /// 是否是系统预设
        /// </summary>
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// ZH_CN reads Name, ZH_HANT reads NameHant, and any other language value falls back to
        /// NameUS.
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
                // For a user-defined point, one text serves all languages, so every slot gets the
                // value and switching languages keeps showing it.
                if (!IsBuildIn)
                {
                    Name = value;
                    NameHant = value;
                    NameUS = value;
                }
                else
                {
                    // For a built-in point, only the slot for the current language is replaced.
                    // With currentLanguage ZH_CN, assigning "B" updates Name only, and NameHant
                    // and NameUS keep their earlier values.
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
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 业务类型   1头颅正侧  3牙模分析   11正常照片用
        /// </summary>
        /// 根据手动选择的业务类型 筛选需要的计算点
        /// 默认头颅正侧
        public int? BusinessType { get; set; }

        /// <summary>
        /// 繁体名称
        /// </summary>
        public string NameHant { get; set; }
        /// <summary>
        /// 英文名
        /// </summary>
        public string NameUS { get; set; }

        /// <summary>
        /// Mirrors NameStr for FullName, FullNameHant and FullNameUS, with the same language
        /// routing on read and the same IsBuildIn split on write. Reading under a language whose
        /// slot was never filled returns null.
        /// </summary>
        public string FullNameStr
        {
            get
            {
                if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    return FullName;
                else if (currentLanguage== CultureLanguageEnum.ZH_HANT)
                    return FullNameHant;
                else
                    return FullNameUS;
            }
            set
            {
                if (!IsBuildIn)
                {
                    FullName = value;
                    FullNameHant = value;
                    FullNameUS = value;
                }
                else
                {
                    if (currentLanguage == CultureLanguageEnum.ZH_CN)
                    {
                        FullName = value;
                    }
                    else if (currentLanguage == CultureLanguageEnum.ZH_HANT)
                        FullNameHant = value;
                    else
                        FullNameUS = value;
                }
            }
        }

        /// <summary>
        /// 全称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 全称繁体
        /// </summary>
        public string FullNameHant { get; set; }
        /// <summary>
        /// 全称英文
        /// </summary>
        public string FullNameUS { get; set; }


        /// <summary>
        /// 是否有图标 绘制图标或者绘制文字
        /// </summary>
        public bool HasImage { get; set; }

        /// <summary>
        /// 是否是绘制的通过计算得出的点
        /// </summary>
        public bool IsCompute { get; set; }

        /// <summary>
        /// X
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 文本X
        /// </summary>
        public int TextX { get; set; }

        /// <summary>
        /// 文本Y
        /// </summary>
        public int TextY { get; set; }

        /// <summary>
        /// 点文本位置
        /// </summary>
        public int PointTextLoc { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 描述内容
        /// </summary>
        public string DescriptionStr
        {
            // Follows the same pattern for the description slots. For a built-in point under a
            // language other than ZH_CN or ZH_HANT, a write lands in DescriptionUS only.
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
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// These are the traditional and English description slots, read and written through
        /// DescriptionStr according to currentLanguage.
        /// </summary>
        public string DescriptionHant { get; set; }
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdateTime { get; set; }


        /// <summary>
        /// 点名称是否存在中文
        /// 如果存在 则会使用零件 代替相应字符
        /// </summary>
        public bool IsNameContainChinese { get; set; }
        /// <summary>
        /// 父项目
        /// </summary>
        /// 一个计算点可以由一个或者多个点计算而成 父项目表示需要的父项目  
        public List<PointVO> Parent { get; set; } = new List<PointVO>();

        /// <summary>
        /// 点索引
        /// </summary>
        public string PointIndex { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public PointVO Clone()
        {
            // Value fields and string references are copied, but the Parent list is the same
            // instance in both objects. Adding or removing a parent on the clone therefore also
            // changes the original.
            return this.MemberwiseClone() as PointVO;
        }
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
