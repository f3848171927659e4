/*
 * Draws four red antialiased segments joining consecutive landmarks 0–1, 2–3, 4–5 and 6–7 from
 * pointParents.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    internal class ODIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            // The table is simply 0 through 7, so pointParents needs at least eight entries; it
            // must stay even-length because the loop reads i + 1.
            int[] pointIndex = { 0, 1, 2, 3, 4, 5, 6, 7 };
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
