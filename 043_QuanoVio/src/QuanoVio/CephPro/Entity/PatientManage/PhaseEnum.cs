using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    /// <summary>
    /// Treatment phase; Front is 0, so a default value means before treatment.
    /// </summary>
    public enum PhaseEnum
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
