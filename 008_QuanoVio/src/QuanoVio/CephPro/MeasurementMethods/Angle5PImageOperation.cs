/*
 * Draws an angle at footPoint2, where the line from p1 through footPoint meets the line p4–p5.
 * footPoint is derived from p1 and the line p2–p3, and that line is then carried on to footPoint3
 * on the horizontal line y = img_height. Dashed lines show the p2–p3 base, footPoint to footPoint3
 * and footPoint2 to p5, and a blue arc of radius 20 marks the angle.
 */
using System;
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    class Angle5PImageOperation : ItemImageOperation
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

            g.SmoothingMode = SmoothingMode.AntiAlias;

            PointF footPoint = GetFootPoint(p1, p2, p3);
            PointF footPoint2 = new PointF();
            // If GetLineIntersectPoint returns false, a message is written to the console and the
            // method returns before anything is drawn.
            if (!GetLineIntersectPoint(p1, footPoint, p4, p5, ref footPoint2))
            {
                Console.WriteLine("无法获取线段的交点，两个线段平行");
                return;
            }

            PointF footPoint3 = new PointF();
            GetLineIntersectPoint(footPoint, footPoint2, new PointF(0, img_height), new PointF(img_width, img_height), ref footPoint3);
            //辅助线为虚线
            Pen cnPen = new System.Drawing.Pen(Color.Blue, 2);
            cnPen.DashStyle = DashStyle.Dash;

            PointF pointTemp1 = new PointF(p2.X, p2.Y);
            PointF pointTemp2 = new PointF(p3.X, p3.Y);

            // The base is stretched so that it reaches footPoint: with p2 (10,0), p3 (50,0) and
            // footPoint (70,0), pointTemp2 becomes (70,0) and the dashed segment runs from 10 to
            // 70.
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
            g.DrawLine(cnPen, footPoint, footPoint3);
            g.DrawLine(cnPen, footPoint2, p5);

            float[] angle = GetAngle(footPoint2, footPoint3, p4);

            Pen rPen = new Pen(Color.Blue, 2);
            // The box centred on footPoint2 gives radius 20; the sweep is angle[1] - 180 rather
            // than a difference of the two returned angles.
            g.DrawArc(rPen, footPoint2.X - 20, footPoint2.Y - 20, 40, 40, angle[0], angle[1] - 180);

            cnPen.Dispose();

            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
