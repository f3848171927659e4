/*
 * Treatment phases before (0), during (1), after (2) and retention (3), each with a Chinese
 * display Description.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    using System.ComponentModel;
    /// <summary>
    /// 阶段
    /// </summary>
    public enum PhaseType
    {
        [Description("治疗前")]
        Front = 0,
        [Description("治疗中")]
        Middle = 1,
        [Description("治疗后")]
        Back = 2,
        [Description("保持")]
        Keep = 3
    }
}
