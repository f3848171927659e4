namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 锐化程度（数据库中存为 int）
    /// </summary>
    public enum SharpEnum
    {
        High = 0,
    }
}
