using System;
using System.Windows.Forms;

using QuanoVio.SmartVPro.IPRS.Geometry;
using QuanoVio.SmartVPro.IPRS.Wrapper;
using OpenTK;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephPro.Config;
using TinySpline;

namespace QuanoVio.IPRS.CephPro2DContainer.Base
{
    #region CEPH2D

    /// <summary>
    /// Delegated function definition of pure virtual function CoordWorldToViewport of class visGraphicActor.
    /// </summary>
    /// <param name="srcx">The x coordinate of world position to be converted.</param>
    /// <param name="srcy">The y coordinate of world position to be converted.</param>
    /// <param name="destx">The pointer to store the x coordinate of the corresponding viewport coordinates.</param>
    /// <param name="desty">The out value to store the Y coordinate of the rendering viewport position.</param>
    public delegate void CoordWorldToViewportDele(float srcx, float srcy, ref int destx, ref int desty);

    #endregion

    #region Enum

    public enum AgeType
    {
        MixedDentition,
        PermanentDentition,
    }

    /// <summary>
    /// Which reference plane an overall overlap is aligned on.
    /// </summary>
    public enum AllOverlapChildType
    {
        FH,
        SN,
    }

    /// <summary>
    /// The eye overlap edit state when perform as :None,rotate,rotate and scale .
    /// </summary>
    public enum OverlapEditState
    {
        None,
        Rotate,
        RotateScale,
    }

    /// <summary>
    /// The overlay overlapping type when performing eye overlapping. There are :Upper ,lower or overall overlap.
    /// </summary>
    public enum OverlayType
    {
        AllOverlap,

        UpperJawOverlap,

        LowerJawOverlap,
    }

    /// <summary>
    /// 教学种子牙齿区域分类
    /// </summary>
    public enum ToothZoneType
    {
        /// <summary>
        /// 上颌尖牙
        /// </summary>
        UpperCanine,
        /// <summary>
        /// 下颌尖牙
        /// </summary>
        LowwerCanine,
        /// <summary>
        /// 上颌后牙
        /// </summary>
        UpperBacktooth,
        /// <summary>
        /// 下颌后牙
        /// </summary>
        LowerBacktooth,
        /// <summary>
        /// 无明确咬合关系
        /// </summary>
        NoClosedType,
        UpperBack = UpperBacktooth,
        ItUnknown = 5,
        ItUpperJaw,
        ItLowerJaw
    }


    /// <summary>
    /// 教学种子牙齿可控制状态
    /// </summary>
    public enum ToothControlState
    {
        None,
        Controllable,
        ItMethodControl = Controllable
    }

    /// <summary>
    /// Control Points kind,which have three kinds at all.
    /// The first is the rootpoint,the second is the centerPoint and the third is the headPoint.
    /// </summary>
    public enum ControlPointType
    {
        RootPoint,
        CenterPoint,
        HeadPoint,
        None,
        ItPointCenter = CenterPoint,
        ItPointInvaild = None,
        ItPointFirst = 4,
        ItPointSecond

    }

    /// <summary>
    /// Kinds of measurement items. The suffix gives the number of landmarks used where stated, e.g.
    /// Angle4P uses four points. II and III mark variants of the same kind.
    /// </summary>
    public enum visItemType
    {
        Angle4P,
        Angle3P,
        Angle3PII,
        FootDistance,

        PointVerticalDistance,
        PointToLineDistance,
        PointToLineDistanceII,
        PointToPointDistance,

        OnePointRefPlane,
        TwoPointRefPlane,

        Ratio4P,
        EI,
        ODI,
        APDI,
        CF,
        FootDistanceIII,
        Angle5P,
        Ratio8P,

        Ratio20P,
        Angle4PII,
        Angle5PII,
        Ratio5P,
        /// <summary>
        /// 角差
        /// </summary>
        AngleDifference
    }

    #endregion

}


namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    /// <summary>
    /// Which part of a bounding box is hit: an edge, a corner, the body, or the rotate handle. None
    /// means nothing is hit.
    /// </summary>
    public enum BoundingBoxSelectPart
    {
        None,
        TopLine,
        BottomLine,
        LeftLine,
        RightLine,
        TLPoint,
        TRPoint,
        BLPoint,
        BRPoint,
        Body,
        RotateControlPoint
    }
}
