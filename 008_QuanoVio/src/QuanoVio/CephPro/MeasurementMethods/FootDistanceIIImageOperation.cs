/*
 * Draws the red segment p6–p7 between the points derived from p1 and p2 against the line through
 * p5 and footPoint3. footPoint3 comes from p5 and the line p3–p4, while p6 and p7 use
 * GetFootPoint2 rather than GetFootPoint. Dashed blue lines show the p3–p4 base, p1 to p6, p2 to
 * p7 and p5 to p7.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class FootDistanceIIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];
            PointVO point4 = pointParents[3];
            PointVO point5 = pointParents[4];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);
            PointF p4 = GetPointXY(point4);
            PointF p5 = GetPointXY(point5);

            // footPoint3 must be computed first, because both later calls use the line
            // p5–footPoint3.
            PointF footPoint3 = GetFootPoint(p5, p3, p4);
            PointF p6 = GetFootPoint2(p1, p5, footPoint3);
            PointF p7 = GetFootPoint2(p2, p5, footPoint3);


            g.SmoothingMode = SmoothingMode.AntiAlias;

            //辅助线为虚线
            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;

            g.DrawLine(cnPen, new PointF(p3.X, p3.Y), new PointF(p4.X, p4.Y));
            g.DrawLine(cnPen, new PointF(p1.X, p1.Y), new PointF(p6.X, p6.Y));
            g.DrawLine(cnPen, new PointF(p2.X, p2.Y), new PointF(p7.X, p7.Y));
            g.DrawLine(cnPen, new PointF(p5.X, p5.Y), new PointF(p7.X, p7.Y));

            g.DrawLine(Pens.Red, new PointF(p6.X, p6.Y), new PointF(p7.X, p7.Y));

            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
