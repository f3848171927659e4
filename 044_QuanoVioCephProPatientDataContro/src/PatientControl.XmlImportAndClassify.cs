/*
 * Imports exported patient data from a folder the user picks, then sends the imported
 * cephalometric photos to a classification service. The click handler first passes each folder
 * holding an info.config to ImoprtPatientRecordNew, which reads a JSON patient, copies the folder
 * under the server image path and saves the patient, stages, images and tags. It then scans the
 * folder with DataManager.LoadDataItem and turns each image header into a patient plus an image
 * record, copying the files to the server when the folder is not on a configured local disk. Both
 * phases run on a worker task behind a modal progress form. Collected ceph images are uploaded one
 * by one, and SignalR callbacks fill aiResultQueue and callBackDatas. A one-shot timer, restarted
 * by each callback, reports how many uploads came back once callbacks stop for ten seconds.
 */
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ChnChar;
using QuanoVio.CephPro.UtilityTool.SignalR;
using QuanoVio.I18N;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.ScsDpc;
using TelteRel;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuanoVio.CephNex.Service;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Components;
using DevExpress.LookAndFeel;
using MessageCenter;
using Dicom;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGauges.Core.Model;
using QuanoVio.CephPro.UtilityTool;
using System.Timers;
using QuanoVio.CephPro.CloudDiagnosis;
using Newtonsoft.Json;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 病人列表控件
    /// </summary>
    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 数据外导

        /// <summary>
        /// 获取磁盘配置，确认数据目录
        /// </summary>
        /// <param name="directory">数据目录</param>
        private bool IsCopyData(string directory)
        {
            // For a local path such as "D:\Data\P1", GetPathRoot gives "D:\", which is trimmed to
            // "D:". A UNC path gives "\\server\share", which trims to "server\share". The root is
            // looked up in config.LocalDisk. A folder whose root is not found there counts as
            // remote, and the caller then copies its images into the server image path.
            var root = Path.GetPathRoot(directory).Trim('\\');
            //如果不是本地盘那么需要打包Copy数据
            return !config.LocalDisk.Contains(root);
        }

        /// <summary>
        /// 确认路径位于指定目录之内
        /// </summary>
        private static bool IsPathUnderFolder(string baseFolder, string path)
        {
            // An empty or null base folder means the current directory. The base is made absolute
            // and given exactly one trailing separator, so "C:\Images" becomes "C:\Images\".
            // Because of that separator, "C:\ImagesOld\x" does not pass even though its text
            // starts with "C:\Images".
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments before the comparison, so "C:\Images\..\Other"
            // becomes "C:\Other" and fails the test. The prefix test ignores case, which matches
            // how Windows compares paths.
            var full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        //数据导入
        public void btnLoadDatafromXmls_Click(object sender, EventArgs e)
        {
            // The organization chosen here is written to every patient this import creates or
            // updates. Cancelling the dialog returns before the button state or any data changes.
            var organId = string.Empty;
            var c = new FrmChoiseOrganInfo();
            if (c.ShowDialog() == DialogResult.OK)
            {
                organId = c.OrganId;
            }
            else
                return;
            // The lock is cleared again both in the catch block and at the end of the method. The
            // catch falls through to the end, so a failed import clears it twice, which does no
            // harm.
            ImportDataButtonLock = true;

            // While the import runs, the button shows its "clicked" image in the current UI
            // language. The matching "normal" image is restored at the end of the method, whatever
            // the outcome.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataClickEn;
            }
            else
            {
                btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataClick;
            }

            // A null folder browser or a cancelled folder dialog skips the import entirely and
            // goes straight to restoring the button.
            if (folderBrowserImport != null)
            {
                if (folderBrowserImport.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The id is cleared so that a failure before any header is handled does
                        // not point the catch block at a patient from an earlier run.
                        deletePatientId = null;
                        var cephProImageList = new List<FileInfoVO> { };
                        string dir = folderBrowserImport.SelectedPath;
                        // The local-or-remote decision is made once for the whole selected folder
                        // and applies to every header found under it.
                        var isCopy = IsCopyData(dir);
                        DirectoryInfo directory = new DirectoryInfo(dir);
                        // Each info.config at any depth marks a folder of exported patient records
                        // that ImoprtPatientRecordNew handles in the first phase.
                        FileInfo[] files = directory.GetFiles("info.config", SearchOption.AllDirectories);
                        // This becomes the list of distinct folders that hold an info.config, and
                        // it is passed to LoadDataItem. It stays null when the scan finds no
                        // info.config.
                        List<string> exception = null;
                        List<DataInfo> headers = new List<DataInfo>();
                        using (LvProgressBar progressForm = new LvProgressBar())
                        {
                            // The import runs off the UI thread while the modal progress form
                            // pumps messages. The task sets ToBeClosed when it finishes, also on
                            // an exception, and that is what lets ShowDialog return.
                            var task = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                BonusSkins.Register();
                                UserLookAndFeel.Default.SkinName = "Visual Studio 2013 Light";
                                if (files.Count() > 0)
                                {
                                    // Patient records from the info.config folders are imported
                                    // before the image headers are scanned, so those patients
                                    // already exist when the second phase looks up their codes.
                                    ImoprtPatientRecordNew(files, organId);
                                    // Several info.config files in one folder give a single entry.
                                    // For example, two files under C:\Export\P1 produce just
                                    // "C:\Export\P1".
                                    exception = files.Select(
                                        f => f.Directory.FullName
                                       ).Distinct().ToList();
                                }
                                // LoadDataItem reports progress through the callback, which writes
                                // straight to the progress form. Its result replaces the empty
                                // list, and a null result skips the whole second phase.
                                headers = DataManager.LoadDataItem(dir, (d) => progressForm.Progress = d, exception);
                                }
                                finally
                                {
                                    progressForm.ToBeClosed = true;
                                }
                            });
                            // ShowDialog blocks until the task closes the form. Because of this,
                            // headers and exception are already assigned when the code below reads
                            // them. The task is then waited on so any exception it raised reaches
                            // the catch below.
                            progressForm.ShowDialog();
                            task.Wait();
                        }
                        // A null header list skips image registration, classification and the grid
                        // refresh. The button is still restored below.
                        if (headers != null)
                        {
                            string lastId = string.Empty;
                            List<string> patientIds = new List<string>();

                            using (LvProgressBar progressForm = new LvProgressBar())
                            {
                                // currentIndex starts at 1, so the first header already shows 1/N.
                                // With 4 headers the bar shows 0.25, 0.5, 0.75 and 1.0. The float
                                // cast keeps the division from rounding down to 0 until the last
                                // header.
                                int totalCount = headers.Count;
                                int currentIndex = 1;
                                var task = Task.Factory.StartNew(() =>
                                {
                                    try
                                    {
                                    foreach (var header in headers)
                                    {
                                        progressForm.Progress = (float)currentIndex / totalCount;
                                        var dataHeader = header.DataImageHeader;
                                        // A header without image data is skipped and the loop
                                        // moves on to the remaining headers.
                                        if (dataHeader == null)
                                        {
                                            currentIndex++;
                                            continue;
                                        }

                                        #region 编号已存在关联病历
                                        // The same pattern is used for the lookup and for
                                        // rewriting the UID and name. Because of that, a patient
                                        // stored under a rewritten code is found again when the
                                        // same data is imported later.
                                        string reg = "([,]|[.]|[<]|[>]|[|]|[/]|[\\\\]|[;]|[:]|[(]|[)]|[[]|[]]|[{]|[}]|[<]|[>]|[*]|[\\^]|[\"]|[']|[《]|[》]|[，]|[。]|[“]|[”]|[？]|[【]|[】]|[、]|[·])";
                                        // The UID is looked up as read and, failing that, with
                                        // the special characters replaced as below, the code under
                                        // which this import stores a new patient.
                                        var lookupUID = dataHeader.PatientInfo.PatientUID;
                                        // Example: if UID "A.12" is not found as read, "A-12" is
                                        // tried, which is the code an earlier import of that UID
                                        // would have stored.
                                        if (PatientService.GetPatientCount(lookupUID).ResultInfo == 0)
                                            lookupUID = Regex.Replace(lookupUID, reg, "-");
                                        // The count is queried a second time even when the first
                                        // query already found the UID.
                                        var isexit = PatientService.GetPatientCount(lookupUID).ResultInfo > 0;
                                        string id;
                                        // A patient not found under either form gets a new id from
                                        // SnowIdHelper. An existing patient keeps its stored id.
                                        if (!isexit)
                                            id = SnowIdHelper.SnowId;
                                        else
                                        {
                                            // The first patient that matches the code supplies the
                                            // id. If the query returns nothing, id becomes null.
                                            var patientInfo = PatientService.GetPatientByCode(lookupUID).ResultInfo?.FirstOrDefault();
                                            id = patientInfo?.Id;
                                        }

                                        int selectCount = bandedGridMain.GetSelectedRows().Count();
                                        /***************替换特殊字符******************/
                                        // Each listed punctuation mark, ASCII or full-width,
                                        // becomes "-". For example, "A.12/3" becomes "A-12-3".
                                        // Because the UID and name are joined to form a folder
                                        // name on the server, this keeps separators and dots out
                                        // of that path.
                                        string regPatientUID = Regex.Replace(dataHeader.PatientInfo.PatientUID, reg, "-");
                                        dataHeader.PatientInfo.PatientUID = regPatientUID;
                                        string regPatientName = Regex.Replace(dataHeader.PatientInfo.PatientName, reg, "-");
                                        dataHeader.PatientInfo.PatientName = regPatientName;
                                        /******************************************/
                                        // Only a patient created by this import is removed on failure.
                                        deletePatientId = isexit ? null : id;
                                        lastId = id;
                                        if (isexit)
                                        {
                                            // For an existing patient, only UpdatePatientDataInfo
                                            // runs with the chosen organization. The name,
                                            // birthday and other header fields are not written to
                                            // that patient.
                                            PatientService.UpdatePatientDataInfo(id, organId);
                                        }
                                        else
                                        {
                                            PatientVO patient = new PatientVO();
                                            string code = dataHeader.PatientInfo.PatientUID;
                                            patient.Id = id;
                                            patient.Address = string.Empty;
                                            // This default is replaced just below whenever a
                                            // non-negative age is available.
                                            patient.DentalAge = 1;//1:乳牙;2:恒牙;3:混合牙
                                            patient.Tegistrationtime = dataHeader.CheckTime;
                                            if (dataHeader.PatientInfo.PatientBirth != null)
                                            {
                                                patient.Birthday = dataHeader.PatientInfo.PatientBirth;
                                                // Age is measured from the check time used as
                                                // registration time, not from today, so older scans
                                                // record the patient's age at the time of the scan.
                                                patient.Age = PatientAgeHelper.CaculateAge(patient.Tegistrationtime, dataHeader.PatientInfo.PatientBirth);
                                            }
                                            // An age above 12 gives 2, and any age from 0 to 12
                                            // gives 1. For example, 13 gives 2 and 12 gives 1.
                                            if (patient.Age >= 0)
                                            {
                                                patient.DentalAge = patient.Age > 12 ? 2 : 1;
                                            }
                                            patient.Visittime = DateTime.Now;
                                            // A false flag means female and a true flag means
                                            // male. The flag must have a value at this point.
                                            patient.Sex = dataHeader.PatientInfo.PatientIsMale.Value == false ? (int)PatientGender.Female : (int)PatientGender.Male;
                                            patient.PatientName = dataHeader.PatientInfo.PatientName;
                                            patient.Code = code;
                                            patient.Tel = dataHeader.PatientInfo.CellPhone;
                                            patient.Remarks = dataHeader.Comment;
                                            patient.MedicalHistory = string.Empty;
                                            patient.Allergies = string.Empty;
                                            patient.FamilyMedical = string.Empty;
                                            // Both search fields are built from the cleaned name.
                                            // Keyword holds the first-letter spelling and SName
                                            // holds the full pinyin.
                                            patient.Keyword = PinyinHelper.ConvertToFirstSpell(patient.PatientName);
                                            patient.SName = PinyinHelper.ConvertToPinyin(patient.PatientName);
                                            // The signed-in user is recorded as both the major
                                            // doctor and the first doctor of a new patient.
                                            patient.MajorDoctorId = GlobalVariable.CerphNexUserId;
                                            patient.MajorDoctorName = GlobalVariable.CerphNexUserName;
                                            patient.FirstDoctorId = GlobalVariable.CerphNexUserId;
                                            patient.FirstDoctorName = GlobalVariable.CerphNexUserName;
                                            patient.OrgId = organId;
                                            PatientService.CreatePatient(patient);
                                        }
                                        // A CheckTime no later than DateTime's minimum means the
                                        // header carried no time, so the current time is used
                                        // instead. The chosen time then serves the stage lookup
                                        // and both date fields of the image record.
                                        DateTime time = dataHeader.CheckTime > DateTime.Parse("0001-01-01") ? dataHeader.CheckTime : DateTime.Now;
                                        // The treatment stage for this time and patient supplies
                                        // the StageId that ties the image record to a stage.
                                        var recordId = PatientInfoGeneral.GetTreatmentStage(time, id).Id;

                                        // The refresh action runs once per imported header, with
                                        // that header's patient id.
                                        RefreshReportRecordAction?.Invoke(id);

                                        // This default type applies unless a rule below changes
                                        // it. For external files, a FileExpand of "CT" (any case)
                                        // means a CT photo with CT data, "OT" means an extra-oral
                                        // photo with full-mouth data, and any other value keeps
                                        // the default type with full-mouth data.
                                        var type = ImageTypeEnum.CephDentalPhoto;

                                        if (header.DataType == FileGroup.External)
                                        {
                                            if (header.FileExpand.ToUpper() == "CT")
                                            {
                                                type = ImageTypeEnum.CTPhoto;
                                                dataHeader.DataType = LvDataType.CT;
                                            }
                                            else if (header.FileExpand.ToUpper() == "OT")
                                            {
                                                type = ImageTypeEnum.ExtraOralPhoto;
                                                dataHeader.DataType = LvDataType.FullMouth;
                                            }
                                            else
                                            {
                                                dataHeader.DataType = LvDataType.FullMouth;
                                            }
                                        }

                                        // The scan type can override the type chosen above: a scan
                                        // that is not a head scan but is a pano scan becomes
                                        // NormalPano. ScanType must have a value here.
                                        if (!GeneralScanTypeHelper.IsHeadScan(dataHeader.ScanType.Value))
                                        {
                                            if (GeneralScanTypeHelper.IsPanoScan(dataHeader.ScanType.Value))
                                            {
                                                type = ImageTypeEnum.NormalPano;
                                            }
                                        }
                                        var fileId = SnowIdHelper.SnowId;
                                        // ImageDir may name a file or a folder. A path with an
                                        // extension is reduced to its folder, so "D:\P1\img.dcm"
                                        // gives "D:\P1", while "D:\P1\ct" stays as it is.
                                        var currentImageStr = string.IsNullOrEmpty(Path.GetExtension(dataHeader.PatientInfo.ImageDir)) ? dataHeader.PatientInfo.ImageDir : Path.GetDirectoryName(dataHeader.PatientInfo.ImageDir);

                                        string thumbPath = string.Empty;
                                        if (dataHeader.DataType == LvDataType.CT)
                                        {
                                            if (isCopy)
                                            {
                                                // The copy target is
                                                // ServerImagePath\<name><UID>\image\<fileId>, built
                                                // from the cleaned name and UID. The fileId keeps
                                                // each image's folder separate.
                                                var serverImageStr = Path.Combine(config.SystemConfig.ServerImagePath, dataHeader.PatientInfo.PatientName + dataHeader.PatientInfo.PatientUID, "image", fileId);
                                                // ImageDir is pointed at the server copy only when
                                                // DirectoryCopy reports success. Otherwise the
                                                // record keeps the source location.
                                                var flag2 = DirectoryCopy(currentImageStr, serverImageStr, false);
                                                if (flag2)
                                                {
                                                    dataHeader.PatientInfo.ImageDir = serverImageStr;
                                                }
                                            }

                                            var ImgPath = dataHeader.PatientInfo.ImageDir;
                                            string folderPath = string.Empty;
                                            // If the path is neither a folder nor a file,
                                            // folderPath stays empty and the thumbnail path
                                            // becomes just "thumbnail.jpg".
                                            if (Directory.Exists(ImgPath)) folderPath = ImgPath;
                                            else if (File.Exists(ImgPath)) folderPath = Path.GetDirectoryName(ImgPath);
                                            thumbPath = Path.Combine(folderPath, "thumbnail.jpg");

                                            FileInfoVO fileInfo = new FileInfoVO()
                                            {
                                                Id = fileId,
                                                Path = folderPath,
                                                Filename = Path.GetFileName(ImgPath),
                                                Thumbnail = thumbPath,
                                                PhotingTime = time,
                                                Type = (int)type,
                                                FileGroup = (int)header.DataType,
                                                DataSource = ((int)DataSourceEnum.OldClient).ToString(),
                                                Createtime = time,
                                                Md5 = ImageUtils.GetHashString(thumbPath),
                                                Expand = header.FileExpand?.ToUpper() ?? string.Empty,
                                                PatientId = id,
                                                StageId = recordId,
                                                FileIpsExpansionVO=new FileIpsExpansionVO()
                                                {
                                                    HistoryPath = string.Empty,                                                     
                                                    Is3d = true,
                                                    Current = header.DataImageHeader.Current,
                                                    Voltage = header.DataImageHeader.Voltage
                                                }
                                            };
                                            // For CT data the Md5 field holds the series UID when
                                            // the header has one. Otherwise it holds the hash of
                                            // the thumbnail computed above.
                                            if (!string.IsNullOrEmpty(header.SeriesUID))
                                            {
                                                fileInfo.Md5 = header.SeriesUID;
                                            }
                                            // When ImgPath is a single file, its extension
                                            // including the dot replaces the upper-cased
                                            // FileExpand value.
                                            if (File.Exists(ImgPath))
                                            {
                                                fileInfo.Expand = Path.GetExtension(ImgPath);
                                            }
                                            // CT images are not added to cephProImageList, so they
                                            // are never sent for classification.
                                            FileInfoService.CreateImage(fileInfo, config.SystemConfig.IsAutoSyncUpload);
                                        }
                                        else if (dataHeader.DataType == LvDataType.FullMouth)
                                        {
                                            string localFilePath = string.Empty;
                                            // This is the last segment of ImageDir, which is the
                                            // file name when ImageDir names a file. It is used to
                                            // rebuild the path under the server folder.
                                            var dirName = Path.GetFileName(dataHeader.PatientInfo.ImageDir);

                                            if (isCopy)
                                            {
                                                string filePaht = Path.Combine(config.SystemConfig.ServerImagePath, dataHeader.PatientInfo.PatientName + dataHeader.PatientInfo.PatientUID, "image", fileId);
                                                var dirPath = currentImageStr;

                                                // Only the top-level files of the source folder are
                                                // copied, and existing files with the same name are
                                                // overwritten. Subfolders are not copied.
                                                if (!Directory.Exists(filePaht))
                                                {
                                                    Directory.CreateDirectory(filePaht);
                                                }

                                                foreach (string sourceFile in Directory.GetFiles(dirPath))
                                                {
                                                    var fileName = Path.GetFileName(sourceFile);
                                                    var destFileName = Path.Combine(filePaht, fileName);
                                                    File.Copy(sourceFile, destFileName, true);
                                                }
                                                // The original file name is reattached under the
                                                // server folder; a folder maps to the server folder
                                                // itself, since its files were copied flat into it.
                                                localFilePath = currentImageStr == dataHeader.PatientInfo.ImageDir ? filePaht : Path.Combine(filePaht, dirName);
                                                thumbPath = Path.Combine(filePaht, "thumbnail.jpg");
                                            }
                                            else
                                            {
                                                // Without a copy, the record points at the files
                                                // where they already are, and the thumbnail is
                                                // looked for beside ImageDir.
                                                localFilePath = dataHeader.PatientInfo.ImageDir;
                                                thumbPath = Path.Combine(Path.GetDirectoryName(dataHeader.PatientInfo.ImageDir), "thumbnail.jpg");
                                            }

                                            string folderPath = string.Empty;
                                            if (Directory.Exists(localFilePath)) folderPath = localFilePath;
                                            else if (File.Exists(localFilePath)) folderPath = Path.GetDirectoryName(localFilePath);

                                            FileInfoVO fileInfo = new FileInfoVO()
                                            {
                                                Id = fileId,
                                                Path = folderPath,
                                                Filename = Path.GetFileName(localFilePath),
                                                Thumbnail = thumbPath,
                                                Type = (int)type,
                                                FileGroup = (int)header.DataType,
                                                DataSource = ((int)DataSourceEnum.OldClient).ToString(),
                                                Createtime = time,
                                                PhotingTime = time,
                                                Md5 = ImageUtils.GetHashString(localFilePath),
                                                Expand = header.FileExpand?.ToUpper(),
                                                PatientId = id,
                                                StageId = recordId
                                            };
                                            if (File.Exists(localFilePath))
                                            {
                                                fileInfo.Expand = Path.GetExtension(localFilePath);
                                            }
                                            fileInfo.FileIpsExpansionVO = new FileIpsExpansionVO()
                                            {
                                                HistoryPath = string.Empty,
                                                Is3d = false
                                            };
                                            // The record's Id is replaced with the id that
                                            // CreateImage returns. The classification request and
                                            // the timer's success count then use the stored id.
                                            var fileId2 = FileInfoService.CreateImage(fileInfo, config.SystemConfig.IsAutoSyncUpload).ResultInfo;
                                            fileInfo.Id = fileId2;

                                            //一键整理
                                            if (type == ImageTypeEnum.CephDentalPhoto)
                                            {
                                                cephProImageList.Add(fileInfo);
                                            }
                                        }
                                        // The index grows after each handled header, so a header
                                        // that throws leaves the bar where it was when the task
                                        // ends.
                                        currentIndex++;
                                        patientIds.Add(id);
                                        #endregion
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

                            // Classification runs only for members or under multi-user authority
                            // management. Otherwise the images are saved and nothing is uploaded.
                            if (UserCenterHelper.Instance.IsMember || config.AuthorityManagement == AuthorityManagementType.Multi)
                            {
                                if (cephProImageList.Any())
                                    ImportedAutoIntelligentClassify(cephProImageList);
                            }

                            // The grid is rebound and the folder selection cleared only after the
                            // second phase completes without an exception.
                            BindGridMain();
                            folderBrowserImport.SelectedPath = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex, "数据导入异常");
                        // Only the patient being imported when the failure happened is deleted,
                        // and only if this import created it. Patients and images saved earlier in
                        // the same run are kept.
                        PatientService.DeletePatient(deletePatientId);
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormalEn;
                        }
                        else
                        {
                            btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormal;
                        }
                        ImportDataButtonLock = false;
                        XtraMessageBox.Show("数据导入失败，请确保数据目录符合要求".I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // This point is reached after success, after cancelling either dialog and after a
            // failure, so the button always goes back to its normal image.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormalEn;
            }
            else
            {
                btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormal;
            }
            ImportDataButtonLock = false;
        }

        /// <summary>
        /// Each info.config is parsed as a JSON PatientVO using the system default encoding. A
        /// failure in one file shows a message box and moves on to the next file, and nothing saved
        /// for earlier files is undone.
        /// </summary>
        private void ImoprtPatientRecordNew(FileInfo[] files, string orgId)
        {
            foreach (var file in files)
            {
                try
                {
                    var patient = JsonConvert.DeserializeObject<PatientVO>(File.ReadAllText(file.FullName, Encoding.Default));
                    if (patient != null)
                    {
                        if (Directory.Exists(file.DirectoryName))
                        {
                            bool isUpdate = false; //0患者对应多个数据夹。更新患者信息 
                            var records = patient.Records;
                            // Example: name "Li" with code "P01" gives
                            // ServerImagePath\LiP01\ImportData. Both parts come from the file, so
                            // the containment check below runs first.
                            var sourcePath = Path.Combine(config.SystemConfig.ServerImagePath, patient.PatientName + patient.Code, "ImportData");
                            // A name or code with ".." segments or a rooted form can resolve
                            // outside the server image path. Such a record is skipped whole, so
                            // nothing is copied or saved for it.
                            if (!IsPathUnderFolder(config.SystemConfig.ServerImagePath, sourcePath))
                            {
                                continue;
                            }
                            // The whole folder holding info.config is copied before the patient is
                            // saved, and the same sourcePath is later passed to ImportFileInfo for
                            // each image.
                            DirectoryCopy(file.DirectoryName, sourcePath, true);

                            // The same doctor and organization fields as the header phase are
                            // stamped on the patient before it is saved. Only the first-letter
                            // Keyword is regenerated here.
                            patient.Keyword = PinyinHelper.ConvertToFirstSpell(patient.PatientName);
                            patient.MajorDoctorId = GlobalVariable.CerphNexUserId;
                            patient.MajorDoctorName = GlobalVariable.CerphNexUserName;
                            patient.FirstDoctorId = GlobalVariable.CerphNexUserId;
                            patient.FirstDoctorName = GlobalVariable.CerphNexUserName;
                            patient.OrgId = orgId;
                            int result = PatientService.ImportPatientSaveOrUpdate(patient).ResultInfo;

                            // A result of -1 skips the rest of this file. A result of 2 shows a
                            // yes/no prompt, and any reply other than Yes calls SavePatientInfo
                            // and sets isUpdate. Any other result goes straight on to the records.
                            if (result == -1)
                            {
                                continue;
                            }
                            else if (result == 2)
                            {
                                if (XtraMessageBox.Show("是否覆盖当前患者数据？".I18N(), "提示".I18N(), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                                {
                                    PatientService.SavePatientInfo(patient);
                                    isUpdate = true;
                                }
                            }
                            // A record is created when isUpdate is set or no stage with its id
                            // exists. The new id then replaces record.Id so the record's images
                            // attach to it, while existing stages keep their id.
                            foreach (var record in records)
                            {
                                var isHas = StageService.GetRecordById(record.Id).ResultInfo;
                                if (isUpdate || isHas == null)
                                {
                                    record.PatientId = patient.Id;
                                    record.IsSynchro = false;
                                    var id = StageService.CreateRecord(record).ResultInfo;
                                    record.Id = id;
                                }

                                if (record.Images != null)
                                {
                                    foreach (var image in record.Images)
                                    {
                                        // An image is imported when isUpdate is set, when no image
                                        // with its id exists, or when its Md5 differs from the
                                        // stored one. For example, the same id with an unchanged
                                        // Md5 is left alone.
                                        var isHasFile = FileInfoService.GetImageById(image.Id).ResultInfo;
                                        if (isUpdate || isHasFile == null)
                                            ImportFileInfo(image, record.Id, patient.Id, sourcePath);
                                        else if (image.Md5 != isHasFile.Md5)
                                            ImportFileInfo(image, record.Id, patient.Id, sourcePath);
                                    }
                                }
                            }

                            //导入标签
                            var patientTags = patient.PatientLabels;
                            // Labels are saved only after the stages and images, and only when the
                            // file lists at least one label.
                            if (patientTags != null && patientTags.Any())
                            {
                                PatientTagsService.CheckAndBatchSavePatientTags(patientTags, patient.Id);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message is raised on the import worker task, once per failing file, and
                    // includes the exception text.
                    XtraMessageBox.Show("导入病历失败".I18N() + "：" + ex.Message, "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion

        #region 一键整理

        /// <summary>
        /// 一键整理倒计时结束触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // CountAiResult is called with false before the disposal check, so it runs even when
            // the control is already disposed.
            CountAiResult(false, cephProIdList, false);
            if (IsDisposed) return;

            // AutoReset is false, so the timer has already stopped by itself. Stopping it again
            // keeps it stopped until the next import.
            aiTimer.Stop();
            List<string> faileDatas = new List<string> { };
            // Each sent id with no matching entry in callBackDatas counts as a failure. For
            // example, 5 ids sent with 3 callbacks received report 5 total, 3 succeeded and 2
            // failed.
            var dataCount = cephProIdList.Count;
            foreach (var item in cephProIdList)
            {
                if (!callBackDatas.Exists(p => p == item))
                {
                    faileDatas.Add(item);
                }
            }
            logger.Info("弹框提示一键整理数据信息。");
            // The summary box is shown on a thread-pool thread, so the timer callback returns at
            // once instead of waiting for the user.
            ThreadPool.QueueUserWorkItem(p => XtraMessageBox.Show(string.Format("本次上传的数据总共 {0}张，其中成功 {1}张，失败 {2}张", dataCount, dataCount - faileDatas.Count, faileDatas.Count).I18N(), "提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        /// <summary>
        /// 开始AI影像整理倒计时
        /// </summary>
        private void BeginTimer()
        {
            // Stop followed by Start restarts the full interval, so the timer fires only after a
            // quiet period measured from the latest callback. A control that is disposing or
            // disposed is left alone.
            if (!Disposing && !IsDisposed)
            {
                aiTimer.Stop();
                aiTimer.Start();
            }
        }

        #region 临时方案
        private bool ImportedAutoIntelligentClassify(List<FileInfoVO> cephProImageList)
        {
            #region 方案3
            // Ceph dental and panoramic photos are kept, and the filtered list replaces
            // cephProIdList, which is the set of ids the timer later checks for callbacks.
            cephProImageList = cephProImageList.FindAll(p => p.Type == (int)ImageTypeEnum.CephDentalPhoto || p.Type == (int)ImageTypeEnum.PanoramicPhoto);
            var proImages = cephProImageList;
            //储存严格的划分数据
            cephProIdList = cephProImageList.Select(p => p.Id).ToList();
            // The timer and its Elapsed handler are set up only on first use, so later imports
            // reuse it without attaching the handler twice. It fires once, ten seconds after its
            // last start.
            if (aiTimer == null)
            {
                aiTimer = new System.Timers.Timer();
                aiTimer.Interval = 10000;
                aiTimer.AutoReset = false;
                aiTimer.Elapsed += TimerElapsed;
            }

            // The SignalR monitor is registered before any upload starts, so replies to early
            // uploads can reach ReceiveMessage_ImageClassify.
            RegistersSignalR_ImageClassify();

            //初始化信息通道
            var connectionId = signalRHelper.connectionId;

            // Uploads run one after another on a background task, and this method does not wait
            // for them.
            Task.Factory.StartNew(() =>
            {
                bool IsCancel = false;
                foreach (var item in proImages)
                {
                    if (IsCancel)
                        return;
                    MemoryStream stream = null;
                    // A folder item is sent as its thumbnail re-encoded to JPEG. A single-file
                    // item is sent as a 256-sized thumbnail stream from FileInfoGeneral. An item
                    // with neither is skipped without a request, so its id never gets a callback
                    // and counts as failed.
                    if (Directory.Exists(item.Path))
                    {
                        Image image = Image.FromFile(item.Thumbnail);
                        stream = new MemoryStream();
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        logger.Info($"图像宽:{image.Width},高：{image.Height}，大小：{stream.Length}");
                        image.Dispose();
                    }
                    else if (File.Exists(item.Path))
                    {
                        stream = FileInfoGeneral.FixOrientationToThumbnail2(item.Path, 256);
                    }
                    else
                    {
                        continue;
                    }

                    // The query carries the user, the image id as recId, the file library id and
                    // AiType "classifyCephNEX". That tag is the text ReceiveMessage_ImageClassify
                    // looks for in replies.
                    var aiPatientDiagnosisUrl = HttpWebHelper.PostForAlgorithmNew(classifyServiceAddress + "?userId=" + config.CurrentNexUser.UserId + "&recId=" + item.Id + "&fileLibId=" + config.FileLibraryConfig.Id + "&AiType=" + "classifyCephNEX", token, stream, item.Filename, true, "0");
                }
            });
            //把事件开始后计数扔到loading时间中
            aiTimer.Start();
            CountAiResult(false, cephProIdList, true);
            // The method returns true whenever it is called.
            return true;
            #endregion
        }

        private void RegistersSignalR_ImageClassify()
        {
            signalRHelper.RegisterMonitor("message", new Action<string>(ReceiveMessage_ImageClassify));
        }

        /// <summary>
        /// AI自动识别图片回调
        /// </summary>
        /// <param name="aiResult"></param>
        public void ReceiveMessage_ImageClassify(string aiResult)
        {
            try
            {
                // Messages without the "classifyCephNEX" tag belong to other uses of the same
                // channel and are dropped before they restart the timer.
                if (!aiResult.Contains("classifyCephNEX")) return;
                logger.Info("一键整理回调：" + aiResult);
                BeginTimer();
                aiResultQueue.Enqueue(aiResult);
                // When a drain is already running, the new result is only queued, and the running
                // loop picks it up because it checks the count again after each item.
                if (!isHandleQueue)
                {
                    this.queueHanle();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex.Message);
            }
        }

        /// <summary>
        /// LvClient回调结果处理
        /// </summary>
        public void queueHanle()
        {
            // The flag is cleared in finally, so an exception from HandleImage cannot leave it set
            // and stop later callbacks from starting a new drain.
            isHandleQueue = true;
            try
            {
                while (aiResultQueue.Count > 0)
                {
                    this.HandleImage();
                }
            }
            finally
            {
                isHandleQueue = false;
            }
        }

        /// <summary>
        /// AI整理结果处理
        /// </summary>
        public void HandleImage()
        {
            bool flag;
            // Exactly one queued result is taken and parsed. The flag it sets is passed on to
            // RefreshPatientImages together with the file.
            var file = FileInfoGeneral.OperSignalRCallBackHandle(aiResultQueue.Dequeue().ToString(),out flag);
            // A result that yields no file adds nothing to callBackDatas, so that image is
            // reported as failed when the timer fires.
            if (file != null)
            {
                //自己维护变量
                callBackDatas.Add(file.Id);
                RefreshPatientImages(file, flag);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// //智能载入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSmartLoadData_Click(object sender, EventArgs e)
        {
            // The button's image switches to its "clicked" version for the language, the batch
            // import action runs, and the normal image is then restored.
            var btn = sender as SimpleButton;

            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btn.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.SmartImportClickEn;
            }
            else
            {
                btn.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.SmartImportClick;
            }
            // The action runs synchronously, so the "clicked" image stays visible until it
            // returns. When no action is set, the image changes back immediately.
            this.BatchImportPatientAction?.Invoke();

            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btn.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.SmartImportNormalEn;
            }
            else
            {
                btn.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.SmartImportNormal;
            }
        }
    }
}
