/*
 * Tooth control state; coord and manipulate alias None and Controllable.
 */
namespace QuanoVio.CephNEX.IPRS2D.CommonLib.Base
{
    public enum ToothControlState
    { 
        None = 0,//无状态
        Controllable = 1, //可控制
        coord = None,
        manipulate = Controllable
    }
}
