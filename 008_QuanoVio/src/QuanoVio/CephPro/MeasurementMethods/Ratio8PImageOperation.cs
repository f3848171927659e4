/*
 * Draws a red segment p7–p8 and dashed lines p3–p2 and p5–p6. When two further lines meet, it also
 * draws a dashed line from footPoint to their crossing and a red line from there to p4. footPoint
 * is derived from p1 and the line p2–p3. The second line runs from p4 to linePoint, which
 * GetPointForPara derives from p5, p6, p4 and height.
 */
using System;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Ratio8PImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            PointVO point1 = pointParents[0];
            PointVO point2 = pointParents[1];
            PointVO point3 = pointParents[2];
            PointVO point4 = pointParents[3];
            PointVO point5 = pointParents[4];
            PointVO point6 = pointParents[5];
            PointVO point7 = pointParents[6];
            PointVO point8 = pointParents[7];

            PointF p1 = GetPointXY(point1);
            PointF p2 = GetPointXY(point2);
            PointF p3 = GetPointXY(point3);
            PointF p4 = GetPointXY(point4);
            PointF p5 = GetPointXY(point5);
            PointF p6 = GetPointXY(point6);
            PointF p7 = GetPointXY(point7);
            PointF p8 = GetPointXY(point8);

            g.SmoothingMode = SmoothingMode.AntiAlias;

            PointF footPoint = GetFootPoint(p1, p2, p3);
            //辅助线为虚线
            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;
            g.DrawLine(cnPen, p3, p2);
            g.DrawLine(Pens.Red, p7, p8);
            g.DrawLine(cnPen, p5, p6);

            PointF linePoint;
            linePoint = new PointF();
            // height is 0 unless p4.X is also 0, in which case it becomes 1, so the value passed
            // on never equals p4.X.
            int height = 0;
            if (height == p4.X) height += 1;
            // On failure a message goes to the console and the method returns with only the first
            // three lines drawn.
            if (!GetPointForPara(p5, p6, p4, height, ref linePoint))
            {
                Console.WriteLine("绘制错误");
                return;
            }
            PointF intersectPoint;
            intersectPoint = new PointF();
            // If the lines p1–footPoint and p4–linePoint do not meet, neither of the last two
            // lines is drawn.
            if (GetLineIntersectPoint(p1, footPoint, p4, linePoint, ref intersectPoint))
            {
                g.DrawLine(cnPen, footPoint, intersectPoint);
                g.DrawLine(Pens.Red, intersectPoint, p4);
            }
            cnPen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
