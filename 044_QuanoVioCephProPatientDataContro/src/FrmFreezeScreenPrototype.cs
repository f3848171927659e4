/*
 * Lets the user pick a 9:16 portrait region of a full-screen image and returns it cropped. The
 * caller supplies the image, the bounds the selection must stay in, and a starting selection.
 * While no button is held, the pointer's position on the selection's edges or body sets dragMode.
 * A press fixes that mode, snapshots the selection and confines the cursor with Cursor.Clip; moves
 * then reshape the selection, and a release normalizes it and restores the clip. Every repaint
 * shades the screen, outlines the selection and places a confirm form under it, and a timer polls
 * that form to produce ResultImage or close with No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmFreezeScreenPrototype : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 输出的图像
        /// </summary>
        public Bitmap ResultImage { get; set; }
        /// <summary>
        /// Screen position of the mouse at the last accepted press; move mode shifts the selection
        /// by how far the mouse has travelled since then.
        /// </summary>
        private Point downPosition;
        /// <summary>
        /// 拖动开始时cropRect的坐标
        /// </summary>
        public Point dragOrigin;
        /// <summary>
        /// True from a press made with dragMode above 0 until release; while it holds, MouseMove
        /// stops recomputing dragMode, so the mode chosen at the press lasts the whole drag.
        /// </summary>
        private bool isDrag = false;

        /// <summary>
        /// 拖动开始时的截图区域的大小
        /// </summary>
        public int oriWidth, oriHeight;
        /// <summary>
        /// Cursor clip saved at each press and restored on release; Paint also shades this area
        /// dark.
        /// </summary>
        private Rectangle fullRangeRect;
        private Rectangle peRect;
        /// <summary>
        /// cropRect is compared directly with Control.MousePosition and also used as paint and
        /// source-pixel coordinates, so screen, picture edit and image are treated as sharing one
        /// origin. usefulRect is set only on release, so it is empty before the first release.
        /// </summary>
        private Rectangle cropRect, usefulRect;

        /// <summary>
        /// 拖拽方式
        /// 5-上边栏
        /// 6-下
        /// 7-左
        /// 8-右
        /// 9-移动
        /// </summary>
        private int dragMode = 0;
        /// <summary>
        /// Confirm form owned by this form; Paint moves it under the selection and makes it
        /// visible.
        /// </summary>
        FrmConfirm frm = new FrmConfirm();

        public FrmFreezeScreenPrototype()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            peScreenImage.ContextMenu = new ContextMenu();
            // Showing and then hiding creates the confirm form without displaying it, so Paint
            // only has to move it and set Visible.
            frm.Show();
            frm.Visible = false;
        }
        public FrmFreezeScreenPrototype(Image image, Rectangle fullRect, Rectangle iniRect)
            : this()
        {
            peScreenImage.Image = image;
            cropRect = iniRect;
            // Keeping the current clip gives the first paint an area to shade before any press.
            this.fullRangeRect = Cursor.Clip;
            this.peRect = fullRect;
            peScreenImage.Refresh();
        }
        #region 鼠标事件
        private void peScreenImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Before the first release usefulRect is empty, so the press is tested against peRect
            // instead.
            if (!IsMouseInRect(usefulRect.Width < 1 ? peRect : usefulRect))
                return;
            if (dragMode > 0)
                isDrag = true;

            if (!isDrag)
            {
                // With no drag mode and a non-empty selection, a press outside usefulRect does
                // nothing; before the first release usefulRect is empty, so every such press stops
                // here.
                if (cropRect.Height > 0 && cropRect.Width > 0)
                {
                    if (!IsMouseInRect(usefulRect))
                    {
                        switch (e.Button)
                        {
                            default: break;
                        }
                        return;
                    }
                }
            }
            this.downPosition = MousePosition;

            // DragRect and SetLimitRect work from this snapshot, not from the cropRect that
            // changes during the drag.
            if (isDrag)
            {
                this.oriWidth = cropRect.Width;
                this.oriHeight = cropRect.Height;
                this.dragOrigin = cropRect.Location;
            }
            fullRangeRect = Cursor.Clip;
            // Resize modes take their clip from SetLimitRect; with no drag mode it returns an
            // empty rectangle.
            if (!isDrag || (dragMode > 0 && dragMode < 9))
                Cursor.Clip = SetLimitRect();
            else if (dragMode == 9)
            {
                // Keeps the mouse's offset inside the selection fixed so the selection can only
                // slide within peRect. Example: peRect (0,0,800,800), selection at (100,50) sized
                // 90x160 and mouse at (130,100) give a clip at (30,50) sized 710x640, so the
                // selection's right edge reaches at most 800.
                Cursor.Clip = new Rectangle(peRect.Location.X + Control.MousePosition.X - cropRect.Location.X,
                    peRect.Location.Y + Control.MousePosition.Y - cropRect.Location.Y,
                    peRect.Width - cropRect.Width,
                    peRect.Height - cropRect.Height);
            }
        }
        private void peScreenImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDrag)
                isDrag = false;

            //修正cropRect到合适的值
            ModifyRect();

            //恢复光标的有效范围
            Cursor.Clip = fullRangeRect;
            // Grows the selection by 2 pixels per side so that presses on the edge bands found by
            // IsMouseInAlign, which extend just outside the selection, pass MouseDown's check.
            // Example: (100,50,90,160) becomes (98,48,94,164).
            this.usefulRect = new Rectangle(cropRect.Location.X - 2,
                cropRect.Location.Y - 2,
                cropRect.Width + 4,
                cropRect.Height + 4);
        }
        private void peScreenImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDrag)
            {
                DragRect();
                ChangeMouseIcon();
                return;
            }
            try
            {
                // Outside a drag, dragMode follows the pointer, so the cursor shape shows what a
                // press here would start.
                dragMode = IsMouseInAlign();
                ChangeMouseIcon();
            }
            catch (Exception)
            {
                // If IsMouseInAlign throws, dragMode keeps its previous value.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 拖拽处理
        /// <summary>
        /// 判断鼠标是否在矩形内
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private bool IsMouseInRect(Rectangle rect)
        {
            Point p = Control.MousePosition;
            // The bounds are strict, so a point on the border counts as outside and an empty
            // rectangle contains nothing.
            if (p.X > rect.X &&
                p.X < rect.X + rect.Width &&
                p.Y > rect.Y &&
                p.Y < rect.Y + rect.Height)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 修正COPYRect到合适的值
        /// </summary>
        private void ModifyRect()
        {
            // DragRect produces a negative width or height when the mouse crosses the anchored
            // edge; this turns it into the same area with a positive size. Example:
            // (100,50,-20,30) becomes (80,50,20,30).
            var temp = new Rectangle();
            temp.Location = new Point()
            {
                X = cropRect.Width < 0 ? cropRect.Location.X + cropRect.Width : cropRect.Location.X,
                Y = cropRect.Height < 0 ? cropRect.Location.Y + cropRect.Height : cropRect.Location.Y
            };
            temp.Width = Math.Abs(cropRect.Width);
            temp.Height = Math.Abs(cropRect.Height);
            cropRect = temp;
        }
        /// <summary>
        /// 判断鼠标位置，以设定拖动方式dragMode值
        /// </summary>
        /// <returns></returns>
        private int IsMouseInAlign()
        {
            // Top, bottom, left and right are tested before the body, and the first match wins.
            // Each band covers the 3 pixels within 2 of its edge, but only strictly between the
            // crossing edges, so an exact corner pixel returns 0.
            if (Control.MousePosition.X < cropRect.Location.X + cropRect.Width &&
                Control.MousePosition.X > cropRect.Location.X &&
                Control.MousePosition.Y < cropRect.Location.Y + 2 &&
                Control.MousePosition.Y > cropRect.Location.Y - 2) return 5;

            if (Control.MousePosition.X < cropRect.Location.X + cropRect.Width &&
                Control.MousePosition.X > cropRect.Location.X &&
                Control.MousePosition.Y < cropRect.Location.Y + cropRect.Height + 2 &&
                Control.MousePosition.Y > cropRect.Location.Y + cropRect.Height - 2) return 6;

            if (Control.MousePosition.Y > cropRect.Location.Y &&
                Control.MousePosition.Y < cropRect.Location.Y + cropRect.Height &&
                Control.MousePosition.X < cropRect.Location.X + 2 &&
                Control.MousePosition.X > cropRect.Location.X - 2) return 7;

            if (Control.MousePosition.Y > cropRect.Location.Y &&
                Control.MousePosition.Y < cropRect.Location.Y + cropRect.Height &&
                Control.MousePosition.X < cropRect.Location.X + cropRect.Width + 2 &&
                Control.MousePosition.X > cropRect.Location.X + cropRect.Width - 2) return 8;

            // The body begins 2 pixels inside each edge, exactly where the edge bands stop.
            if (Control.MousePosition.X > cropRect.Location.X + 1 &&
                Control.MousePosition.X < cropRect.Location.X + cropRect.Width - 1 &&
                Control.MousePosition.Y > cropRect.Location.Y + 1 &&
                Control.MousePosition.Y < cropRect.Location.Y + cropRect.Height - 1) return 9;
            return 0;
        }
        /// <summary>
        /// 拖拽
        /// </summary>
        private void DragRect()
        {
            switch (dragMode)
            {
                case 5://上部边栏
                    // Top edge: the bottom stays fixed and the width grows to the right by 9/16 of
                    // the added height. Example: origin (100,200), size 90x160 and mouse Y 168
                    // give (100,168,108,192).
                    cropRect = new Rectangle(dragOrigin.X, Control.MousePosition.Y,
                        (int)(oriWidth + (dragOrigin.Y - Control.MousePosition.Y) / 16.0 * 9), oriHeight + dragOrigin.Y - Control.MousePosition.Y);
                    break;
                case 6://下部边栏
                    // Bottom edge: both sides are rebuilt from the mouse alone (height = mouse Y
                    // minus top, width = height*9/16), so the starting width is discarded.
                    cropRect = new Rectangle(dragOrigin.X, dragOrigin.Y,
                        (int)((Control.MousePosition.Y - dragOrigin.Y) / 16.0 * 9), (Control.MousePosition.Y - dragOrigin.Y));
                    break;
                case 7://左部边栏
                    // Left edge: the right edge and top stay fixed and the height grows downward
                    // by 16/9 of the added width. Example: origin X 100, size 90x160 and mouse X
                    // 82 give (82,200,108,192).
                    cropRect = new Rectangle(Control.MousePosition.X, dragOrigin.Y,
                        oriWidth + dragOrigin.X - Control.MousePosition.X, (int)(oriHeight + (dragOrigin.X - Control.MousePosition.X) / 9.0 * 16));
                    break;
                case 8://右部边栏
                    // Right edge: width = mouse X minus left edge and height = width*16/9, so the
                    // starting height is discarded.
                    cropRect = new Rectangle(dragOrigin.X, dragOrigin.Y,
                        Control.MousePosition.X - dragOrigin.X, (int)((Control.MousePosition.X - dragOrigin.X) / 9.0 * 16));
                    break;
                case 9://中部移动
                    cropRect = new Rectangle(dragOrigin.X + Control.MousePosition.X - downPosition.X,
                        dragOrigin.Y + Control.MousePosition.Y - downPosition.Y, oriWidth, oriHeight);
                    break;
                default: break;
            }
            ModifyRect();
            // Refresh repaints immediately, which also moves the confirm form under the new
            // selection.
            peScreenImage.Refresh();
        }
        #endregion
        #region 跟据鼠标位置改变光标形状
        private void ChangeMouseIcon()
        {
            switch (dragMode)
            {
                case 5:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case 6:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case 7:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case 8:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case 9:
                    this.Cursor = Cursors.SizeAll;
                    break;
                default:
                    this.Cursor = Cursors.Default;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 拖拽鼠标的移动范围
        /// </summary>
        /// <returns></returns>
        private Rectangle SetLimitRect()
        {
            // These margins are the free space between the snapshotted selection and each side of
            // peRect; the results are shifted back by peRect's location into screen coordinates.
            double dX = dragOrigin.X - peRect.X;
            double dy = dragOrigin.Y - peRect.Y;
            double mTop = dy;
            double mBottom = peRect.Height - dy - oriHeight;
            double mLeft = dX;
            double mRight = peRect.Width - dX - oriWidth;

            DoublePoint pointTopLeft, pointBottomRight;
            switch (dragMode)
            {
                case 5://上部边栏
                    // Growing upward also widens to the right, so the top margin or the right
                    // margin converted by 16/9, whichever is tighter, sets how high the mouse may
                    // go.
                    if (mTop / 16 > mRight / 9)//右
                    {
                        pointTopLeft = new DoublePoint(dX + oriWidth + mRight, dy - mRight / 9 * 16);
                    }
                    else
                    {
                        pointTopLeft = new DoublePoint(dX + oriWidth + mTop / 16 * 9, 0);
                    }
                    pointBottomRight = new DoublePoint(dX, dy + oriHeight);
                    // The mouse may move from the top limit down to 35 pixels above the
                    // selection's bottom. Example: peRect (0,0,800,800), origin (100,200) and size
                    // 90x160 give mTop 200 and mRight 610; the top is tighter, so the clip is
                    // (100,0,202,325).
                    return new Rectangle(
                        (int)(pointBottomRight.X + peRect.X),
                        (int)(pointTopLeft.Y + peRect.Y),
                        (int)(pointTopLeft.X - pointBottomRight.X),
                        (int)((pointBottomRight.Y - pointTopLeft.Y) - 35f));
                case 6://下部边栏
                    pointTopLeft = new DoublePoint(dX + 20, dy + 35);
                    // The bottom limit is peRect's bottom unless the right margin, converted by
                    // 16/9, runs out first. With the same numbers the clip is (120,235,317,565).
                    if (mBottom / 16 > mRight / 9)//右
                    {
                        pointBottomRight = new DoublePoint(dX + oriWidth + mRight, dy + oriHeight + mRight / 9 * 16);
                    }
                    else
                    {
                        pointBottomRight = new DoublePoint(dX + oriWidth + mBottom / 16 * 9, dy + oriHeight + mBottom);
                    }
                    return new Rectangle(
                        (int)(pointTopLeft.X + peRect.X),
                        (int)(pointTopLeft.Y + peRect.Y),
                        (int)(pointBottomRight.X - pointTopLeft.X),
                        (int)(pointBottomRight.Y - pointTopLeft.Y));

                case 7://左部边栏
                    // Growing leftward also lengthens downward, so the left margin or the bottom
                    // margin converted by 9/16, whichever is tighter, sets how far left the mouse
                    // may go.
                    if (mBottom / 16 > mLeft / 9)//上
                    {
                        pointTopLeft = new DoublePoint(0, dy + oriHeight + mLeft / 9 * 16);
                    }
                    else
                    {
                        pointTopLeft = new DoublePoint(dX - mBottom / 16 * 9, dy + oriHeight + mBottom);
                    }
                    pointBottomRight = new DoublePoint(dX + oriWidth, dy);
                    // The mouse must stop 17 pixels short of the selection's right edge.
                    return new Rectangle(
                        (int)(pointTopLeft.X + peRect.X),
                        (int)(pointBottomRight.Y + peRect.Y),
                        (int)(pointBottomRight.X - pointTopLeft.X + 3 - 20),
                        (int)(pointTopLeft.Y - pointBottomRight.Y));

                case 8://右部边栏
                    // The mouse stays at least 20 pixels right of and below the selection's
                    // top-left corner.
                    pointTopLeft = new DoublePoint(dX + 20, dy + 20);
                    if (mBottom / 16 > mRight / 9)//右
                    {
                        pointBottomRight = new DoublePoint(dX + oriWidth + mRight, dy + oriHeight + mRight / 9 * 16);
                    }
                    else
                    {
                        pointBottomRight = new DoublePoint(dX + oriWidth + mBottom / 16 * 9, dy + oriHeight + mBottom);
                    }
                    return new Rectangle(
                        (int)(pointTopLeft.X + peRect.X),
                        (int)(pointTopLeft.Y + peRect.Y),
                        (int)(pointBottomRight.X - pointTopLeft.X + 1),
                        (int)(pointBottomRight.Y - pointTopLeft.Y));
                default:
                    return new Rectangle();
            }
        }
        #region 绘图
        private void peScreenImage_Paint(object sender, PaintEventArgs e)
        {
            // Paint runs on every Refresh, including each drag step, so the shading, outline and
            // confirm form follow the selection as it changes.
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(75, Color.Black)), fullRangeRect);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(75, Color.White)), cropRect);
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Black)), cropRect);
            var rect = cropRect;
            // The confirm form stays hidden until the selection has a nonzero size.
            if (rect.Width == 0 || rect.Height == 0)
                return;
            frm.Location = new Point(rect.Location.X, rect.Location.Y + rect.Height);
            frm.Visible = true;
        }

        private void FrmFreezeScreenPrototype_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape arrives here even while the picture edit has focus;
            // setting DialogResult ends the modal dialog with No.
            if (e.KeyCode == Keys.Escape)
            {
                frm.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }

        }

        /// <summary>
        /// The confirm form is shown modelessly, so its answer is polled through DialogResult;
        /// stopping the timer makes sure each answer is handled only once.
        /// </summary>
        private void timerGetConfirmInfo_Tick(object sender, EventArgs e)
        {
            if (frm.DialogResult == System.Windows.Forms.DialogResult.No)
            {
                timerGetConfirmInfo.Enabled = false;
                frm.Close();
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
            else if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                timerGetConfirmInfo.Enabled = false;
                frm.Close();
                // Copies the selection pixel for pixel from the screen image into a bitmap of the
                // same size.
                ResultImage = new Bitmap(cropRect.Width, cropRect.Height);
                Graphics g = Graphics.FromImage(ResultImage);
                g.DrawImage(peScreenImage.Image,
                    new Rectangle(0, 0, cropRect.Width, cropRect.Height),
                    cropRect.Location.X, cropRect.Location.Y, cropRect.Width, cropRect.Height,
                    GraphicsUnit.Pixel);
                g.Dispose();
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
        }
        #endregion
    }
}
