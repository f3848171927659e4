// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): vector math the
// actors use.
using System;
using OpenTK;

namespace QuanoVio.SmartVPro.IPRS.CGL
{
    public static class LvMathBase
    {
        /// <summary>
        /// The angle in radians that turns u onto v, counter-clockwise positive, in (-π, π].
        /// </summary>
        public static double SignedAngleU2V(Vector2 u, Vector2 v)
        {
            return Math.Atan2(u.X * v.Y - u.Y * v.X, u.X * v.X + u.Y * v.Y);
        }
    }
}
