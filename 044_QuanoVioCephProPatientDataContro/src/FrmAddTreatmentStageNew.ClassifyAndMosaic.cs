/*
 * Runs the form's one-click auto-classification of a patient's images and its batch add or remove
 * of mosaic on face photos, then reloads the current stage's image panels. Classification gathers
 * the images to sort and stores their ids in autoUploadInfos. It registers the SignalR listener,
 * posts each image to the classify service on a background task, starts the shared one-shot timer
 * and then raises UploadCallBackHandle. The mosaic button runs Mosaic or RemoveMosaic on a
 * background task, chosen by the shared isMosaic flag, while a modal progress form receives
 * completion fractions. Continuations close that form and call GetImages on the UI thread.
 * GetImages recomputes isMosaic, resets the button icon and rebuilds every picture panel through
 * BindImageToPictureEdits, which ends by focusing the image whose id is in lastImageId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.UtilityTool.SignalR;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        /// <summary>
        /// 自动智能整理，并期待导入自动整理出来的图像。
        /// </summary>
        /// <param name="cephProImageList">指定进行整理的图像，可以为空，表示读取该病例下的可整理的所有图像。</param>
        private bool ImportedAutoIntelligentClassify(List<FileInfoVO> cephProImageList)
        {
            // When the permission check fails the method returns false at once, with no list
            // built, no listener registered and no timer started.
            if (!userCenter.CheckJurisdiction(JurisdictionEnum.勾选存储, true))
            {
                return false;
            }

            List<FileInfoVO> proImages = new List<FileInfoVO>();
            // A null or empty argument means the whole patient is searched; otherwise only the
            // caller's list is filtered.
            if (cephProImageList == null || !cephProImageList.Any())
            {
                //没有病例阶段详情时 新建病例阶段 然后再获取当前病例的阶段信息
                CheckExistRecord();
                var imageResult = FileInfoService.GetStageAndFilesByPatientId(thisPatient.Id);
                if (!imageResult.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(imageResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Only images whose Type equals the classifiable-large-image or document enum
                // value are kept; GetHashCode on an enum gives its underlying integer, which is
                // what Type holds.
                proImages = imageResult.ResultInfo.FindAll(p =>
                                            p.Type == ImageTypeEnum.可智能整理大图.GetHashCode()
                                            || p.Type == ImageTypeEnum.文档.GetHashCode());
                if (!proImages.Any())
                {
                    XtraMessageBox.Show(I18N.I18N._("没有找到要进行整理的图像数据。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Picks the stage of the most recently updated image; images without Updatetime
                // are ignored. If images in stages A and B were updated at t1 < t2, stage B is
                // refreshed. If none has a time, stageId is null.
                string stageId = proImages.FindAll(p => p.Updatetime.HasValue).OrderByDescending(p => p.Updatetime)?.FirstOrDefault()?.StageId;
                RefreshImportedDatas(stageId);
                gridImage.DataSource = GetUncategorizedList() ?? new List<FileInfoVO>();
            }
            else
            {
                // The same type filter applies to the caller's list, but an empty result here
                // returns false with no message box.
                proImages = cephProImageList.FindAll(p => p.Type == ImageTypeEnum.可智能整理大图.GetHashCode()
                                        || p.Type == ImageTypeEnum.文档.GetHashCode()); ;
                if (!proImages.Any())
                {
                    return false;
                }
            }
            // The list is replaced, not appended, and it holds every selected id, including files
            // the upload loop later skips because they are missing on disk.
            autoUploadInfos = new List<string>();
            foreach (var imageRec in proImages)
            {
                autoUploadInfos.Add(imageRec.Id);
            }

            // The timer is created only once and then reused across calls; AutoReset false makes
            // it fire TimerElapsed a single time, 10000 ms after each Start.
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timer.Interval = 10000;
                timer.AutoReset = false;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerElapsed);
            }

            logger.Info($"一键整理注册 SignalR 监听。");
            // The listener is registered before any image is posted.
            RegistersSignalR_ImageClassify();
            var connectionId = signalRHelper.connectionId;

            // The posts run on a task that is not awaited, so the method goes on to start the
            // timer and raise the callback while uploads may still be in flight.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                foreach (var file in proImages)
                {
                    MemoryStream data = null;
                    // When Path is a directory, the Thumbnail file is re-encoded as JPEG and sent.
                    // Otherwise Path must be an existing file, which is shrunk by
                    // FixOrientationToThumbnail2 with 256; a missing file is skipped without any
                    // log.
                    if (Directory.Exists(file.Path))
                    {
                        #region 2D
                        System.Drawing.Image img = System.Drawing.Image.FromFile(file.Thumbnail);
                        MemoryStream mStream = new MemoryStream();
                        img.Save(mStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        logger.Info($"图像宽:{img.Width},高：{img.Height}，大小：{mStream.Length}");
                        data = mStream;
                        img.Dispose();
                        #endregion
                    }
                    else
                    {
                        if (!File.Exists(file.Path))
                        {
                            continue;
                        }
                        data = FileInfoGeneral.FixOrientationToThumbnail2(file.Path, 256);
                    }
                    // The query string carries the current user id, this image's record id, the
                    // file library id and the AI type. The token, the image stream and the file
                    // name travel as separate arguments.
                    HttpWebHelper.PostForAlgorithmNew($"{classifyServiceAddress}?userId={config.CurrentNexUser.UserId}&recId={file.Id}&fileLibId={config.FileLibraryConfig.Id}&AiType=classifyCephNEX", token, data, file.Filename, true, "0");
                }
            });
            logger.Info("一键整理方法执行完毕。");
            // The 10-second count starts here, right after the uploads are scheduled, not when
            // they finish.
            this.timer.Start();
            UploadCallBackHandle?.Invoke(false, autoUploadInfos, true);
            return true;
        }

        /// <summary>
        /// 从本地导入图片数据。
        /// </summary>
        private void btnImportImage_Click(object sender, EventArgs e)
        {

            // Several files can be picked at once; Cancel leaves everything unchanged.
            this.openFileDialog1.Multiselect = true;

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The false flag marks a dialog import; the import tile built in
                // BindImageToPictureEdits passes true instead.
                ImportImageDataHandle(this.openFileDialog1.FileNames.ToList(), false);
            }
        }

        /// <summary>
        /// 读取图像拍摄日期。
        /// </summary>
        public DateTime GetImageTakenDate(string path)
        {
            // Reads the shell's item date through the Windows API Code Pack; when that property
            // has no value, the file's creation time is returned instead.
            var takenDat = Microsoft.WindowsAPICodePack.Shell.ShellObject.FromParsingName(path).Properties.System.ItemDate.Value;
            if (takenDat != null)
            {
                return takenDat.Value;
            }
            FileInfo f = new FileInfo(path);
            return f.CreationTime;
        }

        #region 一键智能整理
        /// <summary>
        /// 鼠标进出过程样式变换
        /// </summary>
        private void btnCategory_MouseEnter(object sender, EventArgs e)
        {
            // These handlers index the icon collection by language and state: 0 and 1 are the
            // Chinese and English normal icons, 2 and 3 their hover icons.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnCategory.ImageOptions.SvgImage = sicCategory[3];
            }
            else
            {
                this.btnCategory.ImageOptions.SvgImage = sicCategory[2];
            }
        }

        /// <summary>
        /// 鼠标进出过程样式变换
        /// </summary>
        private void btnCategory_MouseLeave(object sender, EventArgs e)
        {
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnCategory.ImageOptions.SvgImage = sicCategory[1];
            }
            else
            {
                this.btnCategory.ImageOptions.SvgImage = sicCategory[0];
            }
        }

        #region 按键处理
        /// <summary>
        /// 一键图像自动整理。
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            ImportedAutoIntelligentClassify(null);
        }
        #endregion

        #endregion

        #region 马赛克
        /// <summary>
        /// 鼠标进出过程样式变换
        /// </summary>
        private void btnAddMosaic_MouseEnter(object sender, EventArgs e)
        {
            // The remove-mosaic icon set is shown while isMosaic is true, otherwise the add-mosaic
            // set.
            SvgImageCollection icm = isMosaic ? sicRemoveMosaic : sicAddMosaic;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnAddMosaic.ImageOptions.SvgImage = icm[3];
            }
            else
            {
                this.btnAddMosaic.ImageOptions.SvgImage = icm[2];
            }
        }

        /// <summary>
        /// 鼠标进出过程样式变换
        /// </summary>
        private void btnAddMosaic_MouseLeave(object sender, EventArgs e)
        {
            SvgImageCollection icm = isMosaic ? sicRemoveMosaic : sicAddMosaic;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnAddMosaic.ImageOptions.SvgImage = icm[1];
            }
            else
            {
                this.btnAddMosaic.ImageOptions.SvgImage = icm[0];
            }
        }

        /// <summary>
        /// 智能（批量）添加马赛克
        /// </summary>
        private void btnAddMosaic_Click(object sender, EventArgs e)
        {
            // Mosaic work needs the full-permission right; a denial returns silently here.
            if (!userCenter.CheckJurisdiction(JurisdictionEnum.全部权限, true))
            {
                return;
            }
            // A stage must be selected, because its record id is used to load the images.
            if (recordsList == null || recordsList.Count < 1 || currentRecordIndex < 0)
            {
                XtraMessageBox.Show(I18N.I18N._("未选中相应的治疗阶段信息，请检查。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var result = FileInfoService.GetImagesByRecordID(recordsList[currentRecordIndex].Id);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var images = result.ResultInfo ?? new List<FileInfoVO>();
            // Thumbnails, documents and the two face-shape types are excluded before looking for
            // face photos.
            List<FileInfoVO> cephPros = images.Where(p => p.Type != ImageTypeEnum.缩略图.GetHashCode()
                                                         && p.Type != ImageTypeEnum.文档.GetHashCode()
                                                         && p.Type != ImageTypeEnum.角度面形.GetHashCode()
                                                         && p.Type != ImageTypeEnum.比例面型.GetHashCode()).ToList();
            // Face types come from the dictionary entries in the face group, with their keys
            // converted to integers; only images of these types are processed below.
            var faceImageTypes = dicTypesList.FindAll(p => p.Group == ImageTypeGroupEnum.面相.GetHashCode()).Select(p => Convert.ToInt32(p.Key)).ToList();
            if (!cephPros.Select(p => Convert.ToInt32(p.Type)).ToList().Any(p => faceImageTypes.Contains(p)))//没有面相照
            {
                XtraMessageBox.Show(I18N.I18N._("未检测到面相照"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<FileInfoVO> needMosaicList = cephPros.FindAll(p => faceImageTypes.Contains(Convert.ToInt32(p.Type)));

            // Icons 4 and 5 are shown while the work runs, and the icon is restored at the end of
            // the handler.
            var tempSvgImageCollection = isMosaic ? sicRemoveMosaic : sicAddMosaic;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnAddMosaic.ImageOptions.SvgImage = tempSvgImageCollection[5];
            }
            else
            {
                this.btnAddMosaic.ImageOptions.SvgImage = tempSvgImageCollection[4];
            }
            // isMosaic true removes mosaic from every mosaicked face photo. Otherwise mosaic is
            // added, but only when the network is available; with no network no work runs and only
            // the icon is reset.
            if (isMosaic)
            {
                #region 去码
                // The query is lazy: Count() enumerates it once here and RemoveMosaic enumerates
                // it again. Clearing IsMosaic on the current item does not drop it, because it has
                // already passed the filter.
                var needRemoveMosaicList = needMosaicList.Where(i => i.IsMosaic == true);
                var total = needRemoveMosaicList.Count();
                using (var progressForm = new TelteRel.LvProgressBar())
                {
                    // The handle is made now, so a report sent before ShowDialog can be invoked.
                    IntPtr progressHandle = progressForm.Handle;
                    // The progress callback runs on the worker thread and is marshalled to the
                    // progress form with Invoke; with 4 images it reports 0.25, 0.5, 0.75 and 1.0.
                    var task = System.Threading.Tasks.Task.Factory.StartNew(
                        () => RemoveMosaic(needRemoveMosaicList, total,
                            (rate) =>
                            {
                                progressForm.Invoke(new Action(() => { progressForm.ProgressValue = rate; }));
                            }));
                    // The close flag is set when the task ends, whether it completed or faulted.
                    task.ContinueWith(t => { progressForm.ToBeClosed = true; });

                    // ShowDialog blocks this handler until the progress form closes.
                    progressForm.ShowDialog();
                    // This continuation is attached after the dialog returns and is posted to the
                    // UI context captured at that point. GetImages then reloads the stage and
                    // recomputes isMosaic.
                    task.ContinueWith(t =>
                    {
                        if (currentRecordIndex >= 0)
                        {
                            var mosaicResult = FileInfoService.GetMosaicImages(cephPros.Select(p => p.Id).ToList()).ResultInfo ?? new List<FileInfoVO>();// 已打过码的图像信息。
                            GetImages();
                        }
                    }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
                }
                #endregion
            }
            else if (config.NetworkAvailable)
            {
                #region 打码
                // Mosaic files go to the server image path, under a folder named by the patient
                // name followed by the code, then image\Mosaic; the folder is created when
                // missing.
                var mosaicDirectory = Path.Combine(config.SystemConfig.ServerImagePath, thisPatient.PatientName + thisPatient.Code, "image", "Mosaic");
                if (!Directory.Exists(mosaicDirectory))
                {
                    Directory.CreateDirectory(mosaicDirectory);
                }
                using (var progressForm = new TelteRel.LvProgressBar())
                {
                    var total = needMosaicList.Count();
                    // The handle is made now, so a report sent before ShowDialog can be invoked.
                    IntPtr progressHandle = progressForm.Handle;
                    // The add branch has the same shape as the remove branch, with progress
                    // marshalled through Invoke on the worker task.
                    var task = System.Threading.Tasks.Task.Factory.StartNew((() =>
                         Mosaic(needMosaicList, total, mosaicDirectory,
                             (rate) =>
                             {
                                 progressForm.Invoke(new Action(() => progressForm.ProgressValue = rate));
                             }, out var mosaicfailures)));
                    task.ContinueWith(t => { progressForm.ToBeClosed = true; });

                    // Here both continuations are registered before ShowDialog, so the reload is
                    // queued to the UI context as soon as the task ends.
                    task.ContinueWith(t =>
                        {
                            GetImages();
                        }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

                    progressForm.ShowDialog();
                }
                #endregion
            }
            // The button goes back to its non-hover icon. The reloads posted above also set it,
            // from the new isMosaic, when they run.
            tempSvgImageCollection = isMosaic ? sicRemoveMosaic : sicAddMosaic;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                this.btnAddMosaic.ImageOptions.SvgImage = tempSvgImageCollection[1];
            }
            else
            {
                this.btnAddMosaic.ImageOptions.SvgImage = tempSvgImageCollection[0];
            }

        }

        /// <summary>
        /// 请求打码服务
        /// </summary>
        private void Mosaic(IEnumerable<FileInfoVO> needMosaicList, int total, string directory, Action<double> callBack,
                out List<FileInfoVO> mosaicfailureImages)
        {
            // The failure list starts empty and collects each image for which MosaicProcess
            // returned false or threw.
            mosaicfailureImages = new List<FileInfoVO>();
            var cloudBll = new CloudQuestionDataHelper();

            int count = 0;
            foreach (var fileInfoVo in needMosaicList)
            {
                // Images already mosaicked are skipped but still counted, so the progress can
                // still reach 1.0.
                if (fileInfoVo.IsMosaic != true)
                {
                    // Output names prefix the original file name: for C:\x\a.jpg they become
                    // Mosaica.jpg and MosaicThumbnaila.jpg inside directory.
                    var mosaicPath = Path.Combine(directory, @"Mosaic" + Path.GetFileName(fileInfoVo.Path));
                    var mosaicThumbPath = Path.Combine(directory, @"MosaicThumbnail" + Path.GetFileName(fileInfoVo.Path));
                    try
                    {
                        if (cloudBll.MosaicProcess(fileInfoVo.Path, mosaicPath, fileInfoVo.Md5))
                        {
                            // The item's flag and paths are set and its thumbnail is made before
                            // the database update, so that update stores the new paths.
                            fileInfoVo.IsMosaic = true;
                            fileInfoVo.LocalMosaicThumbnail = mosaicThumbPath;
                            fileInfoVo.LocalMosaicPath = mosaicPath;
                            ImageUtils.GetThumbnailImage(mosaicPath, fileInfoVo.LocalMosaicThumbnail);
                            FileInfoService.UpdateMosaicInfo(fileInfoVo);
                        }
                        else
                        {
                            mosaicfailureImages.Add(fileInfoVo);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception costs only this image; the loop continues with the next
                        // one.
                        mosaicfailureImages.Add(fileInfoVo);
                        logger.Error(ex, "在线打码失败");
                    }
                }
                count++;
                // The rate is a fraction of total, and the loop runs only while there are items,
                // so total is never zero when it divides.
                callBack?.Invoke(((double)count) / total);
            }

        }

        /// <summary>
        /// 去除打码
        /// </summary>
        private void RemoveMosaic(IEnumerable<FileInfoVO> needRemoveMosaicList, int total, Action<double> callBack)
        {
            int count = 0;
            foreach (var fileInfoVo in needRemoveMosaicList)
            {
                // The item is updated only when it is still flagged, and the old paths are kept
                // before being cleared so the files can be deleted afterwards.
                if (fileInfoVo.IsMosaic == true)
                {
                    var thumbPath = fileInfoVo.LocalMosaicThumbnail;
                    var localPath = fileInfoVo.LocalMosaicPath;
                    fileInfoVo.IsMosaic = false;
                    fileInfoVo.LocalMosaicThumbnail = null;
                    fileInfoVo.LocalMosaicPath = null;
                    // The database is updated first, and the files are deleted only when it
                    // succeeds; if it fails, the files stay on disk while the in-memory item is
                    // already cleared.
                    var result = FileInfoService.UpdateMosaicInfo(fileInfoVo);
                    if (result.Success)
                    {
                        if (File.Exists(thumbPath))
                        {
                            File.Delete(thumbPath);
                        }
                        if (File.Exists(localPath))
                        {
                            File.Delete(localPath);
                        }
                    }
                }
                count++;
                callBack?.Invoke(((double)count) / total);
            }

        }
        #endregion      
        #region 图片数据绑定

        /// <summary>
        /// 获取图片
        /// </summary>
        private void GetImages()
        {
            // With no stage selected, the panels and isMosaic are left as they are.
            if (currentRecordIndex < 0)
            {
                return;
            }
            var imagesresult = FileInfoService.GetImagesByRecordID(recordsList[currentRecordIndex].Id);
            // Unlike the mosaic filter, this one keeps documents, so they are shown in the panels.
            var removeImageTypes = new List<int>() { ImageTypeEnum.缩略图.GetHashCode(), ImageTypeEnum.角度面形.GetHashCode(), ImageTypeEnum.比例面型.GetHashCode() };
            var images = imagesresult.ResultInfo ?? new List<FileInfoVO>();
            var imgs = images.Where(p => !removeImageTypes.Contains(Convert.ToInt32(p.Type))).ToList();
            // Any mosaicked image among those shown switches the button to its remove-mosaic
            // icons.
            isMosaic = imgs.Exists(i => i.IsMosaic == true);
            // Calling the leave handler directly applies the normal icon that matches the new
            // isMosaic.
            btnAddMosaic_MouseLeave(null, null);
            BindImageToPictureEdits(imgs);
        }
        /// <summary>
        /// 绑定病例信息到控件
        /// </summary>
        /// <param name="images"></param>
        private void BindImageToPictureEdits(List<FileInfoVO> images)
        {

            // All six panels are emptied first, so images from the previous stage do not linger.
            flpAll.Controls.Clear();
            flpFace.Controls.Clear();
            flpMouth.Controls.Clear();
            flpOther.Controls.Clear();
            flpStl.Controls.Clear();
            flpXRay.Controls.Clear();

            if (currentRecordIndex >= 0)
            {
                // The import tile comes first in the All panel, and its size is multiplied by the
                // scale rate: a 100×80 tile at 1.5 becomes 150×120.
                var importUserControl = new UcPictureEditor();
                importUserControl.ImportDataInfo += ((data) =>
                {
                    ImportImageDataHandle(data, true);
                });
                var scale = GetScaleRate();
                importUserControl.Size = new System.Drawing.Size((int)(importUserControl.Width * scale), (int)(importUserControl.Height * scale));

                flpAll.Controls.Add(importUserControl);
            }

            // A null group puts every type into the All panel; each other panel gets one type
            // group.
            InitSinglePictureEdits(dicTypesList, images, null, flpAll);
            InitSinglePictureEdits(dicTypesList, images, ImageTypeGroupEnum.面相, flpFace);
            InitSinglePictureEdits(dicTypesList, images, ImageTypeGroupEnum.X光照, flpXRay);
            InitSinglePictureEdits(dicTypesList, images, ImageTypeGroupEnum.口内照, flpMouth);
            InitSinglePictureEdits(dicTypesList, images, ImageTypeGroupEnum.STL扫描, flpStl);
            InitSinglePictureEdits(dicTypesList, images, ImageTypeGroupEnum.其他图片, flpOther);
            // Focusing runs last, after every panel has been filled.
            FoucsImportedImage();

        }

        /// <summary>
        /// 聚焦已经导入的图像。
        /// </summary>
        private void FoucsImportedImage()
        {
            if (string.IsNullOrEmpty(lastImageId))
            {
                return;
            }
            // Only the selected tab is searched; if its first control is not a FlowLayoutPanel, an
            // empty panel is used and the loop does nothing.
            var currentFlp = tabPictureInfo.SelectedTabPage.Controls[0] as FlowLayoutPanel ?? new FlowLayoutPanel();
            foreach (var controlItem in currentFlp.Controls)
            {
                var importedHandle = controlItem as UcPictureEditor ?? new UcPictureEditor();

                if (importedHandle.CephProImage != null
                    && importedHandle.CephProImage.Id == lastImageId)//是刚刚导入的图
                {
                    // The first editor whose image id matches is styled and scrolled into view,
                    // and the search stops there.
                    importedHandle.SetControlStyle();
                    currentFlp.ScrollControlIntoView(importedHandle);
                    break;
                }
            }
            // The id is cleared whether or not a match was found, so each import is focused only
            // once.
            lastImageId = String.Empty;
        }
        /// <summary>
        /// 获取没有分类的图片
        /// </summary>
        private List<FileInfoVO> GetUncategorizedList()
        {
            // A null result from the service becomes an empty list, so callers can bind it
            // directly.
            var reResultInfo = FileInfoService.GetUncategorizedImages(thisPatient.Id);
            return reResultInfo.ResultInfo ?? new List<FileInfoVO>();
        }
        #endregion
    }
}
