using System;

namespace QuanoVio.CephNex.Common.Extension;

/// <summary>
/// 操作系统描述
/// </summary>
[AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = true)]
public class OSDescribeAttribute : Attribute
{
    /// <summary>
    /// 描述
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="description">描述</param>
    public OSDescribeAttribute(string description)
    {
        // AllowMultiple lets one target carry several descriptions, so readers may get more than
        // one.
        this.Description = description;
    }
}
