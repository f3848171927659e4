/*
 * Shows an image file scaled to fit a black panel and lets the user pan it, zoom it with the mouse
 * wheel and drag rectangles that pixelate the underlying bitmap, then writes the result to a
 * target path. Loading computes a fit ratio and the image's starting rectangle (InitRect). Zoom
 * and pan then move the drawn rectangle, while the running pan total and zoom factor are pushed
 * into every ToolActor as offsets. Mouse down creates a tool for the current ToolState and mouse
 * move feeds it converted coordinates. The tool's finished event either keeps it in the drawn list
 * or, for mosaic, maps its rectangle back to image pixels and averages blocks in place. Reset
 * swaps in a fresh copy of the untouched image kept at load time.
 */
using DevExpress.XtraEditors;
using QuanoVio.I18N;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    /// <summary>
    /// This is a demo for mosaic tool
    /// </summary>
    public partial class MosaicForm : XtraForm
    {
        /// <summary>
        /// Set by the send button to the same bitmap that was written to the target path, so a
        /// caller reading it after a Yes result gets the pixelated image.
        /// </summary>
        public Bitmap SelectImg { get; set; }

        /// <summary>
        /// 双缓冲
        /// </summary>
        BufferedGraphics bg;
        /// <summary>
        /// 双缓冲上下文
        /// </summary>
        BufferedGraphicsContext current = BufferedGraphicsManager.Current;
        /// <summary>
        /// 记录原始图片的路径
        /// </summary>
        string localImagePath;
        /// <summary>
        /// 记录目标存储位置
        /// </summary>
        string localtargetPath;
        /// <summary>
        /// 缩放比
        /// </summary>
        float m_zoompara = 1f;
        /// <summary>
        /// 当前操作状态
        /// </summary>
        ToolState curToolState = ToolState.None;
        /// <summary>
        /// 当前执行的操作
        /// </summary>
        ToolActor m_curToolactor = null;
        /// <summary>
        /// 存储所有操作列表
        /// </summary>
        List<ToolActor> m_toolslist = new List<ToolActor>();
        /// <summary>
        /// 底层操作像素
        /// </summary>
        Bitmap m_baseImage;
        /// <summary>
        /// 初始像素
        /// </summary>
        Bitmap m_initImage;
        /// <summary>
        /// 画板偏移量
        /// </summary>
        float m_offsetx;
        /// <summary>
        /// Top-left of the drawn image inside the panel, in panel pixels. It is changed by load,
        /// resize, pan, zoom and reset, and used both for painting and for hit testing.
        /// </summary>
        float m_offsety;
        /// <summary>
        /// 图像最终大小
        /// </summary>
        float destimgwidth;
        /// <summary>
        /// Current drawn size: the InitRect size times m_zoompara. The wheel handler keeps it in
        /// step, and load, resize and reset set it back to the InitRect size.
        /// </summary>
        float destimgheight;
        /// <summary>
        /// 图像在画板的真实位置
        /// </summary>
        RectangleF InitRect;
        /// <summary>
        /// 当前图像画板比
        /// </summary>
        float ratio;
        /// <summary>
        /// 记录旧的鼠标位置
        /// </summary>
        int m_nMouseOldX, m_nMouseOldY;
        /// <summary>
        /// 记录平移量
        /// </summary>
        float m_nMouseAcumX, m_nMouseAcumY;
        /// <summary>
        /// 默认字体
        /// </summary>
        Font curFont = new Font("微软雅黑", 16);
        /// <summary>
        /// 默认字体颜色
        /// </summary>
        Color m_curColor = Color.Red;
        /// <summary>
        /// 马赛克自适应参数
        /// </summary>
        private int MosicAdaptionPara = 5;

        /// <summary>
        /// Running total of panning in panel pixels since the last load, resize or reset. The zoom
        /// and mouse handlers fold it into each tool's offset.
        /// </summary>
        public float MouseAcumX { get => m_nMouseAcumX; set => m_nMouseAcumX = value; }
        public float MouseAcumY { get => m_nMouseAcumY; set => m_nMouseAcumY = value; }

        /// <summary>
        /// The style flags make the form paint itself with double buffering. The mouse wheel
        /// handler is attached here rather than in InitializeComponent.
        /// </summary>
        public MosaicForm()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the texts the designer has
            // just assigned.
            DesignerI18N();
            this.imgpanel.MouseWheel += Imgpanel_MouseWheel;
        }

        /// <summary>
        /// 窗体国际化
        /// </summary>
        private void DesignerI18N()
        {
            // Each caption is looked up through I18N._ using its source text as the key.
            labelControl1.Text = I18N.I18N._("当前图像自动打码失败，请手动打码。处理完成后，点击【发送】。");
            sbtn_Mosaic.Text = I18N.I18N._("马赛克");
            sbtn_Mosaic.ToolTip = I18N.I18N._("马赛克");
            sbtn_reset.Text = I18N.I18N._("重置");
            sbtn_reset.ToolTip = I18N.I18N._("重置");
            sbtn_trans.Text = I18N.I18N._("平移");
            sbtn_trans.ToolTip = I18N.I18N._("平移");
            simpleButton2.Text = I18N.I18N._("保存");
            simpleButton2.ToolTip = I18N.I18N._("发送");
            simpleButton1.Text = I18N.I18N._("测试导入图像文件");
            this.Text = I18N.I18N._("手动打码");
        }

        /// <summary>
        /// 带图像地址打开窗口
        /// </summary>
        /// <param name="sourcePath"></param>
        public MosaicForm(string sourcePath, string targetPath) : this()
        {
            // With an empty source path nothing is stored or loaded, so localtargetPath stays null
            // and the send button returns without saving.
            if (!string.IsNullOrEmpty(sourcePath))
            {
                this.localImagePath = sourcePath;
                this.localtargetPath = targetPath;
                // Runs inside the constructor, so the fit is computed against the panel size the
                // layout has at this point; if the panel is resized later, imgpanel_Resize
                // recomputes it.
                OpenImageFile(sourcePath);
            }
        }

        /// <summary>
        /// 图片缩放
        /// </summary>
        private void Imgpanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves the zoom by 0.05 in the wheel's direction, whatever the size
            // of Delta, and the result is clamped to 0.5–3. Example: at 1.00, one notch forward
            // gives 1.05.
            this.m_zoompara += (0.05f * Math.Sign(e.Delta));
            if(this.m_zoompara < 0.5f)
            {
                this.m_zoompara = 0.5f;
            }
            else if(this.m_zoompara > 3f)
            {
                this.m_zoompara = 3f;
            }
            // The new size is taken from InitRect rather than from the current size, and the
            // offsets are shifted so the image's centre stays put. Example: a 700×500 InitRect at
            // zoom 1.05 becomes 735×525, so m_offsetx moves left by 17.5 and m_offsety up by 12.5.
            var cur_center = new PointF(this.m_offsetx + this.destimgwidth/2, this.m_offsety + this.destimgheight/2);
            this.destimgwidth = this.InitRect.Width * m_zoompara;
            this.destimgheight = this.InitRect.Height * m_zoompara;
            this.m_offsetx = cur_center.X - this.destimgwidth / 2;
            this.m_offsety = cur_center.Y - this.destimgheight / 2;

            if (this.m_toolslist.Count > 0)
            {
                // The offset expression reduces to MouseAcum plus half the panel size times (1 −
                // zoom), so tools scale about the panel centre shifted by the pan. Example: a
                // 700-wide panel with no pan at zoom 2 gives xoffset −350.
                var tempx = m_nMouseAcumX;
                var tempy = m_nMouseAcumY;
                var cur_center_pic = new PointF(tempx + imgpanel.Width / 2f, tempy + imgpanel.Height / 2f);
                var cur_center_gp = new PointF((tempx + imgpanel.Width / 2f) * m_zoompara, (tempy + imgpanel.Height / 2f) * m_zoompara);
                foreach (var item in this.m_toolslist)
                {
                    item.m_zoompara = this.m_zoompara;
                    item.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                    item.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                }
            }
            // Refresh repaints at once, so the new zoom shows immediately.
            imgpanel.Refresh();

        }

        /// <summary>
        /// 用来测试的打开图片的位置
        /// </summary>
        private void btn_test_Click(object sender, EventArgs e)
        {
            // Test path: it loads a picked file without setting localtargetPath, so sending
            // afterwards relies on a target path given to the constructor.
            OpenFileDialog odd = new OpenFileDialog();
            odd.Filter = "(*.jpg,*.png,*.bmp,*.tif,*.raw)|*.jpg;*.png;*.bmp;*.tif;*.raw";
            if (odd.ShowDialog() == DialogResult.OK)
            {
                var tempfilepath = odd.FileName;
                this.localImagePath = tempfilepath;
                OpenImageFile(tempfilepath);
            }
        }

        /// <summary>
        /// 打开指定位置图片
        /// </summary>
        /// <param name="imagepath"></param>
        /// <returns></returns>
        public bool OpenImageFile(string imagepath)
        {
            // Returns false and leaves all state untouched when the file is missing.
            var result = false;
            if (System.IO.File.Exists(imagepath))
            {
                // m_baseImage receives every mosaic edit. The clone in m_initImage stays untouched
                // and is what reset copies back.
                this.m_baseImage = ImageUtils.ReadImageFile(imagepath);
                this.m_initImage = m_baseImage.Clone() as Bitmap;
                // The larger of the two image-to-panel ratios is used, so the whole image fits
                // inside the panel.
                var screenheightratio = m_baseImage.Height / (float)imgpanel.Height;
                var screenwidthratio = m_baseImage.Width / (float)imgpanel.Width;
                this.ratio = screenheightratio > screenwidthratio ? screenheightratio : screenwidthratio;
                // Example: a 2000×1500 image in a 735×646 panel gives ratios 2.72 (width) and 2.32
                // (height). The ratio is therefore 2.72, the drawn size 735×551.25, and the
                // centring offsets 0 and 47.375.
                this.destimgwidth = m_baseImage.Width / ratio;
                this.destimgheight = m_baseImage.Height / ratio;
                this.m_offsetx = (imgpanel.Width - destimgwidth) / 2;
                this.m_offsety = (imgpanel.Height - destimgheight) / 2;
                // InitRect is the fitted rectangle at zoom 1 with no pan; reset and the mosaic
                // mapping both measure from it.
                this.InitRect = new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight);
                this.m_nMouseAcumX = 0;
                this.m_nMouseAcumY = 0;
                result = true;
                // Drawn tools belong to the previous image and are dropped.
                m_toolslist.Clear();
                Invalidate();
                imgpanel.Refresh();
            }
            return result;
        }

        /// <summary>
        /// 在这个事件里面绘图
        /// </summary>
        private void imgpanel_Paint(object sender, PaintEventArgs e)
        {
            if (m_baseImage != null)
            {
                Graphics g = e.Graphics;
                // The panel is filled black first, so areas the shrunk or panned image no longer
                // covers are cleared.
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, imgpanel.Width, imgpanel.Height));
                // The whole bitmap is stretched into the current offset and size, so zoom and pan
                // only change this destination rectangle.
                g.DrawImage(m_baseImage, new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight), new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);

                foreach (var tool in m_toolslist)
                {
                    tool.Render(g);
                }

                // The unfinished tool is drawn last, on top of the finished ones.
                if (m_curToolactor != null)
                {
                    this.m_curToolactor.Render(g);
                }
            }
        }

        /// <summary>
        /// 处理鼠标移动
        /// </summary>
        private void imgpanel_MouseMove(object sender, MouseEventArgs e)
        {
            // In pan mode, a left drag moves the image by the mouse delta since the previous
            // event; the starting position was set in MouseDown.
            if (curToolState == ToolState.Trans)
            {
                if (e.Button == MouseButtons.Left)
                {
                    var addx = e.X - m_nMouseOldX;
                    var addy = e.Y - m_nMouseOldY;
                    m_nMouseOldX = e.X;
                    m_nMouseOldY = e.Y;
                    // Each axis moves only if more than 5 panel pixels of the image stay inside
                    // the panel, and drawn tools are translated by the same delta so they stay on
                    // the image. Example: with the right edge at 8, a drag of −4 is refused
                    // because 4 is not above 5.
                    if (destimgwidth + m_offsetx + addx > 5 && m_offsetx + addx < imgpanel.Width - 5)
                    {
                        m_offsetx += addx;
                        m_nMouseAcumX += addx;
                        foreach (var item in m_toolslist)
                        {
                            item.Translate(addx, 0);
                        }
                    }

                    if (destimgheight + m_offsety + addy > 5 && m_offsety + addy < imgpanel.Height - 5)
                    {
                        m_nMouseAcumY += addy;
                        m_offsety += addy;
                        foreach (var item in m_toolslist)
                        {
                            item.Translate(0, addy);
                        }
                    }
                    this.imgpanel.Refresh();
                }
            }
            // Pan mode also reaches this point, but its state has no case in the switch below, so
            // only the drawing tools react to moves inside the image.
            if (!IsPointInDrawingArea(e.X, e.Y)) return;

            var tempx = m_nMouseAcumX;
            var tempy = m_nMouseAcumY;
            var cur_center_pic = new PointF(tempx + imgpanel.Width / 2f, tempy + imgpanel.Height / 2f);
            var cur_center_gp = new PointF((tempx + imgpanel.Width / 2f)*m_zoompara, (tempy + imgpanel.Height / 2f)*m_zoompara);
            switch (curToolState)
            {
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                case ToolState.Mosaic:
                    if (m_curToolactor != null)
                    {
                        this.m_curToolactor.m_zoompara = this.m_zoompara;
                        this.m_curToolactor.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                        this.m_curToolactor.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                        // Panel coordinates become tool coordinates by removing the tool offset
                        // and dividing by the zoom, the same mapping MouseDown uses.
                        this.m_curToolactor.MouseMove((e.X - this.m_curToolactor.xoffset)/m_zoompara, (e.Y - this.m_curToolactor.yoffset)/m_zoompara);
                        imgpanel.Refresh();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 判断鼠标是否处在图像显示区域（避免手残）
        /// </summary>
        /// <param name="mousex"></param>
        /// <param name="mousey"></param>
        /// <returns></returns>
        private bool IsPointInDrawingArea(int mousex, int mousey)
        {
            // Both edges are inclusive, so a point exactly on the image border counts as inside.
            if (mousex < m_offsetx || mousey < m_offsety)
                return false;
            if (mousex > m_offsetx + destimgwidth || mousey > m_offsety + destimgheight)
                return false;
            return true;
        }


        /// <summary>
        /// 处理鼠标按下
        /// </summary>
        private void imgpanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The position is stored before any early return, so a later pan drag measures its
            // first delta from here.
            m_nMouseOldX = e.X;
            m_nMouseOldY = e.Y;
            if (curToolState == ToolState.Trans)
                return;
            if (!IsPointInDrawingArea(e.X, e.Y))
                return;
            var tempx = m_nMouseAcumX;
            var tempy = m_nMouseAcumY;
            var cur_center_pic = new PointF(tempx + imgpanel.Width / 2f, tempy + imgpanel.Height / 2f);
            var cur_center_gp = new PointF((tempx + imgpanel.Width / 2f) * m_zoompara, (tempy + imgpanel.Height / 2f) * m_zoompara);
            switch (curToolState)
            {
                case ToolState.Arrow:
                    // A tool is created only when none is in progress, so successive presses keep
                    // feeding the same tool until it raises ToolFinishedEvent and the handler
                    // clears it.
                    if (m_curToolactor == null)
                    {
                        this.m_curToolactor = new ArrowTool();
                        this.m_curToolactor.SetColor(this.m_curColor);
                        this.m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                        this.m_curToolactor.m_zoompara = this.m_zoompara;
                        this.m_curToolactor.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                        this.m_curToolactor.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                        this.m_curToolactor.MouseDown((e.X - this.m_curToolactor.xoffset) / m_zoompara, (e.Y - this.m_curToolactor.yoffset) / m_zoompara);

                    break;
                // Mosaic uses the same creation and coordinate steps as Arrow; it is the finished
                // event of MosaicTool that triggers the pixelation.
                case ToolState.Mosaic:
                    if (m_curToolactor == null)
                    {
                        this.m_curToolactor = new MosaicTool();
                        this.m_curToolactor.SetColor(this.m_curColor);
                        this.m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                    this.m_curToolactor.m_zoompara = this.m_zoompara;
                    this.m_curToolactor.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                    this.m_curToolactor.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                    this.m_curToolactor.MouseDown((e.X - this.m_curToolactor.xoffset) / m_zoompara, (e.Y - this.m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.HorLines:
                    if (m_curToolactor == null)
                    {
                        this.m_curToolactor = new LineTool(LineType.HorizonTal);
                        this.m_curToolactor.SetColor(this.m_curColor);
                        this.m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                    this.m_curToolactor.m_zoompara = this.m_zoompara;
                    this.m_curToolactor.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                    this.m_curToolactor.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                    this.m_curToolactor.MouseDown((e.X - this.m_curToolactor.xoffset) / m_zoompara, (e.Y - this.m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.VerLines:
                    if (m_curToolactor == null)
                    {
                        this.m_curToolactor = new LineTool(LineType.Vertical);
                        this.m_curToolactor.SetColor(this.m_curColor);
                        this.m_curToolactor.ToolFinishedEvent += CurrentToolFinshedFunc;
                    }
                    this.m_curToolactor.m_zoompara = this.m_zoompara;
                    this.m_curToolactor.xoffset = cur_center_pic.X - cur_center_gp.X + m_nMouseAcumX * m_zoompara;
                    this.m_curToolactor.yoffset = cur_center_pic.Y - cur_center_gp.Y + m_nMouseAcumY * m_zoompara;
                    this.m_curToolactor.MouseDown((e.X - this.m_curToolactor.xoffset) / m_zoompara, (e.Y - this.m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.Text:
                    break;
                default:
                    break;
            }


            // Repaints even when no tool was created, such as in the Text or None states.
            imgpanel.Refresh();
        }

        /// <summary>
        /// 管理绘制的内容
        /// </summary>
        /// <param name="sender"></param>
        public void CurrentToolFinshedFunc(object sender)
        {
            // The branch is chosen by the form's current state, not by the type of the sender.
            switch (curToolState)
            {
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                    // Arrow, line and angle tools are kept and re-rendered on every paint.
                    var actor = (ToolActor)sender;
                    this.m_toolslist.Add(actor);
                    break;
                case ToolState.Mosaic:
                    // The rectangle is mapped back to image pixels using the fit ratio and the
                    // InitRect origin, then baked into m_baseImage. The tool itself is not kept,
                    // so undo cannot remove it and only reset restores those pixels.
                    var rect = ((MosaicTool)sender).GetFinalRect(this.ratio, this.InitRect.X, this.InitRect.Y);
                    MosaicFunc(this.m_baseImage, rect.X, rect.Y, rect.Width, rect.Height);
                    this.sbtn_Mosaic.Focus();
                    break;
                default:
                    break;
            }
            // Clearing the current tool makes the next press start a new one.
            this.m_curToolactor = null;
        }

        /// <summary>
        /// 此处完成马赛克操作
        /// </summary>
        private void MosaicFunc(Bitmap img, int startx, int starty, int rectwidth, int rectheight)
        {
            Rectangle exchangedRegion = new Rectangle(startx, starty, rectwidth, rectheight);
            //基本差错检测，如果打的位置坐标以及尺寸无效，则退出
            if (exchangedRegion.Width <= 0 || exchangedRegion.Height <= 0) return;
            // Regions starting past the image or ending before it are dropped. A region
            // overlapping the right or bottom edge goes on, and the loops below stop at those
            // image bounds.
            if (exchangedRegion.X > img.Width || exchangedRegion.Y > img.Height) return;
            if (exchangedRegion.X + exchangedRegion.Width <= 0 ||
                exchangedRegion.Y + exchangedRegion.Height <= 0)
                return;

            // Block size is the region's longer side divided by MosicAdaptionPara, with a minimum
            // of 2. Example: a 200×80 region gives 40-pixel blocks, while an 8×3 region gives 8/5
            // = 1, which is raised to 2.
            int mosaic_size = (exchangedRegion.Width > exchangedRegion.Height ? exchangedRegion.Width : exchangedRegion.Height) / this.MosicAdaptionPara;
            if (mosaic_size <= 1)
            {
                mosaic_size = 2;
            }
            // Blocks are laid from the region's top-left corner. The last row and column of blocks
            // may extend past the region, and their average includes those outside pixels that lie
            // within the image.
            for (int i = exchangedRegion.X; i < (exchangedRegion.X + exchangedRegion.Width); i += mosaic_size)
                for (int j = exchangedRegion.Y; j < (exchangedRegion.Y + exchangedRegion.Height); j += mosaic_size)
                {
                    int _r = 0, _g = 0, _b = 0, _count = 0;
                    //求当前一个像素格内所有的平均颜色值
                    for (int m = i; m < (i + mosaic_size) && m < img.Width; m++)
                    {
                        for (int n = j; n < (j + mosaic_size) && n < img.Height; n++)
                        {
                            Color tmpColor = img.GetPixel(m, n);
                            _r += tmpColor.R;
                            _g += tmpColor.G;
                            _b += tmpColor.B;
                            _count++;
                        }
                    }
                    // A block can hold no pixels when it starts at or past the image's right or
                    // bottom edge; this guard avoids dividing by zero.
                    if (_count == 0)
                    {
                        _count = 1;
                    }
                    _r = _r / _count;
                    _g = _g / _count;
                    _b = _b / _count;

                    // 将矩形框选中的图片设置为马赛克效果
                    for (int m = i; m < (i + mosaic_size) && m < img.Width; m++)
                    {
                        for (int n = j; n < (j + mosaic_size) && n < img.Height; n++)
                        {
                            // The averaged colour is opaque, because FromArgb with three
                            // components sets alpha to 255.
                            var finalcolor = Color.FromArgb(_r, _g, _b);
                            // Only pixels up to and including the region's right and bottom bound
                            // are written, so the part of an overhanging block beyond that bound
                            // keeps its colours.
                            if (m <= exchangedRegion.X + exchangedRegion.Width
                                && n <= exchangedRegion.Y + exchangedRegion.Height
                                && m < img.Width && n < img.Height)
                            {
                                img.SetPixel(m, n, finalcolor);
                            }
                        }
                    }
                }
        }


        /// <summary>
        /// 重新计算位置参数
        /// </summary>
        private void imgpanel_Resize(object sender, EventArgs e)
        {
            if (m_baseImage != null)
            {
                var screenheightratio = m_baseImage.Height / (float)imgpanel.Height;
                var screenwidthratio = m_baseImage.Width / (float)imgpanel.Width;
                this.ratio = screenheightratio > screenwidthratio ? screenheightratio : screenwidthratio;
                // Mirrors the fit in OpenImageFile but truncates the drawn size to whole pixels,
                // and the offsets then use integer division.
                var width = (int)(m_baseImage.Width / ratio);
                var height = (int)(m_baseImage.Height / ratio);
                this.m_offsetx = (imgpanel.Width - width) / 2;
                this.m_offsety = (imgpanel.Height - height) / 2;
                this.destimgwidth = width;
                this.destimgheight = height;
                this.InitRect = new RectangleF(m_offsetx, m_offsety, width, height);
                // A resize also discards zoom and pan, and puts each drawn tool back to zero
                // offset and zoom 1.
                this.m_zoompara = 1f;
                this.m_nMouseAcumX = 0;
                this.m_nMouseAcumY = 0;
                foreach (var item in this.m_toolslist)
                {
                    item.xoffset = 0;
                    item.yoffset = 0;
                    item.m_zoompara = 1f;
                }
                imgpanel.Refresh();
            }
        }

        /// <summary>
        /// 获取最终图像
        /// </summary>
        /// <returns></returns>
        public Bitmap GetFinalImage()
        {
            // Returns the live m_baseImage rather than a copy. Mosaic edits are already in its
            // pixels, but drawn tools in m_toolslist are not included.
            if (m_baseImage != null)
            {
                Graphics g = System.Drawing.Graphics.FromImage(m_baseImage);
                return m_baseImage;
            }
            return null;
        }

        /// <summary>
        /// 清除未完成的工具
        /// </summary>
        private void ClearUnfinishedTool()
        {
            // Drops the tool in progress without adding it to the list, so switching modes
            // discards a half-drawn shape.
            if (m_curToolactor != null)
            {
                this.m_curToolactor = null;
            }
            imgpanel.Refresh();
        }



        /// <summary>
        /// 画横线
        /// </summary>
        private void btn_line_Click(object sender, EventArgs e)
        {
            // Like every mode switch, this also drops any tool in progress.
            this.curToolState = ToolState.HorLines;
            ClearUnfinishedTool();
        }

        /// <summary>
        /// 测试将图片保存到指定位置
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog()
            {
                Title = I18N.I18N._("测试保存到指定位置"),
                InitialDirectory = @"D:\",
                Filter = "jpg| *.jpg"
            };
            sfd.ShowDialog();
            string filepath = sfd.FileName;
            // An empty FileName, as after cancelling the dialog, means nothing is saved.
            if (String.IsNullOrEmpty(filepath))
            {
                return;
            }
            GetFinalImage().Save(filepath, ImageFormat.Jpeg);
        }

        /// <summary>
        /// 发送打码后的问题
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 撤销一步操作
        /// </summary>
        private void sbtn_cancel_Click(object sender, EventArgs e)
        {
            // Removes only the newest drawn tool; mosaic edits are already in the bitmap and are
            // not affected.
            if (m_toolslist.Count > 0)
            {
                m_toolslist.RemoveAt(m_toolslist.Count - 1);
                this.imgpanel.Refresh();

            }
            ClearUnfinishedTool();
            // Focus goes back to the button of the active mode.
            switch (this.curToolState)
            {
                case ToolState.Trans:
                    this.sbtn_trans.Focus();
                    break;
                case ToolState.Mosaic:
                    this.sbtn_Mosaic.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 测试画线
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.curToolState = ToolState.VerLines;
            ClearUnfinishedTool();
        }

        /// <summary>
        /// 画角度
        /// </summary>
        private void sbtn_angle_Click(object sender, EventArgs e)
        {
            this.curToolState = ToolState.Angle;
            ClearUnfinishedTool();
        }

        /// <summary>
        /// 窗体大小变化影响了
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 平移工具切换
        /// </summary>
        private void sbtn_trans_Click(object sender, EventArgs e)
        {
            this.curToolState = ToolState.Trans; ClearUnfinishedTool();
        }

        /// <summary>
        /// 恢复原图
        /// </summary>
        private void sbtn_reset_Click(object sender, EventArgs e)
        {
            // Returns the view to the fitted rectangle at zoom 1 with no pan. No mode is active
            // afterwards until one is picked again or the form is reactivated.
            this.curToolState = ToolState.None; ClearUnfinishedTool();
            this.m_nMouseAcumX = 0;
            this.m_nMouseAcumY = 0;
            this.m_zoompara = 1;
            m_offsetx = InitRect.X;
            m_offsety = InitRect.Y;
            destimgwidth = InitRect.Width;
            destimgheight = InitRect.Height;
            foreach (var item in this.m_toolslist)
            {
                item.xoffset = 0;
                item.yoffset = 0;
                item.m_zoompara = 1f;
            }
            // The edited bitmap is disposed and replaced by a fresh clone, so m_initImage itself
            // is never edited.
            this.m_baseImage?.Dispose();
            this.m_baseImage = this.m_initImage?.Clone() as Bitmap;
            imgpanel.Refresh();
        }

        /// <summary>
        /// 获取修改后的图
        /// </summary>
        /// <returns></returns>
        public Bitmap GetFinalResult()
        {
            // Builds a new bitmap of the image's pixel size and copies the edited image into it.
            // Each drawn tool is then rendered in image pixels using the fit ratio and InitRect
            // origin, and the tool in progress with its screen-space Render.
            Bitmap stretchImage = new Bitmap(m_baseImage.Width, m_baseImage.Height);
            Graphics g = Graphics.FromImage(stretchImage);
            g.DrawImage(m_baseImage, new RectangleF(0, 0, m_baseImage.Width, m_baseImage.Height), new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);
            foreach (var item in this.m_toolslist)
            {
                item.RenderToPicture(g,this.ratio,this.InitRect.X,this.InitRect.Y);
            }
            if (m_curToolactor != null)
                this.m_curToolactor.Render(g);
            g.Dispose();
            return stretchImage;
        }

        /// <summary>
        /// 发送打码后的图像
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Saving needs both an image and a target path; otherwise the form stays open and
            // DialogResult is unchanged.
            this.SelectImg = GetFinalImage();
            if (this.SelectImg == null || string.IsNullOrEmpty(this.localtargetPath))
                return;
            this.SelectImg.Save(this.localtargetPath);
            // Yes is the result reported to whoever showed the form.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 窗体激活后互动
        /// </summary>
        private void MosaicForm_Activated(object sender, EventArgs e)
        {
            // Runs on each activation, so returning to the form always puts it back into mosaic
            // mode.
            this.sbtn_Mosaic.Focus();
            this.curToolState = ToolState.Mosaic;
        }

        /// <summary>
        /// 选中马赛克
        /// </summary>
        private void sbtn_Mosaic_Click(object sender, EventArgs e)
        {
            // Clears any tool in progress, so the next press starts a fresh mosaic rectangle.
            this.curToolState = ToolState.Mosaic;
            ClearUnfinishedTool();
        }
    }
}
