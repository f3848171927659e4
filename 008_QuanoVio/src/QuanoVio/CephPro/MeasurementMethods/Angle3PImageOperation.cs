/*
 * Draws two red antialiased lines from the vertex p2 to p1 and to p3, showing the angle at the
 * second landmark; only the first three entries of pointParents are read, so it needs at least
 * three.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Angle3PImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p1.X, p1.Y));
            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p3.X, p3.Y));

            // Reset to Default so later drawing on the same Graphics is not left antialiased.
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
