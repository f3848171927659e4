/*
 * Outcomes of a permission check. 1 is a pass, 2 to 4 are network and membership failures, and 11
 * to 16 are member-side limits on a feature or a quota. No member is 0, so an unset value matches
 * none of them.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.UserCenter
{
    /// <summary>
    /// 校验权限返回结果
    /// </summary>
    public enum CheckJurisdictionResultEnum
    {
        /// <summary>
        ///权限通过
        /// </summary>
        [Description("权限通过")]
        AccessThrough = 1,
        /// <summary>
        /// 无网络
        /// </summary>
        [Description("无网络")]
        NotNetwork = 2,
        /// <summary>
        /// 非会员
        /// </summary>
        [Description("非会员")]
        Nonmember = 3,
        /// <summary>
        /// 会员失效
        /// </summary>
        [Description("会员失效")]
        MemberFailure = 4,
        /// <summary>
        /// 会员但无当前功能权限
        /// </summary>
        [Description("会员但无当前功能权限")]
        NotJurisdiction = 11,
        /// <summary>
        /// 会员但云存储空间不足
        /// </summary>
        [Description("会员但云存储空间已满")]
        CloudStorageSpaceInsufficient = 12,
        /// <summary>
        /// 会员但AI自动描点次数超限
        /// </summary>
        [Description("会员但AI自动描点次数用完")]
        AITracingPointNumFinished = 13,
        /// <summary>
        /// 会员但一键病例小结次数超限
        /// </summary>
        [Description("会员但一键病例小结次数用完")]
        CaseSummaryNumFinished = 14,
        /// <summary>
        /// These Chinese names reuse the values above and repeat their Descriptions, so the display
        /// text is the same whichever name is used.
        /// </summary>
        [Description("会员但云存储空间已满")]
        云存储空间不足不通过 = CloudStorageSpaceInsufficient,
        [Description("会员失效")]
        会员已到期不通过 = MemberFailure,
        [Description("非会员")]
        未开通会员不通过 = Nonmember,
        [Description("会员但无当前功能权限")]
        管理权限不含有对应权限不通过 = NotJurisdiction,
        [Description("权限通过")]
        管理权限全部通过 = AccessThrough,
        [Description("无网络")]
        网络不可用不通过 = NotNetwork,
        /// <summary>
        /// 15 and 16 are new codes with no Description.
        /// </summary>
        影像传输次数不足不通过 = 15,
        影像标注次数不足不通过 = 16,
    }
}
