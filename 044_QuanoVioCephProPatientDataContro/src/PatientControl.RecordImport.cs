/*
 * Handles several import paths in the patient control. The main one, ImportData, reads a data
 * file, or an orthodontic XML through ImportOthoInfoData, into an image header. It then finds or
 * creates the patient by code, gets a treatment stage for the capture date, copies 3D data into
 * the server image folder where the storage type needs it, and saves a FileInfoVO through
 * FileInfoService.CreateImage before rebinding the grid. The record-folder import collects every
 * "info.config" under a chosen folder and hands them to ImoprtPatientRecordNew. Shared fields
 * carry state across calls: ImportRecordLock, ImportDataButtonLock and CreatePatientButtonLock
 * freeze the button icons, and deletePatientId lets a failed import remove the patient it created.
 */
using DevExpress.Utils;
using System.Linq;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Utility.ChnChar;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Components;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.I18N;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.Serialize;
using QuanoVio.CephNex.EntityVO.UserDefine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.PatientDataControl.Properties;
using DevExpress.XtraLayout;
using QuanoVio.CephNex.Common;
using System.Text.RegularExpressions;
using System.Data;
using System.Xml.Linq;
using System.Linq.Expressions;
using Dicom.Imaging;
using System.Globalization;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UtilityTool;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 患者数据控制类
    /// </summary>
    public partial class PatientControl : XtraUserControl
    {
        #region 导入数据

        private void ImportFileInfo(FileInfoVO image, string stageId, string ptId, string destDirName)
        {
            // Clearing the record's Id, the expansion's Id and FileId, and the reference record's
            // ids means none of the source's keys reach CreateImage. The call needs
            // image.RefRecord to be non-null because it is dereferenced here.
            image.IsSynchro = false;
            image.Id = string.Empty;
            // A missing expansion object is created first, because every later step writes into
            // it.
            if (image.FileIpsExpansionVO == null)
                image.FileIpsExpansionVO = new FileIpsExpansionVO();

            image.FileIpsExpansionVO.Id = string.Empty;
            image.FileIpsExpansionVO.FileId = string.Empty;

            image.RefRecord.Id = string.Empty;
            image.RefRecord.PatientId = string.Empty;
            // For an int-based enum, GetHashCode returns the underlying value, so DataSource holds
            // that number as text.
            image.DataSource = DataSourceEnum.LocalImportNo.GetHashCode().ToString();
            image.StageId = stageId; //导入时需要切换患者才会执行，导入不同患者的文件，界面刷新后，原来sstageid是原患者的，绑定图像列表就会绑定到新建疗程（_no）下，而不是这个新患者的frist疗程
            image.PatientId = ptId; //没有指定patientid会造成文件夹名称与数据库不一致（造成找不到）
            // Stored paths are relative to the exported folder and are rebased onto destDirName.
            // For example, destDirName "D:\img\P1" and Path "a.jpg" give "D:\img\P1\a.jpg". If
            // Path is already rooted, Path.Combine returns it unchanged.
            image.Path = Path.Combine(destDirName, image.Path);
            image.Thumbnail = Path.Combine(destDirName, image.Thumbnail);
            // Only non-empty optional paths are rebased, so an empty HistoryPath or AutoSoftline
            // stays empty instead of turning into the bare folder.
            if (!string.IsNullOrEmpty(image.FileIpsExpansionVO.HistoryPath))
            {
                image.FileIpsExpansionVO.HistoryPath = Path.Combine(destDirName, image.FileIpsExpansionVO.HistoryPath);
            }

            if (!string.IsNullOrEmpty(image.FileIpsExpansionVO.AutoSoftline))
            {
                image.FileIpsExpansionVO.AutoSoftline = Path.Combine(destDirName, image.FileIpsExpansionVO.AutoSoftline);
            }
            // The taken date is read after rebasing, so it comes from the file at its new
            // location.
            var dateTime = GetImageTakenDate(image.Path);
            image.PhotingTime = dateTime;
            // The result of CreateImage is not checked here, so a failed insert is silent to the
            // caller.
            FileInfoService.CreateImage(image, config.SystemConfig.IsAutoSyncUpload);
        }




        #region 导入病历

        /// <summary>
        /// 导入病历
        /// </summary>
        private void BtnImportRecord_Click(object sender, EventArgs e)
        {
            // The organization is chosen first. Cancelling that dialog returns before the lock or
            // the pressed icon is set, so nothing needs restoring.
            string organId = null;
            FrmChoiseOrganInfo frm = new FrmChoiseOrganInfo();

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                organId = frm.OrganId;
            }
            else
            {
                return;
            }
            // The lock stays set for the whole import. The hover handlers check locks like this
            // one, so the pressed icon is not swapped while the import runs.
            ImportRecordLock = true;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordClickEn;
            else
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordClick;
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            try
            {
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    DirectoryInfo infoDir = new DirectoryInfo(folderDialog.SelectedPath);
                    // The search is recursive, so every "info.config" at any depth is found and
                    // all of them are passed together in one call.
                    FileInfo[] fileInfo = infoDir.GetFiles("info.config", SearchOption.AllDirectories);
                    if (fileInfo.Count() > 0)
                    {
                        ImoprtPatientRecordNew(fileInfo, organId);
                    }
                    else
                    {
                        XtraMessageBox.Show(I18N.I18N.@_("未找到病历文件夹"), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the folder scan or the import ends up here as a message box,
                // and control then falls through to the restore steps below.
                XtraMessageBox.Show(I18N.I18N.@_("数据导入失败，具体情况为：" + ex.Message), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // These restore steps run after the try/catch on every path: success, "not found", a
            // cancelled folder dialog, or an exception. The button therefore always returns to its
            // normal icon and the lock is cleared.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordNormalEn;
            else
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordNormal;

            ImportRecordLock = false;
        }



        #endregion

        private DialogResult? DataConfim(DataConfirmMessage dataConfirmSrc, DataConfirmMessage dataConfirmDept)
        {
            // Control.Invoke runs DataConfim_Front on the thread that owns this control and waits
            // for it, so this method can be called from a worker thread. The boxed result is
            // unboxed with "as".
            return Invoke(new DataConfimDelegate(DataConfim_Front), dataConfirmSrc, dataConfirmDept) as DialogResult?;
        }

        private DialogResult? DataConfim_Front(DataConfirmMessage dataConfirmSrc, DataConfirmMessage dataConfirmDept)
        {
            DialogResult dialogResult;
            // The confirmation form is shown modally, owned by this control, and disposed as soon
            // as it closes. Only the chosen DialogResult leaves the block.
            using (var form = new LoadDataConfimForm(dataConfirmSrc, dataConfirmDept))
            {
                dialogResult = form.ShowDialog(this);
            }
            return dialogResult;
        }

        /// <summary>
        /// 读取正畸信息XML文件，获取数据信息
        /// </summary>
        /// <param name="othoXmlPath">XML文件路径</param>
        private DataInfo ImportOthoInfoData(string othoXmlPath)
        {
            // The XML root name chooses between two layouts: in OrthodonticsInfo3D,
            // CephLateralPath is a sequence and its first entry is taken; in OrthodonticsInfo, it
            // is a single string. Each layout has three outcomes. With no DicomPath and the
            // lateral flag set, a lateral header is built by hand. A DicomPath containing ".dcm"
            // in any case gives its parent directory. Any other DicomPath is used as the
            // directory. An unknown root name leaves the result null.
            DataInfo dataInfo = null;
            try
            {
                var header = new LvImageHeader();
                string dicomDir = string.Empty;
                var doc = XDocument.Load(othoXmlPath);
                if (doc.Root.Name.ToString() == "OrthodonticsInfo3D")
                {
                    var info3D = LvXmlSerializer.Deserialize<OrthodonticsInfo3D>(othoXmlPath);
                    if (string.IsNullOrEmpty(info3D.DicomPath))
                    {
                        if (info3D.bCephLateral && info3D.CephLateralPath != null)
                        {
                            header.PatientInfo.PatientUID = info3D.PatientID;
                            header.PatientInfo.PatientAge = (int)info3D.Age;
                            // The patient counts as male when Gender equals the translated "男" or
                            // the literal "M". Every other value, including null, gives female.
                            header.PatientInfo.PatientIsMale = info3D.Gender == I18N.I18N.@_("男") || info3D.Gender == "M";
                            header.PatientInfo.PatientName = info3D.Name;
                            header.PatientInfo.ImageDir = info3D.CephLateralPath.First();
                            if (!string.IsNullOrEmpty(info3D.StudyDateTime))
                            {
                                try
                                {
                                    // StudyDateTime must be eight digits in year-month-day order.
                                    // A parse failure is swallowed, which leaves CheckTime at its
                                    // default. ImportData treats that default as "no capture time"
                                    // and uses the current time.
                                    header.CheckTime = DateTime.ParseExact(info3D.StudyDateTime, "yyyyMMdd", CultureInfo.CurrentCulture);
                                }
                                catch
                                {
                                }
                            }
                            // A hand-built header is tagged as a DICOM file with 3D data and a
                            // lateral ceph scan. ImportData later sends a header like this to its
                            // File3dDcm branch, which copies the single file.
                            header.DataStorageType = LvDataStorageType.File3dDcm;
                            header.DataType = LvDataType.Data3D;
                            header.ScanType = GeneralScanType.CephLateral;
                            dataInfo = new DataInfo() { DataImageHeader = header, DataType = FileGroup.CephLateral };
                        }
                    }
                    else if (info3D.DicomPath.ToLower().Contains(".dcm"))
                    {
                        // For example, "C:\scan\001.DCM" lowercases to contain ".dcm", so dicomDir
                        // becomes "C:\scan" and the whole series in that folder is loaded.
                        dicomDir = Path.GetDirectoryName(info3D.DicomPath);
                    }
                    else
                    {
                        dicomDir = info3D.DicomPath;
                    }
                }
                else if (doc.Root.Name.ToString() == "OrthodonticsInfo")
                {
                    var info = LvXmlSerializer.Deserialize<OrthodonticsInfo>(othoXmlPath);
                    if (string.IsNullOrEmpty(info.DicomPath))
                    {
                        if (info.bCephLateral && !string.IsNullOrEmpty(info.CephLateralPath))
                        {
                            header.PatientInfo.PatientUID = info.PatientID;
                            header.PatientInfo.PatientAge = (int)info.Age;
                            header.PatientInfo.PatientIsMale = info.Gender == I18N.I18N.@_("男") || info.Gender == "M";
                            header.PatientInfo.PatientName = info.Name;
                            header.PatientInfo.ImageDir = info.CephLateralPath;
                            if (!string.IsNullOrEmpty(info.StudyDateTime))
                            {
                                try
                                {
                                    header.CheckTime = DateTime.ParseExact(info.StudyDateTime, "yyyyMMdd", CultureInfo.CurrentCulture);
                                }
                                catch
                                {
                                }
                            }
                            header.DataStorageType = LvDataStorageType.File3dDcm;
                            header.DataType = LvDataType.Data3D;
                            header.ScanType = GeneralScanType.CephLateral;
                            dataInfo = new DataInfo() { DataImageHeader = header, DataType = FileGroup.CephLateral };
                        }
                    }
                    else if (info.DicomPath.ToLower().Contains(".dcm"))
                    {
                        dicomDir = Path.GetDirectoryName(info.DicomPath);
                    }
                    else
                    {
                        dicomDir = info.DicomPath;
                    }
                }

                // dicomDir is only filled when DicomPath was given, and in that case no header was
                // built by hand, so the two sources never compete. Only the first loaded item is
                // returned. A missing directory or an empty load leaves the result null.
                if (!string.IsNullOrEmpty(dicomDir) && Directory.Exists(dicomDir))
                {
                    var dataItems = DataManager.LoadDataItem(dicomDir, null, null);
                    if (dataItems != null && dataItems.Count > 0)
                    {
                        dataInfo = dataItems.First();
                    }
                }
                // The XML file is deleted only when every earlier step succeeded. If an exception
                // is thrown earlier, the file stays on disk.
                File.Delete(othoXmlPath);
            }
            catch (Exception ex)
            {
                // On error the user sees the message and the method returns whatever dataInfo
                // held, usually null. ImportData treats null as nothing to import.
                XtraMessageBox.Show(I18N.I18N.@_("数据导入失败，请确保数据目录符合要求" + ex.Message), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return dataInfo;
        }


        public void RefreshPatientImages(string imageId, string newId, string filePath, string thumilpath, Dictionary<string, string> otherParams = null)
        {
            // The image is looked up by id in imagePathList. An unknown id returns without
            // touching anything, including the grid.
            var image = imagePathList.FirstOrDefault(m => m.Id == imageId);
            if (image == null)
                return;

            // The business type decides whether a new record is created. With no otherParams it is
            // Original. With otherParams it becomes Mosaic only when IsMosaic ends up true, and
            // otherwise it stays null. Only Original leads to a new record, so both Mosaic and
            // null skip straight to the rebind.
            int? businessType = null;
            if (otherParams != null)
            {
                if (otherParams.ContainsKey("isMosaic"))
                    image.IsMosaic = Convert.ToBoolean(otherParams["isMosaic"]);

                if (image.IsMosaic == true)
                    businessType = FileBusinessType.Mosaic.GetHashCode();
            }
            else
            {
                businessType = FileBusinessType.Original.GetHashCode();
            }

            var patientData0 = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
            if (businessType == FileBusinessType.Original.GetHashCode())
            {
                // The existing record is cloned rather than changed. The clone gets the new id and
                // paths, a hash and thumbnail computed from filePath, and an empty expansion id,
                // so CreateImage inserts it as a separate record next to the source.
                var tmpImagInfo = image.Clone();
                tmpImagInfo.Id = newId;
                tmpImagInfo.Path = filePath;
                tmpImagInfo.Thumbnail = thumilpath;
                tmpImagInfo.LocalMosaicThumbnail = null;
                tmpImagInfo.Md5 = ImageUtils.GetHashString(filePath);
                // The thumbnail is generated from filePath and written to the path passed as
                // thumilpath.
                ImageUtils.GetThumbnailImage(filePath, tmpImagInfo.Thumbnail);
                if (tmpImagInfo.FileIpsExpansionVO != null)
                    tmpImagInfo.FileIpsExpansionVO.Id = null;
                var ret = FileInfoService.CreateImage(tmpImagInfo, config.SystemConfig.IsAutoSyncUpload);
                if (!ret.Success)
                {
                    // When creation fails, the service's error message is shown and the method
                    // returns before the rebind, so the list stays as it was.
                    XtraMessageBox.Show(I18N.I18N.@_(ret.Error.message), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                tmpImagInfo.Id = ret.ResultInfo;
            }
            // The image list is rebound on every path that gets this far, so an edited mosaic flag
            // shows even when no record was created.
            BindPatientImages();
        }
        #endregion

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="dataPath">数据路径</param>
        public void ImportData(string dataPath)
        {
            try
            {
                // deletePatientId is reset at the start, so the catch block can only delete a
                // patient that this call created.
                deletePatientId = null;

                #region 检查文件是否存在
                LvImageHeader dataHeader = null;
                FileGroup fileGroup = FileGroup.CephLateral;
                string strExpand = string.Empty;
                string strSeriesUID = string.Empty;
                // An XML path goes through ImportOthoInfoData. Any other existing file is read by
                // DataManager.LoadFileNew, which also returns the file group, extension and series
                // UID.
                if (File.Exists(dataPath))
                {
                    FileInfo fileInfo = new FileInfo(dataPath);
                    if (fileInfo.Extension == ".xml")
                    {
                        var dataInfo = ImportOthoInfoData(dataPath);
                        if (dataInfo != null)
                        {
                            dataHeader = dataInfo.DataImageHeader;
                            fileGroup = dataInfo.DataType;
                            strExpand = dataInfo.FileExpand;
                            strSeriesUID = dataInfo.SeriesUID;
                        }
                    }
                    else
                    {
                        dataHeader = DataManager.LoadFileNew(dataPath, out fileGroup, out strExpand, out strSeriesUID);
                    }
                }
                else
                {

                    XtraMessageBox.Show(I18N.I18N.@_("文件不存在"), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A null header ends the import silently; no message is shown.
                if (dataHeader == null)
                    return;
                #endregion
                // Characters that are unsafe in a folder name, plus full-width Chinese
                // punctuation, become "-" so the UID can later be joined into the patient image
                // folder path. A patient this import created holds the replaced value as its Code,
                // one entered by hand the UID as typed: the lookup tries the typed UID first.
                var codeUID = dataHeader.PatientInfo.PatientUID;
                var reqPatientUID = Regex.Replace(dataHeader.PatientInfo.PatientUID, "([,]|[.]|[<]|[>]|[|]|[/]|[\\\\]|[;]|[:]|[(]|[)]|[[]|[]]|[{]|[}]|[<]|[>]|[*]|[\\^]|[\"]|[']|[《]|[》]|[，]|[。]|[“]|[”]|[？]|[【]|[】]|[、]|[·])", "-");
                dataHeader.PatientInfo.PatientUID = reqPatientUID;
                // For example, a typed UID "A.1" becomes "A-1". If no patient has the code "A.1",
                // the lookup below uses "A-1".
                if (PatientService.GetPatientCount(codeUID).ResultInfo == 0)
                    codeUID = reqPatientUID;
                #region 检查病例是否已存在存在，存在则获取病例，否则创建病例
                // The count is taken again with the chosen code, so hasPatient reflects whichever
                // form of the UID actually matched.
                var hasPatient = PatientService.GetPatientCount(codeUID).ResultInfo > 0;
                string patientId;
                if (!hasPatient)
                {
                    //解决导入后的病例，发送前后病例号会变的问题
                    patientId = SnowIdHelper.SnowId;
                }
                else
                {
                    //病历号唯一
                    var listPatient = PatientService.GetPatientByCode(codeUID);
                    // Codes are treated as unique, so the first match's id is used. A null service
                    // result gives a null patientId.
                    patientId = listPatient == null ? null : listPatient.ResultInfo?.FirstOrDefault()?.Id;
                }
                #endregion

                // The name goes through the same character replacement, because it becomes part of
                // the patient folder name in the 3D branches below.
                var reqPatientName = Regex.Replace(dataHeader.PatientInfo.PatientName, "([,]|[.]|[<]|[>]|[|]|[/]|[\\\\]|[;]|[:]|[(]|[)]|[[]|[]]|[{]|[}]|[<]|[>]|[*]|[\\^]|[\"]|[']|[《]|[》]|[，]|[。]|[“]|[”]|[？]|[【]|[】]|[、]|[·])", "-");
                dataHeader.PatientInfo.PatientName = reqPatientName;

                // The id of a new patient is recorded before the patient is created. If a later
                // step throws, the catch block deletes that patient again, while an existing
                // patient is never deleted.
                deletePatientId = hasPatient ? null : patientId;
                var thePatient = new PatientVO();
                if (!hasPatient)
                {
                    // This is the already-replaced UID, because it was written back into the
                    // header above, so a new patient's Code never holds the typed form.
                    var thePatID = dataHeader.PatientInfo.PatientUID;
                    thePatient.Id = patientId;
                    thePatient.Address = string.Empty;
                    thePatient.DentalAge = 1;
                    if (dataHeader.PatientInfo.PatientBirth != null)
                        thePatient.Birthday = dataHeader.PatientInfo.PatientBirth.Value;

                    if (thePatient.Age >= 0)
                    {
                        // DentalAge is 2 when Age, as the entity reports it, is above 12, and 1
                        // otherwise. For example, 13 gives 2 and 12 gives 1. A negative Age keeps
                        // the default of 1.
                        thePatient.DentalAge = thePatient.Age > 12 ? 2 : 1;
                    }

                    // The registration time takes the capture time when the header carries one;
                    // DateTime.MinValue counts as missing.
                    if (dataHeader.CheckTime != DateTime.MinValue)
                    {
                        thePatient.Tegistrationtime = dataHeader.CheckTime;
                    }
                    else
                    {
                        thePatient.Tegistrationtime = DateTime.Now;
                    }

                    thePatient.Visittime = DateTime.Now;
                    // PatientIsMale is nullable and read with .Value, so a header without a gender
                    // value throws here, and the catch block below reports the error.
                    thePatient.Sex = dataHeader.PatientInfo.PatientIsMale.Value ? PatientGender.Male.GetHashCode() : PatientGender.FeMale.GetHashCode();
                    thePatient.PatientName = dataHeader.PatientInfo.PatientName;
                    thePatient.Code = thePatID;
                    thePatient.Tel = dataHeader.PatientInfo.CellPhone;
                    thePatient.Remarks = dataHeader.Comment;
                    thePatient.FirstDoctorId = dataHeader.PatientInfo.Doctor;
                    thePatient.MedicalHistory = string.Empty;
                    thePatient.Allergies = string.Empty;
                    thePatient.FamilyMedical = string.Empty;
                    thePatient.MajorDoctorId = GlobalVariable.CerphNexUserId;
                    thePatient.MajorDoctorName = GlobalVariable.CerphNexUserName;
                    // The search keyword is built from the first letters of the patient name,
                    // using PinyinHelper.
                    thePatient.Keyword = PinyinHelper.ConvertToFirstSpell(thePatient.PatientName);
                    PatientService.CreatePatient(thePatient, true, null, false, null);
                }

                // The oral photograph type is only the fallback. The CT, head-scan and panorama
                // checks below override it.
                ImageTypeEnum type = ImageTypeEnum.PhotographsOfOral;

                DateTime takeTime = DateTime.Now;
                if (dataHeader.CheckTime != DateTime.MinValue)
                {
                    takeTime = Convert.ToDateTime(dataHeader.CheckTime);
                }
                var stage = PatientInfoGeneral.GetTreatmentStage(takeTime.Date, patientId);//让程序自己来进行处理，如果该时间没有疗程，则新建，对于导入DB来说，是必须疗程的，所以根据拍摄日期作为起始时间来建立临时疗程是合理的
                // Without a stage there is nowhere to attach the image, so the import stops here
                // without rebinding the grid.
                if (stage == null)
                    return;

                // For the TireLateral group, the extension decides the data type. "CT" in any case
                // sets the CT image type and the CT data type; anything else forces Data3D. This
                // overrides the data type that came with the header.
                if (fileGroup == FileGroup.TireLateral)
                {
                    if (strExpand.ToUpper() == "CT")
                    {
                        type = ImageTypeEnum.TooIuchOneCent;
                        dataHeader.DataType = LvDataType.DataCT;
                    }
                    else
                        dataHeader.DataType = LvDataType.Data3D;
                }

                // The scan-type checks run after the CT check, so a CT file from a head scan gets
                // the head image type while its DataType stays CT. ScanType must have a value, or
                // .Value throws.
                if (dataHeader.ScanType.Value.IsHeadScan())
                {
                    type = ImageTypeEnum.PhotographsOfHead;
                }
                else if (dataHeader.ScanType.Value.IsPanoScan())
                {
                    type = ImageTypeEnum.PhotographsOfPanorama;
                }

                // An ImageDir with an extension is treated as a file and replaced by its folder.
                // One without an extension is used as it is. For example, "D:\x\s.dcm" gives
                // "D:\x", and "D:\x\series" stays unchanged.
                var imageDir = string.IsNullOrEmpty(Path.GetExtension(dataHeader.PatientInfo.ImageDir)) ?
                       dataHeader.PatientInfo.ImageDir : Path.GetDirectoryName(dataHeader.PatientInfo.ImageDir);
                string imagePath = string.Empty;

                // DateTime.Parse("0001-01-01") equals DateTime.MinValue, so this is the same
                // "capture time missing" test used above.
                DateTime checkTime = (dataHeader.CheckTime > DateTime.Parse("0001-01-01")) ? dataHeader.CheckTime : DateTime.Now;
                // One new id serves both as the record id and as the last folder level when 3D
                // data is copied, so every import gets its own folder.
                var id = SnowIdHelper.SnowId;
                // In the CT branch nothing is copied. The record points at the source directory,
                // or at the parent folder when ImageDir is a file. The thumbnail is expected as
                // "thumbnail.jpg" there. When neither the directory nor the file exists, both
                // paths are built from an empty folder.
                if (dataHeader.DataType == LvDataType.DataCT)
                {
                    var path = dataHeader.PatientInfo.ImageDir;
                    string imagePathTmp = string.Empty;
                    if (Directory.Exists(path))
                    {
                        imagePathTmp = path;
                    }
                    else if (File.Exists(path))
                    {
                        imagePathTmp = Path.GetDirectoryName(path);
                    }
                    imagePath = Path.Combine(imagePathTmp, "thumbnail.jpg");
                    var file = new FileInfoVO()
                    {
                        Id = id,
                        Path = imagePathTmp,
                        Filename = Path.GetFileName(path),
                        Thumbnail = imagePath,
                        PhotingTime = checkTime,
                        Type = type.GetHashCode(),
                        FileGroup = (int)fileGroup
                    };
                    file.DataSource = DataSourceEnum.LocalImportNo.GetHashCode().ToString();
                    file.Createtime = checkTime;
                    // The thumbnail hash is only a fallback; a non-empty series UID replaces it
                    // just below.
                    file.Md5 = ImageUtils.GetHashString(imagePath);
                    file.Expand = strExpand.ToUpper();
                    file.PatientId = patientId;
                    file.StageId = stage.Id;
                    if (!string.IsNullOrEmpty(strSeriesUID))
                        file.Md5 = strSeriesUID;
                    // When ImageDir names a real file, its extension replaces the uppercased group
                    // extension.
                    if (File.Exists(path))
                        file.Expand = Path.GetExtension(path);
                    file.FileIpsExpansionVO = new FileIpsExpansionVO()
                    {
                        HistoryPath = string.Empty,
                        Is3d = true,
                        Current = dataHeader.Current,
                        Voltage = dataHeader.Voltage

                    };

                    FileInfoService.CreateImage(file, config.SystemConfig.IsAutoSyncUpload);
                }
                else if (dataHeader.DataType == LvDataType.Data3D)
                {
                    string dataPathTmp = string.Empty;
                    string imagePathTmp = string.Empty;
                    string ext = string.Empty;
                    string filename = System.IO.Path.GetFileName(dataHeader.PatientInfo.ImageDir);

                    // File3d and Dicom3d data are copied into
                    // ServerImagePath\<name><UID>\image\<id>. The name part keeps only letters and
                    // digits, so "ab c-1" with UID "A-1" gives the folder "abc1A-1". Only the
                    // top-level files of imageDir are copied, and existing targets are
                    // overwritten.
                    if (dataHeader.DataStorageType == LvDataStorageType.File3d || dataHeader.DataStorageType == LvDataStorageType.Dicom3d)
                    {
                        string patientDataPathFileName = new string(dataHeader.PatientInfo.PatientName.ToCharArray().Where(c => char.IsLetterOrDigit(c)).ToArray());
                        string dataDirName = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patientDataPathFileName + dataHeader.PatientInfo.PatientUID, "image", id);
                        #region 创建图像文件夹
                        if (!Directory.Exists(dataDirName))
                        {
                            Directory.CreateDirectory(dataDirName);
                        }
                        #endregion
                        //复制三维数据文件
                        foreach (var sourceFile in Directory.GetFiles(imageDir))
                        {
                            var target = Path.Combine(dataDirName, Path.GetFileName(sourceFile));
                            File.Copy(sourceFile, target, true);
                        }

                        dataPathTmp = Path.Combine(dataDirName, filename);
                        imagePath = Path.Combine(dataDirName, "thumbnail.jpg");
                        // The record path becomes the copied folder when the copy target is a
                        // directory, or its parent when it is a file. If neither exists, the path
                        // stays empty.
                        if (Directory.Exists(dataPathTmp))
                        {
                            imagePathTmp = dataPathTmp;
                        }
                        else if (File.Exists(dataPathTmp))
                        {
                            imagePathTmp = Path.GetDirectoryName(dataPathTmp);
                        }
                        ext = strExpand.ToUpper();
                    }
                    else if (dataHeader.DataStorageType == LvDataStorageType.File3dDcm)
                    {
                        #region 文件夹名
                        // For File3dDcm only the single file named by ImageDir is copied, into a
                        // folder of the same shape, and that file also serves as the thumbnail.
                        // File.Copy is called without overwrite, which relies on the id folder
                        // being new.
                        string patientDataPathFileName = new string(dataHeader.PatientInfo.PatientName.ToCharArray().Where(c => char.IsLetterOrDigit(c)).ToArray());
                        string patientDirName = Path.Combine(SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath, patientDataPathFileName + dataHeader.PatientInfo.PatientUID, "image", id);
                        #region 创建当前病例文件夹
                        if (!Directory.Exists(patientDirName))
                        {
                            Directory.CreateDirectory(patientDirName);
                        }
                        #endregion

                        #endregion

                        dataPathTmp = Path.Combine(patientDirName, filename);
                        imagePath = dataPathTmp;
                        File.Copy(dataHeader.PatientInfo.ImageDir, dataPathTmp);
                        imagePathTmp = dataPathTmp;
                        ext = Path.GetExtension(dataPathTmp);
                    }
                    else
                    {
                        // Any other storage type is not copied. The record refers to the source
                        // file, with "thumbnail.jpg" expected in the same folder.
                        dataPathTmp = dataHeader.PatientInfo.ImageDir;
                        imagePath = Path.Combine(Path.GetDirectoryName(dataHeader.PatientInfo.ImageDir), "thumbnail.jpg");
                        imagePathTmp = dataPathTmp;
                        ext = Path.GetExtension(dataPathTmp);
                    }

                    var file = new FileInfoVO()
                    {
                        Id = id,
                        Path = imagePathTmp,
                        Filename = Path.GetFileName(dataPathTmp),
                        Thumbnail = imagePath,
                        Type = type.GetHashCode(),
                        FileGroup = (int)fileGroup
                    };
                    file.DataSource = DataSourceEnum.LocalImportNo.GetHashCode().ToString();
                    file.Createtime = checkTime;
                    file.PhotingTime = checkTime;
                    // The hash is taken from the stored data path. When that path is a real file,
                    // its own extension then replaces ext.
                    file.Md5 = ImageUtils.GetHashString(dataPathTmp);
                    file.Expand = ext;
                    file.PatientId = patientId;
                    file.StageId = stage.Id;
                    if (File.Exists(dataPathTmp))
                        file.Expand = Path.GetExtension(dataPathTmp);
                    // This branch marks the expansion as not 3D, while the CT branch above sets
                    // Is3d to true.
                    file.FileIpsExpansionVO = new FileIpsExpansionVO() { HistoryPath = string.Empty, Is3d = false };
                    FileInfoService.CreateImage(file, config.SystemConfig.IsAutoSyncUpload);
                }

                // The patient grid is rebound only after a successful save, so a new patient or
                // new image shows in the list.
                BindGridMain();
            }
            catch (Exception ex)
            {
                // Rollback after a failure: a patient created by this call is deleted. The
                // import-data button gets its normal icon back and its lock is cleared before the
                // error is shown.
                if (!string.IsNullOrEmpty(deletePatientId))
                    PatientService.DeletePatient(deletePatientId);
                if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                    btnLoadDatafromXmls.ImageOptions.Image = Resources.ImportDataNormalEn;
                else
                    btnLoadDatafromXmls.ImageOptions.Image = Resources.ImportDataNormal;

                ImportDataButtonLock = false;
                XtraMessageBox.Show(I18N.I18N.@_("数据导入失败，具体情况为：" + ex.Message), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 鼠标悬停在添加病例按钮上事件
        /// </summary>
        private void buttonCreatePatient_MouseEnter(object sender, EventArgs e)
        {
            // While the create-patient lock is set, hover events are ignored, so an icon set for a
            // running operation is not overwritten.
            if (CreatePatientButtonLock)
            {
                return;
            }
            // The handler expects to be attached to a SimpleButton; the cast gives null for any
            // other sender.
            var btnIcon = sender as SimpleButton;
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                btnIcon.ImageOptions.Image = Resources.CreatePatientEnterEn;
            else
                btnIcon.ImageOptions.Image = Resources.CreatePatientEnter;
        }

        /// <summary>
        /// 鼠标离开添加病例按钮上事件
        /// </summary>
        private void buttonCreatePatient_MouseLeave(object sender, EventArgs e)
        {
            if (CreatePatientButtonLock)
            {
                return;
            }
            var btnIcon = sender as SimpleButton;
            // Leaving the button restores the normal icon in the configured language, which
            // mirrors the enter handler above.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                btnIcon.ImageOptions.Image = Resources.CreatePatientNormalEn;
            else
                btnIcon.ImageOptions.Image = Resources.CreatePatientNormal;
        }

        /// <summary>
        /// 鼠标悬停在导入数据按钮上事件
        /// </summary>
        private void btnLoadDatafromXmls_MouseEnter(object sender, EventArgs e)
        {
            // The import-data lock gates hover swaps the same way. ImportData's catch block clears
            // it when an import fails.
            if (ImportDataButtonLock)
            {
                return;
            }
            var btnIcon = sender as SimpleButton;
            // The English or default hover icon is chosen from the configured culture, in the same
            // way as the create-patient button.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.En)
                btnIcon.ImageOptions.Image = Resources.ImportDataEnterEn;
            else
                btnIcon.ImageOptions.Image = Resources.ImportDataEnter;
        }

    }
}
