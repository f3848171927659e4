/*
 * Draws the on-image overlay for each measurement type. Each class overrides
 * ItemImageOperation.DrawItem and reads its landmark points from the list by index. It maps them
 * through the inherited GetPointXY into drawing coordinates, then builds construction points with
 * inherited helpers such as GetFootPoint, GetLineIntersectPoint and GetAngle. It draws dashed blue
 * guide lines, red measured segments and, for some angles, a blue arc. The list must hold at least
 * as many points as the class reads (three to eight), in the order it expects, or the List indexer
 * throws. Each DrawItem switches the Graphics to anti-aliasing and, on its normal path, sets
 * SmoothingMode back to Default before returning.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using QuanoVio.CephNex.Common.Enumeration;

namespace QuanoVio.CephPro.MethodDataSet
{
    /// <summary>
    /// 鼻尖角
    /// </summary>
    class Angle4PIIImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Uses four points: p1 is the arc's centre, p1–p2 is one arm, and p3–p4 is a reference
        /// line. The other arm is the perpendicular from p1 to p3–p4.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // This is p1's foot point on line p3–p4, the same call pattern the other classes use
            // for a foot point. The line from it back to p1 is perpendicular to p3–p4.
            PointF lineCenterPoint = GetFootPoint(p1StreachXY, p3StreachXY, p4StreachXY);
            // Projecting p2 onto that perpendicular makes the drawn perpendicular reach as far as
            // p2's projection instead of stopping at p3–p4.
            PointF footPoint = GetFootPoint(p2StreachXY, lineCenterPoint, p1StreachXY);

            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, p3StreachXY, p4StreachXY);
            g.DrawLine(pen, lineCenterPoint, footPoint);
            g.DrawLine(pen, p1StreachXY, p2StreachXY);
            // GetAngle receives p1 first, then one point on each arm. Element 0 is used as the
            // start angle and element 1 as the sweep.
            float[] angleStartSweepAngle = GetAngle(p1StreachXY, p2StreachXY, footPoint);
            Pen pen2 = new Pen(Color.Blue, 2);
            // The 160×160 box centred on p1 gives an arc of radius 80 around p1. DrawArc measures
            // degrees clockwise from the positive X axis, and the start angle from GetAngle is
            // negated before it is passed in.
            g.DrawArc(pen2, p1StreachXY.X - 80, p1StreachXY.Y - 80, 160, 160, -1 * angleStartSweepAngle[0], angleStartSweepAngle[1]);
            pen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;

        }
    }

    /// <summary>
    /// 三点角度
    /// </summary>
    class Angle3PImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws only the two arms of the angle with vertex p2, as red segments p2–p1 and p2–p3,
        /// with no arc or guide lines.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(Pens.Red, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p1StreachXY.X, p1StreachXY.Y));
            g.DrawLine(Pens.Red, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p3StreachXY.X, p3StreachXY.Y));
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
    /// <summary>
    /// 三点角度2
    /// </summary>
    class Angle3PIIImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws the angle between the extension of p1→p2 beyond p2 and the arm p2–p3, with an arc
        /// at p2.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            // A mirrors p1 through p2 (A = 2·p2 − p1), so the red line A–p1 is segment p1–p2
            // doubled past p2. For example, p1=(10,10) and p2=(30,20) give A=(50,30).
            PointF A = new PointF(2 * p2StreachXY.X - p1StreachXY.X,2 * p2StreachXY.Y - p1StreachXY.Y);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(Pens.Red, new PointF(A.X, A.Y), new PointF(p1StreachXY.X, p1StreachXY.Y));
            g.DrawLine(Pens.Red, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p3StreachXY.X, p3StreachXY.Y));
            // GetAngleForArc gets the vertex p2 and one point on each arm. Its two values are used
            // as start and end, so the sweep passed to DrawArc is element 1 minus element 0.
            float[] angleStartSweepAngle = GetAngleForArc(p2StreachXY, A, p3StreachXY);
            Brush brush = new SolidBrush(Color.White);
            Pen pen = new Pen(Color.Blue, 2);
            
            // The 40×40 box centred on p2 gives an arc of radius 20.
            g.DrawArc(pen, p2StreachXY.X - 20, p2StreachXY.Y - 20, 40, 40, angleStartSweepAngle[0], angleStartSweepAngle[1] - angleStartSweepAngle[0]);
            g.SmoothingMode = SmoothingMode.Default;
        }
    }

    /// <summary>
    /// 点到线的距离
    /// </summary>
    class PointToLineDistanceImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws p2–p3 as a dashed blue reference and a red segment from p1 to its foot point on
        /// that line. The red segment is the distance being shown.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
           
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p3StreachXY.X, p3StreachXY.Y));
            PointF footPoint = GetFootPoint(p1StreachXY, p2StreachXY, p3StreachXY);
            g.DrawLine(Pens.Red, new PointF(p1StreachXY.X, p1StreachXY.Y), new PointF(footPoint.X, footPoint.Y));
            g.SmoothingMode = SmoothingMode.Default;
            pen.Dispose();
        }
    }

    /// <summary>
    /// 垂足距离
    /// </summary>
    class FootDistanceImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Projects p1 and p2 onto the red reference line p3–p4, with dashed blue projection lines.
        /// It then draws the red segment between the two foot points, which is the p1–p2 distance
        /// measured along p3–p4.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(Pens.Red, new PointF(p3StreachXY.X, p3StreachXY.Y), new PointF(p4StreachXY.X, p4StreachXY.Y));
            PointF p1FootPoint = GetFootPoint(p1StreachXY, p3StreachXY, p4StreachXY); //获取p1的垂足
            PointF p2FootPoint = GetFootPoint(p2StreachXY, p3StreachXY, p4StreachXY);//获取p2的支脚

            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, new PointF(p1StreachXY.X, p1StreachXY.Y), new PointF(p1FootPoint.X, p1FootPoint.Y));
            g.DrawLine(pen, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p2FootPoint.X, p2FootPoint.Y));
            g.DrawLine(Pens.Red, new PointF(p1FootPoint.X, p1FootPoint.Y), new PointF(p2FootPoint.X, p2FootPoint.Y));
            pen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
    /// <summary>
    /// 垂足距离2
    /// </summary>
    class FootDistanceIIImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Measures p1 and p2 along an axis through p5 instead of along p3–p4. The axis is the line
        /// from p5 to p5's foot point on p3–p4, so it is perpendicular to p3–p4.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            CephPoint p5 = pointParents[4];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            PointF p5StreachXY = GetPointXY(p5);
            // If p5 lies on p3–p4, onLineP equals p5, and the axis below is built from two
            // identical points.
            PointF onLineP = GetFootPoint(p5StreachXY, p3StreachXY, p4StreachXY);//线段34 过p5的垂足点
            // p1 and p2 are each turned into a point on the p5 axis by GetFootPoint2, point first
            // and then the two axis points. The red line between these results is the measured
            // value.
            PointF p1FootPoint = GetFootPoint2(p1StreachXY, p5StreachXY, onLineP);
            PointF p2FootPoint = GetFootPoint2(p2StreachXY, p5StreachXY, onLineP);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, new PointF(p3StreachXY.X, p3StreachXY.Y), new PointF(p4StreachXY.X, p4StreachXY.Y));//线段34
            g.DrawLine(pen, new PointF(p1StreachXY.X, p1StreachXY.Y), new PointF(p1FootPoint.X, p1FootPoint.Y));//p1垂足
            g.DrawLine(pen, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p2FootPoint.X, p2FootPoint.Y));//p2垂足
            // This dashed line covers the axis from p5 down to p2's point on it.
            g.DrawLine(pen, new PointF(p5StreachXY.X, p5StreachXY.Y), new PointF(p2FootPoint.X, p2FootPoint.Y));//p5
            g.DrawLine(Pens.Red, new PointF(p1FootPoint.X, p1FootPoint.Y), new PointF(p2FootPoint.X, p2FootPoint.Y));//垂线距离
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
    /// <summary>
    /// 垂足距离3
    /// </summary>
    class FootDistanceIIIImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Projects p1 onto p3–p4, then takes p2's foot point on the perpendicular through p1 (line
        /// p1–p1FootPoint). The red segment p2–p2FootPoint is the value shown.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF p1FootPoint = GetFootPoint(p1StreachXY, p3StreachXY, p4StreachXY);//p1垂足点
            PointF p2FootPoint = GetFootPoint(p2StreachXY, p1StreachXY, p1FootPoint);//p2垂足点2
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            PointF point1 = new PointF(p3StreachXY.X, p3StreachXY.Y);//线段34起点
            PointF point2 = new PointF(p4StreachXY.X, p4StreachXY.Y);//线段34终点
            // Stretches the drawn reference so it reaches p1's foot point. p3 is treated as the
            // left end and p4 as the right end, and an end lying short of the foot in X is
            // replaced by the foot. For example, p3.X=100, p4.X=300 and foot X=50 draw from the
            // foot (50) to p4 (300). A foot X between 100 and 300 leaves the segment as p3–p4.
            if (point1.X > p1FootPoint.X)
            {
                point1.X = p1FootPoint.X;
                point1.Y = p1FootPoint.Y;
            }
            if (point2.X < p1FootPoint.X)
            {
                point2.X = p1FootPoint.X;
                point2.Y = p1FootPoint.Y;
            }
            g.DrawLine(pen, point1, point2);//线段34
            g.DrawLine(pen, p1FootPoint, p2FootPoint);//垂线
            g.DrawLine(Pens.Red, p2StreachXY, p2FootPoint);//p2垂足点
            pen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
    /// <summary>
    /// 点到线的投影距离
    /// </summary>
    class PointToLineDistanceIIImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws a dashed p2–p3 reference and a red segment from p1 to p1's foot point on p2–p3.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF pFootPoint = GetFootPoint(p1StreachXY, p2StreachXY, p3StreachXY);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, new PointF(p2StreachXY.X, p2StreachXY.Y), new PointF(p3StreachXY.X, p3StreachXY.Y));
            g.DrawLine(Pens.Red, new PointF(p1StreachXY.X, p1StreachXY.Y), new PointF(pFootPoint.X, pFootPoint.Y));
            g.SmoothingMode = SmoothingMode.Default;
            pen.Dispose();

        }
    }
    /// <summary>
    /// 两点间的垂直距离
    /// </summary>
    class Ratio4PImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws only the two segments p1–p2 and p3–p4 in red, with no construction lines.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(Pens.Red, new PointF(p1StreachXY.X, p1StreachXY.Y), new PointF(p2StreachXY.X, p2StreachXY.Y));
            g.DrawLine(Pens.Red, new PointF(p3StreachXY.X, p3StreachXY.Y), new PointF(p4StreachXY.X, p4StreachXY.Y));
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
    /// <summary>
    /// 五点角度
    /// </summary>
    class Angle5PImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Builds an angle at o, the point where line p4–p5 meets the perpendicular from p1 to
        /// p2–p3, and draws an arc of radius 20 there.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            CephPoint p5 = pointParents[4];
            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);
            PointF p5StreachXY = GetPointXY(p5);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This is p1's foot point on p2–p3. The line p1–footPoint is the perpendicular that is
            // intersected with p4–p5.
            PointF footPoint = GetFootPoint(p1StreachXY, p2StreachXY, p3StreachXY);
            PointF o = default(PointF);
            //计算12直线264与45直线（斜率无穷时存在问题）的交点O
            if (!GetLineIntersectPoint(p1StreachXY, footPoint, p4StreachXY, p5StreachXY, ref o))
            {
                // When no intersection is found, the method logs to the console and returns
                // without drawing anything.
                Console.WriteLine("无法获取线段的交点，两个线段平行");
                return;
            }
            PointF footPoint2 = default(PointF);
            // Intersects line footPoint–o with the horizontal line y = img_height spanning the
            // image width, so the dashed perpendicular is extended through o to that row.
            GetLineIntersectPoint(footPoint, o, new PointF(0, img_height), new PointF(img_width,img_height), ref footPoint2);//获得12直线上点o垂足 

            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;

            PointF pp2 = new PointF(p2StreachXY.X, p2StreachXY.Y);
            PointF pp3 = new PointF(p3StreachXY.X, p3StreachXY.Y);
            // The dashed reference is lengthened to include footPoint, with p2 as the left end and
            // p3 as the right end. This uses the same rule as in FootDistanceIIIImageOperation.
            if (pp2.X > footPoint.X)
            {
                pp2.X = footPoint.X;
                pp2.Y = footPoint.Y;
            }
            if (pp3.X < footPoint.X)
            {
                pp3.X = footPoint.X;
                pp3.Y = footPoint.Y;
            }
            g.DrawLine(pen, pp2, pp3);
            g.DrawLine(pen, footPoint, footPoint2);
            g.DrawLine(pen, o, p5StreachXY);

            // GetAngle gets the vertex o, footPoint2 on the perpendicular and p4 on the other
            // line.
            float[] angleStartSweepAngle = GetAngle(o, footPoint2, p4StreachXY);
            Brush brush = new SolidBrush(Color.White);
            Pen pen2 = new Pen(Color.Blue, 2);

            // The 40×40 box centred on o gives radius 20. The start angle is element 0, and the
            // sweep is element 1 minus 180 degrees.
            g.DrawArc(pen2, o.X - 20, o.Y - 20, 40, 40, angleStartSweepAngle[0], angleStartSweepAngle[1] - 180);
            pen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;

        }
    }

    /// <summary>
    /// 四点比值
    /// </summary>
    class Ratio8PImageOperation : ItemImageOperation
    {
        /// <summary>
        /// Draws dashed references p2–p3 and p5–p6 and a red segment p7–p8. It then draws a red
        /// segment from p4 to where a line through p4 meets the perpendicular from p1 to p2–p3.
        /// </summary>
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
            CephPoint p1 = pointParents[0];
            CephPoint p2 = pointParents[1];
            CephPoint p3 = pointParents[2];
            CephPoint p4 = pointParents[3];
            CephPoint p5 = pointParents[4];
            CephPoint p6 = pointParents[5];
            CephPoint p7 = pointParents[6];
            CephPoint p8 = pointParents[7];


            PointF p1StreachXY = GetPointXY(p1);
            PointF p2StreachXY = GetPointXY(p2);
            PointF p3StreachXY = GetPointXY(p3);
            PointF p4StreachXY = GetPointXY(p4);

            PointF p5StreachXY = GetPointXY(p5);
            PointF p6StreachXY = GetPointXY(p6);
            PointF p7StreachXY = GetPointXY(p7);
            PointF p8StreachXY = GetPointXY(p8);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This is p1's foot point on p2–p3. Line p1–footPoint is the perpendicular that p4's
            // line is intersected with.
            PointF footPoint = GetFootPoint(p1StreachXY, p2StreachXY, p3StreachXY);

            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = DashStyle.Dash;
            g.DrawLine(pen, p3StreachXY, p2StreachXY);
            g.DrawLine(Pens.Red, p7StreachXY, p8StreachXY);
            g.DrawLine(pen, p5StreachXY, p6StreachXY);

            PointF perpPointStreachXY = default(PointF);
            // xTemp is passed to GetPointForPara as an X value together with p5–p6 and p4. It is
            // 0, bumped to 1 when p4.X is exactly 0, so it always differs from p4.X. For example,
            // p4.X=0 gives 1 and p4.X=250 gives 0.
            int xTemp = 0;
            if (xTemp == p4StreachXY.X)
            {
                xTemp++;
            }
            // On failure the method logs and returns, leaving the three reference lines already
            // drawn.
            if (!GetPointForPara(p5StreachXY, p6StreachXY, p4StreachXY, xTemp, ref perpPointStreachXY))
            {
                Console.WriteLine("绘制错误");
                return;
            }
            PointF o = default(PointF);
            // If line p1–footPoint and line p4–perpPoint meet at o, it draws the dashed extension
            // footPoint–o and the red segment o–p4. Otherwise nothing more is drawn.
            if (GetLineIntersectPoint(p1StreachXY, footPoint, p4StreachXY, perpPointStreachXY, ref o))
            {
                g.DrawLine(pen, footPoint, o);
                g.DrawLine(Pens.Red, o, p4StreachXY);
            }
            pen.Dispose();
            g.SmoothingMode = SmoothingMode.Default;

        }
    }
}
