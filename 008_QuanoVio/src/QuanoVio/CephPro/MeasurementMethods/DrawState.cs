namespace QuanoVio.CephPro.MeasurementMethods
{
    /// <summary>
    /// 自定义点的绘制状态：未绘制、放置点、移动文本
    /// </summary>
    public enum DrawState
    {
        None,
        DrawPoint,
        DrawText
    }
}
