/*
 * Handles the tag picker in the patient list and the switching of patients between local and cloud
 * state. The tag handlers rebuild the editor text from the checked TagVO items in the combo's data
 * source. The sync methods act on the selected grid rows: they check the data-sync permission,
 * give patients the current synchronizing display value, refresh their rows and start
 * dataSync.StructAutoSync on a background task. GetSelectRowState sorts the selection by
 * CloudState and feeds IsLocalForSelectRow and LocalCloudSwitchRow. RefreshPatientListState runs
 * on the UI thread under refreshLock and either steps the synchronizing display value or
 * reconciles rows against the ids now being synced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.I18N;
using System.Timers;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.Service;
using MessageCenter;
using Newtonsoft.Json;
using NLog;
using Timer = System.Timers.Timer;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {
        #region 标签选择相关方法
        /// <summary>
        /// When the popup closes with empty editor text, the inner TextBox is refilled from the
        /// checked tags. The text is not left blank while tags are still checked.
        /// </summary>
        private void chkCombTags_Closed(object sender, ClosedEventArgs e)
        {
            // The first child control of the combo is taken as its text box. If it is not a
            // TextBox, nothing is rewritten.
            var tb = chkCombTags.Controls[0] as TextBox;
            if(tb == null)
            {
                return;
            }
            // Only an empty text is rebuilt. For example, with tags A and C checked the box
            // becomes "A,C" and the caret moves to the end. Non-empty text is left as the user
            // typed it.
            if (string.IsNullOrEmpty(chkCombTags.Text))
            {
                var tags = chkCombTags.Properties.DataSource as List<TagVO>;
                if(tags == null)
                {
                    return;
                }
                var list = tags.FindAll(p => p.Check).ToList();
                tb.Text = string.Join(",", list.Select(p => p.Text).ToList());
                tb.SelectionStart = tb.Text.Length;
                tb.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Puts the caret at the end of the combo text after any cell edit in the dropdown grid, so
        /// further typing appends.
        /// </summary>
        private void gridLookUpEdit1View_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            chkCombTags.SelectionStart = chkCombTags.Text.Length;
            chkCombTags.SelectionLength = 0;
        }
        /// <summary>
        /// A click anywhere on a dropdown row flips that tag's Check flag instead of needing a
        /// click on the checkbox cell.
        /// </summary>
        private void gridLookUpEdit1View_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            var curRow = gridLookUpEdit1View.GetRow(e.RowHandle) as TagVO;
            if (curRow != null)
            {
                curRow.Check = !curRow.Check;
                // The row is redrawn so the checkbox shows the new value before the text is
                // rebuilt.
                gridLookUpEdit1View.RefreshRow(e.RowHandle);
                var tb = chkCombTags.Controls[0] as TextBox;
                if (tb == null)
                {
                    return;
                }
                var tags = chkCombTags.Properties.DataSource as List<TagVO>;
                if (tags == null)
                {
                    return;
                }
                var list = tags.FindAll(p => p.Check).ToList();
                // The text box gets the checked tags joined by commas, with no trailing comma. The
                // display text from chkCombTags_CustomDisplayText adds one.
                tb.Text = string.Join(",", list.Select(p => p.Text).ToList());
                tb.SelectionStart = tb.Text.Length;
                tb.SelectionLength = 0;
            }
            // Runs even when the clicked row is not a TagVO, so the caret always ends at the end
            // of the text.
            chkCombTags.SelectionStart = chkCombTags.Text.Length;
            chkCombTags.SelectionLength = 0;
        }

        /// <summary>
        /// Builds what the closed combo shows from the Check flags, not from the edit value.
        /// Checked A and B show "A,B,". No checked tags give an empty display.
        /// </summary>
        private void chkCombTags_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var tags = chkCombTags.Properties.DataSource as List<TagVO>;
            if (tags == null)
            {
                return;
            }
            // Order follows the data source list, not the order in which tags were clicked.
            var list = tags.FindAll(p => p.Check).ToList();
            if (list.Any())
            {
                e.DisplayText = string.Join(",", list.Select(p => p.Text).ToList()) + ",";
            }
            else
            {
                e.DisplayText = string.Empty;
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as TextBox;
            var text = tb.Text;
            if (chkCombTags.IsPopupOpen == false && !text.EndsWith(","))
            {
                text.EndsWith("，");
            }
            // Every text change moves the caret to the end of the box.
            tb.SelectionStart = tb.TextLength;
        }
        
        #endregion

        #region 基础数据操作
        //切换外部控件是否被使用，本地时为可用，云端时为禁用
        private void LocalCloudSwitchRow(bool islocalEnable)
        {
            // Every listed control takes the same flag. True enables editing for local patients,
            // false locks it for cloud-side ones.
            this.peOverlapping.Enabled = islocalEnable;
            this.peOpenReport.Enabled = islocalEnable;
            this.peSummary.Enabled = islocalEnable;
            this.labelOverlapping.Enabled = islocalEnable;
            this.labelOpenReport.Enabled = islocalEnable;
            this.labelSummary.Enabled = islocalEnable;
            this.btnAddTreatmentStage.Enabled = islocalEnable;
            this.btnOrthodonticInfo.Enabled = islocalEnable;
            this.btnEdit.Enabled = islocalEnable;
            this.btnQRCode.Enabled = islocalEnable;
            // simpleButton may not exist yet, so it is toggled only when present.
            if (this.simpleButton != null)
            {
                simpleButton.Enabled = islocalEnable;
            }
            // Applies the flag to the controls of each record item in customList.
            this.customList.ForEach((i) =>
            {
                i.deCheckTime.Enabled = islocalEnable;
                i.peClose.Enabled = islocalEnable;
                i.peCheckInfo.Enabled = islocalEnable;
                i.peExportRecord.Enabled = islocalEnable;
                i.picMergeRecord.Enabled = islocalEnable;
                // With exactly one record the merge icon stays disabled whatever the flag, because
                // merging needs more than one record.
                if (this.recordList.Count == 1)
                {
                    i.picMergeRecord.Enabled = false;
                }
            });
            // Only the first button whose text matches one of the two label strings is toggled.
            // The break stops the search after it.
            foreach (Control temp in flpPtLabel.Controls)
            {
                if (temp is SimpleButton)
                {
                    if (temp.Text == "修改" || temp.Text == "+添加标签")
                    {
                        temp.Enabled = islocalEnable;
                        break;
                    }
                }
            }
        }
        private void SyncPatientToCloud()
        {
            // Needs a focused row and at least one selected row, otherwise nothing happens.
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            // Nothing is synced unless the user holds the data-sync permission.
            if (userCenter.CheckJurisdiction(CephPro.Entity.UserCenter.JurisdictionEnum.数据同步, true))
            {
                var selectRows = bandedGridMain.GetSelectedRows();
                try
                {
                    foreach (var gridSelectRow in selectRows)
                    {
                        var selectPatientTmp = GetPatientByRowHandle(gridSelectRow);
                        // Only patients waiting for upload are sent. Rows in any other state are
                        // skipped silently.
                        if (selectPatientTmp.CloudState == (int)PatientCloudState.LocalWaitUpload)
                        {
                            // Each patient is flagged for sync in its own call with a one-id list,
                            // so one failure does not block the others.
                            if (PatientService.SetPatientSyncDataInfo(new List<string>() { selectPatientTmp.Id }, true,
                                SyncExtensionInfoType.Patient.GetHashCode()).Success)
                            {
                                selectPatientTmp.IsSynchro = true;
                                // The row takes the current synchronizing display value, which the
                                // timer branch of RefreshPatientListState then cycles.
                                selectPatientTmp.CloudState = currSynchronizingShowValue;
                                bandedGridMain.RefreshRow(gridSelectRow);
                            }
                        }
                    }
                    // The structure sync starts once after the loop on a background task, even
                    // when no row was flagged, and the UI thread does not wait for it.
                    Task.Run(() =>
                    {
                        dataSync.StructAutoSync(DateTime.Now.AddYears(1));
                    });
                }
                catch (Exception ex)
                {
                    // Errors are only logged. Rows already flagged before the exception keep their
                    // new state.
                    logger.Error(ex, "同步患者信息至云服务器时报错");
                }
            }
        }
        private void SyncPatientToLocal()
        {
            // Same guard as the upload path: a focused row and a non-empty selection are required.
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            if (userCenter.CheckJurisdiction(CephPro.Entity.UserCenter.JurisdictionEnum.数据同步, true))
            {
                var selectRows = bandedGridMain.GetSelectedRows();
                try
                {
                    // Collects only cloud-state rows, keyed by grid row handle so each row can be
                    // refreshed later.
                    var needCreatePatientDic = new Dictionary<int, PatientVO>();
                    foreach (var gridSelectRow in selectRows)
                    {
                        var selectPatient = GetPatientByRowHandle(gridSelectRow);
                        if (selectPatient.CloudState == (int)PatientCloudState.Cloud)
                        {
                            needCreatePatientDic.Add(gridSelectRow, selectPatient);
                        }
                    }
                    Dictionary<int, PatientVO> isExistDoctorPtDic = new Dictionary<int, PatientVO>();
                    List<DoctorPatientVO> doctorPatientList = new List<DoctorPatientVO>();
                    // Asks the server for the doctor-patient bindings of the collected ids. Only
                    // bound patients can be brought down.
                    var result = HttpWebHelper.Post<List<DoctorPatientVO>>($"{baseUri}api/CephNEXService/QueryDoctorPatientInfo",
                        JsonConvert.SerializeObject(needCreatePatientDic.Select(t => t.Value.Id).ToList()), token, true);
                    if (result.Success)
                    {
                        doctorPatientList = result.ResultInfo;

                        var doctorBingdingforPatientIdList = doctorPatientList.Select(p => p.PatientId).ToList();
                        foreach (var patientDic in needCreatePatientDic)
                        {
                            // A patient with no binding is reset to waiting-for-upload and
                            // refreshed, and it does not go on to the download step.
                            if (!doctorBingdingforPatientIdList.Contains(patientDic.Value.Id))
                            {
                                GetPatientByRowHandle(patientDic.Key).CloudState = (int)PatientCloudState.LocalWaitUpload;
                                bandedGridMain.RefreshRow(patientDic.Key);
                                continue;
                            }
                            isExistDoctorPtDic.Add(patientDic.Key, patientDic.Value);
                        }
                    }
                    else
                    {
                        // If the binding query fails, a message is shown and the method returns
                        // before BindGridMain, so the grid is not reloaded.
                        XtraMessageBox.Show(@"获取同步数据失败，请重试".I18N(), @"提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                   
                    //本操作基于已经存在此患者与医生绑定关系
                    foreach (var patientDic in isExistDoctorPtDic)
                    {
                        var pKey = patientDic.Key;
                        var pValue = patientDic.Value;
                         // IsSynchro is set before either branch. A patient whose create fails
                         // keeps the flag but stays in cloud state.
                         pValue.IsSynchro = true;
                        // A patient that already exists locally needs no create and goes straight
                        // to synchronizing.
                        if (PatientService.GetPatientById(pValue.Id).ResultInfo != null)
                        {
                            pValue.CloudState = currSynchronizingShowValue;
                            bandedGridMain.RefreshRow(pKey);
                            continue;
                        }
                        // First always finds a match here, because the earlier loop admitted only
                        // ids present in doctorPatientList.
                        var createResult = PatientService.CreatePatient(pValue, false, doctorPatientList.First(t=>t.PatientId== pValue.Id));//创建医生关联Patient 患者信息
                        if (createResult.Success)
                        {
                            pValue.CloudState = currSynchronizingShowValue;
                            bandedGridMain.RefreshRow(pKey);
                            continue;
                        }
                    }
                    // The background sync starts after all creates, once per call.
                    Task.Run(() =>
                    {
                        dataSync.StructAutoSync(DateTime.Now.AddYears(1));
                    });
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "同步患者信息至云服务器时报错");
                }
                // Reloads the grid after the try block, including after a logged exception, so the
                // rows show stored state again.
                BindGridMain();
            }
        }

        /// <summary>
        /// Variant of SyncPatientToLocal without the server binding query. It registers the current
        /// user's sync link for each cloud patient directly.
        /// </summary>
        private void SyncPatientToLocal2()
        {
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            if (userCenter.CheckJurisdiction(CephPro.Entity.UserCenter.JurisdictionEnum.数据同步, true))
            {
                var selectRows = bandedGridMain.GetSelectedRows();
                try
                {
                    var needCreatePatientDic = new Dictionary<int, PatientVO>();
                    foreach (var gridSelectRow in selectRows)
                    {
                        var selectPatient = GetPatientByRowHandle(gridSelectRow);
                        if (selectPatient.CloudState == (int)PatientCloudState.Cloud)
                        {
                            needCreatePatientDic.Add(gridSelectRow, selectPatient);
                        }
                    }
                  
                    foreach (var patientDic in needCreatePatientDic)
                    {
                        var pKey = patientDic.Key;
                        var pValue = patientDic.Value;
                        pValue.IsSynchro = true;
                        var isExistPt = PatientService.GetPatientById(pValue.Id).ResultInfo;
                        // The sync link is created for every collected patient, including those
                        // that already exist locally, before the existence check below.
                        var createResult = PatientService.CreatePatientSyncExtensionInfo(config.CurrentNexUser.UserId,pValue.Id);//创建医生关联Patient 患者信息

                        // An existing local patient is marked synchronizing whatever the create
                        // result. A new one is marked only if the create succeeded.
                        if (isExistPt != null)
                        {
                            pValue.CloudState = currSynchronizingShowValue;
                            bandedGridMain.RefreshRow(pKey);
                            continue;
                        }
                        if (createResult.Success)
                        {
                            pValue.CloudState = currSynchronizingShowValue;
                            bandedGridMain.RefreshRow(pKey);
                            continue;
                        }
                    }
                    // Starts the structure sync once in the background, then the grid is rebound
                    // below.
                    Task.Run(() =>
                    {
                        dataSync.StructAutoSync(DateTime.Now.AddYears(1));
                    });
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "同步患者信息至云服务器时报错");
                }
                BindGridMain();
            }
        }

        /// <summary>
        /// Deletes all selected patients on the server after a confirmation dialog.
        /// </summary>
        private void DeleteCloudPatient()
        {
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            var selectRows = bandedGridMain.GetSelectedRows();
            try {
                // Ids are collected from every selected row whatever its CloudState.
                var deleteIds = new List<string>();
                foreach (var gridSelectRow in selectRows)
                {
                    var selectPatientTmp = GetPatientByRowHandle(gridSelectRow);
                    deleteIds.Add(selectPatientTmp.Id);
                }
                // The dialog appears only when at least one id was collected. Cancel returns
                // without any request.
                if (deleteIds.Count > 0 && XtraMessageBox.Show("确定要删除患者信息吗？".I18N(), "提示".I18N(), MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                    == DialogResult.OK)
                {

                    // All ids go in one request, so the deletion succeeds or fails for the batch
                    // as a whole.
                    var result = HttpWebHelper.Post<string>(baseUri + "api/CephNEXService/DeletePatientByIds",
                        JsonConvert.SerializeObject(deleteIds), token, false);
                    if (result.Success)
                    {

                        // On success the grid is rebound and RefreshSpace is called.
                        BindGridMain();
                        RefreshSpace();
                    }
                    else
                    {
                        // A server failure shows the returned error message and leaves the grid as
                        // it is.
                        XtraMessageBox.Show(@"删除云端数据失败,具体信息为：".I18N() + result.Error.Message, @"提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are both logged and shown to the user.
                logger.Error(ex);
                XtraMessageBox.Show(@"删除云端数据失败,具体为：".I18N() + ex.Message, @"提示".I18N(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //返回true 则代表其为本地板块
        private bool IsLocalForSelectRow()
        {
            // Uses the merged state, so a selection mixing states 0 and 1 still counts as local.
            bool islocalEnable = false;
            var selectState = GetSelectRowState(out var selectRowNum, out var isExistOrderPatient, true);
            // States 0 and 1 give true. Every other value, including -1 for a mixed or empty
            // selection, gives false.
            if (selectState == 0 || selectState == 1)
            {
                islocalEnable = true;
            }
            else if (selectState == 2)
            {
                islocalEnable = false;
            }
            else
            {
                islocalEnable = false;
            }
            return islocalEnable;
        }
        /// <summary>
        /// 根据选中的患者信息返回其同步状态
        /// </summary>
        /// <param name="selectRowNum">选中行数</param>
        /// <param name="isExistOrderPatient">患者信息中是否存在一个具有预约信息的患者</param>
        /// <param name="isMergeState">为true时，状态0与1视为同一状态</param>
        /// <returns>
        /// -1 代表未选中或选中患者状态不统一
        /// 其余为选中患者的同步状态
        /// </returns>

        private int GetSelectRowState(out int selectRowNum, out bool isExistOrderPatient, bool isMergeState = false)
        {
            // Defaults to -1, which is returned when nothing is selected or the selection is
            // mixed.
            var resultState = -1;
            var selectRows = bandedGridMain.GetSelectedRows();
            selectRowNum = selectRows.Length;
            isExistOrderPatient = false;
            // With one selected row, its CloudState is returned as is, and the order flag is read
            // from patientOrderStateDic when that patient has an entry.
            if (bandedGridMain.GetSelectedRows().Length == 1)
            {
                var selectPatientTmp = GetPatientByRowHandle(selectRows[0]);
                resultState = selectPatientTmp.CloudState;
                if (patientOrderStateDic.TryGetValue(selectPatientTmp.Id, out var isCheckOrder))
                {
                    isExistOrderPatient = isCheckOrder;
                }
            }
            else if(selectRows.Length > 1)
            {
                //多行选中时，以第一行的状态为准，存在不一致的状态时返回-1
                var beforeState = -1;
                // States 3 to 6 count as one group in both modes, so [3,5] is consistent and
                // returns 3.
                var afterState = new List<int>() { 3, 4, 5, 6 };
                foreach (var gridSelectRow in selectRows)
                {
                    var selectPatientTmp = GetPatientByRowHandle(gridSelectRow);
                    // Lookups stop once a true is found, so the flag is true if any scanned
                    // patient has a true entry. Rows after a mismatch break are not scanned.
                    if (isExistOrderPatient == false && patientOrderStateDic.TryGetValue(selectPatientTmp.Id, out var isCheckOrder))
                    {
                        isExistOrderPatient = isCheckOrder;
                    }
                    var currState = selectPatientTmp.CloudState;
                    // The first row's state becomes the reference for all later rows.
                    if (beforeState == -1)
                    {
                        beforeState = currState;
                    }
                    else
                    {
                        // Merge mode also treats 0 and 1 as one group. [1,0,0] returns 1, while
                        // [0,3] returns -1.
                        if (isMergeState)
                        {
                            var before = new List<int>() { 0, 1 };
                            if (before.Contains(beforeState))
                            {
                                if (!before.Contains(currState))
                                {
                                    beforeState = -1;
                                    break;
                                }
                                continue;
                            }
                            if (afterState.Contains(beforeState))
                            {
                                if (!afterState.Contains(currState))
                                {
                                    beforeState = -1;
                                    break;
                                }
                                continue;
                            }
                            // A state outside both groups must match the reference exactly to stay
                            // consistent.
                            if(beforeState == currState)
                            {
                                continue;
                            }
                            beforeState = -1;
                            break;
                        }
                        else
                        {
                            // Without merging, 0 and 1 are different states, so [0,1] returns -1.
                            if (afterState.Contains(beforeState))
                            {
                                if (!afterState.Contains(currState))
                                {
                                    beforeState = -1;
                                    break;
                                }
                                continue;
                            }
                            if (beforeState != currState)
                            {
                                beforeState = -1;
                                break;
                            }
                        }
                    }
                }
                // The result is the first row's own state, not a group value. [5,3] returns 5.
                resultState = beforeState;
            }
            else
            {
                resultState = -1;
            }

            return resultState;
        }

        //触发计时器计时的方法
        private void HandleRefreshPatientListTimer()
        {
            // Passing null ids selects the timer branch, which only steps the synchronizing
            // display value.
            RefreshPatientListState(null, true);

        }

        //更新患者列表数据，传入isOnlySynchronizing代表是否为只更新loading中的数据，
        //传入currSyncPatientIds代表在同步过程中不应该修改的其它患者id
        private void RefreshPatientListState(List<string> currSyncPatientIds,bool isOnlySynchronizing = false)
        {
            // BeginInvoke queues the work on the UI thread and returns at once, so timer or worker
            // threads can call this. The lock keeps two queued runs from overlapping.
            this.BeginInvoke(new Action(() =>
            {
                lock (refreshLock)
                {
                    if (currSyncPatientIds == null)
                    {
                        //当为只更新loading中数据标识时候，无id传入，此传入值只用于内部循环计时更新数据的操作
                        timer.Stop();

                        //切换到下一个同步中显示状态
                        var currIndex = synchronizingStatusList.FindIndex(t => t == currSynchronizingShowValue);
                        // The display value steps through synchronizingStatusList and wraps
                        // around. With three values, index 2 goes back to 0. A value not found
                        // gives index -1 and also lands on 0.
                        var targetIndex = (currIndex + 1) == synchronizingStatusList.Count ? 0 : currIndex + 1;
                        // The new value is stored for later use. The sync methods give it to
                        // patients they start syncing.
                        currSynchronizingShowValue = synchronizingStatusList[targetIndex];
                        //获取当前处于同步中的患者，更新其显示状态
                        var synchronizingList = cachePatientList.Where(t => synchronizingStatusList.Contains(t.CloudState)).ToList();
                        foreach (var patientTmp in synchronizingList)
                        {
                            patientTmp.CloudState = currSynchronizingShowValue;
                            // The position in cachePatientList is used as the grid row handle, so
                            // the grid rows must keep the cache's order.
                            var index = cachePatientList.FindIndex(t => t.Id == patientTmp.Id);
                            if (index > -1)
                            {
                                bandedGridMain.RefreshRow(index);
                            }
                        }
                        // Sends false to the main window while any patient is synchronizing and
                        // true once none are.
                        if (synchronizingList.Count > 0)
                        {
                            MessageCenter.Messenger.SendMessage("refreshMainSyncState", false);
                        }
                        else
                        {
                            MessageCenter.Messenger.SendMessage("refreshMainSyncState", true);
                        }
                        // The timer restarts only after the update, so a tick cannot run while the
                        // previous one is still updating rows.
                        timer.Start();
                        return;
                    }
                    //根据传入的数据更新数据患者数据
                    //获取正在更新数据，但是当前无数据更新的患者列表重新获取其状态进行加载
                    var allSynchronizingExceptList =
                        cachePatientList.Where(t => synchronizingStatusList.Contains(t.CloudState) //当前为同步中状态
                                                    && !currSyncPatientIds.Contains(t.Id)).ToList(); //当前更新数据中不包含此id
                    // Synchronizing patients missing from the passed ids count as finished: they
                    // become Local and are reloaded from the local service.
                    for (int i = 0; i < allSynchronizingExceptList.Count; i++)
                    {
                        var patientTmp = allSynchronizingExceptList[i];
                        patientTmp.CloudState = (int)PatientCloudState.Local;
                        var index = cachePatientList.FindIndex(t => t.Id == patientTmp.Id);

                        var refreshPatient = PatientService.GetPatientById(patientTmp.Id).ResultInfo;
                        if (refreshPatient != null && index > -1)
                        {
                            // A patient deleted since the last load triggers a full rebind and an
                            // immediate return. The remaining patients and the steps below are
                            // skipped.
                            if (refreshPatient.IsDelete != 0)
                            {
                                BindGridMain();
                                return;
                            }
                            //重新加载数据
                            patientTmp.Code = refreshPatient.Code;
                            patientTmp.PatientName = refreshPatient.PatientName;
                            patientTmp.Sex = refreshPatient.Sex;
                            patientTmp.Tel = refreshPatient.Tel;
                            patientTmp.DentalAge = refreshPatient.DentalAge;
                            patientTmp.Remarks = refreshPatient.Remarks;
                            patientTmp.Birthday = refreshPatient.Birthday;
                            patientTmp.Age = refreshPatient.Age;
                            patientTmp.PatientLabels = PatientTagsService.GetPatientLabelsByPtId(patientTmp.Id).ResultInfo;
                            bandedGridMain.RefreshRow(index);
                        }
                        else
                        {
                            // With no local record the patient still shows Local, and only its row
                            // is redrawn.
                            if (index > -1)
                            {
                                bandedGridMain.RefreshRow(index);
                            }
                        }
                    }

                    // Patients named in the passed ids that are not yet shown as synchronizing
                    // take the current synchronizing value.
                    var allExceptSynchronizingList =
                        cachePatientList.Where(t => !synchronizingStatusList.Contains(t.CloudState)
                                                    && currSyncPatientIds.Contains(t.Id)).ToList();
                    foreach (var patientTmp in allExceptSynchronizingList)
                    {
                        patientTmp.CloudState = currSynchronizingShowValue;
                        var index = cachePatientList.FindIndex(t => t.Id == patientTmp.Id);
                        if (index > -1)
                        {
                            bandedGridMain.RefreshRow(index);
                        }
                    }

                    //判断当前选中列数据是否为调整中患者
                    var selectedRows = bandedGridMain.GetSelectedRows();
                    // When the single selected patient changed state in either list, control
                    // enabling is worked out again from its new state.
                    if (selectedRows.Length == 1)
                    {
                        var currSelectPatient = GetPatientByRowHandle(selectedRows[0]);
                        if (allSynchronizingExceptList.ToList().Exists(t => t.Id == currSelectPatient.Id))
                        {
                            LocalCloudSwitchRow(IsLocalForSelectRow());
                        }
                        else if (allExceptSynchronizingList.ToList().Exists(t => t.Id == currSelectPatient.Id))
                        {
                            LocalCloudSwitchRow(IsLocalForSelectRow());
                        }

                    }
                    // Tells the main window that a sync is running whenever a patient newly
                    // entered the synchronizing state. This branch never sends true.
                    if (allExceptSynchronizingList.Count > 0)
                    {
                        MessageCenter.Messenger.SendMessage("refreshMainSyncState", false);
                    }
                }
            }));
        }

        #endregion
    }
}
