namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 离开系统后自动退出间隔（数据库中存为 int）
    /// </summary>
    public enum LogoutIntervalEnum
    {
        /// <summary>
        /// 不自动退出
        /// </summary>
        None = 0,
        FiveMinutes = 1,
        TenMinutes = 2,
        TwentyMinutes = 3,
        ThirtyMinutes = 4,
        SixtyMinutes = 5,
    }
}
