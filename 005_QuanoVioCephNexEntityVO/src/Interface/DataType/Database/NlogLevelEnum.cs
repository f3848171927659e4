namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// NLog日志输出级别（数据库中存为 int，值同 NLog 的级别序号）
    /// </summary>
    public enum NlogLevelEnum
    {
        Info = 2,
    }
}
