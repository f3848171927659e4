// Stands in for TinySpline's BSpline (native library, not served): a piecewise cubic Bezier
// spline over the domain [0, 1], written in C#.
using System;
using System.Collections.Generic;

namespace TinySpline
{
    public class BSpline
    {
        private readonly uint dimension;
        // Four control points per segment, each of `dimension` values, segment after segment.
        private readonly double[] ctrlp;
        private readonly int segments;

        private BSpline(double[] ctrlp, uint dimension, int segments)
        {
            this.ctrlp = ctrlp;
            this.dimension = dimension;
            this.segments = segments;
        }

        /// <summary>
        /// The natural cubic spline (zero second derivative at both ends) through the given points,
        /// stored as `dimension` values per point. Each span between two neighbouring points gets an
        /// equal share of the domain [0, 1].
        /// </summary>
        public static BSpline InterpolateCubicNatural(double[] points, uint dimension)
        {
            int d = (int)dimension;
            int n = points.Length / d;
            if (d == 0 || n == 0)
            {
                throw new ArgumentException("at least one point is needed");
            }
            int segs = Math.Max(n - 1, 1);
            var ctrlp = new double[segs * 4 * d];
            for (int k = 0; k < d; k++)
            {
                var p = new double[n];
                for (int i = 0; i < n; i++)
                {
                    p[i] = points[i * d + k];
                }
                var m = SecondDerivatives(p);
                for (int s = 0; s < segs; s++)
                {
                    double p0 = p[s], p1 = n > 1 ? p[s + 1] : p[s];
                    double m0 = m[s], m1 = n > 1 ? m[s + 1] : 0;
                    double start = p1 - p0 - (2 * m0 + m1) / 6;
                    double end = p1 - p0 + (m0 + 2 * m1) / 6;
                    int b = s * 4 * d;
                    ctrlp[b + k] = p0;
                    ctrlp[b + d + k] = p0 + start / 3;
                    ctrlp[b + 2 * d + k] = p1 - end / 3;
                    ctrlp[b + 3 * d + k] = p1;
                }
            }
            return new BSpline(ctrlp, dimension, segs);
        }

        // Solves m[i-1] + 4 m[i] + m[i+1] = 6 (p[i+1] - 2 p[i] + p[i-1]) with m at both ends zero.
        private static double[] SecondDerivatives(double[] p)
        {
            int n = p.Length;
            var m = new double[n];
            if (n < 3)
            {
                return m;
            }
            var c = new double[n];
            var r = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double rhs = 6 * (p[i + 1] - 2 * p[i] + p[i - 1]);
                double denom = 4 - c[i - 1];
                c[i] = 1 / denom;
                r[i] = (rhs - r[i - 1]) / denom;
            }
            for (int i = n - 2; i >= 1; i--)
            {
                m[i] = r[i] - c[i] * m[i + 1];
            }
            return m;
        }

        /// <summary>The point at u in [0, 1] (values outside are clamped).</summary>
        public DeBoorNet Eval(double u)
        {
            int d = (int)dimension;
            double x = Math.Min(Math.Max(u, 0), 1) * segments;
            int s = Math.Min((int)Math.Floor(x), segments - 1);
            double t = x - s;
            var result = new double[d];
            int b = s * 4 * d;
            for (int k = 0; k < d; k++)
            {
                // De Casteljau on the segment's four control points.
                double a0 = ctrlp[b + k], a1 = ctrlp[b + d + k], a2 = ctrlp[b + 2 * d + k], a3 = ctrlp[b + 3 * d + k];
                double b0 = a0 + (a1 - a0) * t, b1 = a1 + (a2 - a1) * t, b2 = a2 + (a3 - a2) * t;
                double c0 = b0 + (b1 - b0) * t, c1 = b1 + (b2 - b1) * t;
                result[k] = c0 + (c1 - c0) * t;
            }
            return new DeBoorNet(u, result);
        }

        /// <summary>`num` points evenly spaced over [0, 1], both ends included, values flattened.</summary>
        public IList<double> Sample(uint num)
        {
            var samples = new List<double>((int)(num * dimension));
            for (uint i = 0; i < num; i++)
            {
                double u = num > 1 ? (double)i / (num - 1) : 0;
                samples.AddRange(Eval(u).Result);
            }
            return samples;
        }
    }
}
