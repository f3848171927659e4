// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): colours as the
// four floats GL takes.
using System.Drawing;

namespace QuanoVio.SmartVPro.IPRS.Basic
{
    public static class visColor
    {
        /// <summary>
        /// R, G, B, A of the colour, each 0..1.
        /// </summary>
        public static float[] GetDef4f(Color color)
        {
            return new float[] { color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f };
        }
    }
}
