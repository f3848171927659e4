/*
 * Patient sex codes 0, 1, 2 and 9 with display Descriptions; FeMale aliases Female's value 2 and
 * text.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    using System.ComponentModel;
    public enum PatientGender
    {
        [Description("未知")]
        Unknown = 0,
        [Description("男")]
        Male = 1,
        [Description("女")]
        Female = 2,
        [Description("其他")]
        Other = 9,
        [Description("女")]
        FeMale = Female,
    }
}
