/*
 * Draws eight red antialiased segments joining landmark pairs chosen from pointParents by a fixed
 * index table.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    internal class EIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            // The first eight indices match the APDI pairs (2–3, 1–7, 4–5, 8–9); the rest add
            // 14–15, 20–21, 22–23 and 25–26, so pointParents needs at least twenty-seven entries.
            int[] pointIndex = { 2, 3, 1, 7, 4, 5, 8, 9, 14, 15, 20, 21, 22, 23, 25, 26 };
            List<PointF> points = new List<PointF>();

            for (int i = 0; i < pointIndex.Length; i++)
            {
                points.Add(GetPointXY(pointParents[pointIndex[i]]));
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < points.Count; i += 2)
            {
                g.DrawLine( Pens.Red, points[i], points[i + 1]);
            }
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
