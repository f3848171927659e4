// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): GLU's projection
// between world and window coordinates, computed here from the matrices handed in (column-major,
// as GL keeps them), with no GL context.
namespace QuanoVio.SmartVPro.IPRS.Wrapper
{
    public static class GLU
    {
        public static bool gluProject(double objX, double objY, double objZ, double[] model, double[] proj, int[] view,
            ref double winX, ref double winY, ref double winZ)
        {
            double[] eye = Transform(model, new[] { objX, objY, objZ, 1.0 });
            double[] clip = Transform(proj, eye);
            if (clip[3] == 0.0)
                return false;
            winX = view[0] + view[2] * (clip[0] / clip[3] + 1) / 2;
            winY = view[1] + view[3] * (clip[1] / clip[3] + 1) / 2;
            winZ = (clip[2] / clip[3] + 1) / 2;
            return true;
        }

        public static bool gluUnProject(double winX, double winY, double winZ, double[] model, double[] proj, int[] view,
            ref double objX, ref double objY, ref double objZ)
        {
            double[] inverse = Invert(Multiply(proj, model));
            if (inverse == null)
                return false;
            double[] ndc =
            {
                (winX - view[0]) / view[2] * 2 - 1,
                (winY - view[1]) / view[3] * 2 - 1,
                winZ * 2 - 1,
                1.0
            };
            double[] obj = Transform(inverse, ndc);
            if (obj[3] == 0.0)
                return false;
            objX = obj[0] / obj[3];
            objY = obj[1] / obj[3];
            objZ = obj[2] / obj[3];
            return true;
        }

        // m (column-major) times the column vector v.
        private static double[] Transform(double[] m, double[] v)
        {
            var r = new double[4];
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    r[row] += m[col * 4 + row] * v[col];
            return r;
        }

        // a times b, both column-major.
        private static double[] Multiply(double[] a, double[] b)
        {
            var r = new double[16];
            for (int col = 0; col < 4; col++)
                for (int row = 0; row < 4; row++)
                    for (int k = 0; k < 4; k++)
                        r[col * 4 + row] += a[k * 4 + row] * b[col * 4 + k];
            return r;
        }

        // Gauss-Jordan inverse; null when the matrix is singular.
        private static double[] Invert(double[] m)
        {
            var a = new double[4, 8];
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                    a[row, col] = m[col * 4 + row];
                a[row, row + 4] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                    if (System.Math.Abs(a[row, col]) > System.Math.Abs(a[pivot, col]))
                        pivot = row;
                if (a[pivot, col] == 0.0)
                    return null;
                for (int k = 0; k < 8; k++)
                {
                    double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                }
                double d = a[col, col];
                for (int k = 0; k < 8; k++)
                    a[col, k] /= d;
                for (int row = 0; row < 4; row++)
                {
                    if (row == col) continue;
                    double f = a[row, col];
                    for (int k = 0; k < 8; k++)
                        a[row, k] -= f * a[col, k];
                }
            }
            var r = new double[16];
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    r[col * 4 + row] = a[row, col + 4];
            return r;
        }
    }
}
