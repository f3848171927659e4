/*
 * Declares the callback signatures used for tooth-zone control points: a move carrying x and y
 * offsets, a rotation by an angle about a center, variants of both that also pass two point-name
 * strings, and a parameterless check that returns a bool.
 */
using System.Drawing.Imaging;

using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephPro.MethodDataSet;

namespace QuanoVio.CephNEX.IPRS2D.GeometryExtLib.Geometry
{
    public delegate void ControlPointMoveEventHandler(ToothZoneType toothtype, ControlPointType contolpointtype, float xffset, float yoffset);

    /// <summary>
    /// Same as the move signature above, with two point-name strings added after the offsets.
    /// </summary>
    public delegate void ControlPointMoveNewEventHandler(ToothZoneType toothtype, ControlPointType contolpointtype, float xffset, float yoffset, string firstPointName, string secondPointName);

    public delegate void ControlPointRotEventHandler(ToothZoneType toothtype, float centerx, float centery, float angle);

    public delegate void ControlPointRotNewEventHandler(ToothZoneType toothtype, float centerx, float centery, float angle, string firstPointName, string secondPointName);

    public delegate bool PointMoveEventhandler();
}
