/*
 * Saves a CT-derived lateral or frontal image into the image store and database, and keeps the
 * detail query filters (dates, age limits, tags) consistent. Each save takes the first file of the
 * source folder in sorted order. It copies the whole folder under the configured server image path
 * next to a new thumbnail. It then repoints an existing image of that type, reclaims an
 * uncategorized image already at the copied path, or creates a new record. The filter handlers
 * clamp each bound against the other, and clearing resets every filter before the grid is rebound.
 */
namespace QuanoVio.CephPro.PatientDataControl
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraWaitForm;
    using I18N;
    using QuanoVio.CephNex.Common.Helper;
    using QuanoVio.CephNex.Common.Result;
    using QuanoVio.CephNex.Components;
    using QuanoVio.CephNex.EntityVO;
    using QuanoVio.CephNex.LocalEntity;
    using QuanoVio.CephNex.Service;
    using QuanoVio.CephPro.CloudDiagnosis;
    using QuanoVio.CephPro.CloudStore;
    using QuanoVio.CephPro.Config;
    using QuanoVio.CephPro.Entity;
    using QuanoVio.CephPro.Entity.PatientManage;
    using QuanoVio.CephPro.UserCenter;
    using QuanoVio.CephPro.Utility;
    using TelteRel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using UtilityTool;


    public partial class PatientControl : XtraUserControl
    {
        /// <summary>
        /// 保存座位CT生成的侧貌图
        /// </summary>
        /// <param name="recordId">记录Id</param>
        /// <param name="path">图片路径</param>
        /// <param name="spacing">像素间距</param>
        public void DoSaveCTGenerateLateralImage(string recordId, string path, float spacing)
        {
            // Nothing is saved when either argument is empty, and a source folder that does not
            // exist is only created, so the call ends without recording anything.
            if (string.IsNullOrEmpty(recordId) || string.IsNullOrEmpty(path))
            {
                return;
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return;
            }
            ///獲取拍攝記錄信息
            var result = StageService.GetRecordById(recordId);
            // A failed record lookup is reported with the service's localized message, and the
            // save stops before any file is copied.
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            StageVO stage =result.ResultInfo;
            // A successful lookup that returns no record ends the call silently.
            if (stage != null)
            {
                // Files are sorted by full path as plain strings, so with 001.jpg and 002.jpg the
                // first becomes the recorded and thumbnailed image. An empty folder makes First
                // throw, which the catch below reports.
                var files = Directory.GetFiles(path).OrderBy(i => i).ToArray();
                try
                {
                    var imageString = files.First();
                    // The patient comes from the focused grid row, not from the record. Its name
                    // followed by its code forms the folder under ServerImagePath that holds the
                    // image and thumbnail subfolders for this record id.
                    PatientVO patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
                    //先以创建时间算
                    DateTime fileTime = File.GetCreationTime(imageString);
                    string clinicpath = Path.Combine(SystemConfigService.GetSystemConfig().ResultInfo.ServerImagePath, patient.PatientName + patient.Code);
                    string storePath = Path.Combine(clinicpath, "image", stage.Id);
                    string storePath2 = Path.Combine(clinicpath, "thumbnail", stage.Id);
                    if (!Directory.Exists(storePath2))
                    {
                        Directory.CreateDirectory(storePath2);//创建文件夹
                    }
                    if (!Directory.Exists(storePath))
                    {
                        Directory.CreateDirectory(storePath);//创建文件夹
                    }
                    // The whole source folder is copied under the record's image folder and keeps
                    // its own folder name, so the stored image path is serverPath plus the chosen
                    // file's name.
                    string serverPath = Path.Combine(storePath, Path.GetFileName(path));
                    //复制文件夹
                    DirectoryCopy(path, serverPath, true);
                    // The id from SnowIdHelper names the thumbnail and, if a new record is
                    // created, also becomes that record's Id.
                    string uid = SnowIdHelper.SnowId;
                    string smallUrl = Path.Combine(storePath2, "thumbnail" + uid + ".jpg");
                    ImageUtils.GetThumbnailImage(imageString, smallUrl);
                    //插入数据到数据库
                    FileInfoVO file =null;
                    // Only the first image of this record whose Type equals the integer value of
                    // CTGenerateLateralImage is considered; GetHashCode on an int-based enum
                    // yields that underlying value.
                    FileInfoVO imgInfoVO = FileInfoService.GetImagesByRecordID(stage.Id).ResultInfo.Find(i => i.Type == ImageTypeEnum.CTGenerateLateralImage.GetHashCode());
                    if (imgInfoVO!= null)
                    {
                        // A record that itself came from DICOM import is reused in place and
                        // pointed at the new copy; its spacing is set from the spacing argument.
                        if (imgInfoVO.DataSource == DataSourceEnum.DicomImport.GetHashCode().ToString())
                        {                            
                            imgInfoVO.Path = Path.Combine(serverPath, Path.GetFileName(imageString));                           
                            imgInfoVO.Thumbnail = smallUrl;
                            imgInfoVO.Createtime = fileTime;
                            imgInfoVO.FileIpsExpansionVO.HistoryPath = string.Empty;
                            imgInfoVO.FileIpsExpansionVO.XSpacing = spacing;
                            imgInfoVO.FileIpsExpansionVO.YSpacing = spacing;
                            file = imgInfoVO;
                        }
                        else
                        {
                            // An existing lateral image from another source is detached: it
                            // becomes uncategorized with no record id. It is saved only by the
                            // UpdateImage call after this branch, once the replacement has been
                            // handled.
                            imgInfoVO.Type = ImageTypeEnum.UncategorizedImages.GetHashCode();
                            imgInfoVO.StageId = String.Empty;

                            // A previously uncategorized image whose path equals the copied file
                            // is reclaimed as this record's lateral image, rather than adding a
                            // second entry for the same file.
                            List<FileInfoVO> imgInfoVOs = FileInfoService.GetUncategorizedImages(stage.PatientId).ResultInfo;
                            string imagePath= Path.Combine(serverPath, Path.GetFileName(imageString));
                            FileInfoVO imageObj = imgInfoVOs.Find(m => m.Path == imagePath);
                            if (imageObj != null)
                            {
                                imageObj.Type = ImageTypeEnum.CTGenerateLateralImage.GetHashCode();
                                imageObj.Thumbnail = smallUrl;
                                imageObj.Createtime = fileTime;
                                imageObj.StageId = stage.Id;
                                imageObj.FileIpsExpansionVO.HistoryPath = string.Empty;
                                imageObj.FileIpsExpansionVO.XSpacing = spacing;
                                imageObj.FileIpsExpansionVO.YSpacing = spacing;
                                FileInfoService.UpdateImage(imageObj);

                                file = imageObj;
                            }
                        }
                        // This saves imgInfoVO from either branch, whether it is the repointed
                        // DICOM-import record or the detached one.
                        FileInfoService.UpdateImage(imgInfoVO);
                    }
                    else
                    {

                        // When the record has no lateral image, an uncategorized image at the
                        // copied path is reclaimed. This branch writes no spacing, so the
                        // reclaimed record keeps its existing spacing values.
                        List<FileInfoVO> imgInfoVOs = FileInfoService.GetUncategorizedImages(stage.PatientId).ResultInfo;
                        string imagePath = Path.Combine(serverPath, Path.GetFileName(imageString));
                        var imageObj = imgInfoVOs.Find(m => m.Path == imagePath);
                        if (imageObj != null)
                        {
                            imageObj.Type = ImageTypeEnum.CTGenerateLateralImage.GetHashCode();
                            imageObj.Thumbnail = smallUrl;
                            imageObj.Createtime = fileTime;
                            imageObj.StageId = stage.Id;
                            imageObj.FileIpsExpansionVO.HistoryPath = string.Empty;
                            FileInfoService.UpdateImage(imageObj);
                            file = imageObj;
                        }
                    }
                    // A new record is created only when no existing record was reused or
                    // reclaimed; this path stores the spacing argument, used for both axes.
                    if (file == null)
                    {
                        // Filename, Md5 and Expand are all derived from the copied file, so the
                        // hash is computed on the server copy rather than the source.
                        file = new FileInfoVO
                        {
                            Id = uid,
                            Path = Path.Combine(serverPath, Path.GetFileName(imageString)),
                            Filename = Path.GetFileName(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            Thumbnail = smallUrl,
                            Type = ImageTypeEnum.CTGenerateLateralImage.GetHashCode(),
                            FileGroup = (int)FileGroup.Jpg,
                            DataSource = DataSourceEnum.DicomImport.GetHashCode().ToString(),
                            Createtime = fileTime,
                            PhotingTime = fileTime,
                            Md5 = ImageUtils.GetHashString(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            Expand = Path.GetExtension(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            PatientId = patient.Id,
                            StageId = recordId
                        };
                        
                        FileIpsExpansionVO fileObj = new FileIpsExpansionVO();
                        fileObj.HistoryPath = string.Empty;
                        fileObj.XSpacing = spacing;
                        fileObj.YSpacing = spacing;
                        fileObj.Is3d = false;
                        file.FileIpsExpansionVO = fileObj;
                        FileInfoService.CreateImage(file, config.SystemConfig.IsAutoSyncUpload);
                    }
                   
                    // The image list is rebound before the image is opened, so the grid already
                    // shows the saved record.
                    BindPatientImages();
                    #region 打开数据库中的图片
                    // The clones are trimmed so the opener receives the patient with only this
                    // record, and the record with only the saved image. The lists on the original
                    // objects are left unchanged.
                    PatientVO jumpPatient = patient.Clone();
                    StageVO jumpRecord = stage.Clone();
                    FileInfoVO jumpImage = file.Clone();
                    jumpRecord.Images = new List<FileInfoVO> { jumpImage };
                    jumpPatient.Records = new List<StageVO>() { jumpRecord };
                    OpenImageAction?.Invoke(jumpPatient, null);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception, including an empty source folder or a failed copy, is shown
                    // with its message instead of propagating to the caller.
                    XtraMessageBox.Show(I18N._("保存CT生成图失败") + ":" + ex.Message, I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 保存座位CT生成的正面像
        /// </summary>
        /// <param name="recordId">记录Id</param>
        /// <param name="path">图片路径</param>
        /// <param name="spacing">像素间距</param>
        public void DoSaveCTGenerateFrontImage(string recordId, string path, float spacing)
        {
            // Uses the same guards as the lateral save: empty arguments end the call, and a
            // missing source folder is created with nothing saved.
            if (string.IsNullOrEmpty(recordId) || string.IsNullOrEmpty(path))
            {
                return;
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return;
            }
            ///獲取拍攝記錄信息
            StageVO stage = StageService.GetRecordById(recordId).ResultInfo;
            if (stage != null)
            {
                var files = Directory.GetFiles(path).OrderBy(i => i).ToArray();
                try
                {
                    var imageString = files.First();
                    PatientVO patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);

                    // A GUID string names the thumbnail and becomes the Id of any new record.
                    string uuid = System.Guid.NewGuid().ToString();
                    DateTime fileTime = File.GetCreationTime(imageString);

                    string clinicpath = Path.Combine(SystemConfigService.GetSystemConfig().ResultInfo.ServerImagePath, patient.PatientName + patient.Code);
                    string storePath = Path.Combine(clinicpath, "image", stage.Id);
                    string storePath2 = Path.Combine(clinicpath, "thumbnail", stage.Id);
                    // Only the thumbnail folder is created here; the image folder is not created
                    // before DirectoryCopy runs.
                    if (!Directory.Exists(storePath2))
                    {
                        Directory.CreateDirectory(storePath2);//创建文件夹
                    }
                    string serverPath = Path.Combine(storePath, Path.GetFileName(path));
                    //复制文件夹
                    DirectoryCopy(path, serverPath, true);

                    string smallUrl = Path.Combine(storePath2, "thumbnail" + uuid + ".jpg");
                    ImageUtils.GetThumbnailImage(imageString, smallUrl);
                    //插入数据到数据库
                    FileInfoVO file = null;
                    // The front image is matched by the CTGenerateMainImage type, and the branches
                    // mirror the lateral save. No reuse path writes HistoryPath or spacing, so
                    // only a newly created record stores the spacing argument.
                    FileInfoVO imgInfoVO = FileInfoService.GetImagesByRecordID(stage.Id).ResultInfo.Find(i => i.Type == ImageTypeEnum.CTGenerateMainImage.GetHashCode());
                    if (imgInfoVO!=null)
                    {
                        if (imgInfoVO.DataSource == DataSourceEnum.DicomImport.GetHashCode().ToString())
                        {
                            imgInfoVO.Path = Path.Combine(serverPath, Path.GetFileName(imageString));
                            imgInfoVO.Thumbnail = smallUrl;
                            imgInfoVO.Createtime = fileTime;
                            file = imgInfoVO;
                        }
                        else
                        {
                            // The old main image is demoted to uncategorized and detached from the
                            // record, then saved by the UpdateImage call after this branch.
                            imgInfoVO.Type = ImageTypeEnum.UncategorizedImages.GetHashCode();
                            imgInfoVO.StageId = String.Empty;

                            List<FileInfoVO> imgInfoVOs = FileInfoService.GetUncategorizedImages(stage.PatientId).ResultInfo;
                            string imagePath = Path.Combine(serverPath, Path.GetFileName(imageString));
                            var imageObj = imgInfoVOs.Find(m => m.Path == imagePath);
                            if (imageObj != null)
                            {
                                imageObj.Type = ImageTypeEnum.CTGenerateMainImage.GetHashCode();
                                imageObj.Thumbnail = smallUrl;
                                imageObj.Createtime = fileTime;
                                imageObj.StageId = stage.Id;
                                FileInfoService.UpdateImage(imageObj);
                                file = imageObj;
                            }
                        }

                        FileInfoService.UpdateImage(imgInfoVO);
                    }
                    else
                    {
                        // With no main image on the record, an uncategorized image already at the
                        // copied path is reclaimed and attached to this record.
                        List<FileInfoVO> imgInfoVOs = FileInfoService.GetUncategorizedImages(stage.PatientId).ResultInfo;
                        string imagePath = Path.Combine(serverPath, Path.GetFileName(imageString));
                        var imageObj = imgInfoVOs.Find(m => m.Path == imagePath);
                        if (imageObj != null)
                        {
                            imageObj.Type = ImageTypeEnum.CTGenerateMainImage.GetHashCode();
                            imageObj.Thumbnail = smallUrl;
                            imageObj.Createtime = fileTime;
                            imageObj.StageId = stage.Id;
                             FileInfoService.UpdateImage(imageObj);
                            file = imageObj;
                        }
                    }
                    // A new record is created only when neither reuse nor reclaim produced one.
                    if (file == null)
                    {
                        file = new FileInfoVO
                        {
                            Id = uuid,
                            Path = Path.Combine(serverPath, Path.GetFileName(imageString)),
                            Filename = Path.GetFileName(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            Thumbnail = smallUrl,
                            Type = ImageTypeEnum.CTGenerateMainImage.GetHashCode(),
                            FileGroup = (int)FileGroup.Jpg,
                            DataSource = DataSourceEnum.DicomImport.GetHashCode().ToString(),
                            Createtime = fileTime,
                            PhotingTime = fileTime,
                            Md5 = ImageUtils.GetHashString(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            Expand = Path.GetExtension(Path.Combine(serverPath, Path.GetFileName(imageString))),
                            PatientId = patient.Id,
                            StageId = recordId
                        };

                        FileIpsExpansionVO fileObj = new FileIpsExpansionVO();
                        fileObj.HistoryPath = string.Empty;
                        fileObj.XSpacing = spacing;
                        fileObj.YSpacing = spacing;
                        fileObj.Is3d = false;
                        file.FileIpsExpansionVO = fileObj;
                        FileInfoService.CreateImage(file, config.SystemConfig.IsAutoSyncUpload);
                    }
                    // Unlike the lateral save, the saved image is not opened afterwards; only the
                    // image list is rebound.
                    BindPatientImages();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(I18N._("保存CT生成图失败") + ":" + ex.Message, I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void BindTagQueryDataSource()
        {
            // Loads the tag dictionary into the tag checklist. On failure the message is shown and
            // the previous data source is left in place. With Id as the value member, the editor's
            // value holds tag ids while Text is shown.
            Result<List<TagVO>> result = CephNex.Service.TagService.GetDicLabels();
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List <TagVO> dicLabelList = result.ResultInfo;
            chkCombTags.Properties.DataSource = dicLabelList;
            chkCombTags.Properties.DisplayMember = "Text";
            chkCombTags.Properties.ValueMember = "Id";
        }

        private void deStartTime_EditValueChanged(object sender, EventArgs e)
        {
            // The start-date limits apply only when the time span combo is at index 0 or has no
            // selection.
            if (cbeTimeSpan.SelectedIndex < 1)
            {
                PatientVO currentPatient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
                // When a patient is shown (labelUID is not empty) and a row is focused, a start
                // date before the birthday is raised to the birthday, and the end-date check is
                // skipped for this change.
                if (!string.IsNullOrEmpty(labelUID.Text) && currentPatient != null)
                {
                    if (deStartTime.DateTime < currentPatient.Birthday)
                    {
                        deStartTime.DateTime = Convert.ToDateTime(currentPatient.Birthday);
                        return;
                    }
                }
                // An empty end date skips this check. Otherwise a start later than the end is
                // pulled back to the end; for example, a start on day 10 with an end on day 5
                // becomes day 5.
                if (!string.IsNullOrEmpty(deEndTime.Text) && deStartTime.DateTime > deEndTime.DateTime)
                {
                    deStartTime.DateTime = deEndTime.DateTime;
                    return;
                }
            }

        }
        private void deEndTime_EditValueChanged(object sender, EventArgs e)
        {
            // Uses the same condition as the start handler: the limits apply only at index 0 or
            // with no selection.
            if (cbeTimeSpan.SelectedIndex < 1)
            {
                // An end date in the future is capped at the current moment.
                if (deEndTime.DateTime > DateTime.Now)
                {
                    deEndTime.DateTime = DateTime.Now;
                    return;
                }
                if (!string.IsNullOrEmpty(deStartTime.Text) && deEndTime.DateTime < deStartTime.DateTime)
                {
                    // The handler is detached while the end is set to the start, so the assignment
                    // does not run this method again, and is then reattached.
                    deEndTime.EditValueChanged -= deEndTime_EditValueChanged;
                    deEndTime.DateTime = deStartTime.DateTime;
                    deEndTime.EditValueChanged += deEndTime_EditValueChanged;
                    return;
                }
            }
        }

        private void teLowerLimitAge_TextChanged(object sender, EventArgs e)
        {
            // Both limits must be present, and each is read with int.Parse, so text that is not an
            // integer throws here. With lower 30 and upper 20, the lower limit is set to 20.
            if (!string.IsNullOrEmpty(teUpperLimit.Text) && !string.IsNullOrEmpty(teLowerLimit.Text))
            {
                if (int.Parse(teLowerLimit.Text) > int.Parse(teUpperLimit.Text))
                {
                    teLowerLimit.Text = teUpperLimit.Text;
                }
            }
        }

        private void teUpperLimitAge_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the lower-limit rule with the edited box adjusted: with lower 30 and upper
            // 20, the upper limit is raised to 30.
            if (!string.IsNullOrEmpty(teUpperLimit.Text) && !string.IsNullOrEmpty(teLowerLimit.Text))
            {
                if (int.Parse(teLowerLimit.Text) > int.Parse(teUpperLimit.Text))
                {
                    teUpperLimit.Text = teLowerLimit.Text;
                }
            }
        }

        private void ClearDetailQueryInfo()
            {
                // Resets the date range, the time span selection, both age limits and the grid
                // sorting.
                deStartTime.Text = string.Empty;
                deEndTime.Text = string.Empty;
                cbeTimeSpan.SelectedIndex = 0;
                teLowerLimit.Text = string.Empty;
                teUpperLimit.Text = string.Empty;
                bandedGridMain.ClearSorting();               
                (chkCombTags.Properties.DataSource as List<TagVO>)?.ForEach(p => { p.Check = false; });
                chkCombTags.EditValue = null;
                chkCombTags.Text = null;
                chkCombTags.Refresh();

            }

        private void btnClearOptions_Click(object sender, EventArgs e)
        {
            // Every filter is reset before BindGridMain runs, so the grid is rebound with no
            // detail filters applied.
            ClearDetailQueryInfo();
            BindGridMain();
        }
    }
}
