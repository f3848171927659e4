/*
 * Loads a patient's image records for one image category from the cloud file service and the local
 * database, then builds the image editor tiles in the main flow panel. Clicks on a tile go either
 * to the image editor, to the fusion analyser, or to the unclassified-image editor, depending on
 * whether a stage record control has focus and whether the focused grid row is local. It also
 * appends sequence numbers to display types and supplies thumbnails for the unclassified image
 * view, downloading cloud thumbnails and caching them on disk. The parts share the focused grid
 * row, selectPatient, recordList with currentRecordIndex, and the lazily loaded dicTypesList.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using QuanoVio.CephNex.Components;
using NLog;
using FlowLayoutPanel = System.Windows.Forms.FlowLayoutPanel;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 绑定智能版块信息
        /// </summary>
        /// <param name="smartVType"></param>
        /// <param name="cloudFiles"></param>
        /// <param name="localFiles"></param>
        /// <returns></returns>
        private bool BindSmartVFileInfos(int smartVType, List<FileInfoVO> cloudFiles, List<FileInfoVO> localFiles)
        {
            // The `as` cast yields null when no row is focused or the row is not a PatientVO, and
            // the guard below then returns false.
            PatientVO focusedPatient = bandedGridMain.GetFocusedRow() as PatientVO;
            // False tells the caller nothing was fetched: there is no valid stage index, no stage
            // records, or no focused patient.
            if (currentRecordIndex < 0 || !recordList.Any() || focusedPatient == null)
            {
                return false;
            }

            imagePathList.Clear();
            // The focused row is read a second time. If its Id differs from the patient captured
            // above, the panel and path list are emptied and false is returned, so no stale tiles
            // remain.
            if ((bandedGridMain.GetFocusedRow() as PatientVO).Id != focusedPatient.Id)
            {
                flpMainContainer.Controls.Clear();
                imagePathList.Clear();
                return false;
            }

            #region Cloud
            logger.Info("开始根据患者和图像类型获取云端图像信息。");
            // The category goes in the "classid" query parameter, and the patient Id is appended
            // to the URL path.
            Dictionary<string, string> parmDic = new Dictionary<string, string>();
            parmDic.Add("classid", smartVType.ToString());
            var url = baseUri + "api/FileInfoService/QueryFileByDataTypeForClient/" + focusedPatient.Id;
            var sw = new Stopwatch();
            sw.Start();
            var fileInfoResult = HttpWebHelper.HttpWebRequestGet<List<FileInfoVO>>(url, parmDic, token, -1);
            sw.Stop();
            Console.WriteLine("根据患者和图像类型获取云端患者接口时间" + sw.ElapsedMilliseconds);
            // When the cloud call fails, cloudFiles is left unchanged and no message is shown. The
            // method still goes on to the local query.
            if (fileInfoResult.Success)
            {
                cloudFiles.AddRange(fileInfoResult.ResultInfo);
                // This walks all of cloudFiles, including any entries the caller passed in, so
                // every one ends up tagged with the focused patient's Id.
                foreach (FileInfoVO record in cloudFiles)
                {
                    record.PatientId = focusedPatient.Id;
                }
            }
            #endregion

            #region local

            logger.Info("开始根据患者和图像类型获取本地阶段图像信息。");
            var sw2 = new Stopwatch();
            sw2.Start();
            var result = FileInfoService.GetFileInfoByPtIdAndSmartVType(focusedPatient.Id, smartVType);
            sw2.Stop();
            Console.WriteLine("根据患者和图像类型获取本地图像数据：" + sw2.ElapsedMilliseconds);
            // A failed local query shows its error text but does not stop the method.
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // A null local result adds nothing. This is why the method still returns true after
            // either query fails.
            localFiles.AddRange(result.ResultInfo ?? new List<FileInfoVO>());

            #endregion
            return true;
        }

        /// <summary>
        /// 绑定图像编辑主窗口数据
        /// </summary>
        /// <param name="fileInfoVOs"></param>
        /// <param name="whetherAddEmpty"></param>
        /// <param name="isUnclassified">是否为未分类，默认不层是未分类图像查看</param>
        private void InitFileImageMainContainer(List<FileInfoVO> fileInfoVOs, bool whetherAddEmpty, bool isUnclassified = false)
        {
            // The dictionary types are loaded only when missing. A null service result becomes an
            // empty list, so the next call tries again.
            flpMainContainer.Controls.Clear();
            if (dicTypesList == null || !dicTypesList.Any())
            {
                dicTypesList = DictTypeService.GetDicTypes().ResultInfo ?? new List<DictTypeVO>();
            }
            Stopwatch st = new Stopwatch();
            st.Start();
            flpMainContainer.Controls.Clear();
            // Tiles are collected first and added to the panel in one AddRange at the end, not one
            // at a time.
            var ucMainEditors = new List<UcMainFileImageEditor>();

            // The optional empty tile comes first. It is wired only to import events, and
            // CheckImportStatus decides whether importing is allowed.
            if (whetherAddEmpty)
            {
                var ucMainFileImageEditor = new UcMainFileImageEditor();
                ucMainFileImageEditor.SetUiStyle(flpMainContainer.Width);
                ucMainFileImageEditor.ImportDataInfo += ImportImageDataHandle;
                ucMainFileImageEditor.CheckImportStatus += CheckImportStatus;
                ucMainEditors.Add(ucMainFileImageEditor);
            }

            var whetherControls = false;
            // Editor controls are enabled only when the selected stage tab page is named
            // "tabImageType". The flag is passed to every tile.
            if (tabControlStage.SelectedTabPage.Name == "tabImageType")
            {
                whetherControls = true;
            }
            foreach (var fileInfo in fileInfoVOs)
            {
                // Find returns null when no dictionary entry matches the file's Type. In that case
                // the tile is built with a null type.
                var type = dicTypesList.Find(p => p.Key == fileInfo.Type);
                var ucMainFileImage = new UcMainFileImageEditor(fileInfo, type, dicTypesList, selectPatient, isUnclassified,
                    cloudFileTransfer, whetherControls);

                ucMainFileImage.SetUiStyle(flpMainContainer.Width);
                ucMainFileImage.DoubleClickImageHandler += DoubleClickImageHandler;
                // A right click reuses the double-click path with isRightClicks set, which opens
                // the editor directly for local rows.
                ucMainFileImage.MouseRightClickImageHandler += (FileInfoVO fileData, bool isModifyFileStatus) =>
                {
                    DoubleClickImageHandler(fileData,isModifyFileStatus, true);
                };
                ucMainFileImage.RefreshPatientHeadPicHandler += () =>
                {
                    BindPatientAvatar(selectPatient);
                };
                // With stage records and a non-empty stageId, the matching record is focused: for
                // records A, B, C and stageId "B", currentRecordIndex becomes 1, and an unknown id
                // falls back to 0. With no records and an empty stageId, the unclassified images
                // are rechecked. Any other combination does nothing.
                ucMainFileImage.RefreshUpdateStageHandler += (stageId) =>
                {
                    if (recordList != null && recordList.Count() > 0)
                    {
                        if (!string.IsNullOrEmpty(stageId))
                        {
                            currentRecordIndex = recordList.FindIndex(i => i.Id == stageId);
                            if (currentRecordIndex < 0)
                            {
                                currentRecordIndex = 0;
                            }
                            DoFocus();
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(stageId))
                        {
                            CheckWhetherUnclassfyImages();
                        }
                    }
                };
                ucMainEditors.Add(ucMainFileImage);
            }
            st.Stop();
            Console.WriteLine("测量实例得出的总运行时间（毫秒为单位）：" + st.ElapsedMilliseconds);
            flpMainContainer.Controls.AddRange(ucMainEditors.ToArray());
        }

        /// <summary>
        /// 详情介绍
        /// </summary>
        /// <param name="fileInfo"></param>
        private void DoubleClickImageHandler(FileInfoVO fileInfo, bool isModifyFileStatus,
            bool isRightClicks = false)
        {
            // Nothing opens when CheckSelectPatientUpload reports true.
            if (CheckSelectPatientUpload())
            {
                return;
            }

            //有图像且有权限
            if (PatientImageUnClassfyDoubleClick(fileInfo))
            {
                return;
            }
            // A patient object is built that holds only the current stage, and that stage holds
            // only the clicked image. This is the data handed to the editors below.
            var selectPatientInfo =
                ((bandedGridMain.GetRow(bandedGridMain.FocusedRowHandle) as PatientVO).Clone());
            if (!recordList.Any())
            {
                return;
            }
            // currentRecordIndex must be a valid index into recordList here. The Any check above
            // covers only the empty list.
            var record = recordList[currentRecordIndex].Clone();
            var currentImage = fileInfo.Clone();
            record.Images = new List<FileInfoVO>() { currentImage };
            selectPatientInfo.Records = new List<StageVO>() { record };

            // Only local rows open anything. For a cloud row the method ends without action.
            if (IsLocalForSelectRow())
            {
                /*获取分类类型图像*/
                var modifyFileStatus = isModifyFileStatus ? localFileInfos : null;
                if (isRightClicks)
                {
                    // Without a supplied list, the stage's images are reloaded from the local
                    // database and narrowed to the editable types from
                    // FileInfoGeneral.GetImageTypes.
                    if (modifyFileStatus == null || !modifyFileStatus.Any())
                    {
                        var editTypes = FileInfoGeneral.GetImageTypes(dicTypesList);
                        modifyFileStatus = FileInfoService.GetImagesByRecordID(selectPatientInfo.Records[0].Id)
                            .ResultInfo
                            .Where(m => editTypes.Contains(m.Type)).ToList();
                    }

                    var editor = new ImageEditorHelper();
                    // The editor is set up through static members: the list, the start index and
                    // the save callback must all be set before EditPicture. An image missing from
                    // the list starts the editor at index 0.
                    ImageEditorHelper.ImageModifyList = modifyFileStatus;
                    var itemIndex = ImageEditorHelper.ImageModifyList
                        .FindIndex(o => o.Id == currentImage.Id);
                    ImageEditorHelper.currentImgIndex = itemIndex == -1 ? 0 : itemIndex;
                    ImageEditorHelper.SaveChange = RefreshPatientImages;
                    editor.EditPicture(selectPatientInfo);
                    return;
                }

                // A missing expansion record or a null Is3d counts as non-3D and opens the normal
                // viewer with the optional list.
                if (currentImage.FileIpsExpansionVO?.Is3d == false
                    || currentImage.FileIpsExpansionVO?.Is3d == null)
                {
                    //非3d影像正常打开
                    OpenImageAction?.Invoke(selectPatientInfo, modifyFileStatus);
                    return;
                }

                //3D需要3D操作权限
                if (currentImage.FileIpsExpansionVO?.Is3d == true
                    && userCenter.CheckJurisdiction(true, JurisdictionEnum.操作3DImplant模块, true))
                {
                    OpenImageAction?.Invoke(selectPatientInfo, null);
                }
            }
        }
        /// <summary>
        /// 检测选择的图片是否可编辑
        /// </summary>
        /// <returns></returns>
        private bool CheckImportStatus()
        {
            // Importing is allowed only when the focused grid row is a local patient.
            if (!IsLocalForSelectRow())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 生成典型编号
        /// </summary>
        private void GenerateTypeNo(List<FileInfoVO> localImages)
        {
            if (dicTypesList == null || !dicTypesList.Any())
            {
                dicTypesList = DictTypeService.GetDicTypes().ResultInfo ?? new List<DictTypeVO>();
            }

            // Images of these four collaborative-diagnosis types are never numbered.
            var unContains = new List<int>()
                {
                    ImageTypeEnum.协同诊断患者管理.GetHashCode(),
                    ImageTypeEnum.协同诊断临床手术.GetHashCode(),
                    ImageTypeEnum.协同诊断临床术后.GetHashCode(),
                    ImageTypeEnum.协同诊断临床术前.GetHashCode()
                };

            // Type keys are compared to file types as ints, so each dictionary key goes through
            // Convert.ToInt32.
            foreach (var type in dicTypesList.FindAll(p => !unContains.Contains(Convert.ToInt32(p.Key))))
            {
                var datas = localImages.FindAll(p => p.Type == type.Key);
                // When a type has more than one image, numbers are appended in list order. For
                // three images with DisplayType "X", the first stays "X" because appending a null
                // int? adds nothing, and the others become "X1" and "X2". A single image is never
                // changed.
                for (int i = 1; i <= datas.Count; i++)
                {
                    int? index = null;
                    if (datas.Count > 1)
                    {
                        index = i - 1 == 0 ? (int?)null : i - 1;
                        datas[i - 1].DisplayType = datas[i - 1].DisplayType + index;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定未分类图像数据
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool BindUnClassfyImages(ThumbnailImageEventArgs e)
        {
            // The first stage record control with WhetherFocus answers the request and returns
            // true. If no control has focus, false is returned and no thumbnail is set.
            foreach (var key in tpPhaseRecords.Controls)
            {
                //选中节点
                if ((key as ControlCustomRecord).WhetherFocus)
                {
                    var res = new List<FileInfoVO>();
                    // The whole list is fetched again for every thumbnail request, and
                    // e.DataSourceIndex indexes into that fresh list. The index is only valid if
                    // the list has the same order and length as the list the view was bound to;
                    // past its end (a failed query leaves it empty) no thumbnail is set.
                    if (IsLocalForSelectRow())
                    {
                        /*区分云端本地*/
                        var localRes = FileInfoService.GetUncategorizedImages(selectPatient.Id);
                        // A failed local query shows its error, and res stays empty.
                        if (!localRes.Success)
                        {
                            XtraMessageBox.Show(I18N.I18N._(localRes.Error.message), I18N.I18N._("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            res = localRes.ResultInfo ?? new List<FileInfoVO>();
                        } 
                    }
                    else
                    {
                        // The cloud path fetches unclassified files by patient Id through the
                        // "pid" parameter. A failed call leaves res empty.
                        var url = baseUri + "api/CephNEXService/QueryFilesInfo/20";
                        Dictionary<string, string> parmDic = new Dictionary<string, string>();
                        parmDic.Add("pid", selectPatient.Id);
                        var fileInfoResult = HttpWebHelper.HttpWebRequestGet<List<FileInfoVO>>(url, parmDic, token, -1);
                        if (fileInfoResult.Success)
                        {
                            res = fileInfoResult.ResultInfo;
                            foreach (var fileInfo in res)
                            {
                                fileInfo.PatientId = selectPatient.Id;

                                // A cached local thumbnail path for the file's Id skips the
                                // download. Otherwise the thumbnail is fetched and cached below.
                                var localPath = ThumbnailCacheService.GetThumbnailCache(fileInfo.Id).ResultInfo;
                                if (string.IsNullOrEmpty(localPath))
                                {
                                    var url1 = fileInfo.Path;
                                    var bucket = false;
                                    // Files with a blank Expand, or with a .raw or .dcm path, are
                                    // fetched through their Thumbnail URL with the bucket flag
                                    // set, not through their Path.
                                    if (string.IsNullOrWhiteSpace(fileInfo.Expand) ||
                                        Path.GetExtension(fileInfo.Path) == ".raw" ||
                                        Path.GetExtension(fileInfo.Path) == ".dcm")
                                    {
                                        url1 = fileInfo.Thumbnail;
                                        bucket = true;
                                    }
                                    var shareFolder = false;
                                    // Files in the configured shared folder library also use the
                                    // Thumbnail URL, with the shared-folder flag set. This takes
                                    // precedence over the choice above.
                                    if (config.SharedFolderConfig != null &&
                                        fileInfo.FileLibraryId == config.SharedFolderConfig.Id)
                                    {
                                        url1 = fileInfo.Thumbnail;
                                        shareFolder = true;
                                    }

                                    var thumbnailStream =
                                        cloudFileTransfer.DownLoadThumbnail(bucketName, url1, fileInfo.FileserviceId,
                                            token, bucket, shareFolder);
                                    Image img = null;
                                    try
                                    {
                                        // When the stream cannot be decoded, the file is skipped.
                                        // It keeps its cloud Path and Thumbnail, so the
                                        // File.Exists test below fails and it gets no image.
                                        img = Image.FromStream(thumbnailStream);
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }

                                    // Each file gets its own folder under tempPath, named by its
                                    // Id, with a fixed file name thumbnail.jpg inside.
                                    var sufPath = Path.Combine(tempPath, fileInfo.Id);
                                    if (!Directory.Exists(sufPath))
                                    {
                                        Directory.CreateDirectory(sufPath);
                                    }

                                    var imgPath = Path.Combine(sufPath, "thumbnail.jpg");
                                    img.Save(imgPath, ImageFormat.Jpeg);
                                    // The cache entry is stored so later requests for the same Id
                                    // reuse this file and skip the download.
                                    ThumbnailCacheService.InsertThumbnailCache(new ThumbnailCacheVO
                                    {
                                        FileId = fileInfo.Id,
                                        LocalPath = imgPath
                                    }); //缓存路径只做本次会话保存
                                    // Both Path and Thumbnail are pointed at the local JPEG, so
                                    // the rest of the method reads only local files.
                                    fileInfo.Path = imgPath;
                                    fileInfo.Thumbnail = imgPath;
                                }
                                else
                                {
                                    fileInfo.Path = localPath;
                                    fileInfo.Thumbnail = localPath;
                                }
                            }
                        } 
                    }

                    if (e.DataSourceIndex >= res.Count)
                        return true;
                    var data = res[e.DataSourceIndex];
                    var path = data.Thumbnail;
                    // Dicom, Raw, MakerImages, and Stl_Mosaic or IOS files get a fixed resource
                    // icon. Other files are read from disk and scaled to 100 by 100. When that
                    // file is missing, the thumbnail stays unset but the request still counts as
                    // handled.
                    if (data.Type == ImageTypeEnum.Dicom.GetHashCode())
                    {
                        e.ThumbnailImage = Properties.Resources.cephpro浅色皮肤_24;
                    }
                    else if (data.Type == ImageTypeEnum.Raw.GetHashCode())
                    {
                        e.ThumbnailImage = Properties.Resources.cephpro浅色皮肤_23;
                    }
                    else if (data.Type == ImageTypeEnum.MakerImages.GetHashCode())
                    {
                        e.ThumbnailImage = Properties.Resources.cephpro浅色皮肤_25;
                    }
                    else if (data.Type == ImageTypeEnum.Stl_Mosaic.GetHashCode() ||
                             data.Type == ImageTypeEnum.IOS.GetHashCode())
                    {
                        e.ThumbnailImage = Properties.Resources.cephpro浅色皮肤_26;
                    }
                    else if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    {
                        e.ThumbnailImage = ResizeImage(ImageUtils.ReadImageFile(path), 100, 100);
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否执行非智能化拼接模块
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private bool PatientImageUnClassfyDoubleClick(FileInfoVO fileInfo)
        {
            // True means the click was consumed, even when nothing opened. False, when no stage
            // record control has focus, lets DoubleClickImageHandler go on with the classified
            // path.
            foreach (var key in tpPhaseRecords.Controls)
            {
                //选中未分类点击
                if ((key as ControlCustomRecord).WhetherFocus)
                {
                    // A click on a tile without a file Id is consumed silently.
                    if (string.IsNullOrEmpty(fileInfo?.Id))
                    {
                        return true;
                    }
                    //非智能化判定
                    if (fileInfo.Type == ImageTypeEnum.Stl_Mosaic.GetHashCode() ||
                        fileInfo.Type == ImageTypeEnum.Dicom.GetHashCode() ||
                        fileInfo.Type == ImageTypeEnum.Raw.GetHashCode() ||
                        fileInfo.Type == ImageTypeEnum.MakerImages.GetHashCode() ||
                        fileInfo.Type == ImageTypeEnum.IOS.GetHashCode() || fileInfo.Expand?.ToLower().Contains("stl") == true)
                    {
                        FusionAnalyserGeneral.CallFusionAnalyser(fileInfo);
                        return true;
                    }

                    var selectRowData = new List<FileInfoVO>();
                    // Only local patients can edit unclassified images. Cloud rows get a message
                    // and the click is consumed.
                    if (IsLocalForSelectRow())
                    {
                        selectRowData =
                            FileInfoService.GetUncategorizedImages(selectPatient.Id).ResultInfo ??
                            new List<FileInfoVO>();
                    }
                    else
                    {
                        XtraMessageBox.Show(I18N.I18N._("选中得患者数据不允许编辑。"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return true;
                    }

                    if (dicTypesList == null || !dicTypesList.Any())
                    {
                        dicTypesList = DictTypeService.GetDicTypes().ResultInfo ?? new List<DictTypeVO>();
                    }

                    // Editable types are the dictionary keys in the CBCT and Raw groups, plus
                    // three fixed types. Other types are consumed without a message.
                    var editTypes = dicTypesList.FindAll(p => p.Group == ImageTypeGroupEnum.CBCT.GetHashCode()
                            || p.Group == ImageTypeGroupEnum.Raw.GetHashCode()).Select(p => p.Key)
                        .ToList();
                    editTypes.Add(ImageTypeEnum.Dicom_Mosaic.GetHashCode());
                    editTypes.Add(ImageTypeEnum.协同诊断患者管理.GetHashCode());
                    editTypes.Add(ImageTypeEnum.Raw_Mosaic.GetHashCode());

                    if (!editTypes.Contains(fileInfo.Type))
                    {
                        return true;
                    }

                    // The editor steps through the patient's unclassified images of the editable
                    // types. The clicked image starts the sequence, falling back to index 0.
                    var proImages = selectRowData.FindAll(p => editTypes.Contains(p.Type));
                    if (!proImages.Any())
                    {
                        XtraMessageBox.Show(I18N.I18N._("未找到能编辑的图像类型数据信息。"), I18N.I18N._("提示"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }

                    var itemIndex = proImages
                        .FindIndex(o => o.Id == fileInfo.Id);
                    var currentImgIndex = itemIndex == -1 ? 0 : itemIndex;
                    var editor = new ImageEditorHelper();
                    ImageEditorHelper.ImageModifyList = proImages;
                    ImageEditorHelper.currentImgIndex = currentImgIndex;
                    // A save finds the edited image by imageId, copies its mosaic flag from
                    // otherParams, and clones it into a new record with the new Id, path, hash and
                    // a regenerated thumbnail. The expansion Id is cleared before the record is
                    // created.
                    ImageEditorHelper.SaveChange = (imageId, newId, newPath, thumnPath, otherParams) =>
                    {
                        var imageInfo = proImages.First(m => m.Id == imageId);
                        if (otherParams != null && otherParams.ContainsKey("isMosaic"))
                        {
                            imageInfo.IsMosaic = Convert.ToBoolean(otherParams["isMosaic"]);
                        }

                        var newFileInfo = imageInfo.Clone();
                        newFileInfo.Id = newId;
                        newFileInfo.Path = newPath;
                        newFileInfo.Md5 = ImageUtils.GetHashString(newPath);
                        newFileInfo.Thumbnail = thumnPath;
                        ImageUtils.GetThumbnailImage(newPath, newFileInfo.Thumbnail); //根据新影像生成缩略图
                        if (newFileInfo.FileIpsExpansionVO != null)
                        {
                            newFileInfo.FileIpsExpansionVO.Id = null;
                        }
                        // When creation fails, an error is shown and the image list is not
                        // rebuilt. On success, the service's Id replaces newId and the patient's
                        // images are rebound.
                        var createResult = FileInfoService.CreateImage(newFileInfo, config.SystemConfig.IsAutoSyncUpload);
                        if (!createResult.Success)
                        {
                            XtraMessageBox.Show(I18N.I18N._(createResult.Error.message), I18N.I18N._("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        newFileInfo.Id = createResult.ResultInfo;
                        BindPatientImages();
                    };
                    // Unlike the classified path, the whole selected patient is passed to the
                    // editor, not a single-stage copy.
                    editor.EditPicture(selectPatient);
                    return true;
                }
            }

            return false;
        }
    }
}
