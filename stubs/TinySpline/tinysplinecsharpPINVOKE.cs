// Stands in for TinySpline's SWIG P/Invoke class (native library, not served): the entry points
// the binding's Utils class calls, in C#.
using System;
using System.Runtime.InteropServices;

namespace TinySpline
{
    public static class tinysplinecsharpPINVOKE
    {
        // Knots closer than this count as one.
        private const double KnotEpsilon = 1e-4;

        public static bool Utils_KnotsEqual(double x, double y)
        {
            return Math.Abs(x - y) < KnotEpsilon;
        }

        // Nothing native was allocated, so there is nothing to free.
        public static void delete_Utils(HandleRef handle)
        {
        }

        public static class SWIGPendingException
        {
            // The C# code raises its errors directly, so none is ever left pending.
            public static bool Pending => false;

            public static Exception Retrieve()
            {
                return null;
            }
        }
    }
}
