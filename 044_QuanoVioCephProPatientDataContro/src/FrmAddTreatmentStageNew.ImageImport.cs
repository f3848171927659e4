/*
 * Imports patient image files into the form's treatment stages and replaces single images in
 * place. ImportImageDataHandle walks a file list on a worker task behind a modal progress dialog.
 * A volume file (.dcm or .raw) is loaded, checked against the current patient and possibly copied
 * into a server image folder. Any other file is copied to backupPath when IsCopyData says so, then
 * thumbnailed, and every built record goes through FileInfoService.CreateImage.
 * ImportReplaceImageHandle moves an existing record back to Unclassified and records the new file
 * in the selected stage, while CheckExistRecord files stage-less records under stages found by
 * creation date. All three read shared form state: thisPatient, recordsList, currentRecordIndex,
 * backupPath, thumbnailDir and gridImage.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using TelteRel;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        #region 导入影像数据方法

 

        /// <summary>
        ///     导入影像数据
        /// </summary>
        /// <param name="fileList">文件列表信息</param>
        /// <param name="importType">导入类型：false 代表自动重新分类；true 代表不重新分类</param>
        private void ImportImageDataHandle(List<string> fileList, bool importType)
        {
            // This catch only sees failures while the dialog is built or shown; anything thrown
            // inside the worker task is reported by the continuation further down instead.
            try
            {
                // Shared by the task and the continuation, and each new problem overwrites the
                // last, so only one message is shown after the import however many files failed.
                string promptStr = string.Empty;
                logger.Info($"开始导入图像数据,总数量为：{fileList.Count}");
                using (var progressForm = new LvProgressBar())
                {
                    // currentIndex counts from 1 so that the bar is set before each file: with 4
                    // files the iterations show 0.25, 0.5, 0.75 and 1.0.
                    int totalCount = fileList.Count;
                    var currentIndex = 1;
                    // Holds the final record after the loop so that the refresh closure marshalled
                    // to the UI thread can read its StageId.
                    FileInfoVO lastImage = null;
                    // Collects only the records typed AI_Unclassified; the list feeds the
                    // auto-classify step and, afterwards, the auto-upload check.
                    List<FileInfoVO> cephProImageList = new List<FileInfoVO>();
                    // The import runs on a worker task while the progress dialog is shown modally
                    // below. The dialog stays open until the bar reaches the end or the task sets
                    // ToBeClosed, which its finally does even when the import throws.
                    var task = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                        // Once one .dcm or .raw file has been handled, every later file is
                        // skipped. For [a.jpg, b.dcm, c.dcm], a.jpg and b.dcm are imported and
                        // c.dcm only moves the bar.
                        var dicomImported = false;
                        logger.Info($"进入异步方法");
                        // Keeps the most recently built record across iterations; it stays null if
                        // no file reaches the point where a record is built.
                        FileInfoVO image = null;

                        foreach (var path in fileList)
                        {
                            // ReSharper disable once AccessToModifiedClosure
                            progressForm.Progress = (float) currentIndex / totalCount;
                            if (dicomImported)
                            {
                                currentIndex++;
                                continue;
                            }

                            var pathDir = Path.GetDirectoryName(path);

                            var imageExpand = Path.GetExtension(path);
                            // Decides per source folder whether the non-volume branch copies the
                            // file into backupPath or points the record at it in place.
                            var isCopyFile = IsCopyData(pathDir);

                            // A new id per file, used as the record Id and also to name the
                            // thumbnail file and the per-image server folder.
                            var imageId = SnowIdHelper.SnowId;
                            var imageType = ImageTypeEnum.AI_Unclassified;
                            // On a .stl file with importType false no stage lookup happens, so
                            // this empty StageVO is what supplies StageId.
                            StageVO stage =  new StageVO();
                            // Volume files are chosen by extension without regard to case, so
                            // A.DCM and b.Raw both take this branch.
                            if (imageExpand.ToLower() == ".dcm" || imageExpand.ToLower() == ".raw")
                            {
                                dicomImported = true;

                                FileGroup fileGroup = FileGroup.Unknown;
                                string modality = string.Empty;
                                string md5 = string.Empty;
                                // Besides the data, the loader returns the file group, a modality
                                // string and a hash; a non-empty hash later replaces the computed
                                // Md5 for ImageType data. Null means nothing readable.
                                var importImage =
                                    DataManager.LoadFileNew(path,out fileGroup, out modality, out md5);
                                if (importImage == null)
                                {
                                    // dicomImported is already true here, so after this message
                                    // the rest of the list is skipped as well.
                                    promptStr = _("查无格式正确的数据");
                                    currentIndex++;
                                    continue;
                                }

                                // ImageDir may name a file or a folder; fileFolder ends as the
                                // containing folder and is the copy source for LAYER and
                                // DCM_SERISE data. If neither exists it stays empty and only a log
                                // line is written.
                                string fileFolder = string.Empty;
                                if (File.Exists(importImage.PatientInfo.ImageDir))
                                {
                                    fileFolder = Path.GetDirectoryName(importImage.PatientInfo.ImageDir);
                                }
                                else if (Directory.Exists(importImage.PatientInfo.ImageDir))
                                {
                                    fileFolder = importImage.PatientInfo.ImageDir;
                                }
                                else
                                {
                                    logger.Error("文件存在异常，请检查数据信息。");
                                }
                              

                                //验证患者UID是否与影像UID一致
                                if (importImage.PatientInfo.PatientUID != thisPatient.Code)
                                {
                                    // Asked from the worker thread. Declining returns from the
                                    // task body: the loop ends, this file gets no record, no
                                    // refresh runs, and the finally still closes the dialog.
                                    if (XtraMessageBox.Show(_("导入的当前数据与患者信息不符，是否继续导入？"), _("警告"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }

                                // Only a CheckTime later than DateTime.MinValue counts as set; a
                                // default CheckTime of 0001-01-01 falls back to the current time.
                                var dt = importImage.CheckTime > DateTime.Parse("0001-01-01")
                                    ? importImage.CheckTime
                                    : DateTime.Now;
                                // importType true puts every file into the stage selected in
                                // recordsList, so currentRecordIndex must be a valid index; false
                                // looks the stage up by the shot date.
                                if (importType)
                                {
                                    stage = recordsList[currentRecordIndex];
                                }
                                else
                                {
                                    stage = PatientInfoGeneral.GetTreatmentStage(dt.Date, thisPatient.Id);
                                    // No stage for that date means the file is skipped without a
                                    // record.
                                    if (stage == null)
                                    {
                                        continue;
                                    }
                                    //患者开启同步时触发自动同步
                                    if (thisPatient.IsSynchro)
                                    {
                                        // Started without waiting, so the import carries on while
                                        // the sync runs.
                                        Task.Run(() => {
                                            DataSync.GetInstance().StructAutoSync(DateTime.Now.AddYears(1));
                                        });
                                    }
                                }


                                // Only EDS data is typed by modality. CT gives type X with
                                // ImageType data, OT gives TB4 with MosaicType, and any other
                                // modality gives MosaicType with the type left as AI_Unclassified.
                                if (fileGroup == FileGroup.EDS)
                                {
                                    if (modality.ToUpper() == "CT")
                                    {
                                        imageType = ImageTypeEnum.X;
                                        importImage.DataType = LvDataType.ImageType;
                                    }
                                    else if (modality.ToUpper() == "OT") {
                                        imageType = ImageTypeEnum.TB4;
                                        importImage.DataType = (LvDataType.MosaicType);
                                    }
                                    else
                                    {
                                        importImage.DataType = (LvDataType.MosaicType);
                                    }
                                }

                                // 判断是否为二维数据
                                if (!GeneralScanTypeHelper.IsHeadScan(importImage.ScanType.Value))
                                {
                                    // ScanType must carry a value, or .Value throws and the task
                                    // faults. A non-head pano scan becomes Panorama, overriding
                                    // any type chosen from the modality.
                                    if (GeneralScanTypeHelper.IsPanoScan(importImage.ScanType.Value))
                                    {
                                        imageType = ImageTypeEnum.Panorama;
                                    }
                                }

                                // Thumbnail path for the record; each data-type branch below sets
                                // it.
                                var imageCacheDir = string.Empty;
                                if (importImage.DataType == LvDataType.ImageType)
                                {
                                    string imageCachePath = importImage.PatientInfo.ImageDir;
                                    var fileDir = string.Empty;
                                    // ImageDir may be a folder or a file. If it is neither,
                                    // fileDir stays empty and the thumbnail path collapses to the
                                    // bare name thumbnail.jpg.
                                    if (Directory.Exists(imageCachePath))
                                    {
                                        fileDir = imageCachePath;
                                    }
                                    else if (File.Exists(imageCachePath))
                                    {
                                        fileDir = Path.GetDirectoryName(imageCachePath);
                                    }

                                    imageCacheDir = Path.Combine(fileDir, "thumbnail.jpg");
                                    // Type and FileGroup store the enums' GetHashCode values; the
                                    // filter at the end of the loop compares with the same form,
                                    // so the two must stay consistent.
                                    image = new FileInfoVO
                                    {
                                        Id = imageId,
                                        Path = fileDir,
                                        Filename = Path.GetFileName(imageCachePath),
                                        Thumbnail = imageCacheDir,
                                        PhotingTime = dt,
                                        Type = imageType.GetHashCode(),
                                        FileGroup = fileGroup.GetHashCode(),
                                        DataSource = DataSourceEnum.ManualImport.GetHashCode().ToString(),
                                        Createtime = dt,
                                        Md5 = ImageUtils.GetHashString(imageCacheDir),
                                        Expand = modality.ToUpper(),
                                        PatientId = thisPatient.Id,
                                        StageId = stage.Id
                                    };
                                    //如果md5值存在则使用原值
                                    if (!string.IsNullOrEmpty(md5))
                                    {
                                        image.Md5 = md5;
                                    }


                                    // When ImageDir is a real file, Expand becomes its extension
                                    // in place of the upper-cased modality.
                                    if (File.Exists(imageCachePath))
                                    {
                                        image.Expand = Path.GetExtension(imageCachePath);
                                    }

                                    // The only branch that marks a record 3D, and it also keeps
                                    // the tube current and voltage read by the loader.
                                    image.FileIpsExpansionVO = new FileIpsExpansionVO()
                                    {
                                        HistoryPath = string.Empty,
                                        Is3d = true,
                                        Current = importImage.Current,
                                        Voltage = importImage.Voltage
                                    };
                                }
                                else if (importImage.DataType == LvDataType.MosaicType)
                                {
                                    // Three storage cases follow: folder-based LAYER and
                                    // DCM_SERISE data and single-file ZVOLUME_3D data are copied
                                    // into a new server folder, and anything else is referenced
                                    // where it lies.
                                    var fileDir = string.Empty;
                                    var expand = string.Empty;
                                    var mosaicPath = importImage.PatientInfo.ImageDir;
                                    var otherName = Path.GetFileName(importImage.PatientInfo.ImageDir);
                                    if (importImage.DataStorageType == LvDataStorageType.LAYER ||importImage.DataStorageType == LvDataStorageType.DCM_SERISE)
                                    {
                                        string serverPath = string.Empty;
                                        // Only letters and digits of the patient name are kept, so
                                        // a name like "A. B-1" gives AB1. The target is
                                        // ServerImagePath/AB1+PatientUID/image/imageId.
                                        string dirStr = new string(importImage.PatientInfo.PatientName.Where(c => char.IsLetterOrDigit(c)).ToArray());
                                        serverPath = Path.Combine(
                                          SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, $"{dirStr}" + importImage.PatientInfo.PatientUID, "image", imageId);
                                        string dir = fileFolder;
                                        if (!Directory.Exists(serverPath))
                                        {
                                            Directory.CreateDirectory(serverPath);
                                        }


                                        // Copies only the top-level files of fileFolder and
                                        // overwrites same-named files; subfolders are not copied.
                                        // fileFolder must have been found above, because GetFiles
                                        // on an empty path throws.
                                        foreach (string file in Directory.GetFiles(dir))
                                        {
                                            string fileName1 = Path.GetFileName(file);
                                            string destFile = Path.Combine(serverPath, fileName1);
                                            File.Copy(file, destFile, true);
                                        }
                                        // From here on the record points at the copy, not the
                                        // source.
                                        mosaicPath = serverPath;
                                        imageCacheDir = Path.Combine(serverPath, "thumbnail.jpg");

                                        // serverPath was just created, so in practice the folder
                                        // branch sets fileDir.
                                        if (Directory.Exists(mosaicPath))
                                        {
                                            fileDir = mosaicPath;
                                        }
                                        else if (File.Exists(mosaicPath))
                                        {
                                            fileDir = Path.GetDirectoryName(mosaicPath);
                                        }
                                       
                                        // LAYER data is labelled .Raw and series data .Dcm; the
                                        // upper-casing that follows stores .RAW or .DCM.
                                        if (importImage.DataStorageType == LvDataStorageType.LAYER)
                                        {
                                            expand = ".Raw";
                                            

                                        }
                                        else
                                        {
                                            expand = ".Dcm";

                                        }
                                        expand = expand.ToUpper();
                                    }
                                    else if (importImage.DataStorageType == LvDataStorageType.ZVOLUME_3D)
                                    {
                                        string serverPath = string.Empty;
                                        string dirStr = new string(importImage.PatientInfo.PatientName.Where(c => char.IsLetterOrDigit(c)).ToArray());
                                        serverPath = Path.Combine(
                                          SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, $"{dirStr}" + importImage.PatientInfo.PatientUID, "image", imageId);
                                        if (!Directory.Exists(serverPath))
                                        {
                                            Directory.CreateDirectory(serverPath);
                                        }
                                        // The single volume file is copied under its original
                                        // name, and both the record path and the thumbnail point
                                        // at that copied file.
                                        imageCacheDir = mosaicPath = Path.Combine(serverPath, otherName);
                                        File.Copy(importImage.PatientInfo.ImageDir, mosaicPath);
                                        string fileDirStr = mosaicPath;
                                        fileDir = fileDirStr;
                                        expand = Path.GetExtension(fileDirStr);

                                    }
                                    else
                                    {
                                        // Any other storage type is left in place, and its
                                        // thumbnail is expected beside the source file.
                                        mosaicPath = importImage.PatientInfo.ImageDir;
                                        imageCacheDir = Path.Combine(Path.GetDirectoryName(importImage.PatientInfo.ImageDir), "thumbnail.jpg");

                                        fileDir = mosaicPath;

                                        expand = Path.GetExtension(mosaicPath);

                                    }
                                   

                                    // Unlike the ImageType branch, the loader's hash is not used
                                    // here; Md5 always comes from GetHashString.
                                    image = new FileInfoVO
                                    {
                                        Id = imageId,
                                        Path = fileDir,
                                        Filename =Path.GetFileName(mosaicPath),
                                        Thumbnail = imageCacheDir,
                                        Type = imageType.GetHashCode(),
                                        FileGroup = fileGroup.GetHashCode(),
                                        DataSource = DataSourceEnum.ManualImport.GetHashCode().ToString(),
                                        Createtime = dt,
                                        PhotingTime = dt,
                                        Md5 = ImageUtils.GetHashString(mosaicPath),
                                        Expand = expand,

                                        PatientId = thisPatient.Id,
                                        StageId = stage.Id
                                    };

                                    // If mosaicPath is a file, its real extension replaces the
                                    // .RAW, .DCM or computed value; for a copied folder the label
                                    // from above stays.
                                    if (File.Exists(mosaicPath))
                                    {
                                        image.Expand = Path.GetExtension(mosaicPath);
                                    }
                                    image.FileIpsExpansionVO = new FileIpsExpansionVO()
                                    {
                                        HistoryPath = string.Empty,
                                        Is3d = false,
                                    };

                                }

                            }
                            else
                            {
                                //判断目标目录是否存在
                                if (isCopyFile)
                                {
                                    if (!Directory.Exists(backupPath))
                                    {
                                        Directory.CreateDirectory(backupPath);
                                    }
                                }

                                // rawFile, built from this folder, is where the record will point:
                                // the backup copy or the original file.
                                string fileDir = isCopyFile ? backupPath : Path.GetDirectoryName(path);
                                // Thumbnails for plain files all go into thumbnailDir/thumbnail,
                                // named thumbnail{imageId}.jpg, so the ids keep them apart.
                                var dir = Path.Combine(thumbnailDir, "thumbnail");

                                if (!Directory.Exists(dir))
                                {
                                    Directory.CreateDirectory(dir);
                                }

                                var rawFile = Path.Combine(fileDir, Path.GetFileName(path));
                                //判断文件夹复制
                                if (isCopyFile)
                                {
                                    // Overwriting means a file with the same name already in
                                    // backupPath is replaced.
                                    File.Copy(path, rawFile, true);
                                }

                                // The taken date drives both the stage lookup and the record's two
                                // timestamps.
                                var dt = GetImageTakenDate(path);

                                var thumb = Path.Combine(dir, "thumbnail" + imageId + ".jpg");

                                // The thumbnail is read from rawFile, so the copy above must
                                // happen first.
                                ImageUtils.GetThumbnailImage(rawFile, thumb);

                                // This test is case-sensitive: only a lower-case .stl is typed as
                                // a model. It becomes AI_STL when the file goes into the selected
                                // stage and ArchReconstruction otherwise.
                                if (".stl" == imageExpand)
                                {
                                    if (importType)
                                    {
                                        imageType = ImageTypeEnum.AI_STL;
                                    }
                                    else
                                    {
                                        imageType = ImageTypeEnum.ArchReconstruction;
                                    }
                                }
                                else
                                {
                                    imageType = ImageTypeEnum.AI_Unclassified;
                                }

                                // Files other than .stl without a chosen stage need a stage for
                                // their date and are skipped when none exists.
                                if (importType)
                                {
                                    stage = recordsList[currentRecordIndex];
                                }
                                else if (imageExpand != ".stl")
                                {
                                    stage = PatientInfoGeneral.GetTreatmentStage(dt.Date, thisPatient.Id);
                                    if (stage == null)
                                    {
                                        continue;
                                    }

                                    //患者开启同步时触发自动同步
                                    if (thisPatient.IsSynchro)
                                    {
                                        Task.Run(() => {
                                            DataSync.GetInstance().StructAutoSync(DateTime.Now.AddYears(1));
                                        });
                                    }
                                }

                                // Here Path holds the full file path, while volume records store a
                                // folder or the copied file.
                                image = new FileInfoVO
                                {
                                    Id = imageId,
                                    Path = rawFile,
                                    Filename = Path.GetFileName(path),
                                    Expand = imageExpand,
                                    Thumbnail = thumb,
                                    Type = imageType.GetHashCode(),
                                    FileGroup = FileGroup.Unknown.GetHashCode(),
                                    DataSource = DataSourceEnum.ManualImport.GetHashCode().ToString(),
                                    Createtime = dt,
                                    PhotingTime = dt,
                                    Md5 = ImageUtils.GetHashString(rawFile),
                                    PatientId = thisPatient.Id,
                                    StageId = stage.Id
                                };
                                image.FileIpsExpansionVO = new FileIpsExpansionVO()
                                {
                                    HistoryPath = string.Empty,
                                    Is3d = false,
                                };
                            }

                            // A failed create only stores its message; the loop continues with the
                            // next file.
                            var createResult = FileInfoService.CreateImage(image, config.SystemConfig.IsAutoSyncUpload);
                            if (!createResult.Success)
                            {
                                promptStr = _(createResult.Error.message);
                            }

                            // Only ordinary images reach the classify list; X, Panorama, TB4,
                            // AI_STL and ArchReconstruction records are left out.
                            if (image.Type == ImageTypeEnum.AI_Unclassified.GetHashCode())
                            {
                                cephProImageList.Add(image);
                            }

                            currentIndex++;
                        }

                        lastImage = image;
                        // Null here means no record was built at all: the task ends without a
                        // refresh, and the finally still closes the dialog.
                        if (image == null)
                        {
                            return;
                        }
                        // Records the id of the last imported record in the form field.
                        lastImageId = image.Id;
                        logger.Info($"循环已经走完，开始刷新界面，进度条关闭");
                        // BeginInvoke queues the refresh on the UI thread without waiting, and
                        // only the last record's stage is reloaded.
                        BeginInvoke(new Action(() => { RefreshImportedDatas(lastImage.StageId); }));
                        logger.Info($"界面刷新结束，开始进行一键整理。");

                        //影像入库成功后，进行优化上传一键整理 
                        if (UserCenterHelper.Instance.IsMember
                              || config.AuthorityManagement == AuthorityManagementType.Outpatient)
                        {
                            // Runs on the worker thread, while the dialog is still open, and only
                            // for members or in outpatient mode.
                            if (cephProImageList.Any())
                            {
                                  ImportedAutoIntelligentClassify(cephProImageList);
                            }
                        }

                        logger.Info($"一键整理方法执行完毕，开始执行校验是否自动同步。");
                        }
                        finally
                        {
                            progressForm.ToBeClosed = true;
                        }
                    });

                    // Blocks here, yet keeps pumping messages, so the refresh queued by
                    // BeginInvoke can run before the dialog closes.
                    progressForm.ShowDialog(this);

                    // This continuation runs after the task completes, on the captured UI context.
                    // It reloads the unclassified grid and shows any stored error or what the task threw.
                    task.GetAwaiter().OnCompleted(() =>
                    {
                        logger.Info($"异步执行完毕，进入界面刷新操作。");
                        if (task.IsFaulted)
                        {
                            logger.Error(task.Exception, "数据导入异常");
                            promptStr = _("导入数据信息出现异常，具体为：" + task.Exception.GetBaseException().Message);
                        }
                        // A null result from GetUncategorizedList is replaced by an empty list, so
                        // the grid gets no null source.
                        gridImage.DataSource = GetUncategorizedList() ?? new List<FileInfoVO>();
                        if (!string.IsNullOrEmpty(promptStr))
                        {
                            XtraMessageBox.Show(promptStr, _("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                        }

                        logger.Info($"界面刷新完毕，进入校验是否开启自动同步操作，。");
                        // Every record collected for classification is passed on for the
                        // auto-upload check, whether or not classification ran.
                        List<string> list = cephProImageList.Select(t => t.Id).ToList();
                        SyncSystemSetting.CheckAutoUploadFiles(thisPatient.Id, list);
                    });
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "数据导入异常");
                XtraMessageBox.Show(
                    _("导入数据信息出现异常，具体为：" + ex.Message),
                    _("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Drops the last row of tpPhaseRecords when more than one exists, then reloads the records
        /// of the given stage. createLock is raised only around GetRecords; with no finally, an
        /// exception there leaves it set.
        /// </summary>
        private void RefreshImportedDatas(string stageId)
        {
            if (tpPhaseRecords.Rows.Count > 1)
            {
                tpPhaseRecords.Rows.RemoveAt(tpPhaseRecords.Rows.Count - 1);
            }

            createLock = true;
            GetRecords(stageId);
            createLock = false;
        }

        #endregion

        #region 替换原始影像数据

        /// <summary>
        /// Needs a selected stage. The old record is moved back to Unclassified before the new one
        /// is made, so a later return leaves it there with no replacement. On success the stored
        /// new record is shown and tagged on pictureEdit.
        /// </summary>
        private void ImportReplaceImageHandle(string importFileName, FileInfoVO oldImage, PictureEdit pictureEdit)
        {
            if (currentRecordIndex < 0)
            {
                XtraMessageBox.Show(this.LookAndFeel, _("未选中治疗阶段信息，不能导入数据。"), _("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
                return;
            }

            var pathDir = Path.GetDirectoryName(importFileName);

            var imageExpand = Path.GetExtension(importFileName);
            var isCopyFile = IsCopyData(pathDir);

            var imageId = SnowIdHelper.SnowId;
            FileInfoVO image;

            // The new record keeps the old record's type, read back from its stored int.
            ImageTypeEnum imageType = (ImageTypeEnum)oldImage.Type;
            if (imageExpand.ToLower() == ".dcm" || imageExpand.ToLower() == ".raw")
            {
                var importImage = DataManager.LoadFile(importFileName, out var fileGroup);
                // An ImageDir without an extension counts as a folder: .../scan stays as is, while
                // .../scan/vol.raw gives .../scan.
                string imageFilesDir = string.IsNullOrEmpty(Path.GetExtension(importImage.PatientInfo.ImageDir))
                    ? importImage.PatientInfo.ImageDir
                    : Path.GetDirectoryName(importImage.PatientInfo.ImageDir);
                //验证患者UID是否与影像UID一致
                if (importImage.PatientInfo.PatientUID != thisPatient.Code)
                {
                    // Unlike the bulk import, a patient mismatch here is refused outright with no
                    // option to continue.
                    XtraMessageBox.Show(this.LookAndFeel, _("请导入当前患者的数据"), _("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                    
                    return;
                }

                var is3d = GeneralScanTypeHelper.Is3DScan(importImage.ScanType.Value);

                // Dimension must match the old type: type X needs 3D data and any other type needs
                // 2D. An old Panorama given a 3D scan is rejected.
                if ((imageType == ImageTypeEnum.X && !is3d) || (!(imageType == ImageTypeEnum.X) && is3d))
                {
                    XtraMessageBox.Show(this.LookAndFeel, _("当前导入的图像类型与原图像类型不符合，请检查。"),
                        _("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // From this point on, the old record no longer belongs to the stage even if the
                // new import fails.
                oldImage.StageId = string.Empty;
                oldImage.PatientId = thisPatient.Id;
                oldImage.Type = ImageTypeEnum.Unclassified.GetHashCode();
                FileInfoService.UpdateImage(oldImage);

                var uncategorizedList = GetUncategorizedList();
                gridImage.DataSource = uncategorizedList;

                // The same rule as in the bulk import: only a CheckTime after DateTime.MinValue is
                // used, otherwise the current time.
                var shootDate = importImage.CheckTime > DateTime.Parse("0001-01-01")
                    ? importImage.CheckTime
                    : DateTime.Now;
                string imageCacheDir;
                string imageDir;
                if (isCopyFile)
                {
                    // Unlike the bulk import, the folder uses the unfiltered patient name and the
                    // path from config.SystemConfig.
                    imageDir = Path.Combine(config.SystemConfig.ServerImagePath,
                       importImage.PatientInfo.PatientName + importImage.PatientInfo.PatientUID, "image", imageId);
                    imageCacheDir = Path.Combine(imageDir,
                        "thumbnail.jpg");
                    // A failed folder copy ends here silently, with the old record already
                    // unclassified.
                    if (!CommonHelper.DirectoryCopy(imageFilesDir, imageDir, false))
                    {
                        return;
                    }
                }
                else
                {
                    imageDir = imageFilesDir;
                    imageCacheDir = Path.Combine(imageFilesDir, "thumbnail.jpg");
                }

                // Filename drops the extension here, and PhotingTime is not set.
                image = new FileInfoVO
                {
                    Id = imageId,
                    Path = imageDir,
                    Filename = Path.GetFileNameWithoutExtension(importFileName),
                    Thumbnail = imageCacheDir,
                    Type = imageType.GetHashCode(),
                    FileGroup = fileGroup.GetHashCode(),
                    DataSource = DataSourceEnum.ManualImport.GetHashCode().ToString(),
                    Createtime = shootDate,
                    Md5 = ImageUtils.GetHashString(imageDir),
                    Expand = imageExpand,
                    PatientId = thisPatient.Id,
                    StageId = recordsList[currentRecordIndex].Id
                };
                image.FileIpsExpansionVO = new FileIpsExpansionVO()
                {
                    HistoryPath = string.Empty,
                    Is3d = is3d,
                };
            }
            else
            {
                // image1 is the same object as oldImage, so the caller's record is changed as
                // well.
                FileInfoVO image1 = oldImage;
                image1.StageId = string.Empty;
                image1.PatientId = thisPatient.Id;
                image1.Type = ImageTypeEnum.Unclassified.GetHashCode();
                FileInfoService.UpdateImage(image1);

                var uncategorizedList = GetUncategorizedList();
                gridImage.DataSource = uncategorizedList;

                //判断目标目录是否存在
                if (isCopyFile)
                {
                    if (!Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }
                }

                // fileId becomes the record Id, while imageId only names the thumbnail.
                string fileId = SnowIdHelper.SnowId;
                string fileDir = isCopyFile ? backupPath : Path.GetDirectoryName(importFileName);
                var dir = Path.Combine(thumbnailDir, "thumbnail");

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                var rawFile = Path.Combine(fileDir, Path.GetFileName(importFileName));
                //判断文件夹复制
                if (isCopyFile)
                {
                    File.Copy(importFileName, rawFile, true);
                }

                // The file's creation time is used here, not the taken date used by the bulk
                // import.
                var dt = File.GetCreationTime(importFileName);

                var thumb = Path.Combine(dir, "thumbnail" + imageId + ".jpg");

                ImageUtils.GetThumbnailImage(rawFile, thumb);
                // With no stages loaded, the type falls back to Unclassified.
                if (recordsList == null || recordsList.Count() < 1)
                {
                    imageType = ImageTypeEnum.Unclassified;
                }

                image = new FileInfoVO
                {
                    Id = fileId,
                    Path = rawFile,
                    Filename = Path.GetFileName(importFileName),
                    Thumbnail = thumb,
                    Type = imageType.GetHashCode(),
                    FileGroup = FileGroup.Unknown.GetHashCode(),
                    DataSource = DataSourceEnum.ManualImport.GetHashCode().ToString(),
                    Createtime = dt,
                    PhotingTime = dt,
                    Md5 = ImageUtils.GetHashString(rawFile),
                    Expand = imageExpand,
                    PatientId = thisPatient.Id,
                    StageId = recordsList[currentRecordIndex].Id
                };
                image.FileIpsExpansionVO = new FileIpsExpansionVO()
                {
                    HistoryPath = string.Empty,
                    Is3d = false,
                };
            }

           

            // A failed create shows its message and returns with the old record already detached.
            var createImageResult = FileInfoService.CreateImage(image, config.SystemConfig.IsAutoSyncUpload);
            if (!createImageResult.Success)
            {
                XtraMessageBox.Show(this.LookAndFeel, _(createImageResult.Error.message), _("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The record is reloaded by the id returned from CreateImage, so the tag holds the
            // stored version.
            image = FileInfoService.GetImageById(createImageResult.ResultInfo).ResultInfo;

            pictureEdit.Image = ImageUtils.ReadImageFile(image.Thumbnail);
            pictureEdit.Tag = image;
        }

        #endregion

        /// <summary>
        /// 将未分类数据（重建数据除外），自动整理到治疗阶段下
        /// </summary>
        private void CheckExistRecord()
        {
            // Reconstruction records are removed first, so only other unclassified records are
            // considered.
            var unclassified = GetUncategorizedList();
            unclassified = unclassified.FindAll(p => p.Type != ImageTypeEnum.ArchReconstruction.GetHashCode());
            if (!unclassified.Any())
            {
                return;
            }
            // Records with no stage are grouped by the date part of Createtime, oldest first;
            // records made at 09:00 and 15:00 on one day and one the next day form two groups.
            List<IGrouping<DateTime, FileInfoVO>> unclassifiedList = unclassified.Where(r => string.IsNullOrEmpty(r.StageId)).GroupBy(z => Convert.ToDateTime(z.Createtime).Date).ToList()
                    .OrderBy(x => x.Key).ToList();
            foreach (var item in unclassifiedList)
            {
                // A date with no matching stage leaves that group unclassified.
                StageVO stage = PatientInfoGeneral.GetTreatmentStage(item.Key, thisPatient.Id);
                if (stage == null)
                {
                    continue;
                }


                foreach (FileInfoVO image in item.ToList())
                {

                    if (image.Type != ImageTypeEnum.ArchReconstruction.GetHashCode())
                    {
                        image.Type = ImageTypeEnum.AI_Unclassified.GetHashCode();
                        image.StageId = stage.Id;
                    }

                    // Every record in a matched group is saved; a failure shows its message and
                    // the loop moves on to the next record.
                    var result = FileInfoService.UpdateImage(image);

                    if (!result.Success)
                    {
                        //提示修改失败信息
                        XtraMessageBox.Show(_(result.Error.message), _("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }




    }
}
