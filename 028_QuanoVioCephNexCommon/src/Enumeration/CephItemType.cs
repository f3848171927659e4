namespace QuanoVio.CephNex.Common.Enumeration
{
    using System.ComponentModel;

    /// <summary>
    /// Values are explicit and not in declaration order. Never renumber an existing member.
    /// </summary>
    public enum CephItemType
    {
        [Description("无")]
        None = 0,
        [Description("三点夹角")]
        Angle3P = 1,
        [Description("三点夹角II")]
        Angle3PII = 2,
        [Description("四点夹角")]
        Angle4P = 3,
        [Description("四点夹角II")]
        Angle4PII = 4,
        [Description("五点夹角")]
        Angle5P = 5,
        [Description("五点夹角II")]
        Angle5PII = 6,
        [Description("垂足距离")]
        FootDistance = 7,
        [Description("两点垂直距离")]
        PointVerticalDistance = 8,
        [Description("点到直线垂直距离")]
        PointToLineDistance = 9,
        [Description("点到直线垂直距离II")]
        PointToLineDistanceII = 10,
        [Description("点到点的距离")]
        PointToPointDistance = 11,
        [Description("四点比值")]
        Ratio4P = 12,
        /// <summary>
        /// Ratio5P is 21, numbered after CF, not between Ratio4P (12) and Ratio8P (13).
        /// </summary>
        [Description("五点比值")]
        Ratio5P = 21,
        [Description("八点比值")]
        Ratio8P = 13,
        [Description("五点垂足距离")]
        FootDistanceII = 14,
        [Description("垂足距离III")]
        FootDistanceIII = 15,
        [Description("夹角差")]
        AngleDifference = 16,
        [Description("拔牙指数")]
        EI = 17,
        [Description("垂直向不调指数")]
        ODI = 18,
        [Description("前后不调指数")]
        APDI = 19,
        [Description("综合因素")]
        CF = 20,
        /// <summary>
        /// Values 22 to 29 are unused. The text-ratio types start at 30.
        /// </summary>
        [Description("三个线段比值")]
        ThreeLineRatio = 30,
        [Description("两个线段比值(3点)")]
        TwoLineRatio = 31,
        [Description("五眼")]
        FiveEyes = 32,
        [Description("两个线段比值*100%")]
        TwoLineRatioSec = 33,
        [Description("两个线段比值(4点)")]
        TwoLineRatioForPoint = 34,
    }
}
