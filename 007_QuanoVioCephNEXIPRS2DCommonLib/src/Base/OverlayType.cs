/*
 * Overlap scope: whole jaw 0, upper jaw 1, lower jaw 2.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public enum OverlayType
    {
        AllOverlap=0, // 全颌重叠
        UpperJawOverlap=1,//上颌重叠
        LowerJawOverlap=2//下颌重叠
    }
}
