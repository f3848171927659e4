/*
 * User review states 0 to 3 with Chinese display names. Aliases repeat their target's Description,
 * while Disable (4) has none. BeforeReview is 0, so an unset value reads as awaiting review.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity
{
    public enum UserStateEnum
    {
        [Description("待审核")]
        BeforeReview = 0,
        [Description("审核中")]
        Reviewing = 1,
        [Description("已审核")]
        Success = 2,
        [Description("已拒绝")]
        Rejected = 3,
        [Description("已审核")]
        Authenticated = Success,
        [Description("审核中")]
        CERTIFICATION = Reviewing,
        [Description("已审核")]
        Certified = Success,
        [Description("已拒绝")]
        Reject = Rejected,
        [Description("待审核")]
        UnCertified = BeforeReview,
        Disable = 4,
    }
}
