namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 控制面板位置（数据库中存为 int）
    /// </summary>
    public enum PanelPositionEnum
    {
    }
}
