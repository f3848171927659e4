/*
 * Runs the main window's event handling and the callbacks that child controls use to persist their
 * work. Tab switching saves the open 2D tracing and its screenshot before leaving the 2D page,
 * creates the 2D control when that page is first entered, and swaps the tab icons. An idle logout
 * counts timer ticks that global keyboard and mouse hooks reset, then shows the login dialog
 * again. Save callbacks from the 2D, 3D, report and cloud controls write through FileInfoService
 * only while config.IsOpenFromBase is set. OpenCloudImage clears that flag and records the cloud
 * patient; CoverLocalHistory, run before the next cloud image opens, may copy its files back
 * locally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.BaseUI;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.ConfigurationUI;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.License;
using QuanoVio.CephPro.MeasurementMethods;
using QuanoVio.CephPro.Properties;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.WindowsAPI;
using I18N = QuanoVio.I18N;

namespace MainForm
{
    partial class MainForm
    {
        /// <summary>
        /// Offers to copy the history and soft-line files of the open cloud patient into the local
        /// record, and returns true only when the record update succeeds. Whatever happens, the
        /// three cloud fields are cleared at the end, so a second call does nothing until
        /// OpenCloudImage sets them again.
        /// </summary>
        private bool CoverLocalHistory()
        {
            bool result = false;
            // IsOpenFromBase is false while a cloud image is open, because OpenCloudImage clears
            // it; currentPatient stays null unless a cloud patient was opened.
            if (!config.IsOpenFromBase && currentPatient != null)
            {
                if (File.Exists(currentHistoryPath) || File.Exists(currentAutoSoftline))
                {
                    // A cloud patient carries one stage with one image, so the first record's
                    // first image identifies it; an empty Records or Images list would throw here.
                    string onlineimageid = currentPatient.Records[0].Images[0].Id;
                    // The online adapter maps the cloud image id to the local image, whose ImageID
                    // then selects the local file record below. If either lookup gives null, the
                    // user is not asked and nothing is copied.
                    QuanoVio.CephPro.Entity.OnlineImage imginfo = new QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineImageAdapter().GetImageById(onlineimageid);
                    if (imginfo != null)
                    {
                        FileInfoVO img = QuanoVio.CephNex.Service.FileInfoService
                            .GetImageById(imginfo.ImageID).ResultInfo;
                        if (img != null)
                        {
                            if (XtraMessageBox.Show(string.Format(I18N.I18N._("云会诊编辑的{0}的头影测量记录是否要同步到本地?"), currentPatient.PatientName)
                                , I18N.I18N._("提示"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Local copies go under the application folder, in a folder named
                                // from the patient name followed by the code. For example, name
                                // "Li" and code "0012" give "QuanoVioCephDatas\Li0012\history".
                                String localimagepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas", currentPatient.PatientName + currentPatient.Code, "history");
                                if (!Directory.Exists(localimagepath))
                                {
                                    Directory.CreateDirectory(localimagepath);
                                }
                                // These stay null when the matching file does not exist;
                                // File.Exists(null) returns false, so the deletes below then skip
                                // them.
                                string oldHistoryPath = null;
                                string oldAutoPath = null;
                                if (File.Exists(currentHistoryPath))
                                {
                                    string newHistoryPath = Path.Combine(localimagepath, Path.GetFileName(currentHistoryPath));
                                    File.Copy(currentHistoryPath, newHistoryPath);
                                    // The old local history file is deleted only after the record
                                    // is saved, so a failed copy never leaves the image without
                                    // a history file.
                                    oldHistoryPath = img.FileIpsExpansionVO.HistoryPath;
                                    img.FileIpsExpansionVO.HistoryPath = newHistoryPath;
                                }

                                if (File.Exists(currentAutoSoftline))
                                {
                                    string newAutoPath = Path.Combine(localimagepath, Path.GetFileName(currentAutoSoftline));
                                    File.Copy(currentAutoSoftline, newAutoPath);
                                    oldAutoPath = img.FileIpsExpansionVO.AutoSoftline;
                                    img.FileIpsExpansionVO.AutoSoftline = newAutoPath;
                                }

                                // Saves both path changes in one update, after every copy has
                                // succeeded.
                                // An empty result means the record was not saved; the old files
                                // then stay.
                                if (!string.IsNullOrEmpty(QuanoVio.CephNex.Service.FileInfoService.UpdateImage(img).ResultInfo))
                                {
                                    // The old files are removed only after UpdateImage returns a
                                    // non-empty result, so the record never points at a deleted
                                    // file.
                                    if (File.Exists(oldHistoryPath))
                                    {
                                        File.Delete(oldHistoryPath);
                                    }
                                    if (File.Exists(oldAutoPath))
                                    {
                                        File.Delete(oldAutoPath);
                                    }
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            // The reset runs on every path, including a declined prompt or a failed update, so the
            // same cloud patient is never offered twice.
            currentPatient = null;
            currentHistoryPath = string.Empty;
            currentAutoSoftline = string.Empty;
            return result;
        }
        /// <summary>
        /// Shortcuts act only while the patient data tab is selected. The two checks are
        /// independent: Ctrl+N creates a patient and Delete deletes the selected one.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (MainTabControl.SelectedTabPage == xtpPatientData)
            {
                if (e.Control && e.KeyCode == Keys.N)  
                {
                    patientControl.buttonCreatePatient_Click(sender, e);
                }
                if (e.KeyCode == Keys.Delete) 
                {
                    patientControl.DoDeletePatient();
                }
            } 
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ItemPress fires on any mouse button, so the Control.MouseButtons check limits the dialog
        /// to a left press. The other ItemPress handlers below use the same test.
        /// </summary>
        private void buttonUserManage_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                using (var dlg = new QuanoVio.CephPro.PatientDataControl.UserManage.FrmUserManage(config))
                {
                    dlg.ShowDialog();
                }
            }
        }

        private void buttonSetting_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                StartupSettings();
            }
        }

        private void barButtonAbout_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                using (var dlg = new QuanoVio.CephPro.BaseUI.FrmAbout())
                {
                    // The about dialog calls SetTitle back, so a licence entered there updates the
                    // title and the trial flag at once.
                    dlg.ResetFormTitleHandler = new FrmAbout.ResetFormTitleDelegate(SetTitle);
                    dlg.ShowDialog();
                }
            }
        }
       



        /// <summary>
        /// Replaces the last space-separated part of the window title with the trial suffix or
        /// removes it. For example, "A B" becomes "A" for a valid licence, or "A" plus the
        /// remaining-days text for a trial. A title with no space makes LastIndexOf return -1 and
        /// Substring throw; the empty catch then leaves both the title and isTrial unchanged.
        /// </summary>
        private void SetTitle(bool IsValid)
        {
            try
            {
                var title = Text.Substring(0, Text.LastIndexOf(" "));
                if (IsValid)
                {
                    isTrial = false;
                    Text = title;
                }
                else
                {
                    isTrial = true;
                    var nextday = 0;
                    // Only the returned day count is used; the value written to nextday is
                    // ignored.
                    validDays = LocalLicense.CheckValidTime(ref nextday);
                    Text = title + string.Format(I18N.I18N._(" 试用剩余天数:{0}"), validDays);
                }
            }
            catch
            {
            }
        }

        private void buttonChangeUser_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                if (XtraMessageBox.Show(I18N.I18N._("确认退出当前本地用户吗?"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Logout();
                }
            }
        }

        /// <summary>
        /// Adapts an EventHandler callback from the 2D control to the ribbon handler; the null
        /// event args are fine because buttonMethManager_ItemClick never reads them.
        /// </summary>
        private void OpenMethodManager(object sender, EventArgs e)
        {
            this.buttonMethManager_ItemClick(sender, null);
        }
        private void buttonMethManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (var dlg = new FrmMeasurementMethod())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Starts or stops idle tracking to match config.SystemConfig.LogoutInterval. The hooks are
        /// created once and later only restarted, so repeated calls, for instance after each
        /// settings save, never attach the handlers twice. With no interval set, the hooks and
        /// timer are stopped and logoutSecond is set to a full day.
        /// </summary>
        private void InstanceHook()
        {
            if (config.SystemConfig.LogoutInterval != LogoutIntervalEnum.None)
            {
                logoutSecond = GetLogOutTime();
                if (keyboardHook == null)
                {
                    keyboardHook = new KeyboardHook();
                    keyboardHook.KeyDownEvent += KeyboardHook_KeyDownEvent;
                    keyboardHook.Start();
                    mouseHook = new MouseHook();
                    mouseHook.MouseDownEvent += MouseHook_MouseDownEvent;
                    mouseHook.Start();
                }
                else
                {
                    if (!keyboardHook.IsStarted)
                    {
                        keyboardHook.Start();
                        mouseHook.Start();
                    }
                }
                timerLogout.Start();
            }
            else
            {
                logoutSecond = 24 * 3600;
                if (keyboardHook != null)
                {
                    keyboardHook.Stop();
                    mouseHook.Stop();
                }
                timerLogout.Stop();
            }
        }

        /// <summary>
        /// Converts the configured interval to seconds. For example, TwentyMinutes gives 20 * 60 =
        /// 1200. None, or any value not listed, keeps the default of 24 * 3600 = 86400.
        /// </summary>
        private static int GetLogOutTime()
        {
            int logoutsec = 24 * 3600;
            switch (config.SystemConfig.LogoutInterval)
            {
                case LogoutIntervalEnum.FiveMinutes:
                    logoutsec = 5 * 60;
                    break;
                case LogoutIntervalEnum.TenMinutes:
                    logoutsec = 10 * 60;
                    break;
                case LogoutIntervalEnum.TwentyMinutes:
                    logoutsec = 20 * 60;
                    break;
                case LogoutIntervalEnum.ThirtyMinutes:
                    logoutsec = 30 * 60;
                    break;
                case LogoutIntervalEnum.SixtyMinutes:
                    logoutsec = 60 * 60;
                    break;
            }
            return logoutsec;
        }

        /// <summary>
        /// Any key press anywhere resets the idle counter; the hook reports input from the whole
        /// session, not just this window.
        /// </summary>
        private void KeyboardHook_KeyDownEvent(object sender, KeyEventArgs e)
        {
            idleTime = 0;
        }

        private void MouseHook_MouseDownEvent(object sender, MouseEventArgs e)
        {
            idleTime = 0;
        }

        /// <summary>
        /// idleTime counts ticks and is compared with a number of seconds. With FiveMinutes,
        /// logoutSecond is 300, so logout happens on the 301st tick with no input in between.
        /// </summary>
        private void TimerLogout_Tick(object sender, EventArgs e)
        {
            idleTime++;
            if (idleTime > logoutSecond)
            {
                Logout();
            }
        }

        /// <summary>
        /// Hides the window, clears the user and the saved login type, and blocks on the login
        /// dialog. Cancel ends the process with exit code 0. Otherwise the user is loaded again by
        /// config.CurrentNexUser.UserName, and the permissions, enabled buttons and cloud user are
        /// refreshed before idle tracking resumes.
        /// </summary>
        private void Logout()
        {
            idleTime = 0;
            // Tracking is stopped first so that no tick or hook event can reach Logout again while
            // the login dialog is open.
            timerLogout.Stop();
            if (keyboardHook != null)
            {
                keyboardHook.Stop();
                mouseHook.Stop();
            }
            
            Visible = false;
            GlobalConfig.InitUser(null);
            config.SystemConfig.LoginType = LoginTypeEnum.None;
            // The login type is saved as None before the dialog opens, so if the process ends
            // during login, the next start does not resume this session.
            config.Save();
            using (var dlg = new QuanoVio.CephPro.BaseUI.FrmLogin())
            {
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
            }
            GlobalConfig.InitUser(QuanoVio.CephNex.Service.UsersService.CheckUser(config.CurrentNexUser.UserName).ResultInfo);
            // reportControl may still be null at this point, so its permissions are refreshed only
            // when it exists.
            if (reportControl != null)
            {
                reportControl.SetPermission();
            }
            
            SetFuncEnabled();
            RefreshOnlineUser();
            if (keyboardHook != null)
            {
                keyboardHook.Start();
                mouseHook.Start();
            }
            // The timer is restarted here whatever the interval setting. With no interval set,
            // logoutSecond is still 86400, so a logout needs a full day of idle ticks.
            timerLogout.Start();
            Visible = true;
            Show();
            Focus();
        }

        /// <summary>
        /// Both buttons are shown for every user; per-button enablement inside the patient grid is
        /// handled by patientControl.
        /// </summary>
        public void SetFuncEnabled()
        {
            buttonUserManage.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            buttonSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            patientControl.SetButtonEnabled();
        }
        /// <summary>
        /// Header buttons are told apart by their caption text, so changing a caption in the
        /// designer stops its branch from matching.
        /// </summary>
        private void MainTabControl_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
        {
            if (e.Button.Caption == "用户")
            {
                // The renewal caption is changed only for members; nothing here sets it back for
                // other users.
                if (QuanoVio.CephPro.UserCenter.UserCenterHelper.Instance.IsMember)
                {
                    this.btnRenewal.Caption = I18N.I18N._("会员续费");
                }
                ppmLoginMenu.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
            else if (e.Button.Caption == "设置")
            {
                ppmConfiguration.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
            else if (e.Button.Caption == "网络状态")
            {
                this.toolTipController1.Rounded = true;
                this.toolTipController1.ShowBeak = true;
                this.toolTipController1.ShowShadow = true;
                this.toolTipController1.AutoPopDelay = 800;
                // The hint reflects config.NetworkAvailable as last stored and does not probe the
                // network.
                var networkHint = config.NetworkAvailable ? "网络状态良好" : "网络不可用";
                this.toolTipController1.ShowHint(networkHint);
            }
        }
        /// <summary>
        /// Opens the settings dialog on a fresh config instance. On OK and a successful save, the
        /// instance is loaded again and the file listener and idle hooks are rebuilt so the new
        /// values take effect. On cancel, Refresh drops any edits the dialog made to config.
        /// </summary>
        private void StartupSettings()
        {
            config = GlobalConfig.GetInstance(false);
            ConfigurationForm dlg = new ConfigurationForm(config);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (config.Save())
                {
                    config = GlobalConfig.GetInstance(false);
                    RefreshFileListenerStatus();
                    InstanceHook();
                    // IpsConfigChanged is cleared here so the next save starts without it; both
                    // branches then show a success message.
                    if (config.IpsConfigChanged)
                    {
                        config.IpsConfigChanged = false;
                        XtraMessageBox.Show(I18N.I18N._("保存成功"), I18N.I18N._("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        XtraMessageBox.Show(I18N.I18N._("保存成功！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("保存失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                config.Refresh();
            }
        }
        /// <summary>
        /// Cancels tab selection when it comes from a right mouse button, so a right click on a tab
        /// header never switches pages.
        /// </summary>
        private void MainTabControl_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Right)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Leaving the 2D page with an image open saves the tracing, then captures the screen and
        /// stores the capture as the method screenshot. When the next page is the report, a report
        /// template is built from the same bitmap. The 2D control is then hidden. Entering the 2D
        /// page creates the control on first use, which SelectedPageChanged and later departures
        /// rely on.
        /// </summary>
        private void MainTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.PrevPage == xtp2DImage)
            {
                if (currentCephImage != null)
                {
                    // On the full-face analysis page, the method id comes from the control, not
                    // from config.IpsConfig as in SaveMethodScreenshotPath.
                    if (ceph2DControl.CurrentPage().Equals(QuanoVio.CephNEX.IPRS2D.CommonLib.Base.CephIPSPageType.FaceFull))
                    {
                        ceph2DControl.SaveFaceAnalyseCurrentHistory();
                        System.Drawing.Bitmap bitmap = ceph2DControl.GetFaceAnalyseScreenCapture();
                        if (bitmap != null)
                        {
                            string lastMethId = ceph2DControl.GetFaceAnalyseLastMethodId();
                            FaceAnalyseSaveMethodScreenshotPath(currentCephImage.Id, lastMethId, bitmap);
                            if (e.Page == xtpReport)
                            {
                                reportControl.AutoCreateTemplate(currentCephImage.PatientId,
                                    currentCephImage.StageId, ImageTypeEnum.FaceFullScreen, bitmap, currentCephImage.Id);
                            }
                        }
                    }
                    else
                    {
                        ceph2DControl.SaveCephCurrentHistory();
                        System.Drawing.Bitmap bitmap = ceph2DControl.GetCephScreenCapture();
                        if (bitmap != null)
                        {
                            // When the open image is not itself a ceph image, the same capture is
                            // stored for every ceph image in that stage. For example, a stage
                            // holding two ceph images gets two identical screenshot files, one
                            // under each image id.
                            if (currentCephImage.Type == ImageTypeEnum.CephImage.GetHashCode())
                            {
                                SaveMethodScreenshotPath(currentCephImage.Id, bitmap);
                            }
                            else
                            {
                                List<FileInfoVO> cephlist = QuanoVio.CephNex.Service.FileInfoService
                                    .GetSameTypeImage(currentCephImage.StageId, ImageTypeEnum.CephImage.GetHashCode())
                                    .ResultInfo;
                                if (cephlist != null)
                                {
                                    foreach (FileInfoVO item in cephlist)
                                    {
                                        SaveMethodScreenshotPath(item.Id, bitmap);
                                    }
                                }
                            }
                            if (e.Page == xtpReport)
                            {
                                reportControl.AutoCreateTemplate(currentCephImage.PatientId, currentCephImage.StageId
                                    , ImageTypeEnum.CephImage, bitmap, currentCephImage.Id);
                            }
                        }
                    }
                }
                ceph2DControl.ChangeTheVisibleState(false);
            }
            else if (e.Page == xtp2DImage)
            {
                if (ceph2DControl == null)
                {
                    ceph2DControl = Init2DContainer();
                }
                ceph2DControl.ChangeTheVisibleState(true);
            }
        }

        /// <summary>
        /// Runs after the switch, when ceph2DControl already exists because SelectedPageChanging
        /// created it on entry to the 2D page. The title is marked only when the 2D control shows
        /// its Face page.
        /// </summary>
        private void MainTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Name == "xtp2DImage")
            {
                //当当前的Tab是2D图像分析的时候进来
                if (ceph2DControl.CurrentPage().Equals(QuanoVio.CephNEX.IPRS2D.CommonLib.Base.CephIPSPageType.Face))
                {
                    ModifyTitleText(true);
                }
                else
                {
                    ModifyTitleText(false);
                }
            }
            else
            {
                ModifyTitleText(false);
            }
            ChangePageImage(e.Page, true);
            ChangePageImage(e.PrevPage, false);
            reportControl.SetRibbonControl(e.Page == xtpReport);

            //如果当前切换到了报告
            if (e.Page == xtpReport)
            {
                reportControl.RefreshUndo();
            }
            else if (e.Page == xtpCloud)
            {
                // cloudRefreshLock starts false, so the first visit to the cloud page does not
                // call SetPatients. Every later visit reloads the patients, unless the flag is
                // reset elsewhere.
                if (cloudRefreshLock)
                {
                    cloudControl.SetPatients();
                }
                cloudRefreshLock = true;
            }
        }

        /// <summary>
        /// Sets the focused icon on the page being entered and the normal icon on the page being
        /// left, matching by page Name. A page name not listed keeps its image. Only the patient,
        /// cloud and report tabs have English variants; the 2D and CT icons are the same in every
        /// language.
        /// </summary>
        private void ChangePageImage(XtraTabPage page, bool check)
        {
            if (check)
            {
                switch (page.Name)
                {
                    case "xtpPatientData":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.PatientFocusEn;
                        else
                            page.Image = Resources.PatientFocus;
                        break;
                    case "xtp2DImage":
                        page.Image = Resources._2DFocus;
                        break;
                    case "xtpCTImage":
                        page.Image = Resources.CTFocus;
                        break;
                    case "xtpCloud":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.CloudDiagnosisFocusEn;
                        else
                            page.Image = Resources.CloudDiagnosisFocus;
                        break;
                    case "xtpReport":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.ReportFocusEn;
                        else
                            page.Image = Resources.ReportFocus;
                        break;
                }
            }
            else
            {
                switch (page.Name)
                {
                    case "xtpPatientData":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.PatientNormalEn;
                        else
                            page.Image = Resources.PatientNormal;
                        break;
                    case "xtp2DImage":
                        page.Image = Resources._2DNormal;
                        break;
                    case "xtpCTImage":
                        page.Image = Resources.CTNormal;
                        break;
                    case "xtpCloud":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.CloudDiagnosisNomalEn;
                        else
                            page.Image = Resources.CloudDiagnosisNomal;
                        break;
                    case "xtpReport":
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                            page.Image = Resources.ReportNormalEn;
                        else
                            page.Image = Resources.ReportNormal;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the tracing file path and its MD5 to the image record, and touches the patient's
        /// update time. It does nothing for a cloud image, because IsOpenFromBase is false while
        /// one is open.
        /// </summary>
        private void SaveHistory(string imageid, string hispath)
        {
            if (config.IsOpenFromBase)
            {
                FileInfoVO image = QuanoVio.CephNex.Service.FileInfoService.GetImageById(imageid).ResultInfo;
                if (image != null)
                {
                    image.FileIpsExpansionVO.HistoryPath = hispath;
                    image.FileIpsExpansionVO.Md5 = QuanoVio.CephNex.Common.MD5Helper.MD5File(hispath);
                    // An empty path means the tracing was removed, so the method id and its
                    // screenshot path are cleared as well, keeping them in step with the history.
                    if (string.IsNullOrEmpty(hispath))
                    {
                        image.FileIpsExpansionVO.LastMethodId = string.Empty;
                        image.FileIpsExpansionVO.MethodScreenshotPath = string.Empty;
                    }
                    QuanoVio.CephNex.Service.FileInfoService.UpdateImage(image);
                    QuanoVio.CephNex.Service.FileInfoService.UpdatePatientTime(imageid);
                }
            }
        }

        /// <summary>
        /// Stores only the soft-line path, with no MD5 and no patient time update; like
        /// SaveHistory, it is skipped while a cloud image is open.
        /// </summary>
        private void SaveAutoLine(string imageid, string linepath)
        {
            if (config.IsOpenFromBase)
            {
                FileInfoVO image = QuanoVio.CephNex.Service.FileInfoService.GetImageById(imageid).ResultInfo;
                if (image != null)
                {
                    image.FileIpsExpansionVO.AutoSoftline = linepath;
                    QuanoVio.CephNex.Service.FileInfoService.UpdateImage(image);
                }
            }
        }

        /// <summary>
        /// Stores a screenshot file as a screenshot image of the patient (the report lists these). A non-empty record id must
        /// resolve to an existing record. A null record id is stored as empty. The report image
        /// list refreshes only when the create call returns a non-empty id.
        /// </summary>
        private void SendScreenshot(string patientid, string recordid, string imagepath, ScreenCaptureType stype)
        {
            if (config.IsOpenFromBase && File.Exists(imagepath))
            {
                if (!string.IsNullOrEmpty(recordid))
                {
                    StageVO curRecord = QuanoVio.CephNex.Service.StageService.GetRecordById(recordid).ResultInfo;
                    if (curRecord == null)
                    {
                        XtraMessageBox.Show(I18N.I18N._("没有该截图对应的病历"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Enum fields are stored as their underlying integers through GetHashCode. The
                // same file serves as both Path and Thumbnail, and the Filename is the description
                // text of the capture type.
                FileInfoVO image = new FileInfoVO()
                {
                    Createtime = DateTime.Now,
                    DataSource = DataSourceEnum.Local.GetHashCode().ToString(),
                    FileGroup = FileGroup.Ips.GetHashCode(),
                    Path = imagepath,
                    Type = ImageTypeEnum.Screenshot.GetHashCode(),
                    Md5 = QuanoVio.CephPro.Utility.ImageUtils.GetHashString(imagepath),
                    Expand = Path.GetExtension(imagepath),
                    PatientId = patientid,
                    StageId = recordid ?? string.Empty,
                    Thumbnail = imagepath,
                    Filename = QuanoVio.CephNex.Common.Helper.CommonHelper.GetDescription(stype),
                    FileIpsExpansionVO = new FileIpsExpansionVO() { ScreenType = stype.GetHashCode(), HistoryPath = string.Empty, Is3d = false },
                    PhotingTime = DateTime.Now
                };
                // The image is uploaded as well when config.SystemConfig.IsAutoSyncUpload is set.
                if (!string.IsNullOrEmpty(QuanoVio.CephNex.Service.FileInfoService.CreateImage(image, config.SystemConfig.IsAutoSyncUpload).ResultInfo))
                {
                    reportControl.RefreshImageList(patientid, recordid);
                }
            }
        }

        /// <summary>
        /// Writes the bitmap as PNG to
        /// BaseDirectory\QuanoVioCephDatas\MethodScreenshot\&lt;imageId&gt;\screenshot.png,
        /// replacing any earlier screenshot of that image. It then records the path against
        /// config.IpsConfig.LastMethodID. Without a last method id nothing is written, and the
        /// method returns false.
        /// </summary>
        private bool SaveMethodScreenshotPath(string imageId, Bitmap screenshot)
        {
            bool result = false;
            if (screenshot != null && config.IpsConfig != null
                && (!string.IsNullOrEmpty(config.IpsConfig.LastMethodID)))
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas", "MethodScreenshot", imageId);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string screenshotPath = Path.Combine(path, "screenshot.png");
                screenshot.Save(screenshotPath, ImageFormat.Png);
                result = QuanoVio.CephNex.Service.FileInfoService.SaveMethodScreenshotPath(imageId, screenshotPath, config.IpsConfig.LastMethodID).ResultInfo;
            }
            return result;
        }

        /// <summary>
        /// Same file layout as SaveMethodScreenshotPath, but the method id is passed in by the
        /// caller; only a null bitmap skips the save.
        /// </summary>
        private bool FaceAnalyseSaveMethodScreenshotPath(string imageId, string lastMethId, Bitmap screenshot)
        {
            bool result = false;
            if (screenshot != null)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuanoVioCephDatas", "MethodScreenshot", imageId);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string screenshotPath = Path.Combine(path, "screenshot.png");
                screenshot.Save(screenshotPath, ImageFormat.Png);
                result = QuanoVio.CephNex.Service.FileInfoService.SaveMethodScreenshotPath(imageId, screenshotPath, lastMethId).ResultInfo;
            }
            return result;
        }

        /// <summary>
        /// Maps a 3D slice type to a screenshot type by adding 10 to its integer value. When
        /// isOriginal is set, the three named slices use the cutting types instead; any other slice
        /// keeps the +10 mapping.
        /// </summary>
        private void SendReportImage(Bitmap bitmap, QuanoVio.Interface.DataType.IPS.VisResliceType sliceType,
            bool isOriginal = false)
        {
            ScreenCaptureType sc = (ScreenCaptureType)((int)sliceType + 10);
            if (isOriginal)
            {
                switch (sliceType)
                {
                    case QuanoVio.Interface.DataType.IPS.VisResliceType.Transverse:
                        sc = ScreenCaptureType.CuttingTransverse;
                        break;
                    case QuanoVio.Interface.DataType.IPS.VisResliceType.Coronal:
                        sc = ScreenCaptureType.CuttingCoronal;
                        break;
                    case QuanoVio.Interface.DataType.IPS.VisResliceType.Sagittal:
                        sc = ScreenCaptureType.CuttingSagittal;
                        break;
                }
            }
            // With no open image there is no patient or stage to attach the capture to, so it is
            // dropped.
            if (currentCephImage != null)
            {
                // The name is "ScreenShot-" plus a twelve-digit yyMMddHHmmss stamp and ".jpg". The
                // single-argument Path.Combine leaves it relative, so it resolves against the
                // current working directory.
                string screenshotFile = Path.Combine(string.Format("ScreenShot-{0:yyMMddHHmmss}.jpg", DateTime.Now));
                bitmap.Save(screenshotFile);
                SendScreenshot(currentCephImage.PatientId, currentCephImage.StageId, screenshotFile, sc);
            }
        }

        private void StartScreenShot()
        {
            // The language setting is passed as its integer value; the two callbacks receive the
            // captured bitmap back.
            var f = new lxzh.MainForm((int)config.SystemConfig.CultureLanguage);
            f.GetBitmapEventHandler = ReceiveScreenShotMessage;
            f.SaveBitmapEventHandler = SaveScreenShotBitmap;
            f.Show();
        }

        /// <summary>
        /// Returns the patient with only ceph images attached to each stage, or null when a cloud
        /// image is open. Each stage's images are fetched separately. A stage with at least one
        /// ceph image has Images replaced by that filtered list, and stages whose Images is still
        /// null afterwards are removed.
        /// </summary>
        private PatientVO RequestImageList(string patientid)
        {
            if (config.IsOpenFromBase)
            {
                PatientVO queryPatient = QuanoVio.CephNex.Service.PatientService.GetPatientAndRecord(patientid, 0).ResultInfo;
                if (queryPatient != null)
                {
                    if (queryPatient.Records.Count > 0)
                    {
                        foreach (var item in queryPatient.Records)
                        {
                            List<FileInfoVO> images = QuanoVio.CephNex.Service.FileInfoService.GetImagesByRecordID(item.Id).ResultInfo;
                            if (images.Count() > 0)
                            {
                                List<FileInfoVO> cephimages = images.Where(i => i.Type == ImageTypeEnum.CephImage.GetHashCode()).ToList();
                                if (cephimages.Count > 0)
                                {
                                    item.Images = cephimages;
                                }
                            }
                        }
                        queryPatient.Records.RemoveAll(r => r.Images == null);
                    }
                }
                return queryPatient;
            }
            return null;
        }

        /// <summary>
        /// An empty update result counts as failure and is reported to the user; the color is not
        /// restored.
        /// </summary>
        private void SaveImageHistoryColor(string imageid, System.Drawing.Color hiscolor)
        {
            FileInfoVO img = QuanoVio.CephNex.Service.FileInfoService.GetImageById(imageid).ResultInfo;
            img.FileIpsExpansionVO.HistoryColor = hiscolor;
            if (string.IsNullOrEmpty(QuanoVio.CephNex.Service.FileInfoService.UpdateImage(img).ResultInfo))
            {
                XtraMessageBox.Show(I18N.I18N._("修改历史记录颜色失败"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 患者界面：打开影像、报告、重叠比对，报告随病历刷新，测量结果图和数据由主窗口计算。
        /// </summary>
        private void InitPatientControl()
        {
            patientControl = new QuanoVio.CephPro.PatientDataControl.PatientControl { Dock = DockStyle.Fill };
            patientControl.OpenImageAction = OpenImage;
            patientControl.OpenReportAction = RefreshReport;
            patientControl.OverlappingAction = Overlapping;
            // The report control may not exist yet; the null-conditional call skips the refresh,
            // so no patient query is made in that case.
            patientControl.RefreshReportRecordAction = patientId => reportControl?.RefreshReport(QuanoVio.CephNex.Service.PatientService.GetPatientAndRecord(patientId, 0).ResultInfo);
            patientControl.ClearReportAction = patientId => reportControl?.ClearReport(patientId);
            patientControl.GetMeasurementImageEvenHandler = GetMeasurementImage;
            patientControl.GetMeasurementItemData = GetItemDict;
            patientControl.ShowAlertMessage = ShowAlertMessage;
            patientControl.BatchImportPatientAction = BatchImportPatient;
            xtpPatientData.Controls.Add(patientControl);
            // BeginInvoke queues BindGridMain on the thread that owns patientControl, so the
            // business logic can raise RefreshResult from any thread without touching the grid
            // directly.
            QuanoVio.CephPro.MainFormBusinessLogic.Instance.RefreshResult = () => patientControl.BeginInvoke(new Action(patientControl.BindGridMain));
        }

        /// <summary>
        /// 智能导入：所选文件夹按规则（rules.txt）导入患者，再按二维码分隔页分选影像，然后刷新患者列表。
        /// </summary>
        private void BatchImportPatient()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // Rule-based import runs first, so the QR sorting that follows can work on
                // patients it has just created; the grid is rebound only after both finish.
                QuanoVio.CephPro.MainFormBusinessLogic.Instance.CustomizeImportPatientDataByRulesLatest(dialog.SelectedPath);
                QuanoVio.CephPro.MainFormBusinessLogic.Instance.QRLoad(dialog.SelectedPath, "-2");
                patientControl.BindGridMain();
            }
        }

        /// <summary>
        /// 2D 头影测量：描迹、校准、截图、VTO 和重叠比对的保存与查询都回到主窗口。
        /// </summary>
        private CephPro2DContainer.MainWindow.Ceph2DContainer Init2DContainer()
        {
            var control = new CephPro2DContainer.MainWindow.Ceph2DContainer { Dock = DockStyle.Fill };
            control.ChangePageEventHandler = Ceph2DChangePage;
            control.ResetCurrentImageEventHandler = ResetCurrentImage;
            control.SaveHistoryEventHandler = SaveHistory;
            control.SaveAutoLineEventHandler = SaveAutoLine;
            control.SaveImageHistoryColorEventHandler = SaveImageHistoryColor;
            control.SaveSpaceInfoEventHandler = SaveSpaceInfo;
            control.SaveOnlineSpaceInfoEventHandler = SaveOnlineSpaceInfo;
            control.SendScreenshotEventHandler = SendScreenshot;
            control.SaveImageEventHandler = SaveImage;
            control.SaveOnlineCaptureEventHandler = SaveOnlineCapture;
            control.RequestImageListEventHandler = RequestImageList;
            control.GetPatientForVTOEventHandler = GetPatientForVTO;
            control.OpenVTOEventHandler = OpenVTO;
            control.OverlappingEventHandler = Overlapping;
            control.BacktoOnlineConsultationEventHandler = BacktoOnlineConsultation;
            control.OpenMethodManagerEventHandler = OpenMethodManager;
            control.GetMeasurementEventHandler = GetMeasurement;
            control.GetItemClinicalFeatureEventHandler = GetItemClinicalFeature;
            control.GetItemDictEventHandler = GetItemDict;
            // The caller stores the returned control in ceph2DControl; the page change handlers
            // use that field.
            xtp2DImage.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 3D：截图进报告、CT 生成的侧位/正位图存入阶段、截屏工具。
        /// </summary>
        private QuanoVio.CephPro.IPRS.MainWindow.IPRS3DContainer Init3DContainer()
        {
            var control = new QuanoVio.CephPro.IPRS.MainWindow.IPRS3DContainer { Dock = DockStyle.Fill };
            control.SendReportImageEventHandler = SendReportImage;
            control.SaveCTGenerateImageEventHandler = SaveCTGenerateImage;
            control.SaveGenerateOrthoImageEventHandler = SaveGenerateOrthoImage;
            control.StartScreenShotEventHandler = StartScreenShot;
            xtpCTImage.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 报告：测量方法、测量结果图、结果数据和 Excel 导出由主窗口计算。
        /// </summary>
        private QuanoVio.CephPro.ReporterLib.ReportControl InitReportContainer()
        {
            var control = new QuanoVio.CephPro.ReporterLib.ReportControl { Dock = DockStyle.Fill };
            control.GetMeasurementEvenHandler = GetMeasurement;
            // The report passes an image path that is dropped here; the measurement image is drawn
            // from the other six values.
            control.GetMeasurementImageEvenHandler = (recordName, methodID, historyPath, dentalAge, sex, needGraphic, imagePath) =>
                GetMeasurementImage(recordName, methodID, historyPath, dentalAge, sex, needGraphic);
            control.ExportMeasurementEvenHandler = ExportMeasurementExcel;
            control.GetMeasurementItemData = GetItemDict;
            xtpReport.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 云会诊：问题或回复里的 X 线片在 2D 页打开；收到的提问、回复和审核结果以提示框告知。
        /// </summary>
        private QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm.CloudDiagnosisControl InitCloudControl()
        {
            var control = new QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm.CloudDiagnosisControl { Dock = DockStyle.Fill };
            control.OpenCephalometricsAction = OpenCloudImage;
            // A panorama opens with no image path and empty history paths, so a later
            // CoverLocalHistory call finds no files to offer.
            control.OpenCephPanoramaAction = patient => OpenCloudImage(patient, null, string.Empty, string.Empty);
            // These are static hooks on OnlineHelper, so each call replaces the previous handlers.
            // Type, state and id are ignored, and every message shows under the same title.
            QuanoVio.CephPro.CloudDiagnosis.WebApi.OnlineHelper.CloudMessageAction = (message, type, state, id) => ShowAlertMessage(I18N.I18N._("提示"), message);
            QuanoVio.CephPro.CloudDiagnosis.WebApi.OnlineHelper.NotifyMessageAction = (message, type) => ShowAlertMessage(I18N.I18N._("提示"), message);
            xtpCloud.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 云会诊的影像在 2D 页打开（病人只带问题的一个阶段、这一张影像），病人、描迹和软组织线记为当前云会诊病人，
        /// 离开时由 CoverLocalHistory 问是否写回本地；先处理上一个云会诊病人。
        /// </summary>
        private void OpenCloudImage(PatientVO patient, string imagePath, string historyPath, string autoSoftline)
        {
            // The previous cloud patient must be settled before the fields are overwritten,
            // because CoverLocalHistory reads and then clears them.
            CoverLocalHistory();
            // Clearing this flag turns SaveHistory, SaveAutoLine, SendScreenshot and
            // RequestImageList into no-ops while the cloud image is open.
            config.IsOpenFromBase = false;
            currentPatient = patient;
            currentHistoryPath = historyPath;
            currentAutoSoftline = autoSoftline;
            MainTabControl.Focus();
            // Selecting the 2D tab runs SelectedPageChanging, which creates ceph2DControl if
            // needed before OpenCephPage uses it.
            MainTabControl.SelectedTabPage = xtp2DImage;
            ceph2DControl.OpenCephPage(patient);
        }

        /// <summary>
        /// 云用户：取本机保持登录的云会诊用户，有则在后台重新登录并接收消息。
        /// </summary>
        private void RefreshOnlineUser()
        {
            config.CurrentOnlineUser = new QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineUserAdapter().GetActiveOnlineUser();
            buttonLoginOnline.Caption = config.CurrentOnlineUser != null ? I18N.I18N._("切换云用户") : I18N.I18N._("登录云用户");
            // The network service is started whether or not an online user was found; only the
            // caption depends on it.
            QuanoVio.CephPro.CloudDiagnosis.WebApi.OnlineHelper.StartNetWorkService();
        }

        /// <summary>
        /// 按设置开关图像采集文件夹的监听（自动导入）。
        /// </summary>
        private void RefreshFileListenerStatus()
        {
            // The listener is always closed first, so calling this after each settings save never
            // leaves two listeners running. It is reopened only when monitoring is on and the
            // folder exists.
            QuanoVio.CephPro.MainFormBusinessLogic.Instance.CloseFileListener();
            if (config.SystemConfig.AutoMonitor && Directory.Exists(config.SystemConfig.DataImortPath))
            {
                QuanoVio.CephPro.MainFormBusinessLogic.Instance.InitializeFileListener(config.SystemConfig.DataImortPath);
            }
        }
    }
}
