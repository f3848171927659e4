/*
 * Draws four red antialiased segments on the shared Graphics, each joining two landmarks picked
 * from pointParents by a fixed index table.
 */
using System.Drawing;
using QuanoVio.CephNex.EntityVO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace QuanoVio.CephPro.MeasurementMethods
{
    internal class APDIImageOperation : ItemImageOperation
    {
        public override void DrawItem(ref Graphics g, List<PointVO> pointParents)
        {
            // Indices are read in pairs, giving segments 2–3, 1–7, 4–5 and 8–9; pointParents needs
            // at least ten entries, and the table must stay even-length because the loop reads i +
            // 1.
            int[] pointIndex = { 2, 3, 1, 7, 4, 5, 8, 9 };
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
