/*
 * Draws a red base line p3–p4, then dashed blue lines from p1 and p2 to the points GetFootPoint
 * derives for them on that line, and a red segment between those two points. The red segment is
 * the measured span; when p1 and p2 yield the same point it has zero length.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class FootDistanceImageOperation : ItemImageOperation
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

            g.DrawLine(Pens.Red, new PointF(p3.X, p3.Y), new PointF(p4.X, p4.Y));

            //辅助线为虚线
            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;

            // footPoint and footPoint2 both come from the same line p3–p4 and do not depend on
            // each other, so their order does not matter.
            PointF footPoint = GetFootPoint(p1, p3, p4);
            PointF footPoint2 = GetFootPoint(p2, p3, p4);
            g.DrawLine(cnPen, new PointF(p1.X, p1.Y), new PointF(footPoint.X, footPoint.Y));
            g.DrawLine(cnPen, new PointF(p2.X, p2.Y), new PointF(footPoint2.X, footPoint2.Y));
            g.DrawLine(Pens.Red, new PointF(footPoint.X, footPoint.Y), new PointF(footPoint2.X, footPoint2.Y));

            cnPen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
