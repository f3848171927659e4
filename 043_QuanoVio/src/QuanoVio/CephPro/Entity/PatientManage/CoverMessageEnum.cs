/*
 * Choices for when an item already exists: overwrite, skip or cancel, each with or without a
 * prompt, numbered from 1. No member is 0, so an unset value matches none of them.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.PatientManage
{
    public enum CoverMessageEnum
    {
        [Description("覆盖且忽略提示")]
        CoverAndIgnore = 1,
        [Description("覆盖且提示")]
        CoverAndPrompt = 2,
        [Description("跳过覆盖且提示")]
        SkipAndPrompt = 3,
        [Description("跳过覆盖且忽略提示")]
        SkipAndIgnore = 4,
        [Description("取消且提示")]
        CancelAndPrompt=5,
        [Description("取消且忽略提示")]
        CancelAndIgnore=6,
        /// <summary>
        /// These last four have no Description.
        /// </summary>
        CoverAll = 7,
        Ignore = 8,
        IgnoreAll = 9,
        NotCoverAll = 10,
    }
}
