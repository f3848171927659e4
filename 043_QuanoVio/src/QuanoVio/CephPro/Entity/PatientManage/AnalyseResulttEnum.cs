using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// 分析结果类型
    /// </summary>
    public enum AnalyseResulttEnum
    {
        /// <summary>
        /// 头影测量
        /// </summary>
        [Description("头影测量")]
        LateralHeadMeasurement = 0,
        /// <summary>
        /// 正貌分析
        /// </summary>
        [Description("正貌分析")]
        LateralHeadAnalyse = 1,
        /// <summary>
        /// 侧貌分析
        /// </summary>
        [Description("侧貌分析")]
        ProfileAnalyse = 2
    }
}
