/*
 * A borderless, topmost details window that lists each task's name beside a progress bar and moves
 * together with a companion MiniForm. The constructor builds the grid once from the shared task
 * list through InitData. Dragging the panel first moves this window inside the primary screen's
 * working area, then places the mini form directly above or below it. Leaving the panel starts the
 * designer's one-second timer, which hides this window once neither this form's isMouseEnter nor
 * the mini form's reports the cursor inside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using TaskCenter.CustomControl;
using TaskCenter.Entities;
using TaskCenter.Util;

namespace TaskCenter
{
    public partial class BigForm : Form
    {
        /// <summary>
        /// Set only by a left-button press and cleared by any button release; MouseMove drags the
        /// forms only while it is true.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Cursor position relative to the form's top-left corner at the press, so the form keeps
        /// the same grip point while dragged. For example, form at (200,300) and cursor at
        /// (250,310) give (50,10).
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// Read by the hide timer together with the mini form's own flag.
        /// </summary>
        public bool isMouseEnter; 
        TaskListData _taskListData = TaskManager.CreateInstance();

        #region 主控件
        MiniForm miniForm;
        public BigForm(MiniForm miniForm)
        {
            try
            {
                // This is a static Control setting, so it switches off cross-thread checks for
                // every control, not only this form.
                CheckForIllegalCrossThreadCalls = false;
                InitializeComponent();
                // miniForm is assigned after this call, so InitData must not use it. Any exception
                // during construction is swallowed.
                InitData();
                this.miniForm = miniForm;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears and rebuilds the whole panel, so it can be called again to refresh. Header labels
        /// go in row 1, and task i goes in row 2+i, with its name in column 0 and its progress bar
        /// in column 1.
        /// </summary>
        public void InitData()
        {
            try
            {
                TablePanel tablePanel = tablePanel1;
                tablePanel.Controls.Clear();
                tablePanel.Rows.Clear();
                tablePanel.Columns.Clear();
                // Each entry gives header text and the relative width of its column, so the two
                // columns split width 60:80.
                List<Tuple<string, int, int>> titleList = new List<Tuple<string, int, int>>
            {
                new Tuple<string, int, int>("任务名称",60,1),
                new Tuple<string, int, int>("状态",80,2),
            };
                // Starts at 1 because the header labels sit below the row added just after this.
                int rowIndex = 1;//行
                int columnsIndex = 0;//列
                //第一行
                tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 200f));
                for (int i = 0; i < titleList.Count; i++)
                {
                    tablePanel.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, titleList[i].Item2));
                    Label Label = new Label()
                    {
                        Text = titleList[i].Item1,
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    };
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 200f));
                    tablePanel.Controls.Add(Label);
                    tablePanel.SetCell(Label, rowIndex, columnsIndex + i);
                }

                // Task rows start at row 2; with two tasks they land in rows 2 and 3.
                rowIndex++;
                // Copies the list, so the loop works on a snapshot of the tasks.
                List<OssTask> ossTaskModelList = _taskListData.TaskList.ToList();
                for (int item = 0; item < ossTaskModelList.Count; item++)
                {
                    columnsIndex = 0;
                    OssTask ossTaskModel = ossTaskModelList[item];
                    Label TaskNameLabel = new Label()
                    {
                        Text = ossTaskModel.Name,
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    };
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 200f));
                    tablePanel.Controls.Add(TaskNameLabel);
                    tablePanel.SetCell(TaskNameLabel, rowIndex + item, columnsIndex);

                    columnsIndex++;
                    CustomProcess customProcessControl = new CustomProcess();
                    // The bar's maximum comes from the task's total and its fill from its current
                    // progress.
                    customProcessControl.MaxValue = (int)ossTaskModel.Total;
                    customProcessControl.Value = (int)ossTaskModel.Current;
                    customProcessControl.ValueTextType = ValueTextType.None;
                    customProcessControl.ValueColor = Color.LightSkyBlue;
                    customProcessControl.GradualColor = Color.Orchid;
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 200f));
                    tablePanel.Controls.Add(customProcessControl);
                    tablePanel.SetCell(customProcessControl, rowIndex + item, columnsIndex);

                    columnsIndex++;
                }
                // Two 400-pixel rows are appended after the last task row.
                tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 400f));
                tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 400f));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the task whose id is the clicked image's Tag, then restarts the mini form's
        /// timer at one second. If Tag is null or removal throws, the exception is swallowed and
        /// the timer is not restarted.
        /// </summary>
        private void svgImageBox_Click(object sender, EventArgs e)
        {
            try
            {
                TaskHelper.RemoveTask(((SvgImageBox)sender).Tag.ToString());
                miniForm.myTimer.Interval = 1000;
                miniForm.myTimer.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 窗口移动
        /// <summary>
        /// MouseLeave also fires when the cursor moves onto a child control. The hide timer is
        /// started only when the cursor is within 10 px of an edge or outside the form. With Left
        /// at 100, a cursor X of 105 gives 95 &lt;= 100, which counts as leaving.
        /// </summary>
        private void DetailsPanel_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Point mouseLocation = Control.MousePosition;
                if (mouseLocation.X - 10 <= this.Left || mouseLocation.X + 10 >= this.Right || mouseLocation.Y - 10 <= this.Top || mouseLocation.Y + 10 >= this.Top + this.Height)
                {
                    isMouseEnter = false;
                    hideDetailsFormTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies this form's TopLevel value onto the mini form.
        /// </summary>
        private void DetailsPanel_MouseEnter(object sender, EventArgs e)
        {
            isMouseEnter = true;
            this.miniForm.TopLevel = this.TopLevel;
        }
        private void DetailsPanel_MouseDown(object sender, MouseEventArgs e)
        {
             if (e.Button == MouseButtons.Left)
            {
                //标记鼠标摁下
                isMouseDown = true;
                //鼠标摁下 记录偏移量
                mouseOffset = new Point(MousePosition.X - this.Location.X, MousePosition.Y - this.Location.Y);
                this.Cursor = Cursors.SizeAll;
            }
        }
        private void DetailsPanel_MouseUp(object sender, MouseEventArgs e)
        {
            //标记鼠标松开
            isMouseDown = false;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Any movement clears the mini form's hover flag, so the hide check then depends only on
        /// this form's flag. This form is moved before the mini form because
        /// getMiniBallMoveLocation reads this form's new Location.
        /// </summary>
        private void DetailsPanel_MouseMove(object sender, MouseEventArgs e)
        {
            this.miniForm.isMouseEnter = false;
            if (isMouseDown)
            {
                this.Location = getDetailFormMoveLocation();
                this.miniForm.Location = getMiniBallMoveLocation();

            }
        }

        /// <summary>
        /// Shows a hand cursor while the pointer is over the control.
        /// </summary>
        private void ballControl_MouseEnter(object sender, EventArgs e)
        {
            //赋值鼠标悬浮动态切换指针样式：小手
            this.Cursor = Cursors.Hand;
        }

        private void ballControl_MouseLeave(object sender, EventArgs e)
        {
            //赋值鼠标离开动态切换指针样式
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Keeps ticking every second until both hover flags are false, then stops itself and hides
        /// the window.
        /// </summary>
        private void hideDetailsFormTimer_Tick(object sender, EventArgs e)
        {
            if (!isMouseEnter && !this.miniForm.isMouseEnter)
            {
                hideDetailsFormTimer.Enabled = false;
                //隐藏查看信息窗口
                this.Hide();
            }
        }
        /// <summary>
        /// 获取小球窗口移动坐标
        /// </summary>
        /// <returns></returns>
        private Point getMiniBallMoveLocation()
        {
            // If this form is at or above the mini form, the mini form goes below it at Bottom
            // plus the gap; otherwise it goes above it at Top minus its height and the gap. When
            // the mini form sits on the right, it is right-aligned: X 100, Width 285 and mini
            // width 60 give x = 325.
            int x = 0;
            int y = 0;
            ///--获取 托盘图标 应该显示的坐标值
            //遍历获取当前窗口 的  x 和 y 值
            if (this.Location.Y <= miniForm.Location.Y)
            {
                if (miniForm.miniFormLocation == MiniForm.MiniFormLocation.bottomRight)
                {
                    x = this.Location.X + this.Width - miniForm.miniFormWidth;
                }
                else
                {
                    x = this.Location.X;
                }
                y = this.Location.Y + this.Height + miniForm.miniBigFormSpace;
            }
            else
            {
                if (miniForm.miniFormLocation == MiniForm.MiniFormLocation.topRigh)
                {
                    x = this.Location.X + this.Width - miniForm.miniFormWidth;
                }
                else
                {
                    x = this.Location.X;
                }
                y = this.Location.Y - miniForm.miniFormHeight - miniForm.miniBigFormSpace;
            }
            return new Point(x, y);
        }
        /// <summary>
        /// 获取详情窗口的移动坐标
        /// </summary>
        /// <returns></returns>
        private Point getDetailFormMoveLocation()
        {
            // Keeps the grip offset recorded on mouse down. The result is then clamped to the
            // working area: x is at least 0 and keeps the full width on screen. Vertical limits
            // leave room for the mini form on whichever side it sits. If both tops are equal, no
            // vertical rule applies.
            int x = MousePosition.X - mouseOffset.X;
            int y = MousePosition.Y - mouseOffset.Y;

            //边缘处理
            if (x < 0)
            {
                x = 0;
            }
            if (this.miniForm.Top > this.Top && y < 0)
            {
                y = 0;
            }
            if (this.miniForm.Top < this.Top && y < this.miniForm.miniFormHeight + this.miniForm.miniBigFormSpace)
            {
                y = this.miniForm.miniFormHeight+ this.miniForm.miniBigFormSpace;
            }
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - x < this.Width)
            {
                x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            }
            if (this.miniForm.Top < this.Top && System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - y < this.Height)
            {
                y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
            }
            // With the mini form below, a working height of 1040, Height 100, mini height 60 and a
            // gap of 10 cap y at 870.
            if (this.miniForm.Top > this.Top && System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - y < this.Height + this.miniForm.miniFormHeight + this.miniForm.miniBigFormSpace)
            {
                y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height - this.miniForm.miniFormHeight - this.miniForm.miniBigFormSpace;
            }
            return new Point(x, y);
        }
        #endregion
    }
}
