using System;
using System.Drawing;
using System.Windows.Forms;

namespace Transfer
{
    /// <summary>
    /// Window ramp with gamma: the output is 0 up to lowLevel, 4095 from highLevel on, and
    /// ((x - lowLevel) / (highLevel - lowLevel)) ^ gamma * 4095 between. Its two ends are dragged
    /// with the mouse.
    /// </summary>
    class TransRampPoints : TransPoints
    {
        #region << Properties >>
        public float HighLevel
        {
            get { return this.highLevel; }
        }

        public float LowLevel
        {
            get { return this.lowLevel; }
        }

        public float Gamma
        {
            get { return this.gamma; }
        }

        public int RenderWidth
        {
            set { this.renderWidth = value; }
        }

        public int RenderHeight
        {
            set { this.renderHeight = value; }
        }

        /// <summary>
        /// The ramp's slope angle in degrees, clamped to 1..89, as for the colour map. A window
        /// of 2000 gives atan(4096/2000), about 64 degrees.
        /// </summary>
        public int Contrast
        {
            get
            {
                double angle = Math.Atan(4096 / (this.highLevel - this.lowLevel)) / Math.PI * 180;
                int contrast = Convert.ToInt32(angle);
                if (contrast > 89)
                {
                    contrast = 89;
                }
                else if (contrast < 1)
                {
                    contrast = 1;
                }
                return contrast;
            }
        }

        /// <summary>
        /// The ramp's centre intensity, clamped to 0..4095.
        /// </summary>
        public int Brightness
        {
            get
            {
                int brightness = Convert.ToInt32((this.highLevel + this.lowLevel) / 2);
                return Math.Min(Math.Max(brightness, 0), 4095);
            }
        }

        /// <summary>
        /// Lookup table of the ramp, one output value for each of the 4096 intensities.
        /// </summary>
        public ushort[] ArrayTab
        {
            get
            {
                ushort[] arrayTab = new ushort[ARRAYLENGTH];
                for (int i = 0; i < ARRAYLENGTH; i++)
                {
                    arrayTab[i] = Convert.ToUInt16(Output(i));
                }
                return arrayTab;
            }
        }
        #endregion

        #region << Methods >>
        public event EventHandler OnTFUpdate;

        public void SetParams(int highLevel, int lowLevel)
        {
            this.highLevel = highLevel;
            this.lowLevel = lowLevel;
        }

        public void SetParams(float gamma)
        {
            this.gamma = gamma;
        }

        /// <summary>
        /// output of the ramp for an intensity, 0..4095
        /// </summary>
        private float Output(float position)
        {
            if (position <= this.lowLevel)
            {
                return 0;
            }
            if (position >= this.highLevel)
            {
                return 4095;
            }
            return (float)Math.Pow((position - this.lowLevel) / (this.highLevel - this.lowLevel), this.gamma) * 4095;
        }

        private float ScreenX(float position)
        {
            return margin + (position - thresLeft) / (thresRight - thresLeft) * (renderWidth - margin - margin);
        }

        private float ScreenY(float alpha)
        {
            return renderHeight - margin - alpha / 4095 * (renderHeight - margin - margin);
        }

        /// <summary>
        /// Without zoom the full 0..4095 range is shown. With zoom the reserve window is shown.
        /// The curve gets one vertex per pixel column; an end is drawn where it lies in the view.
        /// </summary>
        public void Render(Graphics grp)
        {
            if (!isZoom)
            {
                thresLeft = 0;
                thresRight = 4095;
            }
            else
            {
                thresLeft = thresLeftReserve;
                thresRight = thresRightReserve;
            }
            int width = renderWidth - margin - margin;
            if (width < 1 || thresRight <= thresLeft)
            {
                return;
            }
            PointF[] curve = new PointF[width + 1];
            for (int i = 0; i <= width; i++)
            {
                float position = thresLeft + (float)i / width * (thresRight - thresLeft);
                curve[i] = new PointF(margin + i, ScreenY(Output(position)));
            }
            grp.DrawLines(penLine, curve);

            DrawEnd(grp, this.lowLevel, 0, intChoose == 0);
            DrawEnd(grp, this.highLevel, 4095, intChoose == 1);
        }

        private void DrawEnd(Graphics grp, float position, float alpha, bool chosen)
        {
            if (position < thresLeft || position > thresRight)
            {
                return;
            }
            PointF locPoint = new PointF(ScreenX(position), ScreenY(alpha));
            brushPoints.Color = alpha == 0 ? Color.Black : Color.White;
            grp.FillEllipse(brushPoints, locPoint.X - 5, locPoint.Y - 5, 10, 10);
            grp.DrawEllipse(chosen && m_bChoose ? penChoose : penBrim, locPoint.X - 5, locPoint.Y - 5, 10, 10);
        }

        /// <summary>
        /// A press inside the 10 by 10 pixel box of an end chooses it; the upper end wins.
        /// </summary>
        public void OnMouseDown(MouseEventArgs e)
        {
            intChoose = -1;
            if (Hit(e, this.highLevel, 4095))
            {
                intChoose = 1;
            }
            else if (Hit(e, this.lowLevel, 0))
            {
                intChoose = 0;
            }
            m_bChoose = intChoose != -1;
        }

        private bool Hit(MouseEventArgs e, float position, float alpha)
        {
            float x = ScreenX(position), y = ScreenY(alpha);
            return e.X < x + 5 && e.X > x - 5 && e.Y < y + 5 && e.Y > y - 5;
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            m_bChoose = false;
        }

        /// <summary>
        /// The chosen end follows the cursor along the intensity axis, clamped to the plot, and
        /// stays at least one level away from the other end.
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None || !m_bChoose)
            {
                return;
            }
            int x = Math.Min(Math.Max(e.X, margin), renderWidth - margin);
            float position = thresLeft + (float)(x - margin) / (renderWidth - margin - margin) * (thresRight - thresLeft);
            if (intChoose == 1)
            {
                this.highLevel = Math.Max(position, this.lowLevel + 1);
            }
            else
            {
                this.lowLevel = Math.Min(position, this.highLevel - 1);
            }
            OnTFUpdate(null, null);
        }
        #endregion

        #region << Fields >>
        private const int ARRAYLENGTH = 4096;
        private float highLevel = 4095;
        private float lowLevel = 0;
        private float gamma = 1;
        private int renderWidth;
        private int renderHeight;
        /// <summary>
        /// the end chosen by the mouse: 0 the lower, 1 the upper, -1 none
        /// </summary>
        private int intChoose = -1;
        #endregion
    }
}
