/*
 * Fills a flow panel with one picture editor per classified image, with extraoral types first and
 * each editor scaled to the primary screen. It also manages the grid of uncategorized images:
 * deleting them, assigning a type and the current stage from a context menu, and showing file
 * names as hints. One-click sorting results arrive through the SignalR "message" monitor and are
 * queued, then drained one at a time; each updated image refreshes its editor's title and reloads
 * the uncategorized grid. A timer restarted by every result later reports how many uploaded ids
 * got an answer. On closing, visit times typed in the stage controls are clamped between the
 * patient's birthday and now, then saved with the remarks, while many handlers share recordsList,
 * currentRecordIndex and the grid data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephNex.Components;
using System.Data;
using QuanoVio.CephPro.PatientDataControl.UI;
using DevExpress.LookAndFeel;
using System.Drawing.Drawing2D;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.UtilityTool.SignalR;
using DevExpress.Utils;
using DevExpress.XtraBars;
using QuanoVio.CephPro.Config;
using QuanoVio.CephNex.Common;
using NLog;
using System.IO;
using QuanoVio.I18N;
using MessageCenter;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        #region 图像上传功能
        /// <summary>
        ///  初始化图像图例类型控件
        /// </summary>
        /// <param name="dicTypes"></param>
        /// <param name="images"></param>
        /// <param name="groupEnum"></param>
        /// <param name="layoutPanel"></param>
        private void InitSinglePictureEdits(List<DictTypeVO> dicTypes, List<FileInfoVO> images, ImageTypeGroupEnum? groupEnum, FlowLayoutPanel layoutPanel)
        {
            //获取3个固定类型
            List<int> unContains = new List<int>() { ImageTypeEnum.ClinicalImage.GetHashCode(), ImageTypeEnum.Model.GetHashCode(), ImageTypeEnum.DiagnosticReport.GetHashCode() };
            // Keys are compared as integers, so clinical image, model and diagnostic report types
            // never get an editor here; SelectTypes, not the group-filtered list, is also what
            // each editor receives as its type choices.
            List<DictTypeVO> SelectTypes = dicTypes.FindAll(p => !unContains.Contains(Convert.ToInt32(p.Key)));//排除固定类型图像数据
            List<DictTypeVO> needTypes = new List<DictTypeVO>();


            // A null group keeps every remaining type; otherwise only types whose Group equals the
            // group's hash code, which for an enum is its underlying value.
            if (groupEnum == null)//影像资料
            {
                needTypes = SelectTypes;
            }
            else
            {
                //图片分组
                needTypes = SelectTypes.FindAll(p => p.Group == groupEnum.GetHashCode());
            }
            // Extraoral types come first and the rest follow, each part ordered by Index;
            // extraoral Index 2 and 1 plus intraoral Index 1 give extraoral 1, extraoral 2,
            // intraoral 1.
            List<DictTypeVO> temps = needTypes.FindAll(p => p.Group == ImageTypeGroupEnum.Extraoral.GetHashCode()).OrderBy(p => p.Index).ToList();
            List<DictTypeVO> orderedTypes = needTypes.FindAll(p => p.Group != ImageTypeGroupEnum.Extraoral.GetHashCode()).OrderBy(p => p.Index).ToList();
            orderedTypes.InsertRange(0, temps);


            List<FileInfoVO> imgAdds = new List<FileInfoVO>();

            foreach (DictTypeVO type in orderedTypes)
            {
                // Images match a type by exact key; a type with no images adds no editor, and an
                // image whose type is not in the ordered list is not shown here.
                List<FileInfoVO> photos = images.FindAll(p => p.Type == type.Key).ToList();
                for (int i = 1; i <= photos.Count; i++)
                {
                    int? index = null;
                    // The editor index is null for a lone image and for the first of several;
                    // later ones get 1, 2 and so on, so three photos give null, 1, 2.
                    if (photos.Count > 1)
                    {
                        index = i - 1;
                        if (index == 0)
                        {
                            index = null;
                        }
                    }
                    UcPictureEditor addPic = new UcPictureEditor(photos[i - 1], type, SelectTypes, index, thisPatient);
                    // After an editor deletes its image, only the uncategorized grid is rebound
                    // from GetUncategorizedList.
                    addPic.DeleteImageHandler += () =>
                    {
                        var list = GetUncategorizedList();
                        this.gridImage.DataSource = list;
                    };

                    //替换图像
                    addPic.ReplaceImageHandler += (fileName, image, picEdit) =>
                    {
                        ImportReplaceImageHandle(fileName, image, picEdit);
                    };
                    //编辑图像刷新界面
                    addPic.EditorImageRefreshUiHandler += () =>
                    {
                        GetImages();
                    };
                    //更新阶段记录
                    addPic.RefreshUpdateStageHandler += (stageId) =>
                    {
                        // The stage change is handled only when stages are loaded; an empty stage
                        // id keeps the current index, and an unknown id makes FindIndex set it to
                        // -1 before ControlFocus and GetImages run.
                        if (recordsList != null && recordsList.Count() > 0)
                        {
                            if (!string.IsNullOrEmpty(stageId))
                            {
                                currentRecordIndex = recordsList.FindIndex(m => m.Id == stageId);
                            }
                            ControlFocus();
                            GetImages();
                        }
                    };
                    // The editor's designed size is multiplied by the screen factor and truncated;
                    // at 0.85 a 200 by 150 editor becomes 170 by 127.
                    double temp = GetScaleRate();
                    addPic.Size = new System.Drawing.Size((int)(addPic.Width * temp), (int)(addPic.Height * temp));
                    layoutPanel.Controls.Add(addPic);
                    imgAdds.Add(photos[i - 1]);
                }
            }
        }

        /// <summary>
        /// Picks a size factor from the primary screen's working-area width and DPI rate, compared
        /// exactly: 1366 gives 0.9; 1920 gives 0.85 at 1.5 or 1.75 and 0.9 at 1.25; 2560 gives 1 at
        /// 1.75 and 0.9 at 1.5 or 1.25; anything else keeps 1.
        /// </summary>
        private double GetScaleRate()
        {
            double temp = 1;
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    temp = 0.9;
                    break;
                case 1920:
                    if (LvPrimaryScreen.DPIRate == 1.5)
                    {
                        temp = 0.85;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        temp = 0.85;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        temp = 0.9;
                    }
                    break;
                case 2560:
                    if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        temp = 1;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.5)
                    {
                        temp = 0.9;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        temp = 0.9;
                    }
                    break;
                default:
                    break;
            }
            return temp;
        }

        private void TileViewImage_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts; every other key returns at once.
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            DeleteUncateImage();
        }

        private void DeleteUncateImage()
        {
            // The focused row's image is taken before the question, as the list can change while
            // it is open (an AI sorting answer reorders it), and found again by its id after it.
            int currentIndex = tileViewImage.FocusedRowHandle;
            var focused = tileViewImage.GetRow(currentIndex) as FileInfoVO;
            if (XtraMessageBox.Show(I18N.I18N._("是否删除图像？"), I18N.I18N._("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The uncategorized list is fetched fresh, a null result counting as empty; if it
                // is empty or no longer holds the focused id, nothing is deleted and the grid is
                // left as it was.
                var images = FileInfoService.GetUncategorizedImages(this.thisPatient.Id).ResultInfo ?? new List<FileInfoVO>();
                if (!images.Any())
                    return;
                var selected = images.Find(p => p.Id == focused?.Id);
                if (selected == null)
                    return;
                var imgPath = selected.Thumbnail;
                FileInfoService.DeleteImage(selected.Id);
                // The grid is emptied after the delete and refilled at the end, also when the path
                // step below throws, since any exception there is swallowed.
                gridImage.DataSource = null;
                if (selected.FileIpsExpansionVO?.Is3d != true) //排除3d
                {
                    try
                    {
                        // For a non-3D image in a DICOM series group whose path has an extension,
                        // Path is cut to its parent folder, so folder\img.dcm becomes folder.
                        if (selected.FileGroup == FileGroup.DcmSeries.GetHashCode() || selected.FileGroup == FileGroup.DcmSeriesDirect.GetHashCode())
                        {
                            if (selected.FileIpsExpansionVO?.Is3d != true &&
                            !string.IsNullOrEmpty(Path.GetExtension(selected.Path)))
                            {
                                selected.Path = Path.GetDirectoryName(selected.Path); //dicom不为空删除dicom整个父目录
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                var list = GetUncategorizedList();
                gridImage.DataSource = list;
            }
        }

        /// <summary>
        /// 等比例缩放
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Bitmap ResizeImage(Bitmap bmp, int width, int height)
        {

            // Each ratio is how much the image must shrink to fit one side; the larger one wins so
            // the result fits inside width by height with the aspect ratio kept.
            float fWidth = (float)bmp.Width / (float)width;
            float fHeight = (float)bmp.Height / (float)height;

            // For 800 by 600 into 400 by 400 the ratios are 2 and 1.5, the scale is 2 and the
            // result is 400 by 300; an image smaller than the box is enlarged the same way.
            float fScale = fWidth >= fHeight ? fWidth : fHeight;

            Graphics g = null;
            try
            {
                int newWidth = (int)(bmp.Width / fScale);
                int newHeight = (int)(bmp.Height / fScale);
                Bitmap obmp = new Bitmap(newWidth, newHeight);
                g = Graphics.FromImage(obmp);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();

                return obmp;
            }
            catch
            {
                // Any failure while drawing returns null, so callers must check for null; the
                // finally block disposes the Graphics.
                return null;
            }
            finally
            {
                if (g != null)
                    g.Dispose();
            }
        }
        #endregion

        #region 治疗阶段

        private void FrmAddTreatmentStage2_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The save steps run only when stage controls exist; each control's Tag holds its
                // index into recordsList, and tags outside the list are skipped.
                if (controlList.Count() > 0)
                {
                    controlList.ForEach((i) =>
                    {
                        int id = (int)i.Tag;
                        if (id > -1 && id < recordsList.Count())
                        {
                            Control checketimeControl = i.deCheckTime;
                            if (checketimeControl != null && !string.IsNullOrEmpty(checketimeControl.Text))
                            {
                                DateTime dateTime = DateTime.Now;
                                // An unparsable date leaves VisitTime as it was, but the record is
                                // still saved; a future date becomes five seconds before now and
                                // one before the birthday becomes five seconds after it.
                                if (DateTime.TryParse(checketimeControl.Text, out dateTime))
                                {
                                    DateTime dateTime1 = dateTime;
                                    if (dateTime1 > DateTime.Now)
                                    {
                                        dateTime1 = DateTime.Now.AddSeconds(-5);
                                    }
                                    else
                                    {
                                        if (dateTime1 < Convert.ToDateTime(thisPatient.Birthday))
                                        {
                                            dateTime1 = Convert.ToDateTime(thisPatient.Birthday).AddSeconds(5);
                                        }
                                    }
                                    recordsList[id].VisitTime = dateTime1;
                                }

                            }
                            StageService.UpdateRecord(recordsList[id]);
                        }
                    });

                    //最后维护的
                    if (lastRecordIndex > -1 && lastRecordIndex < recordsList.Count())
                    {
                        // The remark box belongs to the last edited record, so its text is copied
                        // into that record before the comparison below.
                        recordsList[lastRecordIndex].Remark = mmeRemark.Text;
                    }
                    // Remarks from the database are compared position by position with
                    // recordsList; if any one differs, every record is saved again.
                    List<string> strs = StageService.GetRecords(thisPatient.Id).ResultInfo.Select(i => i.Remark).ToList(); //重置数据库
                    int changeCount = 0;
                    for (int i = 0; i < strs.Count(); i++)
                    {
                        if (strs[i] != recordsList[i].Remark)
                        {
                            changeCount++;
                        }
                    }
                    if (changeCount > 0)
                    {
                        recordsList.ForEach(i =>
                        {
                            StageService.UpdateRecord(i);
                        });
                    }
                    // DialogResult Yes is set only when stage controls exist.
                    this.DialogResult = DialogResult.Yes;
                }



                //更改时间
                DateTime minDate = DateTime.Now;
                if (recordsList != null && recordsList.Count() > 0)
                {
                    // minDate ends up as the latest VisitTime among records that have one, or now
                    // when there are no records, and is stored in maxDateTime.
                    minDate = recordsList.FindAll(p => p.VisitTime.HasValue).Select(i => Convert.ToDateTime(i.VisitTime)).Max();
                }
                maxDateTime = minDate;
                if (recordsList.Count() > 0)
                {
                    // The chosen stage's id goes out through outControlId only when
                    // currentRecordIndex is above zero and inside the list.
                    if (recordsList.Count() >= currentRecordIndex + 1 && currentRecordIndex > 0)
                    {
                        outControlId = recordsList[currentRecordIndex].Id;
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception is logged and the form still closes, since Cancel is never set.
                logger.Error(ex, "治疗阶段窗体退出保存错误");
            }
        }

        private void FrmAddTreatmentStage2_Shown(object sender, EventArgs e)
        {
            // Focus goes to the date editor of the current record's control, under the same
            // above-zero index condition used when closing.
            if (controlList != null && controlList.Count() > 0 && currentRecordIndex > 0)
            {
                controlList[currentRecordIndex].deCheckTime.Focus();
            }
        }
        #endregion

        #region 一键整理
        /// <summary>
        /// 注册SignalR接收上传图片成功方法
        /// </summary>
        public void RegistersSignalR_ImageClassify()
        {

            // Each string sent on the "message" monitor is handed to ReceiveMessage_ImageClassify.
            signalRHelper.RegisterMonitor<string>("message", ReceiveMessage_ImageClassify);
        }

        /// <summary>
        /// 一键整理回调方法
        /// </summary>
        /// <param name="aiResultStr"></param>
        public void ReceiveMessage_ImageClassify(string aiResultStr)
        {
            try
            {
                logger.Info("一键整理回调：" + aiResultStr);
                // Every result restarts the timer, so its summary fires only after results stop
                // arriving for a full interval; if a drain is already running, its loop picks up
                // the new entry.
                BeginTimer();
                aiResultQueue.Enqueue(aiResultStr);
                if (!isHandleQueue)
                {
                    queueHanle();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex.Message);
            }
        }

        /// <summary>
        /// 队列处理回调
        /// </summary>
        public void queueHanle()
        {
            // The flag marks a drain in progress so a result arriving meanwhile is only enqueued;
            // finally clears it even when HandleImage throws, and the exception then reaches the
            // catch in ReceiveMessage_ImageClassify.
            isHandleQueue = true;
            try
            {
                while (aiResultQueue.Count > 0)
                {
                    HandleImage();
                }
            }
            finally
            {
                isHandleQueue = false;
            }
        }

        public void HandleImage()
        {
            bool flipFlag;
            // Each call dequeues one result; OperSignalRCallBackHandle turns it into the updated
            // image and a flip flag, and a null image is dropped.
            FileInfoVO updateImage = FileInfoGeneral.OperSignalRCallBackHandle(aiResultQueue.Dequeue().ToString(), out flipFlag);
            if (updateImage != null)
            {
                // The id is recorded as answered so the timer summary counts it as a success.
                callBackDatas.Add(updateImage.Id);
                RefreshImageLabel(updateImage, flipFlag);
                // RefreshImageLabel returns at once for a closed form, so the id is then sent as a
                // "RefreshFileType" message for other listeners.
                if (this.IsDisposed)
                {
                    Messenger.SendMessage("RefreshFileType", updateImage.Id);
                }
            }
        }

        /// <summary>
        /// AI接口获取图片类型并调用修改图片类型
        /// </summary>
        /// <param name="image"></param>
        /// <param name="flipFlag"></param>
        private void RefreshImageLabel(FileInfoVO image, bool flipFlag)
        {
            // Only editors on the selected tab page are refreshed. With no page selected, or once
            // the form is disposed, the uncategorized grid is not reloaded either.
            if (this.IsDisposed || tabPictureInfo.SelectedTabPage == null)
                return;
            //设置图像类型
            foreach (UcPictureEditor c in tabPictureInfo.SelectedTabPage.Controls[0].Controls)
            {
                // Editors on the first control of the page are matched by image id; the first
                // match gets the new title and flip state and the search stops.
                if (c.CephProImage != null && image.Id == c.CephProImage.Id)
                {
                    c.RefreshImageTitle(image, flipFlag);
                    break;
                }
            }
            //未分数据
            this.Invoke(new Action(() =>
            {
                // Invoke runs the grid reload on the form's UI thread; a null list binds as empty.
                this.gridImage.DataSource = GetUncategorizedList() ?? new List<FileInfoVO>();
            }));
        }
        /// <summary>
        /// 检查是否有网络，并进行相应的操作
        /// </summary>
        private void CheckNetworkHandleBtn()
        {
            // Sorting and mosaic buttons are enabled together only while config reports a network.
            if (config.NetworkAvailable)
            {
                btnCategory.Enabled = true;
                btnAddMosaic.Enabled = true; 
            }
            else
            {
                btnCategory.Enabled = false;
                btnAddMosaic.Enabled = false;
            }
        }

        #endregion

        #region 影像资料操作
        /// <summary>
        /// 选项卡切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPictureInfo_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Every tab change reloads the images through GetImages.
            GetImages();
        }
        /// <summary>
        /// 未分类右键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barbtnUnclassified_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a focused tile nothing happens.
            if (tileViewImage.FocusedRowHandle < 0)
            {
                return;
            }
            // The row handle indexes the bound list directly, and the question is asked after the
            // row is picked, without refetching the list.
            var images = (this.tileViewImage.DataSource as List<FileInfoVO>) ?? new List<FileInfoVO>();
            var selected = images[tileViewImage.FocusedRowHandle];
            if (XtraMessageBox.Show(I18N.I18N._("确定要删除图像吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                return;

            FileInfoService.DeleteImage(selected.Id);
            gridImage.DataSource = null;
            //删除非本地dicom，回写数据库
            if (selected.FileIpsExpansionVO != null)
            {
                // The path step runs only when the expansion exists and Is3d is false; an
                // exception there is shown in a message box, and the grid is refilled afterwards.
                if (selected.FileIpsExpansionVO.Is3d == false) //排除3d
                {
                    try
                    {
                        if (selected.FileGroup == FileGroup.DcmSeries.GetHashCode() || selected.FileGroup == FileGroup.DcmSeriesDirect.GetHashCode())
                        {
                            if (selected.FileIpsExpansionVO.Is3d == false &&
                            !string.IsNullOrEmpty(Path.GetExtension(selected.Path)))
                            {
                                selected.Path = Path.GetDirectoryName(selected.Path); //dicom不为空删除dicom整个父目录
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this.LookAndFeel, I18N.I18N._(ex.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            gridImage.DataSource = GetUncategorizedList() ?? new List<FileInfoVO>();
        }
        /// <summary>
        /// 右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // A stage must be selected, since the image is moved into
            // recordsList[currentRecordIndex].
            if (currentRecordIndex < 0)
            {
                XtraMessageBox.Show(this.LookAndFeel, I18N.I18N._("请选择当前患者的治疗阶段。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (tileViewImage.FocusedRowHandle < 0)
            {
                return;
            }
            //修改类型
            DictTypeVO type = e.Item.Tag as DictTypeVO;
            var images = (this.tileViewImage.DataSource as List<FileInfoVO>) ?? new List<FileInfoVO>();
            var selected = images[tileViewImage.FocusedRowHandle];
            // The menu item's Tag carries the target type; the image gets its key and the current
            // stage's id, and a GIF type is stored as key points.
            selected.Type = type.Key;
            selected.StageId = recordsList[currentRecordIndex].Id;

            //增加gif分类
            if (selected.Type == ImageTypeEnum.GifImage.GetHashCode())
            {
                selected.Type = ImageTypeEnum.KeyPoints.GetHashCode();
            }
            // An empty ResultInfo counts as failure; the grid is then not reloaded, though the
            // object in the bound list already holds the new type and stage.
            if (string.IsNullOrEmpty(FileInfoService.UpdateImage(selected).ResultInfo))
            {
                XtraMessageBox.Show(I18N.I18N._("修改图像类型失败。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // On success both the uncategorized grid and the stage images reload.
            gridImage.DataSource = GetUncategorizedList() ?? new List<FileInfoVO>();
            GetImages();
        }
        /// <summary>
        /// 缩略图Tips
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The hint shows the file name of the tile under the mouse; outside any tile the hint
            // is hidden.
            var hitInfo = tileViewImage.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.RowHandle < 0)
            {
                toolTipController.HideHint();
                return;
            }
            var selected = (tileViewImage.DataSource as List<FileInfoVO>)[hitInfo.RowHandle];
            string tooltipText = selected.Filename;

            e.Info = new ToolTipControlInfo() { Text = tooltipText };
            toolTipController.ShowHint(CreateShowArgs(e.Info.Text));
        }

        private ToolTipControllerShowEventArgs CreateShowArgs(string tooltipText)
        {
            // Starts from the controller's default show arguments and replaces only the text.
            ToolTipControllerShowEventArgs args = toolTipController.CreateShowArgs();
            args.ToolTip = tooltipText;
            return args;
        }
        #endregion

        private void BeginTimer()
        {
            // The restart is skipped while the form is disposing or disposed.
            if (!Disposing && !IsDisposed)
            {
                this.timer.Stop();
                this.timer.Start();
            }
        }

        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The upload callback gets the upload list before the disposed check, so it runs even
            // after the form closes.
            UploadCallBackHandle?.Invoke(false, this.autoUploadInfos,false);
            if (this.IsDisposed)
                return;
            this.timer.Stop();
            // Each uploaded id absent from callBackDatas counts as failed; 5 uploads with 3
            // answered report 5 in all, 3 succeeded and 2 failed.
            List<string> faileDatas = new List<string>();
            int sunCount = autoUploadInfos.Count;
            foreach (var item in autoUploadInfos)
            {
                if (!this.callBackDatas.Exists(p => p == item))
                {
                    faileDatas.Add(item);
                }
            }
            logger.Info("弹框提示一键整理数据信息。");
            // The summary box is shown from a thread-pool thread, so TimerElapsed returns without
            // waiting; the timer was stopped above, so one summary follows each quiet period.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(p =>
            {
                XtraMessageBox.Show(I18N.I18N._($"本次上传的数据总共 {sunCount}张，其中成功 {sunCount - faileDatas.Count}张，失败 {faileDatas.Count}张"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            })); 
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form.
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
