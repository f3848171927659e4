/*
 * Draws three red rays from the vertex p2 to p1, p3 and p4, then a blue arc of radius 20 around p2
 * between the p3 and p4 rays; the ray to p1 is drawn but plays no part in the arc.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class AngleDifferenceImageOperation : ItemImageOperation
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

            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p1.X, p1.Y));
            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p3.X, p3.Y));
            g.DrawLine(Pens.Red, new PointF(p2.X, p2.Y), new PointF(p4.X, p4.Y));

            // GetAngleForArc returns start and end angles, so the sweep passed to DrawArc is
            // angle[1] - angle[0]; the 40-pixel box is centred on p2.
            float[] angle = GetAngleForArc(p2, p3, p4);

            Pen rPen = new Pen(Color.Blue, 2);
            g.DrawArc(rPen, p2.X - 20, p2.Y - 20, 40, 40, angle[0], angle[1] - angle[0]);

            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
