/*
 * Holds the main window's menu handlers, its two exit paths, the update check, alert popups and
 * the tab header's network and sync icons. Menu buttons act only on a left mouse press. They read
 * and change login state in the shared config object and call the 2D, 3D, report and cloud
 * controls. Methods that change UI from work that may arrive elsewhere queue it on the window
 * thread with BeginInvoke. The closing handler and the multi-login notice both end with
 * Environment.Exit(0) after stopping other processes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using System.Diagnostics;
using System.Threading.Tasks;
using QuanoVio.CephPro.MeasurementMethods;
using QuanoVio.I18N;

namespace MainForm
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Adds one line, with a line break, to a text file, or replaces the file's contents when
        /// append is false. It returns without writing when the path is blank, the content is null
        /// or empty, or the file is missing and its directory doesn't exist; it never creates
        /// directories. Example: with C:\logs present and no a.txt, Write("C:\\logs\\a.txt", "x")
        /// creates the file, then writes "x" and a line break.
        /// </summary>
        public static void Write(string filePath, string writeContent, bool append = true)
        {
            if (string.IsNullOrWhiteSpace(filePath) || string.IsNullOrEmpty(writeContent))
            {
                return;
            }

            //路径不存在在，创建文件
            if (!File.Exists(filePath))
            {
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    return;
                }

                // File.Create returns an open stream, and disposing it at once frees the handle
                // before the StreamWriter opens the same path.
                File.Create(filePath).Dispose();
            }

            //写入
            using (StreamWriter streamWriter = new StreamWriter(filePath, append))

            {
                streamWriter.WriteLine(writeContent);
            }
        }

        /// <summary>
        /// Stores the current number of logical drives in currentDriversCount for the next
        /// comparison; whatever the condition yields, the field ends equal to drive.Length.
        /// </summary>
        public void DeviceChange()
        {
            DriveInfo[] drive = DriveInfo.GetDrives();

            //判断弹窗的条件 提示模式启用 当前盘符数量小于所有盘符数量
            
            if (config.SystemConfig.AutoDisplayDialog && currentDriversCount < drive.Length) 
                currentDriversCount = drive.Length;

            currentDriversCount = drive.Length;
           
        }

        /// <summary>
        /// msg is treated as a file path, and only an existing file is imported; the patient
        /// control is built first if it doesn't exist yet. The online-user refresh is queued on the
        /// thread pool in every case, even for an empty or missing path, so the caller isn't
        /// blocked.
        /// </summary>
        public void ImportData(string msg)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                if (File.Exists(msg))
                {
                    if (patientControl == null)
                        InitPatientControl();

                    patientControl.ImportData(msg);
                }
            }
           
            Task.Run(() =>
            {
                RefreshOnlineUser();
            });
           
            
        }

        /// <summary>
        /// Setting Cancel keeps the window open unless the user confirms. After confirmation it
        /// stops a TaskCenter process, closes the 2D, 3D and report views (each skipped when null),
        /// runs CoverLocalHistory, kills this process's children and exits. Exceptions in that
        /// sequence are swallowed, so Environment.Exit(0) still runs.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {            
            var confirmResult = XtraMessageBox.Show(I18N._("确认退出么？"),
                I18N._("提示"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (confirmResult != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }

            try
            {

                var process = Process.GetProcesses();
                for (int i = 1; i <= process.Length - 1; i++)
                {
                    if (process[i].ProcessName == "TaskCenter")
                    {
                        process[i].Kill();
                        // The break stops after the first match, so at most one TaskCenter process
                        // is killed per close.
                        break;
                    }
                }

                logger.Info("开始关闭2D相关信息");
                ceph2DControl?.CloseWindow();
                logger.Info("开始关闭3D相关信息");
                iprs3DControl?.FormClose();
                logger.Info("开始关闭报告相关信息");
                reportControl?.FormClose();
                CoverLocalHistory();
                
                KillProcessAndChildren(Process.GetCurrentProcess().Id);
            }
            catch (Exception)
            {

            }
            // Exit ends the process at once, whether or not other foreground threads or later
            // closing handlers remain.
            Environment.Exit(0);
        }

        /// <summary>
        /// showResult is true here, so UpdateCheck also reports "already latest" and failures, not
        /// only a newer version.
        /// </summary>
        private void barbuttonSoftwareUpdate_ItemPress(object sender, ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                UpdateCheck(true);
            }
        }

        /// <summary>
        /// 检查更新：向更新服务（AutoUpdateServiceAddress）要最新的版本号，比本程序新时提示下载（打开更新服务的地址）；
        /// showResult 时也告知已是最新或检查失败。
        /// </summary>
        private void UpdateCheck(bool showResult)
        {
            var address = QuanoVio.CephNex.Common.Helper.AppConfigHelper.AutoUpdateServiceAddress;
            try
            {
                // The "version" response, after trimming whitespace and then surrounding quotes,
                // must parse as System.Version; for example "\"2.3.1\"" becomes 2.3.1. A malformed
                // body throws and lands in the catch.
                var latest = new Version(QuanoVio.CephNex.Common.Helper.HttpWebHelper.Get(address + "version").Trim().Trim('"'));
                // System.Version compares component by component, so 2.10.0 counts as newer than
                // 2.9.5. The comparison is against the version of the assembly holding this form.
                if (latest > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version)
                {
                    if (XtraMessageBox.Show(string.Format(I18N._("发现新版本{0}，是否下载？"), latest), I18N._("提示"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Process.Start on the service address hands it to the system's default
                        // handler; nothing is downloaded by this method.
                        Process.Start(address);
                    }
                }
                else if (showResult)
                {
                    XtraMessageBox.Show(I18N._("当前已是最新版本"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "检查更新失败");
                if (showResult)
                {
                    XtraMessageBox.Show(I18N._("检查更新失败"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// When a cloud token is present, the user must confirm logout first, and cancelling
        /// returns before the login dialog. After logout, or when no token existed, the login
        /// dialog runs. Its result sets the button caption, and the cloud tab's patient list is
        /// reloaded if that tab is showing.
        /// </summary>
        private void buttonLoginOnline_ItemPress(object sender, ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                if (!string.IsNullOrWhiteSpace(config.AccessToken))
                {
                    var confirmResult = XtraMessageBox.Show(I18N._("确认退出当前云用户吗?"),
                    I18N._("提示"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);

                    if (confirmResult == DialogResult.OK)
                    {
                        OnlineLogout();
                        ceph2DControl.CloseCephPage();
                        CoverLocalHistory();
                    }
                    else
                        return;
                }
                using (FrmOnlineLogin form = new FrmOnlineLogin())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        buttonLoginOnline.Caption = I18N._("切换云用户");
                    }
                    else
                    {
                        buttonLoginOnline.Caption = I18N._("登录云用户");
                    }
                    if (MainTabControl.SelectedTabPage == xtpCloud)
                        cloudControl.SetPatients();
                }
            }
        }

        /// <summary>
        /// Opens the operation manual in the "Help Document" folder under the application's base
        /// directory; when the file is absent nothing happens.
        /// </summary>
        private void barButtonHelp_ItemPress(object sender, ItemClickEventArgs e)
        {

            string filePath = "TordaVan_OperationManual(CNS).pdf";
            var directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help Document", filePath);
            if (File.Exists(directory))
            {
                try
                {
                    // This opens the PDF with its associated viewer. If that fails, Explorer is
                    // opened on the help folder instead. Mono (6.x) no longer hands a document to
                    // the desktop's xdg-open itself, so there xdg-open is started by name.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        Process.Start(directory);
                    else
                        Process.Start("xdg-open", "\"" + directory + "\"");
                }
                catch (Exception)
                {
                    // Explorer is started on the folder holding the manual. This Process.Start has
                    // no catch of its own, so an error here leaves the handler.
                    ProcessStartInfo psi = new ProcessStartInfo("Explorer.exe");
                    psi.Arguments = "/e,\"" + Path.GetDirectoryName(directory) + "\"";
                    Process.Start(psi);
                }
            }
        }

        /// <summary>
        /// Runs when the window is first shown: sets the renewal caption for members, loads the
        /// measurement cache, wires and starts data sync, then passes cmdParaStr to CmdCallClient.
        /// The cache is loaded before sync starts, so it is filled before any sync callback.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (UserCenterHelper.Instance.IsMember)
            {
                btnRenewal.Caption = I18N._("会员续费");
            }
            MeasurementMethodHelper.Instance.LoadMeasurementCache();
            // The periodic cloud sync (table and file threads) starts after login; a synced change
            // of the measurement tables reloads the cache.
            QuanoVio.CephNEX.Sync.DataSync.GetInstance().LoadMeasurementCache = MeasurementMethodHelper.Instance.LoadMeasurementCache;
            QuanoVio.CephNEX.Sync.DataSync.GetInstance().StartSync();
            CmdCallClient(cmdParaStr);
        }

        /// <summary>
        /// Passes the spacing values for file id to FileInfoService. Any failure is logged and not
        /// rethrown, so the caller gets no sign of it.
        /// </summary>
        public void UpdateFileSpacing(string id, float spacingX, float spacingY)
        {
            try
            {
                FileInfoService.UpdateIPSSpacing(id, spacingX, spacingY);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Clears the cloud user, user id and both token fields in config, then stops the socket
        /// service. The login handler relies on the emptied AccessToken to treat the user as logged
        /// out.
        /// </summary>
        private void OnlineLogout()
        {
            config.CurrentOnlineUser = null;
            config.OnlineUserId = 0;
            config.AccessToken = string.Empty;
            config.EncryptedAccessToken = string.Empty;
            QuanoVio.CephPro.CloudDiagnosis.WebApi.OnlineHelper.StopSocketService();
        }

        /// <summary>
        /// This handler and the user-center handler below open the same dialog. They differ only in
        /// the showPersonalCenter flag set before it is shown: false here, true there.
        /// </summary>
        private void btnRenewal_ItemPress(object sender, ItemClickEventArgs e)
        {
            UserCenter.showPersonalCenter = false;
            UserCenter?.ShowDialog();
        }

        private void btnUserCenter_ItemPress(object sender, ItemClickEventArgs e)
        {
            UserCenter.showPersonalCenter = true;
            UserCenter?.ShowDialog();
        }

        /// <summary>
        /// Close raises the form's closing events, which lead to the exit confirmation where
        /// MainForm_FormClosing is attached.
        /// </summary>
        private void btnExit_ItemPress(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The connection task isn't awaited, so this returns before the connection is established.
        /// </summary>
        public void ConnectSignalR() {
            // The userId is appended unencoded to the query string, and CurrentNexUser must be set
            // before this call. A failed connection is logged.
            signalRHelper.ConnectAsync(ServiceAddressSignalR + "socket?userId=" + config.CurrentNexUser.UserId)
                .ContinueWith(t => logger.Error(t.Exception, "SignalR连接失败"), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// BeginInvoke queues the popup on the window thread and returns at once, so callers on
        /// other threads can use it; the window handle must already exist. The public overload
        /// below always uses the info icon.
        /// </summary>
        private void ShowAlertMessage(string title, string message, Image image, object tag = null)
        {
            this.BeginInvoke(new Action(() =>
            {
                alertControl1.Show(this, title, message, null, image, tag);
            }));
        }

        public void ShowAlertMessage(string title, string message, object tag = null)
        {
            this.BeginInvoke(new Action(() =>
            {
                alertControl1.Show(this, title, message, null, QuanoVio.CephPro.Properties.Resources.Info_32x32, tag);
            }));
        }

        private void ModifyTitleText(bool isOverlapPage = false)
        {
            if (isOverlapPage)
            {
                this.Text = overlapTitleText;
                return;
            }
            this.Text = normalTitleText;
        }

        /// <summary>
        /// Only the IPRS2D page type selects the overlap title; every other type restores the
        /// normal title. The id argument is not used.
        /// </summary>
        private void Ceph2DChangePage(CephIPSPageType cephIPSPageType, string id)
        {
            if (cephIPSPageType == CephIPSPageType.IPRS2D)
            {
                ModifyTitleText(true);
            }
            else
            {
                ModifyTitleText(false);
            }
        }

        /// <summary>
        /// config.NetworkAvailable is read when the queued action runs on the window thread, not at
        /// call time. Header button 2 holds the network icon.
        /// </summary>
        private void NetworkIconSwitch()
        {
            this.BeginInvoke(new Action(() =>
            {
                if (config.NetworkAvailable)
                {
                    this.MainTabControl.CustomHeaderButtons[2].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.zaixian;
                }
                else
                {
                    this.MainTabControl.CustomHeaderButtons[2].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.lixian;
                }
            }));
        }

        /// <summary>
        /// While syncing, each call advances CurrSyncState through 1, 2, 3, 4 and back to 1,
        /// choosing the next animation frame for header button 0; completion sets it to 0. Example:
        /// state 4 with isSyncComplete false becomes 1, and state 0 becomes 1.
        /// </summary>
        private void RefreshSyncState(bool isSyncComplete)
        {
            // This check runs outside the lock, so it skips a repeat completion redraw when the
            // icon already shows complete.
            if (isSyncComplete && 0 == CurrSyncState)
            {
                //同步完成不用刷新
                return;
            }
            lock (refreshLock)
            {
                if (!isSyncComplete)
                    CurrSyncState = (CurrSyncState == 4) ? 1 : CurrSyncState + 1;
                else
                    CurrSyncState = 0;

                // The queued action reads CurrSyncState when it runs. By then later calls may have
                // changed it, and it then draws the newer frame.
                MainTabControl.BeginInvoke(new Action(() =>
                {
                    if (CurrSyncState == 0)
                    {
                        this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.TongbuComplete;
                    }
                    else if (CurrSyncState == 1)
                    {
                        this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.Tongbuzhong1;
                    }
                    else if (CurrSyncState == 2)
                    {
                        this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.Tongbuzhong2;
                    }
                    else if (CurrSyncState == 3)
                    {
                        this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.Tongbuzhong3;
                    }
                    else if (CurrSyncState == 4)
                    {
                        this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.Tongbuzhong4;
                    }
                }));
            }            
        }

        /// <summary>
        /// 显示账户多端登录提示以及强制退出
        /// </summary>
        public void ShowOffLineMessage()
        {
            logger.Info("开始弹帐号多端登录提示信息。");

            try
            {
                XtraMessageBox.Show("当前帐号已在其他端登录，如果这不是您的操作，请及时修改登录密码。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                logger.Error("弹帐号多端登录提示信息异常，具体为：" + e.Message);
            }
            logger.Info("已经弹出帐号多端登录提示信息，下一步杀进程。");
            var watch = Process.GetProcesses();
            foreach (var process in watch)
            {
                // This is a substring match on the name, so any process whose name contains
                // TordaVan is killed, not only this program.
                if (process.ProcessName.Contains("TordaVan"))
                {
                    try
                    {
                        KillProcessAndChildren(Process.GetCurrentProcess().Id);
                        process.Kill();
                        process.WaitForExit();
                    }
                    catch (Win32Exception e)
                    {
                        logger.Error("弹帐号多端登录杀进程异常，具体为：" +  e.Message);
                    }
                }
            }
            logger.Info("主程序强制退出。");
            Environment.Exit(0); //直接结束进程

        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose (disposing true); the base
        /// form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
