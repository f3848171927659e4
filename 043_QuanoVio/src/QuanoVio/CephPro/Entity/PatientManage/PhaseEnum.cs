/*
 * Treatment phases: before (0), during (1), after (2) and retention (3), plus Other (4). Most
 * members are aliases of the four phases that repeat their target's Description, so
 * GetPhaseDescription gives the same text whichever name ToString returns.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    public enum PhaseEnum
    {
        [Description("治疗前")]
        Front = 0,
        [Description("治疗中")]
        Middle = 1,
        [Description("治疗后")]
        Back = 2,
        [Description("保持")]
        Keep = 3,
        [Description("治疗前")]
        None = Front,
        [Description("治疗前")]
        Pre = Front,
        [Description("治疗前")]
        Before = Front,
        [Description("治疗前")]
        BeforeTreat = Front,
        [Description("治疗前")]
        BeforeTreatment = Front,
        [Description("治疗前")]
        Normal = Front,
        /// <summary>
        /// Names such as None, Normal and Cephalometric all fall back to before treatment.
        /// </summary>
        [Description("治疗前")]
        Cephalometric = Front,
        [Description("治疗前")]
        未确定 = Front,
        [Description("治疗中")]
        In = Middle,
        [Description("治疗中")]
        During = Middle,
        [Description("治疗中")]
        InTherapy = Middle,
        [Description("治疗中")]
        InTreat = Middle,
        [Description("治疗中")]
        Treatment = Middle,
        [Description("治疗中")]
        Mid = Middle,
        /// <summary>
        /// EndOfTreatment maps to Middle, so it shows as during treatment, not after.
        /// </summary>
        [Description("治疗中")]
        EndOfTreatment = Middle,
        [Description("治疗中")]
        查看里程碑 = Middle,
        [Description("治疗后")]
        After = Back,
        [Description("治疗后")]
        AfterTreat = Back,
        [Description("治疗后")]
        AfterTreatment = Back,
        [Description("治疗后")]
        AfterTooth = Back,
        [Description("治疗后")]
        Posterior = Back,
        [Description("治疗后")]
        ROM = Back,
        [Description("保持")]
        More = Keep,
        [Description("保持")]
        KeepTreat = Keep,
        [Description("保持")]
        Retention = Keep,
        [Description("保持")]
        Retainer = Keep,
        /// <summary>
        /// Other has no Description, so GetPhaseDescription returns the word Other for it.
        /// </summary>
        Other = 4,
    }
}
