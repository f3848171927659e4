/*
 * Shows one patient image file as a square DevExpress tile and lets the user act on it. The main
 * constructor stores the file record and its context, sets the measurement flags from stored
 * results and picks a status icon. It then takes a thumbnail from a fixed icon, a local file, the
 * thumbnail cache, or a background download that a static lock serializes across all tiles. The
 * Paint handler draws the type caption, the capture time, a status icon that a 300 ms timer
 * animates while syncing, and up to three measurement marks. A right-click builds the popup menu
 * once and shows its items by sync status; the handlers delete, open, retype, restage or queue
 * upload and download work on the thread pool, and report back through public delegate fields. The
 * parameterless constructor instead makes an import tile whose click opens a file dialog.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using TordaVan.Entity;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.PatientDataControl.Bonus;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl.UI
{
    public partial class UcMainFileImageEditor : XtraUserControl
    {
        /// <summary>
        /// Used by both sync handlers to check the MAN_DATAMGMT_MODIFY permission before any work
        /// is queued.
        /// </summary>
        private readonly UserCenterHelper userCenter = UserCenterHelper.Instance;

        /// <summary>
        /// Read from the shared static helper on every access, so each request sends whatever token
        /// that helper holds at the time of the call.
        /// </summary>
        private string token
        {
            get { return httpHelper.GetToken(); }
        }

        #region 静态成员

        /// <summary>
        /// Gateway root read from app settings. Endpoint paths are appended to it by plain string
        /// concatenation, so the configured value has to end with a slash for the URLs to form.
        /// </summary>
        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];

        private static readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ThumbnailCache");

        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// config is already set when bucketName reads LibraryBucket from it.
        /// </summary>
        private static GlobalConfig config = GlobalConfig.GetInstance();

        /// <summary> 病例附件Bucket </summary>
        private static readonly string bucketName = config.FileLibraryConfig.LibraryBucket;

        /// <summary>
        /// Runs once per process, so the icons, the status animation frames, the HTTP helper and
        /// the lock object are shared by every tile instance.
        /// </summary>
        static UcMainFileImageEditor()
        {
            dafultBackGroudImage = null;
            syncedIcon = null;
            localIcon = null;
            cloudIcon = null;
            diffIcon = null;
            importIcon = null;
            faMark = null;
            headMark = null;
            faceAnalyseMark = null;
            httpHelper = new HttpHelper();
            locker = new object();
            // Four animation frames; HandleRefreshTimer steps through them while a file has status
            // 4.
            UcMainFileImageEditor.imageShows = new List<Image>();
            imageShows.Add(Properties.Resources.Tongbuzhong1);
            imageShows.Add(Properties.Resources.Tongbuzhong2);
            imageShows.Add(Properties.Resources.Tongbuzhong3);
            imageShows.Add(Properties.Resources.Tongbuzhong4);
            dafultBackGroudImage = Properties.Resources.PicBroken;
            syncedIcon = Properties.Resources.Tongbuwancheng_copy1;
            localIcon = Properties.Resources.Bendi_copy;
            cloudIcon = Properties.Resources.Yunduan_copy;
            diffIcon = Properties.Resources.Chayiwenjian1;
            importIcon = Properties.Resources.加号_22;
            faMark = Properties.Resources.celiang;
            // headMark and faceAnalyseMark point at the same image as faMark, so the three
            // measurement marks look alike and differ only by where DrawMeasureFinishMarkInfo
            // places them.
            headMark = faMark;
            faceAnalyseMark = faMark;
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Supplied by the owner of the tile and used only to fetch cloud thumbnails inside the
        /// lock.
        /// </summary>
        private CloudFileTransfer cloudFileTransfer;

        /// <summary > 图像类型 </summary>
        private DictTypeVO dicType;

        /// <summary>
        /// The file record this tile shows. It stays null on the import tile, which is why Paint,
        /// the mouse handlers and the editor handler return early when it is null.
        /// </summary>
        private FileInfoVO cephProImage;

        /// <summary>
        /// Type list used to build the change-type submenu, to decide whether the editor item is
        /// offered, and to look up dicType in RefreshImageTitle.
        /// </summary>
        private List<DictTypeVO> imageTypes;

        private PatientVO patint;

        /// <summary>
        /// Caption painted near the bottom of the tile; set from DisplayType, or rebuilt with a
        /// count when the type is changed from the menu.
        /// </summary>
        private string fileTypeName = string.Empty;

        /// <summary>
        /// When true, the right-click handler hides the menu link captioned 修改类型.
        /// </summary>
        private bool isUnclassified;

        /// <summary>
        /// Static and shared, so the token property returns the same helper's token for all tiles.
        /// </summary>
        private static readonly HttpHelper httpHelper;

        /// <summary > 同步状态图片 </summary>
        private Image fileStatusImage;

        /// <summary>
        /// While true, DrawPictureBoxInfo paints the current animation frame instead of
        /// fileStatusImage; only RefreshFileStatus changes it.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Becomes true only after a type change has been saved, and is then passed to the
        /// double-click and editor delegates.
        /// </summary>
        private bool isModifyFileStatus = false;

        /// <summary>
        /// When true, ppmCateDelete_BeforePopup skips building the stage-change submenu.
        /// </summary>
        private bool whetherSmartV;

        /// <summary>
        /// Exposes the record currently shown; RefreshImageTitle can replace it.
        /// </summary>
        public FileInfoVO CephProImage
        {
            get { return cephProImage; }
        }

        /// <summary>
        /// Font size for the painted captions and the menu items; SetUiStyle lowers it to 9 on 1366
        /// and 1440 pixel wide screens.
        /// </summary>
        private float wordSize = 10f;
        #endregion

        #region 构造

        /// <summary>
        /// Import tile: it has no file record and creates no timer, so Dispose finds timer null and
        /// Paint draws nothing over the icon.
        /// </summary>
        public UcMainFileImageEditor()
        {
            InitializeComponent();
            this.BackgroundImage = importIcon;
            this.Click += PictureEditClick;
            // Set after InitializeComponent, which chose Zoom, so the import icon is centered at
            // its own size.
            this.BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// dicTypes becomes the initial dicType; the remaining arguments are stored for the menu,
        /// sync and delete handlers.
        /// </summary>
        public UcMainFileImageEditor(FileInfoVO image, DictTypeVO dicTypes, List<DictTypeVO> imageTypes, PatientVO patint, bool isUnclassified, CloudFileTransfer cloudFileTransfer, bool whetherSmartV)
        {
            InitializeComponent();
            BackgroundImage = dafultBackGroudImage;
            // System.Timers.Timer with no SynchronizingObject raises Elapsed on a thread-pool
            // thread; each tick advances the frame and invalidates the tile.
            timer = new System.Timers.Timer(300) { };
            timer.Elapsed += (sender, e) =>
            {
                HandleRefreshTimer();
            };
            // The fields must be filled before InitUiInfo, which reads cephProImage and calls
            // RefreshFileStatus; that call needs the timer created above.
            this.cephProImage = image;
            this.dicType = dicTypes;
            this.patint = patint;
            this.imageTypes = imageTypes;
            this.isUnclassified = isUnclassified;
            this.cloudFileTransfer = cloudFileTransfer;
            this.whetherSmartV = whetherSmartV;
            InitUiInfo();
        }

        /// <summary>
        /// 设置UI尺寸大小
        /// </summary>
        public void SetUiStyle(int parentControlWidth)
        {
            // Defaults apply to any width and DPI-rate pair the switch does not name: a unit of
            // 120 and a span of 6.
            double unit = 120;
            int span = 6;
            // Each case picks the unit by the exact DPI rate; for example 1920 wide at rate 1.5
            // gives unit 170 with span 5, and 2560 at rate 1.75 gives unit 195 with span 5.
            switch (LvPrimaryScreen.WorkingArea.Width)
            {
                case 1366:
                    wordSize = 9f;
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        unit = 120;
                    }
                    else
                    {
                        if (LvPrimaryScreen.DPIRate == 1)
                        {
                            unit = 96;
                        }
                    }
                    break;
                case 1440:
                    wordSize = 9f;
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        unit = 120;
                    }
                    else
                    {
                        if (LvPrimaryScreen.DPIRate == 1)
                        {
                            unit = 96;
                        }
                    }
                    break;
                case 1920:
                    if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        unit = 120;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1)
                    {
                        unit = 96;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.5)
                    {
                        unit = 170;
                        span = 5;
                    }
                    break;
                case 2560:
                    if (LvPrimaryScreen.DPIRate == 1.75)
                    {
                        unit = 195;
                        span = 5;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1)
                    {
                        unit = 96;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.25)
                    {
                        unit = 120;
                    }
                    else if (LvPrimaryScreen.DPIRate == 1.5)
                    {
                        unit = 140;
                    }
                    break;
            }
            // The scale is the chosen unit divided by the screen's horizontal DPI; unit 120 at
            // DpiX 120 gives 1.0.
            var dpiScale = unit / LvPrimaryScreen.DpiX;
            // The subtraction and the division by 6 are integer operations before the scale is
            // applied. A parent 1000 wide with span 6 gives (1000 − 36 − 20) / 6 = 157, times 1.0
            // = 157, so the tile is 157 × 157.
            int height = Convert.ToInt32(((parentControlWidth - span * 2 * 3 - 20) / 6) * dpiScale);
            this.Size = new Size(height, height);
        }

        #endregion

        #region 私有方法

        #region 运行状态

        /// <summary>
        /// Current animation frame, read by DrawPictureBoxInfo.
        /// </summary>
        int index = 0;

        System.Timers.Timer timer;

        static List<Image> imageShows;

        private void HandleRefreshTimer()
        {
            // Wraps through the four frames: index 3 becomes 0. Invalidate makes Paint show the
            // new frame.
            index = (index + 1) % imageShows.Count;
            Invalidate();
        }

        #endregion

        /// <summary>
        /// 点击打开图片文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureEditClick(object sender, EventArgs e)
        {
            // A null delegate gives null here, which is not true, so the dialog opens only when
            // the owner has set CheckImportStatus and it returns true.
            var checkImportStatus = CheckImportStatus?.Invoke();
            if (checkImportStatus == true)
            {
                var openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = true;
                openFileDialog.FileName = string.Empty;
                openFileDialog.Multiselect = true;
                // One combined filter entry; the whole selection, possibly several files, is
                // handed on.
                openFileDialog.Filter = "(*.jpg,*.jpeg,*.png,*.bmp,*.tif,*.raw,*.dcm,*.stl)|*.jpeg;*.jpg;*.png;*.bmp;*.tif;*.raw;*.dcm;*.stl";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The owner receives the full paths of all selected files.
                    ImportDataInfo?.Invoke(openFileDialog.FileNames.ToList());
                }
            }
        }

        /// <summary>
        /// 是否为文件夹验证类型
        /// </summary>
        /// <returns></returns>
        private bool IsFolderVerifyFileGroup(int fileGroup)
        {
            // True for the FACEIPS and STIPS groups, which are compared through GetHashCode of the
            // enum members; such files are treated like folders, so their Thumbnail path is used
            // for downloads and the editor item is hidden.
            var groups = new List<int>
            {
                FileGroup.FACEIPS.GetHashCode(),
                FileGroup.STIPS.GetHashCode(),
            };
            return groups.Contains(fileGroup);
        }

        /// <summary>
        /// Status 2 means the file is held in the cloud: it is loaded from the cache or downloaded
        /// on a background task. Any other status reads a local thumbnail on the calling thread,
        /// and when none exists the broken-image default set by the constructor stays.
        /// </summary>
        private void DownloadCloudThumbnailImages(FileInfoVO fileInfo)
        {
            //已销毁的组件不再执行
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            //获取缩略图在云端
            if (fileInfo.FileInfoStatus == 2)
            {
                // Both locals are captured by the task and read in the continuation, which runs
                // after the task has finished, so it sees their final values.
                var strThumbnailCachePath = string.Empty;
                Image imgThumbnail = null;
                // The cache lookup, download, decode and disk write all run off the UI thread.
                var task = Task.Factory.StartNew(() =>
                {
                    //缩略图在本地的缓存位置
                    strThumbnailCachePath = ThumbnailCacheService.GetThumbnailCache(fileInfo.Id).ResultInfo;
                    // Downloads only when there is no cache entry or the cached file has been
                    // deleted from disk.
                    if (string.IsNullOrEmpty(strThumbnailCachePath) || !File.Exists(strThumbnailCachePath))
                    {
                        string remotePath = fileInfo.Path;
                        bool isThreedDataRequest = false;
                        // Files with no Expand value, .raw or .dcm paths, or folder groups are
                        // fetched by their Thumbnail path, and the request is flagged as a 3D data
                        // request; other files are fetched by Path.
                        if (string.IsNullOrWhiteSpace(fileInfo.Expand)
                            || Path.GetExtension(fileInfo.Path) == ".raw"
                            || Path.GetExtension(fileInfo.Path) == ".dcm"
                            || IsFolderVerifyFileGroup(fileInfo.FileGroup.GetHashCode()))
                        {
                            remotePath = fileInfo.Thumbnail;
                            isThreedDataRequest = true;
                        }

                        Stream stream = null;
                        // locker is static, so at most one tile downloads a thumbnail at a time,
                        // whatever the number of tiles.
                        lock (locker)
                        {
                            // For a file in the shared data folder library the Thumbnail path is
                            // used and isLocal is set; this check comes last, so it overrides the
                            // 3D choice of path.
                            bool isLocal = false;
                            //如果处于共享数据站中，那么Thumbnail是本地路径，FileServiceID是云端路径
                            if (config.SharedFolderConfig != null && fileInfo.FileLibraryId == config.SharedFolderConfig.Id)
                            {
                                remotePath = fileInfo.Thumbnail;
                                isLocal = true;
                            }
                            stream = cloudFileTransfer.DownLoadThumbnail(bucketName, remotePath, fileInfo.FileserviceId, token, isThreedDataRequest, isLocal);
                        }
                        // The folder per file id is created on demand; CreateDirectory also makes
                        // the ThumbnailCache root when it is missing.
                        var folderPath = Path.Combine(tempPath, fileInfo.Id);
                        if (!Directory.Exists(folderPath))
                        {
                            Directory.CreateDirectory(folderPath);
                        }
                        var cachePath = Path.Combine(folderPath, "thumbnail.jpg");
                        // A zero-length or undecodable stream throws at this point. The task then
                        // returns with imgThumbnail still null, and nothing is cached. The image
                        // reads from its stream while it lives, so it is decoded from a copy that
                        // stays open, and the download stream is closed.
                        try
                        {
                            var imageStream = new MemoryStream();
                            stream.CopyTo(imageStream);
                            imageStream.Position = 0;
                            imgThumbnail =Image.FromStream(imageStream);
                            stream.Close();
                        }
                        catch (Exception ex)
                        {
                            // 图片文件大小为0情况处理
                            return;
                        }
                        // A failed save or cache insert is ignored; the decoded image is still
                        // shown, and the next load downloads again.
                        try
                        {
                            //写入本地磁盘 
                            imgThumbnail.Save(cachePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            ThumbnailCacheService.InsertThumbnailCache(new ThumbnailCacheVO()
                            {
                                FileId = fileInfo.Id,
                                LocalPath = cachePath
                            });
                        }
                        catch
                        {
                        }
                    }
                });
                task.GetAwaiter().OnCompleted(() =>
                {
                    // Skips all UI work when the tile was disposed while the task ran or has no
                    // window handle yet.
                    if (!this.IsDisposed && !this.Disposing && this.IsHandleCreated)
                    {
                        //读取本地图片 写入本缓存优先比较小  如果失败 则再加载 cloud
                        if (string.IsNullOrEmpty(strThumbnailCachePath) || !File.Exists(strThumbnailCachePath))
                        {
                            //直接返回图片
                            try
                            {
                                if (imgThumbnail != null)
                                {
                                    // The image is passed through ImageUtils.OrientationImage
                                    // before it becomes the background.
                                    imgThumbnail =
                                        ImageUtils.OrientationImage(imgThumbnail);
                                    this.BackgroundImage = imgThumbnail;
                                }
                            }
                            catch (Exception ex)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // 读取本地缓存图片
                            BackgroundImage = ImageUtils.ReadImageFile(strThumbnailCachePath);
                        }
                    }
                    // The task has completed here, so it can be disposed.
                    task.Dispose();
                });
            }
            else
            {
                // Prefers the local mosaic thumbnail when IsMosaic is true and that file exists,
                // then the plain Thumbnail; File.Exists returns false for a null path, so neither
                // branch throws on a missing value.
                if (fileInfo.IsMosaic == true && !string.IsNullOrEmpty(fileInfo.LocalMosaicThumbnail) && File.Exists(fileInfo.LocalMosaicThumbnail))
                    BackgroundImage = ImageUtils.ReadImageFile(fileInfo.LocalMosaicThumbnail);
                else if(File.Exists(fileInfo.Thumbnail))
                    BackgroundImage = ImageUtils.ReadImageFile(fileInfo.Thumbnail);
            }
        }

        /// <summary>
        /// 初始化同Image同值各元素信息
        /// </summary>
        private void InitUiInfo()
        {
            // VCRS files whose expansion record has a HistoryPath set faceAnalyse;
            // PLATESOFTAUTOMATIONFEATUREPOINTS files set headFinish. The three flags are set
            // nowhere else, so they describe the state at construction.
            if (cephProImage.Type == ImageTypeEnum.VCRS.GetHashCode() || cephProImage.Type == ImageTypeEnum.PLATESOFTAUTOMATIONFEATUREPOINTS.GetHashCode())
            {
                var resu = FileInfoService.GetFileIpsExpansionVOByFileId(cephProImage.Id);
                if (resu.Success)
                {
                    if (!string.IsNullOrEmpty(resu.ResultInfo?.HistoryPath))
                    {
                        if (cephProImage.Type == ImageTypeEnum.VCRS.GetHashCode())
                            faceAnalyse = true;
                        else
                            headFinish = true;
                    }
                }
            }
            // The three oral scan types get the fa mark when their stage record holds a
            // MessureResult.
            if (cephProImage.Type == ImageTypeEnum.INTELLIGENTORAL.GetHashCode()
                || cephProImage.Type == ImageTypeEnum.MASKORAL.GetHashCode()
                || cephProImage.Type == ImageTypeEnum.MARKERORAL.GetHashCode())
            {
                var resu = StageService.GetRecordById(cephProImage.StageId);
                if (resu.Success)
                {
                    if (!string.IsNullOrEmpty(resu.ResultInfo?.MessureResult))
                    {
                        faFinish = true;
                    }
                }
            }
            // The status icon is set before the thumbnail, so the tile shows its sync state even
            // while a download is still running.
            this.fileTypeName = cephProImage.DisplayType;
            // 状态信息
            RefreshFileStatus(cephProImage.FileInfoStatus);

            // Intraoral and STL types get a fixed icon and never download a thumbnail.
            if (!BindStlImage())
            {
                DownloadCloudThumbnailImages(cephProImage);
            }
            // Tag carries the record for callers holding only the control; focus shows a blue-grey
            // highlight and losing it returns to white.
            this.Tag = cephProImage;
            this.GotFocus += (s, o) =>
            {
                SetControlStyle();
            };
            this.LostFocus += (s, o) =>
            {
                this.BackColor = Color.White;
            };
        }

        /// <summary>
        /// 绑定图片到Stl
        /// </summary>
        private bool BindStlImage()
        {
            //口扫
            if (cephProImage.Type == ImageTypeEnum.INTELLIGENTORAL.GetHashCode())
            {
                // Each oral scan type gets its own fixed picture, and true tells the caller that
                // no thumbnail is needed.
                this.BackgroundImage = Properties.Resources.cephpro浅色皮肤_24;

                return true;
            }
            if (cephProImage.Type == ImageTypeEnum.MARKERORAL.GetHashCode())
            {
                this.BackgroundImage = Properties.Resources.cephpro浅色皮肤_23;

                return true;
            }
            if (cephProImage.Type == ImageTypeEnum.MASKORAL.GetHashCode())
            {
                this.BackgroundImage = Properties.Resources.cephpro浅色皮肤_25;

                return true;
            }
            // FASTORAL, MANUALRCST and any file whose Expand contains "stl", compared without
            // case, share one icon; any other type returns false and leaves the background as it
            // is.
            if (cephProImage.Type == ImageTypeEnum.FASTORAL.GetHashCode() || cephProImage.Type == ImageTypeEnum.MANUALRCST.GetHashCode() || cephProImage.Expand?.ToLower().Contains("stl") == true)
            {
                this.BackgroundImage = Properties.Resources.cephpro浅色皮肤_26;
                return true;

            }
            return false;
        }

        /// <summary>
        /// Change-type menu handler: the chosen type comes from the clicked item's Tag, is saved to
        /// the record, and the caption is rebuilt.
        /// </summary>
        private void BarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            var item = e.Item;
            dicType = item.Tag as DictTypeVO;

            #region 加载同类型的 图像数量
            // Counts the images in this stage that already have the chosen key, before the
            // record's own type is changed; if the name is "X" and two match, the caption becomes
            // "X2", while zero matches leave just "X".
            int count = FileInfoService.GetImagesByRecordID(cephProImage.StageId).ResultInfo.ToList().FindAll(p => p.Type == dicType.Key).Count();
                if (count == 0)
                fileTypeName = dicType.Value?.ToString();
                else
                fileTypeName = dicType.Value?.ToString() + count.ToString();
            #endregion

            cephProImage.Type = dicType.Key;
            // A FASTCT choice is stored as FASTPARTCT.
            if (cephProImage.Type == ImageTypeEnum.FASTCT.GetHashCode())
                cephProImage.Type = ImageTypeEnum.FASTPARTCT.GetHashCode();
            var result = FileInfoService.UpdateImage(cephProImage);
            // An empty ResultInfo from UpdateImage is taken as failure; the in-memory type and
            // caption have already been changed either way.
            if (String.IsNullOrEmpty(result.ResultInfo) == true)
            {
                XtraMessageBox.Show(I18N.I18N._("修改图像类型失败。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                RefreshPatientHeadPicHandler?.Invoke();
                isModifyFileStatus = true;
            }
            // Run again so that a change to or from an oral or STL type swaps the fixed icon; for
            // other types the current background is kept.
            BindStlImage();
            Invalidate();

        }

        /// <summary>
        /// What deletion does depends on FileInfoStatus: 0 asks through FrmDeleteFileConfirm, 1
        /// asks a plain OK/Cancel question, and the syncing and cloud-only states, like any other
        /// value, are refused with a message.
        /// </summary>
        private void DeleteImage()
        {
            if (cephProImage.FileInfoStatus == 0)
            {
                FrmDeleteFileConfirm frmDelete = new FrmDeleteFileConfirm();
                var dialogResu = frmDelete.ShowDialog();
                // Yes deletes the gateway record first and the local record only after that call
                // succeeds; if the gateway call fails, nothing is deleted locally.
                if (dialogResu == DialogResult.Yes)
                {
                    var response = HttpWebHelper.Delete<string>(baseUri + "api/FileInfoService/DeleteFileInfoById/" + cephProImage.Id, token: token);
                    if (response.Success)
                    {
                        var deleteResult = FileInfoService.DeleteImage(cephProImage.Id);
                        if (!deleteResult.Success)
                        {
                            XtraMessageBox.Show(I18N.I18N._(deleteResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            RefreshUpdateStageHandler?.Invoke(cephProImage.StageId);
                            Visible = false;
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(I18N.I18N._(response.Error.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (dialogResu == DialogResult.OK)
                {
                    // OK removes only the local record. On success the stage refresh gets the
                    // image's StageId and the tile hides itself.
                    var deleteResult = FileInfoService.DeleteImage(cephProImage.Id);
                    if (!deleteResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(deleteResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        RefreshUpdateStageHandler?.Invoke(cephProImage.StageId);
                        Visible = false;
                    }
                }
            }
            else if (cephProImage.FileInfoStatus == 1)
            {
                // Status 1 has no gateway record to remove, so only the local delete runs.
                if (XtraMessageBox.Show(I18N.I18N._("确定要删除图像吗？"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    var deleteResult = FileInfoService.DeleteImage(cephProImage.Id);
                    if (!deleteResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(deleteResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        RefreshUpdateStageHandler?.Invoke(cephProImage.StageId);
                        Visible = false;
                    }
                }
            }
            else if (cephProImage.FileInfoStatus == (int)SynchSateEnum.Syching)
            {
                XtraMessageBox.Show(I18N.I18N._("当前同步中得图像类型不能删除。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (cephProImage.FileInfoStatus == 2)
            {
                XtraMessageBox.Show(I18N.I18N._("当前文件状态为仅云端文件不能删除。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("当前文件状态不能删除。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barBtnDeleteImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteImage();
        }

        /// <summary>
        /// The editor needs the data on disk; Path may be a file or a folder, so both checks are
        /// made.
        /// </summary>
        private void barBtnEditorImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (null == cephProImage)
                return;
            if (!File.Exists(cephProImage.Path) && !Directory.Exists(cephProImage.Path))
            {
                XtraMessageBox.Show("未找到该图像的路径信息，请检查文件是否存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The flag tells the receiver whether the type was changed in this tile.
            MouseRightClickImageHandler?.Invoke(cephProImage, isModifyFileStatus);
        }

        /// <summary>
        /// Right-click only. Visibility is set in three passes: a baseline, then eligibility by
        /// type, then overrides by sync status.
        /// </summary>
        private void UcMainFileImageEditor_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (null == cephProImage)
                    return;
                // Builds the menu on the first right-click only.
                InitPopuMenuInfo();
                barbtnCancel.Visibility = BarItemVisibility.Never;
                if (null != cephProImage)
                {
                    // 管理菜单设置可见状态
                    barbtnSyncToClould.Visibility = BarItemVisibility.Never;
                    barBtnSyncToLocal.Visibility = BarItemVisibility.Never;
                    barBtnImportFiles.Visibility = BarItemVisibility.Always;
                    barBtnDeleteImage.Visibility = BarItemVisibility.Always;
                    // The change-type link is found by its translated caption, so this depends on
                    // the caption text matching the current language.
                    if (isUnclassified)
                    {
                        foreach (BarItemLink link in ppmCateDelete.ItemLinks)
                        {
                            if (link.Item.Caption == I18N.I18N._("修改类型"))
                            {
                                link.Item.Visibility = BarItemVisibility.Never;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (BarItemLink link in ppmCateDelete.ItemLinks)
                        {
                            if (link.Item.Caption == I18N.I18N._("修改类型"))
                            {
                                link.Item.Visibility = BarItemVisibility.Always;
                                break;
                            }
                        }
                    }

                    // The editor is offered only for types in the editable list that are neither
                    // .stl nor a folder group; the status switch below can still hide it.
                    if (FileInfoGeneral.GetImageTypes(imageTypes).Contains(cephProImage.Type) && cephProImage.Expand?.ToLower() != ".stl" && cephProImage.FileGroup != FileGroup.FACEIPS.GetHashCode() && cephProImage.FileGroup != FileGroup.STIPS.GetHashCode())
                    {
                        barBtnEditorImage.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barBtnEditorImage.Visibility = BarItemVisibility.Never;
                    }
                    // 0 shows no sync item; 1 upload; 2 download only, hiding edit, retype, open
                    // and delete; 3 both directions; 4 only cancel; 5 both directions plus open
                    // and delete; other values keep the earlier passes.
                    switch (cephProImage.FileInfoStatus)
                    {
                        case 0:
                            barbtnSyncToClould.Visibility = BarItemVisibility.Never;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Never;
                            break;
                        case 1:
                            barbtnSyncToClould.Visibility = BarItemVisibility.Always;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Never;
                            break;
                        case 2:
                            foreach (BarItemLink link in ppmCateDelete.ItemLinks)
                            {
                                if (link.Item.Caption == I18N.I18N._("修改类型"))
                                {
                                    link.Item.Visibility = BarItemVisibility.Never;
                                    break;
                                }
                            }
                            barBtnEditorImage.Visibility = BarItemVisibility.Never;
                            barbtnSyncToClould.Visibility = BarItemVisibility.Never;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Always;
                            barBtnImportFiles.Visibility = BarItemVisibility.Never;
                            barBtnDeleteImage.Visibility = BarItemVisibility.Never;
                            break;
                        case 3:
                            barbtnSyncToClould.Visibility = BarItemVisibility.Always;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Always;
                            barBtnEditorImage.Visibility = BarItemVisibility.Never;
                            break;
                        case 4:
                            barbtnCancel.Visibility = BarItemVisibility.Always;
                            foreach (BarItemLink link in ppmCateDelete.ItemLinks)
                            {
                                if (link.Item.Caption == I18N.I18N._("修改类型"))
                                {
                                    link.Item.Visibility = BarItemVisibility.Never;
                                    break;
                                }
                            }
                            barBtnImportFiles.Visibility = BarItemVisibility.Never;
                            barBtnDeleteImage.Visibility = BarItemVisibility.Never;
                            barbtnSyncToClould.Visibility = BarItemVisibility.Never;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Never;
                            barBtnEditorImage.Visibility = BarItemVisibility.Never;
                            break;
                        case 5:
                            barbtnSyncToClould.Visibility = BarItemVisibility.Always;
                            barBtnSyncToLocal.Visibility = BarItemVisibility.Always;
                            barBtnImportFiles.Visibility = BarItemVisibility.Always;
                            barBtnDeleteImage.Visibility = BarItemVisibility.Always;
                            barBtnEditorImage.Visibility = BarItemVisibility.Never;
                            break;
                    }
                    // MousePosition is in screen coordinates, so the menu opens at the cursor;
                    // ppmCateDelete_BeforePopup runs before it appears.
                    ppmCateDelete.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// A left double-click on a cloud-only file starts a download instead of opening it.
        /// </summary>
        private void UcMainFileImageEditor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (null == cephProImage)
                return;
            if (e.Button == MouseButtons.Left)
            {
                if (null != cephProImage)
                {
                    if (cephProImage.FileInfoStatus == 2)
                    {
                        // The sync handler does not use its sender or event arguments, so null is
                        // passed for both.
                        barBtnSyncToLocal_ItemClick(null, null);
                        return;
                    }
                    if (!File.Exists(cephProImage.Path) && !Directory.Exists(cephProImage.Path))
                    {
                        XtraMessageBox.Show("未找到该图像的路径信息，请检查文件是否存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The third argument is always false from this tile.
                    DoubleClickImageHandler?.Invoke(cephProImage, isModifyFileStatus, false);
                }
            }
        }

        /// <summary>
        /// Opens Windows Explorer at the file's location; 3D data is held as a folder, so it is
        /// opened directly rather than selected.
        /// </summary>
        private void barBtnImportFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            var path = cephProImage.Path;
            var is3d = cephProImage.FileIpsExpansionVO?.Is3d;
            try
            {
                //打开所在文件夹并自动定位文件
                if (is3d == true)
                {
                    // Slashes are turned into backslashes so Explorer accepts the path; /e opens
                    // the folder itself.
                    if (Directory.Exists(path))
                    {
                        Process.Start("Explorer", $"/e,\"" + path.Replace("/", "\\") + "\"");
                    }
                    else
                    {
                        XtraMessageBox.Show($"找不到路径：{path}");
                    }
                }
                else
                {
                    if (File.Exists(path) || Directory.Exists(path))
                    {
                        // /select opens the parent folder with the file highlighted.
                        Process.Start("Explorer", $"/select,\"" + path.Replace("/", "\\") + "\"");
                    }
                    else
                    {
                        XtraMessageBox.Show($"找不到路径：{path}");
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(I18N.I18N._(ex.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region 外部访问

        /// <summary>
        /// 开始同步操作
        /// </summary>
        public void RefreshFileStatus(int fileStatus)
        {
            // Clears the icon and stops the animation before applying the new state, so moving
            // from status 4 to another status ends the animation.
            fileStatusImage = null;
            isLoading = false;
            timer.Stop();
            switch (fileStatus)
            {
                case 0: //已同步
                    fileStatusImage = syncedIcon;
                    break;
                case 1://未同步
                    fileStatusImage = localIcon;
                    break;
                case 2://文件在云端
                    fileStatusImage = cloudIcon;
                    break;
                case 3:
                    fileStatusImage = diffIcon;
                    break;
                case 4://同步中
                    // The timer is not restarted on a disposed tile; Dispose has already stopped
                    // and disposed it.
                    isLoading = true;

                    if (!this.Disposing && !this.IsDisposed)
                    {
                        timer.Start();
                    }
                    break;
                // Status 5, like any unlisted value, paints no status icon.
                case 5:
                    break;
            }

            Invalidate();
        }

        /// <summary>
        /// 更新图像标题
        /// </summary>
        /// <param name="image"></param>
        public void RefreshImageTitle(FileInfoVO image, bool flipFlag = false)
        {
            // Takes a new or updated record for the same tile; dicType is null when no type key
            // matches. The measurement flags are not recomputed.
            dicType = imageTypes.Find(p => p.Key == image.Type);
            this.Tag = image;
            this.cephProImage = image;
            if (flipFlag)
            {
                // The thumbnail is reloaded only when asked; otherwise the current background
                // stays.
                BackgroundImage = ImageUtils.ReadImageFile(image.Thumbnail);
            }
            this.fileTypeName = image.DisplayType;
            Invalidate();
        }

        public void SetControlStyle()
        {
            // Focus highlight; LostFocus sets BackColor back to white.
            this.BackColor = Color.FromArgb(213, 226, 239);
        }

        #endregion
        public System.Action<string, FileInfoVO, PictureEdit> ReplaceImageHandler;

        /// <summary>
        /// Receives the full paths chosen in the import dialog.
        /// </summary>
        public System.Action<List<string>> ImportDataInfo;

        /// <summary>
        /// Must return true for the import tile's click to open the file dialog.
        /// </summary>
        public System.Func<bool> CheckImportStatus;

        /// <summary>
        /// 双击委托
        /// </summary>
        public System.Action<FileInfoVO, bool, bool> DoubleClickImageHandler;

        /// <summary>
        /// 右键委托
        /// </summary>
        public System.Action<FileInfoVO, bool> MouseRightClickImageHandler;

        /// <summary>
        /// Gets the old stage id after a delete and the new stage id after a stage change.
        /// </summary>
        public System.Action<string> RefreshUpdateStageHandler;

        /// <summary>
        /// Called after a successful type change.
        /// </summary>
        public System.Action RefreshPatientHeadPicHandler;

        #region 批量文件分类 设置模块
        /// <summary>
        /// Gives each sync record a BusinessData JSON snapshot of the file's relation data, with
        /// its paths rewritten to the side it will be written to. An empty list sets nothing.
        /// </summary>
        private void SetRelationTableNew(List<FileSyneVO> fileSyneVOs, bool whetherLoacalToClould)
        {
            var dataIds = fileSyneVOs.Select(p => p.FileDetailInfoVO.Id).ToList();
            GetFileRelationParameter getFileParamter = new GetFileRelationParameter();
            getFileParamter.FileId = cephProImage.Id;
            getFileParamter.FileDetailIds = dataIds;
            var relationFilesNewVO = new RelationFilesNewVO();
            // Upload: relation data comes from the local service and is rewritten with cloud names
            // and paths.
            if (whetherLoacalToClould)
            {
                relationFilesNewVO = FileInfoService.GetFileRelationDatas(getFileParamter).ResultInfo;
                var localFileDetails = relationFilesNewVO.FileDetailInfos ?? new List<FileDetailInfo>();
                // This local counter hides the animation field of the same name inside this block.
                int index = 0;
                foreach (var item in fileSyneVOs)
                {
                    index++;
                    var relationFilesVO = new RelationFilesVO();
                    // A detail that is not found stays null and its paths are left unset.
                    var fileDetailInfo = localFileDetails.Find(t => t.Id == item.FileDetailInfoVO.Id);
                    relationFilesVO.FileDetailInfo = fileDetailInfo;
                    if (relationFilesVO.FileDetailInfo != null)
                    {
                        relationFilesVO.FileDetailInfo.Filename = item.FileSyncRecord.Filename;
                        relationFilesVO.FileDetailInfo.Path = item.FileSyncRecord.CloudPath;
                        relationFilesVO.FileDetailInfo.Thumbnail = item.FileSyncRecord.CloudPath;
                    }
                    if (index == 1)
                    {
                        relationFilesVO.FileInfo = relationFilesNewVO.FileInfo;
                        relationFilesVO.FileIpsExpansion = relationFilesNewVO.FileIpsExpansion;
                        relationFilesVO.PatientFiles = relationFilesNewVO.PatientFiles;
                        relationFilesVO.StageFiles = relationFilesNewVO.StageFiles;
                        relationFilesVO.FileInfo.Filename = item.FileSyncRecord.Filename;
                        relationFilesVO.FileInfo.Path = item.FileSyncRecord.CloudPath;
                        relationFilesVO.FileInfo.Thumbnail = item.FileSyncRecord.CloudThumbnail;
                        relationFilesVO.FileInfo.FileserviceId = item.FileSyncRecord.CloudPath;
                    }
                    var businessData = JsonConvert.SerializeObject(relationFilesVO);
                    item.FileSyncRecord.BusinessData = businessData;
                }
            }
            else
            {

                // Download: relation data comes from the gateway and is rewritten with local
                // paths.
                var getRelationDatasPath = $"{baseUri}api/CephNEXService/GetFileRelationDatas";
                var srializeObject = JsonConvert.SerializeObject(getFileParamter);
                var cloudRelationFilesResu = HttpWebHelper.Post<RelationFilesNewVO>(getRelationDatasPath, srializeObject, token, true);
                if (cloudRelationFilesResu.Success)
                {

                    relationFilesNewVO = cloudRelationFilesResu.ResultInfo;
                    var cloudFileDetails = relationFilesNewVO.FileDetailInfos ?? new List<FileDetailInfo>();
                    int index = 0;
                    foreach (var item in fileSyneVOs)
                    {
                        index++;
                        var relationFilesVO = new RelationFilesVO();
                        var fileDetailInfo = cloudFileDetails.Find(t => t.Id == item.FileDetailInfoVO.Id);
                        relationFilesVO.FileDetailInfo = fileDetailInfo;
                        if (relationFilesVO.FileDetailInfo != null)
                        {
                            relationFilesVO.FileDetailInfo.Path = item.FileSyncRecord.localPath;
                            relationFilesVO.FileDetailInfo.Thumbnail = item.FileSyncRecord.LocalThumbnail;
                        }
                        if (index == 1)
                        {
                            relationFilesVO.FileInfo = relationFilesNewVO.FileInfo;
                            relationFilesVO.FileIpsExpansion = relationFilesNewVO.FileIpsExpansion;
                            relationFilesVO.PatientFiles = relationFilesNewVO.PatientFiles;
                            relationFilesVO.StageFiles = relationFilesNewVO.StageFiles;
                            relationFilesVO.FileInfo.Path = item.FileSyncRecord.localPath;
                            relationFilesVO.FileInfo.Thumbnail = item.FileSyncRecord.LocalThumbnail;
                            relationFilesVO.FileInfo.FileserviceId = item.FileSyncRecord.localPath;
                        }
                        var businessData = JsonConvert.SerializeObject(relationFilesVO);
                        item.FileSyncRecord.BusinessData = businessData;
                    }
                }
                else
                {
                    // On failure the message is shown and the records keep whatever BusinessData
                    // they had.
                    XtraMessageBox.Show(cloudRelationFilesResu.Error.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Upload handler: permission check, a quick exit if the local record already says synced,
        /// then the work runs on the thread pool.
        /// </summary>
        private void barbtnSyncToClould_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!userCenter.CheckJurisdiction(JurisdictionEnum.MAN_DATAMGMT_MODIFY, true))
            {
                return;
            }
            var cloudImageResu = FileInfoService.GetFileInfoById(cephProImage.Id);
            if (cloudImageResu.Success)
            {
                var cloudImage = cloudImageResu.ResultInfo;
                if (null != cloudImage)
                {
                    // FileSyncState 3 is shown as status 0 (synced) and nothing is queued.
                    if (cloudImage.FileSyncState == 3)
                    {
                        cloudImage.FileInfoStatus = 0;
                        RefreshFileStatus(cloudImage.FileInfoStatus);
                        return;
                    }
                }
            }
            // WhetherRefreshPatientList is held false while the job runs and set true when it ends
            // normally.
            ThreadPool.QueueUserWorkItem((p) =>
            {
                GlobalVariable.WhetherRefreshPatientList = false;
                // A patient that is not yet synced is marked with ConfigDiffer and handed to the
                // auto-sync job instead of the per-file records.
                if (!patint.IsSynchro)
                {
                    //参数情况修改
                    var syncResult = PatientService.SetPatientFilesSyncDataInfo(patint.Id, cephProImage.Id, true, (int)SyncExtensionInfoType.ConfigDiffer);
                    if (syncResult.Success)
                    {
                        patint.IsSynchro = true;
                    }
                    //同步任务线程
                    DataSync.GetInstance().StructAutoSync(DateTime.Now);
                }
                else
                {
                    var list = new List<FileSyncRecord>();
                    // Folder groups go through the folder variant, which also gets the image's
                    // base Path; both branches read the file's local detail rows.
                    if (cephProImage.FileGroup == FileGroup.FACEIPS.GetHashCode() || cephProImage.FileGroup == FileGroup.STIPS.GetHashCode())
                    {
                        var fileDetailInfos = FileDetailInfoService.GetIpsFilesInfo(new List<string> { cephProImage.Id }).ResultInfo;
                        var resultList = SyncToTaskCenter.FolderChildFileDetailToFileSync(fileDetailInfos, patint.Id, (int)SyncDirectionEnum.UploadUpdate, cephProImage.Path);
                        list.AddRange(resultList);
                        var lsitFileSyne = new List<FileSyneVO>();
                        foreach (var fileSyncRecord in resultList)
                        {
                            var fileDetain = fileDetailInfos.Find(t => t.Id == fileSyncRecord.DataId);
                            var fileSyneVO = new FileSyneVO();
                            fileSyneVO.FileSyncRecord = fileSyncRecord;
                            fileSyneVO.FileDetailInfoVO = fileDetain;
                            lsitFileSyne.Add(fileSyneVO);
                        }
                        // BusinessData must be filled before the list goes to SyncFile, because
                        // the records themselves are edited.
                        SetRelationTableNew(lsitFileSyne, true);
                    }
                    else
                    {
                        var fileDetailInfos = FileDetailInfoService.GetIpsFilesInfo(new List<string> { cephProImage.Id }).ResultInfo;
                        var resultList = SyncToTaskCenter.FileDetailToFileSync(fileDetailInfos, patint.Id, (int)SyncDirectionEnum.UploadUpdate);
                        list.AddRange(resultList);
                        var lsitFileSyne = new List<FileSyneVO>();
                        foreach (var fileSyncRecord in resultList)
                        {
                            var fileDetain = fileDetailInfos.Find(t => t.Id == fileSyncRecord.DataId);
                            var fileSyneVO = new FileSyneVO();
                            fileSyneVO.FileSyncRecord = fileSyncRecord;
                            fileSyneVO.FileDetailInfoVO = fileDetain;
                            lsitFileSyne.Add(fileSyneVO);
                        }
                        SetRelationTableNew(lsitFileSyne, true);
                    }
                    // A new SyncToTaskCenter queues the upload records.
                    new SyncToTaskCenter().SyncFile(list, 2);
                }
                GlobalVariable.WhetherRefreshPatientList = true;
            });
        }

        /// <summary>
        /// Download handler; the same as upload except that the detail rows come from the gateway
        /// and the direction is DownloadUpdate.
        /// </summary>
        private void barBtnSyncToLocal_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!userCenter.CheckJurisdiction(JurisdictionEnum.MAN_DATAMGMT_MODIFY, true))
            {
                return;
            }
            var cloudImageResu = FileInfoService.GetFileInfoById(cephProImage.Id);
            if (cloudImageResu.Success)
            {
                var cloudImage = cloudImageResu.ResultInfo;
                if (null != cloudImage)
                {
                    if (cloudImage.FileSyncState == 3)
                    {
                        cloudImage.FileInfoStatus = 0;
                        RefreshFileStatus(cloudImage.FileInfoStatus);
                        return;
                    }
                }
            }
            ThreadPool.QueueUserWorkItem((p) =>
             {
                 GlobalVariable.WhetherRefreshPatientList = false;
                 if (!patint.IsSynchro)
                 {
                     // IsSynchro is set before the patient checks run.
                     patint.IsSynchro = true;
                     //参数情况修改
                     bool localPatient = PatientService.GetPatientById(patint.Id).ResultInfo == null;
                     // A patient missing from the local store gets a sync extension record under
                     // the current user for just this file; an existing patient is marked
                     // CreateDiffer.
                     if (localPatient)
                     {
                         //云端同步  patient_files
                         var resultSyncPart = PatientService.CreatePatientSyncExtensionInfo(config.CurrentNexUser.UserId, patint.Id, new List<string>() { cephProImage.Id });
                         if (!resultSyncPart.Success)
                         {
                             XtraMessageBox.Show(resultSyncPart.Error.message);
                             return;
                         }
                     }
                     else
                     {
                         PatientService.SetPatientFilesSyncDataInfo(patint.Id, cephProImage.Id, true, (int)SyncExtensionInfoType.CreateDiffer);
                     }
                     //同步任务线程
                     DataSync.GetInstance().StructAutoSync(DateTime.Now);
                 }
                 else
                 {
                     var list = new List<FileSyncRecord>();
                     if (cephProImage.FileGroup == FileGroup.FACEIPS.GetHashCode() || cephProImage.FileGroup == FileGroup.STIPS.GetHashCode())
                     {
                         var fileDetailInfos = new List<FileDetailInfoVO>();
                         var para = new Dictionary<string, string>();
                         para.Add("fileId", cephProImage.Id);
                         // The detail rows are fetched from the gateway by fileId.
                         var files = HttpWebHelper.HttpWebRequestGet<List<FileDetailInfoVO>>(baseUri + "api/CephNEXService/QueryFileDetailInfo", para, token);
                         if (files.Success)
                         {
                             fileDetailInfos = files.ResultInfo;
                         }
                         else
                         {
                             XtraMessageBox.Show(files.Error.Message);
                             // For folder groups a failed query shows the message and abandons the
                             // job.
                             return;
                         }
                         var resultList = SyncToTaskCenter.FolderChildFileDetailToFileSync(fileDetailInfos, patint.Id, (int)SyncDirectionEnum.DownloadUpdate, cephProImage.Path);
                         list.AddRange(resultList);
                         var lsitFileSyne = new List<FileSyneVO>();
                         foreach (var fileSyncRecord in resultList)
                         {
                             var fileDetain = fileDetailInfos.Find(t => t.Id == fileSyncRecord.DataId);
                             var fileSyneVO = new FileSyneVO();
                             fileSyneVO.FileSyncRecord = fileSyncRecord;
                             fileSyneVO.FileDetailInfoVO = fileDetain;
                             lsitFileSyne.Add(fileSyneVO);
                         }
                         SetRelationTableNew(lsitFileSyne, false);
                     }
                     else
                     {
                         var fileDetailInfos = new List<FileDetailInfoVO>();
                         var para = new Dictionary<string, string>
                                    {
                                         { "fileId", cephProImage.Id }
                                     };
                         var files = HttpWebHelper.HttpWebRequestGet<List<FileDetailInfoVO>>(baseUri + "api/CephNEXService/QueryFileDetailInfo", para, token);
                         // For other files a failed query leaves the list empty, so no records are
                         // built.
                         if (files.Success)
                         {
                             fileDetailInfos = files.ResultInfo;
                         }
                         var resultList = SyncToTaskCenter.FileDetailToFileSync(fileDetailInfos, patint.Id, (int)SyncDirectionEnum.DownloadUpdate);
                         list.AddRange(resultList);
                         var lsitFileSyne = new List<FileSyneVO>();
                         foreach (var fileSyncRecord in resultList)
                         {
                             var fileDetain = fileDetailInfos.Find(t => t.Id == fileSyncRecord.DataId);
                             var fileSyneVO = new FileSyneVO();
                             fileSyneVO.FileSyncRecord = fileSyncRecord;
                             fileSyneVO.FileDetailInfoVO = fileDetain;
                             lsitFileSyne.Add(fileSyneVO);
                         }
                         SetRelationTableNew(lsitFileSyne, false);
                     }
                     new SyncToTaskCenter().SyncFile(list, 2);
                 }
                 GlobalVariable.WhetherRefreshPatientList = true;
             });
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barbtnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cancels the queued task for this file id; CancelTaskRefreshData is passed to be run
            // afterwards.
            var taskCenter = new SyncToTaskCenter();
            taskCenter.CancelTask(cephProImage.Id, CancelTaskRefreshData);
        }

        /// <summary>
        /// Works out a status after a cancel. imageLoacl receives the gateway result and imageCloud
        /// the local service result.
        /// </summary>
        private void CancelTaskRefreshData()
        {
            GlobalVariable.WhetherRefreshPatientList = false;
            FileInfoVO imageLoacl = new FileInfoVO();
            FileInfoVO imageCloud = new FileInfoVO();
            var para = new Dictionary<string, string>();
            para.Add("fileId", cephProImage.Id);
            var file = HttpWebHelper.HttpWebRequestGet<FileInfoVO>(baseUri + "api/CephNEXService/QueryFileInfoById", para, token);
            if (file.Success)
            {
                imageLoacl = file.ResultInfo;
            }
            var fileResu = FileInfoService.GetFileInfoById(cephProImage.Id);
            if (!fileResu.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(fileResu.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            imageCloud = fileResu.ResultInfo;
            // A record present at the gateway but missing locally sets this tile's record to
            // status 2.
            if (imageLoacl != null && !string.IsNullOrEmpty(imageLoacl.Id)
                && (imageCloud == null || string.IsNullOrEmpty(imageCloud.Id)))
            {
                cephProImage.FileInfoStatus = 2;
            }
            else
            {
                // Otherwise the status comes from the local record: WaitingSync gives 1,
                // FileSyncState 3 gives 0, anything else gives 2; the value is written on that
                // fetched record.
                if (imageCloud.FileSyncState == (int)FileSyncType.WaitingSync)
                {
                    imageCloud.FileInfoStatus = 1;
                }
                else if (imageCloud.FileSyncState == 3)
                {
                    imageCloud.FileInfoStatus = 0;
                }
                else
                {
                    imageCloud.FileInfoStatus = 2;
                }
            }
            GlobalVariable.WhetherRefreshPatientList = true;
        }

        /// <summary>
        /// 控制阶段显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ppmCateDelete_BeforePopup(object sender, CancelEventArgs e)
        {
            #region 修改阶段需特殊处理
            {
                // Any link captioned 修改阶段 is removed before the submenus below are built on this
                // opening.
                BarItemLink delLink = null;
                foreach (BarItemLink link in ppmCateDelete.ItemLinks)
                {
                    if (link.Item.Caption == I18N.I18N._("修改阶段"))
                    {
                        delLink = link;
                        break;
                    }
                }
                if (null != delLink)
                {
                    ppmCateDelete.ItemLinks.Remove(delLink);
                }
            }
            #endregion
            // Syncing and cloud-only files keep the menu without stage and type submenus.
            if (null == cephProImage || cephProImage.FileInfoStatus == (int)SynchSateEnum.Syching || cephProImage.FileInfoStatus == 2)
                return;
            GlobalVariable.WhetherRefreshPatientList = false;

            #region 加载
            // The stage submenu reports picks to BarButtonStageItemClick; it is skipped when
            // whetherSmartV is true.
            if (!whetherSmartV)
            {
                FileInfoGeneral.InitFileStageChangePopup(new Font("微软雅黑", wordSize), ppmCateDelete, barManager1,
                    cephProImage, patint.Id, BarButtonStageItemClick, true);
            }

            // The type submenu is built only when there are types, and reports picks to
            // BarButtonItemClick.
            if (imageTypes.Any())
            {
                FileInfoGeneral.InitFileTypeChangePopup(new Font("微软雅黑", wordSize), ppmCateDelete, barManager1, imageTypes,
                    cephProImage.FileGroup, cephProImage.Type.GetHashCode(), cephProImage.Path, BarButtonItemClick, true);
            }

            #endregion
            GlobalVariable.WhetherRefreshPatientList = true;
        }

        /// <summary>
        /// The target stage id is the clicked item's Name.
        /// </summary>
        private void BarButtonStageItemClick(object sender, ItemClickEventArgs e)
        {
            var stageId = e.Item.Name;
            GlobalVariable.WhetherRefreshPatientList = false;

            string cloudImageId = string.Empty;
            // A synced image is moved at the gateway first; if that fails the local change is
            // skipped and the refresh flag is restored before returning.
            if (cephProImage.IsSynchro)
            {
                //更新云端阶段数据信息
                string cloudPath = baseUri + "api/FileInfoService/UpdateFileStage/" + cephProImage.Id;
                string postCloudParameter = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { "newStageId",stageId},
                    {"oldStageId",cephProImage.StageId}
                });
                var response = HttpWebHelper.Post<string>(cloudPath, postCloudParameter, token, true);
                if (!response.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._("调用云端文件切换治疗阶段出现异常，具体为：" + response.Error.Message), I18N.I18N._("提示"), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    GlobalVariable.WhetherRefreshPatientList = true;
                    return;
                }
                // The id the gateway returns goes with the change to the local service; for an
                // unsynced image it stays empty.
                cloudImageId = response.ResultInfo;
            }
            #region 如果不存在更新相关信息

            //更新本地数据信息
            var result = StageFilesService.ChangeStageInfo(cephProImage.Id, cloudImageId, stageId, this.patint.IsSynchro);
            if (result.Success)
            {
                RefreshUpdateStageHandler?.Invoke(stageId);
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            #endregion
            GlobalVariable.WhetherRefreshPatientList = true;
        }

        #region 绘制信息

        /// <summary>
        /// Nothing is overlaid on the import tile; it shows only its background.
        /// </summary>
        private void UcMainFileImageEditor_Paint(object sender, PaintEventArgs e)
        {
            if (cephProImage == null)
            {
                return;
            }
            Graphics graphics = e.Graphics;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.Default;
            // Below 1920 pixels of working width the two text lines sit 30 and 15 pixels above the
            // bottom; on wider screens 60 and 30.
            if (LvPrimaryScreen.WorkingArea.Width < 1920)
            {
                DrawLabelControlInfo(graphics, fileTypeName, new Point(2, this.Height - 30));
                DrawLabelControlInfo(graphics, cephProImage.PhotingTime.ToString(), new Point(2, this.Height - 15));


            }
            else
            {
                DrawLabelControlInfo(graphics, fileTypeName, new Point(2, this.Height - 60));
                DrawLabelControlInfo(graphics, cephProImage.PhotingTime.ToString(), new Point(2, this.Height - 30));
            }
            // Painted after the text, the status icon and then the marks.
            DrawPictureBoxInfo(graphics, fileStatusImage);
            DrawMeasureFinishMarkInfo(graphics);
        }

        /// <summary>
        /// 描绘文字信息
        /// </summary>
        private void DrawLabelControlInfo(Graphics g, string text, Point point)
        {
            // Each label is laid out in a 140 × 36 box from the given point; text that does not
            // fit is clipped to that box.
            var boundsRect = new RectangleF(point, new Size(140, 36));
            Font ftext = new Font("Tahoma", wordSize);

            var stringFormat = StringFormat.GenericTypographic;

            var dpi = g.DpiY;
            using (GraphicsPath p = GetStringPath(text, dpi, boundsRect, ftext, stringFormat))
            {
                RectangleF textBackRect = boundsRect;
                // A copy of the text path shifted by 0.2 and 0.1 pixels is filled with 100-alpha
                // black to form a faint shadow.
                textBackRect.Offset(0.2f, 0.1f);
                using (GraphicsPath backTextPath = GetStringPath(text, dpi, textBackRect, ftext, stringFormat))
                {
                    Brush backTextBrush = new SolidBrush(Color.FromArgb(100, 0, 0, 0));
                    g.FillPath(backTextBrush, backTextPath);
                    backTextBrush.Dispose();
                }
                // Outlining in black and then filling in white gives white text with a dark edge
                // that stays readable on any thumbnail.
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawPath(Pens.Black, p);
                g.FillPath(Brushes.White, p);
            }
        }

        private GraphicsPath GetStringPath(string s, float dpi, RectangleF rect, Font font,
                                         StringFormat format)
        {
            GraphicsPath path = new GraphicsPath();
            // Points times DPI divided by 70: 10 pt at 96 DPI gives 960 / 70 ≈ 13.7 units, about
            // 3% more than dividing by 72 would give.
            float emSize = (dpi * font.SizeInPoints) / 70f;
            path.AddString(s, font.FontFamily, (int)font.Style, emSize, rect, format);
            return path;
        }

        /// <summary>
        /// 绘制同步状态图片
        /// </summary>
        private void DrawPictureBoxInfo(Graphics g, Image image)
        {
            Rectangle rect;
            // The status icon is 16 pixels at (4, 6) on narrower screens and 25 pixels at (8, 15)
            // on wider ones.
            if (LvPrimaryScreen.WorkingArea.Width < 1920)
            {
                rect = new Rectangle(4, 6, 16, 16);
            }
            else
            {
                rect = new Rectangle(8, 15, 25, 25);
            }
            // While loading, the animation frame replaces the status image; a null image otherwise
            // draws nothing.
            if (isLoading)
            {
                g.DrawImage(imageShows[index], rect);
                return;
            }
            if (image != null)
            {
                g.DrawImage(image, rect);
            }
        }
        /// <summary>
        /// Measurement flags, set only in InitUiInfo and read by DrawMeasureFinishMarkInfo.
        /// </summary>
        bool faFinish = false;
        bool headFinish = false;
        bool faceAnalyse = false;
        /// <summary>
        /// Static, so the lock in DownloadCloudThumbnailImages is shared by all tiles.
        /// </summary>
        private static readonly object locker;
        /// <summary>
        /// Shared images loaded once by the static constructor.
        /// </summary>
        static Image dafultBackGroudImage;
        static Image syncedIcon;
        static Image localIcon;
        static Image cloudIcon;
        static Image diffIcon;
        static Image importIcon;
        static Image faMark;
        static Image headMark;
        static Image faceAnalyseMark;
        /// <summary>
        /// 绘制测量完成标记
        /// </summary>
        private void DrawMeasureFinishMarkInfo(Graphics g)
        {
            Rectangle rect1;
            Rectangle rect2;
            Rectangle rect3;
            // Three slots counted from the right edge: slot 1 is rightmost and each next slot sits
            // 12 pixels further left on narrower screens, or 20 on wider ones.
            if (LvPrimaryScreen.WorkingArea.Width < 1920)
            {
                rect1 = new Rectangle(this.Width - 15, 6, 16, 16);
                rect2 = new Rectangle(this.Width - 15 - 12, 6, 16, 16);
                rect3 = new Rectangle(this.Width - 15 - 24, 6, 16, 16);
            }
            else
            {
                rect1 = new Rectangle(this.Width - 35, 12, 30, 30);
                rect2 = new Rectangle(this.Width - 35 - 20, 12, 30, 30);
                rect3 = new Rectangle(this.Width - 35 - 40, 12, 30, 30);
            }
            // The head mark, when set, takes slot 1; the face-analysis mark takes the next free
            // slot.
            if (headFinish)
            {
                g.DrawImage(headMark, rect1);
            }
            if (!headFinish && faceAnalyse)
            {
                g.DrawImage(faceAnalyseMark, rect1);
            }
            else if (headFinish && faceAnalyse)
            {
                g.DrawImage(faceAnalyseMark, rect2);
            }


            // The fa mark goes after whichever of the other two are set; with head and fa only,
            // head is in slot 1 and fa in slot 2.
            if (!headFinish && !faceAnalyse && faFinish)
            {
                g.DrawImage(faMark, rect1);
            }
            else if (!headFinish && faceAnalyse && faFinish)
            {
                g.DrawImage(faMark, rect2);
            }
            else if (headFinish && !faceAnalyse && faFinish)
            {
                g.DrawImage(faMark, rect2);
            }
            else if (headFinish && faceAnalyse && faFinish)
            {
                g.DrawImage(faMark, rect3);
            }
        }

        #endregion

        #region 初始化菜单
        /// <summary>
        /// Builds the right-click menu in code the first time it is needed.
        /// </summary>
        private void InitPopuMenuInfo()
        {
            // A non-null barManager1 means the menu already exists, so this returns at once on
            // later calls.
            if (null != this.barManager1)
                return;
            this.barManager1 = new BarManager(this.components);
            this.barBtnDeleteImage = new BarButtonItem();
            this.barBtnEditorImage = new BarButtonItem();
            this.barBtnImportFiles = new BarButtonItem();
            this.barbtnSyncToClould = new BarButtonItem();
            this.barBtnSyncToLocal = new BarButtonItem();
            this.barbtnCancel = new BarButtonItem();
            this.ppmCateDelete = new PopupMenu(this.components);
            // 
            // barManager1
            // 
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnEditorImage,
            this.barBtnDeleteImage,
            this.barBtnImportFiles,
            this.barbtnSyncToClould,
            this.barBtnSyncToLocal,
            this.barbtnCancel});
            this.barManager1.MaxItemId = 10;
            // 
            // barBtnEditorImage
            // 
            this.barBtnEditorImage.Caption = "图像编辑";
            this.barBtnEditorImage.Id = 1;
            this.barBtnEditorImage.ImageOptions.SvgImage = Properties.Resources.BianjiFu;
            this.barBtnEditorImage.ImageOptions.SvgImageSize = new Size(14, 14);
            // Fonts take wordSize at build time, so a later SetUiStyle call does not resize an
            // existing menu.
            this.barBtnEditorImage.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnEditorImage.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnEditorImage.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnEditorImage.ItemAppearance.Pressed.Options.UseFont = true;
            this.barBtnEditorImage.Name = "barBtnEditorImage";
            this.barBtnEditorImage.ItemClick += barBtnEditorImage_ItemClick;
            // 
            // barBtnDeleteImage
            // 
            this.barBtnDeleteImage.Caption = "删除图像";
            this.barBtnDeleteImage.Id = 1;
            this.barBtnDeleteImage.ImageOptions.SvgImage = Properties.Resources.Guanbi;
            this.barBtnDeleteImage.ImageOptions.SvgImageSize = new Size(14, 14);
            this.barBtnDeleteImage.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnDeleteImage.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnDeleteImage.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnDeleteImage.ItemAppearance.Pressed.Options.UseFont = true;
            this.barBtnDeleteImage.Name = "barBtnDeleteImage";
            this.barBtnDeleteImage.ItemClick += barBtnDeleteImage_ItemClick;
            // 
            // barBtnImportFiles
            // 
            this.barBtnImportFiles.Caption = "打开文件位置";
            this.barBtnImportFiles.Id = 4;
            this.barBtnImportFiles.ImageOptions.SvgImage = Properties.Resources.Dakaiwenjianjia;
            this.barBtnImportFiles.ImageOptions.SvgImageSize = new Size(15, 15);
            this.barBtnImportFiles.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnImportFiles.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnImportFiles.ItemAppearance.Pressed.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnImportFiles.ItemAppearance.Pressed.Options.UseFont = true;
            this.barBtnImportFiles.Name = "barBtnImportFiles";
            this.barBtnImportFiles.ItemClick += barBtnImportFiles_ItemClick;

            // 
            // barbtnSyncToClould
            // 
            this.barbtnSyncToClould.Caption = "同步至云端";
            this.barbtnSyncToClould.Id = 7;
            this.barbtnSyncToClould.ImageOptions.SvgImage = Properties.Resources.DataTransfer;
            this.barbtnSyncToClould.ImageOptions.SvgImageSize = new Size(15, 15);
            this.barbtnSyncToClould.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barbtnSyncToClould.ItemAppearance.Normal.Options.UseFont = true;
            this.barbtnSyncToClould.Name = "barbtnSyncToClould";
            this.barbtnSyncToClould.ItemClick += barbtnSyncToClould_ItemClick;

            // 
            // barBtnSyncToLocal
            // 
            this.barBtnSyncToLocal.Caption = "同步至本地";
            this.barBtnSyncToLocal.Id = 8;
            this.barBtnSyncToLocal.ImageOptions.SvgImage = Properties.Resources.local_bak;
            this.barBtnSyncToLocal.ImageOptions.SvgImageSize = new Size(15, 15);
            this.barBtnSyncToLocal.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barBtnSyncToLocal.ItemAppearance.Normal.Options.UseFont = true;
            this.barBtnSyncToLocal.Name = "barBtnSyncToLocal";
            this.barBtnSyncToLocal.ItemClick += barBtnSyncToLocal_ItemClick;

            this.barbtnCancel.Caption = "取消同步";
            this.barbtnCancel.Id = 9;
            this.barbtnCancel.ImageOptions.SvgImage = Properties.Resources.取消同步;
            this.barbtnCancel.ImageOptions.SvgImageSize = new Size(15, 15);
            this.barbtnCancel.ItemAppearance.Normal.Font = new System.Drawing.Font("微软雅黑", wordSize);
            this.barbtnCancel.ItemAppearance.Normal.Options.UseFont = true;
            this.barbtnCancel.Name = "barbtnCancel";
            this.barbtnCancel.ItemClick += barbtnCancel_ItemClick;

            // 
            // ppmCateDelete
            // 
            this.ppmCateDelete.ItemLinks.Clear();
            // Fixed order: edit, upload, download, open location, delete, cancel; the submenus are
            // added later when the menu opens.
            this.ppmCateDelete.ItemLinks.Add(this.barBtnEditorImage);
            this.ppmCateDelete.ItemLinks.Add(this.barbtnSyncToClould);
            this.ppmCateDelete.ItemLinks.Add(this.barBtnSyncToLocal);
            this.ppmCateDelete.ItemLinks.Add(this.barBtnImportFiles);
            this.ppmCateDelete.ItemLinks.Add(this.barBtnDeleteImage);
            this.ppmCateDelete.ItemLinks.Add(this.barbtnCancel);
            this.ppmCateDelete.Manager = this.barManager1;
            this.ppmCateDelete.Name = "ppmCateDelete";
            // Attaches the handler that removes the stage link and rebuilds the submenus each time
            // the menu opens.
            this.ppmCateDelete.BeforePopup += ppmCateDelete_BeforePopup;

        }
        #endregion

        #region 组件区
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 菜单
        private BarManager barManager1;
        private BarButtonItem barBtnDeleteImage;
        private BarButtonItem barBtnEditorImage;
        private BarButtonItem barBtnImportFiles;
        private PopupMenu ppmCateDelete;
        private BarButtonItem barbtnSyncToClould;
        private BarButtonItem barBtnSyncToLocal;
        private BarButtonItem barbtnCancel;
        #endregion
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The timer is stopped and disposed on every call that has one, so no further ticks
            // invalidate the tile; the import tile has none.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion

        /// <summary>
        /// Both constructors call this, so both tiles get double buffering and the Paint,
        /// double-click and mouse-down handlers, which return early when there is no record.
        /// </summary>
        private void InitializeComponent()
        {
            this.Appearance.BackColor = Color.FromArgb(0xf0, 0xf1, 0xf3);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.DoubleBuffered = true;
            this.Name = "UcMainFileImageEditor";
            this.Size = new System.Drawing.Size(258, 255);
            this.Paint += new PaintEventHandler(this.UcMainFileImageEditor_Paint);
            this.MouseDoubleClick += new MouseEventHandler(UcMainFileImageEditor_MouseDoubleClick);
            this.MouseDown += UcMainFileImageEditor_MouseDown;
        }
    }
}
