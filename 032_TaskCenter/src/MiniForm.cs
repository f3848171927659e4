/*
 * Runs the floating progress ball. A once-a-second timer recomputes the shared task list, decides
 * its overall status and fires the end callbacks, then redraws the ball and refreshes any open
 * details or list form. Hovering the ball starts a one-second timer that opens a lazily created
 * details form above or below the ball. Leaving the ball starts a repeating timer that hides that
 * form once the pointer is off both forms. Left-dragging moves the ball within the primary
 * screen's working area and saves position, opacity and topmost state on release, while the
 * context menu toggles visibility, topmost mode and opacity and mirrors them onto the details
 * form.
 */
using TaskCenter.CustomControl;
using TaskCenter.Entities;
using TaskCenter.Properties;
using TaskCenter.Util;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TaskCenter
{
    public partial class MiniForm : Form
    {
        #region 变量
        /// <summary>
        /// Task list polled by Callback on every tick; its Current, Total, Speed and TaskList drive
        /// both the status decision and the ball's drawing.
        /// </summary>
        private TaskListData _taskListData = TaskManager.CreateInstance();

        /// <summary>
        /// Created only on the first delayed hover in showDetailsForm, so every use checks for
        /// null; after that it is hidden and re-shown rather than recreated.
        /// </summary>
        private BigForm bigForm;

        private AppConfig config = new AppConfig();

        /// <summary>
        /// Gap in pixels between the ball and the details form, added above or below the ball in
        /// getDetailsFormLocation.
        /// </summary>
        public int miniBigFormSpace = 5;

        /// <summary>
        /// Ball width used both to clamp dragging and to align the details form's right edge with
        /// the ball's right edge.
        /// </summary>
        public int miniFormWidth = 96;

        public int miniFormHeight = 96;

        /// <summary>
        /// Status poll timer; Callback slows it after completion or failure and then switches it
        /// off.
        /// </summary>
        public Timer myTimer = new Timer();

        private Point mouseOffset;

        /// <summary>
        /// Menu entry currently marked with the dot image; setOpacity clears its image, so it must
        /// be set before setOpacity is first called, as initParameter does.
        /// </summary>
        private ToolStripMenuItem currentOpacityItem;

        /// <summary>
        /// Records which side of the details form the ball was on at the last placement; it is set
        /// only in getDetailsFormLocation.
        /// </summary>
        public MiniFormLocation miniFormLocation;

        private bool isMouseDown;

        /// <summary>
        /// True while the pointer is over the ball; the show timer requires it, and the hide timer
        /// waits until both it and the details form's own flag are false.
        /// </summary>
        public bool isMouseEnter;
        #endregion 变量

        #region 构造函数
        public MiniForm()
        {
            try
            {
                this.InitializeComponent();
                miniBallControl.speed = 0f;
                miniBallControl.progress = 0f;
                // The poll timer starts at once with a one-second interval, so Callback runs about
                // every second until it disables itself.
                this.myTimer.Tick += new EventHandler(this.Callback);
                this.myTimer.Enabled = true;
                this.myTimer.Interval = 1000;
                // Settings are loaded after the designer controls exist, because initParameter
                // writes to the menu items and to the form's Location.
                this.initParameter();
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion 构造函数

        #region 回调
        /// <summary>
        /// Status is chosen in priority order. It is Complete when Current reaches a nonzero Total,
        /// else Progress while any task waits or runs, else Fail if any task failed. Otherwise, for
        /// example with an empty list where Current is 0, only the end callbacks run and Status is
        /// left unchanged.
        /// </summary>
        private void Callback(object sender, EventArgs e)
        {
            try
            {
                this._taskListData.Calculation();

                if (this._taskListData.Current == this._taskListData.Total && this._taskListData.Current != 0)
                {
                    this._taskListData.Status = TaskListStatusEnum.Complete;
                    this._taskListData.EndTime = DateTime.Now;
                    // Each registered end callback receives the list; this runs on every tick that
                    // finds the list complete, not only the first.
                    TaskHelper._endList.ForEach(end => end(_taskListData));
                }
                else if(this._taskListData.TaskList.Any(r => r.Status == TaskStatusEnum.Wait || r.Status == TaskStatusEnum.Progress))
                {
                    this._taskListData.CalculationProgress();
                    this._taskListData.Status = TaskListStatusEnum.Progress;
                }
                else if (this._taskListData.TaskList.Any(r => r.Status == TaskStatusEnum.Fail))
                {
                    this._taskListData.CalculationFail();
                    this._taskListData.Status = TaskListStatusEnum.Fail;
                    this._taskListData.EndTime = DateTime.Now;
                    TaskHelper._endList.ForEach(end => end(_taskListData));
                }
                else
                {
                    TaskHelper._endList.ForEach(end => end(_taskListData));
                }


                // After completion or failure the interval grows by one second per tick. The first
                // such tick turns 1000 into 2000; the next turns it into 3000, which resets it to
                // 1000 and stops the timer, so the end callbacks run twice before polling halts.
                if ((this._taskListData.Current == this._taskListData.Total && this._taskListData.Current != 0) || this._taskListData.Status == TaskListStatusEnum.Fail)
                {
                    this.myTimer.Interval += 1000;
                    if (this.myTimer.Interval == 3000)
                    {
                        this.myTimer.Interval = 1000;
                        this.myTimer.Enabled = false;
                    }
                }

                // Task state is still updated while the ball is hidden; only the redraw and form
                // refresh below are skipped.
                if (!this.Visible)
                    return;

                if (miniBallControl != null && miniBallControl.Visible)
                {
                    long total = this._taskListData.Total;
                    // A Total of 0 is replaced by 1 so an empty list shows 0 percent instead of
                    // dividing by zero; for example, Current 3 of Total 4 gives 300 / 4 = 75.
                    if (total == 0) total = 1;
                    this.miniBallControl.progress = this._taskListData.Current * 100 / total;
                    // spray counts ticks. On every third tick (3, 6, 9…) each task's Speed is
                    // reset to 0 after the ball has taken a third of the list's Speed.
                    miniBallControl.spray = miniBallControl.spray + 1;
                    this.miniBallControl.speed = _taskListData.Speed / 3f;
                    if (miniBallControl.spray % 3 == 0)
                        this._taskListData.TaskList.ForEach(r => r.Speed = 0);
                    miniBallControl.Invalidate();
                }

                if (bigForm != null && bigForm.Visible)
                {
                    bigForm.InitData();
                }

                // The list form is refreshed with -1 rather than a tab index, unlike the
                // double-click handler, which passes 0, 1 or 2.
                if (TaskHelper._listForm != null && TaskHelper._listForm.Visible)
                {
                    TaskHelper._listForm.InitData(-1);
                }

            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The saved opacity first selects the menu entry to mark, then setOpacity applies it;
        /// since the old and new entries are the same here, the dot ends up on that entry. The dot
        /// also marks whichever display mode matches the saved TopMost value.
        /// </summary>
        public void initParameter()
        {
            this.config.loadConfigFile();
            this.currentOpacityItem = this.getCurrentOpacityItem(this.config.getOpacity());
            this.setOpacity(this.currentOpacityItem, this.config.getOpacity());
            this.Location = this.config.getMiniBallInitLocation();
            this.TopMost = this.config.getTopMost();
            if (this.TopMost)
            {
                this.showStyle2.Image = new Bitmap(Resources.dot);
                this.showStyle1.Image = null;
                return;
            }
            this.showStyle1.Image = new Bitmap(Resources.dot);
            this.showStyle2.Image = null;
        }

        /// <summary>
        /// Hiding also hides the details form, but showing restores only the ball; the details form
        /// comes back on the next hover.
        /// </summary>
        private void showhide_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Hide();
                if (bigForm != null && bigForm.Visible)
                {
                    bigForm.Hide();
                }
                this.showhide.Text = "显示";
                return;
            }
            base.Show();
            this.showhide.Text = "隐藏";
        }

        /// <summary>
        /// Turns off always-on-top for the ball and, if it exists, the details form; within this
        /// form the choice is saved only when miniBigFormSpace_MouseUp next runs.
        /// </summary>
        private void showStyle1_Click(object sender, EventArgs e)
        {
            this.showStyle1.Image = new Bitmap(Resources.dot);
            this.showStyle2.Image = null;
            this.TopMost = false;
            if (bigForm != null)
            {
                this.bigForm.TopMost = false;
            }
        }

        private void showStyle2_Click(object sender, EventArgs e)
        {
            this.showStyle2.Image = new Bitmap(Resources.dot);
            this.showStyle1.Image = null;
            this.TopMost = true;
            if (bigForm != null)
            {
                this.bigForm.TopMost = true;
            }
        }

        private void opacity100_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity100, 100);
        }

        private void opacity95_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity95, 95);
        }

        private void opacity85_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity85, 85);
        }

        private void opacity80_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity80, 80);
        }

        private void opacity75_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity75, 75);
        }

        private void opacity50_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity50, 50);
        }

        private void opacity25_Click(object sender, EventArgs e)
        {
            this.setOpacity(this.opacity25, 25);
        }

        /// <summary>
        /// Moves the dot from the previous entry to the new one and converts the percentage to the
        /// 0–1 Opacity scale on both forms, so 85 becomes 0.85.
        /// </summary>
        private void setOpacity(ToolStripMenuItem opacityItem, int opacity)
        {
            this.currentOpacityItem.Image = null;
            opacityItem.Image = new Bitmap(Resources.dot);
            base.Opacity = (double)opacity * 0.01;
            if (this.bigForm != null)
            {
                this.bigForm.Opacity = (double)opacity * 0.01;
            }
            this.currentOpacityItem = opacityItem;
        }

        /// <summary>
        /// Maps a saved percentage to its menu entry. Only 25, 50, 75, 80, 85 and 95 have entries
        /// of their own; any other value, such as 60 or 90, falls through to the fully opaque
        /// entry.
        /// </summary>
        private ToolStripMenuItem getCurrentOpacityItem(int opacity)
        {
            if (opacity <= 75)
            {
                switch (opacity)
                {
                    case 25:
                        return this.opacity25;
                    case 50:
                        return this.opacity50;
                    case 75:
                        return this.opacity75;
                }

            }
            else
            {
                if (opacity <= 85)
                {
                    if (opacity == 80)
                    {
                        return this.opacity80;
                    }
                    if (opacity == 85)
                    {
                        return this.opacity85;
                    }
                }
                else if (opacity == 95)
                {
                    return this.opacity95;
                }
            }
            return this.opacity100;
        }

        /// <summary>
        /// Schedules the details form one timer interval (1000 ms) later instead of opening it at
        /// once; the tick checks that the pointer is still over the ball.
        /// </summary>
        private void miniBigFormSpace_MouseEnter(object sender, EventArgs e)
        {
            this.isMouseEnter = true;
            if (this.bigForm == null || !this.bigForm.Visible)
            {
                this.showDetailFormTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the hide timer, which keeps ticking each second until the pointer is off both
        /// forms.
        /// </summary>
        private void miniBigFormSpace_MouseLeave(object sender, EventArgs e)
        {
            this.isMouseEnter = false;
            this.hideDetailFormTimer.Enabled = true;
        }

        private void miniBigFormSpace_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = true;
                // Offset between cursor and form corner: a cursor at (520, 310) with the form at
                // (500, 300) gives (20, 10), which getMiniBallMoveLocation later subtracts from
                // the cursor.
                this.mouseOffset = new Point(Control.MousePosition.X - this.Location.X, Control.MousePosition.Y - this.Location.Y);
                base.Cursor = Cursors.SizeAll;
            }
        }

        private void miniBigFormSpace_MouseUp(object sender, MouseEventArgs e)
        {
            // Saves position, opacity as a whole percentage and topmost mode whenever any button
            // is released over the ball, including right-clicks and clicks without movement.
            this.config.saveInfos(this.Location.X, this.Location.Y, (int)(base.Opacity * 100.0), this.TopMost);
            this.isMouseDown = false;
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A real move hides the details form. A mouse-move that leaves the ball in place re-arms
        /// the show timer if the details form exists but is hidden; this happens, for example, when
        /// the ball is clamped at a screen edge.
        /// </summary>
        private void miniBigFormSpace_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                Point location = this.Location;
                this.Location = this.getMiniBallMoveLocation();
                if (location.X != this.Location.X || location.Y != this.Location.Y)
                {
                    if (this.bigForm != null && this.bigForm.Visible)
                    {
                        this.hideDetailsForm();
                    }
                }
                else if (bigForm != null && !bigForm.Visible)
                {
                    this.isMouseEnter = true;
                    showDetailFormTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clamps the dragged position to the primary screen's working area: with width 1920 and
        /// miniFormWidth 96, x stays between 0 and 1824.
        /// </summary>
        private Point getMiniBallMoveLocation()
        {
            int x = Control.MousePosition.X - this.mouseOffset.X;
            int y = Control.MousePosition.Y - this.mouseOffset.Y;
            if (x < 0)
            {
                x = 0;
            }
            if (y < 0)
            {
                y = 0;
            }
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - x < this.miniFormWidth)
            {
                x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.miniFormWidth;
            }
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - y < this.miniFormHeight)
            {
                y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.miniFormHeight;
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Puts the details form above the ball when there is room, otherwise below, with
        /// miniBigFormSpace between them. It is left-aligned with the ball unless the space to the
        /// right is too narrow. Example: details form 300x200, ball at (1700, 500), working width
        /// 1920. Since 220 &lt;= 300, x = 1700 + 96 - 300 = 1496 and y = 500 - 200 - 5 = 295,
        /// giving bottomRight. bigForm must be non-null.
        /// </summary>
        private Point getDetailsFormLocation()
        {
            int x = 0;
            int y = 0;
            if (this.Location.Y >= this.bigForm.Height)
            {
                if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Location.X <= this.bigForm.Width)
                {
                    x = this.Location.X + this.miniFormWidth - this.bigForm.Width;
                    this.miniFormLocation = MiniForm.MiniFormLocation.bottomRight;
                }
                else
                {
                    x = this.Location.X;
                    this.miniFormLocation = MiniForm.MiniFormLocation.bottomLeft;
                }
                y = this.Location.Y - this.bigForm.Height - this.miniBigFormSpace;
            }
            else if (this.Location.Y < this.bigForm.Height)
            {
                if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Location.X > this.bigForm.Width)
                {
                    x = this.Location.X;
                    this.miniFormLocation = MiniForm.MiniFormLocation.topLeft;
                }
                else
                {
                    x = this.Location.X + this.miniFormWidth - this.bigForm.Width;
                    this.miniFormLocation = MiniForm.MiniFormLocation.topRigh;
                }
                y = this.Location.Y + this.miniFormHeight + this.miniBigFormSpace;
            }
            return new Point(x, y);
        }

        private void hideDetailsForm()
        {
            if (this.bigForm != null && this.bigForm.Visible)
            {
                this.bigForm.Hide();
            }
        }

        /// <summary>
        /// On first use the form is created, shown, filled and then positioned from its size.
        /// Later, a hidden form is positioned before it is shown again. Opacity is copied only at
        /// creation; after that, setOpacity keeps it in step.
        /// </summary>
        private void showDetailsForm()
        {
            if (this.bigForm == null)
            {
                this.bigForm = new BigForm(this);
                this.bigForm.Show();
                this.bigForm.InitData();
                this.bigForm.Opacity = base.Opacity;
                this.bigForm.Location = this.getDetailsFormLocation();
                return;
            }
            if (!this.bigForm.Visible)
            {
                this.bigForm.Location = this.getDetailsFormLocation();
                this.bigForm.Show();
                this.bigForm.InitData();
                return;
            }
        }

        /// <summary>
        /// One-shot: every tick disables the timer, and the form opens only if the pointer is still
        /// over the ball and the context menu is closed.
        /// </summary>
        private void showDetailFormTimer_Tick(object sender, EventArgs e)
        {
            if (this.isMouseEnter && !this.mainContextMenu.Visible)
            {
                this.showDetailsForm();
            }
            this.showDetailFormTimer.Enabled = false;
        }

        /// <summary>
        /// When the pointer has moved onto the details form, the ball's flag is cleared, so the
        /// next tick can hide that form once the pointer leaves it too. The timer stops only after
        /// hiding.
        /// </summary>
        private void hideDetailFormTimer_Tick(object sender, EventArgs e)
        {
            if (this.bigForm != null && this.bigForm.Visible && !this.bigForm.isMouseEnter && !this.isMouseEnter)
            {
                this.hideDetailFormTimer.Enabled = false;
                this.hideDetailsForm();
            }
            if (this.bigForm != null && this.bigForm.isMouseEnter)
            {
                this.isMouseEnter = false;
            }
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// Opens the list form on the first tab with work: tab 0 for unfinished uploads, otherwise
        /// tab 1 for unfinished downloads, otherwise tab 2 for completed tasks; with no tasks it
        /// stays on tab 0.
        /// </summary>
        private void miniBallControl_DoubleClick(object sender, EventArgs e)
        {
            int tabIndex = 0;
            if (this._taskListData.TaskList.Where(r => r.Type == TaskTypeEnum.Upload && r.Status != TaskStatusEnum.Complete).ToList().Count > 0)
                tabIndex = 0;
            else if (this._taskListData.TaskList.Where(r => r.Type == TaskTypeEnum.Download && r.Status != TaskStatusEnum.Complete).ToList().Count > 0)
                tabIndex = 1;
            else if (this._taskListData.TaskList.Where(r => r.Status == TaskStatusEnum.Complete).ToList().Count > 0)
                tabIndex = 2;
            TaskHelper.ShowListFrom();
            TaskHelper._listForm.InitData(tabIndex);
        }

        /// <summary>
        /// Attached to the ball control but reads the form's visibility, keeping the hide/show menu
        /// label in line with the form.
        /// </summary>
        private void miniBallControl_VisibleChanged(object sender, EventArgs e)
        {
            this.showhide.Text = this.Visible ? "隐藏" : "显示";
        }

        /// <summary>
        /// Draws nothing itself; each paint only sets Enabled to match CanFocus.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (!CanFocus) this.Enabled = false;
            else this.Enabled = true;
        }
        #endregion
    }
}
