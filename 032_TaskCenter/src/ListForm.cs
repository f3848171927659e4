/*
 * Shows transfer tasks in three tabs and rebuilds a tab's table each time `InitData` runs. Tab 0
 * lists uploads that are not complete, tab 1 lists downloads that are not complete, and tab 2
 * lists completed tasks of either type. `InitData` clears the selected tab's TablePanel and fills
 * it from the shared task list: one header row, then one row per task with name and time, type
 * icon, size, progress and status, and action icons. Switching tabs calls `InitData` again. Each
 * delete or restart icon carries its task Id in `Tag`, and its click handler passes that Id to
 * `TaskHelper`. Every method catches and discards its own exceptions.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using TaskCenter.CustomControl;
using System.Drawing;
using TaskCenter.Entities;
using TaskCenter.Util;
using TaskCenter.Queue;
using TaskCenter.Properties;

namespace TaskCenter
{
    public partial class ListForm : XtraForm
    {
        /// <summary>
        /// The MiniForm passed to the constructor. The delete handler re-arms its timer after
        /// removing a task.
        /// </summary>
        private MiniForm _miniForm;
        

        /// <summary>
        /// Field initializers run before the constructor body, so this list is already set when the
        /// constructor calls `InitData`. Each rebuild filters `TaskList` again, so a rebuild always
        /// shows its current contents.
        /// </summary>
        TaskListData _taskListData = TaskManager.CreateInstance();

        public ListForm(MiniForm miniForm)
        {
            try
            {
                // Sets the global DevExpress skin before any designer control is created.
                UserLookAndFeel.Default.SkinName = "Visual Studio 2013 Light";
                // `InitializeComponent` must run before `InitData`, because `InitData` reads
                // `tabPane1` and the three table panels. A failure at any step is swallowed, and
                // the form keeps whatever was built up to that point.
                InitializeComponent();
                InitData();
                _miniForm = miniForm;
                DoubleBuffered = true;
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 获取枚举的描述信息
        /// </summary>
        public string GetEnumDescriptionFromValue<T>(T val)
        {
            // Holds the result. It stays empty if any step below throws.
            string des = "";
            try
            {
                var type = typeof(T);
                // Looks up the enum member by the name `val.ToString()` returns. A flags
                // combination such as "A, B" matches no member, which leads to an empty result.
                var memInfo = type.GetMember(val.ToString());
                var attributeArray = memInfo.FirstOrDefault()?.GetCustomAttributes(typeof(DescriptionAttribute), true);
                // When the member is missing or has no `DescriptionAttribute`, this dereferences
                // null. The exception is caught, and the method returns the empty string.
                des = ((DescriptionAttribute)attributeArray.FirstOrDefault()).Description;
            }
            catch (Exception ex)
            {
            }
            return des;
        }

        /// <summary>
        /// An `index` of -1 means "rebuild whatever tab is selected". Passing 0 to 2 first switches
        /// the tab to that index and then rebuilds it.
        /// </summary>
        public void InitData(int index=-1)
        {
            try
            {
                if (index == -1)
                {
                    index = tabPane1.SelectedPageIndex;
                }
                else
                {
                    // Changing the selected page this way can raise `SelectedPageChanged`, whose
                    // handler calls `InitData` again for the same tab.
                    tabPane1.SelectedPageIndex=index;
                }
                // This stays null for any index other than 0, 1 or 2. The next use then throws,
                // the exception is swallowed, and nothing is rebuilt.
                TablePanel tablePanel = null;
                if (index == 0)
                {
                    tablePanel = tablePanel1;
                    // The selected tab shows the "S" variant of its icon, and the other two show
                    // the plain variant.
                    tabNavigationPage1.ImageOptions.Image = Properties.Resources.progressS;
                    tabNavigationPage2.ImageOptions.Image = Properties.Resources.downloading;
                    tabNavigationPage3.ImageOptions.Image = Properties.Resources.complete;
                }
                else if (index == 1)
                {
                    tablePanel = tablePanel2;
                    tabNavigationPage1.ImageOptions.Image = Properties.Resources.progress;
                    tabNavigationPage2.ImageOptions.Image = Properties.Resources.downloadingS;
                    tabNavigationPage3.ImageOptions.Image = Properties.Resources.complete;
                }
                else if (index == 2)
                {
                    tablePanel = tablePanel3;
                    tabNavigationPage1.ImageOptions.Image = Properties.Resources.progress;
                    tabNavigationPage2.ImageOptions.Image = Properties.Resources.downloading;
                    tabNavigationPage3.ImageOptions.Image = Properties.Resources.completeS;
                }
                tablePanel.AutoScroll = true;
                // Empties the panel's controls, rows and columns, so every call rebuilds the whole
                // table from scratch.
                tablePanel.Controls.Clear();
                tablePanel.Rows.Clear();
                tablePanel.Columns.Clear();

                // Item1 is the header text and Item2 the relative column width. Their order must
                // match the order in which each task row fills columns j = 0 to 4.
                List<Tuple<string, int, int>> tableHeaders = new List<Tuple<string, int, int>>()
                {
                    new Tuple<string,int,int>("任务名称",60,1),
                    new Tuple<string,int,int>("任务类型",25,0),
                    new Tuple<string,int,int>("大小",45,0),
                    new Tuple<string,int,int>("状态",70,2),
                    new Tuple<string,int,int>("操作",35,3)
                };

                //控件行号
                int i = 1;
                //控件列号
                int j = 0;

                // Row 0 is a spacer. The headers go in row 1 and tasks start at row 2.
                tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));

                for (int k = 0; k < tableHeaders.Count; k++)
                {
                    // Column widths are relative. With 60, 25, 45, 70 and 35 (235 in total), the
                    // name column gets 60/235, about 26% of the width.
                    tablePanel.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, tableHeaders[k].Item2));
                    Label label = new Label
                    {
                        Text = tableHeaders[k].Item1,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                    };
                    // Each cell placed in the table adds a row. After the header loop there are 6
                    // rows (indices 0 to 5), and each task adds at least 5 more, so row `i + k`
                    // always exists when `SetCell` targets it.
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                    tablePanel.Controls.Add(label);
                    tablePanel.SetCell(label, i, j + k);
                }

                // Moves `i` to 2, so task `k` lands on row `2 + k`.
                i++;
                var tasks = new List<OssTask>();
                if (index == 0)
                {
                    tasks = _taskListData.TaskList.Where(r => r.Type == TaskTypeEnum.Upload && r.Status != TaskStatusEnum.Complete).ToList();
                }
                else if (index == 1)
                {
                    tasks = _taskListData.TaskList.Where(r => r.Type == TaskTypeEnum.Download && r.Status != TaskStatusEnum.Complete).ToList();
                }
                else if (index == 2)
                {
                    // The completed tab applies no type filter, so finished uploads and downloads
                    // appear together.
                    tasks = _taskListData.TaskList.Where(r => r.Status == TaskStatusEnum.Complete ).ToList();
                }
                // An empty list shows a placeholder picture as the panel's content image.
                // Otherwise the image is turned off so it does not sit behind the rows.
                if (tasks.Count == 0)
                {
                    tablePanel.Appearance.Options.UseImage = true;
                    tablePanel.ContentImage = Properties.Resources.defult;
                }
                else
                {
                    tablePanel.Appearance.Options.UseImage = false;
                    tablePanel.ContentImage = null;
                }

                for (int k = 0; k < tasks.Count; k++)
                {
                    // Resets the column counter to 0 for each task. Every cell below advances `j`
                    // by one.
                    j = 0;
                    var record = tasks[k];

                    //添加文件名称
                    UserControl userFile = new UserControl();
                    // Column 0 holds a 200×40 container with the task name docked at the top and
                    // its creation time docked at the bottom.
                    userFile.Width = 200;
                    userFile.Height = 40;
                    userFile.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    Label lb = new Label
                    {
                        Text = record.Name,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Height = 20,
                        Dock= DockStyle.Top,
                        Font = new Font("宋体",9,FontStyle.Bold),
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                    };
                    lb.Width = 200;
                    lb.Height = 20;
                    userFile.Controls.Add(lb);
                    //添加时间
                    Label lbTime = new Label
                    {
                        Text = record.Created.ToString(),
                        TextAlign = ContentAlignment.MiddleCenter,                        
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                    };
                    lbTime.Dock = DockStyle.Bottom;
                    lbTime.Font = new Font("宋体", 7);
                    lbTime.ForeColor = Color.DarkGray;
                    lbTime.Width = 200;
                    lbTime.Height = 20;
                    userFile.Controls.Add(lbTime);
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                    tablePanel.Controls.Add(userFile);
                    tablePanel.SetCell(userFile, i+k, j);
                    j++;

                    //添加类型

                    PictureBox svgImageBox = new PictureBox();
                    svgImageBox.Width = 20;
                    svgImageBox.Height = 20;
                    // Any type other than `Upload` gets the download icon.
                    if (record.Type == TaskTypeEnum.Upload)
                    {
                        svgImageBox.BackgroundImage = Properties.Resources.upload;
                    }
                    else
                    {
                        svgImageBox.BackgroundImage = Properties.Resources.download;
                    }
                    svgImageBox.BackgroundImageLayout = ImageLayout.Zoom;
                    svgImageBox.InitialImage = null;
                    svgImageBox.Name = $"pictureBox{k}";
                    svgImageBox.Size = new Size(20, 20);
                    svgImageBox.Dock = DockStyle.None;
                    svgImageBox.TabIndex = 0;
                    svgImageBox.TabStop = false;
                    // Only carries the Id. No click handler is attached to the type icon.
                    svgImageBox.Tag = record.Id;

                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                    tablePanel.Controls.Add(svgImageBox);
                    tablePanel.SetCell(svgImageBox, i + k, j);
                    j++;

                    //添加大小
                    string size = string.Format("{0:N1}M/{1:N1}M", record.Current / 1024 / 1024, record.Total / 1024 / 1024);
                    // The unit depends only on `Total`, so both numbers share it. For example,
                    // Total 512000 and Current 256000 give 512000/1024/1024 < 1, which produces
                    // "250.0K/500.0K". A 3 MB total would be shown in M.
                    if(record.Total / 1024 / 1024<1)
                    {
                        size= string.Format("{0:N1}K/{1:N1}K", record.Current /1024, record.Total/1024); 
                    }
                    lb = new Label
                    {
                        Text = size,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                    };
                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                    tablePanel.Controls.Add(lb);
                    tablePanel.SetCell(lb, i + k, j);
                    j++;


                    //添加进度显示信息
                    //添加进度
                    UserControl userProcess = new UserControl();
                    userProcess.Width = 200;
                    userProcess.Height = 40;
                    CustomProcess process = new CustomProcess();
                    // The bar uses `Total` as its maximum and `Current` as its value, both cast to
                    // int.
                    process.MaxValue = (int)record.Total;
                    process.Value = (int)record.Current;
                    process.ValueTextType = ValueTextType.None;
                    process.ValueColor = Color.LightSkyBlue;
                    process.GradualColor = Color.Orchid;
                    process.Dock = DockStyle.Top;
                    userProcess.Controls.Add(process);

                    UserControl userNote = new UserControl();
                    userNote.Width = (200);
                    // The note under the bar depends on status: waiting text in gray, failure text
                    // in red, remaining time and speed for `Progress`, and green text for
                    // `Complete`. Any other status leaves the note empty.
                    if (record.Status == TaskStatusEnum.Wait)
                    {
                        Label labelPrecent = new Label
                        {
                            Text = "等待中",
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                        };
                        labelPrecent.Font = new Font("宋体", 7);
                        labelPrecent.ForeColor = Color.DarkGray;
                        labelPrecent.Dock = DockStyle.Left;
                        userNote.Controls.Add(labelPrecent);
                    } else if (record.Status == TaskStatusEnum.Fail)
                    {
                        Label labelPrecent = new Label
                        {
                            Text = "传输失败",
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right                            
                        };
                        labelPrecent.Font = new Font("宋体", 7);
                        labelPrecent.ForeColor = Color.Red;
                        labelPrecent.Dock = DockStyle.Left;
                        userNote.Controls.Add(labelPrecent);
                    }
                    else if (record.Status == TaskStatusEnum.Progress)
                    {
                        //剩余时间计算                        
                        int secondsLeft = 0;
                        // This default stays when `Speed / 3` is zero (for example Speed 0) or
                        // when more than 86400 seconds remain.
                        string leaveTime = "剩余时间:>1天";
                        if (record.Speed / 3 != 0){
                            // `Speed / 3` is used as bytes per second here and in the speed label.
                            // For example, Total 10485760, Current 4194304 and Speed 3145728 give
                            // 6291456 / 1048576 = 6 seconds.
                            secondsLeft = (int)((record.Total - record.Current) / (record.Speed / 3));
                            if (secondsLeft > 86400)
                            {                                
                            }else if (secondsLeft > 3600)
                            {
                                leaveTime = string.Format("剩余时间:>{0}小时", secondsLeft / 3600);
                            }else if (secondsLeft > 60)
                            {
                                // 125 seconds shows as 2 minutes 5 seconds, and 3725 seconds falls
                                // in the branch above as >1 hour. Exactly 3600 lands here as 60
                                // minutes 0 seconds, and exactly 60 lands in the seconds branch
                                // below.
                                leaveTime = string.Format("剩余时间:{0}分钟 {1}秒", secondsLeft / 60, secondsLeft % 60);
                            }
                            else
                            {
                                leaveTime = string.Format("剩余时间:{0}秒", secondsLeft);
                            }
                        }
                     
                        Label labelPrecent = new Label
                        {
                            Text = leaveTime??"",
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                        };
                        labelPrecent.Width = 200;
                        labelPrecent.AutoSize = true;
                        labelPrecent.Font = new Font("宋体", 7);
                        labelPrecent.ForeColor = Color.DarkGray;
                        labelPrecent.Dock = DockStyle.Fill;
                        //速度 
                        string kb = string.Format("{0:N1}MB/S", record.Speed / 3 / 1024 / 1024);
                        // Below 1 MB per second the label switches to KB. For example, Speed
                        // 1536000 gives 512000 per second, shown as 500.0KB/S. Speed 3145728 shows
                        // as 1.0MB/S.
                        if(record.Speed / 3 / 1024 / 1024<1){
                            kb = string.Format("{0:N1}KB/S", record.Speed / 3 / 1024);
                        }
                        
                        Label downSpeed = new Label
                        {
                            Text = kb,
                            TextAlign = ContentAlignment.TopRight,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                        };
                        downSpeed.Width = 50;
                        downSpeed.Font = new Font("宋体", 7);
                        downSpeed.ForeColor = Color.DarkGray;
                        downSpeed.Dock = DockStyle.Right;
                        // WinForms docks the last-added control first. So the right-docked speed
                        // label takes the right edge, and the fill-docked time label gets what
                        // remains.
                        userNote.Controls.Add(labelPrecent);
                        userNote.Controls.Add(downSpeed);
                    }
                    else if (record.Status == TaskStatusEnum.Complete)
                    {
                        Label labelPrecent = new Label
                        {
                            Text = "传输完成",
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                        };
                        labelPrecent.Font = new Font("宋体", 7);
                        labelPrecent.ForeColor = Color.Green;
                        labelPrecent.Dock = DockStyle.Left;
                        userNote.Controls.Add(labelPrecent);
                    }
                

                    // Overrides the earlier width of 200. Docked at the bottom of the container,
                    // the note sits under the progress bar, which is docked at the top.
                    userNote.Width = 80;
                    userNote.Height = 20;
                    userNote.Dock = DockStyle.Bottom;
                    userProcess.Controls.Add(userNote);

                    tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                    tablePanel.Controls.Add(userProcess);
                    tablePanel.SetCell(userProcess, i + k, j);

                    j++;
                    //添加操作
                    
                    PictureBox deleteLink = new PictureBox();                  
                    deleteLink.Width = 20;
                    deleteLink.Height = 20;
                    deleteLink.BackgroundImage = Properties.Resources.delete;
                    deleteLink.BackgroundImageLayout = ImageLayout.Zoom;
                    deleteLink.InitialImage = null;
                    deleteLink.Name = $"pictureBox{k}";
                    deleteLink.Size = new Size(20, 20);
                    deleteLink.Dock = DockStyle.Right;
                    deleteLink.TabIndex = 0;
                    deleteLink.TabStop = false;
                    // Clicking this icon passes the Id to `svgImageBox_Click`, which removes the
                    // task.
                    deleteLink.Tag = record.Id;
                    deleteLink.Click += svgImageBox_Click;
                    // Only failed tasks also get a restart icon. Both icons share one container
                    // placed in the last column.
                    if (record.Status == TaskStatusEnum.Fail)
                    {
                        UserControl restartUserControl = new UserControl();
                        restartUserControl.Dock = DockStyle.Fill;
                        restartUserControl.Width = 180;
                        restartUserControl.Height = 30;
                        restartUserControl.Margin = new Padding(20, 0, 20, 0);
                        restartUserControl.Controls.Add(deleteLink);

                        UserControl restartUserControl2 = new UserControl();
                        restartUserControl2.Height = 20;
                        restartUserControl2.Width = 10;
                        restartUserControl2.Margin = new Padding(5);
                        restartUserControl2.Dock = DockStyle.Left;
                        // Controls added later dock first. The restart icon therefore takes the
                        // far left, this 10-pixel spacer comes next to it, and the delete icon
                        // sits on the right.
                        restartUserControl.Controls.Add(restartUserControl2);
                        PictureBox restartBox = new PictureBox();
                        
                        restartBox.Width = 20;
                        restartBox.Height = 20;
                        restartBox.BackgroundImage = Properties.Resources.restart;
                        restartBox.BackgroundImageLayout = ImageLayout.Zoom;
                        restartBox.InitialImage = null;
                        restartBox.Name = $"restartBox{k}";
                        restartBox.Size = new Size(20, 20);
                        restartBox.Dock = DockStyle.Left;
                        restartBox.TabIndex = 0;
                        restartBox.TabStop = false;
                        restartBox.Tag = record.Id;
                        // Clicking this icon passes the Id to `restartBox_Click`.
                        restartBox.Click += restartBox_Click;
                        restartUserControl.Controls.Add(restartBox);
                        tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                        tablePanel.Controls.Add(restartUserControl);
                        tablePanel.SetCell(restartUserControl, i + k, j);
                    }
                    else
                    {
                        // A row that has not failed places the bare delete icon in the cell, with
                        // margins that roughly centre it in the last column.
                        deleteLink.Margin = new Padding(20, 0, 40, 0);

                        tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));
                        tablePanel.Controls.Add(deleteLink);
                        tablePanel.SetCell(deleteLink, i + k, j);
                    }                                       
                    j++;
                    
                }
                // Appends one more relative row after the last task row, even when the list is
                // empty.
                tablePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 200));

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Restarts the task whose Id is in the clicked icon's `Tag`. Unlike delete, it neither
        /// touches the MiniForm timer nor rebuilds this list itself.
        /// </summary>
        private void restartBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures are swallowed, including a `sender` that is not a PictureBox.
                TaskHelper.RestartTask(((PictureBox)sender).Tag.ToString());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handles clicks on the delete icons only, despite the name.
        /// </summary>
        private void svgImageBox_Click(object sender, EventArgs e)
        {
            try
            {
                

                // Removal runs first, so a failure in the timer steps below does not undo it.
                // Those steps would fail, for example, if the form was built with a null MiniForm.
                TaskHelper.RemoveTask(((PictureBox)sender).Tag.ToString());
                // Sets the MiniForm timer to a 1000 ms interval and enables it.
                _miniForm.myTimer.Interval = 1000;
                _miniForm.myTimer.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs when the user switches tabs or code changes the selected page.
        /// </summary>
        private void tabPane1_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            try
            {
                // Called with no argument, so it reads the newly selected index and rebuilds only
                // that tab. The other tabs keep their last built content until they are selected
                // again.
                InitData();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
