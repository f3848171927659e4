/*
 * Image business kinds: 0 for cephalometric, 1 for face analysis, -1 for all in queries. Every
 * other name aliases 0 or 1.
 */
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
        /// <summary>
        /// 全部类型（查询用）
        /// </summary>
        All = -1,
        Ceph = CephProMesure,
        /// <summary>
        /// CEPH in capitals maps to FaceAnalyse (1), while Ceph and ceph map to CephProMesure (0),
        /// so parsing a name here depends on letter case.
        /// </summary>
        CEPH = FaceAnalyse,
        ceph = CephProMesure,
        Cephlometric = CephProMesure,
        CephBusiness = CephProMesure,
        CephPlatform = CephProMesure,
        Generic = CephProMesure,
        Reconstruction = CephProMesure,
        口扫2D = CephProMesure,
        Face = FaceAnalyse,
        FaceAnalytics = FaceAnalyse,
        CephFace = FaceAnalyse,
        FMA = FaceAnalyse,
        Screen = FaceAnalyse,
        frontfaceiprs = FaceAnalyse,
        面像 = FaceAnalyse,
    }
}
