/*
 * Defines callback signatures for moving a tooth zone control point by an x/y offset, for rotating
 * a zone about a center by an angle, and a parameterless callback that returns bool.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


using QuanoVio.IPRS.CephPro2DContainer.Base;

namespace QuanoVio.IPRS.CephPro2DContainer.Geometry
{
    public delegate void ControlPointMoveEventHandler(ToothZoneType toothtype, ControlPointType contolpointtype, float xffset, float yoffset);
    public delegate void ControlPointRotEventHandler(ToothZoneType toothtype, float centerx, float centery, float angle);

    public delegate bool PointMoveEventhandler();
}
