/*
 * Two render kinds for overlap drawing: Base and Phase.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public enum OverlapRenderType
    {
         Base,
         Phase
    }
}
