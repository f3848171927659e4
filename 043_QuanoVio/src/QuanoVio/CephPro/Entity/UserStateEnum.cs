using System.ComponentModel;

namespace QuanoVio.CephPro.Entity
{
    /// <summary>
    /// Review state of an account; the Description holds the display text.
    /// </summary>
    public enum UserStateEnum
    {
        [Description("待审核")]
        BeforeReview = 0,
        [Description("审核中")]
        Reviewing = 1,
        [Description("已审核")]
        Success = 2,
        [Description("已拒绝")]
        Rejected = 3
    }
}
