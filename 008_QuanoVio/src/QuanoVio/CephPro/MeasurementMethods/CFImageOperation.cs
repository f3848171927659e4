/*
 * Draws five red antialiased segments, each joining a pair of landmarks taken from pointParents
 * through a fixed index table.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    internal class CFImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            // The pairs are 0–1, 2–3, 4–5, 8–9 and 14–15, so pointParents needs at least sixteen
            // entries; indices 6, 7 and 10 to 13 are skipped.
            int[] pointIndex = { 0, 1, 2, 3, 4, 5, 8, 9, 14, 15 };
            List<PointF> points = new List<PointF>();

            for (int i = 0; i < pointIndex.Length; i++)
            {
                points.Add(GetPointXY(pointParents[pointIndex[i]]));
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < points.Count; i += 2)
            {
                g.DrawLine(Pens.Red, points[i], points[i + 1]);
            }

            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
