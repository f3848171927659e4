/*
 * Keeps the items of a method in the static _itemlist, loaded from the XML file at
 * MethodBasicInfo.ItemXMLFullPath. Each add, delete, update or import is copied into that file by
 * loading it, editing the matching Item element and saving it again. LoadItemList must run first,
 * since the query methods only see what it or AddNewItem put into the list. The same class holds
 * plane-geometry helpers (feet of perpendiculars, line intersections, signed and unsigned angles)
 * that the drawing methods chain together. GetItemImage draws an item's points, looked up through
 * PointXMLHelper, on a resource bitmap and hands the figure to an ItemImageOperation picked by
 * item type from a dictionary filled on first use.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.MethodDataSet;
using QuanoVio.CephPro.Utility.Properties;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuanoVio.CephPro.MethodDataSet
{
    public class ItemXMLHelper
    {
        /// <summary>
        /// Class logger; the drawing helpers write to it when a needed intersection or parallel
        /// point cannot be found and they stop drawing.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 项目列表
        /// </summary>
        public static List<CephItem> _itemlist = new List<CephItem>();
        public static List<CephItem> SpecialItemList = new List<CephItem>();

        /// <summary>
        /// 是否检查确认标志
        /// </summary>
        private static bool _isAssociateFinish = false;

        /// <summary>
        /// Returns the same list instance as _itemlist, not a copy, so callers that add to or
        /// remove from it change the shared state that every other method here reads.
        /// </summary>
        public static List<CephItem> ItemList
        {
            get { return _itemlist; }
        }

        /// <summary>
        /// 从文件中加载项目列表
        /// </summary>
        /// <returns>错误代码,0:表示成功</returns>
        public static int LoadItemList(string path)
        {
            // Return code: 1 when the item file is missing or fails to load, otherwise the value
            // of the last AddItemsToList call, which is 0. The special-item file read afterwards
            // never changes this value.
            int nRes = 0;
            // The existence check is on MethodBasicInfo.ItemXMLFullPath; when it fails, the method
            // returns before the special-item file is read, so the EI, ODI, APDI and CF values are
            // not touched either.
            if (!File.Exists(MethodBasicInfo.ItemXMLFullPath))
            {
                nRes = 1;

                return nRes;
            }
            try
            {
                // The document is loaded before the list is cleared, so a missing or malformed
                // file throws here and leaves the items from any earlier load in place. Every
                // child of the root is read as an item, whatever its element name.
                IEnumerable<XElement> items = XDocument.Load(MethodBasicInfo.ItemXMLFullPath).Root.Elements();
                // Clearing makes a reload replace the list rather than append to it, so calling
                // LoadItemList twice does not give duplicate names.
                _itemlist.Clear();
                foreach (XElement xelitem in items)
                {
                    // AddItemsToList catches its own exceptions, so one broken Item element only
                    // drops that item (after a message box) and the loop goes on with the next
                    // one.
                    nRes = ItemXMLHelper.AddItemsToList(xelitem);
                }
            }
            catch (Exception ex)
            {
                // Only failures outside AddItemsToList land here, such as a file with no root
                // element; the error text goes to the console and the code becomes 1.
                Console.WriteLine(ex.ToString());
                nRes = 1;
            }


            // The special-item file is optional. Inside it, a missing Name or value attribute
            // makes .Value throw, the empty catch swallows that and the rest of the elements are
            // skipped, while values already copied from earlier elements stay set.
            if (File.Exists(MethodBasicInfo.SpecialItemXMLFullPath))
            {
                try
                {
                    XDocument doc = XDocument.Load(MethodBasicInfo.SpecialItemXMLFullPath);
                    foreach (XElement xelitem in doc.Root.Elements())
                    {
                        // Names are compared after trimming and lower-casing, so " EI " matches
                        // too. An element that matches none of the four names is ignored, and a
                        // later element with the same name overwrites the values of an earlier
                        // one.
                        if (xelitem.Attribute("Name").Value.Trim().ToLower().Equals("ei"))
                        {
                            EIItem.Mean_T = xelitem.Attribute("Mean_T").Value;
                            EIItem.Mean = xelitem.Attribute("Mean").Value;
                            EIItem.SD_T = xelitem.Attribute("SD_T").Value;
                            EIItem.SD = xelitem.Attribute("SD").Value;
                            EIItem.Reference = xelitem.Attribute("Reference").Value;
                        }

                        if (xelitem.Attribute("Name").Value.Trim().ToLower().Equals("odi"))
                        {
                            ODIItem.Mean_T = xelitem.Attribute("Mean_T").Value;
                            ODIItem.Mean = xelitem.Attribute("Mean").Value;
                            ODIItem.SD_T = xelitem.Attribute("SD_T").Value;
                            ODIItem.SD = xelitem.Attribute("SD").Value;
                            ODIItem.Reference = xelitem.Attribute("Reference").Value;
                        }

                        if (xelitem.Attribute("Name").Value.Trim().ToLower().Equals("apdi"))
                        {
                            APDIItem.Mean_T = xelitem.Attribute("Mean_T").Value;
                            APDIItem.Mean = xelitem.Attribute("Mean").Value;
                            APDIItem.SD_T = xelitem.Attribute("SD_T").Value;
                            APDIItem.SD = xelitem.Attribute("SD").Value;
                            APDIItem.Reference = xelitem.Attribute("Reference").Value;
                        }

                        if (xelitem.Attribute("Name").Value.Trim().ToLower().Equals("cf"))
                        {
                            CFItem.Mean_T = xelitem.Attribute("Mean_T").Value;
                            CFItem.Mean = xelitem.Attribute("Mean").Value;
                            CFItem.SD_T = xelitem.Attribute("SD_T").Value;
                            CFItem.SD = xelitem.Attribute("SD").Value;
                            CFItem.Reference = xelitem.Attribute("Reference").Value;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // A failure in the special-item file never shows in this code; only the main item file
            // decides it.
            return nRes;
        }

        /// <summary>
        /// Returns the foot of the perpendicular from P1 to the line through P2 and P3. The line is
        /// written as kx - y + B = 0 (A = -1). Example: P2 = (0,0), P3 = (2,2), P1 = (2,0) gives k
        /// = 1, B = 0 and foot (1,1). A vertical P2P3 (equal X) has no k, and the foot is then
        /// straight across from P1.
        /// </summary>
        public static PointF GetFootPoint(PointF P1, PointF P2, PointF P3)
        {
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            //y=kx+b;
            // k = (y3-y2)/(x3-x2);
            float k = (P3.Y - P2.Y) / (P3.X - P2.X);
            float m = k;
            //定义点法式方程
            float A = -1;
            // B is the Y-intercept of the line through P2 and P3, so the line is kx + Ay + B = 0
            // with A = -1, and the coefficients used below are (k, A, B).
            float B = P2.Y - k * P2.X;

            float x = P1.X;
            float y = P1.Y;

            float a, b;
            // Standard foot formula for the line ax + by + c = 0 with a = k, b = A = -1 and c = B.
            // The shared denominator k² + 1 is never zero, so only the vertical case above needs
            // its own branch.
            a = (A * A * x - k * A * y - k * B) / (k * k + A * A);
            b = (-k * A * x + (k) * (k) * y - A * B) / (k * k + A * A);

            PointF pResult = new PointF(a, b);

            return pResult;

        }

        /// <summary>
        /// Projects P1 onto the line through P2 and P3 by the same steps as GetFootPoint, with the
        /// same vertical shortcut: when P2 and P3 share an X, the result is (P2.X, P1.Y). If P2
        /// equals P3, that shortcut is taken as well.
        /// </summary>
        public static PointF GetFootPoint2(PointF P1, PointF P2, PointF P3)
        {
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            //y=kx+b;
            // k = (y3-y2)/(x3-x2);
            float k = (P3.Y - P2.Y) / (P3.X - P2.X);
            float m = k;
            //定义点法式方程
            float A = -1;
            float B = P2.Y - k * P2.X;

            float x = P1.X;
            float y = P1.Y;

            float a, b;
            a = (A * A * x - k * A * y - k * B) / (k * k + A * A);
            b = (-k * A * x + (k) * (k) * y - A * B) / (k * k + A * A);

            return new PointF(a, b);

        }


        /// <summary>
        /// 检测点是否在区域内
        /// </summary>
        public static bool IsCrossInner(PointF P, int width, int height)
        {
            //如果x,y在画布的范围内
            if (0 <= P.X && P.X <= width && 0 <= P.Y && P.Y <= height)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 求AB∩CD的值
        /// </summary>
        public static PointF GetCrossPoint(PointF P1, PointF P2, PointF P3, PointF P4)
        {
            // tp equals (P4.X-P3.X)(P2.Y-P1.Y) - (P2.X-P1.X)(P4.Y-P3.Y), the cross product of the
            // two direction vectors, and td/tp is the X where the infinite lines P1P2 and P3P4
            // cross. Example: P1=(0,0), P2=(2,2), P3=(0,2), P4=(2,0) gives tp = 8, td = 8, x = 1.
            float tp, td;
            tp = P4.X * P2.Y - P4.X * P1.Y - P3.X * P2.Y + P3.X * P1.Y - P2.X * P4.Y + P2.X * P3.Y + P1.X * P4.Y - P1.X * P3.Y;
            td = P3.Y * P4.X * P2.X - P4.Y * P3.X * P2.X - P3.Y * P4.X * P1.X + P4.Y * P3.X * P1.X - P1.Y * P2.X * P4.X + P2.Y * P1.X * P4.X + P1.Y * P2.X * P3.X - P2.Y * P1.X * P3.X;
            float x = 0;
            // Parallel or coincident lines make tp zero; the X is then set to 0 instead of
            // dividing, so parallel input returns (0,0).
            if (tp == 0)
            {
                x = 0;
            }
            else
            {
                x = td / tp;
            }

            // tu is exactly -tp, so it is zero for the same parallel inputs. In the example above
            // tt = -8 and tu = -8, so y = 1 and the result is (1,1).
            float tu = P4.Y * P2.X - P4.Y * P1.X - P3.Y * P2.X + P1.X * P3.Y - P2.Y * P4.X + P2.Y * P3.X + P1.Y * P4.X - P1.Y * P3.X;
            float tt = -P3.Y * P4.X * P2.Y + P4.Y * P3.X * P2.Y + P3.Y * P4.X * P1.Y - P4.Y * P3.X * P1.Y + P1.Y * P2.X * P4.Y - P1.Y * P2.X * P3.Y - P2.Y * P1.X * P4.Y + P2.Y * P1.X * P3.Y;
            float y = 0;
            if (tu == 0)
            {
                y = 0;
            }
            else
            {
                y = tt / tu;
            }
            return new PointF(x, y);
        }
        /// <summary>
        /// 判断交点是否在线上
        /// </summary>
        public static bool IsCrossOnLine(PointF P1, PointF P2, PointF P3)
        {
            // Tests only whether P3 lies inside the axis-aligned box spanned by P1 and P2, edges
            // included. It tells whether a point already known to be on the line P1P2, such as one
            // from GetCrossPoint, falls within the segment.
            if (Min(P1.X, P2.X) <= P3.X && Max(P1.X, P2.X) >= P3.X && Min(P1.Y, P2.Y) <= P3.Y && Max(P1.Y, P2.Y) >= P3.Y)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the smaller of x and y; on a tie x is returned. The swap only moves the smaller
        /// value into x before it is read.
        /// </summary>
        public static float Min(float x, float y)
        {
            float result = x;
            if (x > y)
            {
                float tmp = x;
                x = y;
                y = tmp;
                result = x;
            }
            else
            {
                result = x;
            }
            return result;

        }
        /// <summary>
        /// Mirror of Min: returns the larger value, and x on a tie.
        /// </summary>
        public static float Max(float x, float y)
        {
            float result = x;
            if (x < y)
            {
                float tmp = x;
                x = y;
                y = tmp;

                result = x;
            }
            else
            {
                result = x;
            }
            return result;

        }

        /// <summary>
        /// Caps the value at 120 with no lower bound: 150 gives 120, 120 stays 120 and -5 stays -5.
        /// </summary>
        public static int IsDisMax(int B)
        {
            int result = B;

            int Max = 120;
            if (result > Max)
            {
                result = Max;
                return result;
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// 计算两个向量的夹角（角度）
        /// </summary>
        public static double AngleBetween(PointF vector1, PointF vector2)
        {
            // Cosine of the angle is the dot product over the product of the lengths. A
            // zero-length vector makes this 0/0, and the NaN passes through the clamp and Acos, so
            // the result is NaN.
            float tmpNumber1 = (float)Math.Sqrt(vector1.X * vector1.X + vector1.Y * vector1.Y);
            float tmpNumber2 = (float)Math.Sqrt(vector2.X * vector2.X + vector2.Y * vector2.Y);
            float tmpNumber = (vector1.X * vector2.X + vector1.Y * vector2.Y) / (tmpNumber1 * tmpNumber2);
            // Rounding can push the ratio slightly past ±1, where Acos would return NaN for
            // parallel or opposite vectors; the clamp keeps it in range.
            tmpNumber = Math.Max(-1f, Math.Min(1f, tmpNumber));
            float result = (float)Math.Acos(tmpNumber);
            // Parallel vectors in the same direction are forced to exactly 0 degrees instead of a
            // tiny Acos value.
            if (tmpNumber == 1)
            {
                result = 0;
            }

            // The sign comes from the 2D cross product v1.X·v2.Y - v1.Y·v2.X: positive makes the
            // angle negative. Example: v1=(1,0), v2=(0,1) gives 90 from Acos, a cross product of
            // 1, and so -90.
            if (vector1.X * vector2.Y - vector1.Y * vector2.X > 0)
            {
                result = -1 * result;
            }

            // Radians become degrees, so the result lies in [-180, 180].
            return result * 180 / Math.PI;
        }

        /// <summary>
        /// 三个点获取角度
        /// </summary> 

        public static float[] GetAngleForArc(PointF p1, PointF p2, PointF p3)
        {

            // Both vectors start at p1, toward p2 and toward p3. The two returned angles are
            // measured from the +X direction, positive when the vector has a larger Y, which is
            // clockwise on a screen where Y grows downward.
            PointF p11 = new PointF(p2.X - p1.X, p2.Y - p1.Y); //(点p2)-(点p1)
            PointF p22 = new PointF(p3.X - p1.X, p3.Y - p1.Y);//(点p3)-(点p1)

            // When p2 lies right of p1, both angles are measured against (1,0). Example: p1=(0,0),
            // p2=(1,0), p3=(0,1) gives {0, 90}.
            if (p11.X > 0)
            {
                PointF p0 = new PointF(1, 0); //创建零度角
                float ang2 = (float)AngleBetween(p11, p0);  //计算零度角与p11向量的夹角
                float ang3 = (float)AngleBetween(p22, p0); //计算零度角与p22向量的夹角
                return new float[] { ang2, ang3 };
            }
            else
            {
                // Otherwise the reference is (-1,0) and 180 is added, which again measures from +X
                // but gives values in [0, 360]. Example: a vector (-1,0) gives 180, and (0,1)
                // gives -90 + 180 = 90, the same as in the other branch.
                PointF p0 = new PointF(-1, 0); //创建零度角

                float ang2 = (float)AngleBetween(p11, p0) + 180;//计算零度角与p1向量的夹角
                float ang3 = (float)AngleBetween(p22, p0) + 180;//计算零度角与p1向量的夹角      

                return new float[] { ang2, ang3 };
            }
        }

        /// <summary>
        /// Returns {start, sweep} for an arc at p1. The start is minus the unsigned angle between
        /// p1→p2 and +X; the sweep is the unsigned angle between p1→p2 and p1→p3. Example:
        /// p1=(0,0), p2=(0,-10), p3=(10,0) gives {-90, 90}.
        /// </summary>
        public static float[] GetAngle(PointF p1, PointF p2, PointF p3)
        {

            PointF A = new PointF(p1.X, p1.Y);
            PointF B = new PointF(p2.X, p2.Y);
            PointF C = new PointF(p3.X, p3.Y);
            // Only the direction of (x1, y1) matters: its length 20 cancels in the cosine, so this
            // is simply the +X axis.
            float x1 = 20;
            float y1 = 0;
            float xAB = B.X - A.X;
            float yAB = B.Y - A.Y;
            float xAC = C.X - A.X;
            float yAC = C.Y - A.Y;
            float dpAB1X = xAB * x1 + yAB * y1;//计算点乘结果  
            double fmAB = Math.Sqrt(xAB * xAB + yAB * yAB) * Math.Sqrt(x1 * x1 + y1 * y1);//计算复乘结果   
            // Acos gives 0 to 180 with no sign, so whether p2 lies above or below p1 is lost. The
            // negated start angle is therefore always in [-180, 0]. A zero-length p1→p2 gives NaN.
            double cosAB1 = Math.Acos(dpAB1X / fmAB) * 180 / Math.PI; // 反余弦计算角度  
            float dpABAC = xAC * xAB + yAC * yAB;//计算点乘结果  
            double fmACAB = Math.Sqrt(xAC * xAC + yAC * yAC) * Math.Sqrt(xAB * xAB + yAB * yAB);//计算复乘结果  
            // Math.Abs has no effect on an Acos result, so the sweep is always in [0, 180] and
            // never says on which side of p1→p2 the point p3 lies.
            double cosABAC = Math.Abs(Math.Acos(dpABAC / fmACAB) * 180 / Math.PI); // 反余弦计算角度  

            float sweepAngle1 = (float)-cosAB1;//得到第一个角度，有正负  
            float sweepAngle2 = (float)cosABAC;//得到第二个角度，都是正  

            return new float[] { sweepAngle1, sweepAngle2 };//结果 用于后面画弧线 参数用

        }


        /// <summary>
        /// Returns the point 10 units right of p2 on the line through p1 and p2. Example: p1=(0,0),
        /// p2=(10,5) gives k = 0.5, b = 0 and (20,10).
        /// </summary>
        public static PointF GetAngPoint(Point p1, PointF p2)
        {
            PointF P1 = new PointF(p1.X, p1.Y);
            PointF P2 = new PointF(p2.X, p2.Y);
            PointF P3 = new PointF();
            // Equal X values divide by zero in float arithmetic, which does not throw; the slope
            // becomes infinite or NaN and so does the result's Y.
            float k = (P1.Y - P2.Y) / (P1.X - P2.X);
            float b = P1.Y - k * P1.X;

            P3.X = P2.X + 10;
            P3.Y = k * P3.X + b;

            return P3;
        }

        /// <summary>
        /// Packs the line through p1 and p2 as y = kx + b into a PointF, with k in X and b in Y.
        /// Example: (0,1) and (2,5) give (2,1). The GetIItemImage branches read .X as the slope and
        /// .Y as the intercept.
        /// </summary>
        public static PointF GetKB(PointF p1, PointF p2)
        {
            PointF P1 = new PointF(p1.X, p1.Y);
            PointF P2 = new PointF(p2.X, p2.Y);
            PointF P3 = new PointF();
            float k = (P1.Y - P2.Y) / (P1.X - P2.X);
            float b = P1.Y - k * P1.X;

            P3.X = k;
            P3.Y = b;

            return P3;
        }


        /// <summary>
        /// Draws the line p3–p4 in solid red, drops dashed blue perpendiculars from p1 and p2 onto
        /// it, and draws the stretch between the two feet with linepen, the distance of p1 and p2
        /// measured along that line.
        /// </summary>
        private static void DrawFootDistance(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, int halfpointsize, Pen linepen)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.DrawLine(Pens.Red, new PointF(p3.X, p3.Y), new PointF(p4.X, p4.Y));
            // Both feet lie on the infinite line through p3 and p4, so they can fall outside the
            // red segment.
            PointF a = ItemXMLHelper.GetFootPoint(p1, p3, p4);
            PointF b = ItemXMLHelper.GetFootPoint(p2, p3, p4);
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, new PointF(p1.X, p1.Y), new PointF(a.X, a.Y));
            g.DrawLine(pen, new PointF(p2.X, p2.Y), new PointF(b.X, b.Y));
            g.DrawLine(linepen, new PointF(a.X, a.Y), new PointF(b.X, b.Y));
            pen.Dispose();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Builds the perpendicular to p3–p4 through p5, then drops p1 and p2 onto that
        /// perpendicular; the stretch b–c drawn with linepen is their distance measured along it.
        /// </summary>
        private static void DrawFootDistanceII(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, Pen linepen)
        {
            // a is the foot of p5 on p3–p4, so the line p5–a is perpendicular to p3–p4. If p5
            // already lies on p3–p4, a equals p5, and the next calls fall into GetFootPoint2's
            // equal-X branch.
            PointF a = ItemXMLHelper.GetFootPoint(p5, p3, p4);
            // b and c are the feet of p1 and p2 on the perpendicular through p5.
            PointF b = ItemXMLHelper.GetFootPoint2(p1, p5, a);
            PointF c = ItemXMLHelper.GetFootPoint2(p2, p5, a);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, new PointF(p3.X, p3.Y), new PointF(p4.X, p4.Y));
            g.DrawLine(pen, new PointF(p1.X, p1.Y), new PointF(b.X, b.Y));
            g.DrawLine(pen, new PointF(p2.X, p2.Y), new PointF(c.X, c.Y));
            g.DrawLine(pen, new PointF(p5.X, p5.Y), new PointF(c.X, c.Y));
            g.DrawLine(linepen, new PointF(b.X, b.Y), new PointF(c.X, c.Y));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Drops p1 onto p3–p4 at a, then drops p2 onto the perpendicular p1–a at b, so the stretch
        /// p2–b drawn with linepen is p2's distance from that perpendicular.
        /// </summary>
        private static void DrawFootDistanceIII(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, Pen linepen)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF a = ItemXMLHelper.GetFootPoint(p1, p3, p4);
            // The line through p1 and a is perpendicular to p3–p4 unless p1 lies on p3–p4, in
            // which case a equals p1 and GetFootPoint takes its equal-X branch.
            PointF b = ItemXMLHelper.GetFootPoint(p2, p1, a);
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            PointF pStart = new PointF(p3.X, p3.Y);
            PointF pEnd = new PointF(p4.X, p4.Y);
            // The dashed base line is stretched so it reaches a: when p3 lies left of p4, a foot
            // left of p3 becomes the start and a foot right of p4 becomes the end. Example:
            // p3=(10,0), p4=(20,0), a=(5,0) draws from (5,0) to (20,0).
            if (pStart.X > a.X)
            {
                pStart.X = a.X;
                pStart.Y = a.Y;
            }

            if (pEnd.X < a.X)
            {
                pEnd.X = a.X;
                pEnd.Y = a.Y;
            }
            g.DrawLine(pen, pStart, pEnd);
            g.DrawLine(pen, a, b);
            g.DrawLine(linepen, p2, b);
            pen.Dispose();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Gives the point at the given x on the line through c that is parallel to ab. It fails
        /// when ab is vertical, so that no other point of the parallel has another x, or when x
        /// equals c.X, because then the point would be c itself.
        /// </summary>
        private static bool GetPointForPara(PointF a, PointF b, PointF c, float x, ref PointF result)
        {
            //x,y 为结果值

            bool bSuccessed = false;

            // result.X is written before the checks, so a caller's point has its X changed even
            // when the method returns false.
            result.X = x;
            if (a.X == b.X)
            {
                //不存在交点
                return false;
            }
            if (c.X == x)
            {
                //平行线
                return false;
            }
            PointF abVector = new PointF(a.X - b.X, a.Y - b.Y);

            // The slope of ab (dy/dx) times the horizontal offset from c, plus c.Y. Example:
            // a=(0,0), b=(2,1), c=(1,1), x=3 gives slope 0.5 and y = 2·0.5 + 1 = 2, so the result
            // is (3,2).
            float y = ((x - c.X) * abVector.Y / abVector.X) + c.Y;

            result.X = x;
            result.Y = y;

            bSuccessed = true;
            return bSuccessed;


        }

        /// <summary>
        /// Intersects the infinite lines through a–b and c–d by solving a 2×2 linear system with an
        /// explicit inverse. It returns false and leaves IntersectPoint unchanged for a zero-length
        /// pair or for parallel lines; a crossing outside either segment still counts.
        /// </summary>
        internal static bool GetLineIntersectPoint(PointF a, PointF b, PointF c, PointF d, ref PointF IntersectPoint)
        {
            //这个方法来自直线的参数方程，直线方程有3种标准方程还有2种一般方程
            //直线参数方程如下：
            //直线过点m1,m2;
            //那么方向向量为v=(x2-x1,y2-y1);
            //那么参数方程为：x=x1+t(x2-x1);y=y1+t(y2-y1);
            //整理后为：x=a1*t+b1;y=a2*t+b2;其中a1=x2-x1,b1=x1,a2=y2-y1,b2=y1
            //直线一般方程如下：
            //p1,p2求直线方程。
            //假设直线方程即为直线一般方程:Ax+By+C=0; 联立成线性方程求出A,B,C即为直线一般方程参数  

            bool flag = false;
            //input is not legal
            if (a == b || c == d)
            {
                return false;
            }

            // n1 and n2 are the direction vectors; their cross product is zero exactly when the
            // lines are parallel or coincident. Equal points are compared with exact float
            // equality.
            float[] n1 = new float[] { a.X - b.X, a.Y - b.Y };

            float[] n2 = new float[] { c.X - d.X, c.Y - d.Y };

            //evaluate if line1 is parallel to line2
            if ((n1[0] * n2[1] - n2[0] * n1[1]) == 0)
            {
                //parallel
                return flag;
            }

            // Each row holds the coefficients of the line equation (y2-y1)x + (x1-x2)y = x1·y2 -
            // x2·y1 for one pair of points; right will hold the inverse of this matrix.
            float[,] left = new float[2, 2];

            left[0, 0] = b.Y - a.Y;
            left[0, 1] = a.X - b.X;
            left[1, 0] = d.Y - c.Y;
            left[1, 1] = c.X - d.X;

            float[,] right = new float[2, 2];
            //m1[x1,y1],m2[x2,y2]确定一条直线,m3[x3,y3],m4[x4,y4]确定一条直线，求[m1,m2]与[m3.m4]交点
            #region

            //若两直线方程为：
            //(y1-y2)x+(x2-x1)y+x1y2-x2y1=0;
            //(y3-y4)x+(x4-x3)y+x3y4-x4y3=0;  
            // then
            //x0=((x2-x1)(x3y4-x4y3)-(x4-x3)(x1y2-x2y1))/((y1-y2)(x4-x3)-(y3-y4)(x2-x1))  
            //y0=((y1-y2)(x3y4-x4y3)-(y3-y4)(x1y2-x2y1))/((y1-y2)(x4-x3)-(y3-y4)(x2-x1))  


            #endregion
            float d1 = left[0, 0] * left[1, 1] - left[0, 1] * left[1, 0];

            // d1, the determinant of left, equals the cross product n1×n2 tested above, so a zero
            // here also means the lines do not meet in one point.
            if (d1 == 0)
            {
                return flag;
            }

            // Inverse of a 2×2 matrix: swap the diagonal, negate the off-diagonal and divide by
            // the determinant.
            right[0, 0] = left[1, 1] / d1;
            right[0, 1] = (-1 * left[0, 1]) / d1;
            right[1, 0] = (-1 * left[1, 0]) / d1;
            right[1, 1] = left[0, 0] / d1;

            // d2 and d3 are the right-hand sides a.X·b.Y - b.X·a.Y and c.X·d.Y - d.X·c.Y of the
            // two line equations.
            float d2 = -1 * (b.X * a.Y - b.Y * a.X);
            float d3 = -1 * (d.X * c.Y - d.Y * c.X);
            // The crossing is the inverse times (d2, d3). Example: a=(0,0), b=(2,2), c=(0,2),
            // d=(2,0) gives d1 = -8, d2 = 0, d3 = -4 and the point (1,1).
            IntersectPoint.X = right[0, 0] * d2 + right[0, 1] * d3;
            IntersectPoint.Y = right[1, 0] * d2 + right[1, 1] * d3;



            flag = true;
            return flag;
        }
        /// <summary>
        /// Intersects the line ax + by + c = 0 with the line through d and e. The second line is
        /// turned into the same general form, and the system is solved as in the other overload.
        /// </summary>
        internal static bool GetLineIntersectPoint(float a, float b, float c, PointF d, PointF e, ref PointF IntersectPoint)
        {
            //第一条直线为一般方程 ax+by+c=0，第二条直线过点d,e

            bool flag = false;

            // Coefficients of the line through d and e. If d equals e, a2 and b2 are both zero,
            // the determinant below is zero and the method returns false.
            float a2 = e.Y - d.Y;
            float b2 = d.X - e.X;
            float c2 = e.X * d.Y - e.Y * d.X;

            float[,] left = new float[2, 2];

            left[0, 0] = a;
            left[0, 1] = b;

            left[1, 0] = a2;
            left[1, 1] = b2;

            try
            {
                float[,] right = new float[2, 2];
                // A zero determinant means the two lines are parallel (or the second line is
                // degenerate), so no single crossing exists and IntersectPoint is left unchanged.
                float d1 = left[0, 0] * left[1, 1] - left[0, 1] * left[1, 0];

                if (d1 == 0)
                {
                    return flag;
                }

                right[0, 0] = left[1, 1] / d1;
                right[0, 1] = (-1 * left[0, 1]) / d1;
                right[1, 0] = (-1 * left[1, 0]) / d1;
                right[1, 1] = left[0, 0] / d1;

                // The system is left·(x,y) = (-c, -c2). Example: 0x + 1y - 3 = 0 with d=(0,0),
                // e=(1,1) gives d1 = -1 and the point (3,3).
                IntersectPoint.X = right[0, 0] * (-1 * c) + right[0, 1] * (-1 * c2);
                IntersectPoint.Y = right[1, 0] * (-1 * c) + right[1, 1] * (-1 * c2);

                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Drops p1 onto p2–p3 at a, extends that perpendicular until it meets the line p4–p5 at b,
        /// and carries it on to the bitmap's bottom edge at c. An arc at b marks the angle between
        /// the perpendicular and p4, using a radius of 20.
        /// </summary>
        private static void DrawAngle5P(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, int bmpwidth, int bmpheight, Pen linepen)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF a = ItemXMLHelper.GetFootPoint(p1, p2, p3);

            PointF b = new PointF();

            // If the perpendicular through p1 is parallel to p4–p5, nothing beyond the smoothing
            // mode is drawn and the error is logged.
            if (!GetLineIntersectPoint(p1, a, p4, p5, ref b))
            {
                _logger.Error("无法获取线段的交点，两个线段平行");
                return;
            }

            PointF c = new PointF();
            // c is where the line a–b crosses the horizontal line y = bmpheight; when that call
            // returns false, c stays at (0,0).
            var bSuccessed = GetLineIntersectPoint(a, b, new PointF(0, bmpheight), new PointF(bmpwidth, bmpheight), ref c);
            Pen pen = new Pen(Color.Blue, 2);//新建绘图笔
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // The base line p2–p3 is stretched to reach a in the same way as in
            // DrawFootDistanceIII.
            PointF pStart = new PointF(p2.X, p2.Y);
            PointF pEnd = new PointF(p3.X, p3.Y);
            if (pStart.X > a.X)
            {
                pStart.X = a.X;
                pStart.Y = a.Y;
            }

            if (pEnd.X < a.X)
            {
                pEnd.X = a.X;
                pEnd.Y = a.Y;
            }
            g.DrawLine(pen, pStart, pEnd);
            g.DrawLine(pen, a, c);
            g.DrawLine(pen, b, p5);

            // GetAngle(b, c, p4) gives the start as minus the unsigned angle of b→c from +X and
            // the sweep as the unsigned angle between b→c and b→p4.
            float[] NewarcXY = ItemXMLHelper.GetAngle(b, c, p4);//计算弧线的角度

            SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
            Pen Newarc = new Pen(Color.Blue, 2);//新建绘图笔
            // Subtracting 180 turns the sweep in [0, 180] into a value in [-180, 0], so the arc is
            // drawn counter-clockwise. The bounding box is a 40×40 square centred on b.
            g.DrawArc(Newarc, b.X - 20, b.Y - 20, 2 * 20, 2 * 20, NewarcXY[0], NewarcXY[1] - 180);
            pen.Dispose();

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Same construction as DrawAngle5P: foot a, crossing b with p4–p5, and bottom-edge point
        /// c. Here the dashed ray goes from b to p4 and the arc measures from b→p4 toward b→p1.
        /// </summary>
        private static void DrawAngle5PII(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, int bmpwidth, int bmpheight, Pen linepen)
        {

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF a = ItemXMLHelper.GetFootPoint(p1, p2, p3);

            PointF b = new PointF();
            if (!GetLineIntersectPoint(p1, a, p4, p5, ref b))
            {
                _logger.Error("无法获取线段的交点，两个线段平行");
                return;
            }


            PointF c = new PointF();
            var bSuccessed = GetLineIntersectPoint(a, b, new PointF(0, bmpheight), new PointF(bmpwidth, bmpheight), ref c);
            Pen pen = new Pen(Color.Blue, 2);//新建绘图笔
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            PointF pStart = new PointF(p2.X, p2.Y);
            PointF pEnd = new PointF(p3.X, p3.Y);
            if (pStart.X > a.X)
            {
                pStart.X = a.X;
                pStart.Y = a.Y;
            }
            if (pEnd.X < a.X)
            {
                pEnd.X = a.X;
                pEnd.Y = a.Y;
            }
            g.DrawLine(pen, pStart, pEnd);
            g.DrawLine(pen, a, c);
            g.DrawLine(pen, b, p4);
            // The start follows b→p4 and the sweep is the unsigned angle p4–b–p1, used as-is so
            // the arc runs clockwise.
            float[] NewarcXY = ItemXMLHelper.GetAngle(b, p4, p1);//计算弧线的角度
            Pen Newarc = new Pen(Color.Blue, 2);//新建绘图笔
            // A radius-20 arc centred on b; the angles are also written to the console.
            g.DrawArc(Newarc, b.X - 20, b.Y - 20, 2 * 20, 2 * 20, NewarcXY[0], NewarcXY[1]);
            Console.WriteLine("f[0,1]={0},{1}", NewarcXY[0], NewarcXY[1]);

            pen.Dispose();

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Draws the perpendicular from p1 onto p2–p3, the lines p5–p6 and p7–p8, and the line
        /// through p4 parallel to p5–p6. The stretch from where the perpendicular meets that
        /// parallel to p4 is drawn with linepen.
        /// </summary>
        private static void DrawRatio8P(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, Pen linepen)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF a = ItemXMLHelper.GetFootPoint(p1, p2, p3);
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(pen, p3, p2);
            g.DrawLine(linepen, p7, p8);
            g.DrawLine(pen, p5, p6);
            PointF b = new PointF();
            // Any X other than p4.X works for GetPointForPara, so 0 is used and bumped to 1 only
            // when p4.X is exactly 0; otherwise the call would fail because the point would be p4
            // itself.
            int x = 0;

            if (x == p4.X)
            {
                x++;
            }

            //解析方程，求直线5的表达式
            if (!GetPointForPara(p5, p6, p4, x, ref b))
            {
                _logger.Error("绘制错误");
                return;
            }

            // b lies on the parallel to p5–p6 through p4, so the line p4–b is that parallel. If
            // p5–p6 is vertical, the method has already logged an error and returned.
            PointF c = new PointF();
            // c is where the perpendicular p1–a meets the parallel. When they are parallel,
            // neither line is drawn and the pen is still disposed.
            if (ItemXMLHelper.GetLineIntersectPoint(p1, a, p4, b, ref c))
            {
                g.DrawLine(pen, a, c);
                g.DrawLine(linepen, c, p4);
            }
            pen.Dispose();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Drops p1 onto p3–p4 at a, then drops p2 onto the perpendicular through p1 at b. An arc
        /// of radius 80 at p1 marks the angle between p1→p2 and that perpendicular.
        /// </summary>
        private static void DrawAngle4PII(ref Graphics g, PointF p1, PointF p2, PointF p3, PointF p4, int bmpwidth, int bmpheight, Pen linepen)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // a is the foot of p1 on p3–p4, so p1–a is perpendicular to p3–p4.
            PointF a = ItemXMLHelper.GetFootPoint(p1, p3, p4);
            // b is the foot of p2 on the line through a and p1; if p1 lies on p3–p4, a equals p1
            // and GetFootPoint takes its equal-X branch.
            PointF b = ItemXMLHelper.GetFootPoint(p2, a, p1);
            Pen pen = new Pen(Color.Blue, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;


            g.DrawLine(pen, p3, p4);
            g.DrawLine(pen, a, b);
            g.DrawLine(pen, p1, p2);
            // The start is minus the unsigned angle of p1→p2 from +X, and the sweep is the
            // unsigned angle p2–p1–b; both are also written to the console.
            float[] NewarcXY = ItemXMLHelper.GetAngle(p1, p2, b);//计算弧线的角度
            Console.WriteLine("f[0]={0},f[1]={1}", NewarcXY[0], NewarcXY[1]);
            Pen Newarc = new Pen(Color.Blue, 2);//新建绘图笔
            // Negating NewarcXY[0] gives a start in [0, 180], measured clockwise from +X; the box
            // is 160×160 centred on p1.
            g.DrawArc(Newarc, p1.X - 80, p1.Y - 80, 80 + 80, 80 + 80, -1 * NewarcXY[0], NewarcXY[1]);
            pen.Dispose();

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
        /// <summary>
        /// Set once InitilizeDict has filled m_ItemImageDict; it keeps the dictionary from being
        /// filled a second time, where Dictionary.Add would throw on the repeated keys.
        /// </summary>
        private static bool m_initializeflag = false;
        /// <summary>
        /// Maps an item type to the object that draws its figure; GetItemImage looks up p.ItemType
        /// here, and a type without an entry gets no figure beyond its points.
        /// </summary>
        private static Dictionary<CephItemType, ItemImageOperation> m_ItemImageDict = new Dictionary<CephItemType, ItemImageOperation>();

        /// <summary>
        /// Fills the dictionary on first use with one drawing operation for each of the 15 listed
        /// item types.
        /// </summary>
        private static void InitilizeDict()
        {

            
            // The flag check sits both here and in GetItemImage, so a direct call after the first
            // fill does nothing.
            if (!m_initializeflag)
            {

                m_ItemImageDict.Add(CephItemType.Item_PointToPoint_Dis, new PointToPointDistanceImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Vertical_Distance, new PointVerticalDistanceImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Angle_4P, new Angle4PImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Angle_4P_II, new Angle4PIIImageOperation());


                m_ItemImageDict.Add(CephItemType.Item_Angle_3P, new Angle3PImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Angle_3P_II, new Angle3PIIImageOperation());



                m_ItemImageDict.Add(CephItemType.Item_PointToLine, new PointToLineDistanceImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_FootDistance, new FootDistanceImageOperation());


                m_ItemImageDict.Add(CephItemType.Item_Foot_DistanceII, new FootDistanceIIImageOperation());
                m_ItemImageDict.Add(CephItemType.Item_Foot_DistanceIII, new FootDistanceIIIImageOperation());



                m_ItemImageDict.Add(CephItemType.Item_PointToLine_II, new PointToLineDistanceIIImageOperation());


                m_ItemImageDict.Add(CephItemType.Item_Ratio_4P, new Ratio4PImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Angle_5P, new Angle5PImageOperation());

                m_ItemImageDict.Add(CephItemType.Item_Angle_5P_II, new Angle5PImageOperation());
                m_ItemImageDict.Add(CephItemType.Item_Ratio_8P, new Ratio8PImageOperation());


                // The flag is set only after every Add has succeeded.
                m_initializeflag = true;
            }
        }

        /// <summary>
        /// Replaces ItemBitmap with a fresh resource image and draws the item on it. It first draws
        /// each point with its label and an arrow, then draws the type-specific figure from
        /// m_ItemImageDict. The caller's old bitmap is disposed, so the caller must not use it
        /// afterwards.
        /// </summary>
        public static void GetItemImage(CephItem p, ref Bitmap ItemBitmap)
        {


            // The dictionary is filled before any drawing, so the lookup at the end always sees
            // every registered type.
            if (!m_initializeflag)
            {
                InitilizeDict();
            }

            int halfpointsize = 4;
            int descsize = 15;

            // The incoming bitmap is disposed even when p is null, and the ref is then reassigned.
            if (ItemBitmap != null)
            {
                ItemBitmap.Dispose();
                ItemBitmap = null;
            }

            // No item: the caller gets the plain base image with nothing drawn on it.
            if (p == null)
            {
                ItemBitmap = Resources.newnavimage_HD;
                return;
            }

            //7U右7D左4D,5D
            var moreToothpoint = new List<string>();
            // If any of the item's point names is one of these four, spelled exactly as written,
            // the larger resource image is used instead of the standard one.
            moreToothpoint.Add("U7d");
            moreToothpoint.Add("U7r");

            moreToothpoint.Add("U4d");
            moreToothpoint.Add("U5d");

            var hasMoreTooth = false;
            foreach (var pname in p.GetPointNameList())
            {
                if (moreToothpoint.Contains(pname))
                {

                    hasMoreTooth = true;
                    break;
                }
            }

            if (!hasMoreTooth)
            {
                ItemBitmap = Resources.newnavimage_HD;
            }
            else
            {
                ItemBitmap = Resources.newnavimage_MoreTooth;
            }
            // A null resource leaves the ref null and nothing is drawn.
            if (ItemBitmap == null)
                return;

            // All drawing below goes onto the bitmap handed back to the caller through the ref
            // parameter.
            Graphics g = Graphics.FromImage(ItemBitmap);//创建画布
            foreach (String pname in p.GetPointNameList())//遍历点列表
            {
                // Each point is looked up by name in PointXMLHelper; the result is used directly,
                // so every name in the item must resolve to a point.
                CephPoint point = PointXMLHelper.QueryByName(pname);
                // Attribute_IsCompute 0 marks a point with stored coordinates, drawn as an 8-pixel
                // red dot (halfpointsize 4) with its label at TextX, TextY in a 15-point font.
                if (point.Attribute_IsCompute == 0)
                {

                    g.FillEllipse(System.Drawing.Brushes.Red, new Rectangle(point.X - halfpointsize, point.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                    Font desfont = new Font(SystemFonts.DefaultFont.Name, descsize);
                    SolidBrush sbr = new SolidBrush(Color.Red);


                    g.DrawString(point.Attribute_Name, desfont, sbr, point.TextX, point.TextY);



                    SizeF Rsize = g.MeasureString(point.Attribute_Name, desfont);
                    desfont.Dispose();

                    var pen = new Pen(Color.Red, 2);

                    var endCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6, 6, true);

                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                    pen.CustomEndCap = endCap;

                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    // The arrow starts at the label corner named by PointTextLoc, found with the
                    // measured text size, and ends at the point. Example: RightBottom starts at
                    // (TextX + width, TextY + height). Any other TextLocation value draws no
                    // arrow.
                    switch (point.PointTextLoc)
                    {
                        case TextLocation.LeftTop:
                            g.DrawLine(pen, point.TextX, point.TextY, point.X, point.Y);
                            break;

                        case TextLocation.RightTop:
                            g.DrawLine(pen, point.TextX + Rsize.Width, point.TextY, point.X, point.Y);
                            break;
                        case TextLocation.LeftBottom:
                            g.DrawLine(pen, point.TextX, point.TextY + Rsize.Height, point.X, point.Y);
                            break;

                        case TextLocation.RightBottom:
                            g.DrawLine(pen, point.TextX + Rsize.Width, point.TextY + Rsize.Height, point.X, point.Y);
                            break;

                    }

                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;


                    pen.Dispose();
                }
                else if (point.Attribute_IsCompute == 1)//如果是属于合成点

                {
                    CephPoint XP1 = PointXMLHelper.QueryByName(point.ParentP1Name);
                    XP1.BeParentAdd(p.Attribute_Name);
                    CephPoint XP2 = PointXMLHelper.QueryByName(point.ParentP2Name);
                    XP2.BeParentAdd(p.Attribute_Name);
                    CephPoint XP3 = PointXMLHelper.QueryByName(point.ParentP3Name);
                    XP3.BeParentAdd(p.Attribute_Name);
                    CephPoint XP4 = PointXMLHelper.QueryByName(point.ParentP4Name);
                    XP4.BeParentAdd(p.Attribute_Name);
                    //左右取平均

                    //上下取平均

                    int X = (XP2.X + XP4.X) / 2;
                    // A computed point takes X from the mean of parent 2 and parent 4 and Y from
                    // the mean of parent 1 and parent 3. The integer division drops fractions: X
                    // values 101 and 104 give 102. Each parent records the item's name through
                    // BeParentAdd every time the image is drawn.
                    int Y = (XP1.Y + XP3.Y) / 2;


                    g.FillEllipse(System.Drawing.Brushes.Red, new Rectangle(X - halfpointsize, Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                    Font desfont = new Font(SystemFonts.DefaultFont.Name, descsize);
                    SolidBrush sbr = new SolidBrush(Color.Red);

                    g.DrawString(point.Attribute_Name, desfont, sbr, (float)X + 10, (float)Y + 10);


                    SizeF Rsize = g.MeasureString(point.Attribute_Name, desfont);

                    desfont.Dispose();

                    var pen = new Pen(Color.Red, 2);

                    var endCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6, 6, true);

                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                    pen.CustomEndCap = endCap;

                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;



                    // The label of a computed point is always placed at +10,+10 from it, and the
                    // arrow runs from (X+20, Y+20) to the point.
                    g.DrawLine(pen, X + 20, Y + 20, X, Y);


                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                }
            }

            //绘制形式(Generate the item image)
            List<CephPoint> plist = new List<CephPoint>();
            // Up to eight point names are resolved for the figure, and names that find no point
            // are skipped. The list order matches the item's point order only as long as no name
            // in between is missing.
            for (int i = 0; i < 8; i++)
            {
                var point = PointXMLHelper.QueryByName(p.GetPointName(i));
                if (point == null)
                    continue;
                plist.Add(point);
            }

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Types with no registered operation get only the points drawn above, plus a console
            // message.
            if (m_ItemImageDict.ContainsKey(p.ItemType))
            {
                m_ItemImageDict[p.ItemType].DrawItem(ref g, plist);
            }
            else
            {
                Console.WriteLine(" has not containt this kind of item,this item's type is :{0}", p.ItemType);
            }


            g.Dispose();
        }




        /// <summary>
        /// Returns a point's coordinates. A stored point gives X and Y directly; a computed point
        /// gives the parent means (X from parents 2 and 4, Y from parents 1 and 3); any other
        /// Attribute_IsCompute value gives (0,0).
        /// </summary>
        public static PointF GetPointXY(CephPoint p)
        {
            PointF pointF = new PointF();
            if (p.Attribute_IsCompute == 0)
            {
                pointF.X = p.X;
                pointF.Y = p.Y;
            }
            else if (p.Attribute_IsCompute == 1)
            {
                // Each parent records p.Attribute_Name through BeParentAdd on every call.
                CephPoint XP1 = PointXMLHelper.QueryByName(p.ParentP1Name);
                XP1.BeParentAdd(p.Attribute_Name);
                CephPoint XP2 = PointXMLHelper.QueryByName(p.ParentP2Name);
                XP2.BeParentAdd(p.Attribute_Name);
                CephPoint XP3 = PointXMLHelper.QueryByName(p.ParentP3Name);
                XP3.BeParentAdd(p.Attribute_Name);
                CephPoint XP4 = PointXMLHelper.QueryByName(p.ParentP4Name);
                XP4.BeParentAdd(p.Attribute_Name);
                //左右取平均

                //上下取平均


                pointF.X = (XP2.X + XP4.X) / 2f;
                // Float division keeps the fraction here, unlike GetItemImage: X values 101 and
                // 104 give 102.5 rather than 102.
                pointF.Y = (XP1.Y + XP3.Y) / 2f;


            }
            return pointF;

        }

        /// <summary>
        /// Builds a new image from the base resource for a point p5 that lies outside it. It copies
        /// p onto that image, draws the lines p1–p2 and p3–p4, and adds a small angle marker of
        /// three red dots and an arc near the edge closest to p5. On return, p refers to the new
        /// bitmap.
        /// </summary>
        public static void GetIItemImage(ref Bitmap p, PointF p1, PointF p2, PointF p3, PointF p4, PointF p5)
        {
            int halfpointsize = 4;
            // The size of this resource bitmap sets the edges used to place the marker.
            Bitmap ItemBitmap = Resources.newnavimage_HD;
            Graphics g = Graphics.FromImage(ItemBitmap);

            g.FillRectangle(System.Drawing.Brushes.Transparent, 0, 0, 723, 723);
            PointF point1 = new PointF(p1.X, p1.Y);
            PointF point2 = new PointF(p2.X, p2.Y);
            PointF point3 = new PointF(p3.X, p3.Y);
            PointF point4 = new PointF(p4.X, p4.Y);
            PointF point5 = new PointF(p5.X, p5.Y);

            PointF tmap1 = new PointF();
            PointF tmap2 = new PointF();
            PointF tmap3 = new PointF();
            PointF tmap4 = new PointF();
            PointF tmap5 = new PointF();

            // The eight branches cover every position of p5 outside the rectangle 0..Width by
            // 0..Height. When p5 is inside it or has a NaN coordinate, no branch runs, p is not
            // copied, and the caller gets the bare base image.
            if (point5.X < 0 && 0 <= point5.Y && point5.Y <= ItemBitmap.Height)
            {
                //方向5
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                // kb12 and kb34 are the slope (X) and intercept (Y) of the lines p1–p2 and p3–p4
                // from GetKB; a vertical line gives an infinite slope.
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                var vector12 = new PointF(point1.X - point2.X, point1.Y - point2.Y);
                var vector34 = new PointF(point3.X - point4.X, point3.Y - point4.Y);
                var a = (float)Math.Sqrt(vector12.X * vector12.X + vector12.Y * vector12.Y);
                var b = (float)Math.Sqrt(vector34.X * vector34.X + vector34.Y * vector34.Y);
                // radIx is the unsigned angle between the direction vectors p1→p2 and p3→p4, in
                // [0, π]. Vectors pointing in opposite directions give nearly π, so they do not
                // count as a small angle.
                var radIx = (float)Math.Acos((vector12.X * vector34.X + vector12.Y * vector34.Y) / (a * b));

                // Below 0.2618 radians the marker is not drawn at the real angle. Its second arm
                // is instead the first arm rotated by exactly 0.2618 radians.
                if (Math.Abs(radIx) < 0.2618)
                {
                    var rad = 0.2618f;
                    tmap1.X = 0;
                    tmap1.Y = kb12.Y;
                    tmap2.X = 40;
                    tmap2.Y = kb12.X * 40 + kb12.Y;

                    // Rotation matrix for the angle rad, applied as a row vector times tran: x' =
                    // x·cos − y·sin, y' = x·sin + y·cos. An arm pmid of (40, 0) becomes about
                    // (38.6, 10.4).
                    float[,] tran = new float[,] { { (float)Math.Cos(rad), (float)Math.Sin(rad) }, { (float)-Math.Sin(rad), (float)Math.Cos(rad) } };

                    var pmid = new PointF(tmap2.X - tmap1.X, tmap2.Y - tmap1.Y);
                    tmap3.X = pmid.X * tran[0, 0] + pmid.Y * tran[1, 0] + tmap1.X;
                    tmap3.Y = pmid.X * tran[0, 1] + pmid.Y * tran[1, 1] + tmap1.Y;
                    // All X values move right by halfpointsize, so the 8-pixel dot at the left
                    // edge spans x = 0 to 8 and is not cut off.
                    tmap1.X = tmap1.X + halfpointsize;
                    tmap2.X = tmap2.X + halfpointsize;
                    tmap3.X = tmap3.X + halfpointsize;

                }
                else
                {
                    // The first arm runs along p1–p2 from where it meets x = 0 to x = 40; the
                    // second arm ends at x = 40 on the line through tmap1 with the slope of p3–p4.
                    // The marker's angle therefore equals the angle between the two lines.
                    tmap1.X = 0;
                    tmap1.Y = kb12.Y;
                    tmap2.X = 40;
                    tmap2.Y = kb12.X * 40 + kb12.Y;
                    tmap3.X = 40;
                    tmap3.Y = kb34.X * 40 + kb12.Y;

                    tmap1.X = tmap1.X + halfpointsize;
                    tmap2.X = tmap2.X + halfpointsize;
                    tmap3.X = tmap3.X + halfpointsize;




                }


                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));

                // The arc of radius 20 at tmap1 uses GetAngle on the marker's two arms.
                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);



            }
            else if (point5.X > ItemBitmap.Width && 0 <= point5.Y && point5.Y <= ItemBitmap.Height)
            {
                //方向6
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Right-edge marker: tmap1 is where p1–p2 meets x = Width, and tmap2 is 40 pixels
                // left on the same line.
                tmap1.X = ItemBitmap.Width;
                tmap1.Y = (float)(kb12.X * ItemBitmap.Width) + kb12.Y;
                tmap2.X = ItemBitmap.Width - 40;
                tmap2.Y = (float)(kb12.X * (ItemBitmap.Width - 40)) + kb12.Y;
                tmap3.X = ItemBitmap.Width - 40;
                // Going 40 pixels left along slope k34 changes Y by −40·k34, so tmap3 lies on the
                // parallel to p3–p4 through tmap1. This branch has no small-angle case and no edge
                // shift.
                tmap3.Y = -kb34.X * 40 + tmap1.Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;


                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);



            }
            else if (0 <= point5.X && point5.X <= ItemBitmap.Width && point5.Y < 0)
            {
                //方向3
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Top-edge marker: tmap1 is where p1–p2 meets y = 0, at x = −b/k, and tmap2 is
                // where it reaches y = 40. A horizontal p1–p2 (k = 0) makes these X values
                // infinite.
                tmap1.X = -kb12.Y / kb12.X;
                tmap1.Y = 0;
                tmap2.X = (40 - kb12.Y) / kb12.X;
                tmap2.Y = 40;
                // Rising 40 in Y along slope k34 moves X by 40/k34 from tmap1, so tmap3 lies on
                // the parallel to p3–p4 through tmap1.
                tmap3.X = 40 / kb34.X - kb12.Y / kb12.X;
                tmap3.Y = 40;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;


                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);

            }
            else if (0 <= point5.X && point5.X <= ItemBitmap.Width && point5.Y > ItemBitmap.Height)
            {
                //方向7
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                var vector12 = new PointF(point1.X - point2.X, point1.Y - point2.Y);
                var vector34 = new PointF(point3.X - point4.X, point3.Y - point4.Y);
                var a = (float)Math.Sqrt(vector12.X * vector12.X + vector12.Y * vector12.Y);
                var b = (float)Math.Sqrt(vector34.X * vector34.X + vector34.Y * vector34.Y);
                var radIx = (float)Math.Acos((vector12.X * vector34.X + vector12.Y * vector34.Y) / (a * b));

                if (Math.Abs(radIx) < 0.2618)
                {
                    var rad = 0.2618f;
                    // Bottom-edge marker: tmap1 is where p1–p2 meets y = Height, and tmap2 is
                    // where it meets y = Height − 40. As in the left-edge branch, angles under
                    // 0.2618 radians are drawn at that fixed angle.
                    tmap1.X = (ItemBitmap.Height - kb12.Y) / kb12.X;
                    tmap1.Y = ItemBitmap.Height;
                    tmap2.X = (ItemBitmap.Height - 40 - kb12.Y) / kb12.X;
                    tmap2.Y = ItemBitmap.Height - 40;
                    float[,] tran = new float[,] { { (float)Math.Cos(rad), (float)Math.Sin(rad) }, { (float)-Math.Sin(rad), (float)Math.Cos(rad) } };
                    var pmid = new PointF(tmap2.X - tmap1.X, tmap2.Y - tmap1.Y);
                    tmap3.X = pmid.X * tran[0, 0] + pmid.Y * tran[1, 0] + tmap1.X;
                    tmap3.Y = pmid.X * tran[0, 1] + pmid.Y * tran[1, 1] + tmap1.Y;


                }
                else
                {
                    tmap1.X = (ItemBitmap.Height - kb12.Y) / kb12.X;
                    tmap1.Y = ItemBitmap.Height;
                    tmap2.X = (ItemBitmap.Height - 40 - kb12.Y) / kb12.X;
                    tmap2.Y = ItemBitmap.Height - 40;
                    // Moving up 40 in Y along slope k34 shifts X by −40/k34, so tmap3 lies on the
                    // parallel to p3–p4 through tmap1.
                    tmap3.X = ((ItemBitmap.Height) - kb12.Y) / kb12.X - 40 / kb34.X;
                    tmap3.Y = ItemBitmap.Height - 40;



                }
                // All three points move up by halfpointsize, so the dot on the bottom edge lies
                // fully inside the bitmap.
                tmap1.Y = tmap1.Y - halfpointsize;
                tmap2.Y = tmap2.Y - halfpointsize;
                tmap3.Y = tmap3.Y - halfpointsize;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);


            }
            else if (point5.X < 0 && point5.Y > ItemBitmap.Height)
            {
                //方向8
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Bottom-left corner: same marker as the left-edge branch without its small-angle
                // case and without the X shift; the arms start where p1–p2 meets x = 0.
                tmap1.X = 0;
                tmap1.Y = kb12.Y;
                tmap2.X = 40;
                tmap2.Y = kb12.X * 40 + kb12.Y;
                tmap3.X = 40;
                tmap3.Y = kb34.X * 40 + kb12.Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);

            }
            else if (point5.X > ItemBitmap.Width && point5.Y > ItemBitmap.Height)
            {
                //方向7
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Bottom-right corner: same marker as the right-edge branch, starting where p1–p2
                // meets x = Width.
                tmap1.X = ItemBitmap.Width;
                tmap1.Y = (float)(kb12.X * ItemBitmap.Width) + kb12.Y;
                tmap2.X = ItemBitmap.Width - 40;
                tmap2.Y = (float)(kb12.X * (ItemBitmap.Width - 40)) + kb12.Y;
                tmap3.X = ItemBitmap.Width - 40;
                tmap3.Y = (float)(-kb34.X * (40)) + tmap1.Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);

            }
            else if (point5.X > ItemBitmap.Width && point5.Y < 0)
            {
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Top-right corner: same marker as the right-edge branch.
                tmap1.X = ItemBitmap.Width;
                tmap1.Y = (float)(kb12.X * ItemBitmap.Width) + kb12.Y;
                tmap2.X = ItemBitmap.Width - 40;
                tmap2.Y = (float)(kb12.X * (ItemBitmap.Width - 40)) + kb12.Y;
                tmap3.X = ItemBitmap.Width - 40;
                tmap3.Y = (float)(-kb34.X * (40)) + tmap1.Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);

            }
            else if (point5.X < 0 && point5.Y < 0)
            {
                //方向1
                g.DrawImage(p, new Rectangle(0, 0, p.Width, p.Height),
                              new Rectangle(0, 0, p.Width, p.Height), GraphicsUnit.Pixel);
                var kb12 = ItemXMLHelper.GetKB(point1, point2);
                var kb34 = ItemXMLHelper.GetKB(point3, point4);
                // Top-left corner: same marker as the bottom-left branch, starting where p1–p2
                // meets x = 0.
                tmap1.X = 0;
                tmap1.Y = kb12.Y;
                tmap2.X = 40;
                tmap2.Y = kb12.X * 40 + kb12.Y;
                tmap3.X = 40;
                tmap3.Y = kb34.X * 40 + kb12.Y;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //绘制连线
                g.DrawLine(Pens.Red, new PointF(point5.X, point5.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(point1.X, point1.Y), new PointF(point2.X, point2.Y));
                g.DrawLine(Pens.Red, new PointF(point3.X, point3.Y), new PointF(point4.X, point4.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap2.X, tmap2.Y));
                g.DrawLine(Pens.Red, new PointF(tmap1.X, tmap1.Y), new PointF(tmap3.X, tmap3.Y));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap1.X - halfpointsize, (int)tmap1.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap2.X - halfpointsize, (int)tmap2.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.FillEllipse(Brushes.Red, new Rectangle((int)tmap3.X - halfpointsize, (int)tmap3.Y - halfpointsize, 2 * halfpointsize, 2 * halfpointsize));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;


                var tmpf = ItemXMLHelper.GetAngle(tmap1, tmap2, tmap3);
                SolidBrush mSbr = new SolidBrush(Color.White);//画笔创建 并赋画笔颜色
                Pen Newarc = new Pen(Color.Blue, 2); //新建绘图笔
                g.DrawArc(Newarc, tmap1.X - 20, tmap1.Y - 20, 2 * 20, 2 * 20, tmpf[0], tmpf[1]);
            }


            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            g.Dispose();
            // The caller's p now refers to the new bitmap; the bitmap it held before is only read
            // from above.
            p = ItemBitmap;

        }


        /// <summary>
        /// 根据参数生成项目对象
        /// </summary>
        private static int AddItemsToList(XElement xelitem)
        {
            // Always returns 0; a failing element shows its exception in a message box, and no
            // item is added for it.
            int nRes = 0;
            CephItem item = null;
            try
            {
                item = new CephItem();

                string type = xelitem.Attribute("Type").Value;
                item.Attribute_Name = xelitem.Attribute("Name").Value;

                // Name, Type and IsBuildIn are required: a missing attribute makes .Value throw,
                // and Enum.Parse throws on an unknown type name or int.Parse on a non-integer, so
                // the whole item is skipped.
                item.ItemType = ((CephItemType)Enum.Parse(typeof(CephItemType), xelitem.Attribute("Type").Value));

                item.Attribute_IsBuildIn = int.Parse(xelitem.Attribute("IsBuildIn").Value);
                try
                {

                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean_T").Value))
                    {

                        // The parsed double is only a check and a way to normalise the text; the
                        // item keeps the value as a string.
                        var tmean_t = Convert.ToDouble(xelitem.Attribute("Mean_T").Value);
                        item.Attribute_Mean_T = tmean_t.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean_T = "";
                }

                try
                {

                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean").Value))
                    {

                        var tmean = Convert.ToDouble(xelitem.Attribute("Mean").Value);
                        item.Attribute_Mean = tmean.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD_T").Value))
                    {

                        var tsdt = Convert.ToDouble(xelitem.Attribute("SD_T").Value);
                        item.Attribute_SD_T = tsdt.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD_T = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD").Value))
                    {

                        var tsd = Convert.ToDouble(xelitem.Attribute("SD").Value);
                        item.Attribute_SD = tsd.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD = "";
                }




                try
                {
                    // The male and female mean and SD values follow the same pattern, one try
                    // block each, so a bad value in one field leaves the others intact.
                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean_T_Male").Value))
                    {

                        var tmean_t = Convert.ToDouble(xelitem.Attribute("Mean_T_Male").Value);
                        item.Attribute_Mean_T_Male = tmean_t.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean_T_Male = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean_Male").Value))
                    {

                        var tmean = Convert.ToDouble(xelitem.Attribute("Mean_Male").Value);
                        item.Attribute_Mean_Male = tmean.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean_Male = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD_T_Male").Value))
                    {

                        var tsdt = Convert.ToDouble(xelitem.Attribute("SD_T_Male").Value);
                        item.Attribute_SD_T_Male = tsdt.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD_T_Male = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD_Male").Value))
                    {

                        var tsd = Convert.ToDouble(xelitem.Attribute("SD_Male").Value);
                        item.Attribute_SD_Male = tsd.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD_Male = "";
                }


                try
                {

                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean_T_Female").Value))
                    {

                        var tmean_t = Convert.ToDouble(xelitem.Attribute("Mean_T_Female").Value);
                        item.Attribute_Mean_T_Female = tmean_t.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean_T_Female = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("Mean_Female").Value))
                    {

                        var tmean = Convert.ToDouble(xelitem.Attribute("Mean_Female").Value);
                        item.Attribute_Mean_Female = tmean.ToString();

                    }
                }
                catch
                {
                    item.Attribute_Mean_Female = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD_T_Female").Value))
                    {

                        var tsdt = Convert.ToDouble(xelitem.Attribute("SD_T_Female").Value);
                        item.Attribute_SD_T_Female = tsdt.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD_T_Female = "";
                }

                try
                {
                    if (!string.IsNullOrEmpty(xelitem.Attribute("SD_Female").Value))
                    {

                        var tsd = Convert.ToDouble(xelitem.Attribute("SD_Female").Value);
                        item.Attribute_SD_Female = tsd.ToString();

                    }
                }
                catch
                {
                    item.Attribute_SD_Female = "";
                }


                try
                {
                    // Reference alone is checked for null before reading, so a missing attribute
                    // takes the else branch instead of the catch; both give an empty string.
                    if (xelitem.Attribute("Reference") != null)
                    {

                        if (!string.IsNullOrEmpty(xelitem.Attribute("Reference").Value))
                        {

                            var treference = Convert.ToDouble(xelitem.Attribute("Reference").Value);
                            item.Attribute_Reference = treference.ToString();

                        }
                    }
                    else
                    {
                        item.Attribute_Reference = "";
                    }
                }
                catch
                {
                    item.Attribute_Reference = "";
                }
                try
                {
                    // Desc is stored as written, without numeric parsing; a missing attribute
                    // gives an empty string.
                    if (!string.IsNullOrEmpty(xelitem.Attribute("Desc").Value))
                    {
                        item.Desc = xelitem.Attribute("Desc").Value;
                    }
                }
                catch
                {
                    item.Desc = "";
                }


                // The number of PointN child elements read depends on the type; a missing PointN
                // element or Name attribute throws and the item is skipped. A type not listed here
                // keeps the item with no points.
                switch ((CephItemType)Enum.Parse(typeof(CephItemType), xelitem.Attribute("Type").Value))
                {

                    case CephItemType.Item_Angle_3P:
                    case CephItemType.Item_Angle_3P_II:
                    case CephItemType.Item_PointToLine:


                        // Three-point types; the two unused slots are passed as null.
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            null,
                            null
                        );
                        break;

                    case CephItemType.Item_Angle_4P:
                    case CephItemType.Item_Angle_4P_II:
                    case CephItemType.Item_FootDistance:
                    case CephItemType.Item_Ratio_4P:
                        // Four-point types: Point1 to Point4.
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            xelitem.Element("Point4").Attribute("Name").Value,
                            null

                        );
                        break;
                    case CephItemType.Item_Foot_DistanceII:
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            xelitem.Element("Point4").Attribute("Name").Value,
                            xelitem.Element("Point5").Attribute("Name").Value

                        );
                        break;
                    case CephItemType.Item_PointToLine_II:
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            null,
                            null
                        );
                        break;
                    case CephItemType.Item_Vertical_Distance:
                    case CephItemType.Item_PointToPoint_Dis:
                        // Two-point distance types: only Point1 and Point2.
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            null,
                            null,
                            null
                        );
                        break;
                    case CephItemType.Item_Foot_DistanceIII:
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            xelitem.Element("Point4").Attribute("Name").Value,
                            null
                        );
                        break;
                    case CephItemType.Item_Angle_5P:
                    case CephItemType.Item_Angle_5P_II:
                        item.AddPoint(
                            xelitem.Element("Point1").Attribute("Name").Value,
                            xelitem.Element("Point2").Attribute("Name").Value,
                            xelitem.Element("Point3").Attribute("Name").Value,
                            xelitem.Element("Point4").Attribute("Name").Value,
                           
                            xelitem.Element("Point5").Attribute("Name").Value

                        );
                        break;
                    case CephItemType.Item_Ratio_8P:
                        // Eight points exceed the five-slot AddPoint, so they go in through the
                        // list overload in Point1 to Point8 order.
                        var pl8 = new List<string>();
                        pl8.Add(xelitem.Element("Point1").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point2").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point3").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point4").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point5").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point6").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point7").Attribute("Name").Value);
                        pl8.Add(xelitem.Element("Point8").Attribute("Name").Value);
 
                        item.AddPoint(pl8);

                        break;
                }

                // Only items that got this far without an exception are added; the list then
                // follows the order of the elements in the file.
                _itemlist.Add(item);
            }
            catch (Exception exp)
            {
                // The failing element's exception is shown to the user, and loading continues with
                // the next element.
                MessageBox.Show(exp.ToString());
            }
            return nRes;
        }

        /// <summary>
        /// 为每个项目添加点对象
        /// </summary>
        public static int AssociateWithPoints()
        {
            // Returns only the last item's AssociatePoints result; an earlier non-zero result is
            // overwritten. An empty list returns 0.
            int nRes = 0;
            // Point-to-item references are cleared first, so rebuilding them does not leave stale
            // links from items removed or changed since the last association.
            PointXMLHelper.ClearItemRefer();
            for (int i = 0; i < _itemlist.Count; i++)
            {
                nRes = _itemlist[i].AssociatePoints();


            }
            return nRes;
        }

        /// <summary>
        /// 消除方法中的关联
        /// </summary>
        public static int ClearMethodRefer()
        {
            // The flag is false while method names are cleared and set true afterwards; nRes is
            // never changed in between, so the method always returns 0.
            _isAssociateFinish = false;
            int nRes = 0;
            for (int i = 0; i < _itemlist.Count; i++)
            {
                _itemlist[i].ClearMethodNames();
            }

            if (nRes == 0) _isAssociateFinish = true;

            return nRes;
        }

        /// <summary>
        /// 检查是否存在具有给定名称的item
        /// </summary>
        public static bool IsNameExist(string name)
        {
            // Name comparison is exact and case-sensitive; an empty list returns false without
            // searching.
            bool IsResult = false;
            if (_itemlist.Count > 0)
            {
                var result =
                    _itemlist.Where(x => x.Attribute_Name == name).Select(
                        p => { return p; }).ToList();
                if (result.Count > 0)
                    IsResult = true;
                else
                    IsResult = false;
            }
            return IsResult;
        }

        /// <summary>
        /// 按照名称查找项目
        /// </summary>
        public static CephItem QueryByName(string name)
        {
            // Returns the first item whose name matches exactly, or null when none does or the
            // list is empty.
            if (_itemlist.Count <= 0)
                return null;
            var result =
                       _itemlist.Where(x => x.Attribute_Name == name).Select(
                           p => { return p; }).ToList();

            if (result.Count <= 0)
                return null;
            return result[0];
        }

        /// <summary>
        /// 往itemxml 中插入节点
        /// </summary>
        public static bool AddNewItem(CephItem item)
        {
            // Returns false for an empty name or one already in _itemlist. The duplicate check
            // looks only at the in-memory list, not at the file, and a failed load of the file
            // throws to the caller because it happens before the try.
            bool IsSuccess = false;
            if (string.IsNullOrEmpty(item.Attribute_Name))
                return IsSuccess;
            // 检测是否存在重名名称
            if (ItemXMLHelper.IsNameExist(item.Attribute_Name))
                return IsSuccess;


            //打开项目XML文件

            var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
            //获得根节点
            var root = doc.Root;
            // The element mirrors what AddItemsToList reads: the name, type and build-in flag, all
            // statistics, Reference, Desc, and one PointN child per point.
            XElement newitem = new XElement("Item");

            try
            {
                #region Add xml attribute and point description
                //设置xml元素属性
                newitem.SetAttributeValue("Name", item.Attribute_Name);
                // SetAttributeValue with a null value removes or omits the attribute, so a null
                // statistic is absent from the file; on the next load it then becomes an empty
                // string.
                newitem.SetAttributeValue("Type", item.ItemType.ToString());
                newitem.SetAttributeValue("IsBuildIn", item.Attribute_IsBuildIn);
                newitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                newitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                newitem.SetAttributeValue("Mean", item.Attribute_Mean);
                newitem.SetAttributeValue("SD", item.Attribute_SD);

                newitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                newitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                newitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                newitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);
                newitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                newitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                newitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                newitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);
                newitem.SetAttributeValue("Reference", item.Attribute_Reference);
                newitem.SetAttributeValue("Desc", item.Desc);
                //根据不同的参考点个数创建不同项目的参考点节点
                for (int i = 0; i < item.GetPointCount; i++)
                {
                    XElement xelPoint = new XElement("Point" + (i + 1).ToString());
                    xelPoint.SetAttributeValue("Name", item.GetPointName(i));
                    newitem.Add(xelPoint);
                }
                #endregion

                // The file is saved before the list is changed, so if the save throws, _itemlist
                // stays as it was and false is returned.
                root.Add(newitem);
                doc.Save(MethodBasicInfo.ItemXMLFullPath);

                // The item object itself is added, so later edits to it through the caller's
                // reference show in _itemlist.
                _itemlist.Add(item);
                IsSuccess = true;
            }
            catch (Exception)
            {
                IsSuccess = false;
            }
            return IsSuccess;
        }


        /// <summary>
        /// 删除指定名称的item
        /// </summary>
        public static int DeleteItem(string name)
        {
            // Codes: 0 deleted, 1 unknown name or no matching list entry, 2 built-in item, 3 item
            // still used by a method, 5 when the file has no single Item element with that name.
            int nRes = 0;
            // 检测点的名称是否存在
            if (ItemXMLHelper.IsNameExist(name) == false)
            {
                return 1;
            }
            //检查是否是系统自带的项目
            CephItem item = ItemXMLHelper.QueryByName(name);
            // Built-in items are refused before anything changes, in memory or on disk.
            if (item.Attribute_IsBuildIn == 1)
            {
                return 2;
            }
            // 方法是否使用
            if (item.IsItemUsed())
            {
                return 3;
            }

            // Each of the item's points is told to drop it before the file is touched, so these
            // calls have already run even when the removal below fails.
            for (int i = 0; i < item.GetPointCount; i++)
            {
                PointXMLHelper.QueryByName(item.GetPointName(i)).SubOperHappend(item);
            }


            // 删除
            try
            {
                // Single throws InvalidOperationException when the name matches no element or
                // several; that becomes code 5. An Item element without a Name attribute throws a
                // different exception, which is not caught here.
                XDocument doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
                // 选中要移除的节点
                doc.Root.Elements("Item").Where(x => x.Attribute("Name").Value == item.Attribute_Name).Single().Remove();

                //在项目列表中删除
                
                int listindex = -1;
                for (int i = 0; i < _itemlist.Count; i++)
                {
                    if (_itemlist[i].Attribute_Name.Equals(item.Attribute_Name))
                    {
                        listindex = i;
                        break;
                    }
                }
                // The file is saved only when the item was also found in _itemlist, so memory and
                // file change together; otherwise the XML edit is dropped unsaved.
                if (listindex >= 0 && listindex < _itemlist.Count)
                {
                    ItemXMLHelper._itemlist.RemoveAt(listindex);
                    // The point references are removed after the save.
                    doc.Save(MethodBasicInfo.ItemXMLFullPath);
                    //删除点所关联的项目
                    item.RemovePointrefers();
                    nRes = 0;
                }
                else
                {
                    nRes = 1;
                }
                

            }
            catch (ArgumentNullException)
            {
                nRes = 1;
            }
            catch (InvalidOperationException)
            {
                nRes = 5;
            }
            return nRes;
        }

        /// <summary>
        /// 修改指定项目的备注和参考平均值
        /// </summary>
        public static int UpdateInfo(string name, string descnew, string meantnew, string meannew, string sdtnew, string sdnew, string referencenew)
        {
            // Codes: 0 saved, 1 unknown name, 2 and 3 for IsValueValidate results 1 and 2, 4 for
            // any exception while updating.
            int nRes = 0;
            if (!IsNameExist(name))
                return 1;

            // Validation runs before anything changes; any result other than 1 or 2 goes on to the
            // update.
            int vres = CephItem.IsValueValidate(meantnew, meannew, sdtnew, sdnew, referencenew);
            if (vres == 1)
                return 2;
            else if (vres == 2)
                return 3;


            if (nRes == 0)
            {
                try
                {
                    // The in-memory item is changed first, then the file, so a failure in loading
                    // or saving the file (code 4) leaves the list updated but the file not.
                    var item = ItemXMLHelper.QueryByName(name);
                    if (!string.IsNullOrEmpty(meantnew))
                    {
                        // Each value is normalised through a double the same way as in
                        // AddItemsToList; an empty argument clears the field. Only the general
                        // statistics, Reference and Desc change; the male and female values are
                        // left as they are.
                        var mean = Convert.ToDouble(meantnew);
                        item.Attribute_Mean_T = mean.ToString();
                    }
                    else
                    {
                        item.Attribute_Mean_T = "";
                    }

                    if (!string.IsNullOrEmpty(meannew))
                    {
                        var mean = Convert.ToDouble(meannew);
                        item.Attribute_Mean = mean.ToString();
                    }
                    else
                    {
                        item.Attribute_Mean = "";
                    }


                    if (!string.IsNullOrEmpty(sdtnew))
                    {
                        var sd = Convert.ToDouble(sdtnew);
                        item.Attribute_SD_T = sd.ToString();
                    }
                    else
                    {
                        item.Attribute_SD_T = "";
                    }

                    if (!string.IsNullOrEmpty(sdnew))
                    {
                        var sd = Convert.ToDouble(sdnew);
                        item.Attribute_SD = sd.ToString();
                    }
                    else
                    {
                        item.Attribute_SD = "";
                    }

                    if (!string.IsNullOrEmpty(referencenew))
                    {
                        var reference = Convert.ToDouble(referencenew);
                        item.Attribute_Reference = reference.ToString();

                    }
                    else
                    {
                        item.Attribute_Reference = "";
                    }
                    if (!string.IsNullOrEmpty(descnew))
                    {
                        item.Desc = descnew;
                    }
                    else
                    {
                        item.Desc = "";
                    }
                    // Single expects exactly one Item element with this name; none or several
                    // throws and gives code 4.
                    var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
                    var xelitem = doc.Root.Elements("Item").Where(x => x.Attribute("Name").Value == name).Single();
                    xelitem.SetAttributeValue("Desc", item.Desc);
                    xelitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                    xelitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                    xelitem.SetAttributeValue("Mean", item.Attribute_Mean);
                    xelitem.SetAttributeValue("SD", item.Attribute_SD);
                    xelitem.SetAttributeValue("Reference", item.Attribute_Reference);
                    doc.Save(MethodBasicInfo.ItemXMLFullPath);
                }
                catch (Exception)
                {
                    nRes = 4;
                }
            }

            return nRes;
        }

        public static int UpdateInfo(CephItem item)
        {
            // Writes every statistic, Reference and Desc of the given item to the Item element
            // with the same name. Nothing in _itemlist is changed, so the item's fields must
            // already hold the values to keep. Codes: 0 saved, 1 unknown name, 4 on any exception.
            int nRes = 0;
            if (!IsNameExist(item.Attribute_Name))
                return 1;

            if (nRes == 0)
            {
                try
                {
                    //从xml中找到指定的节点并更新
                    var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
                    // The type and point elements in the file are left as they are; only
                    // attributes are rewritten.
                    var xelitem = doc.Root.Elements("Item").Where(x => x.Attribute("Name").Value == item.Attribute_Name).Single();

                    xelitem.SetAttributeValue("Desc", item.Desc);

                    xelitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                    xelitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                    xelitem.SetAttributeValue("Mean", item.Attribute_Mean);
                    xelitem.SetAttributeValue("SD", item.Attribute_SD);

                    xelitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                    xelitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                    xelitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                    xelitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);

                    xelitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                    xelitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                    xelitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                    xelitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);

                    xelitem.SetAttributeValue("Reference", item.Attribute_Reference);

                    doc.Save(MethodBasicInfo.ItemXMLFullPath);
                }
                catch (Exception)
                {
                    nRes = 4;
                }
            }



            return nRes;
        }



        /// <summary>
        /// 修改指定项目的构成点
        /// </summary>
        /// <param name="name">项目名称</param>
        /// <param name="itemtype">项目类型</param>
        /// <param name="p1">第一个构成点</param>
        /// <param name="p2">第二个构成点</param>
        /// <param name="p3">第三个构成点</param>
        /// <param name="p4">第四个构成点</param>
        /// <param name="p5">第五个构成点</param>
        public static int UpdatePoints(string name, CephItemType itemtype, string p1, string p2, string p3, string p4, string p5)
        {
            // Codes: 1 unknown name; 2, 3, 4 and 5 map the IsValidated results listed below; 6 on
            // any exception during the update; 0 on success.
            int nRes = 0;
            //检查指定名称的节点是否存在
            if (ItemXMLHelper.IsNameExist(name) == false)
                return 1;
            //检查构成的参考点是否有重复
            int vres = CephItem.IsValidated(itemtype, p1, p2, p3, p4, p5);
            // IsValidated results 1 and 2 map to 2 and 3; 3, 5, 6, 7 and 8 all map to 4; 4 maps to
            // 5; any other result goes on to the update.
            if (vres == 1)
                return 2;
            else if (vres == 2)
                return 3;
            //寻找第一个类型错误
            if (vres == 3 || vres == 5 || vres == 6 || vres == 7 || vres == 8)
                return 4;
            //寻找第二个类型错误
            if (vres == 4)
                return 5;

            if (nRes == 0)
            {
                try
                {
                    // Only non-empty names that differ from the current one are changed, so
                    // passing null or "" for a slot keeps that point.
                    CephItem item = ItemXMLHelper.QueryByName(name);

                    //找到更改的点位关联的点位置并更改之

                    if (!string.IsNullOrEmpty(p1) && !p1.Equals(item.GetPointName(0)))
                    {
                        item.ChangePoint(0, p1);
                    }
                    if (!string.IsNullOrEmpty(p2) && !p2.Equals(item.GetPointName(1)))
                    {
                        item.ChangePoint(1, p2);
                    }
                    if (!string.IsNullOrEmpty(p3) && !p3.Equals(item.GetPointName(2)))
                    {
                        item.ChangePoint(2, p3);
                    }
                    if (!string.IsNullOrEmpty(p4) && !p4.Equals(item.GetPointName(3)))
                    {
                        item.ChangePoint(3, p4);
                    }

                    if (!string.IsNullOrEmpty(p5) && !p5.Equals(item.GetPointName(4)))
                    {
                        item.ChangePoint(4, p5);
                    }

                    //保存XML文件
                    var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
                    var xelitem = doc.Root.Elements("Item").Where(x => x.Attribute("Name").Value == name).Single();
                    // Each non-empty name is written to its PointN element. An item with fewer
                    // point elements has no such element, and the exception gives code 6 after the
                    // in-memory changes above have already run.
                    if (!string.IsNullOrEmpty(p1))
                        xelitem.Element("Point1").SetAttributeValue("Name", p1);

                    if (!string.IsNullOrEmpty(p2))
                        xelitem.Element("Point2").SetAttributeValue("Name", p2);

                    if (!string.IsNullOrEmpty(p3))
                        xelitem.Element("Point3").SetAttributeValue("Name", p3);

                    if (!string.IsNullOrEmpty(p4))
                        xelitem.Element("Point4").SetAttributeValue("Name", p4);
                    if (!string.IsNullOrEmpty(p5))
                        xelitem.Element("Point5").SetAttributeValue("Name", p5);
                    doc.Save(MethodBasicInfo.ItemXMLFullPath);
                }
                catch (Exception)
                {
                    nRes = 6;
                }
            }

            return nRes;
        }

        /// <summary>
        /// 更改指定项目中的指定参考点
        /// </summary>
        /// <param name="item">"指定项目"</param>
        /// <param name="srcpoint">要删除的点</param>
        /// <param name="destpoint">要添加的点</param>
        private static void ChangePoint(CephItem item, string srcpoint, string destpoint)
        {
            // Moves the item's reference from one point to another: the old point drops it and the
            // new one adds it. Both names must resolve to points.
            PointXMLHelper.QueryByName(srcpoint).SubOperHappend(item);
            PointXMLHelper.QueryByName(destpoint).AddItemRefer(item);
        }


        /// <summary>
        /// 向指定元素中添加新元素
        /// </summary>
        public static bool AddItemToRoot(XElement iroot, List<CephItem> items)
        {
            // Appends one Item element for each item to iroot without saving anything or touching
            // _itemlist. The result reflects only the last item: an empty list returns false, and
            // an earlier failure followed by a success returns true.
            bool IsSuccess = false;
            foreach (CephItem item in items)
            {
                XElement newitem = new XElement("Item");

                try
                {

                    #region Add xml attribute and point description
                    //设置xml元素属性
                    newitem.SetAttributeValue("Name", item.Attribute_Name);
                    newitem.SetAttributeValue("Type", item.ItemType.ToString());
                    newitem.SetAttributeValue("IsBuildIn", item.Attribute_IsBuildIn);
                    newitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                    newitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                    newitem.SetAttributeValue("Mean", item.Attribute_Mean);
                    newitem.SetAttributeValue("SD", item.Attribute_SD);
                    newitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                    newitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                    newitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                    newitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);
                    newitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                    newitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                    newitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                    newitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);
                    newitem.SetAttributeValue("Reference", item.Attribute_Reference);
                    newitem.SetAttributeValue("Desc", item.Desc);
                   

                    //根据不同的参考点个数创建不同项目的参考点节点
                    for (int i = 0; i < item.GetPointCount; i++)
                    {
                        XElement xelPoint = new XElement("Point" + (i + 1).ToString());
                        xelPoint.SetAttributeValue("Name", item.GetPointName(i));
                        newitem.Add(xelPoint);
                    }
                    #endregion

                    // The element is added only after all its attributes and points are set, so a
                    // failing item adds nothing.
                    iroot.Add(newitem);
                    IsSuccess = true;
                }
                catch
                {
                    IsSuccess = false;
                }
            }


            return IsSuccess;
        }

        /// <summary>
        /// 按参考方法中的列表导入的方法
        /// </summary>
        public static bool ImportUpdate(CephItem item)
        {
            // Replaces the Item element of the same name with a freshly built one and saves.
            // _itemlist is not changed.
            bool IsSuccess = false;

            if (string.IsNullOrEmpty(item.Attribute_Name))
                return IsSuccess;

            var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
            var root = doc.Root;

            // Single throws outside the try when the name matches no element or several, so that
            // exception reaches the caller instead of a false result.
            root.Elements("Item").Where(x => x.Attribute("Name").Value == item.Attribute_Name).Single().Remove();




            XElement newitem = new XElement("Item");

            try
            {
                #region Add xml attribute and point description
                //设置xml元素属性
                newitem.SetAttributeValue("Name", item.Attribute_Name);
                newitem.SetAttributeValue("Type", item.ItemType.ToString());
                newitem.SetAttributeValue("IsBuildIn", item.Attribute_IsBuildIn);
                newitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                newitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                newitem.SetAttributeValue("Mean", item.Attribute_Mean);
                newitem.SetAttributeValue("SD", item.Attribute_SD);

                newitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                newitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                newitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                newitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);
                newitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                newitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                newitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                newitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);
                newitem.SetAttributeValue("Reference", item.Attribute_Reference);
                newitem.SetAttributeValue("Desc", item.Desc);
                //根据不同的参考点个数创建不同项目的参考点节点
                for (int i = 0; i < item.GetPointCount; i++)
                {
                    XElement xelPoint = new XElement("Point" + (i + 1).ToString());
                    xelPoint.SetAttributeValue("Name", item.GetPointName(i));
                    newitem.Add(xelPoint);
                }
                #endregion

                // The replacement goes to the end of the root, so the item's position in the file,
                // and in the list after the next load, moves to last.
                root.Add(newitem);
                doc.Save(MethodBasicInfo.ItemXMLFullPath);



                IsSuccess = true;
            }
            catch (Exception)
            {
                IsSuccess = false;
            }


            return IsSuccess;
        }

        public static bool SaveItems(List<CephItem> items)
        {
            // Replaces the Item element of each named item and saves the file once at the end.
            // Unnamed items are skipped. The result reflects only the last item, so an empty
            // filtered list returns false.
            bool IsSuccess = false;

            //打开项目XML文件

            var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
            //获得根节点
            var root = doc.Root;

            // Items with an empty or null name are left out before any element is removed.
            var allitems = items.Where(i => !string.IsNullOrEmpty(i.Attribute_Name)).ToList();

            foreach (var item in allitems)
            {
                // The removal sits outside the try: an item missing from the file makes Single
                // throw and aborts the whole call before the save, so the file stays unchanged.
                root.Elements("Item").Where(x => x.Attribute("Name").Value == item.Attribute_Name).Single().Remove();
                XElement newitem = new XElement("Item");

                try
                {
                    #region Add xml attribute and point description
                    //设置xml元素属性
                    newitem.SetAttributeValue("Name", item.Attribute_Name);
                    newitem.SetAttributeValue("Type", item.ItemType.ToString());
                    newitem.SetAttributeValue("IsBuildIn", item.Attribute_IsBuildIn);
                    newitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                    newitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                    newitem.SetAttributeValue("Mean", item.Attribute_Mean);
                    newitem.SetAttributeValue("SD", item.Attribute_SD);
                    newitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                    newitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                    newitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                    newitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);
                    newitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                    newitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                    newitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                    newitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);
                    newitem.SetAttributeValue("Reference", item.Attribute_Reference);
                    newitem.SetAttributeValue("Desc", item.Desc);
                    //根据不同的参考点个数创建不同项目的参考点节点
                    for (int i = 0; i < item.GetPointCount; i++)
                    {
                        XElement xelPoint = new XElement("Point" + (i + 1).ToString());
                        xelPoint.SetAttributeValue("Name", item.GetPointName(i));
                        newitem.Add(xelPoint);
                    }
                    #endregion

                    root.Add(newitem);


                    IsSuccess = true;
                }
                catch (Exception)
                {
                    IsSuccess = false;
                }
            }

            // The single save writes every replacement at once, even when an item's build step
            // failed and set the result to false.
            doc.Save(MethodBasicInfo.ItemXMLFullPath);
            return IsSuccess;
        }

        public static bool ImportItem(CephItem item)
        {
            // Appends the item to the file without checking for an existing element of the same
            // name, and without adding it to _itemlist. It returns false for an empty name or when
            // building or saving the element throws.
            bool IsSuccess = false;

            if (string.IsNullOrEmpty(item.Attribute_Name))
                return IsSuccess;


            //打开项目XML文件

            var doc = XDocument.Load(MethodBasicInfo.ItemXMLFullPath);
            //获得根节点
            var root = doc.Root;

            XElement newitem = new XElement("Item");

            try
            {
                #region Add xml attribute and point description
                //设置xml元素属性
                newitem.SetAttributeValue("Name", item.Attribute_Name);
                newitem.SetAttributeValue("Type", item.ItemType.ToString());
                newitem.SetAttributeValue("IsBuildIn", item.Attribute_IsBuildIn);
                newitem.SetAttributeValue("Mean_T", item.Attribute_Mean_T);
                newitem.SetAttributeValue("SD_T", item.Attribute_SD_T);
                newitem.SetAttributeValue("Mean", item.Attribute_Mean);
                newitem.SetAttributeValue("SD", item.Attribute_SD);
                newitem.SetAttributeValue("Mean_T_Male", item.Attribute_Mean_T_Male);
                newitem.SetAttributeValue("SD_T_Male", item.Attribute_SD_T_Male);
                newitem.SetAttributeValue("Mean_Male", item.Attribute_Mean_Male);
                newitem.SetAttributeValue("SD_Male", item.Attribute_SD_Male);
                newitem.SetAttributeValue("Mean_T_Female", item.Attribute_Mean_T_Female);
                newitem.SetAttributeValue("SD_T_Female", item.Attribute_SD_T_Female);
                newitem.SetAttributeValue("Mean_Female", item.Attribute_Mean_Female);
                newitem.SetAttributeValue("SD_Female", item.Attribute_SD_Female);
                newitem.SetAttributeValue("Reference", item.Attribute_Reference);
                newitem.SetAttributeValue("Desc", item.Desc);
                //根据不同的参考点个数创建不同项目的参考点节点
                for (int i = 0; i < item.GetPointCount; i++)
                {
                    XElement xelPoint = new XElement("Point" + (i + 1).ToString());
                    xelPoint.SetAttributeValue("Name", item.GetPointName(i));
                    newitem.Add(xelPoint);
                }
                #endregion

                // A name already in the file leaves two Item elements with that name after this
                // call.
                root.Add(newitem);
                doc.Save(MethodBasicInfo.ItemXMLFullPath);



                IsSuccess = true;
            }
            catch (Exception)
            {
                IsSuccess = false;
            }

            return IsSuccess;
        }
    }
}
