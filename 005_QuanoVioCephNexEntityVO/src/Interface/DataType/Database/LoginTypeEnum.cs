namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 登录方式（数据库中存为 int）
    /// </summary>
    public enum LoginTypeEnum
    {
        /// <summary>
        /// 未登录
        /// </summary>
        None = 0,
        /// <summary>
        /// 诊所登录
        /// </summary>
        LoginTypeClinical = 1,
    }
}
