/*
 * Holds one measurement item and gives the rest of the program per-language views of its text, a
 * colour and a readable type label. NameStr and DescriptionStr read and write among three stored
 * translations, based on currentLanguage and IsBuildIn. ItemColor and ItemColorStr are two views
 * of one stored string. ItemTypeStr turns the numeric ItemType into a display label. Clone gives a
 * shallow copy, so the copy shares the Points list with the original. The reference statistics
 * (Mean, Sd and their T, male and female forms) are kept as strings and are not parsed here.
 */
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.Interface.DataType.Database;
using System.Drawing;
using System.Collections.Generic;

namespace QuanoVio.CephNex.EntityVO
{
    /// <summary>
    /// vo类
    /// </summary>
    public class ItemVO : BaseEntity
    {
        public string Id { get; set; }

        /// <summary>
        /// Language-selected view over Name, NameHant and NameUS, chosen the same way as
        /// DescriptionStr below.
        /// </summary>
        public string NameStr
        {
            get
            {
                // Chinese reads Name and Big5 reads NameHant. Every other CultureLanguageEnum
                // value falls through to NameUS, so any added language shows the English name.
                if (currentLanguage == CultureLanguageEnum.Chinese)
                {
                    return Name;
                }
                else if (currentLanguage == CultureLanguageEnum.Big5)
                {
                    return NameHant;
                }
                else
                {
                    return NameUS;
                }
            }
            set
            {
                // Non-built-in items get the same text in all three slots, so a user-made name
                // looks the same in every language. Built-in items change only the slot for the
                // current language, which keeps the other translations. For example, a built-in
                // item edited under Big5 to "X" changes only NameHant. Name and NameUS stay as
                // they were.
                if (!IsBuildIn)
                {
                    Name = value;
                    NameHant = value;
                    NameUS = value;
                }
                else
                {
                    if (currentLanguage == CultureLanguageEnum.Chinese)
                    {
                        Name = value;
                    }
                    else if (currentLanguage == CultureLanguageEnum.Big5)
                    {
                        NameHant = value;
                    }
                    else
                    {
                        NameUS = value;
                    }
                }
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 繁体名
        /// </summary>
        public string NameHant { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string NameUS { get; set; }

        /// <summary>
        /// 编辑模式
        /// </summary>
        public int? BusinessType { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int ItemType { get; set; }

        /// <summary>
        /// 是否为内建元素
        /// </summary>
        public bool IsBuildIn { get; set; }

        /// <summary>
        /// T值均值
        /// </summary>
        public string MeanT { get; set; }

        /// <summary>
        /// T值标准差
        /// </summary>
        public string SdT { get; set; }

        /// <summary>
        /// 均值
        /// </summary>
        public string Mean { get; set; }

        /// <summary>
        /// 标准差
        /// </summary>
        public string Sd { get; set; }

        /// <summary>
        /// T值男性均值
        /// </summary>
        public string MeanTMale { get; set; }

        /// <summary>
        /// T值男性标准差
        /// </summary>
        public string SdTMale { get; set; }

        /// <summary>
        /// 男性均值
        /// </summary>
        public string MeanMale { get; set; }

        /// <summary>
        /// 男性标准差
        /// </summary>
        public string SdMale { get; set; }

        /// <summary>
        /// T值女性均值
        /// </summary>
        public string MeanTFemale { get; set; }

        /// <summary>
        /// T值女性标准差
        /// </summary>
        public string SdTFemale { get; set; }

        /// <summary>
        /// 女性均值
        /// </summary>
        public string MeanFemale { get; set; }

        /// <summary>
        /// 女性标准差
        /// </summary>
        public string SdFemale { get; set; }

        /// <summary>
        /// 参考值
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Follows the same rules as NameStr. The getter picks Description, DescriptionHant or
        /// DescriptionUS from currentLanguage, with any language other than Chinese or Big5 mapping
        /// to DescriptionUS.
        /// </summary>
        public string DescriptionStr
        {
            get
            {
                if (currentLanguage == CultureLanguageEnum.Chinese)
                {
                    return Description;
                }
                else if (currentLanguage == CultureLanguageEnum.Big5)
                {
                    return DescriptionHant;
                }
                else
                {
                    return DescriptionUS;
                }
            }
            set
            {
                // As with NameStr, the IsBuildIn value at the time of assignment decides whether
                // one slot or all three are overwritten. Setting IsBuildIn afterwards does not go
                // back and change text already stored.
                if (!IsBuildIn)
                {
                    Description = value;
                    DescriptionHant = value;
                    DescriptionUS = value;
                }
                else
                {
                    if (currentLanguage == CultureLanguageEnum.Chinese)
                    {
                        Description = value;
                    }
                    else if (currentLanguage == CultureLanguageEnum.Big5)
                    {
                        DescriptionHant = value;
                    }
                    else
                    {
                        DescriptionUS = value;
                    }
                }
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DescriptionHant { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DescriptionUS { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public System.DateTime UpdateTime { get; set; }

        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CreateUserId { get; set; }

        /// <summary>
        /// 更新者ID
        /// </summary>
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 元素引用数
        /// </summary>
        public int ReferCount { get; set; }

        /// <summary>
        /// 特殊的分析方法
        /// </summary>
        public bool IsSpecial { get; set; }

        /// <summary>
        /// Single store behind both ItemColor and ItemColorStr, so a write through either one is
        /// seen by the other. The default is the HTML form of yellow.
        /// </summary>
        private string itemColor = "#FFFF00";

        public Color ItemColor
        {
            // The string is parsed on every read, not when it is stored. A value written through
            // ItemColorStr that ColorTranslator cannot parse therefore fails here, when ItemColor
            // is read, not at the moment of assignment.
            get { return ColorTranslator.FromHtml(itemColor); }
            // ColorTranslator.ToHtml returns the colour's name for named colours and "#RRGGBB" for
            // the rest. Assigning Color.Yellow thus makes ItemColorStr read back "Yellow", not
            // "#FFFF00", though both parse to the same colour.
            set { itemColor = ColorTranslator.ToHtml(value); }
        }

        public string ItemColorStr
        {
            get { return itemColor; }
            set { itemColor = value; }
        }

        public string ItemTypeStr
        {
            get
            {
                // ItemType is cast straight to CephItemType. Any integer without a case here,
                // including values not defined in the enum, reaches the default and shows the "无"
                // label. A new enum member needs its own case to get a label.
                switch ((CephItemType)ItemType)
                {
                    case CephItemType.Angle3:
                        return I18N.I18N._("三点夹角");
                    case CephItemType.Angle3II:
                        return I18N.I18N._("三点夹角II");
                    case CephItemType.Angle4:
                        return I18N.I18N._("四点夹角");
                    case CephItemType.Angle4II:
                        return I18N.I18N._("四点夹角II");
                    case CephItemType.Angle5:
                        return I18N.I18N._("五点夹角");
                    case CephItemType.Angle5II:
                        return I18N.I18N._("五点夹角II");
                    case CephItemType.DropFootDistance:
                        return I18N.I18N._("垂足距离");
                    case CephItemType.Distance:
                        return I18N.I18N._("两点垂直距离");
                    case CephItemType.DistanceToCurve:
                        return I18N.I18N._("点到直线垂直距离");
                    case CephItemType.DistanceToCurveII:
                        return I18N.I18N._("点到直线垂直距离II");
                    case CephItemType.DistancePoint:
                        return I18N.I18N._("点到点的距离");
                    case CephItemType.Ratio:
                        return I18N.I18N._("四点比值");
                    case CephItemType.Ratio_5:
                        return I18N.I18N._("五点比值");
                    case CephItemType.Ratio8:
                        return I18N.I18N._("八点比值");
                    case CephItemType.DropLandDistance:
                        return I18N.I18N._("五点垂足距离");
                    case CephItemType.DropFootDistanceIII:
                        return I18N.I18N._("垂足距离III");
                    case CephItemType.DifferenceMinPlane:
                        return I18N.I18N._("夹角差");
                    case CephItemType.ExtractionIndex:
                        return I18N.I18N._("拔牙指数");
                    case CephItemType.DistanceDeviationIndex:
                        return I18N.I18N._("垂直向不调指数");
                    case CephItemType.AnteroPosteriorDeviationIndex:
                        return I18N.I18N._("前后不调指数");
                    case CephItemType.SynthesizeFactor:
                        return I18N.I18N._("综合因素");
                    case CephItemType.LineBy3Point:
                        return I18N.I18N._("三个线段比值");
                    case CephItemType.OnLineRatio:
                        return I18N.I18N._("两个线段比值(3点)");
                    case CephItemType.FiveEyes:
                        return I18N.I18N._("五眼");
                    case CephItemType.OnLineRatio2:
                        return I18N.I18N._("两个线段比值*100%");
                    case CephItemType.Ratio2ItemsBy3Point:
                        return I18N.I18N._("两个线段比值(4点)");
                    default:
                        return I18N.I18N._("无");
                }
            }
        }

        /// <summary>
        /// 元素名称中是否包含中文
        /// </summary>
        public bool IsNameContainChinese { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public ItemVO Clone()
        {
            // MemberwiseClone copies field by field. Strings, numbers and the itemColor string are
            // separate in the copy. The Points list is the same instance in both, so adding or
            // removing points through the clone also changes the original. To edit points
            // independently, give the clone a new list first.
            return this.MemberwiseClone() as ItemVO;
        }

        /// <summary>
        /// Nullable, unlike the non-nullable CreateTime and UpdateTime above. A missing value stays
        /// null here and does not fall back to 0.
        /// </summary>
        public int? IsDelete { get; set; }

        /// <summary>
        /// 1 头部测量 2 全文测量 3 头部和全文测量 
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 正常提取流程会编辑元素总是有点坐标点，后期对点进行了点编辑处理，但是在业务流程中如无特殊业务，不会增加点
        /// </summary>
        public List<PointVO> Points { get; set; } = new List<PointVO>();
    }
}
