/*
 * Converts a numeric string to the matching FaceAnalyseItemType member name, and returns the input
 * unchanged when it is not an integer.
 */
using System;

namespace QuanoVio.CephNex.Common.Enumeration;

/// <summary>
/// 软组织分析类型
/// </summary>
public class FaceAnalyseEnumHelper
{
    public static string GetFaceAnalyseType(string value)
    {
        string str = string.Empty;
        try
        {
            str = ((FaceAnalyseItemType)Convert.ToInt32(value)).ToString();
        }
        catch (Exception ex)
        {
            str = value;
        }
        return str;
    }
}
