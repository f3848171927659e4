namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// 图片业务类型
    /// </summary>
    public enum IprsBusinessType
    {
        /// <summary>
        /// 头影测量专属
        /// </summary>
        CephProMesure = 0,
        /// <summary>
        /// 人面分析专属
        /// </summary>
        FaceAnalyse = 1,
    }
}
