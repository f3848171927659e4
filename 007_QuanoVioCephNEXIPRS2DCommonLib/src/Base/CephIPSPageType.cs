namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    /// <summary>
    /// Values are fixed explicitly, so they stay stable if they are stored.
    /// </summary>
    public enum CephIPSPageType
    {
        /// <summary>
        /// 头侧 
        /// </summary>
        Ceph=0,
        /// <summary>
        /// 全景
        /// </summary>
        Pano=1,
        /// <summary>
        /// 重叠
        /// </summary>
        Overlap=2,
        /// <summary>
        /// VTO
        /// </summary>
        VTO=3,
        /// <summary>
        /// 颜面
        /// </summary>
        FaceAnalyse=4,
        FaceFull = FaceAnalyse,
        Face = 5,
        IPRS2D = 6,
    }
}
