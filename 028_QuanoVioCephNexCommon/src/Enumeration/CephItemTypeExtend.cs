/*
 * Maps CephItemType measurement kinds to display text, parses names back into values and reports
 * how many points each kind uses. GetImageTypeDescription reads the value's DescriptionAttribute
 * and passes that text to @_, while GetCephItemStr returns fixed labels without going through @_.
 * GetCephItemType turns stored strings back into values and falls back to None when parsing fails.
 * GetPointCount and GetTypeCount give the same count for every case, with 0 for the kinds they do
 * not list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephNex.Common.Enumeration;

public static class CephItemTypeExtend
{
    public static string GetImageTypeDescription(this CephItemType enumValue)
    {
        string enumName = enumValue.ToString();
        // The value's name is used to find the matching public static field on the enum type,
        // because the attribute is declared on that field.
        var field = enumValue.GetType().GetField(enumName);
        object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);    //获取描述特性
        // With no DescriptionAttribute, the bare member name, for example "Angle3P", is returned
        // without going through @_.
        if (objs == null || objs.Length == 0)
        {
            return enumName;
        }
        else
        {
            // Only the first DescriptionAttribute is used, and its text is passed to @_ before
            // being returned.
            return @_((objs[0] as DescriptionAttribute).Description);
        }
    }

    static List<CephItemType> enums = new List<CephItemType>();

    public static string GetCephItemStr(CephItemType type)
    {
        // These labels are returned exactly as written, without @_. None and any value not listed
        // fall through to the default label.
        switch (type)
        {
            case CephItemType.Angle3P:
                return "三点夹角";
            case CephItemType.Angle3PII:
                return "三点夹角II";
            case CephItemType.Angle4P:
                return "四点夹角";
            case CephItemType.Angle4PII:
                return "四点夹角II";
            case CephItemType.Angle5P:
                return "五点夹角";
            case CephItemType.Angle5PII:
                return "五点夹角II";
            case CephItemType.FootDistance:
                return "垂足距离";
            case CephItemType.PointVerticalDistance:
                return "两点垂直距离";
            case CephItemType.PointToLineDistance:
                return "点到直线垂直距离";
            case CephItemType.PointToLineDistanceII:
                return "点到直线垂直距离II";
            case CephItemType.PointToPointDistance:
                return "点到点的距离";
            case CephItemType.Ratio4P:
                return "四点比值";
            case CephItemType.Ratio5P:
                return "五点比值";
            case CephItemType.Ratio8P:
                return "八点比值";
            case CephItemType.FootDistanceII:
                return "五点垂足距离";
            case CephItemType.FootDistanceIII:
                return "垂足距离III";
            case CephItemType.AngleDifference:
                return "夹角差";
            case CephItemType.EI:
                return "拔牙指数";
            case CephItemType.ODI:
                return "垂直向不调指数";
            case CephItemType.APDI:
                return "前后不调指数";
            case CephItemType.CF:
                return "综合因素";
            case CephItemType.ThreeLineRatio:
                return "三个线段比值";
            case CephItemType.TwoLineRatio:
                return "两个线段比值(3点)";
            case CephItemType.FiveEyes:
                return "五眼-测试";
            case CephItemType.TwoLineRatioSec:
                return "两个线段比值*100%";
            case CephItemType.TwoLineRatioForPoint:
                return "两个线段比值(4点)";
            default:
                return "无";
        }
    }

    public static CephItemType GetCephItemType(this string typeStr)
    {
        CephItemType item;
        try
        {
            // Enum.Parse matches member names case-sensitively and also accepts numeric text, so
            // "3" becomes the value 3 even when no member has that value.
            item = (CephItemType)Enum.Parse(typeof(CephItemType), typeStr);
        }
        catch (Exception ex)
        {
            // Null, empty or unknown text makes Enum.Parse throw, and every such failure is caught
            // here and mapped to None.
            item = CephItemType.None;
        }

        return item;
    }

    public static int GetPointCount(CephItemType ItemType)
    {
        // For example, Angle3P gives 3, FiveEyes 6, APDI 12 and EI 30, while None and any kind not
        // listed give 0.
        return ItemType switch
        {
            CephItemType.Angle3P or CephItemType.Angle3PII => 3,
            CephItemType.Angle4P or CephItemType.Angle4PII or CephItemType.FootDistance or CephItemType.Ratio4P or CephItemType.FootDistanceIII or CephItemType.AngleDifference or CephItemType.ThreeLineRatio or CephItemType.TwoLineRatioSec or CephItemType.TwoLineRatioForPoint => 4,
            CephItemType.Angle5P or CephItemType.Angle5PII or CephItemType.FootDistanceII or CephItemType.Ratio5P => 5,
            CephItemType.FiveEyes => 6,
            CephItemType.PointToLineDistance or CephItemType.PointToLineDistanceII or CephItemType.TwoLineRatio => 3,
            CephItemType.PointVerticalDistance or CephItemType.PointToPointDistance => 2,
            CephItemType.Ratio8P or CephItemType.ODI => 8,
            CephItemType.APDI => 12,
            CephItemType.CF => 20,
            CephItemType.EI => 30,
            _ => 0,
        };
    }

    public static int GetTypeCount(this CephItemType type)
    {
        // The arms give the same results as GetPointCount in a different order. A kind added to
        // one switch has to be added to the other, or the two methods will return different
        // counts.
        return type switch
        {
            CephItemType.Angle3P or CephItemType.Angle3PII => 3,
            CephItemType.Angle4P or CephItemType.Angle4PII or CephItemType.FootDistance or CephItemType.Ratio4P or CephItemType.FootDistanceIII or CephItemType.AngleDifference or CephItemType.ThreeLineRatio or CephItemType.TwoLineRatioSec or CephItemType.TwoLineRatioForPoint => 4,
            CephItemType.Angle5P or CephItemType.Angle5PII or CephItemType.FootDistanceII or CephItemType.Ratio5P => 5,
            CephItemType.PointToLineDistance or CephItemType.PointToLineDistanceII or CephItemType.TwoLineRatio => 3,
            CephItemType.PointVerticalDistance or CephItemType.PointToPointDistance => 2,
            CephItemType.FiveEyes => 6,
            CephItemType.Ratio8P or CephItemType.ODI => 8,
            CephItemType.APDI => 12,
            CephItemType.CF => 20,
            CephItemType.EI => 30,
            _ => 0,
        };
    }
}
