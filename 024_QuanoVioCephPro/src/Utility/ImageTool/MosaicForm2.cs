/*
 * Lets the user hide rectangular regions of an image by filling them solid black, with zoom and
 * pan on the view, and then save the edited bitmap to a target path. OpenImageFile loads the
 * image, keeps an untouched clone for Reset, and fits it into imgpanel. The fitted rectangle
 * InitRect and the scale ratio define a zoom-1, unpanned layout space. The mouse handlers convert
 * screen points into that space before passing them to the current ToolActor. When a mosaic tool
 * reports completion, CurrentToolFinshedFunc maps its rectangle to image pixels and fills it
 * directly into m_baseImage. Saving writes that same working bitmap to the target path and closes
 * the form with DialogResult.Yes.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephPro.Utility.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public partial class MosaicForm2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by the save handler to the bitmap just written to the target path. It is the same
        /// object as m_baseImage, not a copy.
        /// </summary>
        public Bitmap SelectImg { get; set; }

        BufferedGraphicsContext current = BufferedGraphicsManager.Current;
        BufferedGraphics bg;

        /// <summary>
        /// Zoom factor relative to the fitted view. The wheel handler keeps it within 0.5 to 3, and
        /// OpenImageFile, Reset and a panel resize set it back to 1.
        /// </summary>
        float m_zoompara = 1f;

        /// <summary>
        /// Finished annotation tools, drawn over the image on each paint. Mosaic tools are never
        /// added here, because their effect is burned into m_baseImage instead.
        /// </summary>
        List<ToolActor> m_toolslist = new List<ToolActor>();

        private string localImagePath;

        /// <summary>
        /// Output path from the two-argument constructor. When it is blank, the save button closes
        /// the form without writing anything.
        /// </summary>
        private string localtargetPath;

        Font curFont = new Font("微软雅黑", 16);

        /// <summary>
        /// Color handed to each new tool through SetColor. Mosaic fills ignore it and always use
        /// black.
        /// </summary>
        Color m_curColor = Color.Red;

        /// <summary>
        /// Current interaction mode. The Activated handler switches it to Mosaic, and each mode
        /// button changes it and also drops any unfinished tool.
        /// </summary>
        ToolState curToolState = ToolState.None;

        /// <summary>
        /// Tool being drawn right now. It is created on mouse down when null and cleared in
        /// CurrentToolFinshedFunc, so the next press starts a fresh tool.
        /// </summary>
        ToolActor m_curToolactor = null;

        /// <summary>
        /// Working bitmap that mosaic fills modify in place; it is the bitmap that gets painted and
        /// saved.
        /// </summary>
        Bitmap m_baseImage;

        /// <summary>
        /// Copy of the loaded pixels, read only by Reset. Reset clones it again, so this copy stays
        /// unchanged for later resets.
        /// </summary>
        Bitmap m_initImage;

        /// <summary>
        /// Top-left corner of the displayed image in panel pixels. Panning, zooming and refitting
        /// change it.
        /// </summary>
        float m_offsetx, m_offsety;

        /// <summary>
        /// Current on-screen size of the image: the fitted size times m_zoompara.
        /// </summary>
        float destimgwidth;
        float destimgheight;

        /// <summary>
        /// Fitted image rectangle at zoom 1 with no pan. Its origin and ratio are what map tool
        /// coordinates back to image pixels.
        /// </summary>
        RectangleF InitRect;

        int MosicAdaptionPara = 5;

        /// <summary>
        /// Image pixels per panel pixel in the fitted view. It takes the larger of the height and
        /// width ratios, so the whole image fits inside the panel.
        /// </summary>
        float ratio;

        /// <summary>
        /// Mouse position of the previous pan step. It is seeded on mouse down, so the first drag
        /// delta is measured from the press point.
        /// </summary>
        int m_nMouseOldX, m_nMouseOldY;

        /// <summary>
        /// Set when a black rectangle has been filled into the image and cleared by Reset, so a
        /// caller can tell whether the image was changed.
        /// </summary>
        public bool isMosaic;

        public MosaicForm2()
        {
            // Requests double-buffered user painting for the form; the image itself is painted in
            // imgpanel's Paint handler.
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            DesignerI18N();
            // Zoom is wired here in code, because InitializeComponent hooks up imgpanel's paint,
            // mouse button, move and resize handlers but not the wheel.
            imgpanel.MouseWheel += Imgpanel_MouseWheel;
        }

        /// <summary>
        /// Loads sourcePath straight away. With a null or empty source, nothing is loaded and
        /// targetPath is not stored either, so a later save writes nothing.
        /// </summary>
        public MosaicForm2(string sourcePath, string targetPath) : this()
        {
            if (!string.IsNullOrEmpty(sourcePath))
            {
                localImagePath = sourcePath;
                localtargetPath = targetPath;
                // This runs after InitializeComponent through this(), so imgpanel already has its
                // initial size when the fit ratio is computed.
                OpenImageFile(sourcePath);
            }
        }

        /// <summary>
        /// Replaces the designer captions with translated text through I18N. The save button's
        /// tooltip uses a different key from its caption.
        /// </summary>
        private void DesignerI18N()
        {
            btn_Mosaic.Text = I18N.I18N._("马赛克");
            btn_Mosaic.ToolTip = I18N.I18N._("马赛克");
            btn_Reset.Text = I18N.I18N._("重置");
            btn_Reset.ToolTip = I18N.I18N._("重置");
            btn_Trans.Text = I18N.I18N._("平移");
            btn_Trans.ToolTip = I18N.I18N._("平移");
            btn_Save.Text = I18N.I18N._("保存");
            btn_Save.ToolTip = I18N.I18N._("发送");
            simpleButton1.Text = I18N.I18N._("测试导入图像文件");
            this.Text = I18N.I18N._("手动打码");
        }

        /// <summary>
        /// Each wheel event moves the zoom by 0.05 in the direction of Delta, whatever its size,
        /// and the result is then clamped to the range 0.5 to 3.
        /// </summary>
        private void Imgpanel_MouseWheel(object sender, MouseEventArgs e)
        {
            m_zoompara += 0.05f * Math.Sign(e.Delta);
            if (m_zoompara < 0.5f)
            {
                m_zoompara = 0.5f;
            }
            else if (m_zoompara > 3f)
            {
                m_zoompara = 3f;
            }

            // Zooms around the image's current center. For a 700-wide fit at offset 17.5 the
            // center is 367.5; zooming to 1.05 gives width 735 and offset 0, so the center stays
            // at 367.5.
            PointF oldce = new PointF(m_offsetx + destimgwidth / 2f, m_offsety + destimgheight / 2f);

            destimgwidth = InitRect.Width * m_zoompara;
            destimgheight = InitRect.Height * m_zoompara;

            m_offsetx = oldce.X - destimgwidth/2f;
            m_offsety = oldce.Y - destimgheight/2f;

            // Tools store coordinates in the zoom-1, unpanned layout. The offset simplifies to the
            // pan plus half the panel size times (1 - zoom), which keeps the pan-shifted panel
            // center (where the image center sits) fixed. For example, width 735, zoom 1.2 and pan
            // 10 give xoffset 10 + 367.5 * -0.2 = -63.5.
            if (m_toolslist.Count > 0)
            {
                float mousex1 = m_nMouseAcumX, mousey1 = m_nMouseAcumY;
                PointF center = new PointF(mousex1 + imgpanel.Width / 2f, mousey1 + imgpanel.Height / 2f);
                PointF realcenter = new PointF((mousex1 + imgpanel.Width / 2f) * m_zoompara, (mousey1 + imgpanel.Height / 2f) * m_zoompara);
                foreach (ToolActor ac in m_toolslist)
                {
                    ac.m_zoompara = m_zoompara;
                    ac.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                    ac.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                }
            }

            imgpanel.Refresh();
        }

        /// <summary>
        /// Handler of the hidden test button. It loads a user-chosen image but leaves the target
        /// path unchanged.
        /// </summary>
        private void btn_test_Click(object sender, EventArgs e)
        {
            OpenFileDialog opfd = new OpenFileDialog();
            opfd.Filter = "(*.jpg,*.png,*.bmp,*.tif,*.raw)|*.jpg;*.png;*.bmp;*.tif;*.raw";
            if (opfd.ShowDialog() == DialogResult.OK)
            {
                string fn = opfd.FileName;
                localImagePath = fn;
                OpenImageFile(fn);
            }
        }

        /// <summary>
        /// Total accepted pan in panel pixels since the last fit or reset. Together with
        /// m_zoompara, it fixes where tool coordinates land on screen.
        /// </summary>
        float m_nMouseAcumX = 0, m_nMouseAcumY = 0;

        /// <summary>
        /// Setting these does not move the image or the tools. The new value only takes effect the
        /// next time a tool offset is computed.
        /// </summary>
        public float MouseAcumX
        {
            get { return m_nMouseAcumX; }
            set { m_nMouseAcumX = value; }
        }

        public float MouseAcumY
        {
            get { return m_nMouseAcumY; }
            set { m_nMouseAcumY = value; }
        }

        /// <summary>
        /// Returns false and leaves the current image untouched when the file does not exist.
        /// Otherwise it reloads the image, refits it and discards all tools.
        /// </summary>
        public bool OpenImageFile(string imagepath)
        {
            bool result = false;
            if (System.IO.File.Exists(imagepath))
            {
                m_baseImage = ImageUtils.ReadImageFile(imagepath);
                // The clone keeps the loaded pixels for Reset, because mosaic fills write into
                // m_baseImage.
                m_initImage = m_baseImage.Clone() as Bitmap;

                //计算图像铺满窗口的偏移系数，横着还是竖着铺满
                //根据宽高比判断
                float vratio = m_baseImage.Height * 1.0f / imgpanel.Height;
                float hratio = m_baseImage.Width * 1.0f / imgpanel.Width;

                // For a 2000x1500 image in a 735x632 panel, vratio is about 2.37 and hratio about
                // 2.72. Ratio 2.72 then gives a 735x551 view, centered with about 40 pixels above
                // and below.
                ratio = (vratio > hratio) ? vratio : hratio;

                destimgwidth = m_baseImage.Width / ratio;
                destimgheight = m_baseImage.Height / ratio;

                m_offsetx = (imgpanel.Width - destimgwidth) / 2f;
                m_offsety = (imgpanel.Height - destimgheight) / 2f;

                // Records the fitted rectangle, so zoom, reset and the mosaic mapping all refer to
                // the same zoom-1 geometry.
                InitRect = new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight);

                // Pan and zoom start from neutral, so tool offsets computed afterwards come out as
                // zero until the user pans or zooms.
                m_nMouseAcumX = 0f;
                m_nMouseAcumY = 0f;
                m_zoompara = 1f;
                result = true;

                m_toolslist.Clear();
                Invalidate();
                imgpanel.Refresh();//imgPannel需要重绘
            }
            return result;
        }

        /// <summary>
        /// Paints nothing until an image is loaded. After that, it fills the panel black, scales
        /// the whole bitmap into the current view rectangle, and draws the finished tools and then
        /// the in-progress tool on top.
        /// </summary>
        private void imgpanel_Paint(object sender, PaintEventArgs e)
        {
            if (m_baseImage != null)
            {
                Graphics g2 = e.Graphics;
                g2.FillRectangle(Brushes.Black, new Rectangle(0, 0, imgpanel.Width, imgpanel.Height));
                g2.DrawImage(m_baseImage, new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight), new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);
                foreach (ToolActor toolactor in m_toolslist)
                {
                    toolactor.Render(g2);
                }
                if (m_curToolactor != null)
                {
                    m_curToolactor.Render(g2);
                }
            }
        }
        /// <summary>
        /// With the left button held in Trans mode this pans the view. In the drawing modes it
        /// forwards the pointer to the active tool, ignoring points outside the displayed image.
        /// </summary>
        private void imgpanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (curToolState == ToolState.Trans && e.Button == MouseButtons.Left)
            {
                int currentX = e.X;
                int currentY = e.Y;
                int difx = currentX - m_nMouseOldX;
                int dify = currentY - m_nMouseOldY;
                m_nMouseOldX = currentX;
                m_nMouseOldY = currentY;

                // Each axis moves only if at least 5 pixels of the image stay inside the panel on
                // that side, so the image cannot be dragged fully out of view. The two axes are
                // checked independently.
                if (((destimgwidth + m_offsetx + difx > 5) && (m_offsetx + difx < imgpanel.Width - 5)))
                {
                    m_offsetx += difx;
                    // The accepted delta is also added to the pan total and applied to every
                    // finished tool, keeping annotations aligned with the image.
                    m_nMouseAcumX += difx;
                    foreach (ToolActor toolactor in m_toolslist)
                    {
                        toolactor.Translate(difx, 0);
                    }
                }

                if (((destimgheight + m_offsety + dify > 5) && (m_offsety + dify < imgpanel.Height - 5)))
                {
                    m_nMouseAcumY += dify;
                    m_offsety += dify;
                    foreach (ToolActor toolactor in m_toolslist)
                    {
                        toolactor.Translate(0, dify);
                    }
                }

                imgpanel.Refresh();
            }
            // In Trans mode execution continues here, but the switch below does nothing for that
            // mode.
            if (!IsPointInDrawingArea(e.X, e.Y)) //如果没进入画图区域
            {
                return;
            }

            // Same offset derivation as in the wheel handler. The pointer is then divided back
            // into zoom-1 layout coordinates before the tool receives it.
            float mousex1 = m_nMouseAcumX, mousey1 = m_nMouseAcumY;
            PointF center = new PointF(mousex1 + imgpanel.Width / 2f, mousey1 + imgpanel.Height / 2f);
            PointF realcenter = new PointF((mousex1 + imgpanel.Width / 2f) * m_zoompara, (mousey1 + imgpanel.Height / 2f) * m_zoompara);

            switch (curToolState)
            {
                case ToolState.Text:
                case ToolState.Trans:
                    break;
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                    if (m_curToolactor != null)
                    {
                        m_curToolactor.m_zoompara = m_zoompara;
                        m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                        m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                        m_curToolactor.MouseMove((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                        imgpanel.Refresh();
                    }
                    break;
                case ToolState.Mosaic:
                    if (m_curToolactor != null)
                    {
                        m_curToolactor.m_zoompara = m_zoompara;
                        m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                        m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                        m_curToolactor.MouseMove((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                        imgpanel.Refresh();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bounds are inclusive and use the current zoomed and panned view rectangle, not InitRect.
        /// </summary>
        bool IsPointInDrawingArea(int mousex, int mousey)
        {
            if (mousex < m_offsetx || mousey < m_offsety || mousex > (m_offsetx + destimgwidth) || mousey > (m_offsety + destimgheight)) //如果没进入画图区域
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The press position is recorded before any early return, because panning in MouseMove
        /// measures its deltas from it.
        /// </summary>
        private void imgpanel_MouseDown(object sender, MouseEventArgs e)
        {
            m_nMouseOldX = e.X;
            m_nMouseOldY = e.Y;

            if (curToolState == ToolState.Trans) return;
            if (!IsPointInDrawingArea(e.X, e.Y)) //如果没进入画图区域
            {
                return;
            }
            float mousex1 = m_nMouseAcumX, mousey1 = m_nMouseAcumY;
            PointF center = new PointF(mousex1 + imgpanel.Width / 2f, mousey1 + imgpanel.Height / 2f);
            PointF realcenter = new PointF((mousex1 + imgpanel.Width / 2f) * m_zoompara, (mousey1 + imgpanel.Height / 2f) * m_zoompara);
            // Each drawing mode creates, colors and subscribes its tool only on the first press.
            // Later presses feed the same tool until it raises ToolFinishedEvent.
            switch (curToolState)
            {
                case ToolState.Arrow:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new ArrowTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }

                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                    m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.Mosaic:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new MosaicTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }

                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                    m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.HorLines:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new LineTool(LineType.HorizonTal);
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                    m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.VerLines:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new LineTool(LineType.Vertical);
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                    m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.Text:
                    break;
            }
            imgpanel.Refresh();
        }

        /// <summary>
        /// Runs when the active tool raises ToolFinishedEvent. The mode decides whether the tool is
        /// kept as an overlay or applied to the pixels; in every case the current tool is cleared
        /// afterwards.
        /// </summary>
        public void CurrentToolFinshedFunc(object sender)
        {
            switch (curToolState)
            {
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                    ToolActor ac = (ToolActor)sender;
                    m_toolslist.Add(ac);
                    break;
                case ToolState.Text:
                    break;
                case ToolState.Mosaic:
                    var mosaictool = ((MosaicTool)sender);
                   // GetFinalRect receives ratio and the InitRect origin, the two values that link
                   // the layout space to image pixels. The returned rectangle is truncated to
                   // integers and filled black into m_baseImage.
                   var finalrect = mosaictool.GetFinalRect(ratio, InitRect.X, InitRect.Y);
                    MosaicFunc(m_baseImage, (int)finalrect.X, (int)finalrect.Y, (int)finalrect.Width, (int)finalrect.Height, Color.Black);
                    // Focus goes back to the mosaic button after each fill.
                    btn_Mosaic.Focus();
                    break;
                default:
                    break;
            }
            m_curToolactor = null;
        }

        void MosaicFunc(Bitmap img, int startx, int starty, int rectwidth, int rectheight)
        {
            Rectangle selectionRect = new Rectangle(startx, starty, rectwidth, rectheight);
            if (selectionRect.Width <= 0 || selectionRect.Height <= 0)
            {
                return;
            }

            if (selectionRect.X > img.Width || selectionRect.Y > img.Height)
            {
                return;
            }

            if ((selectionRect.X + selectionRect.Width) <= 0 || (selectionRect.Y + selectionRect.Height) <= 0)
            {
                return;
            }

            int tilesize = (selectionRect.Width > selectionRect.Height ? selectionRect.Width : selectionRect.Height) / MosicAdaptionPara;
            if (tilesize <= 1) tilesize = 2;

            for (int y = selectionRect.X; y < selectionRect.X + selectionRect.Width; y += tilesize)
            {
                for (int x = selectionRect.Y; x < selectionRect.Y + selectionRect.Height; x += tilesize)
                {
                    int RR = 0, GG = 0, BB = 0;
                    int n = 0;
                    for (int py = y; py < y + tilesize && py < img.Width; py++)
                        for (int px = x; px < x + tilesize && px < img.Height; px++)
                        {
                            Color tmpColor = img.GetPixel(py, px);
                            RR += tmpColor.R;
                            GG += tmpColor.G;
                            BB += tmpColor.B;
                            n++;
                        }
                    if (n == 0)
                        n = 1;
                    RR /= n;
                    GG /= n;
                    BB /= n;
                    for (int py = y; py < y + tilesize && py < img.Width; py++)
                        for (int px = x; px < x + tilesize && px < img.Height; px++)
                        {
                            Color tmpColor = Color.FromArgb(RR, GG, BB);
                            if (py <= selectionRect.X + selectionRect.Width && px <= selectionRect.Y + selectionRect.Height && py < img.Width && px < img.Height)
                                img.SetPixel(py, px, tmpColor);
                        }
                }
            }
        }

        /// <summary>
        /// Fills the rectangle with customColor through GDI+, which clips drawing to the bitmap. A
        /// rectangle that extends past the image edge is therefore still filled where it overlaps
        /// the image.
        /// </summary>
        void MosaicFunc(Bitmap img, int startx, int starty, int rectwidth, int rectheight, Color customColor)
        {
            
            using (Graphics g = Graphics.FromImage(img))
            {
                Rectangle selectionRect = new Rectangle(startx, starty, rectwidth, rectheight);
                SolidBrush brush = new SolidBrush(customColor);
                g.FillRectangle(brush, selectionRect);
                g.Dispose();
                // Marks the image as changed; only Reset clears this flag.
                isMosaic = true;
            }
        }
        /// <summary>
        /// Refits the image to the new panel size and resets zoom, pan and tool offsets. Zero
        /// offsets at zoom 1 are exactly what the shared offset formula yields with no pan.
        /// </summary>
        private void imgpanel_Resize(object sender, EventArgs e)
        {
            if (m_baseImage != null)
            {
                float vratio = m_baseImage.Height * 1.0f / imgpanel.Height;
                float hratio = m_baseImage.Width * 1.0f / imgpanel.Width;
                ratio = (vratio > hratio) ? vratio : hratio;
                // Width, height and offsets are truncated to whole pixels here. A 700-wide image
                // in a 735-wide panel therefore sits at offset 17 rather than the 17.5 that
                // OpenImageFile computes.
                int w = (int)(m_baseImage.Width / ratio);
                int h = (int)(m_baseImage.Height / ratio);
                m_offsetx = (imgpanel.Width - w) / 2;
                m_offsety = (imgpanel.Height - h) / 2;
                destimgwidth = w;
                destimgheight = h;
                InitRect = new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight);
                m_zoompara = 1f;
                m_nMouseAcumX = 0f;
                m_nMouseAcumY = 0f;
                foreach (ToolActor ac in m_toolslist)
                {
                    ac.xoffset = 0;
                    ac.yoffset = 0;
                    ac.m_zoompara = 1f;
                }
                imgpanel.Refresh();
            }
        }

        /// <summary>
        /// Returns the working bitmap itself, with mosaic fills but without overlay tools, or null
        /// when nothing is loaded. The caller shares this object with the form.
        /// </summary>
        public Bitmap GetFinalImage()
        {
            if (m_baseImage != null)
            {
                Graphics g = Graphics.FromImage(m_baseImage);
                return m_baseImage;
            }
            return null;
        }

        /// <summary>
        /// Drops the half-drawn tool so a mode switch never continues it, and repaints to erase its
        /// preview.
        /// </summary>
        private void ClearUnfinishedTool()
        {
            if (m_curToolactor != null)
                m_curToolactor = null;
            imgpanel.Refresh();          
        }

        private void btn_line_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.HorLines;
            ClearUnfinishedTool();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Title = I18N.I18N._("测试保存到指定位置"),
                InitialDirectory = @"D:\",
                Filter = "jpg| *.jpg"
            };
            sfd.ShowDialog();
            string filepath = sfd.FileName;
            if (string.IsNullOrEmpty(filepath)) return;
            GetFinalImage().Save(filepath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        private void sbtn_cancel_Click(object sender, EventArgs e)
        {
            if (m_toolslist.Count > 0)
            {
                m_toolslist.RemoveAt(m_toolslist.Count - 1);
                imgpanel.Refresh();
            }
            ClearUnfinishedTool();
            switch (curToolState)
            {
                case ToolState.Trans:
                    btn_Trans.Focus();
                    break;
                case ToolState.Mosaic:
                    btn_Mosaic.Focus();
                    break;
                case ToolState.Text:
                    break;
                case ToolState.Arrow:
                    break;
                case ToolState.HorLines:
                    break;
                case ToolState.VerLines:
                    break;
                case ToolState.Angle:
                    break;
                default:
                    break;
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.VerLines;
            ClearUnfinishedTool();
        }

        

        private void sbtn_angle_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Angle;
            ClearUnfinishedTool();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a new bitmap the size of the image, copies m_baseImage into it, and renders the
        /// finished tools in image coordinates using ratio and the InitRect origin. m_baseImage
        /// itself is left unchanged.
        /// </summary>
        public Bitmap GetFinalResult()
        {
            Bitmap bmp = new Bitmap(m_baseImage.Width, m_baseImage.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(m_baseImage, new RectangleF(0, 0, m_baseImage.Width, m_baseImage.Height), new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);
            foreach (ToolActor toolactor in m_toolslist)
            {
                toolactor.RenderToPicture(g, ratio, InitRect.X, InitRect.Y);
            }
            if (m_curToolactor != null)
            {
                m_curToolactor.Render(g);
            }
            g.Dispose();
            return bmp;
        }



        /// <summary>
        /// Every activation returns the form to Mosaic mode, so mosaic is the active tool when the
        /// dialog opens and again whenever it regains focus.
        /// </summary>
        private void MosaicForm_Activated(object sender, EventArgs e)
        {
            btn_Mosaic.Focus();
            curToolState = ToolState.Mosaic;
        }

        /// <summary>
        /// Writes m_baseImage to the target path and only then sets DialogResult.Yes. With no
        /// target path or no image, the form closes without setting a result here.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(localtargetPath))
            {
                SelectImg = GetFinalImage();
                if (SelectImg != null)
                {
                    SelectImg.Save(localtargetPath);
                    DialogResult = DialogResult.Yes;
                }
            }
            Close();
        }

        /// <summary>
        /// Closes with DialogResult.No. Edits are not written to disk.
        /// </summary>
        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Switches to panning: left-button drags in MouseMove now move the view, and presses no
        /// longer start tools.
        /// </summary>
        private void btn_Trans_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Trans;
            ClearUnfinishedTool();
        }

        /// <summary>
        /// Returns to the fitted view and the originally loaded pixels. The mode becomes None, so
        /// drawing resumes only after the mosaic button is pressed or the form is reactivated.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.None;
            ClearUnfinishedTool();
            m_nMouseAcumX = 0;
            m_nMouseAcumY = 0;

            m_zoompara = 1;

            m_offsetx = InitRect.X ;
            m_offsety = InitRect.Y;

            destimgwidth = InitRect.Width;
            destimgheight = InitRect.Height;

            // Finished tools are kept, but their offsets go back to the zoom-1, unpanned values.
            foreach (ToolActor ta in m_toolslist)
            {
                ta.xoffset = 0;
                ta.yoffset = 0;
                ta.m_zoompara = 1;
            }

            // The working bitmap is replaced with a new clone, so m_initImage itself is never
            // written to.
            if (m_baseImage != null && m_initImage != null)
            {
                m_baseImage.Dispose();
                m_baseImage = m_initImage.Clone() as Bitmap;
            }
            imgpanel.Refresh();
            isMosaic = false;
        }

        /// <summary>
        /// In Mosaic mode, if a tool exists and the release point is inside the image, the point is
        /// converted to layout coordinates and handed to the tool through MouseDown, the same call
        /// a press uses. The tool's response determines whether the rectangle is finished.
        /// </summary>
        private void imgpanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (curToolState == ToolState.Mosaic)
            {
                if (!IsPointInDrawingArea(e.X, e.Y)) return;

                if (m_curToolactor == null) return;
                float mousex1 = m_nMouseAcumX, mousey1 = m_nMouseAcumY;
                PointF center = new PointF(mousex1 + imgpanel.Width / 2f, mousey1 + imgpanel.Height / 2f);
                PointF realcenter = new PointF((mousex1 + imgpanel.Width / 2f) * m_zoompara, (mousey1 + imgpanel.Height / 2f) * m_zoompara);
                m_curToolactor.m_zoompara = m_zoompara;
                m_curToolactor.xoffset = center.X - realcenter.X + m_nMouseAcumX * m_zoompara;
                m_curToolactor.yoffset = center.Y - realcenter.Y + m_nMouseAcumY * m_zoompara;
                m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                imgpanel.Refresh();
            }
        }

        /// <summary>
        /// Selects mosaic drawing and discards any tool that was in progress.
        /// </summary>
        private void btn_Mosaic_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Mosaic;
            ClearUnfinishedTool();
        }
    }
}
