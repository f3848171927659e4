// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): a simple polygon for
// the triangulator. It keeps its vertices clockwise: a counter-clockwise outline is held reversed,
// so the triangulator's index k names vertex Count - 1 - k of the outline handed in.
using System;
using OpenTK;

namespace QuanoVio.SmartVPro.IPRS.Geometry
{
    public class CephPolygon
    {
        public CephPolygon(Vector2[] points)
        {
            double area2 = 0;
            for (int i = 0; i < points.Length; i++)
            {
                Vector2 a = points[i], b = points[(i + 1) % points.Length];
                area2 += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            IsCounterClockWise = area2 > 0;
            Points = (Vector2[])points.Clone();
            if (IsCounterClockWise)
                Array.Reverse(Points);
        }

        public bool IsCounterClockWise { get; }

        /// <summary>
        /// The vertices, clockwise.
        /// </summary>
        public Vector2[] Points { get; }
    }
}
