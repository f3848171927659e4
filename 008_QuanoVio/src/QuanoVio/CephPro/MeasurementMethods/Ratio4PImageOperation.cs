/*
 * Draws two red antialiased segments, p1–p2 and p3–p4, from the first four entries of
 * pointParents; nothing is computed, and the two lines need not touch.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Ratio4PImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];
            PointVO point4 = pointParents[3];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);
            PointF p4 = GetPointXY(point4);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            g.DrawLine(Pens.Red, new PointF(p1.X, p1.Y), new PointF(p2.X, p2.Y));
            g.DrawLine(Pens.Red, new PointF(p3.X, p3.Y), new PointF(p4.X, p4.Y));

            // Reset to Default so the Graphics passed by ref is not left antialiased for later
            // drawing.
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
