namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// 角度类型枚举
    /// </summary>
    public enum AngleTypeEnum
    {
        /// <summary>
        /// All comes first and so is 0, used when no class filter applies.
        /// </summary>
        All,

        /// <summary>
        /// I类。
        /// </summary>
        I,

        /// <summary>
        /// II类
        /// </summary>
        II,

        /// <summary>
        /// III类。
        /// </summary>
        III,
        Unknown = 4,
    }
}
