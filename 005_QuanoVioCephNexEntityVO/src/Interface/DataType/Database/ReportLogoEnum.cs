namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 报告Logo位置（数据库中存为 int）
    /// </summary>
    public enum ReportLogoEnum
    {
    }
}
