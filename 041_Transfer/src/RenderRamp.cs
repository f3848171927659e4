/*
 * Provides a Windows Forms control that edits a ramp-style transfer function. It draws a histogram
 * background from transBackground and then the draggable ramp points from TransRampPoints on top.
 * Painting, resizing and mouse input are ignored until the full SetParams overload has run,
 * because that call supplies the thresholds, zoom mode, levels and gamma both renderers need.
 * Property setters write each shared setting into both renderers so they keep the same horizontal
 * mapping. When the ramp points signal a change, the control raises its own OnTFUpdate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Transfer
{
    public class RenderRamp : RenderBase
    {
        /// <summary>
        /// 是否进一步的初始化
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Raised with a null sender and null event args, so handlers must read the new state from
        /// properties such as HighLevel, Gamma or ArrayTab.
        /// </summary>
        public event EventHandler OnTFUpdate;

        /// <summary>
        /// Created by a field initializer, so it already exists when either constructor subscribes
        /// to its OnTFUpdate.
        /// </summary>
        private Transfer.TransRampPoints transRampPoints = new Transfer.TransRampPoints();

        public RenderRamp()
        {
            InitializeComponent();
            transRampPoints.OnTFUpdate += new EventHandler(transRampPoints_OnTFUpdate);
        }

        /// <summary>
        /// Relays a ramp-point change to this control's subscribers, and does nothing when no one
        /// is subscribed.
        /// </summary>
        void transRampPoints_OnTFUpdate(object sender, EventArgs e)
        {
            if (this.OnTFUpdate != null)
                this.OnTFUpdate(null, null);
        }
        /// <summary>
        /// Adds the control to the given container before initializing components, so the container
        /// owns its disposal.
        /// </summary>
        public RenderRamp(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            transRampPoints.OnTFUpdate += new EventHandler(transRampPoints_OnTFUpdate);
        }

        #region 属性

        /// <summary>
        /// Upper threshold for color tab
        /// </summary>
        public float HighLevel
        {
            get { return this.transRampPoints.HighLevel; }
        }

        /// <summary>
        /// Lower threshold for color tab
        /// </summary>
        public float LowLevel
        {
            get { return this.transRampPoints.LowLevel; }
        }

        /// <summary>
        /// Left threshold of intensity
        /// </summary>
        public int ThresLeft
        {
            // The chained assignment stores the value as the background's gray-out threshold and
            // also as the ramp points' ThresLeftReserve. This property is write-only.
            set { this.transRampPoints.ThresLeftReserve = this.transBackground.ThresLeft = value; }
        }

        /// <summary>
        /// Right threshold of intensity
        /// </summary>
        public int ThresRight
        {
            set { this.transRampPoints.ThresRightReserve = this.transBackground.ThresRight = value; }
        }

        /// <summary>
        /// Contrast of color tab
        /// </summary>
        public int Contrast
        {
            get { return transRampPoints.Contrast; }
        }

        /// <summary>
        /// Brightness of color tab
        /// </summary>
        public int Brightness
        {
            get { return transRampPoints.Brightness; }
        }

        /// <summary>
        /// Gamma of color tab
        /// </summary>
        public float Gamma
        {
            get { return transRampPoints.Gamma; }
        }

        /// <summary>
        /// Stretch of TF curve in the background
        /// </summary>
        public float Stretch
        {
            set { transBackground.Stretch = value; }
        }

        /// <summary>
        /// Whether the TF curve should zoom in to the color tab
        /// </summary>
        public bool IsZoom
        {
            // Sets zoom on both renderers together so the background curve and the points map
            // intensity to x in the same way.
            set { this.transBackground.IsZoom = this.transRampPoints.IsZoom = value; }
        }

        public ushort[] ArrayTab
        {
            get { return transRampPoints.ArrayTab; }
        }
        #endregion

        #region SetParams Methods

        /// <summary>
        /// Performs the one-time setup that enables painting and input. Both renderers get the same
        /// thresholds, zoom flag and a fixed margin of 20 pixels, so their pixel layouts line up.
        /// After that, levels and gamma are applied and the current size is pushed through SetSize.
        /// </summary>
        public void SetParams(bool isZoom, int thresLeft, int thresRight, float stretch, int highLevel, int lowLevel, float gamma)
        {
            this.transBackground.SetParams(thresLeft, thresRight, stretch, 20, isZoom);
            this.transRampPoints.SetParams(thresLeft, thresRight, isZoom, 20);
            this.transRampPoints.SetParams(highLevel, lowLevel);
            this.transRampPoints.SetParams(gamma);
            this.isInitialized = true;
            // Resizes made before this call returned early in OnResize, so the current Width and
            // Height are applied here explicitly.
            SetSize(this.Width, this.Height);
        }

        /// <summary>
        /// Changes only the ramp levels. It neither repaints nor alters the initialized state.
        /// </summary>
        public void SetParams(int highLevel, int lowLevel)
        {
            this.transRampPoints.SetParams(highLevel, lowLevel);
        }

        public void SetParams(float gamma)
        {
            this.transRampPoints.SetParams(gamma);
        }
        #endregion

        /// <summary>
        /// Draw order sets the stacking: the background polygon first, then the ramp points over
        /// it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Until SetParams has run, even the base painting is skipped.
            if (!this.isInitialized)
                return;
            base.OnPaint(e);

            Graphics grp = e.Graphics;

            this.transBackground.Render(grp);
            this.transRampPoints.Render(grp);
            grp.Flush();
        }

        #region Methods for MouseEvent
        protected override void OnResize(EventArgs eventargs)
        {
            if (!this.isInitialized)
                return;
            base.OnResize(eventargs);
            SetSize(this.Width, this.Height);

        }

        /// <summary>
        /// Mouse events go to the ramp points in client coordinates without conversion; each
        /// handler is a no-op before initialization.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseDown(e);
            this.transRampPoints.OnMouseDown(e);

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseUp(e);            
            this.transRampPoints.OnMouseUp(e);

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseMove(e);
            this.transRampPoints.OnMouseMove(e);
        }

        #endregion

        /// <summary>
        /// Sends the new size to the base class and to both renderers, so hit-testing and drawing
        /// use identical dimensions.
        /// </summary>
        public override void SetSize(int width, int height)
        {
            base.SetSize(width, height);
            this.transBackground.RenderWidth = this.transRampPoints.RenderWidth = width;
            this.transBackground.RenderHeight = this.transRampPoints.RenderHeight = height;
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not when finalizing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
