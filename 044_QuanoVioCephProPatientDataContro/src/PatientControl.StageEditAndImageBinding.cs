/*
 * Manages the visit-record cards of the patient control and the image panel that depends on the
 * selected card. Mouse, enter and click handlers on a card set currentRecordIndex, and DoFocus
 * then moves the highlight from lastRecordIndex to that card and rebuilds the image panel through
 * BindPatientImages. Date edits are checked against today and the patient's birthday, saved
 * through StageService, and the latest visit date is copied up to the patient row. Deleting a
 * record asks what to do with its files, removes the record locally, and for a synchronized
 * patient also calls the server before reloading. The lock flags mute the date-change handler
 * while records are deleted or reloaded.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.I18N;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {
        private void PhaseImage_MouseDown(object sender, MouseEventArgs e)
        {
            PictureEdit pic = sender as PictureEdit;
            // The card keeps its record index in the Tag of the control two parents above the
            // picture. The cast throws if that Tag is not a boxed int.
            var dex = (int)pic.Parent.Parent.Tag;
            // currentRecordIndex must be set before DoFocus, because DoFocus highlights that card
            // and binds its images.
            currentRecordIndex = dex;
            DoFocus();

            // Reads the static Control.MouseButtons rather than e.Button. A right click stores the
            // record index in the export button's Tag so the popup menu's export action knows
            // which record it applies to.
            if (Control.MouseButtons == MouseButtons.Right)
            {
                barBtnExportRecord.Tag = (int)pic.Parent.Parent.Tag;
                ppmRecord.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// 获取焦点和存储Tag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeCheckTime_Enter(object sender, EventArgs e)
        {
            // Cards react only when the selected grid row is a local patient.
            if (IsLocalForSelectRow())
            {
                var dete = sender as DateEdit;
                var dex = (int)dete.Parent.Parent.Tag;
                // Remembers the last non-empty date in currentDateTime, so the change handler and
                // the leave handler can restore it.
                if (!string.IsNullOrEmpty(dete.Text))
                {
                    currentDateTime = dete.DateTime;
                }
                currentRecordIndex = dex;
                DoFocus();  
            }                    
        }

        private void DeCheckTime_EditValueChanged(object sender, EventArgs e)
        {
            // The three lock flags suppress this handler while code elsewhere changes editors.
            // deleteLock is held for the whole of DeleteRecord. A negative currentRecordIndex
            // means no card has been entered yet.
            if (IsLocalForSelectRow() && !mainChangedLock && !deleteLock && !changedLock && currentRecordIndex >= 0)
            {
                var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
                var dete = sender as DateEdit;
                // An empty DateEdit reports DateTime.MinValue, so an empty editor falls back to
                // the remembered date. Otherwise the time part is dropped.
                DateTime time = dete.DateTime == DateTime.Parse("0001-01-01") ? currentDateTime : dete.DateTime.Date;
                // The index comes from the DateEdit's own Tag, not from the card's Tag as in the
                // enter handler. It indexes recordList.
                int tag = (int)dete.Tag;
                // A future date is reverted to the remembered value, written back into the editor,
                // and the user is told why.
                if (time > DateTime.Now)
                {
                    time = currentDateTime;
                    (sender as DateEdit).DateTime = time;
                    XtraMessageBox.Show(I18N.I18N._("治疗阶段日期不可晚于当前时间"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The birthday check runs after the future-date check on the possibly reverted
                // value. A date before the birthday is reverted the same way.
                if (time < patient.Birthday)
                {
                    time = currentDateTime;
                    (sender as DateEdit).DateTime = time;
                    XtraMessageBox.Show(I18N.I18N._("治疗阶段日期不可早于出生日期"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Runs after both checks, so the remembered date is taken from the editor after
                // any revert.
                if (!string.IsNullOrEmpty(dete.Text))
                {
                    currentDateTime = dete.DateTime;
                }
                // The count check keeps a stale Tag from indexing past the end of recordList.
                if (recordList != null && recordList.Count > tag)
                {
                    recordList[tag].VisitTime = time;
                    // The record's Name is the visit date in yyyy-MM-dd form, so renaming follows
                    // any date change.
                    recordList[tag].Name = time.Date.ToString("yyyy-MM-dd");
                    StageService.UpdateRecord(recordList[tag]);

                    // LINQ Max over nullable dates ignores nulls. For records dated D1 < D2, the
                    // patient's Visittime becomes D2.
                    DateTime? maxVisittime = recordList.Select(i => i.VisitTime).Max();
                    bool tempLock = false;
                    // The patient is saved, and the grid row refreshed, only when the latest visit
                    // date actually changed.
                    if (patient.Visittime != maxVisittime)
                    {
                        tempLock = true;
                        patient.Visittime = maxVisittime;
                        PatientService.UpdatePatient(patient);
                    }

                    if (tempLock)
                    {                        
                        bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                    }

                    // Subscribers are handed the patient id so dependent report views can reload.
                    RefreshReportRecordAction?.Invoke(recordList[tag].PatientId);

                }                                                 
            }                         
        }

        private void DeCheckTime_Leave(object sender, EventArgs e)
        {
            if (IsLocalForSelectRow())
            {
                var dete = sender as DateEdit;
                // With no records there is nothing to save.
                if (recordList.Count() == 0)
                {
                    return;
                }
                // Leaving an emptied editor puts the remembered date back and saves nothing.
                if (string.IsNullOrEmpty(dete.Text))
                {
                    dete.DateTime = currentDateTime;
                    return;
                }
                // Writes to the record chosen in the enter handler, using the remembered date,
                // which the change handler keeps current.
                recordList[currentRecordIndex].VisitTime = currentDateTime;
                StageService.UpdateRecord(recordList[currentRecordIndex]);
                RefreshReportRecordAction?.Invoke(recordList[currentRecordIndex].PatientId);
            }           
        }

        /// <summary>
        /// 删除就诊阶段信息
        /// </summary>
        private void DeleteRecord()
        {
            if (recordList.Count == 0)
            {
                return;
            }
            // Keeps DeCheckTime_EditValueChanged from firing while the record is removed and the
            // cards are rebuilt.
            deleteLock = true;
            // Files linked to the record being deleted. The result decides whether a confirmation
            // dialog is needed at all.
            var fileInfos = FileInfoService.GetFilesByRecordIdWithNoOthers(recordList[currentRecordIndex].Id).ResultInfo.ToList();
            if (fileInfos == null)
            {
                fileInfos = new List<FileInfoVO>();
            }
            // Sent to the server as the isDeleteFile query value: 1 when the user chose to delete
            // the images, otherwise 0.
            int isDeleteFile = 0;
            // A record without files is deleted without asking.
            if (fileInfos.Count == 0)
            {
                DeleteCurrentRecord(isDeleteFile);
            }
            else
            {
                using (Bonus.FrmDeletePhaseConfirm frm = new Bonus.FrmDeletePhaseConfirm())
                {
                    // Yes deletes all of the record's images. OK keeps the non-mosaic images and
                    // deletes only the mosaic ones. Any other result leaves the record and its
                    // files untouched.
                    var result = frm.ShowDialog();
                    if (result == DialogResult.Yes || result == DialogResult.OK)
                    {
                        if (result == DialogResult.Yes)
                        {
                            FileInfoService.BatchDeleteImage(fileInfos.Select(p => p.Id).ToList());
                            isDeleteFile = 1;
                            // Mosaic entries also have their file removed from disk when it
                            // exists. Other files are only removed through the service.
                            fileInfos.ForEach(i =>
                            {
                                if (i.IsMosaic == true && File.Exists(i.Path))
                                {
                                    File.Delete(i.Path);
                                }
                            });
                          
                        }
                        else
                        {
                            //单独清空分类为压片的图像
                            List<FileInfoVO> singleFileInfos = new List<FileInfoVO>();
                            foreach (var item in fileInfos)
                            {
                                // Each non-mosaic file has its StageId cleared in memory, and
                                // DeleteStageInfo is called with the record id once per such file.
                                if (item.Type != ImageTypeEnum.Mosaic.GetHashCode())
                                {
                                    item.StageId = string.Empty;
                                    Result<bool> res = StageFilesService.DeleteStageInfo(recordList[currentRecordIndex].Id);
                                    if (!res.Success)
                                    {
                                        XtraMessageBox.Show(I18N.I18N._(res.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    singleFileInfos.Add(item);
                                }
                            }
                            // Mosaic files are deleted in one batch, skipped when there are none.
                            List<string> itemids = singleFileInfos.Select(p => p.Id).ToList();
                            if (itemids.Any())
                            {
                                FileInfoService.BatchDeleteImage(itemids);
                            }                            
                        }
                        // Reached only on Yes or OK, with isDeleteFile matching the choice.
                        DeleteCurrentRecord(isDeleteFile);
                    }
                }
            }
            
            deleteLock = false;
        }
        /// <summary>
        /// 清除对应的阶段信息
        /// </summary>
        /// <param name="isDeleteFile"></param>
        private void DeleteCurrentRecord(int isDeleteFile)
        {                                   
            // Works on the patient of the focused grid row and the record at currentRecordIndex.
            PatientVO patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
            if (!patient.IsSynchro && patient.CloudState == (int)PatientCloudState.Local) logger.Info("将本地数据同步数据置为非同步数据，DeleteCurrentRecord，患者id和Code【" + patient.Id + "，" + patient.Code + "】");
            //删除本地数据信息
            StageService.DeleteRecord(recordList[currentRecordIndex].Id);

            // Re-reads the stored patient so the sync flag checked is the persisted one rather
            // than the grid copy.
            var result = PatientService.GetPatientById(patient.Id).ResultInfo;
            logger.Info(string.Format("删除阶段操作，患者同步状态为：{0}", result.IsSynchro));
            if (result.IsSynchro == true)
            {
                patient.IsSynchro = result.IsSynchro;
                //删除服务端图像信息
                string url = baseUri + "api/StageService/DeleteStageInfo/" + recordList[currentRecordIndex].Id;
                // Builds the query from the dictionary and strips the trailing '&'. For example,
                // isDeleteFile 1 gives ".../DeleteStageInfo/{id}?isDeleteFile=1".
                Dictionary<string, int> dic = new Dictionary<string, int>() { { "isDeleteFile", isDeleteFile } };
                if (dic != null && dic.Count > 0)
                {
                    url += "?";
                    foreach (var item in dic)
                    {
                        url = url + item.Key + "=" + item.Value.ToString() + "&";
                    }
                    url = url.Remove(url.LastIndexOf("&"));
                }
                var response = HttpWebHelper.Delete<string>(url, null, token);
                // A server failure is only shown to the user. The local deletion has already
                // happened and the method continues.
                if (!response.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(response.Error.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            //修改对应的患者中最近就诊信息
            logger.Info("获取就诊时间--->PatientService.GetPatientRecentVisitTime，患者id为：" + patient.Id);
            // After the deletion, the latest visit time and the local update time are read back
            // from the service rather than computed here.
            patient.Visittime = PatientService.GetPatientRecentVisitTime(patient.Id).ResultInfo;
            patient.LocalUpdate= PatientService.GetPatientUpdateTime(patient.Id).ResultInfo;

            var patRes = PatientService.UpdatePatientBaseInfo(patient).ResultInfo;

            // Reloads the records and cards, then notifies report subscribers with the patient id.
            LoadDatasByStageOrImage();            
            RefreshReportRecordAction?.Invoke(patient.Id);
        }

        private void PeClose_Click(object sender, EventArgs e)
        {
            if (IsLocalForSelectRow())
            {
                // CheckSelectPatientUpload returning true cancels the action.
                if (CheckSelectPatientUpload())
                {
                    return;
                }
                // The close icon sits one container deeper than the phase picture, so the card's
                // Tag is three parents up.
                var temp = (sender as PictureEdit).Parent.Parent.Parent;
                int dex = (int)temp.Tag;
                currentRecordIndex = dex;
                DeleteRecord();
            }
        }

        private void PeCheckInfo_Click(object sender, EventArgs e)
        {
            if (IsLocalForSelectRow())
            {
                if (CheckSelectPatientUpload())
                {
                    return;
                }
                var temp = (sender as PictureEdit).Parent.Parent.Parent;
                int dex = (int)temp.Tag;
                currentRecordIndex = dex;
                DoFocus();
                // The dialog receives the record object itself.
                using (FrmCheckInfo frm = new FrmCheckInfo(recordList[currentRecordIndex]))
                {
                    frm.ShowDialog();
                }
            }
        }

        private void PeExportRecord_Click(object sender, EventArgs e)
        {
            if (IsLocalForSelectRow())
            {
                if (CheckSelectPatientUpload())
                {
                    return;
                }
                var temp = (sender as PictureEdit).Parent.Parent.Parent;
                int dex = (int)temp.Tag;
                currentRecordIndex = dex;
                DoFocus();
                // Exports only the focused patient, passing its row handle and the id of the
                // chosen record.
                if (recordList.Count > currentRecordIndex)
                {
                    var patient = GetPatientByRowHandle(bandedGridMain.FocusedRowHandle);
                    ExportPatientEmrDocInfo(new List<string> { patient.Id }, new int[] { bandedGridMain.FocusedRowHandle }, recordList[currentRecordIndex].Id);
                }
            }
        }

        /// <summary>
        /// 获取焦点、Tag等
        /// </summary>
        private void DoFocus()
        {
            // Clears the focus flag on the first card that has it set and restores its normal
            // image. This must happen before BindPatientImages, which otherwise takes the
            // unclassified-images path.
            foreach (Control item in tpPhaseRecords.Controls)
            {
                var contorl = item as ControlCustomRecord;
                if (contorl.WhetherFocus)
                {
                    contorl.pePhase.Image = Resources.UnclassifiedNormal;
                    contorl.WhetherFocus = false;
                    break;
                }
            }

            // Unhighlights the previous card and highlights the current one. For example,
            // lastRecordIndex 2 and currentRecordIndex 0 turn card 2 off and card 0 on. Indexes of
            // -1 or beyond customList are skipped.
            if (CheckIndexAvailable(lastRecordIndex))
            {
                ChangeRecordState(customList[lastRecordIndex], false);
            }
            if (CheckIndexAvailable(currentRecordIndex))
            {
                ChangeRecordState(customList[currentRecordIndex], true);
            }
            BindPatientImages();          
            // Updated last, so the next call knows which card to unhighlight.
            lastRecordIndex = currentRecordIndex;
        }

        /// <summary>
        /// 获取拍摄阶段对应中文值
        /// </summary>
        /// <param name="phase"></param>
        /// <returns></returns>
        public string GetPhaseString(PhaseEnum phase)
        {
            string re = string.Empty;
            // Any phase not listed yields an empty string.
            switch (phase)
            {
                case PhaseEnum.BeforeTreat:
                    re = I18N.I18N._("治疗前");
                    break;
                case PhaseEnum.InTreat:
                    re = I18N.I18N._("治疗中");
                    break;
                case PhaseEnum.AfterTreat:
                    re = I18N.I18N._("治疗后");
                    break;
                case PhaseEnum.KeepTreat:
                    re = I18N.I18N._("保持");
                    break;
            }
            return re;
        }

        /// <summary>
        /// 是否是有效的索引值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool CheckIndexAvailable(int index)
        {
            // Valid indexes run from 0 to customList.Count - 1. The value -1 is used for "no
            // record".
            if (index > -1 && customList.Count() > index)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when a card's focus flag is set, after loading that patient's unclassified
        /// images from the server and the local store into the panel. Returns false when no card is
        /// flagged, and stage binding then continues.
        /// </summary>
        private bool CheckWhetherUnclassfyImages()
        {
            foreach (Control item in tpPhaseRecords.Controls)
            {
                var contorl = item as ControlCustomRecord;
                if (contorl.WhetherFocus)
                {
                    try
                    {
                        List<FileInfoVO> cloundDatas = new List<FileInfoVO>();
                        List<FileInfoVO> localDatas = new List<FileInfoVO>();
                        #region 云端数据
                        string url = baseUri + "api/CephNEXService/QueryFilesInfo/20";
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        // The patient id is passed as the pid query value.
                        dic.Add("pid", selectPatient.Id);
                        logger.Info("开始获取云端未分类图像信息。");
                        var response = HttpWebHelper.HttpWebRequestGet<List<FileInfoVO>>(url, dic, token);
                        // A failed request leaves the cloud list empty, so only local images are
                        // shown.
                        if (response.Success)
                        {
                            cloundDatas = response.ResultInfo;
                        }
                        #endregion

                        #region 本地数据
                        logger.Info("开始获取本地未分类图像信息。");
                        var localRes = FileInfoService.GetUncategorizedImages(selectPatient.Id);
                        if (!localRes.Success)
                        {
                            XtraMessageBox.Show(I18N.I18N._(localRes.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            localDatas = localRes.ResultInfo ?? new List<FileInfoVO>();
                        }
                        #endregion
                        List<FileInfoVO> imagesVOs = new List<FileInfoVO>();
                        // Entries with FileSyncState 2 are dropped. WaitingSync maps to status 1,
                        // state 3 to 0 and anything else to 2. An id listed in
                        // GlobalVariable.SynchingFilesDatas overrides this with Syching.
                        localDatas.RemoveAll(t => t.FileSyncState == 2);
                        localDatas.ForEach(i =>
                        {
                            if (i.FileSyncState == (int)FileSyncType.WaitingSync)
                            {
                                i.FileInfoStatus = 1;
                            }
                            else if (i.FileSyncState == 3)
                            {
                                i.FileInfoStatus = 0;
                            }
                            else
                            {
                                i.FileInfoStatus = 2;
                            }
                            //同步中
                            if (GlobalVariable.SynchingFilesDatas != null && GlobalVariable.SynchingFilesDatas.Contains(i.Id))
                            {
                                i.FileInfoStatus = (int)SynchSateEnum.Syching;
                            }

                            i.DisplayType = ImageTypeExtend.GetImageTypeName(i.Type);
                            imagesVOs.Add(i);

                            // A local entry wins over a server entry with the same Id, so each Id
                            // appears once. For example, local {A,B} and cloud {B,C} give A and B
                            // from local and C from cloud.
                            FileInfoVO localEntity = cloundDatas.Find(p => p.Id == i.Id);
                            if (localEntity != null)
                            {
                                cloundDatas.RemoveAll(p => p.Id == localEntity.Id);
                            }
                        });
                        if (cloundDatas.Any())
                        {
                            foreach (FileInfoVO i in cloundDatas)
                            {
                                // Entries found only on the server get status 2 unless they are
                                // currently syncing.
                                i.FileInfoStatus = 2;
                                if (GlobalVariable.SynchingFilesDatas != null && GlobalVariable.SynchingFilesDatas.Contains(i.Id))
                                {
                                    i.FileInfoStatus = (int)SynchSateEnum.Syching;
                                }
                                i.DisplayType = ImageTypeExtend.GetImageTypeName(i.Type);
                                imagesVOs.Add(i);

                            }
                        }
                        GenerateTypeNo(imagesVOs);
                        logger.Info("开始未分类图像控件信息。");
                        InitFileImageMainContainer(imagesVOs, false, true);
                        
                    }
                    catch (Exception)
                    {
                    }
                    // This return follows the try/catch, so the method reports true even when
                    // loading threw. Stage binding then stops.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the SmartVType of the first focused type control in flpImageType, or -1 when
        /// none is focused.
        /// </summary>
        private int GetSmartVChoiseType()
        {
            foreach (Control item in flpImageType.Controls)
            {
                if (item is CtlSmartVFileType)
                {
                    var contorl = item as CtlSmartVFileType;
                    if (contorl.WhetherFocus)
                    {
                        return contorl.SmartVType;
                    }
                }
            }
            return -1;
        }

        private void BindPatientImages()
        {
            try
            {
                // Reset first, so an early return leaves no stale file list.
                localFileInfos = new List<FileInfoVO>();
                BindPatientAvatar(selectPatient);

                logger.Info("开始获取图像信息。");
                // Set before any early return, so every call marks the patient list for
                // refreshing.
                GlobalVariable.WhetherRefreshPatientList = true;
                #region 初始化图像显示 

                // The panel is cleared before the null check, so a missing patient leaves it
                // empty.
                flpMainContainer.Controls.Clear();
                if (selectPatient == null)
                {
                    return;
                }

                // Local rows get isFocus true. On the image-type tab this is replaced: true only
                // for the All group.
                bool isFocus = false;
                if (IsLocalForSelectRow())
                {
                    isFocus = true;
                }
                List<FileInfoVO> cloundDatas = new List<FileInfoVO>();
                List<FileInfoVO> localDatas = new List<FileInfoVO>();
                // Any other tab name binds nothing, and the panel is initialized with an empty
                // list.
                switch (tabControlStage.SelectedTabPage.Name)
                {
                    case "tabStage":
                        // False means the unclassified view was already shown or there is no
                        // record to show. The panel is then left as it is.
                        if (!BindStageFileInfos(cloundDatas, localDatas))
                        {
                            return;
                        }                     
                        break;
                    case "tabImageType":
                        var type = GetSmartVChoiseType();
                        if (type == (int)SmartVFileGroupType.All)
                        {
                            isFocus = true;
                        }
                        else
                        {
                            isFocus = false;
                        }
                        if (!BindSmartVFileInfos(type, cloundDatas, localDatas))
                        {
                            return;
                        }
                        break;
                }

                // Mosaic, DICOM and DicoDir types are removed from the local list only. Server
                // entries pass through unfiltered.
                List<int> excludeFiles = new List<int> {
                        ImageTypeEnum.Mosaic.GetHashCode(),
                        ImageTypeEnum.DICOM.GetHashCode(),
                        ImageTypeEnum.DicoDir.GetHashCode()
                    };
                localDatas = localDatas.FindAll(p => !excludeFiles.Contains(p.Type));
                // localFileInfos refers to the same list object, so the RemoveAll below also
                // removes those entries from it.
                localFileInfos = localDatas;
                imagePathList.Clear();

                localDatas.RemoveAll(t => t.FileSyncState == 2);
                // Uses the same status mapping and local-over-cloud rule as
                // CheckWhetherUnclassfyImages, collecting into imagePathList instead.
                localDatas.ForEach(i =>
                {
                    if (i.FileSyncState == (int)FileSyncType.WaitingSync)
                    {
                        i.FileInfoStatus = 1;
                    }
                    else if (i.FileSyncState == 3)
                    {
                        i.FileInfoStatus = 0;
                    }
                    else
                    {
                        i.FileInfoStatus = 2;
                    }
                    //同步中
                    if(GlobalVariable.SynchingFilesDatas != null && GlobalVariable.SynchingFilesDatas.Contains(i.Id))
                    {
                        i.FileInfoStatus = (int)SynchSateEnum.Syching;
                    }

                    i.DisplayType = ImageTypeExtend.GetImageTypeName(i.Type);
                    imagePathList.Add(i);

                    FileInfoVO localEntity = cloundDatas.Find(p => p.Id == i.Id);
                    if (localEntity != null)
                    {
                        cloundDatas.RemoveAll(p => p.Id == localEntity.Id);
                    }
                });

                if (cloundDatas.Any())
                {
                    foreach (FileInfoVO i in cloundDatas)
                    {
                        i.FileInfoStatus = 2;
                        if (GlobalVariable.SynchingFilesDatas != null && GlobalVariable.SynchingFilesDatas.Contains(i.Id))
                        {
                            i.FileInfoStatus = (int)SynchSateEnum.Syching;
                        }
                        i.DisplayType = ImageTypeExtend.GetImageTypeName(i.Type);
                        imagePathList.Add(i);

                    }
                }
                GenerateTypeNo(imagePathList);
                // Passes a separate list to the panel, so later clearing of imagePathList does not
                // empty it. The items themselves are shared.
                List<FileInfoVO> temPathInfos = new List<FileInfoVO>();
                foreach (var item in imagePathList)
                {
                    temPathInfos.Add(item);
                }
                logger.Info(string.Format("开始初始化图像控件信息，共：{0}个。", temPathInfos.Count));
                InitFileImageMainContainer(temPathInfos, isFocus);
                #endregion
            }
            catch (Exception ex)
            {
                // Only the message is logged. The panel may be left partly built.
                logger.Error("加载患者文件信息出现异常，具体为：" + ex.Message);
            }
        }

        /// <summary>
        /// Fills the caller's two lists in place. Returns false when the unclassified view took
        /// over or there is no valid record index, record or focused patient.
        /// </summary>
        private bool BindStageFileInfos(List<FileInfoVO> cloundDatas, List<FileInfoVO> localDatas)
        {           
            if (CheckWhetherUnclassfyImages())
            {
                return false;
            }
            #region 阶段图像处理
            PatientVO patient = bandedGridMain.GetFocusedRow() as PatientVO;
            if (currentRecordIndex < 0 || recordList.Count == 0 || patient == null)
            {

                return false;
            }
            var statge = recordList[currentRecordIndex];
            imagePathList.Clear();

            if ((bandedGridMain.GetFocusedRow() as PatientVO).Id != patient.Id)
            {
                flpMainContainer.Controls.Clear();
                imagePathList.Clear();
                return false;
            }

            #region 云端数据
            logger.Info("开始获取云端阶段图像信息。");
            // The record id is the last path segment of the query.
            string url = baseUri + "api/CephNEXService/QueryFilesInfo/" + statge.Id;
            Stopwatch sw = new Stopwatch();
            // Both timings are written to the console only.
            sw.Start();
            var response = HttpWebHelper.HttpWebRequestGet<List<FileInfoVO>>(url, null, token);
            sw.Stop();

            System.Console.WriteLine("获取云端患者接口时间" + sw.ElapsedMilliseconds);
            if (response.Success)
            {
                // Server entries are given the patient id and the record object, which the service
                // reply does not supply here.
                cloundDatas.AddRange(response.ResultInfo);
                foreach (var item in cloundDatas)
                {
                    item.PatientId = patient.Id;
                    item.RefRecord = statge;
                }
            }

            #endregion
            #region 本地数据
            logger.Info("开始获取本地阶段图像信息。");
            Stopwatch sw1 = new Stopwatch();
            sw1.Start();
            
            var localRes = FileInfoService.GetImagesByRecordID(statge.Id);

            sw1.Stop();
            System.Console.WriteLine("获取本地图像数据：" + sw1.ElapsedMilliseconds);
            // A failed local query shows its error message and continues.
            if (!localRes.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(localRes.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // A failed local query adds nothing, so the cloud images are still shown.
            localDatas.AddRange(localRes.ResultInfo ?? new List<FileInfoVO>());

            #endregion                   
            #endregion

            return true;
        }
    }
}
