/*
 * Draws a red segment from p1 to footPoint, the point GetFootPoint derives from p1 and the line
 * p2–p3, over a dashed blue line from p2 to p3. The dashed line covers only p2 to p3, so a
 * footPoint outside that span is joined to p1 but not reached by the dashed line.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class PointToLineDistanceIIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);

            //垂足
            PointF footPoint = GetFootPoint(p1, p2, p3);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;
            g.DrawLine(cnPen, new PointF(p2.X, p2.Y), new PointF(p3.X, p3.Y));
            g.DrawLine(Pens.Red, new PointF(p1.X, p1.Y), new PointF(footPoint.X, footPoint.Y));

            cnPen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }

    }
}
