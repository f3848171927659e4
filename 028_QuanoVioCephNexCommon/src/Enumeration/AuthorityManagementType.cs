namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// Explicit values start at 1, so 0 is not a valid member.
    /// </summary>
    public enum AuthorityManagementType
    {
        IntranetJurisdiction =1,
        PublicNetworkJurisdiction =2,
        IntranetPortal = IntranetJurisdiction,
        TordaVan = PublicNetworkJurisdiction,
        // The login control's modes: intranet installs sign in with an account and its roles,
        // the public network with a mobile number (and WeChat, registration, password reset).
        Account = IntranetJurisdiction,
        Mobile = PublicNetworkJurisdiction,
        VipManagement = 5,
        CapacityManagement = 6,
        MixedMode = 7,
        AuthorityMax = 8,
        Authority = 9,
        AdvancedVersion = 10,
        Multi = 11,
        Outpatient = 12,
        关闭 = 13,
        阿里云OSS = 14,
        NetLimitedMode = 15,
    }
}
