/*
 * Draws an angle at p2 between the full line through p1 and p2 and the ray from p2 to p3, and
 * marks it with a blue arc.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Angle3PIIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);

            // p4 mirrors p1 through p2, so the red line p4–p1 runs straight through p2; for p1
            // (0,0) and p2 (10,5), p4 is (20,10).
            PointF p4 = new PointF(2 * p2.X - p1.X, 2 * p2.Y - p1.Y);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            g.DrawLine(Pens.Red, new PointF(p4.X, p4.Y), new PointF(p1.X, p1.Y));
            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p3.X, p3.Y));

            float[] angle = GetAngleForArc(p2, p4, p3);

            Pen rPen = new Pen(Color.Blue, 2);
            // The 40-pixel box centred on p2 gives an arc of radius 20 that starts at angle[0] and
            // sweeps angle[1] - angle[0] degrees.
            g.DrawArc(rPen, p2.X - 20, p2.Y - 20, 40, 40, angle[0], angle[1] - angle[0]);
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
