/*
 * Callback that maps a float world point to integer viewport pixels through ref outputs.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public delegate void CoordWorldToViewportDele(float srcx, float srcy, ref int destx, ref int desty);
}
