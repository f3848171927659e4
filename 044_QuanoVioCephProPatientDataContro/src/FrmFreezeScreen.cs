/*
 * Lets the user mark a rectangle on a displayed image and returns that part of the image as a new
 * bitmap. While no button is held, mouse moves classify the cursor against the current crop
 * rectangle as a corner, edge, interior or nothing. A press then either starts a new rectangle or
 * starts resizing or moving the existing one from the state captured at that press. All rectangles
 * are compared with screen coordinates from MousePosition, and the cursor is clipped while a
 * button is held. The Paint handler keeps a separate confirm form just below the rectangle, and a
 * timer polls that form's DialogResult to close this window, cropping the image on Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 截图窗口
    /// </summary>
    public partial class FrmFreezeScreen : DevExpress.XtraEditors.XtraForm
    {
        #region 鼠标查询变量
        Point _downPosition;//鼠标按下位置
        /// <summary>
        /// Location of the crop rectangle at mouse down; resizes keep the side opposite the grabbed
        /// handle anchored to it, and a move offsets it by the mouse travel.
        /// </summary>
        public Point _dragOrigin;//拖放点
        bool _isDrawing = false;//是否绘制
        bool _isDrag = false;//是否拖拽
        /// <summary>
        /// Size at mouse down, paired with _dragOrigin so the fixed sides can be recomputed on
        /// every move.
        /// </summary>
        public int _oriWidth;//拖动前矩形宽度
        public int _oriHeight;//拖动前矩形高度
        /// <summary>
        /// Cursor clip saved at mouse down and restored at mouse up; Paint also shades this area.
        /// </summary>
        Rectangle _fullRangeRect;//全局矩形
        /// <summary>
        /// Image bounds in screen coordinates, given by the caller and used as both the first
        /// hit-test area and the cursor clip.
        /// </summary>
        Rectangle _peRect;//PictureEdit矩形
        Rectangle _cropRect;//截图矩形
        /// <summary>
        /// Crop rectangle grown by 2 pixels on every side at mouse up, so presses on the ±2 pixel
        /// edge handles still count as inside.
        /// </summary>
        Rectangle _usefulRect;//有效矩形
        /// <summary>
        /// Set only by the idle branch of MouseMove, so it stays fixed for a whole drag.
        /// </summary>
        int _dragMode;//拖动方式 1.左上 2.右下 3.右上 4.左下 5.上 6.下 7.左 8.右 9.中 0.其他
        #endregion
        //窗口
        FrmConfirm frm = new FrmConfirm();
        /// <summary>
        /// Filled only when the confirm form answers Yes; otherwise it stays null.
        /// </summary>
        public Bitmap _resultImage = null;
        public FrmFreezeScreen()
        {
            // Double buffering limits flicker, because the picture is refreshed on every mouse
            // move while drawing or dragging.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.InitializeComponent();
            this.peScreenImage.ContextMenu = new ContextMenu();//禁止右键菜单弹出
            // The confirm form is created and shown once and then hidden; Paint only moves it and
            // toggles Visible.
            this.frm.Show();
            this.frm.Visible = false;
        }
        public FrmFreezeScreen(Image image, Rectangle rect):this()
        {
            this.peScreenImage.Image = image;
            // The rectangle must be in screen coordinates, because it is compared with
            // MousePosition and assigned to Cursor.Clip.
            this._peRect = rect;
        }
        /// <summary>
        /// pictureEdit鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void peScreenImage_MouseDown(object sender, MouseEventArgs e)
        {
             
            //鼠标不在图像裁剪范围时不作处理
            if (!this.IsMouseInRect(_usefulRect.Width < 1 ? this._peRect : this._usefulRect))
            {
                return;
            }
           
            // A nonzero mode from the last idle move means the press is on a handle or the
            // interior, so this press resizes or moves instead of drawing.
            if (_dragMode > 0)
            {
                _isDrag = true;
                
            }
            //如果已有裁剪范围  鼠标在图像裁剪范围外 则不允许拖动已绘制矩形和按钮面板
            if (!_isDrag && _cropRect.Height > 0 && _cropRect.Width > 0 && !IsMouseInRect(this._usefulRect))
            {
                // This area matches where Paint places the confirm form: left-aligned with the
                // crop and starting at its bottom edge.
                if (!IsMouseInRect(new Rectangle(_cropRect.Location.X, _cropRect.Location.Y + _cropRect.Height, this.frm.Width, this.frm.Height)))//按钮面板
                {
                    //右击取消截图
                    if (e.Button == MouseButtons.Right)
                    {
                        // Right click resets the crop to the image bounds inset by one pixel, e.g.
                        // (0,0,1920,1080) becomes (1,1,1918,1078).
                        _cropRect = new Rectangle(this._peRect.Location.X + 1, this._peRect.Location.Y + 1, this._peRect.Width - 2, this._peRect.Height - 2);
                        this.peScreenImage.Refresh();
                    }
                    return;
                }
                
            }
            //绘制前初始化
            _isDrawing = true;
            // Screen position of the press, used as the fixed corner when drawing and as the
            // reference for a move.
            _downPosition = MousePosition;
            //拖动前记录矩形信息
            if (_isDrag)
            {
                this._oriWidth = this._cropRect.Width;
                this._oriHeight = this._cropRect.Height;
                // These three values let DragRect rebuild the rectangle from the press state
                // instead of adding up small per-move changes.
                this._dragOrigin = _cropRect.Location;
            }
            _fullRangeRect = Cursor.Clip;
            //判断是拖动还是绘制
            if (!_isDrag || (_dragMode > 0 && _dragMode <9))
            {
                // Drawing and edge or corner resizing keep the cursor inside the image.
                Cursor.Clip = this._peRect;
            }
            else if (_dragMode == 9)
            {
                // Moving clips the cursor so the whole rectangle stays on the image: with image
                // (0,0,1000,800), crop (100,100,200,150) and press at (150,120), the clip is
                // (50,20,800,650), so crop X = mouse X − 50 stays within 0..800 and its right edge
                // stays within 1000.
                Cursor.Clip = new Rectangle(this._peRect.Location.X + Control.MousePosition.X - this._cropRect.Location.X,
                    this._peRect.Location.Y + Control.MousePosition.Y - this._cropRect.Location.Y,
                    this._peRect.Width - this._cropRect.Width,
                    this._peRect.Height - this._cropRect.Height);
            }
        }
        /// <summary>
        /// pictureEdit鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void peScreenImage_MouseUp(object sender, MouseEventArgs e)
        {
            
            //结束拖拽矩形
            if (_isDrag) { _isDrag = false; }
            //修正被拖拽的矩形
            this.ModifyRect();
            //结束绘制矩形
            _isDrawing = false;
            // The saved clip must be restored here, or the cursor would stay confined after the
            // window closes.
            Cursor.Clip = _fullRangeRect;
            // Example: crop (100,100,200,150) gives (98,98,204,154).
            _usefulRect = new Rectangle(this._cropRect.Location.X - 2, this._cropRect.Location.Y - 2, this._cropRect.Width + 4, this._cropRect.Height + 4);
        }

        private void peScreenImage_MouseMove(object sender, MouseEventArgs e)
        {
            // _isDrag is set only in MouseDown and cleared in MouseUp, so this branch runs only
            // while the button is held.
            if (_isDrag)
            {
                this.DragRect();
                this.ChangeMouseIcon();
            }
            else if (_isDrawing)//绘制
            {
                // Width and height go negative when the cursor is left of or above the press
                // point; ModifyRect then flips the rectangle.
                _cropRect = new Rectangle(_downPosition.X, _downPosition.Y, MousePosition.X - _downPosition.X, MousePosition.Y - _downPosition.Y);
                ModifyRect();
                this.peScreenImage.Refresh();
            }
            else//设置鼠标图标
            {
                try
                {
                    // With no button held, the mode is recomputed so the cursor shape shows what a
                    // press would do.
                    _dragMode = IsMouseInAlign();
                    ChangeMouseIcon();
                }
                catch (Exception)
                {
                    Cursor = Cursors.Default;
                }
                
            }
        }
        /// <summary>
        /// 鼠标是否在矩形内
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        bool IsMouseInRect(Rectangle rect)
        {
            Point mousePosition = MousePosition;
            // Strict comparisons mean points on the left or top border count as outside.
            if ((mousePosition.X > rect.X) && (mousePosition.X < rect.X + rect.Width) && (mousePosition.Y > rect.Y) && (mousePosition.Y < rect.Y + rect.Height))
            { return true; }
            else { return false; }

        }
        /// <summary>
        /// 修改矩形信息
        /// </summary>
        private void ModifyRect()
        {
            // Turns a rectangle with negative size into the same area with positive size:
            // (300,200,−100,−50) becomes (200,150,100,50).
            Rectangle rectTemp = new Rectangle();
            rectTemp.Location = new Point
            {
                X = _cropRect.Width < 0 ? _cropRect.Location.X + _cropRect.Width : _cropRect.Location.X,
                Y = _cropRect.Height < 0 ? _cropRect.Location.Y + _cropRect.Height : _cropRect.Location.Y
            };
            rectTemp.Width = System.Math.Abs(_cropRect.Width);
            rectTemp.Height = System.Math.Abs(_cropRect.Height);
            this._cropRect = rectTemp;
        }
        /// <summary>
        /// 鼠标是否在4边 四角或中心
        /// </summary>
        /// <returns></returns>
        int IsMouseInAlign()
        {
            // Tests run in a fixed order: corners first (a ±2 pixel box around each), then edges,
            // then the interior inset by 1 pixel. A point near a corner therefore picks the corner
            // even though it also lies on two edges. For crop (100,100,200,150), the point
            // (101,99) gives 1, and (200,101) gives 5.
            if (MousePosition.X < _cropRect.Location.X + 2 && MousePosition.Y < _cropRect.Location.Y + 2 &&
                MousePosition.X > _cropRect.Location.X - 2 && MousePosition.Y > _cropRect.Location.Y - 2)
            { return 1; }
            else if (MousePosition.X < this._cropRect.Location.X + _cropRect.Width + 2 && MousePosition.Y < _cropRect.Location.Y + _cropRect.Height + 2 &&
                MousePosition.X > _cropRect.Location.X + _cropRect.Width - 2 && MousePosition.Y > _cropRect.Location.Y + _cropRect.Height - 2)
            { return 2; }
            else if (MousePosition.X < this._cropRect.Location.X + _cropRect.Width + 2 && MousePosition.Y < _cropRect.Location.Y + 2 &&
                MousePosition.X > _cropRect.Location.X + _cropRect.Width - 2 && MousePosition.Y > _cropRect.Location.Y - 2)
            { return 3; }
            else if (MousePosition.X < this._cropRect.Location.X + 2 && MousePosition.Y < _cropRect.Location.Y + _cropRect.Height + 2 &&
                MousePosition.X > _cropRect.Location.X - 2 && MousePosition.Y > _cropRect.Location.Y + _cropRect.Height - 2)
            { return 4; }
            else if (MousePosition.X < this._cropRect.Location.X + _cropRect.Width && MousePosition.X > _cropRect.Location.X &&
                MousePosition.Y < _cropRect.Location.Y + 2 && MousePosition.Y > _cropRect.Location.Y - 2)
            { return 5; }
            else if (MousePosition.X < this._cropRect.Location.X + _cropRect.Width && MousePosition.X > _cropRect.Location.X &&
                MousePosition.Y < _cropRect.Location.Y + _cropRect.Height + 2 && MousePosition.Y > _cropRect.Location.Y + _cropRect.Height - 2)
            { return 6; }
            else if (MousePosition.Y > _cropRect.Location.Y && MousePosition.Y < _cropRect.Location.Y + _cropRect.Height &&
                MousePosition.X < _cropRect.Location.X + 2 && MousePosition.X > _cropRect.Location.X - 2)
            { return 7; }
            else if (MousePosition.Y > _cropRect.Location.Y && MousePosition.Y < _cropRect.Location.Y + _cropRect.Height &&
                MousePosition.X < _cropRect.Location.X + _cropRect.Width + 2 && MousePosition.X > _cropRect.Location.X + _cropRect.Width - 2)
            { return 8; }
            else if (MousePosition.X > _cropRect.Location.X + 1 && MousePosition.X < _cropRect.Location.X + _cropRect.Width - 1 && MousePosition.Y > _cropRect.Location.Y + 1 && MousePosition.Y < _cropRect.Location.Y + _cropRect.Height - 1)
            { return 9; }
            else
            { return 0; }
        }
        /// <summary>
        /// 拖动矩形
        /// </summary>
        private void DragRect()
        {
            switch (_dragMode)
            {
                // The opposite corner stays at _dragOrigin plus the original size: crop
                // (100,100,200,150) dragged to (80,90) becomes (80,90,220,160), so its
                // bottom-right stays at (300,250).
                case 1: this._cropRect = new Rectangle(MousePosition.X, MousePosition.Y, this._oriWidth + this._dragOrigin.X - MousePosition.X, this._oriHeight + this._dragOrigin.Y - MousePosition.Y); break;//左上
                case 2: this._cropRect = new Rectangle(_dragOrigin.X, _dragOrigin.Y, MousePosition.X - _dragOrigin.X, MousePosition.Y - _dragOrigin.Y); break;//右下
                case 3: this._cropRect = new Rectangle(_dragOrigin.X, MousePosition.Y, MousePosition.X - _dragOrigin.X, this._oriHeight + this._dragOrigin.Y - MousePosition.Y); break;//右上
                case 4: this._cropRect = new Rectangle(MousePosition.X, _dragOrigin.Y, this._oriWidth + this._dragOrigin.X - MousePosition.X, MousePosition.Y - _dragOrigin.Y); break;//左下
                case 5: this._cropRect = new Rectangle(_dragOrigin.X, MousePosition.Y, this._oriWidth, this._oriHeight + _dragOrigin.Y - MousePosition.Y); break;//上
                case 6: this._cropRect = new Rectangle(_dragOrigin.X, _dragOrigin.Y, this._oriWidth, MousePosition.Y - _dragOrigin.Y); break;//下
                case 7: this._cropRect = new Rectangle(MousePosition.X, _dragOrigin.Y, _oriWidth + _dragOrigin.X - MousePosition.X, this._oriHeight); break;//左
                case 8: this._cropRect = new Rectangle(_dragOrigin.X, _dragOrigin.Y, MousePosition.X - _dragOrigin.X, this._oriHeight); break;//右
                // The size is kept and the rectangle shifts by the mouse travel since the press;
                // the clip set in MouseDown keeps it on the image.
                case 9: this._cropRect = new Rectangle(this._dragOrigin.X + MousePosition.X - this._downPosition.X, this._dragOrigin.Y + MousePosition.Y - this._downPosition.Y, this._oriWidth, this._oriHeight); break;//中
                default: break;
            }
            // Dragging a handle past the opposite side gives a negative size, which is flipped
            // here so the rectangle stays valid.
            ModifyRect();
            this.peScreenImage.Refresh();

        }
        /// <summary>
        /// 改变鼠标图标
        /// </summary>
        private void ChangeMouseIcon()
        {
            switch (_dragMode)
            {
                case 1: Cursor = Cursors.SizeNWSE; break;
                case 2: Cursor = Cursors.SizeNWSE; break;
                case 3: Cursor = Cursors.SizeNESW; break;
                case 4: Cursor = Cursors.SizeNESW; break;
                case 5: Cursor = Cursors.SizeNS; break;
                case 6: Cursor = Cursors.SizeNS; break;
                case 7: Cursor = Cursors.SizeWE; break;
                case 8: Cursor = Cursors.SizeWE; break;
                case 9: Cursor = Cursors.SizeAll; break;
                default: Cursor = Cursors.Default; break;
            }
        }
        /// <summary>
        /// pictureEdit重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void peScreenImage_Paint(object sender, PaintEventArgs e)
        {
            // Semi-transparent black shades the saved clip area; a lighter white overlay then
            // marks the selection on top of it.
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(75, Color.Black)),this._fullRangeRect);
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(75, Color.White)), this._cropRect);
            e.Graphics.DrawRectangle(new System.Drawing.Pen(new System.Drawing.SolidBrush(Color.Black)), this._cropRect);
            // A rectangle with no area hides the confirm form; otherwise the form sits just under
            // the rectangle's bottom-left corner.
            if (_cropRect.Width == 0 || _cropRect.Height == 0)
            {
                frm.Visible = false;
            }
            else
            {
                frm.Location = new Point(this._cropRect.Location.X, this._cropRect.Location.Y + _cropRect.Height);
                frm.Visible = true;
            }
        }
        /// <summary>
        /// 窗体按键动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFreezeScreen_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even when the picture control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.frm.Close();
                // Setting DialogResult on a form shown modally closes it.
                this.DialogResult = DialogResult.No;
            }
        }
        /// <summary>
        /// 计时器 判断截图工具是否被取消或确认  窗体定时关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCloseWindow_Tick(object sender, EventArgs e)
        {
            // The confirm form reports the user's choice only through its DialogResult, so this
            // timer keeps checking that value.
            if (frm.DialogResult == DialogResult.No)
            { 
                this.frm.Close();
                this.DialogResult = DialogResult.No;
                return;
            }
            if (frm.DialogResult == DialogResult.Yes)
            {
                this.frm.Close();
                // The crop rectangle is used directly as pixel coordinates in the source image, so
                // the result has exactly the rectangle's size.
                _resultImage = new Bitmap(this._cropRect.Width, this._cropRect.Height);
                Graphics gp = Graphics.FromImage(_resultImage);
                gp.DrawImage(peScreenImage.Image, new Rectangle(0, 0, this._cropRect.Width, this._cropRect.Height), this._cropRect.Location.X, this._cropRect.Location.Y, this._cropRect.Width, this._cropRect.Height, GraphicsUnit.Pixel);
                gp.Dispose();
                // Setting Yes closes the modal form, and the caller can then read _resultImage.
                this.DialogResult = DialogResult.Yes;
            }
        }

    }
    
}
