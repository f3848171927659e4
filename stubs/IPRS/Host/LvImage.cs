// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): a CT volume loaded
// into native memory by LvImageLoader.
using System;

namespace QuanoVio.SmartVPro.IPRS
{
    public class LvImage
    {
        /// <summary>
        /// Width × Height × Depth signed 16-bit values, slice after slice (AllocHGlobal).
        /// </summary>
        public IntPtr RawDataPtr { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Depth { get; set; }
        public float XSpacing { get; set; }
        public float YSpacing { get; set; }
        public float ZSpacing { get; set; }
    }
}
