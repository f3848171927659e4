namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 配置的适用范围
    /// </summary>
    public enum ConditionalEnum
    {
        /// <summary>
        /// 全局
        /// </summary>
        Global = 0,
    }
}
