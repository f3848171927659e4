namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 比较数值
    /// </summary>
    public enum ComparisonEnum
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
        /// <summary>
        /// 高
        /// </summary>
        Above,
        /// <summary>
        /// 低
        /// </summary>
        Below,
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
    }

    /// <summary>
    /// This enum lists the categories of clinical findings shown in a report.
    /// </summary>
    public enum ClinicalManifestationsEnum
    {
        /// <summary>
        /// Unknown is kept first so that its value is zero, which makes it the default for an unset
        /// field.
        /// </summary>
        Unknown,
        /// <summary>
        /// 骨骼类型
        /// </summary>
        Bony,
        /// <summary>
        /// 下颌角
        /// </summary>
        MeanAngle,
        /// <summary>
        /// 覆盖
        /// </summary>
        DeepOverjaw,
        /// <summary>
        /// 生长方向
        /// </summary>
        GrowthDirection,
        /// <summary>
        /// 上前牙突度
        /// </summary>
        UpperFrontTeethProcess,
        /// <summary>
        /// 上前牙倾度
        /// </summary>
        UpperFrontTeethInclination,
        /// <summary>
        /// 下前牙突度
        /// </summary>
        LowerFrontTeethProcess,
        /// <summary>
        /// 下前牙倾度
        /// </summary>
        LowerFrontTeethInclination,
        /// <summary>
        /// 平面情况
        /// </summary>
        PlaneSituation,
        /// <summary>
        /// 拔牙情况
        /// </summary>
        TeethExtraction,
        /// <summary>
        /// 面型
        /// </summary>
        FaceType,
        /// <summary>
        /// 颏唇沟形态
        /// </summary>
        ChinLipGroove,
        /// <summary>
        /// 鼻形
        /// </summary>
        NoseShape
    }
}
