/*
 * Code-behind for a window that lists the tasks held in the owner MainWindow's progressData. Each
 * activation calls UpdateProgress, which hands the task list to GetTreeData to build or refresh
 * the bound RowData collection, then switches between the list and the empty placeholder. Image
 * clicks inside a row pause, restart or delete the task whose TaskId matches that row, going
 * through TaskInfo and TaskCenterStoreManager; pause and delete then ask MainWindow to refresh.
 * The remaining handlers drag, minimize, maximize or restore, and close the window.
 */
using FileServer.SDK.Config;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using TaskCenter.Data;
using TaskCenter.Data.Tasks;
using TaskCenter.Service;
using TaskCenter.Service.Helper;
using static TaskCenter.Data.Tasks.TaskInfo;

namespace TaskCenter.View
{
    public partial class TaskList : Window
    {
        /// <summary>
        /// The owner window: its progressData is the only source of tasks, and its
        /// UpdateProgress(bool) is called after pause and delete.
        /// </summary>
        private MainWindow _pWindow { get; set; }
        public TaskList(MainWindow pWindow)
        {
            this.InitializeComponent();

            this._pWindow = pWindow;
            // Hooking Activated makes the list refresh whenever the window gains focus, not only
            // when UpdateProgress is called from outside.
            this.Activated += Window_Activated;
        }

        /// <summary>
        /// 激活状态窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Window_Activated(object sender, EventArgs e)
        {
            this.UpdateProgress(_pWindow.progressData);
        }

        /// <summary>
        /// 更新进度数据
        /// </summary>
        /// <param name="progressData">进度数据</param>
        public void UpdateProgress(Storage progressData)
        {
            // GetTreeData runs before the visibility check, so an empty task list still resets the
            // bound rows before the placeholder is shown.
            this.GetTreeData(_pWindow?.progressData?.Tasks);

            // If the owner or its progressData is null, the lifted comparison null == 0 is false
            // and the list branch runs.
            if (_pWindow?.progressData?.Tasks.Count == 0)
            {
                this._list.Visibility = Visibility.Collapsed;
                this._empty.Visibility = Visibility.Visible;
                return;
            }
            else
            {
                this._list.Visibility = Visibility.Visible;
                this._empty.Visibility = Visibility.Collapsed;
                return;
            }
        }

        private void GetTreeData(System.Collections.Generic.List<TaskCenter.Data.Tasks.TaskInfo> taskInfos)
        {
            try
            {
                // isUpdate records whether any RowData was newly created; together with a change
                // in count, it decides below whether to rebind.
                bool isUpdate = false;
                if (taskInfos == null)
                {
                    // A null task list clears the view entirely.
                    this._list.ItemsSource = null;
                    return;
                }
                ObservableCollection<RowData> _temp = new ObservableCollection<RowData>();
                for (int i = 0; i < taskInfos.Count; i++)
                {
                    var taskInfo = taskInfos[i];
                    // ItemsSource is null only on the first fill and is not assigned inside the
                    // loop, so every task in that pass becomes a new row.
                    if (_list.ItemsSource == null)
                    {
                        RowData rowData = new RowData()
                        {
                            TaskId = taskInfo.TaskId,
                            DisplayName = taskInfo.DisplayName,
                            Total = taskInfo.Total,
                            Current = taskInfo.Current,
                            TotalStr = taskInfo.TotalStr,
                            TaskTypeStr = taskInfo.TaskTypeStr,
                            CurrentStr = taskInfo.CurrentStr,
                            SpeedStr = taskInfo.SpeedStr,
                            Progress = taskInfo.Progress,
                            UpdateTime = taskInfo.UpdateTime,

                            PausedStatus = taskInfo.PausedStatus,
                            PlayStatus = taskInfo.PlayStatus,
                            DelStatus = taskInfo.DelStatus
                        };
                        _temp.Add(rowData);
                        isUpdate = true;
                    }
                    else
                    {
                        // Existing rows are matched by TaskId and updated in place. Their setters
                        // raise PropertyChanged, so bound cells refresh without replacing the
                        // collection, and the same instance is carried into _temp.
                        foreach (RowData rowData in this._list.ItemsSource)
                        {
                            if (taskInfo.TaskId == rowData.TaskId)
                            {
                                rowData.Total = taskInfo.Total;
                                rowData.DisplayName = taskInfo.DisplayName;
                                rowData.Current = taskInfo.Current;
                                rowData.TotalStr = taskInfo.TotalStr;
                                rowData.TaskTypeStr = taskInfo.TaskTypeStr;
                                rowData.CurrentStr = taskInfo.CurrentStr;
                                rowData.SpeedStr = taskInfo.SpeedStr;
                                rowData.Progress = taskInfo.Progress;
                                rowData.UpdateTime = taskInfo.UpdateTime;
                                rowData.PausedStatus = taskInfo.PausedStatus;
                                rowData.PlayStatus = taskInfo.PlayStatus;
                                rowData.DelStatus = taskInfo.DelStatus;

                                _temp.Add(rowData);
                                break;
                            }
                        }

                        // A task with no matching row is new since the last refresh, so it gets a
                        // fresh RowData and forces a rebind.
                        if (_temp.Where(x => x.TaskId == taskInfo.TaskId).Count() == 0)
                        {
                            RowData rowData = new RowData()
                            {
                                TaskId = taskInfo.TaskId,
                                DisplayName = taskInfo.DisplayName,
                                Total = taskInfo.Total,
                                Current = taskInfo.Current,
                                TotalStr = taskInfo.TotalStr,
                                TaskTypeStr = taskInfo.TaskTypeStr,
                                CurrentStr = taskInfo.CurrentStr,
                                SpeedStr = taskInfo.SpeedStr,
                                Progress = taskInfo.Progress,
                                UpdateTime = taskInfo.UpdateTime,

                                PausedStatus = taskInfo.PausedStatus,
                                PlayStatus = taskInfo.PlayStatus,
                                DelStatus = taskInfo.DelStatus
                            };

                            _temp.Add(rowData);
                            isUpdate = true;
                        }
                    }
                }

                // Rebinding happens only when rows were added or the count differs; for example,
                // three rows shown and one task deleted gives 3 versus 2. Otherwise the in-place
                // updates are enough and the current order is kept.
                if (this._list.Items.Count != _temp.Count || isUpdate)
                {
                    // Sorting by UpdateTime, newest first, happens only here, so rows updated in
                    // place do not move until the next rebind.
                    _temp = new ObservableCollection<RowData>(_temp.OrderByDescending(x => x.UpdateTime));
                    // Clearing ItemsSource before assigning the new collection detaches the old
                    // one first.
                    this._list.ItemsSource = null;
                    this._list.ItemsSource = _temp;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recursive builder for NodeInfo trees: each node becomes a row whose Children come from
        /// this same method, and a null list yields null, so leaves end with no child collection.
        /// Every row gets Level 1 and no TaskId.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<RowData> GetTreeData(System.Collections.Generic.List<TaskCenter.Data.Tasks.NodeInfo> taskInfos)
        {
            System.Collections.ObjectModel.ObservableCollection<RowData> _temp = new System.Collections.ObjectModel.ObservableCollection<RowData>();
            try
            {
                if (taskInfos == null)
                {
                    return null;
                }
                for (int i = 0; i < taskInfos.Count; i++)
                {
                    var taskInfo = taskInfos[i];
                    RowData rowData = new RowData()
                    {
                        DisplayName = taskInfo.DisplayName,
                        TotalStr = taskInfo.TotalStr,
                        CurrentStr = taskInfo.CurrentStr,
                        SpeedStr = taskInfo.SpeedStr,
                        Progress = taskInfo.Progress,

                        PausedStatus = taskInfo.PausedStatus,
                        PlayStatus = taskInfo.PlayStatus,
                        DelStatus = taskInfo.DelStatus,
                        UpdateTime = taskInfo.UpdateTime,
                        Level = 1,
                        Total = taskInfo.Total,
                        Current = taskInfo.Current,

                        Children = GetTreeData(taskInfo.Children)
                    };

                    _temp.Add(rowData);
                }
            }
            catch (Exception)
            {
            }
            return _temp;
        }

        /// <summary>
        /// Pause handler: every task whose TaskId matches the clicked row is paused, and MainWindow
        /// is asked to refresh after each one.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var image = sender as Image;
            // The image's DataContext is the RowData of the row it sits in; any other DataContext
            // is ignored.
            RowData rowData = image.DataContext as RowData;
            if (rowData != null)
            {
                for (int i = 0; i < _pWindow.progressData.Tasks.Count; i++)
                {
                    var taskInfo = _pWindow.progressData.Tasks[i];
                    if (taskInfo.TaskId == rowData.TaskId)
                    {
                        taskInfo.Pause();
                        _pWindow.UpdateProgress(true);
                    }
                }
            }
        }

        /// <summary>
        /// Restart handler: each matching task is restarted and re-submitted to the store manager
        /// with the CallbackHelper transfer data and transfer task callbacks and their error
        /// callbacks. No MainWindow refresh is requested here.
        /// </summary>
        private void Image_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            var image = sender as Image;
            RowData rowData = image.DataContext as RowData;
            if (rowData != null)
            {
                for (int i = 0; i < _pWindow.progressData.Tasks.Count; i++)
                {
                    var taskInfo = _pWindow.progressData.Tasks[i];
                    if (taskInfo.TaskId == rowData.TaskId)
                    {
                        taskInfo.Restart();
                        var taskCenterStoreManager = TaskCenterStoreManager.CreateInstance(null);
                        taskCenterStoreManager.AddTask(taskInfo, CallbackHelper.TransferDataCallback, CallbackHelper.TransferDataErrorCallback, CallbackHelper.TransferTaskCallback, CallbackHelper.TransferTaskErrorCallback);
                    }
                }
            }
        }

        /// <summary>
        /// Delete handler: the store manager deletes the task by the row's TaskId, MainWindow
        /// refreshes, and the loop stops at the first match.
        /// </summary>
        private void Image_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            var image = sender as Image;
            RowData rowData = image.DataContext as RowData;
            if (rowData != null)
            {
                for (int i = 0; i < _pWindow.progressData.Tasks.Count; i++)
                {
                    if (_pWindow.progressData.Tasks[i].TaskId == rowData.TaskId)
                    {
                        var taskCenterStoreManager = TaskCenterStoreManager.CreateInstance(null);
                        taskCenterStoreManager.DeleteTask(rowData.TaskId);
                        _pWindow.UpdateProgress(true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// DragMove works only while the left button is down, which is why it runs from
        /// MouseLeftButtonDown; it lets the grid this handler is attached to move the window.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Toggles between maximized and normal; a minimized window goes to maximized.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = WindowState.Maximized;
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
