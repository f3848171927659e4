/*
 * Estimates a single named point from a list of landmark points. GetCaluMethod picks the
 * calculation by CaluType and calls RectangularCenter, which either averages coordinates of the
 * four input points or uses a two-point reference line with PointXMLHelper geometry to locate the
 * point. Every geometric step that fails falls back to the same average.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using QuanoVio.CephNex.Common;
using QuanoVio.CephPro.MethodDataSet; // 引用 PointXMLHelper 所在的命名空间


namespace QuanoVio.CephPro.MethodDataSet
{
    public class CaluMethod
    {
        /// <summary>
        /// Only Rectangular with exactly four points is computed; any other type or count returns a
        /// default visPoint with no name set. No reference line is passed, so RectangularCenter
        /// always takes its averaging branch from here.
        /// </summary>
        public visPoint GetCaluMethod(CaluType type, string PointName, List<visPoint> pointlist)
        {
            visPoint vp = new visPoint();

            switch (type)
            {
                case CaluType.Rectangular:

                    if (pointlist.Count == 4)
                    {
                        vp = RectangularCenter(PointName, pointlist);
                    }
                    break;
                default:
                    break;
            }



            return vp;
        }
        /// <summary>
        /// 长方形对角中心
        /// </summary>
        public visPoint RectangularCenter(string PointName, List<visPoint> points,List<visPoint> FHPoints = null)
        {
            // The name is set before any branch so that every return path carries it.
            visPoint vpoint = new visPoint();
            vpoint.PointName = PointName;

            // Fallback example: points[1].X=10 and points[3].X=30 give X=20, and points[0].Y=5 and
            // points[2].Y=15 give Y=10. X comes only from indices 1 and 3, Y only from 0 and 2.
            if (FHPoints == null || FHPoints.Count < 2)
            {
                // 缺少面部水平线时，使用上下牙合的平均值作为替代
                vpoint.CoordX = (points[1].CoordX + points[3].CoordX) / 2;
                vpoint.CoordY = (points[0].CoordY + points[2].CoordY) / 2;
                return vpoint;
            }

            var pa = new PointF(points[1].CoordX, points[1].CoordY);

            var pc = new PointF(points[3].CoordX, points[3].CoordY);

            var pb = new PointF(points[0].CoordX, points[0].CoordY);

            var pd = new PointF(points[2].CoordX, points[2].CoordY);

            var pA = new PointF(FHPoints[0].CoordX, FHPoints[0].CoordY);

            var pB = new PointF(FHPoints[1].CoordX, FHPoints[1].CoordY);

            #region 转化部分

            // 计算平分线与面部水平线的交点 L1
            PointF pl1 = new PointF();
            if (!PointXMLHelper.GetPointForPara(pA, pB, pb, 0, ref pl1))
            {
                // 如果无法计算出交点 L1，则使用上下牙合的平均值作为替代
                vpoint.CoordX = (points[1].CoordX + points[3].CoordX) / 2;
                vpoint.CoordY = (points[0].CoordY + points[2].CoordY) / 2;
                return vpoint;
            }

            // 计算平分线与面部水平线的交点 L2
            PointF pl2 = new PointF();
            if (!PointXMLHelper.GetPointForPara(pA, pB, pd, 0, ref pl2))
            {
                // 如果无法计算出交点 L2，则使用上下牙合的平均值作为替代
                vpoint.CoordX = (points[1].CoordX + points[3].CoordX) / 2;
                vpoint.CoordY = (points[0].CoordY + points[2].CoordY) / 2;
                return vpoint;
            }

            // 计算垂线与平分线的交点 L3


            var L1 = PointXMLHelper.GetFootPoint(pc, pl1, pb);
            // Each input point a and c is paired with both reference-derived lines, giving four
            // helper points for the two crossing lines below.
            var L2 = PointXMLHelper.GetFootPoint(pc, pl2, pd);

            var L12 = PointXMLHelper.GetFootPoint(pa, pl1, pb);
            var L22 = PointXMLHelper.GetFootPoint(pa, pl2, pd);

            PointF l5 = new PointF();
            // The result is where line L1–L22 crosses line L2–L12; if they have no intersection,
            // the averaged point is returned instead.
            if (!PointXMLHelper.GetLineIntersectPoint(L1, L22, L2, L12, ref l5))
            {
                // 如果无法计算出交点 L3，则使用上下牙合的平均值作为替代
                vpoint.CoordX = (points[1].CoordX + points[3].CoordX) / 2;
                vpoint.CoordY = (points[0].CoordY + points[2].CoordY) / 2;
                return vpoint;
            }

            vpoint.CoordX = l5.X;
            vpoint.CoordY = l5.Y;
            #endregion

            return vpoint;
        }
    }
}
