namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 三维渲染质量（数据库中存为 int）
    /// </summary>
    public enum RenderQualityEnum
    {
    }
}
