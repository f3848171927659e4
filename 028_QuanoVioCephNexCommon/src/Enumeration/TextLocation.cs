namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// 文本显示位置
    /// </summary>
    public enum TextLocation
    {
        /// <summary>
        /// Implicit values 0 to 3, so inserting a member shifts the numbers of those after it.
        /// </summary>
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        LefTop = TopLeft,
        LeftTop = TopLeft,
        LeftUp = TopLeft,
        RightTop = TopRight,
        RightUp = TopRight,
        LeftBottom = BottomLeft,
        RightBottom = BottomRight,
        /// <summary>
        /// The old measurement data set's names for the stored values 0 to 3.
        /// </summary>
        Left = TopLeft,
        Top = TopRight,
        Right = BottomLeft,
        Bottom = BottomRight
    }
}
