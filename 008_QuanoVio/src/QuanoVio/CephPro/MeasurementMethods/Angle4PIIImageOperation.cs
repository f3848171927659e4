/*
 * Draws three dashed blue construction lines and a blue arc of radius 80 around p1. footPoint
 * comes from p1 and the line p3–p4, and footPoint2 comes from p2 and the line footPoint–p1, so the
 * second depends on the first and the two calls must stay in this order.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Angle4PIIImageOperation : ItemImageOperation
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

            PointF footPoint = GetFootPoint(p1, p3, p4);
            PointF footPoint2 = GetFootPoint(p2, footPoint, p1);

            //辅助线为虚线
            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;
            g.DrawLine(cnPen, p3, p4);
            g.DrawLine(cnPen, footPoint, footPoint2);
            g.DrawLine(cnPen, p1, p2);

            // Unlike the other arcs in these classes, this one uses GetAngle and passes -angle[0]
            // as the start and angle[1] directly as the sweep.
            float[] angle = GetAngle(p1, p2, footPoint2);

            Pen rPen = new Pen(Color.Blue, 2);
            g.DrawArc(rPen, p1.X - 80, p1.Y - 80, 160, 160, -1 * angle[0], angle[1]);

            cnPen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
