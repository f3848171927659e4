/*
 * Shows one image at a time fitted into imgpanel and lets the user draw annotations over it, pan
 * and zoom the view, and export the result at the image's own pixel size. A mouse press on the
 * image creates a ToolActor for the current ToolState if none is in progress, and later presses
 * and moves are passed to it in unzoomed tool coordinates. When the actor raises
 * ToolFinishedEvent, CurrentToolFinshedFunc keeps it in m_toolslist, or, for the mosaic tool,
 * writes averaged pixel blocks straight into m_baseImage. Paint draws the base image into the
 * rectangle held by m_offsetx, m_offsety, destimgwidth and destimgheight, then each kept actor and
 * the one in progress; the paint, mouse, wheel, resize and reset paths all share these view fields
 * and must update them together. Browsing walks three parallel lists by currentindex, and a slot
 * with no path is requested through GetImagepathByIndexEvent and filled later by ReceiveImagePath.
 */
using DevExpress.XtraEditors;
using QuanoVio.I18N;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    /// <summary>
    /// 截图工具~
    /// </summary>
    public partial class ImageToolForm : XtraForm
    {
        /// <summary>
        /// Holds the last bitmap built by GetFinalResult when the send button is pressed. It is a
        /// new bitmap each time, separate from m_baseImage.
        /// </summary>
        public Bitmap SelectImg { get; set; }

        private BufferedGraphics bg = null;

        /// <summary>
        /// Raised with the index of a neighbouring image whose path is still empty. The handler is
        /// expected to deliver the path back through ReceiveImagePath.
        /// </summary>
        public GetImagepathByIndexEventHandler GetImagepathByIndexEvent;


        /// <summary>
        /// Receives the composed bitmap from simpleButton2_Click. It is only invoked when a handler
        /// is attached.
        /// </summary>
        public Action<Bitmap> SendImageWithToolEvent;
        BufferedGraphicsContext current = BufferedGraphicsManager.Current;
        /// <summary>
        /// Selects which tool a press on the image creates. It is also used to route the finish
        /// callback and the undo refocus. None and Trans create no actor.
        /// </summary>
        ToolState curToolState = ToolState.None;

        /// <summary>
        /// Kept between 0.5 and 3 by the wheel handler. Resize, reset and image changes set it back
        /// to 1.
        /// </summary>
        float m_zoompara = 1;//图像缩放因子

        /// <summary>
        /// Holds the annotation currently being drawn and is null between gestures.
        /// CurrentToolFinshedFunc and ClearUnfinishedTool set it back to null, so the next press
        /// builds a fresh actor.
        /// </summary>
        ToolActor m_curToolactor = null;//当前激活的工具

        /// <summary>
        /// Finished annotations in the order they were completed. Undo removes the last one, and
        /// opening another image clears the list.
        /// </summary>
        List<ToolActor> m_toolslist = new List<ToolActor>();//当前工具列表
        /// <summary>
        /// Index shared by imgnamelist, imgpathlist and imgstatelist. The three lists are filled
        /// side by side, so one index must address the same image in each.
        /// </summary>
        int currentindex = 0;//当前已显示图片索引
        List<string> imgnamelist = new List<string>();//源图像名字列表
        List<string> imgpathlist = new List<string>();//图像路径列表
        /// <summary>
        /// True when the slot holds a thumbnail rather than the full image. This selects the
        /// alternate window title.
        /// </summary>
        List<bool> imgstatelist = new List<bool>();//图像状态列表

        Font curFont = new Font("微软雅黑", 16, FontStyle.Regular);//当前字体
        Color m_curColor = Color.Red;

        /// <summary>
        /// Owned by the form: it is disposed before a new file replaces it. The mosaic tool
        /// modifies its pixels in place.
        /// </summary>
        Bitmap m_baseImage;//原始图像

        float m_offsetx = 0;//基础图像和图像框的横向偏移
        float m_offsety = 0;//基础图像和图像框的纵向偏移
        float destimgwidth = 0;//目标显示图片宽度
        float destimgheight = 0;//目标显示图片高度
        RectangleF InitRect;//当前图片显示的矩形区
        /// <summary>
        /// Number of base-image pixels per panel pixel at the fitted size, taken from the larger of
        /// the two axis ratios. GetFinalResult and the mosaic path use it to map panel coordinates
        /// back to image pixels.
        /// </summary>
        float ratio;//原始图像和显示画布的缩放比例

        /// <summary>
        /// Last mouse position, used to turn each move during panning into a delta. MouseDown sets
        /// it so the first drag step starts from the press point.
        /// </summary>
        int m_nMouseOldX;
        int m_nMouseOldY;

        /// <summary>
        /// Total pan applied since the image was opened or the view was reset. It feeds into every
        /// tool offset calculation.
        /// </summary>
        float m_nMouseAcumX = 0;
        float m_nMouseAcumY = 0;

        /// <summary>
        /// Edge length of one mosaic block, in base-image pixels.
        /// </summary>
        int MosicEffect = 50;//马赛克效果的大小
        /// <summary>
        /// Space from the text box's top to the image's bottom edge. memoedit_KeyPress refuses to
        /// grow the box past this height.
        /// </summary>
        int memoeditTempHeight = 0;//文本框备用高度


        /// <summary>
        /// The three style calls enable double-buffered painting of the form before its controls
        /// are created.
        /// </summary>
        public ImageToolForm()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();

            // Overwrites the designer's literal Chinese captions with translated ones. It has to
            // run after InitializeComponent, which sets those literals.
            DesignerI18N();

            this.memoedit.Visible = false;
            this.memoedit.Enabled = false;
            // Moves the hidden text box above the panel's top edge. This keeps it out of view
            // until a text gesture places it at the click point.
            this.memoedit.Location = new Point(0, (-1) * this.memoedit.Height);

            // The wheel event is hooked here rather than in the designer code. It only reaches the
            // panel while the panel has focus, which ImageToolForm_Activated arranges.
            this.imgpanel.MouseWheel += Imgpanel_MouseWheel;

            // Keeps the colour swatch in step with the starting value of m_curColor.
            this.sbtn_ColorBox.BackColor = Color.Red;
        }

        /// <summary>
        /// Opens the given file once the controls exist. The fit calculation therefore uses the
        /// designer size of imgpanel.
        /// </summary>
        public ImageToolForm(string path) : this()
        {
            if (!string.IsNullOrEmpty(path))
            {
                OpenImageFile(path);
            }
        }

        #region 界面方法 
        private void DesignerI18N()
        {
            this.sbtn_next.ToolTip = I18N.I18N._("下一张");
            this.sbtn_last.ToolTip = I18N.I18N._("上一张");
            this.btn_font.Text = I18N.I18N._("微软雅黑");
            this.sbtn_Mosaic.Text = I18N.I18N._("马赛克");
            this.sbtn_reset.Text = I18N.I18N._("重置");
            this.sbtn_reset.ToolTip = I18N.I18N._("重置");
            this.sbtn_trans.Text = I18N.I18N._("平移");
            this.sbtn_trans.ToolTip = I18N.I18N._("平移");
            this.sbtn_verticalline.ToolTip = I18N.I18N._("竖线");
            this.simpleButton2.Text = I18N.I18N._("发送");
            this.simpleButton2.ToolTip = I18N.I18N._("发送");
            this.simpleButton1.Text = I18N.I18N._("测试导入图像文件");
            this.sbtn_cancel.Text = I18N.I18N._("撤销");
            this.sbtn_cancel.ToolTip = I18N.I18N._("撤销");
            this.sbtn_text.Text = I18N.I18N._("标注");
            this.sbtn_text.ToolTip = I18N.I18N._("标注");
            this.btn_arrow.ToolTip = I18N.I18N._("箭头");
            this.sbtn_angle.Text = I18N.I18N._("角度");
            this.sbtn_angle.ToolTip = I18N.I18N._("角度");
            this.sbtn_HorLine.ToolTip = I18N.I18N._("横线");
            this.Text = I18N.I18N._("图像标记");
        }

        
        /// <summary>
        /// 鼠标滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Imgpanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel notch adds or subtracts 0.05, whatever the size of Delta. The result is
            // then clamped to the range 0.5 to 3.
            m_zoompara += 0.05f * Math.Sign(e.Delta);
            if (m_zoompara < 0.5)
            {
                m_zoompara = 0.5f;
            }
            else if (m_zoompara > 3)
            {
                m_zoompara = 3;
            }

            // Zooms about the centre of the image's current rectangle. The rectangle is rescaled
            // from the fitted InitRect and re-centred on that point.
            PointF centerpoint = new PointF(m_offsetx + destimgwidth / 2, m_offsety + destimgheight / 2);
            destimgwidth = InitRect.Width * m_zoompara;
            destimgheight = InitRect.Height * m_zoompara;
            m_offsetx = centerpoint.X - destimgwidth / 2;
            m_offsety = centerpoint.Y - destimgheight / 2;


            // Only the kept actors are updated here; an actor in progress gets its values on the
            // next move or press. The offset simplifies to pan + half the panel size × (1 − zoom).
            // Example: a 946-wide panel at zoom 1.5 with no pan gives xoffset = −236.5, so a press
            // at x = 473 maps to (473 + 236.5) / 1.5 = 473, and the panel centre stays fixed.
            if (m_toolslist.Count > 0)
            {
                float acumx = m_nMouseAcumX;
                float acumy = m_nMouseAcumY;
                PointF centerbeforezoom = new PointF(acumx + imgpanel.Width / 2f, acumy + imgpanel.Height / 2f);

                PointF centerafterzoom = new PointF((acumx + imgpanel.Width / 2f) * m_zoompara, (acumy + imgpanel.Height / 2f) * m_zoompara);
                foreach (var item in m_toolslist)
                {
                    item.m_zoompara = m_zoompara;
                    item.xoffset = centerbeforezoom.X - centerafterzoom.X + m_nMouseAcumX * (m_zoompara);
                    item.yoffset = centerbeforezoom.Y - centerafterzoom.Y + m_nMouseAcumY * (m_zoompara);

                }
            }

            imgpanel.Refresh();
        }
        #endregion

        #region 图片相关的方法

        /// <summary>
        /// Resets all three lists to one entry per name. Paths start empty and states start false,
        /// so each image is fetched on first visit through GetImagepathByIndexEvent.
        /// </summary>
        public void InitImageNameList(List<string> namelist)
        {
            
            imgnamelist.Clear();
            imgpathlist.Clear();
            imgstatelist.Clear();

            for (int i = 0; i < namelist.Count; i++)
            {
                imgnamelist.Add(namelist[i]);
                imgpathlist.Add(string.Empty);
                imgstatelist.Add(false);
            }
        }
        /// <summary>
        /// 初始化当前下标
        /// </summary>
        /// <param name="index">当前下标</param>
        /// <param name="initpath">初始化路径</param>
        /// <param name="isthumb">缩略图</param>
        public void InitCurrentIndex(int index,string initpath,bool isthumb=false)
        {
            // currentindex is set even when the index is out of range. In that case the method
            // returns without storing a path or opening anything.
            currentindex = index;
            if (imgpathlist.Count <= index)
            {
                return;
            }
            imgpathlist[index] = initpath;
            OpenImageFile(imgpathlist[index]);

            // The title shows the name and a 1-based position. Example: index 2 of 10 gives
            // "name-第3/10张", with the thumbnail notice inserted when isthumb is true.
            if (!isthumb)
            {
                this.Text =imgnamelist[index]+I18N.I18N._("-第") + (index + 1).ToString()+"/"+ imgpathlist.Count.ToString()+ I18N.I18N._("张") ;
            }
            else
            {
                imgstatelist[index] = true;
                this.Text = imgnamelist[index]+I18N.I18N._("(网络连接不稳定，显示缩略图)")+ I18N.I18N._("-第") + (index + 1).ToString() + "/" + imgpathlist.Count.ToString() + I18N.I18N._("张");
            }
            
        }


        /// <summary>
        /// 打开一个文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_test_Click(object sender, EventArgs e)
        {
            // Loads every file in the chosen folder whose extension is in the list, then opens the
            // first one. It fills only the name and path lists, not imgstatelist.
            FolderBrowserDialog filedialog = new FolderBrowserDialog();
            // 一次返回若干种文件类型
            List<string> supportformatlist = new List<string>();
            supportformatlist.Add(".jpg");
            supportformatlist.Add(".png");
            supportformatlist.Add(".bmp");
            this.currentindex = 0;
            if (filedialog.ShowDialog() == DialogResult.OK)
            {
                string foldername = filedialog.SelectedPath;//选择文件夹
                imgnamelist.Clear();
                imgpathlist.Clear();
                DirectoryInfo dicinfo = new DirectoryInfo(foldername);
                foreach (FileInfo f in dicinfo.GetFiles("*.*", SearchOption.TopDirectoryOnly))
                {
                    // The extension is compared exactly against the lowercase entries, so
                    // upper-case extensions are not matched.
                    if (supportformatlist.Contains(f.Extension))
                    {
                        imgnamelist.Add(f.Name);
                        imgpathlist.Add(f.FullName);
                    }
                    this.currentindex = 0;
                }
                if (imgnamelist.Count > 0)
                {
                    OpenImageFile(imgpathlist[0]);
                    this.Text = imgnamelist[0] + I18N.I18N._("-第") + "1/" + imgpathlist.Count + I18N.I18N._("张");
                }
            }
        }
        #endregion


        ///<summary>X方向平移量 </summary>
        public float MouseAcumX
        {
            get { return m_nMouseAcumX; }
            set { m_nMouseAcumX = value; }
        }
        ///<summary>Y方向平移量 </summary>
        public float MouseAcumY
        {
            get { return m_nMouseAcumY; }
            set { m_nMouseAcumY = value; }
        }

        /// <summary>
        /// 打开一个图片文件
        /// </summary>
        public bool OpenImageFile(string imagepath)
        {
            bool bRet = false;

            // A missing file returns false and leaves the current image, view and annotations
            // untouched.
            if (File.Exists(imagepath))
            {
                if (m_baseImage != null)
                {
                    m_baseImage.Dispose();
                }
                // The fit example: a 2000×1500 image in a 946×715 panel gives ratios 2.098 and
                // 2.114. The larger, 2.114, is kept, so the image is drawn 946×709.5 and centred
                // with offsets 0 and about 2.75.
                m_baseImage = (Bitmap)System.Drawing.Image.FromFile(imagepath);
                float heightratio = m_baseImage.Height / (float)imgpanel.Height;
                float widthratio = m_baseImage.Width / (float)imgpanel.Width;
                ratio = (heightratio > widthratio) ? heightratio : widthratio;

                destimgwidth = m_baseImage.Width / ratio;
                destimgheight = m_baseImage.Height / ratio;
                m_offsetx = (imgpanel.Width - destimgwidth) / 2;
                m_offsety = (imgpanel.Height - destimgheight) / 2;

                InitRect = new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight);

                // Pan totals are cleared, but m_zoompara is left as it is. Callers that switch
                // images set it to 1 themselves.
                m_nMouseAcumX = 0;
                m_nMouseAcumY = 0;

                bRet = true;

                // Annotations belong to the previous image, so they are dropped. An actor still in
                // progress is not cleared here.
                m_toolslist.Clear();
                Invalidate();
            }

            return bRet;

        }

        #region 窗体绘制方法
        /// <summary>
        /// 主要绘制函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgpanel_Paint(object sender, PaintEventArgs e)
        {
            if (m_baseImage != null)
            {
                Graphics g = e.Graphics;
                // Clears the whole panel to black first, so areas left uncovered after a pan or
                // zoom do not keep old pixels.
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, imgpanel.Width, imgpanel.Height));
                g.DrawImage(m_baseImage, new RectangleF(m_offsetx, m_offsety,
                    destimgwidth, destimgheight), new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);
                // Kept actors are drawn before the one in progress, so the annotation being drawn
                // stays on top.
                foreach (var item in m_toolslist)
                {
                    item.Render(g);
                }
                if (m_curToolactor != null)
                {
                    m_curToolactor.Render(g);
                }
            }
        }
        #endregion

        /// <summary>
        /// 鼠标移动过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgpanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning needs the Trans state and a held left button. Each move shifts the image by
            // the delta since the last event.
            if (curToolState == ToolState.Trans && e.Button == MouseButtons.Left)
            {
                Point mouseposition = new Point(e.X, e.Y);
                int movex = mouseposition.X - m_nMouseOldX;
                int movey = mouseposition.Y - m_nMouseOldY;
                m_nMouseOldX = mouseposition.X;
                m_nMouseOldY = mouseposition.Y;

                // Each axis is checked separately: a step is refused if it would leave less than 5
                // pixels of the image inside the panel on that side. Kept actors are translated by
                // the same accepted delta, so they stay attached to the image.
                if (destimgwidth + m_offsetx + movex > 5 && m_offsetx + movex < imgpanel.Width - 5)
                {
                    m_offsetx += movex;
                    m_nMouseAcumX += movex;
                    foreach (var item in m_toolslist)
                    {
                        item.Translate(movex, 0);
                    }
                }
                if (destimgheight + m_offsety + movey > 5 && m_offsety + movey < imgpanel.Height - 5)
                {
                    m_nMouseAcumY += movey;
                    m_offsety += movey;
                    foreach (var item in m_toolslist)
                    {
                        item.Translate(0, movey);
                    }
                }
                imgpanel.Refresh();
            }


            // After any pan step, moves outside the image rectangle are ignored for drawing tools.
            if (!IsPointInDrawingArea(e.X, e.Y))
                return;
            float acumx = m_nMouseAcumX;
            float acumy = m_nMouseAcumY;
            PointF centerbeforezoom = new PointF(acumx+imgpanel.Width/2f, acumy+imgpanel.Height / 2f);
            PointF centerafterzoom = new PointF((acumx + imgpanel.Width / 2f) * m_zoompara , (acumy + imgpanel.Height / 2f) * m_zoompara );
           

            // Text and Trans are not listed, so moves during those states do not reach an actor.
            // The actor's zoom and offsets are refreshed on every move because pan or zoom may
            // have changed since the press.
            switch (curToolState)
            {
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                case ToolState.Mosaic:
                    if (m_curToolactor != null)
                    {
                        m_curToolactor.m_zoompara = m_zoompara;
                        m_curToolactor.xoffset = centerbeforezoom.X-centerafterzoom.X + (m_nMouseAcumX ) * (m_zoompara );
                        m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY) * (m_zoompara);
                        // Panel coordinates are converted to unzoomed tool coordinates as (panel −
                        // offset) / zoom, the inverse of how the actor is placed when rendered.
                        m_curToolactor.MouseMove((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                        imgpanel.Refresh();
                    }
                    break;
                default:break;
            }
        }

        /// <summary>
        /// 判断当前点是否在绘制区域中
        /// </summary>
        /// <param name="mousex"></param>
        /// <param name="mousey"></param>
        /// <returns></returns>
        bool IsPointInDrawingArea(int mousex,int mousey)
        {
            // The test includes the rectangle's edges. It uses the current zoomed and panned image
            // rectangle, not InitRect.
            bool bRet = true;
            if (mousex < m_offsetx || mousey < m_offsety || mousex > m_offsetx + destimgwidth || mousey > m_offsety + destimgheight)
                bRet = false;
            return bRet;
        }

        /// <summary>
        /// 鼠标点击过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgpanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded before the Trans check, so a pan drag measures its first delta from the
            // press point.
            m_nMouseOldX = e.X;
            m_nMouseOldY = e.Y;

            if (curToolState == ToolState.Trans)
                return;

            if (!IsPointInDrawingArea(e.X, e.Y))
                return;

            float acumx = m_nMouseAcumX;
            float acumy = m_nMouseAcumY;
            PointF centerbeforezoom = new PointF(acumx + imgpanel.Width / 2f, acumy + imgpanel.Height / 2f);
            PointF centerafterzoom = new PointF((acumx + imgpanel.Width / 2f) * m_zoompara, (acumy + imgpanel.Height / 2f) * m_zoompara);

            // Each drawing state creates its actor only when none is in progress, gives it the
            // current colour, and subscribes the finish callback. An unfinished actor is reused,
            // so a tool that needs several presses receives each one with freshly computed
            // offsets.
            switch (curToolState)
            {
                case ToolState.Arrow:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new ArrowTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX ) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY ) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.Mosaic:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new MosaicTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.HorLines:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new LineTool(LineType.HorizonTal);
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);

                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY ) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.VerLines:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new LineTool(LineType.Vertical);
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                case ToolState.Angle:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new AngleTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);
                    }
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);

                    break;
                // A new text actor places the edit box at the click. The box is as wide as the
                // space to the image's right edge and one measured line tall, in a font scaled by
                // the current zoom so typed text matches the rendered size.
                case ToolState.Text:
                    if (m_curToolactor == null)
                    {
                        m_curToolactor = new TextTool();
                        m_curToolactor.SetColor(m_curColor);
                        m_curToolactor.ToolFinishedEvent += new ToolFinishedEventHandler(CurrentToolFinshedFunc);
                        memoedit.Location = new Point(e.X, e.Y);
                        this.memoedit.Enabled = true;
                        Font memoFont = new Font(curFont.Name, curFont.Size * m_zoompara);
                        this.memoedit.Font = memoFont;
                        this.memoedit.ForeColor = m_curColor;
                        this.memoedit.Text = "";
                        this.memoedit.Width = (int)(m_offsetx + destimgwidth - e.X);

                        Graphics textres = this.imgpanel.CreateGraphics();
                        SizeF textsize = textres.MeasureString(I18N.I18N._("字体测试"), memoFont);

                        this.memoedit.Height = (int)(textsize.Height + 3);
                        // Stores the distance to the image's bottom edge as the growth limit that
                        // memoedit_KeyPress enforces.
                        this.memoeditTempHeight = (int)(m_offsety + destimgheight - e.Y);
                        this.memoedit.Visible = true;
                        this.memoedit.Focus();
                        textres.Dispose();

                    }
                    (m_curToolactor as TextTool).SetText(memoedit.Text,
                       curFont,
                        m_curColor,
                        new RectangleF((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara,
                        memoedit.Width / m_zoompara,
                        memoeditTempHeight / m_zoompara));
                    
                    m_curToolactor.m_zoompara = m_zoompara;
                    m_curToolactor.xoffset = centerbeforezoom.X - centerafterzoom.X + (m_nMouseAcumX) * (m_zoompara);
                    m_curToolactor.yoffset = centerbeforezoom.Y - centerafterzoom.Y + (m_nMouseAcumY) * (m_zoompara);
                    m_curToolactor.MouseDown((e.X - m_curToolactor.xoffset) / m_zoompara, (e.Y - m_curToolactor.yoffset) / m_zoompara);
                    break;
                default:
                   break;
            }

            imgpanel.Refresh();
        }

        public void CurrentToolFinshedFunc(object sender)
        {
            // The state at the time of finishing decides what happens to the sender. Line, arrow
            // and angle actors are kept for redraw and undo. Text also hides and parks the edit
            // box.
            switch (curToolState)
            {
                case ToolState.Arrow:
                case ToolState.HorLines:
                case ToolState.VerLines:
                case ToolState.Angle:
                    ToolActor ta = (ToolActor)sender;
                    m_toolslist.Add(ta);
                    break;
                case ToolState.Text:
                    memoedit.Visible = false;
                    memoedit.Enabled = false;
                    memoedit.Location = new Point(0, (-1) * this.memoedit.Height);
                    ToolActor tta = (ToolActor)sender;
                    m_toolslist.Add(tta);
                    sbtn_text.Focus();
                    break;
                // Mosaic is applied at once to m_baseImage's pixels and is not added to
                // m_toolslist, so undo does not reverse it. GetFinalRect receives ratio and the
                // fitted origin to map the selection into base-image pixels.
                case ToolState.Mosaic:

                    Rectangle rect = ((MosaicTool)sender).GetFinalRect(ratio, InitRect.X, InitRect.Y);
                    Console.WriteLine("rect={0}",rect);
                    Console.WriteLine("m_baseImage.width height={0},{1}",m_baseImage.Width,m_baseImage.Height);
                    MosaicFunc(m_baseImage, rect.X, rect.Y, rect.Width, rect.Height);
                    sbtn_Mosaic.Focus();
                    break;
                default:
                    break;
            }
            // Clearing the actor means the next press starts a new annotation, whichever branch
            // ran.
            m_curToolactor = null;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="img">要修改的位图</param>
        /// <param name="startx">基于真实图像的起始点X坐标</param>
        /// <param name="starty">基于真实图像的起始点Y坐标</param>
        /// <param name="rectwidth"></param>
        /// <param name="rectheight"></param>
        private void MosaicFunc(Bitmap img,int startx,int starty,int rectwidth,int rectheight)
        {
            Rectangle selectedrect = new Rectangle(startx, starty, rectwidth, rectheight);
            // Skips rectangles that lie entirely past the image's right or bottom edge, or end at
            // or before its left or top edge.
            if (selectedrect.X > img.Width || selectedrect.Y > img.Height)
                return;
            if (selectedrect.X + selectedrect.Width <= 0 || selectedrect.Y + selectedrect.Height <= 0)
                return;
            for (int i = selectedrect.X; i < selectedrect.X + selectedrect.Width; i += MosicEffect)
            {
                for (int j = selectedrect.Y; j < selectedrect.Y + selectedrect.Height; j += MosicEffect)
                {
                    int r = 0, g = 0, b = 0, num = 0;
                    for (int m = i; m < i + MosicEffect && m < img.Width; m++)
                    {

                        for (int n = j; n < j + MosicEffect && n < img.Height; n++)
                        {
                            Color pixel = img.GetPixel(m, n);
                            r = r + pixel.R;
                            g = g + pixel.G;
                            b = b + pixel.B;
                            num++;
                        }
                    }
                    // Integer division truncates each mean. num counts only the pixels inside the
                    // image, so edge blocks are averaged over their clipped area.
                    r = r / num; g = g / num; b = b / num;
                    for (int k = i; k < i + MosicEffect && k < img.Width; k++)
                    {

                        for (int l = j; l < j + MosicEffect && l < img.Height; l++)
                        {
                            Color color = Color.FromArgb(r, g, b);
                            img.SetPixel(k, l, color);
                        }
                    }
                }
            }
        }


        #region 窗体重设响应方法
        /// <summary>
        /// With zoom 1 and no pan, the offset formula gives 0 for every tool. That is why each kept
        /// actor is given offsets of 0 and zoom 1 here.
        /// </summary>
        private void imgpanel_Resize(object sender, EventArgs e)
        {
            if (m_baseImage != null)
            {
                float heightratio = m_baseImage.Height / (float)imgpanel.Height;
                float widthratio = m_baseImage.Width / (float)imgpanel.Width;
                ratio = (heightratio > widthratio) ? heightratio : widthratio;

                destimgwidth = m_baseImage.Width / ratio;
                // On resize the fitted placement is recomputed and the view returns to it, with
                // zoom and pan reset.
                destimgheight = m_baseImage.Height / ratio;
                m_offsetx = (imgpanel.Width - destimgwidth) / 2;
                m_offsety = (imgpanel.Height - destimgheight) / 2;
                InitRect = new RectangleF(m_offsetx, m_offsety, destimgwidth, destimgheight);
                m_zoompara = 1;
                m_nMouseAcumX = 0;
                m_nMouseAcumY = 0;
                foreach (var item in m_toolslist)
                {
                    item.xoffset = 0;
                    item.yoffset = 0;
                    item.m_zoompara = 1;
                }
                imgpanel.Refresh();
            }

        }

        #endregion
        /// <summary>
        /// Returns the live m_baseImage instance, not a copy. It includes any mosaic changes but no
        /// annotations from m_toolslist, and the instance is disposed when another file is opened.
        /// </summary>
        public Bitmap GetFinalImage()
        {
            if (m_baseImage != null)
            {
                Graphics graph = Graphics.FromImage(m_baseImage);
                return m_baseImage;
            }
            return null;

        }

        private void btn_Text_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Text;
            ClearUnfinishedTool();
        }

        private void btn_arrow_Click(object sender, EventArgs e)
        {
            this.curToolState = ToolState.Arrow;
            ClearUnfinishedTool();
        }
        /// <summary>
        /// Drops any half-drawn actor without keeping it and hides the text box. Every tool button
        /// calls this, so switching tools never carries a gesture across. Text typed into an
        /// unfinished box is lost.
        /// </summary>
        void ClearUnfinishedTool()
        {
            if (m_curToolactor != null)
            {
                m_curToolactor = null;
            }
            if (this.memoedit != null)
            {
                this.memoedit.Enabled = false;
                this.memoedit.Visible = false;
            }

            this.imgpanel.Refresh();
        }

        private void btn_line_Click(object sender, EventArgs e)
        {
            this.curToolState = ToolState.HorLines;
            ClearUnfinishedTool();
        }

        /// <summary>
        /// Saves GetFinalImage as JPEG. An empty file name from the dialog, as on cancel, returns
        /// without saving.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog filedialog = new SaveFileDialog
            {
                Title = I18N.I18N._("测试保存到指定位置"),
                InitialDirectory = @"D:\",
                Filter = @"jpg| *.jpg"//筛选文本只允许后缀为jpg的文件
            };
            filedialog.ShowDialog();
            string savepath = filedialog.FileName;
            if (string.IsNullOrEmpty(savepath))
            {
                return;
            }
            GetFinalImage().Save(savepath, ImageFormat.Jpeg);
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes only the most recently finished annotation. Mosaic changes are already in the
        /// base image and are not affected. Focus goes back to the active tool's button; None and
        /// Mosaic have no case and leave focus where it is.
        /// </summary>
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
                case ToolState.Arrow: btn_arrow.Focus(); break;
                case ToolState.HorLines: sbtn_HorLine.Focus(); break;
                case ToolState.VerLines: sbtn_verticalline.Focus(); break;
                case ToolState.Angle: sbtn_angle.Focus(); break;
                case ToolState.Text: sbtn_text.Focus(); break;
                case ToolState.Trans: sbtn_trans.Focus(); break;
            }
        }


        /// <summary>
        /// The chosen colour applies to actors and text boxes created afterwards. Existing
        /// annotations keep the colour given at their creation.
        /// </summary>
        private void sbtn_ColorBox_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                m_curColor = colorDialog.Color;
                this.sbtn_ColorBox.BackColor = colorDialog.Color;
                this.label_forfont.ForeColor = m_curColor;
                this.btn_font.ForeColor = m_curColor;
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

        private void sbtn_trans_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Trans;
            this.ClearUnfinishedTool();
        }

        /// <summary>
        /// Returns the view to the fitted placement and clears the tool state. Kept annotations
        /// remain, with their offsets and zoom reset to match that placement.
        /// </summary>
        private void sbtn_reset_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.None;
            ClearUnfinishedTool();
            this.m_nMouseAcumX = 0;
            this.m_nMouseAcumY = 0;

            this.m_zoompara = 1;
            m_offsetx = InitRect.X;
            m_offsety = InitRect.Y;
            destimgwidth = InitRect.Width;
            destimgheight = InitRect.Height;
            foreach (var item in m_toolslist)
            {
                item.xoffset = 0;
                item.yoffset = 0;
                item.m_zoompara = 1;
            }
            imgpanel.Refresh();
        }

        /// <summary>
        /// curFont is read when a text actor is created. The label shows its size rounded, e.g.
        /// 10.5 shows as 10 under Math.Round's default to-even rounding.
        /// </summary>
        private void btn_font_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                curFont = fontDialog1.Font;
                this.label_forfont.Text = Math.Round(curFont.Size).ToString();//label1是一个显示当前字体大小
                this.label_forfont.ForeColor = m_curColor;
                btn_font.Text = curFont.Name;
            }
        }

        ///<summary>
        /// 获取最终效果图，合并基础图和做出的标注图
        ///</summary>
        public Bitmap GetFinalResult()
        {
            if (m_baseImage == null)
            {
                return null;
            }
            Bitmap resultBit = new Bitmap(m_baseImage.Width, m_baseImage.Height);
            Graphics graph = Graphics.FromImage(resultBit);
            graph.DrawImage(m_baseImage, new RectangleF(0, 0, m_baseImage.Width, m_baseImage.Height),
                  new Rectangle(0, 0, m_baseImage.Width, m_baseImage.Height), GraphicsUnit.Pixel);

            foreach (var item in m_toolslist)
            {
                item.RenderToPicture(graph, ratio, InitRect.X, InitRect.Y);
            }
            if (m_curToolactor != null)
            {
                m_curToolactor.Render(graph);
            }
            graph.Dispose();

            return resultBit;

        }

        /// <summary>
        /// The success message appears whenever a result was built, whether or not a handler is
        /// attached to SendImageWithToolEvent.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            SelectImg = GetFinalResult();
            if (SelectImg == null)
            {
                return;
            }

            if (SendImageWithToolEvent != null)
            {
                SendImageWithToolEvent(SelectImg);
            }

            XtraMessageBox.Show(I18N.I18N._("发送成功！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Predicts the text height after the keystroke by measuring the current text plus two
        /// sample characters, wrapped at the box width. If that height reaches the box, the box
        /// grows by one line, or the key is refused once the growth limit to the image bottom would
        /// be passed. Backspace is never refused, so text can always be shortened.
        /// </summary>
        private void memoedit_KeyPress(object sender, KeyPressEventArgs e)
        {
            Graphics graph = memoedit.CreateGraphics();
            SizeF szFontName = graph.MeasureString(I18N.I18N._("测"), memoedit.Font, memoedit.Width);
            SizeF size;
            if (e.KeyChar == ((char)8) || e.KeyChar.ToString().Equals(Keys.Delete.ToString()))
            {
                size = graph.MeasureString(memoedit.Text, memoedit.Font, memoedit.Width);
            }
            else
            {
                size = graph.MeasureString(memoedit.Text + I18N.I18N._("测试"), memoedit.Font, memoedit.Width);
            }
            graph.Dispose();
            if (size.Height >= memoedit.Height)
            {
                if (size.Height > this.memoeditTempHeight)
                {
                    if(e.KeyChar != (char)8)//删除键不设置为true
                    {
                        e.Handled = true;
                    }
                    
                }
                else
                {
                    memoedit.Height += (int)szFontName.Height;//增加一行高度
                }
            }
            else
            {
                if (e.KeyChar == ((char)8) || e.KeyChar.ToString().Equals(Keys.Delete.ToString()))
                {

                    // On a deletion the box shrinks a line at a time down to the lines the text
                    // needs. Example: line height 21 and text height 40 give ceil(40/21) × 21 + 3
                    // = 45, so a box of 87 steps to 66 and then 45.
                    int maxnum = memoedit.Height;

                    int maxnum1 = (int)((int)(Math.Ceiling((float)(size.Height / szFontName.Height))) * szFontName.Height);

                    maxnum1 = maxnum1 + 3;
                    while (maxnum > maxnum1 && maxnum > 0)
                    {
                        maxnum -= (int)szFontName.Height;//减少一行高度
                    }
                    // One line plus 3 pixels is the smallest height the box is allowed to take.
                    if (maxnum > (int)szFontName.Height)
                    {
                        memoedit.Height = maxnum;
                    }
                    else
                    {
                        memoedit.Height = (int)(szFontName.Height + 3);//1个字符高度+3
                    }
                }
            }

        }

        private void sbtn_Mosaic_Click(object sender, EventArgs e)
        {
            curToolState = ToolState.Mosaic;
            ClearUnfinishedTool();
        }

        private void ImageToolForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the panel focus so that mouse wheel zooming works without clicking the panel
        /// first.
        /// </summary>
        private void ImageToolForm_Activated(object sender, EventArgs e)
        {
            imgpanel.Focus();
        }

        private void memoedit_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void memoedit_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Completes a navigation request from GetImagepathByIndexEvent, enabling the browse
        /// buttons in every case. On an empty path it only shows an error: the current image stays,
        /// and the title keeps the downloading text set by the requester.
        /// </summary>
        public void ReceiveImagePath(int index,string imgpath,bool isthumb)
        {
            this.sbtn_next.Enabled = true;
            this.sbtn_last.Enabled = true;
            if (string.IsNullOrEmpty(imgpath))
            {
                System.Windows.Forms.MessageBox.Show(I18N.I18N._("图片下载失败！"));
                return;
            }
            // currentindex moves to the requested slot only now, after the path arrives, so a
            // failed download leaves it pointing at the displayed image.
            currentindex = index;
            imgpathlist[currentindex] = imgpath;
            imgstatelist[currentindex]=isthumb;


            this.sbtn_next.Enabled = true;
            this.sbtn_last.Enabled = true;

            

            // The view is reset before and after opening, the same way the browse buttons do it,
            // so the new image starts fitted, unzoomed and unpanned with no tool in progress.
            curToolState = ToolState.None;
            ClearUnfinishedTool();
            this.m_nMouseAcumX = 0;
            this.m_nMouseAcumY = 0;
            
            this.m_zoompara = 1;

            OpenImageFile(imgpathlist[currentindex]);
            m_offsetx = InitRect.X;
            m_offsety = InitRect.Y;
            destimgwidth = InitRect.Width;
            destimgheight = InitRect.Height;


            imgpanel.Refresh();

            if (!imgstatelist[currentindex])
            {
                this.Text = imgnamelist[currentindex] + I18N.I18N._("-第") + (currentindex + 1).ToString() + "/" + imgpathlist.Count + I18N.I18N._("张");
            }
            else
            {
                this.Text = imgnamelist[currentindex] + I18N.I18N._("(网络连接不稳定，显示缩略图)") + I18N.I18N._("-第") + (currentindex + 1).ToString() + "/" + imgpathlist.Count + I18N.I18N._("张");
            }
        }

        /// <summary>
        /// At the first image nothing happens. An empty previous slot is fetched asynchronously
        /// with the buttons disabled until ReceiveImagePath runs. A known path is opened at once
        /// with the view reset.
        /// </summary>
        private void sbtn_last_Click(object sender, EventArgs e)
        {
            if (imgnamelist.Count <= 0)
            {
                return;
            }
            if (currentindex - 1 < 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(imgpathlist[currentindex-1]))
            {
                this.sbtn_next.Enabled = false;
                this.sbtn_last.Enabled = false;
                this.Text = I18N.I18N._("正在下载……");
                if (GetImagepathByIndexEvent != null)
                {
                    GetImagepathByIndexEvent(currentindex - 1);
                }
            }
            else
            {
                currentindex--;
                curToolState = ToolState.None;
                ClearUnfinishedTool();
                this.m_nMouseAcumX = 0;
                this.m_nMouseAcumY = 0;

                this.m_zoompara = 1;

                OpenImageFile(imgpathlist[currentindex]);

                m_offsetx = InitRect.X;
                m_offsety = InitRect.Y;
                destimgwidth = InitRect.Width;
                destimgheight = InitRect.Height;
                imgpanel.Refresh();
                this.Text = imgnamelist[currentindex] + I18N.I18N._("-第") + (currentindex + 1).ToString() + "/" + imgpathlist.Count + I18N.I18N._("张");
            }
        }

        /// <summary>
        /// Mirrors sbtn_last_Click going forward. It stops at the last index, and an empty next
        /// slot is requested through GetImagepathByIndexEvent instead of being opened directly.
        /// </summary>
        private void sbtn_next_Click(object sender, EventArgs e)
        {
            if(imgnamelist.Count<=0)
            {
                return;
            }
            if (currentindex + 1 >= imgnamelist.Count)
            {
                return;
            }
            if (string.IsNullOrEmpty(imgpathlist[currentindex+1]))
            {
                this.sbtn_next.Enabled = false;
                this.sbtn_last.Enabled = false;
                this.Text = I18N.I18N._("正在下载……");
                if (GetImagepathByIndexEvent != null)
                {
                    GetImagepathByIndexEvent(currentindex + 1);
                }
            }
            else
            {
                currentindex++;
                curToolState = ToolState.None;
                ClearUnfinishedTool();
                this.m_nMouseAcumX = 0;
                this.m_nMouseAcumY = 0;

                this.m_zoompara = 1;

                OpenImageFile(imgpathlist[currentindex]);

                m_offsetx = InitRect.X;
                m_offsety = InitRect.Y;
                destimgwidth = InitRect.Width;
                destimgheight = InitRect.Height;
                imgpanel.Refresh();
                this.Text = imgnamelist[currentindex] + I18N.I18N._("-第") + (currentindex + 1).ToString() + "/" + imgpathlist.Count + I18N.I18N._("张");
            }
        }
    }

}
