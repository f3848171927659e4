/*
 * Dental problem tags 0 to 6 with Chinese display names; SearchParameter.Tags holds a list of
 * these as a search filter.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    public enum TagEnum
    {
        [Description("牙齿排列不齐")]
        TeethAligned =0,
        [Description("牙齿稀疏")]
        TeethSparse = 1,
        [Description("牙齿前突")]
        DentalProtrusion = 2,
        [Description("前牙反𬌗")]
        AnteriorCrossbite = 3,
        [Description("前牙开𬌗")]
        AnteriorOpenBite = 4,
        [Description("深覆𬌗")]
        DeepOverbite = 5,
        [Description("颞颌关节问题")]
        MandibularJiontProblem = 6,
    }
}
