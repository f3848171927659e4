using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Transfer
{
    /// <summary>
    /// Panel that edits a colour and opacity curve over the shared histogram background; input and
    /// painting are ignored until the first SetParams call.
    /// </summary>
    public class RenderMap : Transfer.RenderBase
    {
        /// <summary>
        /// 是否进一步的初始化
        /// </summary>
        private bool isInitialized;

        public event EventHandler OnTFUpdate;

        private Transfer.TransMapPoints transMapPoints = new Transfer.TransMapPoints();

        public RenderMap()
        {
            InitializeComponent();
            transMapPoints.OnTFUpdate += new EventHandler(transMapPoints_OnTFUpdate);
        }

        /// <summary>
        /// Forwards the point editor's update with null sender and args, so handlers must not rely
        /// on either.
        /// </summary>
        void transMapPoints_OnTFUpdate(object sender, EventArgs e)
        {
            if (this.OnTFUpdate != null)
                this.OnTFUpdate(null, null);
        }
        /// <summary>
        /// Designer constructor: registers with the container before building components, then
        /// wires the same update relay as the default constructor.
        /// </summary>
        public RenderMap(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            transMapPoints.OnTFUpdate += new EventHandler(transMapPoints_OnTFUpdate);
        }

        #region RenderMap中添加的Attributes

        /// <summary>
        /// Stretch of TF curve in the background
        /// </summary>
        public float Stretch
        {
            set { transBackground.Stretch = value; }
        }

        /// <summary>
        /// Whether the TF curve should zoom in to the color map
        /// </summary>
        public bool IsZoom
        {
            // Zoom is set on background and points together so the histogram and the curve share
            // one horizontal scale.
            set { this.transBackground.IsZoom = this.transMapPoints.IsZoom = value; }
        }

        public bool IsAlign
        {
            get { return this.transMapPoints.IsAlign; }
            set { this.transMapPoints.IsAlign = value; }
        }
        /// <summary>
        /// Left threshold of intensity
        /// </summary>
        public int ThresLeft
        {
            // The points editor keeps its own reserve copy of the threshold, so both objects must
            // be set at once or the shaded zones and point limits drift apart.
            set { this.transMapPoints.ThresLeftReserve = this.transBackground.ThresLeft = value; }
        }

        /// <summary>
        /// Right threshold of intensity
        /// </summary>
        public int ThresRight
        {
            set { this.transMapPoints.ThresRightReserve = this.transBackground.ThresRight = value; }
        }

        /// <summary>
        /// If IsAlign is false, then get the contrast of those points from the map.
        /// Otherwise, contrast is 0.
        /// </summary>
        public int Contrast
        {
            get { return transMapPoints.Contrast; }
        }

        /// <summary>
        /// If IsAlign is false, then get the brightness of those points from the map.
        /// Otherwise, brightness is 0.
        /// </summary>
        public int Brightness
        {
            get { return transMapPoints.Brightness; }
        }

        /// <summary>
        /// If IsAlign is false, then get the intensity points of those points from the map.
        /// Otherwise, intensity is null.
        /// </summary>
        public float[] Intensity
        {
            get { return transMapPoints.Intensity; }
        }

        /// <summary>
        /// If IsAlign is false, then get the color points of those points from the map.
        /// Otherwise, color is the whole color map.
        /// </summary>
        public float[] Colors
        {
            get { return transMapPoints.Colors; }
        }

        #endregion

        /// <summary>
        /// Background is drawn first so the curve and its points stay on top of the filled
        /// histogram.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnPaint(e);

            Graphics grp = e.Graphics;

            transBackground.Render(grp);
            transMapPoints.Render(grp);
            
            grp.Flush();
        }

        #region Methods for MouseEvent
        /// <summary>
        /// Resizes before SetParams are skipped; SetParams applies the current size itself.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            if (!this.isInitialized)
                return;
            base.OnResize(eventargs);
            SetSize(this.Width, this.Height);

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseDown(e);
            // The menu position is stored in screen coordinates, taken before the press is
            // forwarded, so any popup opened by the click appears at the cursor.
            Point pointMenu = this.PointToScreen(e.Location);

            this.transMapPoints.PointMenu = pointMenu;

            this.transMapPoints.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseUp(e);
            this.transMapPoints.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseMove(e);
            this.transMapPoints.OnMouseMove(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (!this.isInitialized)
                return;
            base.OnMouseDoubleClick(e);
            this.transMapPoints.OnMouseDoubleClick(e);
        }
        #endregion

        /// <summary>
        /// Both renderers get the full control size; each applies its own margin inside it.
        /// </summary>
        public override void SetSize(int width, int height)
        {
            base.SetSize(width, height);
            this.transBackground.RenderWidth = this.transMapPoints.RenderWidth = width;
            this.transBackground.RenderHeight = this.transMapPoints.RenderHeight = height;
        }

        /// <summary>
        /// The margin of 20 must match in both calls or the curve and histogram are laid out over
        /// different areas. The flag is set last, so painting and mouse handling only start once
        /// every part is configured.
        /// </summary>
        public void SetParams(bool isZoom,int thresLeft, int thresRight, float stretch, bool isAlign, List<PointData> listPointData)
        {
            this.transBackground.SetParams(thresLeft, thresRight, stretch, 20, isZoom);
            this.transMapPoints.SetParams(thresLeft, thresRight, isZoom, 20);
            this.transMapPoints.ListPointData = listPointData;
            this.transMapPoints.IsAlign = isAlign;
            SetSize(this.Width, this.Height);
            this.isInitialized = true;
        }

        public List<Transfer.PointData> ListPointData
        {
            get { return transMapPoints.ListPointData; }

        }

        /// <summary>
        /// Only the level pair is forwarded; this overload does not set the initialized flag.
        /// </summary>
        public void SetParams(int highLevel, int lowLevel)
        {
            this.transMapPoints.SetParams(highLevel, lowLevel);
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
