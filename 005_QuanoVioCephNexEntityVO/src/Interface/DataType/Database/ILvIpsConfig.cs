namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// 影像处理配置（LvIpsConfigVO 实现），由 IGlobalConfig.IpsConfig 交出
    /// </summary>
    public interface ILvIpsConfig
    {
    }
}
