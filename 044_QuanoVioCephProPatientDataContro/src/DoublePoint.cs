/*
 * A pair of double coordinates, used for corner positions in drag-limit calculations.
 */
namespace QuanoVio.CephPro.PatientDataControl
{
    public class DoublePoint
    {
        public double X { get; set; }
        public double Y { get; set; }

        public DoublePoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
