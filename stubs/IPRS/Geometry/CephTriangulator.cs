// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): ear clipping of a
// simple polygon into triangles, three indices into the polygon's (clockwise) vertices each.
using System.Collections.Generic;
using OpenTK;

namespace QuanoVio.SmartVPro.IPRS.Geometry
{
    public class CephTriangulator
    {
        private readonly Vector2[] points;

        public CephTriangulator(CephPolygon polygon)
        {
            points = polygon.Points;
        }

        public int[] Triangulate()
        {
            var result = new List<int>();
            var remaining = new List<int>();
            for (int i = 0; i < points.Length; i++)
                remaining.Add(i);
            int guard = 2 * points.Length;
            while (remaining.Count > 3 && guard-- > 0)
            {
                for (int i = 0; i < remaining.Count; i++)
                {
                    int prev = remaining[(i + remaining.Count - 1) % remaining.Count];
                    int cur = remaining[i];
                    int next = remaining[(i + 1) % remaining.Count];
                    if (!IsEar(prev, cur, next, remaining))
                        continue;
                    result.Add(prev);
                    result.Add(cur);
                    result.Add(next);
                    remaining.RemoveAt(i);
                    break;
                }
            }
            if (remaining.Count == 3)
                result.AddRange(remaining);
            return result.ToArray();
        }

        // A convex corner (clockwise turn) with no other vertex inside its triangle.
        private bool IsEar(int prev, int cur, int next, List<int> remaining)
        {
            Vector2 a = points[prev], b = points[cur], c = points[next];
            if (Cross(a, b, c) >= 0)
                return false;
            foreach (int k in remaining)
            {
                if (k == prev || k == cur || k == next)
                    continue;
                Vector2 p = points[k];
                if (Cross(a, b, p) <= 0 && Cross(b, c, p) <= 0 && Cross(c, a, p) <= 0)
                    return false;
            }
            return true;
        }

        private static float Cross(Vector2 a, Vector2 b, Vector2 c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }
    }
}
