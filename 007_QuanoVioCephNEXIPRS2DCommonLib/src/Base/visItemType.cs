namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// Values are implicit and follow declaration order, so inserting a member renumbers every
    /// member after it. CephItem2VisItemDict maps onto these.
    /// </summary>
    public enum visItemType
    {
        Angle4P,//角度，包含4个点
        Angle3P,//角度，包含3个
        Angle3PII,//角度，包含3个 第二个是0度的角
        FootDistance, //两点间的水平垂直距离      
        PointVerticalDistance,//点到参考线的垂直距离
        PointToLineDistance,//点到直线的距离       
        PointToLineDistanceII,// 点到线的平行距离
        PointToPointDistance,//两点间的距离
        OnePointRefPlane,//单点参考线       
        TwoPointRefPlane,//两点参考线      
        Ratio4P,// 比值，包含4个点
        EI,// 面高比
        ODI,// 下颌平面角
        APDI,// 面部突度
        CF, // 颅面宽度比
        FootDistanceIII,//两条平行线的垂直距离
        Angle5P,//角度，包含5点
         Ratio8P,// 比值，包含8点
        Angle4PII,//角度，包含4个 第一自定义角度
        Angle5PII,//角度，包含5个 第一自定义角度
        Ratio5P,//比值，包含5个
         AngleDifference,//两角的角度差
         ThreeLineRatio,//三平行比
         TwoLineRatio,//两平行比（分Hs，Ii Medium Ls，Io）
         FiveEyes,//五眼标尺
          TwoLineRatioSec,//两平行比(用于计算两个值的比值)
          TwoLineRatioForPoint,//两平行比(其中一条线是有点和有角度的线)
    }
}
