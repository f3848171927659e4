namespace QuanoVio.CephNex.Common.Enumeration
{
    /// <summary>
    /// Explicit values start at 1, so 0 is not a valid member.
    /// </summary>
    public enum AuthorityManagementType
    {
        IntranetJurisdiction =1,
        PublicNetworkJurisdiction =2,
    }
}
