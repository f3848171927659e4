using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Values are not sequential: face 1, mouth 2, X-ray 3; 4, 6 and 7 are unused.
    /// </summary>
    public enum ImageTypeGroupEnum
    {
        /// <summary>
        /// X光片
        /// </summary>
        [Description("X光片")]
        XRay=3,
        /// <summary>
        /// 面相照
        /// </summary>
        [Description("面相照")]
        FacePicture=1,
        /// <summary>
        /// 口内照
        /// </summary>
        [Description("口内照")]
        MouthPicture=2,
        /// <summary>
        /// 数字模型
        /// </summary>
        [Description("数字模型")]
        StlModel = 5,
        /// <summary>
        /// 其它
        /// </summary>
        [Description("其它")]
        Others = 9,
        /// <summary>
        /// 未分类
        /// </summary>
        [Description("未分类")]
        Unclassified = 8,
        /// <summary>
        /// 截图
        /// </summary>
        [Description("截图")]
        ScreenShot = 10,
        /// <summary>
        /// 报告
        /// </summary>
        [Description("报告")]
        Report = 11,
        /// <summary>
        /// 测量结果图
        /// </summary>
        [Description("测量结果图")]
        MeasurementImage = 12,

        /// <summary>
        /// Shares number 13 with FileGroup.SummaryReport but these are separate enums.
        /// </summary>
        [Description("病例总结")]
        SummaryReport = 13,
        [Description("面相照")]
        面相 = FacePicture,
        [Description("面相照")]
        Extraoral = FacePicture,
        [Description("X光片")]
        X光照 = XRay,
        [Description("口内照")]
        口内照 = MouthPicture,
        [Description("数字模型")]
        STL扫描 = StlModel,
        [Description("其它")]
        其他图片 = Others,
        // The image editor's groups: photos (this version's face photos) and files (the unsorted).
        PhotoAndImage = FacePicture,
        CBCT = 15,
        Raw = 16,
        Cache = 17,
        Ceph = 18,
        Document = 19,
        PanoX = 20,
        FileAndFolder = Unclassified,
        患者端客户端发送消息 = 22,
        诊所文件 = 23,

    }
}
