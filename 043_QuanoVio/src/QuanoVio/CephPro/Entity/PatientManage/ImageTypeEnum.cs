using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Numbers match the codes in GetImageTypeName; 7 and 20 are unused.
    /// </summary>
    public enum ImageTypeEnum
    {
        [Description("前牙覆合覆盖像")]
        CoverTooth = 1,
        [Description("上颌合面像")]
        TopTooth = 2,
        [Description("下颌合面像")]
        BottomTooth = 3,
        [Description("右侧咬合像")]
        RightOcclusal = 4,
        [Description("左侧咬合像")]
        LeftOcclusal = 5,
        [Description("正面咬合像")]
        FrontTooth = 6,
        [Description("正面像")]
        Face = 8,
        [Description("正面微笑像")]
        FaceSmile = 9,
        [Description("右侧45°像")]
        FaceRight45 = 10,
        [Description("左侧45°像")]
        FaceLeft45 = 11,
        [Description("右侧面像")]
        FaceRight = 12,
        [Description("左侧面像")]
        FaceLeft = 13,
        [Description("全景(曲断片)")]
        Panoramic = 14,
        [Description("CBCT")]
        CBCT = 15,
        [Description("正位X线")]
        FrontHead = 16,
        [Description("右侧微笑像")]
        RightSmile = 17,
        [Description("侧位X线")]
        LateralHead = 18,
        [Description("左侧微笑像")]
        LeftSmile = 19,
        [Description("右侧45°微笑像")]
        Right45Smile = 26,
        [Description("左侧45°微笑像")]
        Left45Smile = 27,
        [Description("下颌STL")]
        DownStl = 51,
        [Description("咬合STL")]
        Occlusion = 52,
        [Description("上颌STL")]
        UpStl = 53,
        [Description("数字印模DCM")]
        DigitalDCM  = 59,
        [Description("手腕片")]
        WristFilm = 64,
        /// <summary>
        /// Uncategorized and Other share the same description, so the text alone cannot tell them
        /// apart.
        /// </summary>
        [Description("待分类")]
        Uncategorized = 80,
        [Description("待分类STL")]
        UncategorizedStl = 81,
        [Description("待分类")]
        Other = 91,
        [Description("未识别")]
        HandOther = 92,
        [Description("STL文件")]
        OtherStl = 93,
        /// <summary>
        /// Tooth is 21, listed out of numeric order.
        /// </summary>
        [Description("牙片")]
        Tooth = 21,
        [Description("截图")]
        Screenshot = 100,
        [Description("报告")]
        Report = 101,
        [Description("测量结果图")]
        MeasurementImage = 102,

        /// <summary>
        /// Only this member has no entry in GetImageTypeName.
        /// </summary>
        [Description("病例总结")]
        SummaryReport = 103,


    }
}
