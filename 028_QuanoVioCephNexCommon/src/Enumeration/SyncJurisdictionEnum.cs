/*
 * Sync permission states: Sync 1, NoJurisdiction 2, OffLine 3.
 */
namespace QuanoVio.CephNex.Common.Enumeration
{
    public enum SyncJurisdictionEnum
    {
        Sync =1,
        NoJurisdiction=2,
        OffLine=3,
    }
}
