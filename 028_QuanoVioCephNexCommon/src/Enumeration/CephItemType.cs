/*
 * Measurement item kinds for cephalometric analysis. Members up to 34 carry a Chinese Description
 * for display. The long run of aliases after the first block gives those numbers further names, so
 * each alias casts and compares exactly as the member it equals. VerticalDistance (40) and the
 * members after it are separate kinds with no Description.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    using System.ComponentModel;

    public enum CephItemType
    {
        /// <summary>
        /// None is 0, the default of any unassigned CephItemType field; Null further down aliases
        /// it.
        /// </summary>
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
        /// Declared between 12 and 13 but numbered 21, so declaration order and numeric order
        /// differ here; sorting by value puts it right after CF (20).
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
        /// <summary>
        /// Values 17 to 20 are index items; 22 to 29 and 35 to 39 have no name, so casting one of
        /// those numbers gives a value Enum.IsDefined rejects.
        /// </summary>
        [Description("拔牙指数")]
        EI = 17,
        [Description("垂直向不调指数")]
        ODI = 18,
        [Description("前后不调指数")]
        APDI = 19,
        [Description("综合因素")]
        CF = 20,
        /// <summary>
        /// Values 30 to 34 are segment-ratio items; FiveEyes (32) is the only one of them with no
        /// alias below.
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
        /// <summary>
        /// From here every alias repeats the Description text of the member it equals. When several
        /// names share a value, which one ToString returns is not defined, so a lookup that maps a
        /// value to its name and then reads the attribute can land on any of them; keep the texts
        /// identical when editing.
        /// </summary>
        [Description("三点夹角")]
        Angle3 = Angle3P,
        [Description("三点夹角II")]
        Angle3II = Angle3PII,
        [Description("四点夹角")]
        Angle4 = Angle4P,
        [Description("四点夹角II")]
        Angle4II = Angle4PII,
        [Description("五点夹角")]
        Angle5 = Angle5P,
        [Description("五点夹角II")]
        Angle5II = Angle5PII,
        [Description("垂足距离")]
        DropFootDistance = FootDistance,
        /// <summary>
        /// Distance equals PointVerticalDistance (8), not PointToPointDistance (11), and
        /// DistanceToCurve below equals PointToLineDistance (9).
        /// </summary>
        [Description("两点垂直距离")]
        Distance = PointVerticalDistance,
        [Description("点到直线垂直距离")]
        DistanceToCurve = PointToLineDistance,
        [Description("点到直线垂直距离II")]
        DistanceToCurveII = PointToLineDistanceII,
        [Description("点到点的距离")]
        DistancePoint = PointToPointDistance,
        [Description("四点比值")]
        Ratio = Ratio4P,
        [Description("五点比值")]
        Ratio_5 = Ratio5P,
        [Description("八点比值")]
        Ratio8 = Ratio8P,
        [Description("五点垂足距离")]
        DropLandDistance = FootDistanceII,
        [Description("垂足距离III")]
        DropFootDistanceIII = FootDistanceIII,
        [Description("夹角差")]
        DifferenceMinPlane = AngleDifference,
        [Description("拔牙指数")]
        ExtractionIndex = EI,
        [Description("垂直向不调指数")]
        DistanceDeviationIndex = ODI,
        [Description("前后不调指数")]
        AnteroPosteriorDeviationIndex = APDI,
        [Description("综合因素")]
        SynthesizeFactor = CF,
        [Description("三个线段比值")]
        LineBy3Point = ThreeLineRatio,
        [Description("两个线段比值(3点)")]
        OnLineRatio = TwoLineRatio,
        [Description("两个线段比值*100%")]
        OnLineRatio2 = TwoLineRatioSec,
        [Description("两个线段比值(4点)")]
        Ratio2ItemsBy3Point = TwoLineRatioForPoint,
        [Description("无")]
        Null = None,
        [Description("三点夹角")]
        ThreePointAngle = Angle3P,
        [Description("三点夹角II")]
        ThreePointAngleII = Angle3PII,
        [Description("四点夹角")]
        FourPointAngle = Angle4P,
        [Description("四点夹角II")]
        FourPointAngleII = Angle4PII,
        [Description("五点夹角")]
        FivePointAngle = Angle5P,
        [Description("五点夹角II")]
        FivePointAngleII = Angle5PII,
        /// <summary>
        /// PointVerticalDistanceII equals PointToLineDistanceII (10), not a variant of
        /// PointVerticalDistance (8).
        /// </summary>
        [Description("点到直线垂直距离II")]
        PointVerticalDistanceII = PointToLineDistanceII,
        [Description("点到点的距离")]
        PointDistance = PointToPointDistance,
        [Description("四点比值")]
        FourPointsRatio = Ratio4P,
        [Description("八点比值")]
        EightPointRatio = Ratio8P,
        [Description("五点垂足距离")]
        FivePointFootDistance = FootDistanceII,
        [Description("拔牙指数")]
        ExtractionAnomaly = EI,
        [Description("垂直向不调指数")]
        VerticalAnomaly = ODI,
        [Description("前后不调指数")]
        SagittalAnomaly = APDI,
        [Description("综合因素")]
        Combined = CF,
        /// <summary>
        /// The Item_-prefixed names and the *_Item names further down are more spellings of values
        /// 1 to 15; a new alias needs both the base value and its matching Description.
        /// </summary>
        [Description("三点夹角")]
        Item_Angle_3P = Angle3P,
        [Description("三点夹角II")]
        Item_Angle_3P_II = Angle3PII,
        [Description("四点夹角")]
        Item_Angle_4P = Angle4P,
        [Description("四点夹角II")]
        Item_Angle_4P_II = Angle4PII,
        [Description("五点夹角")]
        Item_Angle_5P = Angle5P,
        [Description("五点夹角II")]
        Item_Angle_5P_II = Angle5PII,
        [Description("垂足距离")]
        Item_FootDistance = FootDistance,
        [Description("两点垂直距离")]
        Item_Vertical_Distance = PointVerticalDistance,
        [Description("点到直线垂直距离")]
        Item_PointToLine = PointToLineDistance,
        [Description("点到直线垂直距离II")]
        Item_PointToLine_II = PointToLineDistanceII,
        [Description("点到点的距离")]
        Item_PointToPoint_Dis = PointToPointDistance,
        [Description("四点比值")]
        Item_Ratio_4P = Ratio4P,
        [Description("八点比值")]
        Item_Ratio_8P = Ratio8P,
        [Description("五点垂足距离")]
        Item_Foot_DistanceII = FootDistanceII,
        [Description("垂足距离III")]
        Item_Foot_DistanceIII = FootDistanceIII,
        [Description("三点夹角")]
        Angle_3P_Four_Item = Angle3P,
        [Description("三点夹角II")]
        Angle_3P_Five_Item = Angle3PII,
        [Description("四点夹角")]
        Angle_4P_Six_Item = Angle4P,
        [Description("四点夹角II")]
        Angle_4P_Seven_Item = Angle4PII,
        [Description("垂足距离")]
        FootPoint_2P_Five_Item = FootDistance,
        /// <summary>
        /// PointToLine_3P_Eight_Item equals PointVerticalDistance (8), while
        /// PointToLine_2P_Eight_Item on the next pair equals PointToLineDistance (9).
        /// </summary>
        [Description("两点垂直距离")]
        PointToLine_3P_Eight_Item = PointVerticalDistance,
        [Description("点到直线垂直距离")]
        PointToLine_2P_Eight_Item = PointToLineDistance,
        [Description("点到直线垂直距离II")]
        PointToLine_2P_Nine_Item = PointToLineDistanceII,
        [Description("点到点的距离")]
        PointToPoint_2P_Six_Item = PointToPointDistance,
        [Description("四点比值")]
        Ratio_4P_Six_Item = Ratio4P,
        [Description("八点比值")]
        Ratio_8P_Eleven_Item = Ratio8P,
        [Description("两点垂直距离")]
        PointToVerticalDistance = PointVerticalDistance,
        /// <summary>
        /// These two differ in value: ThreePointItemRadianAngle is Angle3P (1), ThreePointItemAngle
        /// is Angle3PII (2).
        /// </summary>
        [Description("三点夹角")]
        ThreePointItemRadianAngle = Angle3P,
        [Description("三点夹角II")]
        ThreePointItemAngle = Angle3PII,
        [Description("四点夹角")]
        FourPointItemAngle = Angle4P,
        [Description("垂足距离")]
        DistanceToLinePF = FootDistance,
        [Description("两点垂直距离")]
        VerticalDistancePP = PointVerticalDistance,
        [Description("点到直线垂直距离")]
        VerticalDistancePL = PointToLineDistance,
        [Description("点到点的距离")]
        DistancePP = PointToPointDistance,
        [Description("五点垂足距离")]
        DistanceToLineFPerpendicularToLine = FootDistanceII,
        /// <summary>
        /// 两点垂直距离（旧测量数据集中与“点到直线垂直距离”并列的类型）
        /// </summary>
        VerticalDistance = 40,
        /// <summary>
        /// These members and VerticalDistance (40) above carry no Description attribute, so a
        /// description lookup finds none for them. VerticalDistance has its own value, distinct
        /// from PointVerticalDistance (8), so the two never compare equal.
        /// </summary>
        FourPointCrossAngle = 41,
        ThreePointLinesItemAngle = 42,
        FourPointLinesItemAngle = 43,
        VerticalDistanceAbsolutePL = 44,
        RatioOfTwoLine = 45,
        DistanceToSurface = 46,
        DistancePLDeduction = 47,
        MeasureItemOnePoint = 48,
        MeasureItemTwoPoint = 49,
        MeasureItemFourPoint = 50,
        MeasureItemFive = 51,
        MixMeasureItemTwoPoint = 52,
        MixMeasureItemFourPoint = 53,
        SippiMeasureItemOnePoint = 54,
        SippiMeasureItemTwoPoint = 55,
        SippiMeasureItemFourPoint = 56,
        SippiMixMeasureItemTwoPoint = 57,
        SippiMixMeasureItemFourPoint = 58,
        Angular = 59,
        Linear = 60,
        TowRoad = 61,
        TowRoadAngular = 62,
        AngleAngle = 63,
        AngleDistance = 64,
        DistanceAngle = 65,
        LengthRatio = 66,
        DistanceRatio = 67,
        Wits = 68,
        AP = 69,
        FacialHeight = 70,
        InterTowRoad = 71,
        AngleRatio = 72,
        HeightRatio = 73,
        Area = 74,
        /// <summary>
        /// LinearMeasure is the only alias in this block, reusing Linear's 60.
        /// </summary>
        LinearMeasure = Linear,
        /// <summary>
        /// Takes 75, the next number after Area (74), since LinearMeasure reuses 60 rather than
        /// taking a new value.
        /// </summary>
        DistanceMeasure = 75,
    }
}
