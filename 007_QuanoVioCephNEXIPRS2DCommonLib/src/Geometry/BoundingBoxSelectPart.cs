namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Geometry
{
    /// <summary>
    /// 包围盒被选中的部分
    /// </summary>
    public enum BoundingBoxSelectPart
    {
        /// <summary>
        /// None means no part of the box was hit. The four lines, four corners, the body and the
        /// rotate handle are each separate values.
        /// </summary>
        None,
        TopLine,
        BottomLine,
        LeftLine,
        RightLine,
        /// <summary>
        /// 左上点
        /// </summary>
        TLPoint,
        /// <summary>
        /// 右上点
        /// </summary>
        TRPoint,
        /// <summary>
        /// 左下点
        /// </summary>
        BLPoint,
        /// <summary>
        /// 右下点
        /// </summary>
        BRPoint,
        Body,
        RotateControlPoint
    }
}
