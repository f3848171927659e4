/*
 * Two child kinds of whole-jaw overlap: FH as 0, SN as 1.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public enum AllOverlapChildType
    {        
        FH=0,       
        SN=1,
    }
}
