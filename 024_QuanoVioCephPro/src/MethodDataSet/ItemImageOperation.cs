/*
 * Supplies the shared geometry and drawing base for measurement items. Static helpers work on
 * PointF coordinates to compute angles between vectors, slopes, perpendicular feet, line
 * intersections and points on parallel lines. Subclasses override DrawItem to paint one item on a
 * Graphics from a list of CephPoint parents. They turn each parent into image coordinates through
 * GetPointXY, which returns a point's stored coordinates or, for a computed point, a midpoint
 * built from four named parents found through PointXMLHelper. Font size, half point size and image
 * size are kept in static fields, so values set through their setters are shared by every
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.CephPro.MethodDataSet
{
    class ItemImageOperation
    {
        /// <summary>
        /// Static, like the three fields below, so a value set through its write-only property
        /// applies to every instance and subclass at once.
        /// </summary>
        protected static int fontsize = 15;
        protected static int halfpointsize = 4;
        /// <summary>
        /// Image width and height stay 0 until ImgWidth and ImgHeight are set.
        /// </summary>
        protected static int img_width;
        protected static int img_height;

        public static int FontSize
        {
            set { fontsize = value; }
        }
        public static int HalfPointSize
        {
            set { halfpointsize = value; }
        }
        public static int ImgWidth
        {
            set { img_width = value; }
        }
        public static int ImgHeight
        {
            set { img_height = value; }
        }
        /// <summary>
        /// Returns the angle in degrees from vector1 to vector2, between -180 and 180. The cosine
        /// is the dot product divided by the product of the lengths, and the sign comes from the 2D
        /// cross product. For vector1 (1,0) and vector2 (0,1) the cosine is 0, giving 90; the cross
        /// product 1 is positive, so the result is -90.
        /// </summary>
        public static double AngleBetween(PointF vector1, PointF vector2)
        {
            float length1 = (float)Math.Sqrt(vector1.X * vector1.X + vector1.Y * vector1.Y);
            float length2 = (float)Math.Sqrt(vector2.X * vector2.X + vector2.Y * vector2.Y);

            float value = (vector1.X * vector2.X + vector1.Y * vector2.Y)
              / (length1 * length2);

            // Clamping keeps rounding from pushing Acos out of its domain. A zero-length vector
            // makes value NaN, which passes through the clamp, so the result is NaN.
            value = Math.Max(-1f, Math.Min(1f, value));
            float radianValue = (float)Math.Acos(value);

            if (value == 1) { radianValue = 0; }
            if ((vector1.X * vector2.Y - vector1.Y * vector2.X) > 0)
            {
                radianValue = -1 * radianValue;
            }

            return radianValue * 180 / Math.PI;
        }

        /// <summary>
        /// 计算P1的角度（ 左侧角度为负值，右侧角度为正值）
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <returns></returns>
        public static float[] GetAngleForArc(PointF p1, PointF p2, PointF p3)
        {
            // Both vectors start at p1, so the angles describe the directions from p1 to p2 and
            // from p1 to p3.
            PointF pp1 = new PointF(p2.X - p1.X, p2.Y - p1.Y);
            PointF pp2 = new PointF(p3.X - p1.X, p3.Y - p1.Y);

            // The reference axis is chosen from pp1 alone and then used for pp2 as well. With pp1
            // (1,1) the first branch gives 45. With pp1 (-1,1), AngleBetween against (-1,0) gives
            // -45, and adding 180 gives 135. So both branches measure from the positive x axis
            // toward positive y, the second in the range 0 to 360 instead of -180 to 180.
            if (pp1.X > 0)
            {
                //========= 算x轴正向（1，0）和向量1 的夹角======
                PointF pp3 = new PointF(1, 0);
                float a1 = (float)AngleBetween(pp1, pp3);
                float a2 = (float)AngleBetween(pp2, pp3);

                return new float[] { a1, a2 };
            }
            else
            {
                //========= 算x轴负向（-1，0）和向量1 的夹角======
                PointF pp3 = new PointF(-1, 0);
                float a1 = ((float)AngleBetween(pp1, pp3)) + 180;
                float a2 = ((float)AngleBetween(pp2, pp3)) + 180;

                return new float[] { a1, a2 };
            }
        }

        /// <summary>
        /// 计算P1的角度（ 左侧角度为负值，右侧角度为正值）
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <returns></returns>
        public static float[] GetAngle(PointF p1, PointF p2, PointF p3)
        {
            PointF v1 = new PointF(p1.X, p1.Y);
            PointF v2 = new PointF(p2.X, p2.Y);
            PointF v3 = new PointF(p3.X, p3.Y);

            // The reference direction (20,0) is the positive x axis; its length cancels out in the
            // cosine, so only its direction matters.
            float v1DirX = 20f;
            float v1DirY = 0f;
            float v2X = v2.X - v1.X;
            float v2Y = v2.Y - v1.Y;
            float v3X = v3.X - v1.X;
            float v3Y = v3.Y - v1.Y;

            float dotV1V2 = v2X * v1DirX + v2Y * v1DirY;
            double lengthsV1V2 =
                Math.Sqrt(v2X * v2X + v2Y * v2Y) * Math.Sqrt(v1DirX * v1DirX + v1DirY * v1DirY);
            // Unsigned angle, 0 to 180, between p1→p2 and the x axis. If p2 equals p1 the length
            // product is 0 and the result is NaN.
            double angleV1V2 = Math.Acos(dotV1V2 / lengthsV1V2) * (180 / Math.PI);

            float dotV2V3 = v3X * v2X + v3Y * v2Y;
            double lengthsV2V3 =
                Math.Sqrt(v3X * v3X + v3Y * v3Y) * Math.Sqrt(v2X * v2X + v2Y * v2Y);
            // Unsigned angle at p1 between p1→p2 and p1→p3.
            double angleV2V3 = Math.Abs(Math.Acos(dotV2V3 / lengthsV2V3) * (180 / Math.PI));

            float result1;
            float result2;

            // For p1 (0,0), p2 (1,1) and p3 (1,0), both angles are 45, so the result is {-45, 45}.
            result1 = (float)(-1 * angleV1V2);
            result2 = (float)(angleV2V3);

            return new float[] { result1, result2 };
        }

        /// <summary>
        /// 取成像x,y
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected PointF GetPointXY(CephPoint p)
        {
            PointF pt;
            pt = new PointF();
            // Attribute_IsCompute 0 means the point holds its own coordinates. Any value other
            // than 0 or 1 falls through and returns (0,0).
            if (p.Attribute_IsCompute == 0)
            {
                pt.X = (float)p.X;
                pt.Y = (float)p.Y;

            }
            else if (p.Attribute_IsCompute == 1)
            {
                // Each parent is looked up by name, and BeParentAdd is called on it with this
                // point's name before its coordinates are used.
                CephPoint P1 = PointXMLHelper.QueryByName(p.ParentP1Name);
                P1.BeParentAdd(p.Attribute_Name);

                CephPoint P2 = PointXMLHelper.QueryByName(p.ParentP2Name);
                P2.BeParentAdd(p.Attribute_Name);

                CephPoint P3 = PointXMLHelper.QueryByName(p.ParentP3Name);
                P3.BeParentAdd(p.Attribute_Name);

                CephPoint P4 = PointXMLHelper.QueryByName(p.ParentP4Name);
                P4.BeParentAdd(p.Attribute_Name);

                // X is the midpoint of the second and fourth parents' X, and Y the midpoint of the
                // first and third parents' Y; for example, P2.X 100 and P4.X 140 give X 120.
                pt.X = (float)(P2.X + P4.X) / 2;
                pt.Y = (float)(P1.Y + P3.Y) / 2;
            }
            return pt;
        }

        /// <summary>
        /// 取直线斜率
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static PointF GetKB(PointF p1, PointF p2)
        {
            PointF p11 = new PointF(p1.X, p1.Y);
            PointF p22 = new PointF(p2.X, p2.Y);
            PointF p;
            p = new PointF();
            // The slope goes in X and the intercept in Y. For (0,1) and (2,5), k is 2 and b is 1.
            // Equal X values divide by zero and give an infinite or NaN slope.
            float k = (p11.Y - p22.Y) / (p11.X - p22.X);
            float b = p11.Y - k * p11.X;

            p.X = k;
            p.Y = b;

            return p;
        }

        /// <summary>
        /// 获取点到直线垂足点
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <returns></returns>
        public static PointF GetFootPoint(PointF P1, PointF P2, PointF P3)
        {
            // Line P2-P3 is written as kx - y + c = 0; a vertical P2-P3 is projected
            // horizontally instead.
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            float k = (float)(P3.Y - P2.Y) / (float)(P3.X - P2.X);

            float fA = k;
            float fB = -1;
            float fC = P2.Y - k * P2.X;

            float fM = P1.X;
            float fN = P1.Y;

            // Foot of the perpendicular from (fM, fN) onto fA·x + fB·y + fC = 0; the denominator
            // k²+1 is never 0. For P1 (2,0) and the line (0,0)-(2,2): k is 1 and fC is 0, so x =
            // 2/2 = 1 and y = 2/2 = 1, giving (1,1).
            float x = (fB * fB * fM - fA * fB * fN - fA * fC) / (fA * fA + fB * fB);

            float y = (-fA * fB * fM + fA * fA * fN - fB * fC) / (fA * fA + fB * fB);

            return new PointF(x, y);

        }

        /// <summary>
        /// 获取点到垂线垂足点
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <returns></returns>
        public static PointF GetFootPoint2(PointF P1, PointF P2, PointF P3)
        {
            // Same computation as GetFootPoint: the perpendicular foot of P1 on the line through
            // P2 and P3, with a vertical line handled by keeping P1's Y.
            if (P3.X == P2.X)
            {
                return new PointF(P2.X, P1.Y);
            }
            float k = (float)(P3.Y - P2.Y) / (float)(P3.X - P2.X);

            float fA = k;
            float fB = -1;
            float fC = P2.Y - k * P2.X;

            float fM = P1.X;
            float fN = P1.Y;

            float x = (fB * fB * fM - fA * fB * fN - fA * fC) / (fA * fA + fB * fB);

            float y = (-fA * fB * fM + fA * fA * fN - fB * fC) / (fA * fA + fB * fB);

            return new PointF(x, y);

        }

        /// <summary>
        /// Both bounds are inclusive, so a point exactly at (width, height) counts as inside.
        /// </summary>
        public static bool IsCrossInner(PointF P, int width, int height)
        {
            if (0 <= P.X && P.X <= width && 0 <= P.Y && P.Y <= height)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 计算交点
        /// </summary>
        /// <returns></returns>
        public static PointF GetCrossPoint(PointF P1, PointF P2, PointF P3, PointF P4)
        {
            float l;
            // k and m are the cross product of the two lines' directions with opposite signs. Both
            // are 0 exactly when P1-P2 and P3-P4 are parallel or a pair of points coincides, and
            // the method then returns (0,0) instead of failing.
            float k = (P4.X * P2.Y - P4.X * P1.Y - P3.X * P2.Y + P3.X * P1.Y - P2.X * P4.Y + P2.X * P3.Y + P1.X * P4.Y - P1.X * P3.Y);

            l = (P3.Y * P4.X * P2.X - P4.Y * P3.X * P2.X - P3.Y * P4.X * P1.X + P4.Y * P3.X * P1.X - P1.Y * P2.X * P4.X + P2.Y * P1.X * P4.X + P1.Y * P2.X * P3.X - P2.Y * P1.X * P3.X);

            float x;

            if (k == 0)
            {
                x = 0;
            }
            else
            {
                x = l / k;
            }

            float m = (P4.Y * P2.X - P4.Y * P1.X - P3.Y * P2.X + P1.X * P3.Y - P2.Y * P4.X + P2.Y * P3.X + P1.Y * P4.X - P1.Y * P3.X);

            float n = (-P3.Y * P4.X * P2.Y + P4.Y * P3.X * P2.Y + P3.Y * P4.X * P1.Y - P4.Y * P3.X * P1.Y + P1.Y * P2.X * P4.Y - P1.Y * P2.X * P3.Y - P2.Y * P1.X * P4.Y + P2.Y * P1.X * P3.Y);

            float y;

            if (m == 0)
            {
                y = 0;
            }
            else
            {
                y = n / m;
            }

            // The lines are unbounded. For P1 (0,0), P2 (2,2), P3 (0,2) and P4 (2,0): k and l are
            // 8, m and n are -8, giving (1,1).
            return new PointF(x, y);
        }

        /// <summary>
        /// 判断点是否在线上
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <returns></returns>
        public static bool IsCrossOnLine(PointF P1, PointF P2, PointF P3)
        {
            // Tests only that P3 lies within the inclusive bounding box of P1 and P2, without
            // checking that it is collinear with them. For a point already on line P1-P2, passing
            // means it lies within the segment.
            if (Min(P1.X, P2.X) <= P3.X && Max(P1.X, P2.X) >= P3.X && Min(P1.Y, P2.Y) <= P3.Y && Max(P1.Y, P2.Y) >= P3.Y)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 最大值，最小值

        public static float Min(float x, float y)
        {
            float z;

            if (x <= y)
            {
                z = x;
            }
            else
            {
                // The swap leaves y's original value in x, so z ends as the smaller argument:
                // Min(5,3) sets z to 5, x to 3, y to 5, then z to 3. On a tie, x is returned.
                z = x;
                x = y;
                y = z;
                z = x;

            }

            return z;
        }

        public static float Max(float x, float y)
        {
            float z;

            if (x >= y)
            {
                z = x;
            }
            else
            {
                // Mirrors Min: after the swap z holds the original y, which here is the larger
                // value.
                z = x;
                x = y;
                y = z;
                z = x;

            }

            return z;
        }
        #endregion
        #region 求直线交点
        /// <summary>
        /// 求直线交点
        /// </summary>
        /// <param name="a">线段1起始坐标</param>
        /// <param name="b">线段1终止坐标</param>
        /// <param name="c">线段2起始坐标</param>
        /// <param name="d">线段2终止坐标</param>
        /// <param name="IntersectPoint">交点</param>
        /// <returns>如果相交返回true,不相交返回false</returns>
        protected static bool GetLineIntersectPoint(PointF a, PointF b, PointF c, PointF d,ref PointF IntersectPoint)
        {
            bool result = false;
            // Coincident endpoints define no line, so the method fails before any arithmetic. On
            // every false return, IntersectPoint is left unchanged.
            if(a == b || c== d)
            {
                return false;
            }
            float[] ab = new float[2];
            ab[0] = a.X - b.X;
            ab[1] = a.Y - b.Y;

            float[] cd = new float[2];
            cd[0]=c.X-d.X;
            cd[1]=c.Y-d.Y;

            // A zero cross product means the lines are parallel or collinear, so there is no
            // single intersection.
            if (ab[0] * cd[1] - cd[0] * ab[1] == 0)//ab x cd = 0
            {
                return result;
            }
            // Each row holds the coefficients of one line written as (b.Y-a.Y)x + (a.X-b.X)y = c1.
            // MatrixB is the inverse of this 2x2 matrix, so multiplying it by (c1, c2) solves both
            // equations at once.
            float[,] temp = new float[2, 2];
            temp[0, 0] = b.Y - a.Y;
            temp[0, 1] = a.X - b.X;
            temp[1, 0] = d.Y - c.Y;
            temp[1, 1] = c.X - d.X;

            float[,] MatrixB = new float[2, 2];

            float det_A = temp[0, 0] * temp[1, 1] - temp[0, 1] * temp[1, 0]; //矩阵A 的行列式值

            if (det_A == 0)
            {
                return result;
            }

            MatrixB[0, 0] = temp[1, 1] / det_A;
            MatrixB[0, 1] = -1 * temp[0, 1] / det_A;
            MatrixB[1, 0] = -1 * temp[1, 0] / det_A;
            MatrixB[1, 1] = temp[0, 0] / det_A;


            float c1=-1*(b.X*a.Y-b.Y*a.X);
            float c2=-1*(d.X*c.Y-d.Y*c.X);
            // The lines are treated as unbounded; nothing checks that the point lies within either
            // segment. For a (0,0), b (2,2), c (0,2) and d (2,0): det_A is -8, c1 is 0 and c2 is
            // -4. The inverse rows (0.25, -0.25) and (-0.25, -0.25) then give (1,1).
            IntersectPoint.X = MatrixB[0, 0] * c1 + MatrixB[0, 1] * c2;
            IntersectPoint.Y = MatrixB[1, 0] * c1 + MatrixB[1, 1] * c2;

            result = true;
            return result;
        }
        #endregion
        #region 获取平行直线上某一点
        /// <summary>
        /// 获取平行直线上某一点
        /// </summary>
        /// <param name="a">坐标1</param>
        /// <param name="b">坐标2</param>
        /// <param name="c">所求坐标与坐标3构成的直线平行于坐标1与坐标2构成的直线</param>
        /// <param name="x">求得点的横坐标</param>
        /// <param name="result">求得的位置坐标</param>
        /// <returns>查找失败返回false,查找成功返回true</returns>
        protected static bool GetPointForPara(PointF a,PointF b,PointF c,float x,ref PointF result)
        {
            bool ret = false;
            // X is written before the checks, so on a false return result holds the requested x
            // with its old Y.
            result.X = x;
            // A vertical a-b line has no slope to copy. When x equals c.X, the method also returns
            // false rather than returning c itself.
            if (a.X == b.X)
            {
                return ret;
            }
            if(c.X == x)
            {
                return ret;
            }
            PointF P = new PointF(a.X - b.X, a.Y - b.Y);

            // Takes the line through c with the slope of a-b. For a (0,0), b (2,1), c (1,1) and x
            // 3, P is (-2,-1) and y = 2·(-1)/(-2) + 1 = 2.
            float y = (x - c.X) * P.Y / P.X + c.Y;

            result.X = x;
            result.Y = y;
            ret = true;
            return ret;
        }
        #endregion



        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public virtual void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {
        }


        }
}
