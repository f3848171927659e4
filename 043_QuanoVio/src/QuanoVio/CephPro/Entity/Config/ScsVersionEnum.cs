/*
 * Version choice where SMARTV2 is 0, so an unset value reads as SMARTV2.
 */
namespace QuanoVio.CephPro.Entity.Config
{
    public enum ScsVersionEnum
    {
        SMARTV2 = 0,
        SMARTV1 = 1,
    }
}
