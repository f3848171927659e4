/*
 * Imports files into the selected patient's current treatment stage and holds several grid and
 * editor event handlers of the same control. Scan files (.dcm/.raw) are read through DataManager
 * into a header, classified by modality and scan type, and then either recorded in place or copied
 * under the server image path. Other files are handled as photos: they are optionally copied into
 * the patient's "image" folder and given a thumbnail. Each file becomes a FileInfoVO saved through
 * FileInfoService.CreateImage. The image list is then rebound and the sync check runs. Both import
 * paths rely on selectPatient, config and recordList[currentRecordIndex] already being set.
 */
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface.DataType.ScsDpc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 病人信息界面总控制	
    /// </summary>
    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Batch import of a list of paths. The per-file loop runs on a background task while a
        /// modal progress dialog blocks the UI thread. UI follow-up work, such as messages,
        /// rebinding, classification and the sync check, runs after the dialog closes. Locals
        /// declared here (promptStr, cephProImageList, currentIndex) are shared between the task
        /// and that follow-up code.
        /// </summary>
        private void ImportImageDataHandle(List<string> fileList)
        {
            string promptStr;
            string backupPath;
            string thumbnailDir;
            try
            {
                // The patient folder name joins name and code with no separator, so name "AB" with
                // code "123" gives the folder "AB123" under ServerImagePath. The photo branch puts
                // both its copies and its thumbnails under this folder.
                thumbnailDir = Path.Combine(config.SystemConfig.ServerImagePath, selectPatient.PatientName + selectPatient.Code);
                backupPath = Path.Combine(thumbnailDir, "image");
                // Only one message survives. Each later failure inside the loop overwrites
                // promptStr, and the final value is shown once after the dialog closes.
                promptStr = string.Empty;

                logger.Info($"开始导入图像数据,总数量为：{fileList.Count}");

                #region 进度条显示
                // The dialog stays modal until the task's finally block sets ToBeClosed. That
                // finally block runs for every way the task can end, whether it finishes, returns
                // early or throws.
                using (var progressForm = new TelteRel.LvProgressBar())
                {
                    var totalCount = fileList.Count;
                    // Counting starts at 1 so that the progress value reaches exactly 1.0 on the
                    // last file, and so that "totalCount == currentIndex" picks out the last file.
                    var currentIndex = 1;
                    FileInfoVO lastImage = null;
                    // Collects only records typed CommonPicture. After the import, this list feeds
                    // the automatic classification and the auto-upload check.
                    List<FileInfoVO> cephProImageList = new List<FileInfoVO>();
                    var t = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                        bool hasCancel = false;
                        logger.Info($"进入异步方法");
                        foreach (var tmpDicomFile in fileList)
                        {
                            // Progress is set before the file is processed. With 3 files, the
                            // values run 0.333, 0.667 and 1.0.
                            progressForm.Progress = (float)currentIndex / totalCount;
                            // hasCancel becomes true as soon as a .dcm or .raw file is reached.
                            // From then on, every later file in the list is skipped here and only
                            // counted toward progress.
                            if (hasCancel == true)//如果取消，跳出循环
                            {
                                currentIndex++;
                                continue;
                            }
                            string path = Path.GetDirectoryName(tmpDicomFile);
                            string ext = Path.GetExtension(tmpDicomFile);
                            // The copy decision is made from the file's folder but is used only by
                            // the photo branch. Scan data decides its copying from the header's
                            // storage type instead.
                            bool isCopy = IsCopyData(path);
                            // A new id is drawn for every file. It becomes the record Id and also
                            // names the copy folder "image/<id>" and the photo thumbnail
                            // "thumbnail<id>.jpg", which keeps those paths distinct per record.
                            string fileId = SnowIdHelper.SnowId;
                            ImageTypeEnum imageTypeEnum = ImageTypeEnum.CommonPicture;
                            FileInfoVO fileVO = null;
                            StageVO stage = new StageVO();
                            // The extension test ignores case, so ".DCM" and ".RAW" are scans too.
                            if (ext.ToLower() == ".dcm" || ext.ToLower() == ".raw")
                            {
                                hasCancel = true;
                                FileGroup fileGroup = FileGroup.Empty;
                                String modality = string.Empty;
                                String checkMd5 = string.Empty;
                                // Besides the header, the loader hands back the file group, the
                                // modality string and a checksum through out parameters. A null
                                // header means the file could not be read as scan data.
                                Interface.LvImageFormat.LvImageHeader header = DataManager.LoadFileNew(tmpDicomFile, out fileGroup, out modality, out checkMd5);
                                if (header == null)
                                {
                                    // The file is skipped and the message is kept for display.
                                    // Because hasCancel is already set, the files after it are
                                    // skipped as well.
                                    promptStr = I18N.I18N._("查无格式正确的数据");
                                    currentIndex++;
                                    continue;
                                }
                                string imageDir = string.Empty;
                                // ImageDir may name either a file or a folder. Only a folder taken
                                // from it is usable for copying later. If neither exists, imageDir
                                // stays empty and Directory.GetFiles below throws. The task's own
                                // catch logs it and sets the message shown after the dialog closes.
                                if (File.Exists(header.PatientInfo.ImageDir))
                                {
                                    imageDir = System.IO.Path.GetDirectoryName(header.PatientInfo.ImageDir);
                                }
                                else if (Directory.Exists(header.PatientInfo.ImageDir))
                                {
                                    imageDir = header.PatientInfo.ImageDir;
                                }
                                else
                                {
                                    logger.Error("文件存在异常，请检查数据信息。");
                                }

                                // This check runs on the task thread. Any answer other than Yes
                                // returns from the task lambda, which ends the whole loop rather
                                // than just this file. Records created for earlier files remain,
                                // and the finally block still closes the dialog.
                                if (header.PatientInfo.PatientUID != selectPatient.Code)
                                {
                                    if (XtraMessageBox.Show(I18N.I18N._("导入的当前数据与患者信息不符，是否继续导入？"), I18N.I18N._("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }
                                //影像拍摄时间
                                DateTime imageTime = header.CheckTime > DateTime.Parse("0001-01-01") ? header.CheckTime : DateTime.Now;
                                // Relies on currentRecordIndex pointing into recordList. Only the
                                // single-file import checks it for a negative value.
                                stage = recordList[currentRecordIndex];
                                //CT
                                if (fileGroup == Entity.PatientManage.FileGroup.RawImage || fileGroup == Entity.PatientManage.FileGroup.DCM)
                                {
                                    // Modality is compared case-insensitively. Raw data and DICOM
                                    // default to Volume (a picture) unless the modality is CT, and
                                    // only CT is stored as Image (3D data).
                                    if (modality.ToUpper() == "CT")
                                    {
                                        imageTypeEnum = ImageTypeEnum.CT;
                                        header.DataType = Interface.DataType.Database.LvDataType.Image;
                                    }
                                    else if (modality.ToUpper() == "OT")
                                    {
                                        // "OT" is stored with type RawData. The final else keeps
                                        // the CommonPicture type chosen at the start of the loop
                                        // and only changes the data type.
                                        imageTypeEnum = ImageTypeEnum.RawData;
                                        header.DataType = Interface.DataType.Database.LvDataType.Volume;
                                    }
                                    else  //other default to original data
                                    {
                                        header.DataType = Interface.DataType.Database.LvDataType.Volume;
                                    }
                                }
                                //头影
                                #region  LoadDicom DicomType
                                if (header.ScanType.Value.IsHeadScan())
                                {

                                }
                                //全颌
                                else if (header.ScanType.Value.IsPanoScan())
                                {
                                    imageTypeEnum = ImageTypeEnum.OPG;
                                }
                                #endregion
                                //文件路径
                                string descFileName = string.Empty;

                                // The data type decides the storage path. Image (3D) data is
                                // recorded where it lies, with no copy. Volume data may be copied
                                // into the patient folder, depending on its storage type.
                                if (header.DataType == Interface.DataType.Database.LvDataType.Image)
                                {
                                    string fileDir = header.PatientInfo.ImageDir;
                                    String path1;
                                    // ImageDir is resolved to a folder here. If it names neither a
                                    // folder nor a file, path1 is empty and the thumbnail path
                                    // becomes just "thumbnail.jpg".
                                    if (Directory.Exists(fileDir))
                                        path1 = fileDir;
                                    else if (System.IO.File.Exists(fileDir))
                                        path1 = Path.GetDirectoryName(fileDir);
                                    else
                                        path1 = string.Empty;
                                    descFileName = Path.Combine(path1, "thumbnail.jpg");

                                    // For 3D data, Md5 first comes from ImageUtils.GetHashString
                                    // on the thumbnail path. It is replaced just below whenever
                                    // the loader supplied a checksum.
                                    fileVO = new FileInfoVO
                                    {
                                        Id = fileId,
                                        Path = path1,
                                        Filename = Path.GetFileName(fileDir),
                                        Thumbnail = descFileName,//缩略图
                                        PhotingTime = imageTime,
                                        Type = imageTypeEnum.GetHashCode(),
                                        FileGroup = fileGroup.GetHashCode(),//图像文件
                                        DataSource = DataSourceEnum.ImportImage.GetHashCode().ToString(),//导入
                                        Createtime = imageTime,//文件创建时间
                                        Md5 = ImageUtils.GetHashString(descFileName),
                                        Expand = modality.ToUpper(),//DICOM
                                        PatientId = selectPatient.Id,//病人Id
                                        StageId = stage.Id,//阶段Id
                                    };
                                    if (!string.IsNullOrEmpty(checkMd5))
                                    {
                                        fileVO.Md5 = checkMd5;
                                    }
                                    // Expand starts as the upper-case modality, for example "CT".
                                    // When ImageDir names a file, Expand is replaced by that
                                    // file's extension.
                                    if (File.Exists(fileDir))
                                    {
                                        fileVO.Expand = Path.GetExtension(fileDir);
                                    }
                                    // Only the 3D record carries tube current and voltage from the
                                    // header. The Volume and photo records set only HistoryPath
                                    // and Is3d.
                                    fileVO.FileIpsExpansionVO = new FileIpsExpansionVO()
                                    {
                                        HistoryPath = string.Empty,
                                        Is3d = true,
                                        Current = header.Current,
                                        Voltage = header.Voltage
                                    };
                                }
                                else if (header.DataType == Interface.DataType.Database.LvDataType.Volume)
                                {
                                    string sourdestRawDir = string.Empty;
                                    string imagePath = string.Empty;
                                    string extendStr = String.Empty;
                                    // rawDir is the last segment of ImageDir. Only the plain Raw
                                    // storage case uses it, as the name of the copied file.
                                    string rawDir = Path.GetFileName(header.PatientInfo.ImageDir);

                                    // The storage type picks one of three cases. Database_Dicom
                                    // and Database_Raw copy the whole folder into
                                    // "image/<fileId>". Raw copies the single file. Any other
                                    // storage type references the data in place.
                                    if (header.DataStorageType == Interface.DataType.Database.LvDataStorageType.Database_Dicom || header.DataStorageType == Interface.DataType.Database.LvDataStorageType.Database_Raw)
                                    {
                                        //源路径
                                        String path1 = string.Empty;
                                        // Only letters and digits of the header's patient name are
                                        // kept, so "A B-1" becomes "AB1". The folder also uses the
                                        // header's PatientUID, not selectPatient.Code. Data the
                                        // user chose to import despite a mismatch therefore lands
                                        // under the scan's own patient folder.
                                        string patientName = new string(header.PatientInfo.PatientName.Where(c => Char.IsLetterOrDigit(c)).ToArray());
                                        path1 = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patientName + header.PatientInfo.PatientUID, "image", fileId);
                                        //原来文件目录
                                        string temp = imageDir;
                                        if (!Directory.Exists(path1))
                                            Directory.CreateDirectory(path1);

                                        // Only the top-level files of imageDir are copied, and
                                        // existing files of the same name are overwritten. If
                                        // imageDir is empty, this call throws, as the comment
                                        // above describes.
                                        var files = Directory.GetFiles(temp);
                                        foreach (var file in files)
                                        {
                                            string tmpFileName = Path.GetFileName(file);
                                            string dest = Path.Combine(path1, tmpFileName);
                                            File.Copy(file, dest, true);
                                        }
                                        sourdestRawDir = path1;
                                        descFileName = Path.Combine(path1, "thumbnail.jpg");

                                        // path1 was created just above, so the first test normally
                                        // holds and imagePath is the new folder.
                                        if (Directory.Exists(sourdestRawDir))
                                        {
                                            imagePath = sourdestRawDir;
                                        }
                                        else if (File.Exists(sourdestRawDir))
                                        {
                                            imagePath = Path.GetDirectoryName(sourdestRawDir);
                                        }
                                        // modality is overwritten from the storage type, so Expand
                                        // becomes ".RAW" or ".DCM" whatever the modality string
                                        // was.
                                        if (header.DataStorageType == Interface.DataType.Database.LvDataStorageType.Database_Raw)
                                        {
                                            modality = ".Raw";
                                        }
                                        else
                                        {
                                            modality = ".Dcm";
                                        }
                                        extendStr = modality.ToUpper();
                                    }
                                    else if (header.DataStorageType == Interface.DataType.Database.LvDataStorageType.Raw)
                                    {
                                        // Same patient folder scheme as the Database case above.
                                        // Here, though, only the single file named by ImageDir is
                                        // copied.
                                        string path2 = string.Empty;
                                        string patientName = new string(header.PatientInfo.PatientName.Where(c => Char.IsLetterOrDigit(c)).ToArray());
                                        path2 = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patientName + header.PatientInfo.PatientUID, "image", fileId);
                                        if (!Directory.Exists(path2))
                                            Directory.CreateDirectory(path2);
                                        //缩略图
                                        descFileName = sourdestRawDir = Path.Combine(path2, rawDir);
                                        //拷贝文件
                                        File.Copy(header.PatientInfo.ImageDir, sourdestRawDir);
                                        imagePath = sourdestRawDir;
                                        extendStr = Path.GetExtension(sourdestRawDir);
                                    }
                                    else
                                    {
                                        // Other storage types are not copied. The record points at
                                        // the original location, with thumbnail.jpg expected
                                        // beside it.
                                        sourdestRawDir = header.PatientInfo.ImageDir;
                                        descFileName = Path.Combine(Path.GetDirectoryName(header.PatientInfo.ImageDir), "thumbnail.jpg");
                                        imagePath = sourdestRawDir;
                                        extendStr = Path.GetExtension(sourdestRawDir);
                                    }

                                    fileVO = new FileInfoVO
                                    {
                                        Id = fileId,
                                        Path = imagePath,
                                        Filename = Path.GetFileName(sourdestRawDir),
                                        Thumbnail = descFileName,//缩略图
                                        Type = imageTypeEnum.GetHashCode(), //CT数据
                                        FileGroup = fileGroup.GetHashCode(),//图像文件
                                        DataSource = DataSourceEnum.ImportImage.GetHashCode().ToString(),//导入
                                        Createtime = imageTime,//文件创建时间
                                        PhotingTime = imageTime,
                                        Md5 = ImageUtils.GetHashString(sourdestRawDir),
                                        Expand = extendStr,//DICOM
                                        PatientId = selectPatient.Id,//病人Id
                                        StageId = stage.Id,//阶段Id
                                    };
                                    // When the stored path is a file, as in the Raw case, Expand
                                    // becomes its real extension. For a copied folder, it stays
                                    // ".RAW" or ".DCM".
                                    if (File.Exists(sourdestRawDir))
                                    {
                                        fileVO.Expand = Path.GetExtension(sourdestRawDir);
                                    }
                                    fileVO.FileIpsExpansionVO = new FileIpsExpansionVO()
                                    {
                                        HistoryPath = string.Empty,
                                        Is3d = false
                                    };
                                }
                            }
                            else//数字照片
                            {
                                // The backup folder is created only when the photo is to be
                                // copied. The thumbnail folder below is created in every case.
                                if (isCopy == true && !Directory.Exists(backupPath))
                                {
                                    Directory.CreateDirectory(backupPath);
                                }

                                // When not copying, dest ends up as the source path itself, so the
                                // record points at the original file.
                                string destFront = isCopy == true ? backupPath : Path.GetDirectoryName(tmpDicomFile);
                                var thumbnailPath = Path.Combine(thumbnailDir, "thumbnail");
                                if (!Directory.Exists(thumbnailPath))
                                {
                                    Directory.CreateDirectory(thumbnailPath);
                                }

                                string dest = Path.Combine(destFront, Path.GetFileName(tmpDicomFile));
                                // Copying overwrites, so a photo with the same file name as an
                                // earlier one replaces the earlier copy in the "image" folder.
                                if (isCopy == true)
                                {
                                    //拷贝文件
                                    File.Copy(tmpDicomFile, dest, true);
                                }
                                //dest 改成目标路径：当前病人路径backuppath+文件名称
                                DateTime photingTime = GetImageTakenDate(tmpDicomFile);
                                // The thumbnail is built from dest, which means after the copy.
                                // Its name carries the file id, so two photos with the same name
                                // still get separate thumbnails.
                                var dirThumbnail = Path.Combine(thumbnailPath, "thumbnail" + fileId + ".jpg");
                                ImageUtils.GetThumbnailImage(dest, dirThumbnail);

                                // The ".stl" test is case sensitive, unlike the scan test.
                                if (ext == ".stl")
                                {
                                    imageTypeEnum = ImageTypeEnum.STLDicom;
                                }
                                else
                                {
                                    imageTypeEnum = ImageTypeEnum.CommonPicture;
                                }
                                // Photos are stored with FileGroup.Empty. Their creation and taken
                                // times both come from GetImageTakenDate rather than a header.
                                stage = recordList[currentRecordIndex];
                                fileVO = new FileInfoVO
                                {
                                    Id = fileId,
                                    Path = dest,
                                    Filename = Path.GetFileName(dest),
                                    Expand = ext, //.xlsx，.md，.pdf 等等
                                    Thumbnail = dirThumbnail,//缩略图
                                    Type = imageTypeEnum.GetHashCode(),
                                    FileGroup = FileGroup.Empty.GetHashCode(),//图像文件
                                    DataSource = DataSourceEnum.ImportImage.GetHashCode().ToString(),//导入
                                    Createtime = photingTime,//文件创建时间
                                    PhotingTime = photingTime,
                                    Md5 = ImageUtils.GetHashString(dest),
                                    PatientId = selectPatient.Id,//病人Id
                                    StageId = stage.Id,//阶段Id
                                };
                                fileVO.FileIpsExpansionVO = new FileIpsExpansionVO()
                                {
                                    HistoryPath = string.Empty,
                                    Is3d = false
                                };
                            }

                            // A failed save puts its error message into promptStr but does not
                            // stop the loop. The record is still added to the lists below.
                            var result = FileInfoService.CreateImage(fileVO, config.SystemConfig.IsAutoSyncUpload);
                            if (!result.Success)
                            {
                                promptStr = I18N.I18N._(result.Error.message);
                            }
                            // Only plain pictures are collected. STL, CT, OPG and raw records are
                            // left out of classification and the upload check.
                            if (fileVO.Type == ImageTypeEnum.CommonPicture.GetHashCode())
                            {
                                cephProImageList.Add(fileVO);
                            }
                            // This holds only for the last path in the list, and only if the loop
                            // reached it without skipping.
                            if (totalCount == currentIndex)
                            {
                                lastImage = fileVO;
                            }
                            currentIndex++;
                        }
                        logger.Info($"循环已经走完，开始刷新界面，进度条关闭");
                        }
                        catch (Exception ex)
                        {
                            // Any exception ends the loop at the file that threw. Files already
                            // saved stay saved, and this message replaces any earlier one.
                            logger.Error(ex, "文件备份路径异常");
                            promptStr = I18N.I18N._("文件备份路径异常！");
                        }
                        finally
                        {
                            // Without this flag, the modal dialog would never close and ShowDialog
                            // would not return.
                            progressForm.ToBeClosed = true;
                        }
                    });
                    // ShowDialog blocks the UI thread until the task's finally block runs. The
                    // messages and rebinding below therefore see the finished loop's results.
                    progressForm.ShowDialog(this);
                    // The continuation is attached after ShowDialog returns, so the task is
                    // normally finished already and the callback runs at once on the UI thread.
                    // Exceptions thrown inside the task were caught there into promptStr.
                    t.GetAwaiter().OnCompleted(() =>
                    {
                        // Shows at most one message, which is the last one set during the loop.
                        if (!string.IsNullOrEmpty(promptStr))
                        {
                            XtraMessageBox.Show(promptStr, I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        BindPatientImages();

                        logger.Info($"界面刷新结束，开始进行一键整理。");
                        // Classification runs only for members or the AdvancedVersion authority,
                        // and only when at least one plain picture was imported.
                        if (UserCenter.UserCenterHelper.Instance.IsMember || config.AuthorityManagement == AuthorityManagementType.AdvancedVersion)
                        {
                            if (cephProImageList.Any())
                                this.ImportedAutoIntelligentClassify(cephProImageList);
                        }
                        logger.Info($"一键整理方法执行完毕，开始执行校验是否自动同步。");

                        logger.Info($"界面刷新完毕，进入校验是否开启自动同步操作，。");
                        // The id list may be empty when only scans or STL files were imported.
                        // CheckAutoUploadFiles is called in either case.
                        var fileIds = cephProImageList.Select(f => f.Id).ToList();
                        SyncSystemSetting.CheckAutoUploadFiles(selectPatient.Id, fileIds);

                    });
                }
                #endregion
            }
            catch (Exception ex)
            {
                // This handler covers setup on the UI thread, such as building paths and creating
                // the dialog. Exceptions inside the loop are handled by the task's own catch.
                logger.Error(ex, "文件备份路径异常");
                XtraMessageBox.Show(I18N.I18N._("文件备份路径异常！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports one file into the current stage. It differs from the batch import in several
        /// ways. A patient mismatch is refused outright, the header comes from
        /// DataManager.LoadFile, and folders are copied through DirectoryCopy. Head scans are typed
        /// LateralHeadSkiaPicture. The list is rebound only when the save returns a non-empty
        /// ResultInfo.
        /// </summary>
        private void ImportImageHandle(string importFileName)
        {
            // A negative index means no stage is selected. Every record needs stage.Id, so the
            // import stops here.
            if (currentRecordIndex < 0)
            {
                XtraMessageBox.Show(this.LookAndFeel, I18N.I18N._("未选中治疗阶段信息，不能导入数据。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }
            //判断是否是文件夹导入
            try
            {
                string path = Path.GetDirectoryName(importFileName);
                string ext = Path.GetExtension(importFileName);
                bool isCopy = IsCopyData(path);
                string fileId = SnowIdHelper.SnowId;

                ImageTypeEnum imageTypeEnum = ImageTypeEnum.CommonPicture;
                FileInfoVO fileVO;
                StageVO stage = new StageVO();
                if (ext.ToLower() == ".dcm" || ext.ToLower() == ".raw")
                {
                    FileGroup fileGroup = FileGroup.Empty;
                    // An unreadable file returns silently, with no message.
                    var header = DataManager.LoadFile(importFileName, out fileGroup);
                    if (header == null)
                        return;
                    // ImageDir with no extension is taken as a folder, and with one as a file. For
                    // example, "scan\a.dcm" gives "scan", while "scan\series" stays as it is.
                    string imageDir = string.IsNullOrEmpty(Path.GetExtension(header.PatientInfo.ImageDir)) ? header.PatientInfo.ImageDir : Path.GetDirectoryName(header.PatientInfo.ImageDir);
                    if (header.PatientInfo.PatientUID != selectPatient.Code)
                    {
                        // This changes the application-wide default skin, not only this message
                        // box, before telling the user the data belongs to another patient.
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Visual Studio 2013 Light";
                        XtraMessageBox.Show(I18N.I18N._("请导入当前患者的数据"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    bool is3d = header.ScanType.Value.Is3DScan();
                    //影像拍摄时间
                    DateTime imageTime = header.CheckTime > DateTime.Parse("0001-01-01") ? header.CheckTime : DateTime.Now;
                    //是否复制数据到病人目录下
                    string desPath = isCopy == true ? Path.Combine(config.SystemConfig.ServerImagePath, header.PatientInfo.PatientName + header.PatientInfo.PatientUID, "image", fileId) : imageDir;
                    string descFileName = Path.Combine(desPath, "thumbnail.jpg");

                    // If the folder copy reports failure, the import stops without a message and
                    // without creating a record.
                    if (isCopy && !DirectoryCopy(imageDir, desPath, false))
                    {
                        return;
                    }
                    if (is3d)
                    {
                        imageTypeEnum = ImageTypeEnum.CT;
                    }
                    else
                    {
                        if (ext.ToLower() == ".dcm")
                        {
                            // A thumbnail is generated only for 2D DICOM. 3D data gets no
                            // thumbnail here, although descFileName still points to thumbnail.jpg.
                            ImageUtility.ThumbnailHelper.GenThumbnail(Interface.FilePath.ItemPath.DcmItemPath.GetImagePathFrom(desPath));
                        }
                        #region  LoadDicom DicomType
                        // For 2D data, desPath now names the file inside the folder, so Path,
                        // Filename, Md5 and Expand describe the file. For 3D data, they describe
                        // the folder. descFileName was computed earlier and still points to the
                        // folder's thumbnail.jpg.
                        desPath = Path.Combine(desPath, Path.GetFileName(importFileName));
                        if (header.ScanType.Value.IsHeadScan())
                        {
                            imageTypeEnum = ImageTypeEnum.LateralHeadSkiaPicture;
                        }
                        else if (header.ScanType.Value.IsPanoScan())
                        {
                            imageTypeEnum = ImageTypeEnum.OPG;
                        }
                        #endregion
                    }
                    stage = recordList[currentRecordIndex];
                    // Filename drops the extension here, unlike the batch import. PhotingTime is
                    // not set on scan records in this path.
                    fileVO = new FileInfoVO
                    {
                        Id = fileId,
                        Path = desPath,
                        Filename = Path.GetFileNameWithoutExtension(desPath),
                        Thumbnail = descFileName,//缩略图
                        Type = imageTypeEnum.GetHashCode(),
                        FileGroup = fileGroup.GetHashCode(),//图像文件
                        DataSource = DataSourceEnum.ImportImage.GetHashCode().ToString(),//导入
                        Createtime = imageTime,//文件创建时间
                        Md5 = ImageUtils.GetHashString(desPath),
                        Expand = Path.GetExtension(desPath),
                        PatientId = selectPatient.Id,//病人Id
                        StageId = stage.Id,//阶段Id
                    };
                    fileVO.FileIpsExpansionVO = new FileIpsExpansionVO()
                    {
                        HistoryPath = string.Empty,
                        Is3d = is3d
                    };
                }
                else
                {
                    // This photo branch follows the same steps as the batch loop: an optional copy
                    // into "image", a thumbnail named with the file id, and a taken date from
                    // GetImageTakenDate.
                    var patientPath = Path.Combine(config.SystemConfig.ServerImagePath, selectPatient.PatientName + selectPatient.Code);
                    string backupPath = Path.Combine(patientPath, "image");

                    if (isCopy == true && !Directory.Exists(backupPath))
                    {
                        Directory.CreateDirectory(backupPath);
                    }
                    string destFront = isCopy == true ? backupPath : Path.GetDirectoryName(importFileName);
                    var dirThumbnail = Path.Combine(patientPath, "thumbnail");
                    if (!Directory.Exists(dirThumbnail))
                    {
                        Directory.CreateDirectory(dirThumbnail);
                    }

                    string desFileName = Path.Combine(destFront, Path.GetFileName(importFileName));
                    if (isCopy == true)
                    {
                        //拷贝文件
                        File.Copy(importFileName, desFileName, true);
                    }
                    //dest 改成目标路径：当前病人路径backuppath+文件名称
                    DateTime photingTime = GetImageTakenDate(importFileName);
                    var thumbnailPath = Path.Combine(dirThumbnail, "thumbnail" + fileId + ".jpg");
                    ImageUtils.GetThumbnailImage(desFileName, thumbnailPath);
                    // The ".stl" test is case sensitive here as well, so ".STL" is stored as a
                    // common picture.
                    if (ext == ".stl")
                    {
                        imageTypeEnum = ImageTypeEnum.STLDicom;
                    }
                    else
                    {
                        imageTypeEnum = ImageTypeEnum.CommonPicture;
                    }
                    stage = recordList[currentRecordIndex];
                    fileVO = new FileInfoVO
                    {
                        Id = fileId,
                        Path = desFileName,
                        Filename = Path.GetFileName(desFileName),
                        Thumbnail = thumbnailPath,//缩略图
                        Type = imageTypeEnum.GetHashCode(),
                        FileGroup = FileGroup.Empty.GetHashCode(),//照片文件                                                       
                        DataSource = DataSourceEnum.ImportImage.GetHashCode().ToString(),//导入
                        Createtime = photingTime,//文件创建时间
                        PhotingTime = photingTime,
                        Md5 = ImageUtils.GetHashString(desFileName),
                        Expand = Path.GetExtension(desFileName),
                        PatientId = selectPatient.Id,//病人Id
                        StageId = stage.Id,//阶段Id
                    };
                    fileVO.FileIpsExpansionVO = new FileIpsExpansionVO()
                    {
                        HistoryPath = string.Empty,
                        Is3d = false
                    };
                }
                // The list is rebound and the upload check runs only when ResultInfo is non-empty.
                // Otherwise the method ends without any message.
                var result = FileInfoService.CreateImage(fileVO, config.SystemConfig.IsAutoSyncUpload);
                if (!string.IsNullOrEmpty(result.ResultInfo))
                {
                    BindPatientImages();
                    SyncSystemSetting.CheckAutoUploadFiles(selectPatient.Id, new List<string> { fileId });
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex, "文件备份路径异常");
                XtraMessageBox.Show(I18N.I18N._("文件备份路径异常！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The preferred source is the shell's ItemDate property, read through the Windows API Code
        /// Pack. If that property has no value, the file's creation time is used. If any step
        /// throws, the current time is returned.
        /// </summary>
        private DateTime GetImageTakenDate(string path)
        {
            try
            {
                DateTime? itemDate = Microsoft.WindowsAPICodePack.Shell.ShellObject.FromParsingName(path).Properties.System.ItemDate.Value;
                if (itemDate.HasValue)
                {
                    return itemDate.Value;
                }
                FileInfo fileInfo = new FileInfo(path);
                return fileInfo.CreationTime;
            }
            catch (Exception)
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// A control removed from the stage panel is disposed here. Once the panel is empty, both
        /// scroll positions return to 0 so the next content starts at the top.
        /// </summary>
        private void tpPhaseRecords_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.Dispose();
            if (tpPhaseRecords.Controls.Count == 0)
            {
                tpPhaseRecords.HorizontalScroll.Value = 0;
                tpPhaseRecords.VerticalScroll.Value = 0;
            }
        }



        /// <summary>
        /// A changed grid configuration, such as a new sort or filter, restarts paging at page 1
        /// with an empty cache. Both one-shot flags are cleared in either case.
        /// </summary>
        private void virtualServerModeSource1_ConfigurationChanged(object sender, DevExpress.Data.VirtualServerModeRowsEventArgs e)
        {
            NowPage = 1;
            cachePatientList.Clear();
            if (isInitial == true)
            {
                isInitial = false;
            }
            if (isCreatePatient == true)
            {
                isCreatePatient = false;
            }
        }

        private void virtualServerModeSource1_MoreRows(object sender, DevExpress.Data.VirtualServerModeRowsEventArgs e)
        {
            // GetItems reads the page selected by NowPage, and it runs on a task tied to the
            // grid's cancellation token.
            e.RowsTask = Task.Factory.StartNew(() =>
            {
                IEnumerable<PatientVO> items = GetItems(e.ConfigurationInfo);

                // A full page means more rows may follow. With ShowPatientCount 20, a page of 20
                // advances NowPage and asks again, while a page of 7 ends the loading.
                bool shouldGetMoreRows = items.Count() >= ShowPatientCount;
                if (shouldGetMoreRows)
                    NowPage++;
                return new DevExpress.Data.VirtualServerModeRowsTaskResult(items.ToList(), shouldGetMoreRows);

            }, e.CancellationToken);

            // After each page, the empty-grid badge is shown only when no rows are loaded. The
            // first row is focused once, after which selectFirstRaw is reset.
            e.RowsTask.GetAwaiter().OnCompleted(() =>
            {
                badgeGridMain.Visible = bandedGridMain.RowCount == 0;
                if (selectFirstRaw)
                {
                    bandedGridMain.FocusedRowHandle = 0;
                    selectFirstRaw = false;
                }
            });
        }

        private void chkCombTags_Properties_AutoSearch(object sender, DevExpress.XtraEditors.Controls.LookUpEditAutoSearchEventArgs e)
        {
            // Both the ASCII comma and the full-width comma split the text, and only the last
            // segment is searched. For example, "a,b，c" searches "c", and a trailing comma
            // searches an empty string.
            List<char> splitSymbols = new List<char> { '，', ',' };
            string[] tmpValues = e.Text.Split(splitSymbols.ToArray());
            string lastValue = tmpValues[tmpValues.Length - 1];
            e.SetParameters(lastValue, DevExpress.Data.Filtering.FindPanelParserKind.Default, DevExpress.Data.Filtering.FilterCondition.Default);
        }

        /// <summary>
        /// Space toggles the focused tag and rewrites the text as the checked tags, joined by
        /// commas in data-source order. Enter reloads the patient grid. Backspace unchecks every
        /// tag whose text no longer appears among the comma-separated parts.
        /// </summary>
        private void chkCombTags_Properties_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                TagVO tagInfo = this.gridLookUpEdit1View.GetRow(this.gridLookUpEdit1View.FocusedRowHandle) as TagVO;
                if (tagInfo == null)
                    return;
                if (tagInfo.Check == true)
                {
                    tagInfo.Check = false;
                }
                else
                {
                    tagInfo.Check = true;
                }

                this.gridLookUpEdit1View.UpdateCurrentRow();
                // Marking the space as handled keeps it out of the editor's text, which was just
                // rebuilt from the checked tags.
                e.Handled = true;
                List<TagVO> tags = (this.chkCombTags.Properties.DataSource as List<TagVO>).FindAll(p => p.Check == true).ToList();

                this.chkCombTags.Text = string.Join(",", tags.Select(p => p.Text).ToList());
                this.chkCombTags.SelectionStart = this.chkCombTags.Text.Length;
                this.chkCombTags.SelectionLength = 0;
            }
            else if (e.KeyChar == (char)13)   //查询函数
            {
                BindGridMain();
            }
            else if (e.KeyChar == 08)
            {
                // KeyPress is raised before the editor applies the key. The split below therefore
                // works on the text as it was before this backspace.
                var dataSource = this.chkCombTags.Properties.DataSource as List<TagVO>;
                string text = this.chkCombTags.Text;
                List<char> splitSymbols = new List<char> { '，', ',' };
                string[] tmpValues = text.Split(splitSymbols.ToArray());
                foreach (var item in dataSource.FindAll(p => p.Check == true).ToList())
                {
                    if (tmpValues.FirstOrDefault(p => p == item.Text) == null)
                    {
                        item.Check = false;
                        // The tag's position in the data source is passed to RefreshRow as the
                        // grid row handle.
                        int index = dataSource.FindIndex(p => p.Id == item.Id);
                        gridLookUpEdit1View.RefreshRow(index);
                    }
                }
            }
        }
    }
}
