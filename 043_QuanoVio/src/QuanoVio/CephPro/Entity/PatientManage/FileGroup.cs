using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Unknown is -1, so a default 0 value reads as PICTURE, not Unknown.
    /// </summary>
    public enum FileGroup
    {
        [Description("未知类型")]
        Unknown = -1,
        /// <summary>
        /// 图片
        /// </summary>
        [Description("图片")]
        PICTURE = 0,
        /// <summary>
        /// 下颌STL模型
        /// </summary>
        [Description("下颌stl模型")]
        XHSTL = 1,
        /// <summary>
        ///   下颌分割结果
        /// </summary>
        [Description("下颌分割结果")]
        XHFGSTL = 2,
        /// <summary>
        /// 上颌STL模型
        /// </summary>
        [Description("上颌stl模型")]
        SHSTL = 3,
        /// <summary>
        /// 上颌分割结果
        /// </summary>
        [Description("上颌分割结果")]
        SHFGSTL = 4,
        /// <summary>
        /// 咬合STL
        /// </summary>
        [Description("咬合STL")]
        YHSTL = 6,
        /// <summary>
        /// 项目文件
        /// </summary>
        [Description("项目文件")]
        PROHECTFILE = 5,
        
        /// <summary>
        /// Dicom文件
        /// </summary>
        [Description("dicom文件组")]
        DICOMFILE = 9,
        /// <summary>
        /// raw文件
        /// </summary>
        [Description("raw数据")]
        RAWFILE = 11,
        /// <summary>
        /// Report文件
        /// </summary>
        [Description("Report文件")]
        REPORTFILE = 12,
        /// <summary>
        /// STL未知
        /// </summary>
        [Description("STL未知")]
        STLOTHER = 21,
        
        /// <summary>
        /// 病例总结
        /// </summary>
        [Description("病例总结")]
        SummaryReport = 13,
    }
}
