// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): the base of the
// actors drawn over the 2D image.
namespace QuanoVio.SmartVPro.IPRS.Geometry
{
    public class visGraphicActor : visActor
    {
        /// <summary>
        /// World to the actor's model coordinates. The stand-in view gives actors no model
        /// transform of their own, so the two are the same.
        /// </summary>
        public void CoordWorldToModel(float fWorldX, float fWorldY, ref float fModelX, ref float fModelY)
        {
            fModelX = fWorldX;
            fModelY = fWorldY;
        }
    }
}
