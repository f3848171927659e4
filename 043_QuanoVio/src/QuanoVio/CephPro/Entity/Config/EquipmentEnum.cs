namespace QuanoVio.CephPro.Entity.Config
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EquipmentEnum
    {
        /// <summary>
        /// 3D
        /// </summary>
        SMART3D = 0,

        /// <summary>
        /// 高清3D
        /// </summary>
        HIRES3D = 1,

        /// <summary>
        /// 未知
        /// </summary>
        UNDEFINED = -1,

    }
}
