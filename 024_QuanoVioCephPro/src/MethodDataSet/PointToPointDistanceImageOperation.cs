/*
 * Draws a point-to-point distance item as one red anti-aliased line between the first two parent
 * points, each resolved to image coordinates through GetPointXY. Any further points are ignored,
 * and SmoothingMode is set to Default afterward.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QuanoVio.CephPro.MethodDataSet
{
    class PointToPointDistanceImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<CephPoint> pointParents)
        {

            CephPoint P1 = pointParents[0];
            CephPoint P2 = pointParents[1];

            PointF p1, p2;

            p1 = GetPointXY(P1);
            p2 = GetPointXY(P2);


            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            g.DrawLine(Pens.Red, new PointF(p1.X, p1.Y), new PointF(p2.X, p2.Y));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

        }
    }
}
