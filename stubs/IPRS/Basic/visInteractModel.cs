// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): the interaction
// modes the host view hands to its actors with each mouse event.
namespace QuanoVio.SmartVPro.IPRS.Basic
{
    public enum visInteractModel
    {
        None,
        IM_NONE = None,
        ModelNull = None,
        ItModelUnknown = None,
        INTERACT_MODEL_DEFAULT,
        ModelDefault = INTERACT_MODEL_DEFAULT,
        visNormal = INTERACT_MODEL_DEFAULT,
        IM_FLOAT,
        ItModeGaobian = IM_FLOAT,
        IM_DISTANCE,
        ItModeCoordMeasure = IM_DISTANCE,
        Model_Drag,
        ProfileEdit,
    }
}
