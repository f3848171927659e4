using System.Drawing;

namespace Transfer
{
    /// <summary>
    /// Shared part of the curve editors drawn over the histogram: the shown and the reserved
    /// thresholds, zoom, margin, the plot corners and the pens and brushes of the curve.
    /// </summary>
    class TransPoints
    {
        #region << Fields >>
        /// <summary>
        /// distance of the plot from the border of the render area
        /// </summary>
        protected int margin;

        /// <summary>
        /// intensity range shown across the plot
        /// </summary>
        protected int thresLeft;
        protected int thresRight;

        /// <summary>
        /// intensity window chosen by the user, shown across the plot in zoom mode
        /// </summary>
        protected int thresLeftReserve;
        protected int thresRightReserve;

        protected bool isZoom;

        /// <summary>
        /// whether a key is chosen by the mouse
        /// </summary>
        protected bool m_bChoose = false;

        protected PointF pointFleftUp, pointFLeftDown, pointFRightUp, pointFRightDown;

        protected Pen penLine = new Pen(Color.White, 2);
        protected Pen penBrim = new Pen(Color.Black);
        protected Pen penChoose = new Pen(Color.Yellow, 2);
        protected SolidBrush brushPoints = new SolidBrush(Color.White);
        #endregion

        #region << Properties >>
        public int ThresLeftReserve
        {
            set { this.thresLeftReserve = value; }
        }

        public int ThresRightReserve
        {
            set { this.thresRightReserve = value; }
        }

        public bool IsZoom
        {
            set { this.isZoom = value; }
        }
        #endregion

        #region << Methods >>
        /// <summary>
        /// The thresholds of a loaded state are both the shown range and the reserved window.
        /// </summary>
        public void SetParams(int thresLeft, int thresRight, bool isZoom, int margin)
        {
            this.thresLeft = this.thresLeftReserve = thresLeft;
            this.thresRight = this.thresRightReserve = thresRight;
            this.isZoom = isZoom;
            this.margin = margin;
        }
        #endregion
    }
}
