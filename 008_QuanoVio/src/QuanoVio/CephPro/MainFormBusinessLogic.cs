/*
 * Imports patient images into the patient, visit-record and image services in three ways: a file
 * watcher that batches new images by folder, a rule-driven scan of a chosen folder tree, and a QR
 * sort where a QR photo names the patient for the photos taken after it. Regex rules ordered by
 * MenuLevel fill the patient from folder names. Images are grouped by day, each day is mapped to a
 * record by GetRecordId, and ImportImage stores them. The single Instance shares the watcher
 * queue, patient cache, rootPath and QR classifier, and reports to the UI through RefreshResult,
 * ShowMsgAction and importRecords.
 */
using AutoMapper;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.FileRule;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.ImportImage;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ChnChar;
using QuanoVio.I18N;
using TelteRel;
using TelteRel.From;
using Microsoft.WindowsAPICodePack.Shell;
using NLog;
using WrapperQRCodeImageClassify;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZXing;

namespace QuanoVio.CephPro
{
    public class MainFormBusinessLogic
    {
        /// <summary>
        /// Rules used by the file-watcher path in TreatFolder; the folder-scan path reads
        /// rulesSingleton2 instead, so the two imports work from separate rule lists.
        /// </summary>
        private readonly RulesListSingleton rulesSingleton = RulesListSingleton.GetInstance();
        private readonly RulesListSingleton2 rulesSingleton2 = RulesListSingleton2.GetInstance();
        /// <summary>
        /// Created by InitializeFileListener and released by CloseFileListener; null while no
        /// folder is watched.
        /// </summary>
        private FileListenerServer listenerServer;
        /// <summary>
        /// Root of the watched tree; TreatFolder cuts this prefix off each image folder before
        /// splitting it into levels.
        /// </summary>
        private string fileListenerPath;

        //记录递归二维码分选过程中的错误路径
        private static List<string> errorPaths = new List<string>();

        /// <summary>
        /// Raised after a watcher batch that imported at least one patient and at the end of
        /// QRLoad, so the UI can reload its patient list.
        /// </summary>
        public Action RefreshResult;
        /// <summary>
        /// Count of images seen since the last processed batch; each watcher event compares its own
        /// snapshot with it after a one-second wait to tell whether it was the last in a burst.
        /// </summary>
        private int imageCount = 0;

        //概要窗口显示
        public Action<string> ShowMsgAction;

        //2.10—获取路径信息根目录
        private static string rootPath;

        /// <summary>
        /// Single shared instance; the constructor is private, so the watcher queue, patient cache
        /// and rootPath always belong to this one object.
        /// </summary>
        public static MainFormBusinessLogic Instance = new MainFormBusinessLogic();

        private readonly Logger logger = LogManager.GetCurrentClassLogger();
        //二维码识别dll
        private WrapperQRCodeImageClassify.LvQRCodeImageClassifier classifier = new LvQRCodeImageClassifier();
        
        /// <summary>
        /// Images waiting for TreatFolder, one ImageBox per directory with the earliest and latest
        /// taken times seen; guarded by a lock because watcher events and the batch task run on
        /// different threads.
        /// </summary>
        private Queue<ImageBox> foldersQueue = new Queue<ImageBox>();
        /// <summary>
        /// Patients already imported in the current watcher batch, matched by name and code, so
        /// several folders of one patient reuse one server record; cleared after each batch and by
        /// CloseFileListener.
        /// </summary>
        private readonly List<PatientVO> patients = new List<PatientVO>();

        /// <summary>
        /// Read for LocalDisk, which decides whether an import copies files, and for
        /// IsAutoSyncUpload, which is passed on when an image is registered.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        //导入的病患影像记录
        public List<ImportImageRecord> importRecords = new List<ImportImageRecord>();

        private MainFormBusinessLogic()
        {

        }

        public void InitializeFileListener(string path)
        {
            // The root is set and the created handler attached before Start, so events raised
            // right after starting reach FileWatcher_Created with a prefix to strip.
            fileListenerPath = path;
            listenerServer = new FileListenerServer(path);
            listenerServer.SetCreatedHandle(this.FileWatcher_Created);
            listenerServer.Start();
        }

        /// <summary>
        /// Clears the batch cache and tears down the watcher; a second call only clears the cache
        /// because listenerServer is then null.
        /// </summary>
        public void CloseFileListener()
        {
            patients.Clear();
            if (listenerServer != null)
            {
                listenerServer.Stop();
                listenerServer.Dispose();
                listenerServer = null;
            }
        }

        /// <summary>
        /// Debounces bursts of new images. Each image is added to its folder's ImageBox, and then a
        /// task waits one second. Only the task whose snapshot still equals imageCount, meaning no
        /// image arrived meanwhile, drains the queue. For example, three files a quarter second
        /// apart give snapshots 1, 2 and 3, and only the task holding 3 imports all three.
        /// </summary>
        protected void FileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            var fi = new FileInfo(e.FullPath);
            // Only files with the archive attribute set (Windows) or none (Normal: a regular file
            // under Mono) are taken, which filters out entries such as directories that the
            // watcher also reports.
            if ((fi.Attributes & (FileAttributes.Archive | FileAttributes.Normal)) != 0)
            {
                // Only the four image extensions count toward the batch; other files are ignored
                // entirely and do not restart the wait.
                if (fi.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase) ||
                      fi.Extension.Equals(".jpeg", StringComparison.OrdinalIgnoreCase) ||
                      fi.Extension.Equals(".bmp", StringComparison.OrdinalIgnoreCase) ||
                      fi.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase))
                {
                    imageCount++;
                    var nowCount = imageCount;
                    // Taken before the lock because it reads shell properties from disk.
                    var createTime = GetImageTakenDate(fi.FullName);
                    lock (foldersQueue)
                    {
                    // Images are grouped by their exact directory, so subfolders of one patient
                    // become separate queue entries.
                    var folder = foldersQueue.FirstOrDefault(f => f.FolderPath == fi.DirectoryName);
                    if (folder == null)
                    {
                        var newFolder = new ImageBox()
                        {
                            FolderPath = fi.DirectoryName,
                            Images = new List<string>() { fi.FullName },
                            MinCreateTime = createTime,
                            MaxCreateTime = createTime
                        };
                        foldersQueue.Enqueue(newFolder);
                    }
                    else
                    {
                        // The folder's min and max times become the patient's registration and
                        // visit times in TreatFolder.
                        if (folder.MinCreateTime > createTime)
                        {
                            folder.MinCreateTime = createTime;
                        }
                        else
                        {
                            folder.MaxCreateTime = createTime;
                        }
                        folder.Images.Add(fi.FullName);
                    }
                    }
                    // TreatFolder and the RefreshResult handlers run on a pool thread from here.
                    Task.Run(() =>
                    {
                        Thread.Sleep(1000);
                        if (nowCount == imageCount)
                        {
                            imageCount = 0;
                            TreatFolder(fileListenerPath);
                            RefreshPatientList();
                            // Cleared after the refresh because RefreshPatientList fires only when
                            // this batch added patients.
                            patients.Clear();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Fills a blank PatientName and Code from the named groups Name and ID of the rule's regex
        /// applied to one folder name. When the regex has no such group, Match.Result returns the
        /// text ${Name} or ${ID} literally, and the StartsWith check rejects it. Fields already set
        /// are kept, so across rules in MenuLevel order the first rule that yields a value wins.
        /// </summary>
        public void GetDirectorieyRuleRecursive(PatientVO patient, string pathName, Rule rule)
        {
            var regex = new Regex(rule.RegexString);
            var match = regex.Match(pathName);
            if (match.Success)
            {
                if (string.IsNullOrEmpty(patient.PatientName))
                {
                    var name = match.Result("${Name}");
                    if (!name.StartsWith("$"))
                    {
                        patient.PatientName = name.Trim();
                    }
                }
                if (string.IsNullOrEmpty(patient.Code))
                {
                    var id = match.Result("${ID}");
                    if (!id.StartsWith("$"))
                    {
                        patient.Code = id.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the visit record created on the given calendar date for the patient, or creates
        /// one. A new record is InTherapy when the patient already has records and None when it is
        /// the first, and its name is the date as year-month-day. Every failure shows a message box
        /// and returns an empty string, which callers then store as the image's StageId.
        /// </summary>
        public string GetRecordId(string patientId, DateTime date)
        {
            var getResult = StageService.GetRecordsByVisitTime(patientId);
            if (!getResult.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(getResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return string.Empty;
            }
            var stages = getResult.ResultInfo;
            // Only the date part is compared, so an image taken late in the day still lands in a
            // record created that morning.
            var record = stages.FirstOrDefault(x => Convert.ToDateTime(x.Createtime).Date == date);
            if (record != null)
            {
                return record.Id;
            }
            var stageType = PhaseEnum.None;
            if (stages != null && stages.Count() > 0)
            {
                stageType = PhaseEnum.InTherapy;
            }

            var stage = new StageVO
            {
                StageType = stageType.GetHashCode(),
                Createtime = date,
                VisitTime = date,
                Name = date.ToString("yyyy-MM-dd"),
                CheckInfo = string.Empty,
                Remark = string.Empty,
                PatientId = patientId
            };
            var result = StageService.CreateRecord(stage);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return string.Empty;
            }
            // The service's ResultInfo is the new record id; an empty id is returned as empty.
            if (!string.IsNullOrEmpty(result.ResultInfo))
            {
                stage.Id = result.ResultInfo;
                return stage.Id;
            }
            return string.Empty;
        }

        /// <summary>
        /// Drains the watcher queue after the user picks an organization; cancelling the dialog
        /// returns at once and leaves the queued folders for a later batch. Each folder becomes one
        /// ImportRecordVO. It is Failed unless a rule yielded a patient name, and Success
        /// otherwise, even when images were skipped as already on the server.
        /// </summary>
        public void TreatFolder(string direcotry)
        {
            //2.10—按菜单等级排序
            List<Rule> ruleList = rulesSingleton.RuleList.OrderBy(r => r.MenuLevel).ToList();
            List<FileInfoVO> imageInfos = new List<FileInfoVO>();
            string organId = null;
            var frm = new FrmChoiseOrganInfo();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                organId = frm.OrganId;
            }
            else
            {
                return;
            }
            // Each pass takes one folder under the lock and the loop stops when the queue is
            // empty, so folders enqueued during the run are processed too.
            while (true)
            {
                ImportRecordVO import = new ImportRecordVO();

                ImageBox folder;
                lock (foldersQueue)
                {
                    if (foldersQueue.Count == 0)
                    {
                        break;
                    }
                    folder = foldersQueue.Dequeue();
                }
                // Levels are relative to the watched root. With root C:\watch and folder
                // C:\watch\A\B, Substring leaves \A\B, so levels is [A, B] and count is 2.
                var levels = folder.FolderPath.Substring(direcotry.Length).TrimStart('\\', '/').Split('\\', '/');
                var count = levels.Count();
                var patient = new PatientVO
                {
                    Tegistrationtime = folder.MinCreateTime,
                    Visittime = folder.MaxCreateTime,
                    OrgId = organId
                };
                foreach (var rule in ruleList)
                {
                    //根据规则对目录进行拆分，目录名必须符合定义的规则
                    if (count >= rule.MenuLevel + 1)//不存在等于0的情况
                    {
                        // A rule applies only when the folder is deep enough: MenuLevel 1 needs a
                        // count of at least 2 and reads levels[1].
                        GetDirectorieyRuleRecursive(patient, levels[rule.MenuLevel], rule);
                    }

                }
                import.Path = folder.FolderPath;
                import.PatientName = patient.PatientName;
                import.ImageNumber = folder.Images.Count.ToString();
                import.Loadtime = DateTime.Now.Ticks;
                import.Status = StatusEnum.Failed.GetHashCode().ToString();
                // Without a name nothing is imported and the record stays Failed.
                if (!string.IsNullOrEmpty(patient.PatientName))
                {
                    //设置病患信息
                    var savedPatient = patients.FirstOrDefault(p => p.PatientName == patient.PatientName && p.Code == patient.Code);
                    // The first folder of a patient in this batch creates the server patient with
                    // a first-letter pinyin keyword; later folders with the same name and code
                    // reuse it.
                    if (savedPatient == null)
                    {
                        patient.Keyword = PinyinHelper.ConvertToFirstSpell(patient.PatientName);
                        patient = PatientService.ImportPatient(patient).ResultInfo;
                        patient.Records = new List<StageVO>();
                        patients.Add(patient);
                    }
                    else
                    {
                        patient = savedPatient;
                    }
                    // imageInfos is reused across folders, so it is cleared before this folder's
                    // images are collected.
                    imageInfos.Clear();
                    foreach (var file in folder.Images)
                    {
                        var imageInfo = GetImageInfo(file, patient.Id);
                        imageInfos.Add(imageInfo);
                    }
                    if (imageInfos.Count > 0)
                    {
                        // Images are grouped by the calendar day of their taken time and processed
                        // oldest day first, each day getting one visit record.
                        var imageList = imageInfos.GroupBy(z => Convert.ToDateTime(z.Createtime).Date).ToList().OrderBy(x => x.Key);
                        foreach (var group in imageList)
                        {
                            var stageId = string.Empty;
                            stageId = GetRecordId(patient.Id, group.Key);
                            foreach (var item in group.ToList())
                            {
                                // An image whose hash already exists for this patient is skipped.
                                // New ones are stored under ServerImagePath in a folder named name
                                // plus code, and the source file is not copied.
                                var serverImage = FileInfoService.GetImageByHash(item.Md5, patient.Id).ResultInfo;
                                if (serverImage == null)
                                {
                                    item.StageId = stageId;
                                    //影像文件存储路径+病患文件夹名（真实存储病患文件夹名） 
                                    var imagePath = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patient.PatientName.Trim() + patient.Code.Trim());
                                    ImportImage(item, imagePath, false);
                                }
                            }
                        }
                    }
                    import.Status = StatusEnum.Success.GetHashCode().ToString();
                }
                // The import record is written for every dequeued folder, whether or not a patient
                // was found.
                ImportRecordService.CreateImportRecord(import);
            }
        }

        public void RefreshPatientList()
        {
            // Empty batches cause no UI reload.
            if (patients.Count > 0)
            {
                RefreshResult?.Invoke();
            }
        }

        // 获取文件夹中的影像文件
        public List<string> GetImageFiles(string direcotry, int level)
        {
            // Collects images level by level, with directories holding the current frontier. Level
            // 0 gives only the top folder's files, and level 1 adds the files of its direct
            // subfolders. For level 2 on root R with child C and grandchild G, files of R, C and G
            // are returned and deeper folders are ignored. Any exception is logged, and the files
            // gathered so far are returned.
            var files = new List<string>();
            List<string> directories = new List<string>();
            try
            {
                var topDirectories = Directory.GetDirectories(direcotry);
                files.AddRange(GetTopImageFiles(direcotry));
                directories.AddRange(topDirectories);
                if (level > 0)
                {
                    while (level > 0)
                    {
                        var subDirectories = new List<string>();
                        foreach (var directory in directories)
                        {
                            var dirs = Directory.GetDirectories(directory);
                            files.AddRange(GetTopImageFiles(directory));
                            if (dirs != null && dirs.Length > 0)
                            {
                                subDirectories.AddRange(dirs);
                            }
                        }
                        directories = subDirectories;
                        level--;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetImageFiles捕获异常");
            }
            return files;
        }

        public List<string> GetDirectories(string direcotry, int level)
        {
            // Returns only the folders exactly level steps below direcotry, not those in between:
            // level 0 gives [direcotry] and level 2 gives its grandchildren. Branches shallower
            // than level drop out. It also stores the parent of direcotry in rootPath, which
            // GetDirectorieyRuleRecursiveLatest strips so that level index 0 is the chosen folder
            // itself. On an exception the last completed frontier is returned.
            rootPath = Directory.GetParent(direcotry).FullName;
            var directories = new List<string>();
            try
            {
                directories.Add(direcotry);
                if (level > 0)
                {
                    while (level > 0)
                    {
                        var subDirectories = new List<string>();
                        foreach (var directory in directories)
                        {
                            var subDirs = Directory.GetDirectories(directory);
                            if (subDirs != null && subDirs.Length > 0)
                            {
                                subDirectories.AddRange(subDirs);
                            }
                        }
                        directories = subDirectories;
                        level--;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetDirectories捕获异常");
            }
            return directories;
        }

        public IEnumerable<string> GetTopImageFiles(string path)
        {
            // Non-recursive listing filtered by a case-insensitive extension match on the full
            // path; the list is materialized so the directory is read once.
            return Directory.GetFiles(path, "*").Where(x => x.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)).ToList();

        }

        public IEnumerable<string> GetAllImageFiles(string path)
        {
            // Same filter over the whole subtree; used to count and collect every image under a
            // patient folder.
            return Directory.GetFiles(path, "*", SearchOption.AllDirectories).Where(x => x.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)).ToList();
        }

        //创建图像记录
        public bool ImportImage(FileInfoVO image, string imagePath, bool needCopy)
        {
            // Stores one image in several steps. It assigns a fresh id and writes a thumbnail
            // under imagePath\thumbnail named after that id. It classifies the image when a
            // StageId is set, copies the file into imagePath when needCopy is true, then rereads
            // the taken date and registers the image. It returns true only when the service
            // succeeds with a non-empty id. A service error shows a message box, and an exception
            // is logged with the source path and yields false.
            try
            {
                // The id is assigned before the thumbnail and copy names are built, since both use
                // it.
                image.Id = SnowIdHelper.SnowId;
                //创建路径
                var sonPath = Path.Combine(imagePath, "thumbnail");
                if (!Directory.Exists(sonPath))
                {
                    Directory.CreateDirectory(sonPath);
                }
                var thumbnailPath = Path.Combine(sonPath, "thumbnail" + image.Id + ".jpg");
                ImageUtils.GetThumbnailImage(image.Path, thumbnailPath);
                image.Thumbnail = thumbnailPath;
                // Images from GetImageInfo without a record id have no StageId and keep their
                // UnknownImage type. The watcher and QR paths set StageId from GetRecordId before
                // calling in, so their images are classified.
                if (!string.IsNullOrEmpty(image.StageId))
                {
                    //创建自动分类结果
                    var isMember = UserCenterHelper.Instance.IsMember;
                    var autoClassifyResult = LvAutoClassificationHelper.GetAutoClassifyResult(image.Path, image.Md5, image.Thumbnail, isMember);
                    image.Type = autoClassifyResult.GetHashCode();
                }
                if (needCopy)
                {
                    //拼接影像存储的文件全路径
                    var imageFile = Path.Combine(imagePath, image.Id + "." + Path.GetExtension(image.Path));
                    // An existing file with the same name is not overwritten; image.Path still
                    // moves to it.
                    if (!File.Exists(imageFile))
                        File.Copy(image.Path, imageFile);
                    image.Path = imageFile;
                }

                // Read again after a possible copy, so the stored time comes from the file the
                // record points to.
                var datetime = GetImageTakenDate(image.Path);
                image.PhotingTime = datetime;
                var result = FileInfoService.CreateImage(image, config.SystemConfig.IsAutoSyncUpload);
                if (!result.Success)
                {

                    XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A successful call that returns no id still counts as a failure.
                return !string.IsNullOrEmpty(result.ResultInfo);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "ImportImage导入图像信息异常:{0}", image.Path);
                return false;
            }
        }

        /// <summary>
        /// Uses the shell's ItemDate property through the Windows API Code Pack and falls back to
        /// the file's creation time when the shell gives no date.
        /// </summary>
        public DateTime GetImageTakenDate(string path)
        {
            var directories = ShellObject.FromParsingName(path);
            var imageProperties = directories.Properties;
            var takenDate = imageProperties.System.ItemDate.Value;

            if (takenDate.HasValue)
            {
                return takenDate.Value;
            }
            var file = new FileInfo(path);
            return file.CreationTime;
        }

        /// <summary>
        /// Builds the record for one source file with import defaults: unknown type, origin group,
        /// import source, not 3D, and the taken date as both creation and photo time. It adds the
        /// name, extension and content hash, which are used later for duplicate checks. A recordId
        /// also attaches the image to that record and marks it as a phone lateral face image; an
        /// empty patientId leaves PatientId unset.
        /// </summary>
        public FileInfoVO GetImageInfo(string file, string patientId, string recordId = null)
        {
            FileInfoVO fileInfo = new FileInfoVO();
            fileInfo.FileIpsExpansionVO = new FileIpsExpansionVO();
            fileInfo.FileIpsExpansionVO.HistoryPath = string.Empty;
            fileInfo.Type = ImageTypeEnum.UnknownImage.GetHashCode();
            fileInfo.FileGroup = FileGroup.Origin.GetHashCode();
            fileInfo.DataSource = DataSourceEnum.Import.GetHashCode().ToString();
            var datetime = GetImageTakenDate(file);
            fileInfo.Createtime = datetime;
            fileInfo.PhotingTime = datetime;
            fileInfo.FileIpsExpansionVO.Is3d = false;
            fileInfo.Path = file;
            fileInfo.Filename = Path.GetFileName(file);
            fileInfo.Md5 = ImageUtils.GetHashString(file);
            fileInfo.Expand = Path.GetExtension(file);
            if (!string.IsNullOrEmpty(patientId))
            {
                fileInfo.PatientId = patientId;
            }
            if (!string.IsNullOrEmpty(recordId))
            {
                fileInfo.StageId = recordId;
                fileInfo.Type = ImageTypeEnum.PhoneLateralFace.GetHashCode();
            }
            return fileInfo;
        }

        /// <summary>
        /// Maps a stage label to a phase by checking for 中, then 后, then 保. A label containing both
        /// 中 and 后 therefore gives InTherapy, and a label with none gives None. The result is the
        /// enum's hash code, the same form used for StageType elsewhere.
        /// </summary>
        public int GetPhaseEnumByString(string StageStr)
        {
            var phase = PhaseEnum.None;
            if (StageStr.Contains("中"))
            {
                phase = PhaseEnum.InTherapy;
            }
            else if (StageStr.Contains("后"))
            {
                phase = PhaseEnum.Posterior;
            }
            else if (StageStr.Contains("保"))
            {
                phase = PhaseEnum.Retention;
            }
            return phase.GetHashCode();
        }

        //导入病患文件夹r
        //scanCloud: 同步到云端
        public List<PatientRecord> CustomizeImportPatientDataByRulesLatest(string path)
        {
            // Clears the previous summary; importRecords then holds one entry per scanned folder
            // for the caller to show.
            importRecords.Clear();
            //传过来的根目录
            rootPath = Directory.GetParent(path).FullName;
            // The wait form covers only the scan; it is closed before ImportPatientRecordsLatest
            // opens its own progress form.
            SplashScreenManager.ShowForm(typeof(LvWaitForm));
            SplashScreenManager.Default.SetWaitFormCaption(I18N.I18N._("请稍等"));
            SplashScreenManager.Default.SetWaitFormDescription(I18N.I18N._("正在处理..."));
            // The deepest rule level decides how far down patient folders lie; with rules at
            // levels 0 and 1, patient folders are the chosen folder's direct children.
            var maxLevel = rulesSingleton2.RuleList.Max(x => x.MenuLevel);
            var directories = GetDirectories(path, maxLevel);
            var patients = TraversePatientsFoldersLatest(directories);
            SplashScreenManager.CloseForm();
            //标志：同步到云端
            var scanCloud = !config.LocalDisk.Contains(path.Substring(0, 2));
            ImportPatientRecordsLatest(patients, scanCloud);
            return patients;
        }

        /// <summary>
        /// Turns each candidate folder into a PatientRecord with a fresh local id and one
        /// ImportImageRecord. Folders whose path fails any rule are left out of the result. They
        /// are still listed, with their full recursive image count and a rule-mismatch description.
        /// </summary>
        public List<PatientRecord> TraversePatientsFoldersLatest(List<string> directories)
        {
            var patients = new List<PatientRecord>();
            foreach (var folder in directories)
            {
                var patientRecord = new PatientRecord();
                patientRecord.Patient = new PatientVO();
                // A local id is needed before matching because the image records are built with
                // it; ImportPatientRecordsLatest later replaces it on each image with the id the
                // service returns.
                patientRecord.Patient.Id = SnowIdHelper.SnowId;
                ImportImageRecord import = new ImportImageRecord();
                import.FolderPath = folder;
                if (GetPatientRecordLatest(patientRecord, folder))
                {
                    patients.Add(patientRecord);
                    import.ImageCount = patientRecord.Images.Count;
                    import.Status = true;
                }
                else
                {
                    import.ImageCount = GetAllImageFiles(folder).Count();
                    import.Status = false;
                    import.Description = I18N.I18N._("文件夹不符合规则");
                }
                import.PatientName = patientRecord.Patient.PatientName;
                import.ImportTime = patientRecord.Patient.Tegistrationtime;
                // The import time is the registration time, which the rule matcher sets to the
                // current time.
                importRecords.Add(import);
            }
            return patients;
        }

        /// <summary>
        /// The path is matched against all rules before any images are gathered, so mismatched
        /// folders are never hashed.
        /// </summary>
        public bool GetPatientRecordLatest(PatientRecord patientRecord, string path)
        {
            bool pathOk = GetDirectorieyRuleRecursiveLatest(patientRecord.Patient, path);
            if (pathOk)
            {
                var files = GetAllImageFiles(path);
                var images = GetCephProImageInfosLatest(files, patientRecord.Patient.Id);
                patientRecord.Images.AddRange(images);
            }
            return pathOk;
        }

        /// <summary>
        /// Each file is opened for its taken date and hashed, which makes this the slow step of a
        /// scan.
        /// </summary>
        public List<FileInfoVO> GetCephProImageInfosLatest(IEnumerable<string> files, string patientId)
        {
            List<FileInfoVO> images = new List<FileInfoVO>();
            foreach (var file in files)
            {
                FileInfoVO fileInfoTemp = this.GetImageInfo(file, patientId);
                images.Add(fileInfoTemp);
            }
            return images;
        }

        public bool GetDirectorieyRuleRecursiveLatest(PatientVO patient, string path)
        {
            // Every rule in rulesSingleton2 must match for the folder to count as a patient, and
            // each rule's MenuLevel picks the path segment it reads.
            List<Rule> ruleList = rulesSingleton2.RuleList.OrderBy(r => r.MenuLevel).ToList();
            //将rootPath替换为空
            string[] levels = path.Replace(rootPath, "").Trim('\\', '/').Split('\\', '/');
            //日期初始化
            patient.Tegistrationtime = DateTime.Now;
            // Both dates are set to now before matching, so a scanned patient is registered and
            // visited at import time rather than at the images' dates.
            patient.Visittime = DateTime.Now;
            //6.11轻量级改进 RuleList<->levels 顺序一一对应
            for (int i = 0; i < ruleList.Count; i++)
            {
                //根据规则对目录进行拆分，目录名必须符合定义的规则
                if (!GetDirectorieyRuleRecursiveLatest(patient, levels[ruleList[i].MenuLevel], ruleList[i]))
                {
                    // With rootPath D:\data and path D:\data\P\A, levels is [P, A], and a rule at
                    // MenuLevel 1 is tested against A. Since GetDirectories returns folders
                    // exactly maxLevel deep, levels then has maxLevel plus one entries and each
                    // MenuLevel index exists. The first failing rule stops the check but leaves
                    // already filled fields on the patient.
                    return false;
                };
            }
            return true;

        }

        /// <summary>
        /// Same named-group extraction as GetDirectorieyRuleRecursive. It also derives the pinyin
        /// keyword and full pinyin when the name is filled, and reports whether the regex matched
        /// at all. A match that yields no Name or ID still counts as success, so a rule can simply
        /// check a folder's shape.
        /// </summary>
        public bool GetDirectorieyRuleRecursiveLatest(PatientVO patient, string pathName, Rule rule)
        {
            var regex = new Regex(rule.RegexString);
            var match = regex.Match(pathName);
            if (match.Success)
            {
                if (string.IsNullOrEmpty(patient.PatientName))
                {
                    var name = match.Result("${Name}");
                    if (!name.StartsWith("$"))
                    {
                        patient.PatientName = name.Trim();
                        patient.Keyword = PinyinHelper.ConvertToFirstSpell(patient.PatientName);
                        patient.SName = PinyinHelper.ConvertToPinyin(patient.PatientName);
                    }
                }
                if (string.IsNullOrEmpty(patient.Code))
                {
                    var id = match.Result("${ID}");
                    if (!id.StartsWith("$"))
                    {
                        patient.Code = id.Trim();
                    }
                }
                return true;
            }
            return false;
        }

        public void ImportPatientRecordsLatest(List<PatientRecord> patients, bool needCopy)
        {
            // Runs the import on a background task while a modal progress form blocks the UI
            // thread. The finally flag closes the form even when the task throws, and Wait after
            // ShowDialog then passes the task's exception on to the caller.
            var currentIndex = 1;
            // Progress is the share of all scanned images; it advances only for images that are
            // imported, not for those skipped as duplicates.
            var totalCount = patients.Sum(x => x.Images.Count);
            using (var progressForm = new LvProgressBar())
            {
                var task = Task.Factory.StartNew(() =>
                {
                    try
                    {
                    foreach (var patientRecord in patients)
                    {
                        patientRecord.Patient.Keyword = PinyinHelper.ConvertToFirstSpell(patientRecord.Patient.PatientName);
                        // From here on, the returned patient's Id replaces the local one for
                        // records and images.
                        var result = PatientService.ImportPatient(patientRecord.Patient);
                        if (!result.Success)
                        {
                            XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        var patient = result.ResultInfo;
                        if (patient == null)
                        {
                            logger.Error("插入patient异常");
                        }
                        else
                        {
                            var getResult = StageService.GetRecords(patient.Id);
                            if (!getResult.Success)
                            {
                                XtraMessageBox.Show(I18N.I18N._(getResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            var stages = getResult.ResultInfo;
                            // A patient with no records gets one None-phase record named for
                            // today. Images here carry no StageId, so ImportImage stores them
                            // without classification.
                            if (stages == null || stages.Count() == 0)
                            {
                                var stage = new StageVO
                                {
                                    PatientId = patient.Id,
                                    Name = DateTime.Now.ToString("yyyy-MM-dd"),
                                    VisitTime = DateTime.Now,
                                    StageType = PhaseEnum.None.GetHashCode()
                                };
                                var res = StageService.CreateRecord(stage);
                                if (!res.Success)
                                {
                                    XtraMessageBox.Show(I18N.I18N._(res.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            foreach (var image in patientRecord.Images)
                            {
                                image.PatientId = patient.Id;
                                // Duplicate check by content hash within this patient; an existing
                                // image is skipped without a message.
                                var findResult = FileInfoService.GetImageByHash(image.Md5, patient.Id);
                                if (!findResult.Success)
                                {
                                    XtraMessageBox.Show(I18N.I18N._(findResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                if (findResult.ResultInfo == null)
                                {
                                    var imagePath = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patient.PatientName.Trim() + patient.Code.Trim());
                                    ImportImage(image, imagePath, needCopy);
                                    progressForm.Progress = (float)currentIndex / totalCount;
                                    currentIndex++;
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                    progressForm.ToBeClosed = true;
                    }
                });
                progressForm.ShowDialog();
                task.Wait();
            }
        }

        /// <summary>
        /// Sorts a folder tree using QR separator photos. Each image is classified, QR images are
        /// decoded to a patient code, and all images are ordered by taken time, so each photo
        /// belongs to the nearest QR image before it. For the order a, QR1, b, c, QR2 unresolved,
        /// d: a is dropped as leading, b and c go to QR1's patient, and d is skipped. An orgaId of
        /// -2 is treated as null.
        /// </summary>
        public void QRLoad(string path, string orgaId)
        {
            if (orgaId == "-2")
            {
                orgaId = null;
            }
            // Recursive listing with the same case-insensitive extension filter as
            // GetAllImageFiles; when none are found the user is told and nothing else runs.
            var images = Directory.GetFiles(path, "*", SearchOption.AllDirectories).Where(x => x.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                                                                   x.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)).ToList();
            if (images.Count == 0)
            {
                XtraMessageBox.Show(I18N.I18N._("当前路径不存在符合条件的数据！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ShowMsgAction?.Invoke($@"检测到{images.Count}个图像，开始导入");

            var imageList = new List<QRImage>();
            // Files are copied into the server folder when the drive prefix is not one of the
            // LocalDisk entries, as in the folder-scan import.
            var scanCloud = !config.LocalDisk.Contains(path.Substring(0, 2));

            // Any exception ends the run after logging; images stored before it stay stored.
            try
            {
                var total = images.Count;
                var progress = 1;
                foreach (var folder in images)
                {
                    QRImage imageinfo = new QRImage();
                    imageinfo.FileIpsExpansionVO = new FileIpsExpansionVO();
                    // GetBarcode takes no path and reads the region from the classifier, so it has
                    // to follow the classification of the same image.
                    imageinfo.IsQRCode = classifier.LvClassifyQRCodeImage(folder);
                    imageinfo.PhotingTime = imageinfo.Createtime = GetImageTakenDate(folder);
                    imageinfo.Path = folder;
                    ShowMsgAction?.Invoke($@"{progress}/{total},图像: {folder}检测中,");
                    if (imageinfo.IsQRCode)
                    {
                        imageinfo.QRCode = GetBarcode();

                        if (string.IsNullOrEmpty(imageinfo.QRCode))
                            ShowMsgAction?.Invoke($@"二维码读取失败，路径：{folder}");
                        else
                            ShowMsgAction?.Invoke($@"识别二维码：{imageinfo.QRCode},路径：{folder}");
                    }
                    else
                    {
                        // Only non-QR images get import defaults and a hash, since QR images
                        // themselves are never stored.
                        imageinfo.FileIpsExpansionVO.HistoryPath = string.Empty;
                        imageinfo.Type = ImageTypeEnum.UnknownImage.GetHashCode();
                        imageinfo.FileGroup = FileGroup.Origin.GetHashCode();
                        imageinfo.DataSource = DataSourceEnum.Import.GetHashCode().ToString();
                        imageinfo.FileIpsExpansionVO.Is3d = false;
                        imageinfo.FileIpsExpansionVO.HistoryPath = string.Empty;
                        imageinfo.Md5 = ImageUtils.GetHashString(folder);
                        imageinfo.Filename = Path.GetFileName(folder);
                        imageinfo.Expand = Path.GetExtension(folder);
                    }
                    imageList.Add(imageinfo);
                    ShowMsgAction?.Invoke($@"{progress++}/{total},图像: {folder}检测完成,");
                }
                //按时间排序
                var sortedlilst = imageList.OrderBy(i => i.PhotingTime).ToList();
                //跳过无用影像
                while (sortedlilst.Count() > 0 && !sortedlilst.First().IsQRCode)
                {
                    ShowMsgAction?.Invoke($@"跳过未知患者图像: {sortedlilst[0].Path},");
                    sortedlilst.RemoveAt(0);
                }

                // Counters restart for the second pass over the sorted images.
                total = sortedlilst.Count();
                progress = 1;
                var successCounter = 0;
                var failedCounter = 0;
                // After leading non-QR images are removed the first item is a QR image, so this
                // placeholder is replaced before any photo uses it.
                PatientVO patient = new PatientVO() { OrgId = orgaId };
                var targetData = new Dictionary<PatientVO, List<FileInfoVO>>();
                foreach (var image in sortedlilst)
                {
                    if (image.IsQRCode)
                    {
                        // A blank or unknown code sets patient to null, which makes the following
                        // photos skip until the next QR image; successCounter and failedCounter
                        // count QR images, not photos.
                        patient = string.IsNullOrWhiteSpace(image.QRCode) ? null : PatientService.GetPatientByCode(image.QRCode, null).ResultInfo?.FirstOrDefault();
                        if (patient == null)
                        {
                            failedCounter++;
                        }
                        else
                        {
                            patient.OrgId = orgaId;
                            successCounter++;
                        }
                        ShowMsgAction?.Invoke($@"{progress++}/{total},跳过二维码图像：{image.Path},");
                        continue;
                    }
                    //sortedlilst当前项的前一项为二维码图像且分选出合法患者id
                    //当前影像：二维码图像后的第一项，二维码识别失败，重复以上过程，跳过一二维码患者后影像
                    if (patient == null)
                    {
                        ShowMsgAction?.Invoke($@"{progress++}/{total},跳过二维码识别失败图像: {image.Path},");
                        continue;
                    }

                    // Photos whose hash already exists for this patient are skipped before
                    // grouping.
                    var hasSameFile = FileInfoService.GetImageByHash(image.Md5, patient.Id).ResultInfo;
                    if (hasSameFile != null)
                    {
                        ShowMsgAction?.Invoke($@"{progress++}/{total},跳过数据库中当前患者已存在图像: {image.Path},");
                        continue;
                    }
                    image.PatientId = patient.Id;
                    // AutoMapper turns the QRImage into a plain FileInfoVO for grouping; the
                    // dictionary is keyed by the PatientVO object itself.
                    var addImage = Mapper.Map<FileInfoVO>(image);
                    if (targetData.ContainsKey(patient))
                    {
                        targetData[patient].Add(addImage);
                    }
                    else
                    {
                        var list = new List<FileInfoVO>();
                        list.Add(addImage);
                        targetData.Add(patient, list);
                    }
                }

                // Each patient's photos are grouped by day and each day gets a record from
                // GetRecordId, so ImportImage sees a StageId and classifies them.
                foreach (var item in targetData)
                {
                    var imageList1 = item.Value.GroupBy(z => Convert.ToDateTime(z.Createtime).Date).ToList().OrderBy(x => x.Key);
                    foreach (var group in imageList1)
                    {
                        var stageId = string.Empty;
                        stageId = GetRecordId(item.Key.Id, group.Key);

                        foreach (var imageinfo in group.ToList())
                        {
                            imageinfo.StageId = stageId;
                            //影像文件存储路径+病患文件夹名（真实存储病患文件夹名） 
                            var imagePath = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, item.Key.PatientName.Trim() + item.Key.Code.Trim());

                            if (ImportImage(imageinfo, imagePath, scanCloud))
                                ShowMsgAction?.Invoke($@"{progress++}/{total},图像: {imageinfo.Path}导入成功,");
                            else
                                ShowMsgAction?.Invoke($@"{progress++}/{total},图像: {imageinfo.Path}导入失败,");
                        }
                    }
                }

                ShowMsgAction?.Invoke($@"导入完成，导入成功{successCounter}组，导入失败{failedCounter}组");

                //刷新列表
                RefreshResult?.Invoke();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "二维码分选异常");
            }
        }

        /// <summary>
        /// Reads the buffer as 16-bit values and keeps the low byte of each, three values per
        /// pixel, giving a packed 24-bit array. For a 4 by 2 region that is 24 values from 48
        /// bytes, which matches the width times height times 3 times 2 bytes allocated in
        /// GetBarcode.
        /// </summary>
        private unsafe Bitmap IntPtrtoBitmap(IntPtr ptr, int width, int height, PixelFormat pixelFormat)
        {
            ushort* pixs = (ushort*)ptr.ToPointer();
            var bytes = 3;
            byte[] rgbValues = new byte[width * height * bytes];
            int p = 0;
            for (int x = 0; x < width * height * 3; x += 3)
            {
                rgbValues[p++] = (byte)pixs[x];
                rgbValues[p++] = (byte)pixs[x + 1];
                rgbValues[p++] = (byte)pixs[x + 2];
            }
            return ArrayToBitmap(rgbValues, width, height, pixelFormat);
        }

        /// <summary>
        /// Copies packed rows into the bitmap while honoring its stride, which GDI+ rounds up to a
        /// multiple of four bytes. A 5-pixel row holds 15 bytes but has a stride of 16, so linebyte
        /// is 1 and row i starts at i*16 in newbytes. The width*3 arithmetic assumes three bytes
        /// per pixel, as in Format24bppRgb.
        /// </summary>
        private Bitmap ArrayToBitmap(byte[] bytes, int width, int height, PixelFormat pixelFormat)
        {
            Bitmap bmp = new Bitmap(width, height, pixelFormat);
            BitmapData bmpdata = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, pixelFormat);
            try
            {
                int linebyte = bmpdata.Stride - width * 3;
                byte[] newbytes = new byte[bytes.Length + linebyte * height];
                for (int i = 0; i < height; i++)
                {
                    Buffer.BlockCopy(bytes, i * width * 3, newbytes, i * width * 3 + i * linebyte, width * 3);
                }
                Marshal.Copy(newbytes, 0, bmpdata.Scan0, newbytes.Length);
            }
            finally
            {
                // Unlock runs even when the copy throws, so the bitmap is not left locked.
                bmp.UnlockBits(bmpdata);
            }
            return bmp;
        }

        /// <summary>
        /// Scales to fit inside width by height while keeping the aspect ratio, dividing both sides
        /// by the larger ratio. A 300 by 150 image into 100 by 100 gives ratios 3 and 1.5, so ratio
        /// 3 and a 100 by 50 result. A 50 by 40 image gives ratio 0.5 and is enlarged to 100 by 80.
        /// Any failure returns null.
        /// </summary>
        private Bitmap ResizeImage(Bitmap bmp, int width, int height)
        {
            float ratio_w = (float)bmp.Width / (float)width;
            float ratio_h = (float)bmp.Height / (float)height;
            float ratio = ratio_w >= ratio_h ? ratio_w : ratio_h;
            Graphics g = null;
            try
            {
                var newWidth = (int)(bmp.Width / ratio);
                var newHeight = (int)(bmp.Height / ratio);
                Bitmap new_image = new Bitmap(newWidth, newHeight);
                g = Graphics.FromImage(new_image);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return new_image;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (g != null)
                    g.Dispose();
            }
        }

        /// <summary>
        /// Decodes the QR code of the image last classified. It asks the classifier for the region
        /// size, fills an unmanaged buffer of two bytes per channel with the region, converts that
        /// to a 24-bit bitmap, fits it into 100 by 100 and decodes it with ZXing as UTF-8. An empty
        /// string means that no code was found or that a step threw.
        /// </summary>
        private string GetBarcode()
        {
            string result = string.Empty;
            try
            {
                // Receives the region's width and height, in that order, as later used for the
                // bitmap.
                int[] ROIdim = new int[2];
                //获取ROI尺寸
                classifier.LvGetROIDim(ROIdim);
                //获取ROI位图
                IntPtr ROIImage = Marshal.AllocHGlobal(ROIdim[0] * ROIdim[1] * 3 * 2);
                classifier.LvGetROIImage(ROIImage);
                Bitmap image = IntPtrtoBitmap(ROIImage, ROIdim[0], ROIdim[1], PixelFormat.Format24bppRgb);
                Bitmap final = ResizeImage(image, 100, 100);
                var barcodeReader = new BarcodeReader();
                barcodeReader.Options.CharacterSet = "UTF-8";
                var rs = barcodeReader.Decode(final);
                if (rs != null)
                    result = rs.Text;
                // The bitmap holds its own copy of the pixels, so the buffer is no longer needed
                // here.
                Marshal.FreeHGlobal(ROIImage);
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies values of same-named public properties from sourceObj to targetObj, skipping any
        /// property named DisplayPath; properties present on only one side are left alone.
        /// </summary>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj)
          where T : class
          where U : class
        {
            Type type = typeof(T);
            Type destination = typeof(U);
            var sourceProperties = type.GetProperties();
            var destinationProperties = destination.GetProperties();
            foreach (var property in sourceProperties)
            {
                if (destinationProperties.Count(i => i.Name == property.Name && i.Name != "DisplayPath") > 0)
                {
                    var value = property.GetValue(sourceObj, null);
                    property.SetValue(targetObj, value, null);
                }
            }
        }
    }
}
