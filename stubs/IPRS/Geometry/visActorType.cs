// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): the kinds of actor
// the actors name themselves as.
namespace QuanoVio.SmartVPro.IPRS.Geometry
{
    public enum visActorType
    {
        ActorType_None,
        ActorType_ProfileActor,
        ACT_LOWJAWZONE,
    }
}
