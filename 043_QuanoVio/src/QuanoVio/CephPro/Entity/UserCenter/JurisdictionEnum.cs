/*
 * Permission codes: 1 to 9 carry Chinese display names, 10 to 24 are plain codes, and the aliases
 * reuse earlier codes. The same feature names have different numbers in ExpansionType
 * (CloudStorage is 1 there and 9 here), so casting between the two types does not keep the
 * meaning.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.UserCenter
{
    /// <summary>
    /// 权限枚举
    /// </summary>
    public enum JurisdictionEnum
    {
        /// <summary>
        /// Default is 0 with no Description, so it is also the value of an unset field.
        /// </summary>
        Default = 0,
        /// <summary>
        /// AI图像整理
        /// </summary>
        [Description("AI图像整理")]
        AIImageSort = 1,
        /// <summary>
        /// AI一键打码
        /// </summary>
        [Description("AI一键打码")]
        AIMosaic = 2,
        /// <summary>
        /// 相机图片分选
        /// </summary>
        [Description("相机图片分选")]
        AICameraSeparation = 3,
        /// <summary>
        /// 智能重叠
        /// </summary>
        [Description("智能重叠")]
        Overlap = 4,
        /// <summary>
        /// 自定义测量方法
        /// </summary>
        [Description("自定义测量方法")]
        CustomMethod = 5,
        /// <summary>
        /// CT模块
        /// </summary>
        [Description("CT模块")]
        CT = 6,
        /// <summary>
        /// 一键病例小结
        /// </summary>
        [Description("一键病例小结")]
        CaseSummary = 7,
        /// <summary>
        /// AI自动描点
        /// </summary>
        [Description("AI自动描点")]
        AITracingPoint = 8,
        /// <summary>
        /// 数据云端存储
        /// </summary>
        [Description("数据云端存储")]
        CloudStorage = 9,
        /// <summary>
        /// Aliases of 9, 5, 7 and 4 that repeat their targets' Descriptions.
        /// </summary>
        [Description("数据云端存储")]
        CloudStorageCapacity = CloudStorage,
        [Description("自定义测量方法")]
        CustomMeasurementMethod = CustomMethod,
        [Description("一键病例小结")]
        GenerateSummary = CaseSummary,
        [Description("智能重叠")]
        OverlappingPatient = Overlap,
        FRAMEWORK_INTERFACE_Five_Section_Diagnosis = 10,
        LargeCloudStorageSpace = 11,
        MAN_DATAMGMT_MODIFY = 12,
        ReportExport = 13,
        SpaceCharacteristic = 14,
        XTGL_MEASUREMENT_METHOD_EDIT = 15,
        /// <summary>
        /// This alias reuses 15, so the next new code is 16.
        /// </summary>
        管理分析方法与分析点 = XTGL_MEASUREMENT_METHOD_EDIT,
        全部权限 = 16,
        勾选存储 = 17,
        容量备份页签 = 18,
        影像传输 = 19,
        患者共享 = 20,
        扩容空间 = 21,
        操作3DImplant模块 = 22,
        标注预览 = 23,
        数据同步 = 24,
    }
}
