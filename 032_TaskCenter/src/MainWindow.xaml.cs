/*
 * Hosts a small floating progress window that shows the overall progress and speed of the shared
 * task store, refreshed once a second by a dispatcher timer, and opens a TaskList window with the
 * same data on double-click. After a drag, the window snaps so only part of it stays visible when
 * it crosses a screen edge. Each move or visibility change is saved through AppConfig together
 * with the opacity. A tray icon menu toggles topmost and visibility, resets the position or exits.
 * The button handlers build upload or download TaskInfo objects from file dialogs and add them to
 * the TaskCenterStoreManager instance, which the constructor first creates with the callback,
 * client configuration and token.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.IO;
using TaskCenter.View;
using System.Windows.Threading;
using TaskCenter.Util;
using Point = System.Drawing.Point;
using System.Reflection;

namespace TaskCenter
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created in IconShow; App hides it through IconHide on each of its exit paths.
        /// </summary>
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ContextMenu notifyiconMnu;
        /// <summary>
        /// Task list opened by double-clicking the progress control; a closed or hidden one is
        /// replaced by a new instance.
        /// </summary>
        private TaskList listWindow;
        /// <summary>
        /// Snapshot of the store's data, fetched again on every timer tick.
        /// </summary>
        public TaskCenter.Data.Storage progressData;

        AppConfig config = new AppConfig();
        public Point Location { get; private set; }
        /// <summary>
        /// Margin from the right and bottom screen edges at which snapping starts; at 0 it applies
        /// as soon as the window's right or bottom side passes the edge.
        /// </summary>
        private const int DISTANCE = 0;

        /// <summary>
        /// Width in DIPs of the part left on screen after snapping; the constructor replaces this
        /// default with half the window width.
        /// </summary>
        private double expose = 60;

        public MainWindow(Action<object> taskCancelCallback = null,
            FileServer.SDK.Config.ClientConfig clientConfig = null,
            string token = null)
        {
            // The store is created here with the arguments; every later call in this class uses
            // the parameterless CreateInstance.
            progressData = TaskCenter.Service.TaskCenterStoreManager.CreateInstance(taskCancelCallback,
                clientConfig,
                token).Data;

            //读取配置文件
            InitPageConfig();

            InitializeComponent();
            // IconShow and the expose value below read Visibility and Width, which hold their XAML
            // values only after InitializeComponent; with a Width of 80, expose becomes 40, so
            // half the ball stays visible after snapping.
            IconShow();

            //悬浮球部分可见
            this.expose = this.Width / 2;

            //定义计时器
            DispatcherTimer myDispatcherTimer = new DispatcherTimer();

            // 指定Tick事件的事件处理程序
            myDispatcherTimer.Tick += new EventHandler(timer_Tick);

            //循环间隔时间。
            myDispatcherTimer.Interval = new TimeSpan(0, 0, 1);

            // A DispatcherTimer raises Tick on the UI thread, so each second's update can set
            // control values directly.
            myDispatcherTimer.Start();
        }
        #region 页面加载

        private void timer_Tick(object sender, EventArgs e)
        {
            // Tick already runs on the dispatcher thread, so this Invoke executes UpdateProgress
            // inline.
            Dispatcher.Invoke(new Action(() =>
            {
                UpdateProgress();
            }));
        }

        public void UpdateProgress(bool force = false)
        {
            progressData = TaskCenter.Service.TaskCenterStoreManager.CreateInstance().Data;
            progress.Value = progressData.Progress;
            progress.SpeedValue = progressData.SpeedStr;

            //更新到任务列表
            if (listWindow != null && listWindow.IsVisible)
            {
                // The list is refreshed only while it is open and visible, and it gets the same
                // snapshot the ball shows.
                listWindow.UpdateProgress(progressData);
            }
        }

        #region 拖拽
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove returns once the mouse button is released, so the snapping below works on
            // the dropped position.
            this.DragMove();//在这个过程中执行移动操作

            // All edge tests below use this screen's bounds, with coordinates relative to its own
            // top-left corner.
            System.Windows.Forms.Screen currentScreen = WindowLocateHelper.GetWindowScreen(this);

            // The screen's bounds are in physical pixels, the window's place and size in device-independent units.
            double scale = WindowLocateHelper.GetDeviceToDipScale(this, false);
            //矩形的relative为虚拟窗口的相对坐标
            System.Windows.Point relative = WindowLocateHelper.GetRelativePosition(new System.Windows.Point((int)this.Left, (int)this.Top), currentScreen, scale);

            // The relative position is built from Left and Top truncated to whole units; a
            // negative value means the window sticks out past the left or top edge.
            double leftPosition = relative.X;
            double topPosition = relative.Y;

            // Screen size is converted with the same scale, e.g. a screen 3840 pixels wide with a
            // scale of 0.5 gives 1920.
            double screenWidth = currentScreen.Bounds.Width * scale;
            double screenHeight = currentScreen.Bounds.Height * scale;

            #region 左上角
            // The left edge wins over the top: when both coordinates are negative, the else-if
            // snaps only X. The new X is expose minus Width, e.g. Width 80 and expose 40 give -40,
            // so half the ball stays visible.
            if (leftPosition < 0)
            {
                var location = WindowLocateHelper.GetAbsolutePosition(new System.Windows.Point(-this.Width + this.expose, topPosition), currentScreen, scale);
                this.Left = location.X;
            }
            else if (topPosition < 0)
            {
                // Top snap: Y becomes expose minus Height, so expose units remain below the top
                // edge.
                var location = WindowLocateHelper.GetAbsolutePosition(new System.Windows.Point(leftPosition, -this.Height + this.expose), currentScreen, scale);
                this.Top = location.Y;
            }
            #endregion

            #region 右上角
            // Right edge: with a screen 1920 wide and Width 80, any left position above 1840
            // becomes 1920 - 40 = 1880, leaving 40 units on screen. The test uses the position
            // from before the left snap.
            if (leftPosition > screenWidth - Width - DISTANCE)
            {
                var location = WindowLocateHelper.GetAbsolutePosition(new System.Windows.Point(screenWidth - this.expose, topPosition), currentScreen, scale);
                this.Left = location.X;
            }
            #endregion

            #region 右下角
            ////贴边功能
            if (topPosition > screenHeight - this.Height - DISTANCE)
            {
                // Bottom snap works the same way with the height. The right and bottom tests are
                // separate ifs, so a drop past the bottom-right corner snaps both coordinates.
                var location = WindowLocateHelper.GetAbsolutePosition(new System.Windows.Point(leftPosition, screenHeight - this.expose), currentScreen, scale);
                this.Top = location.Y;
            }
            #endregion

            // The position is saved as whole numbers, with opacity as a percentage, e.g. 0.8 is
            // stored as 80.
            config.saveInfos((int)this.Left, (int)this.Top, (int)(this.Opacity * 100), true);
        }
        #endregion 拖拽
        /// <summary>
        /// 显示托盘图标
        /// </summary>
        public void IconShow()
        {
            // The icon is read from a resource embedded in the executing assembly under this
            // manifest name.
            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("TaskCenter.TaskCenter.ico");
            this.TrayIcon = new System.Windows.Forms.NotifyIcon();
            this.TrayIcon.Icon = new System.Drawing.Icon(iconStream);
            this.TrayIcon.Text = "TordaVan任务中心";
            this.TrayIcon.Visible = true;
            // A single click on the tray icon only brings the window to the front.
            this.TrayIcon.Click += click;

            // Items titled "-" are separators. The visibility item's text comes from the current
            // Visibility when the menu is built, and ShowOrHidden keeps it up to date afterwards.
            this.notifyiconMnu = new System.Windows.Forms.ContextMenu(new System.Windows.Forms.MenuItem[] {
                 new System.Windows.Forms.MenuItem("总在最前", TopAllmost){Checked=true },
                new System.Windows.Forms.MenuItem("-"),
                 new System.Windows.Forms.MenuItem((this.Visibility==Visibility.Visible)?"隐藏悬浮球":"显示悬浮球", ShowOrHidden){DefaultItem=true},
                new System.Windows.Forms.MenuItem("-"),
                 new System.Windows.Forms.MenuItem("初始化小球位置", InitBallPosition),
                new System.Windows.Forms.MenuItem("-"),
            new System.Windows.Forms.MenuItem("退出", Exit)
            });
            this.TrayIcon.ContextMenu = this.notifyiconMnu;
        }


        /// <summary>
        /// 初始化气泡位置
        /// </summary>
        private void InitBallPosition(object sender, EventArgs e)
        {
            // Puts the ball 10 units inside the bottom-right corner of the primary work area. For
            // example, a 1920x1040 work area and an 80x80 window give Left 1830 and Top 950, and
            // that position is then saved.
            this.Left = SystemParameters.WorkArea.Width - this.Width - 10;
            this.Top = SystemParameters.WorkArea.Height - this.Height - 10;
            config.saveInfos((int)this.Left, (int)this.Top, (int)(this.Opacity * 100), true);
        }
        #endregion

        #region 工具栏右击菜单
        /// <summary>
        /// 退出
        /// </summary>
        private void Exit(object sender, EventArgs e)
        {
            // The tray icon is hidden before Shutdown so it does not linger; App.OnExit hides it
            // again during shutdown.
            TrayIcon.Visible = false;
            Application.Current.Shutdown();
        }

        /// <summary>
        /// 图标隐藏
        /// </summary>
        public void IconHide()
        {
            this.TrayIcon.Visible = false;     //设置关闭托盘可见
        }

        /// <summary>
        /// 左键点击窗口
        /// </summary>
        public void click(object sender, EventArgs e)
        {
            this.Activate();
        }
        #region 任务栏点击
        /// <summary>
        /// 总在最前
        /// </summary>
        public void TopAllmost(object sender, EventArgs e)
        {
            try
            {
                // The check mark holds the state: it is flipped, then copied to Topmost, so menu
                // and window agree. If the sender is not a menu item, the cast fails and the click
                // is ignored.
                var menu = (System.Windows.Forms.MenuItem)sender;
                bool isTop = menu.Checked;
                menu.Checked = !isTop;
                this.Topmost = menu.Checked;
            }
            catch { }
        }

        /// <summary>
        /// 显示隐藏按钮
        /// </summary>
        private void ShowOrHidden(object sender, EventArgs e)
        {
            try
            {
                var menu = (System.Windows.Forms.MenuItem)sender;
                // The menu text always names what the next click will do, and the position is
                // saved in both branches.
                if (this.Visibility == Visibility.Visible)
                {
                    menu.Text = "显示悬浮球";
                    this.Visibility = Visibility.Hidden;

                    config.saveInfos((int)this.Left, (int)this.Top, (int)(this.Opacity * 100), true);
                }
                else
                {
                    menu.Text = "隐藏悬浮球";
                    this.Visibility = Visibility.Visible;
                    config.saveInfos((int)this.Left, (int)this.Top, (int)(this.Opacity * 100), true);
                }
            }
            catch { }
        }

        /// <summary>
        /// 左键双击的操作
        /// </summary>
        private void OnNotifyIconDoubleClick(object sender, EventArgs e)
        {
            // A normal window is shown and a minimized one is hidden; a maximized window is left
            // as it is.
            if (this.WindowState == System.Windows.WindowState.Normal)
            {
                this.Visibility = Visibility.Visible;
            }
            else if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                this.Visibility = Visibility.Hidden;
            }
        }
        #endregion
        #endregion

        #region 读取配置文件
        /// <summary>
        /// 读取配置文件
        /// </summary>
        private void InitPageConfig()
        {
            // The config file must be loaded before the initial location is read from it.
            config.loadConfigFile();
            //小球的初始位置
            this.Location = config.getMiniBallInitLocation();
            // Location holds whole-number coordinates from the config and sets the window's
            // starting Left and Top.
            this.Left = this.Location.X;      //窗体的初始出现位置 x
            this.Top = this.Location.Y;       //窗体的初始出现位置 y
        }
        #endregion

        private void progress_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A closed window reports IsVisible false, so a new TaskList is created and centred on
            // the primary screen; otherwise the existing list is restored from minimized and
            // activated.
            if (listWindow == null || !listWindow.IsVisible)
            {
                listWindow = new TaskList(this);
                // Centring example: a screen 1920 wide and a list 600 wide give Left 660.
                listWindow.Left = (SystemParameters.PrimaryScreenWidth - listWindow.Width) / 2;
                listWindow.Top = (SystemParameters.PrimaryScreenHeight - listWindow.Height) / 2;
                listWindow.Show();
            }
            else
            {
                if (listWindow.WindowState == WindowState.Minimized)
                {
                    listWindow.WindowState = WindowState.Normal;
                }

                listWindow.Activate();
            }

            if (listWindow != null && listWindow.IsVisible)
            {
                // Fills the list right away with the current snapshot instead of waiting up to a
                // second for the next tick.
                listWindow.UpdateProgress(progressData);
            }
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //1、选择文件夹
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            // Folder upload: every file under the chosen folder, subfolders included, becomes one
            // node of a single upload task, and all nodes share one ClientConfig instance.
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //2、添加任务-上传文件夹中的所有文件
                FileServer.SDK.Config.ClientConfig smbClientConfig = new FileServer.SDK.Config.ClientConfig()
                {
                    Id = "smbClientConfig",
                    LibraryName = "14共享文件夹",
                    LibraryRoot = "203.0.113.14",
                    LibraryBucket = "tordavanshare",
                    LibraryType = FileServer.SDK.Config.LibraryEnum.对象存储,
                    Username = "demo",
                    Password = "<password>",
                    Remark1 = "",
                    Remark2 = "",
                    Remark3 = ""
                };

                // The task and each node get a new GUID string as their id.
                TaskCenter.Data.Tasks.TaskInfo taskInfo = new TaskCenter.Data.Tasks.TaskInfo();
                taskInfo.TaskId = Guid.NewGuid().ToString();
                taskInfo.TaskName = "测试任务";
                taskInfo.TaskType = TaskCenter.Data.Enum.TaskType.上传任务;
                taskInfo.Children = new List<TaskCenter.Data.Tasks.NodeInfo>();

                foreach (string item in Directory.GetFiles(folderDialog.SelectedPath, "*.*", SearchOption.AllDirectories))
                {
                    TaskCenter.Data.Tasks.NodeInfo NodeInfo = new TaskCenter.Data.Tasks.NodeInfo();
                    NodeInfo.ClientConfig = smbClientConfig;
                    NodeInfo.NodeId = Guid.NewGuid().ToString();
                    NodeInfo.NodeName = System.IO.Path.GetFileName(item);
                    NodeInfo.NodeType = TaskCenter.Data.Enum.NodeType.文件;

                    // Each node starts as waiting, with zero bytes transferred and its total set
                    // to the file's length at this moment.
                    NodeInfo.SetNodeStatus(TaskCenter.Data.Enum.TaskInfoStatus.等待开始);
                    NodeInfo.SetCurrent(0);
                    NodeInfo.SetLast(0);
                    NodeInfo.SetTotal(new FileInfo(item).Length);
                    NodeInfo.PhysicalPath = item;
                    // The cloud path is the file path relative to the chosen folder, with forward
                    // slashes, e.g. C:\data\sub\a.txt under C:\data gives sub/a.txt.
                    NodeInfo.CloudPath = item.Substring(folderDialog.SelectedPath.Length).TrimStart('\\', '/').Replace('\\', '/');

                    taskInfo.Children.Add(NodeInfo);
                }

                // This task is registered with the window's own four callbacks, not the
                // CallbackHelper ones that App uses.
                TaskCenter.Service.TaskCenterStoreManager.CreateInstance().AddTask(taskInfo, TransferDataCallback,
                       TransferDataErrorCallback,
                       TransferTaskCallback,
                       TransferTaskErrorCallback);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            //1、选择文件
            //添加任务-多个文件
            System.Windows.Forms.OpenFileDialog folderDialog = new System.Windows.Forms.OpenFileDialog();
            // Several files may be chosen, and each becomes one node of a single upload task.
            // Nodes are built as in the folder upload, except the cloud path comes from
            // PathHelper.GetFileName on the full path.
            folderDialog.Multiselect = true;
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                TaskCenter.Data.Tasks.TaskInfo taskInfo = new TaskCenter.Data.Tasks.TaskInfo();
                taskInfo.TaskId = Guid.NewGuid().ToString();
                taskInfo.TaskName = "测试任务";
                taskInfo.TaskType = TaskCenter.Data.Enum.TaskType.上传任务;
                taskInfo.Children = new List<TaskCenter.Data.Tasks.NodeInfo>();
                var strArray = folderDialog.FileNames;
                FileServer.SDK.Config.ClientConfig smbClientConfig = new FileServer.SDK.Config.ClientConfig()
                {
                    Id = "smbClientConfig",
                    LibraryName = "14共享文件夹",
                    LibraryRoot = "203.0.113.14",
                    LibraryBucket = "tordavanshare",
                    LibraryType = FileServer.SDK.Config.LibraryEnum.对象存储,
                    Username = "demo",
                    Password = "<password>",
                    Remark1 = "",
                    Remark2 = "",
                    Remark3 = ""
                };

                foreach (string item in strArray)
                {
                    TaskCenter.Data.Tasks.NodeInfo NodeInfo = new TaskCenter.Data.Tasks.NodeInfo();
                    NodeInfo.ClientConfig = smbClientConfig;
                    NodeInfo.NodeId = Guid.NewGuid().ToString();
                    NodeInfo.NodeName = System.IO.Path.GetFileName(item);
                    NodeInfo.NodeType = TaskCenter.Data.Enum.NodeType.文件;

                    NodeInfo.SetNodeStatus(TaskCenter.Data.Enum.TaskInfoStatus.等待开始);
                    NodeInfo.SetCurrent(0);
                    NodeInfo.SetLast(0);
                    NodeInfo.SetTotal(new FileInfo(item).Length);
                    NodeInfo.PhysicalPath = item;
                    NodeInfo.CloudPath = Common.FileTools.PathHelper.GetFileName(item);

                    taskInfo.Children.Add(NodeInfo);
                }

                TaskCenter.Service.TaskCenterStoreManager.CreateInstance().AddTask(taskInfo, TransferDataCallback,
                       TransferDataErrorCallback,
                       TransferTaskCallback,
                       TransferTaskErrorCallback);
            }
        }

        /// <summary>
        /// file must be a NodeInfo; any other type makes the cast below throw InvalidCastException.
        /// </summary>
        public void TransferDataCallback(long transferredBytes, long totalBytes, object task, object file)
        {
            // ReferenceLoopHandling.Ignore makes Json.NET skip a property that leads back to an
            // object already being serialised, instead of throwing on the cycle.
            Newtonsoft.Json.JsonConvert.SerializeObject(file,
                new Newtonsoft.Json.JsonSerializerSettings()
                {
                    ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
                });

            _ = ((TaskCenter.Data.Tasks.NodeInfo)file).Transmit;
        }

        public void TransferDataErrorCallback(long transferredBytes, long totalBytes, object task, object file)
        {
            _ = ((TaskCenter.Data.Tasks.NodeInfo)file).Transmit;

            Newtonsoft.Json.JsonConvert.SerializeObject(file,
                   new Newtonsoft.Json.JsonSerializerSettings()
                   {
                       ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
                   });
        }

        public void TransferTaskCallback(object task)
        {
            // task must be a TaskInfo. Completion is reported to the store as a successful write
            // with level 1, and the null-conditional call skips this if CreateInstance returns
            // null.
            var taskInfo = (TaskCenter.Data.Tasks.TaskInfo)task;
            string taskId = taskInfo.TaskId;

            //任务完成
            TaskCenter.Service.TaskCenterStoreManager.CreateInstance()?.WriteTaskDataSuccess(taskId, 1);
        }

        public void TransferTaskErrorCallback(object task)
        {
            // task must be a TaskInfo, or this cast throws.
            _ = ((TaskCenter.Data.Tasks.TaskInfo)task).Transmit;

            Newtonsoft.Json.JsonConvert.SerializeObject(task,
                   new Newtonsoft.Json.JsonSerializerSettings()
                   {
                       ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
                   });
        }

        private void button_Click_2(object sender, RoutedEventArgs e)
        {
            //1、选择文件夹
            //添加任务-单个文件夹
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //1、添加任务-下载单个文件夹
                FileServer.SDK.Config.ClientConfig smbClientConfig = new FileServer.SDK.Config.ClientConfig()
                {
                    Id = "smbClientConfig",
                    LibraryName = "14共享文件夹",
                    LibraryRoot = "203.0.113.14",
                    LibraryBucket = "tordavanshare",
                    LibraryType = FileServer.SDK.Config.LibraryEnum.对象存储,
                    Username = "demo",
                    Password = "<password>",
                    Remark1 = "",
                    Remark2 = "",
                    Remark3 = ""
                };

                string path = folderDialog.SelectedPath;

                TaskCenter.Data.Tasks.TaskInfo taskInfo = new TaskCenter.Data.Tasks.TaskInfo();
                taskInfo.TaskId = Guid.NewGuid().ToString();
                taskInfo.TaskName = "测试任务";
                // Download handler: every node takes its name and cloud path from the input text
                // box, and its local path from combining the chosen folder with that text.
                taskInfo.TaskType = TaskCenter.Data.Enum.TaskType.下载任务;
                taskInfo.Children = new List<TaskCenter.Data.Tasks.NodeInfo>();

                // Creates thirty nodes with the same name and paths but distinct NodeIds.
                for (int i = 0; i < 30; i++)
                {
                    TaskCenter.Data.Tasks.NodeInfo NodeInfo = new TaskCenter.Data.Tasks.NodeInfo();
                    NodeInfo.ClientConfig = smbClientConfig;
                    NodeInfo.NodeId = Guid.NewGuid().ToString();
                    NodeInfo.NodeName = Common.FileTools.PathHelper.GetFileName(input.Text);
                    NodeInfo.NodeType = TaskCenter.Data.Enum.NodeType.文件;

                    NodeInfo.SetNodeStatus(TaskCenter.Data.Enum.TaskInfoStatus.等待开始);
                    NodeInfo.SetCurrent(0);
                    NodeInfo.SetLast(0);
                    // Total is -1 here, while the upload handlers set it to the file length.
                    NodeInfo.SetTotal(-1);
                    NodeInfo.PhysicalPath = Common.FileTools.PathHelper.Combine(path, input.Text);

                    NodeInfo.CloudPath = input.Text;

                    taskInfo.Children.Add(NodeInfo);
                }

                // Unlike the upload handlers, this task is added with none of the window's
                // callbacks.
                TaskCenter.Service.TaskCenterStoreManager.CreateInstance().AddTask(taskInfo, null, null, null, null);
            }
        }
    }
}
