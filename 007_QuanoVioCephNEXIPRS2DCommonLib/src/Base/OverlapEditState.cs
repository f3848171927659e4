/*
 * Overlap edit modes: none, rotate only, or rotate with scale.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public enum OverlapEditState
    {
        None,
        Rotate,
        RotateScale,
    }
}
