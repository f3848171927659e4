namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 影像预处理方式（数据库中存为 int）
    /// </summary>
    public enum PreProcessMethodEnum
    {
        /// <summary>
        /// 不预处理
        /// </summary>
        NOT_PREPROCESS = 0,
        /// <summary>
        /// 自动亮度校正
        /// </summary>
        AutomaticBrightnessCorrection = 1,
    }
}
