/*
 * Login outcomes 0 to 4, with user-facing messages in Description attributes. Each alias repeats
 * its target's message, so the text shown for a value does not depend on which of its names
 * ToString returns.
 */
using System.ComponentModel;

namespace QuanoVio.CephPro.Entity.Online
{
    public enum LoginStatusEnum
    {
        [Description("登录成功")]
        Success=0,
        [Description("当前Online帐号尚未审核请耐心等待！")]
        UnVerify=1,
        [Description("当前Online帐号审核未通过，如需重新审核请联系管理员！")]
        VerifyNoPass=2,
        [Description("当前Online帐号未开通Ceph云诊疗权限，请联系管理人员！")]
        Unregister=3,
        [Description("登录异常")]
        Failure=4,
        [Description("当前Online帐号未开通Ceph云诊疗权限，请联系管理人员！")]
        CephProWithoutPermission = Unregister,
        [Description("登录异常")]
        Error = Failure,
        [Description("登录成功")]
        LoginSuccess = Success,
        [Description("当前Online帐号尚未审核请耐心等待！")]
        Uncertified = UnVerify,
        [Description("当前Online帐号审核未通过，如需重新审核请联系管理员！")]
        UncertifiedReject = VerifyNoPass,
    }
}
