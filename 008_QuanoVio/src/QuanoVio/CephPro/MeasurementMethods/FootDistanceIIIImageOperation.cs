/*
 * Draws the distance from p2 to the line through p1 and footPoint as a red segment ending at
 * footPoint2. footPoint is derived from p1 and the line p3–p4, and footPoint2 from p2 and the line
 * p1–footPoint, so the two calls must run in this order. Dashed blue lines show the p3–p4 base and
 * the segment from footPoint to footPoint2.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class FootDistanceIIIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];//E
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];//A
            PointVO point4 = pointParents[3];//B

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);
            PointF p4 = GetPointXY(point4);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            //求垂足
            PointF footPoint = GetFootPoint(p1, p3, p4);
            PointF footPoint2 = GetFootPoint(p2, p1, footPoint);

            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;

            PointF pointTemp1 = new PointF(p3.X, p3.Y);
            PointF pointTemp2 = new PointF(p4.X, p4.Y);

            // An end of the p3–p4 base is replaced by footPoint when footPoint lies left of p3 or
            // right of p4 along X, so the dashed base extends out to footPoint instead of stopping
            // short of it.
            if (pointTemp1.X > footPoint.X)
            {
                pointTemp1.X = footPoint.X;
                pointTemp1.Y = footPoint.Y;
            }
            if (pointTemp2.X < footPoint.X)
            {
                pointTemp2.X = footPoint.X;
                pointTemp2.Y = footPoint.Y;
            }

            g.DrawLine(cnPen, pointTemp1, pointTemp2);
            g.DrawLine(cnPen, footPoint, footPoint2);
            g.DrawLine(Pens.Red, p2, footPoint2);

            cnPen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
