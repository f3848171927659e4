namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// None is the last value and means no control point is selected.
    /// </summary>
    public enum ControlPointType
    {
        /// <summary>
        /// 根点
        /// </summary>
        RootPoint = 0,
        /// <summary>
        /// 中心点
        /// </summary>
        CenterPoint,
        /// <summary>
        /// 首点
        /// </summary>
        HeadPoint,
        None,
        translation,
        rotate,
        rot = rotate,
        scale
    }
}
