// Stands in for TinySpline's DeBoorNet (native library, not served): the result of evaluating a
// spline at one parameter.
namespace TinySpline
{
    public class DeBoorNet
    {
        internal DeBoorNet(double u, double[] result)
        {
            U = u;
            Result = result;
        }

        public double U { get; }

        /// <summary>The evaluated point, one value per dimension.</summary>
        public double[] Result { get; }
    }
}
