/*
 * Shows a patient's treatment stages as a column of ControlPhaseRecord cards in a table panel, and
 * keeps the selected stage's check info and remark boxes in step with that selection. StageService
 * is the source of truth: creating or deleting a stage calls it first, then removes the table's
 * trailing row and reloads everything through GetRecords. GetRecords resizes the card table
 * through CustomPhase_CountChanged and selects a stage through ControlFocus. The fields
 * currentRecordIndex and lastRecordIndex are shared by every method here. The remark box is
 * written back into the previously selected record before the new record's text replaces it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.Utility;
using QuanoVio.Interface.DataType.Database;
using NLog;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmAddTreatmentStageNew : XtraForm
    {
        #region Control Event

        /// <summary>
        /// Deletes the stage at currentRecordIndex and rebuilds the card list. The local delete
        /// always happens, whatever the cloud call does. For a synced stage, it also sends a DELETE
        /// whose query carries isDeleteFile, for example "?isDeleteFile=1".
        /// </summary>
        private void DeleteCurrentRecord(int isDeleteFile)
        {
            StageService.DeleteRecord(recordsList[currentRecordIndex].Id);
            if (recordsList[currentRecordIndex].IsSynchro)
            {
                var url = baseUri + "api/StageService/DeleteStageInfo/" + recordsList[currentRecordIndex].Id;
                var data = new Dictionary<string, int>
                {
                    {"isDeleteFile",isDeleteFile}
                };
                if (data != null && data.Count > 0)
                {
                    url += "?";
                    foreach (var item in data)
                    {
                        url += item.Key + "=" + item.Value + "&";
                    }
                    // Strips the trailing "&" left by the loop, so that one parameter gives
                    // "...DeleteStageInfo/{id}?isDeleteFile=1".
                    url = url.Remove(url.LastIndexOf("&"));
                }
                var resultTemp = HttpWebHelper.Delete<string>(url,token:token);
                if (!resultTemp.Success)
                {
                    // A cloud failure is only logged. The local record is already gone and the
                    // method carries on.
                    logger.Error(I18N.I18N._("删除云端阶段信息失败，具体原因为：" + resultTemp.Error.Message));
                }
            }
            // Removes the spare row that CustomPhase_CountChanged appends after the cards. Each
            // call to it adds that row again, so callers drop it before GetRecords. For example, 3
            // cards use rows 1–3 plus row 4; after this line and the reload, 2 cards use rows 1–2
            // plus row 3.
            tpPhaseRecords.Rows.RemoveAt(tpPhaseRecords.Rows.Count - 1);
            ChangeRecordState(controlList[lastRecordIndex], false);
            // Moves the remembered selection back when the deleted stage was before it. This
            // keeps lastRecordIndex pointing at the same stage after the list shifts up. When the
            // deleted stage was the selected one, no stage owns the remark box any more.
            if (currentRecordIndex == lastRecordIndex)
            {
                lastRecordIndex = -1;
            }
            else if (currentRecordIndex < lastRecordIndex)
            {
                lastRecordIndex--;
            }
            currentRecordIndex--;
            flpAll.Controls.Clear();
            flpFace.Controls.Clear();
            flpMouth.Controls.Clear();
            flpStl.Controls.Clear();
            flpXRay.Controls.Clear();
            flpXRay.Controls.Clear();
            // Reloads the records from StageService. The shrink path of CustomPhase_CountChanged
            // then disposes the last card.
            GetRecords();
            // Refills the image grid after the reload, because the stage cards now reflect the new
            // record list.
            List<CephNex.EntityVO.FileInfoVO> filelist = GetUncategorizedList();//未分类
            gridImage.DataSource = filelist;
        }

        /// <summary>
        /// Moves the highlight from lastRecordIndex to currentRecordIndex. The remark is saved
        /// before mmeRemark is overwritten; in the reverse order the old stage would get the new
        /// stage's text. lastRecordIndex must already be a valid index here.
        /// </summary>
        private void DoFocus()
        {
            recordsList[lastRecordIndex].Remark = mmeRemark.Text;
            ChangeRecordState(controlList[lastRecordIndex], false);
            ChangeRecordState(controlList[currentRecordIndex], true);
            var detailStr = recordsList[currentRecordIndex].CheckInfo;
            labelCheckInfo.Text = detailStr.GetSimpleStr();
            // Texts longer than 120 characters get the full string as a tooltip. Shorter ones
            // leave the tooltip as it was.
            if (!string.IsNullOrEmpty(detailStr) && detailStr.Length > 120) labelCheckInfo.ToolTip = detailStr;
            mmeRemark.Text = recordsList[currentRecordIndex].Remark;
            lastRecordIndex = currentRecordIndex;
        }

        /// <summary>
        /// Paints a card as focused or unfocused. The record index comes from currentRecordIndex
        /// (focus) or lastRecordIndex (unfocus), not from the control, so callers must pass the
        /// card that matches that field.
        /// </summary>
        private void ChangeRecordState(ControlPhaseRecord control, bool isFocus)
        {
            if (mouseDownLock) return;
            var index = isFocus ? currentRecordIndex : lastRecordIndex;
            // An index past the loaded records, such as a card without a record, gets the Normal
            // image. GetImageFromCulture maps that image to FrontNormal.
            if (index < 0) return;
            if (index >= recordsList.Count())
            {
                control.BackgroundImage = GetImageFromCulture(PhaseEnum.Normal);
            }
            else
            {
                // normal is the inverse of isFocus, so a focused card gets the Focus variant of
                // its phase image.
                control.BackgroundImage = GetImageFromCulture((PhaseEnum)recordsList[index].StageType.Value, !isFocus);
            }
            control.peClose.Image = isFocus ? Resources.DeleteFocus : Resources.DeleteNormal;

            // The rest runs only when focus moves to a different, in-range card.
            if (!isFocus || lastRecordIndex == currentRecordIndex || lastRecordIndex < 0 || lastRecordIndex >= controlList.Count()) return;
            // While mouseDownLock is set, any nested ChangeRecordState call returns at once. The
            // previous card's date and phase editors are disabled for 50 ms on the UI thread and
            // then enabled again.
            mouseDownLock = true;
            controlList[lastRecordIndex].deCheckTime.Enabled = false;
            controlList[lastRecordIndex].cbePhase.Enabled = false;
            Thread.Sleep(50);
            controlList[lastRecordIndex].deCheckTime.Enabled = true;
            controlList[lastRecordIndex].cbePhase.Enabled = true;
            mouseDownLock = false;
        }

        /// <summary>
        /// Picks a card background by culture, phase and focus state. zhTw shares the zhCn images
        /// except for AfterTooth, and EN reuses the zhCn Retention images. Any other culture or
        /// phase, including PhaseEnum.Normal, falls through to FrontNormal.
        /// </summary>
        private Image GetImageFromCulture(PhaseEnum phase, bool normal = true)
        {
            switch (culture)
            {
                case CultureLanguageEnum.zhCn:
                    switch (phase)
                    {
                        case PhaseEnum.Front:return normal ? Resources.PhaseFrontNormal : Resources.PhaseFrontFocus;
                        case PhaseEnum.Mid:return normal ? Resources.PhaseMiddleNormal : Resources.PhaseMiddleFocus;
                        case PhaseEnum.AfterTooth:return normal ? Resources.PhaseBackNormal : Resources.PhaseBackFocus;
                        case PhaseEnum.Retention:return normal ? Resources.PhaseRetainNormal : Resources.PhaseRetainFocus;
                    }
                    break;
                case CultureLanguageEnum.EN:
                    switch (phase)
                    {
                        case PhaseEnum.Front:return normal ? Resources.PhaseFrontNormalEn : Resources.PhaseFrontFocusEn;
                        case PhaseEnum.Mid:return normal ? Resources.PhaseMiddleNormalEn : Resources.PhaseMiddleFocusEn;
                        case PhaseEnum.AfterTooth:return normal ? Resources.PhaseBackNormalEn : Resources.PhaseBackFocusEn;
                        case PhaseEnum.Retention:return normal ? Resources.PhaseRetainNormal : Resources.PhaseRetainFocus;
                    }
                    break;
                case CultureLanguageEnum.zhTw:

                    switch (phase)
                    {
                        case PhaseEnum.Front: return normal ? Resources.PhaseFrontNormal : Resources.PhaseFrontFocus;
                        case PhaseEnum.Mid: return normal ? Resources.PhaseMiddleNormal : Resources.PhaseMiddleFocus;
                        case PhaseEnum.AfterTooth: return normal ? Resources.PhaseBackNormalTc : Resources.PhaseBackFocusTc;
                        case PhaseEnum.Retention: return normal ? Resources.PhaseRetainNormal : Resources.PhaseRetainFocus;
                    }
                    break;
            }
            return Resources.FrontNormal;
        }

        /// <summary>
        /// createLock stays set while the new stage is being created.
        /// </summary>
        private void btnCreateTreatmentStage_Click(object sender, EventArgs e)
        {
            createLock = true;
            mmeRemark.Text = string.Empty;
            var phaseEnum = PhaseEnum.Normal;
            // The new phase follows the type of recordsList[0]: Normal gives Mid, Mid or
            // AfterTooth gives AfterTooth, and Retention stays Retention. A Front stage or an
            // empty list leaves Normal.
            if (recordsList != null)
            {
                if (recordsList.Count() > 0)
                {
                    switch ((PhaseEnum)recordsList[0].StageType.Value)
                    {
                        case PhaseEnum.Normal:
                            phaseEnum = PhaseEnum.Mid;
                            break;
                        case PhaseEnum.Mid:
                        case PhaseEnum.AfterTooth:
                            phaseEnum = PhaseEnum.AfterTooth;
                            break;
                        case PhaseEnum.Retention:
                            phaseEnum = PhaseEnum.Retention;
                            break;
                    }
                }
            }
            var stage = new StageVO
            {
                StageType = phaseEnum.GetHashCode(),
                Name = DateTime.Now.Date.ToString("yyyy-MM-dd"),
                VisitTime = DateTime.Now,
                CheckInfo = string.Empty,
                Remark = string.Empty,
                PatientId = thisPatient.Id
            };

            var temp = StageService.CreateRecord(stage);
            if (!temp.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(temp.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (thisPatient.IsSynchro)
            {
                // Sync runs on a background task and is not awaited, so the form continues before
                // it finishes.
                Task.Run(() =>
                {
                    DataSync.GetInstance().StructAutoSync(DateTime.Now.AddYears(1));
                });
            }
            // Drops the spare trailing row before the reload, as DeleteCurrentRecord does.
            if (tpPhaseRecords.Rows.Count > 1)
            {
                tpPhaseRecords.Rows.RemoveAt(tpPhaseRecords.Rows.Count - 1);
            }
            
            GetRecords();
            createLock = false;
            // GetRecords sets currentRecordIndex to 0, so this focuses the date editor of the
            // first card.
            controlList[0].deCheckTime.Focus();
        }
        #endregion

        #region functions

        /// <summary>
        /// Loads the patient's stages and fills one card per record. A patient without an Id leaves
        /// the list empty and touches no controls. When stageId is given, that stage is selected;
        /// if it isn't found, FindIndex gives -1 and ControlFocus selects nothing.
        /// </summary>
        private void GetRecords(string stageId = null)
        {
            recordsList.Clear();
            if (string.IsNullOrEmpty(thisPatient.Id))
            {
                return;
            }
            var temp = StageService.GetRecords(thisPatient.Id);
            // A null result from the service is treated as an empty list.
            recordsList = temp.ResultInfo != null ? temp.ResultInfo : new List<StageVO>();

            currentNum = recordsList.Count;
            CustomPhase_CountChanged();
            for (var i = 0; i < currentNum; i++)
            {
                var control = controlList[i];
                control.Tag = i;
                control.Index = i;
                control.BackgroundImage = GetImageFromCulture((PhaseEnum)recordsList[i].StageType.Value);
                // Date and phase text are read at offset frontRecordIndex. The background image
                // uses index i with no offset.
                control.deCheckTime.EditValue = recordsList[frontRecordIndex + i].Name;
                control.cbePhase.Text = recordsList[frontRecordIndex + i].LocalPhase;
            }
            if (recordsList != null && recordsList.Count() > 0)
            {
                currentRecordIndex = 0;
                if (!string.IsNullOrEmpty(stageId))
                {
                    currentRecordIndex = recordsList.FindIndex(i => i.Id == stageId);
                    stageId = string.Empty;
                }
                ControlFocus();
                GetImages();
            }
            else
            {
                labelCheckInfo.Text = string.Empty;
                mmeRemark.Text = string.Empty;
            }
        }

        /// <summary>
        /// Makes the card count match currentNum by comparing it with lastNum. New cards get their
        /// event handlers and go in column 1, at row index + 1. Removed cards are taken from the
        /// end and disposed. Both paths end by adding one spare row.
        /// </summary>
        private void CustomPhase_CountChanged()
        {
            var di = currentNum - lastNum;
            if (di >= 0)
            {
                for (var i = 0; i < di; i++)
                {
                    tpPhaseRecords.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow());
                    var rowCount = tpPhaseRecords.Rows.Count();
                    tpPhaseRecords.Rows[rowCount - 1].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.Relative;
                    tpPhaseRecords.Rows[rowCount - 1].Height = 100f;
                }
                for (var i = 0; i < di; i++)
                {
                    var record = new ControlPhaseRecord
                    {
                        Dock = DockStyle.Fill,
                        Index = i + lastNum,
                    };

                    record.deCheckTime.Tag = i + lastNum;
                    record.tpBackgroud.MouseDown += Control_MouseDown;
                    record.deCheckTime.Enter += DeCheckTime_Enter;
                    record.deCheckTime.EditValueChanged += DeCheckTime_EditValueChanged;
                    record.cbePhase.Click += CbePhase_Click;
                    record.cbePhase.EditValueChanged += CbePhase_EditValueChanged;

                    record.peClose.Click += PeClose_Click;

                    controlList.Add(record);
                    // Row 0 is left for the header, so card k goes in row k + 1.
                    tpPhaseRecords.SetColumn(record, 1);
                    tpPhaseRecords.SetRow(record, i + lastNum + 1);
                    tpPhaseRecords.Controls.Add(record);
                }
                tpPhaseRecords.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow());
            }
            else if (di < 0)
            {
                for (var i = 0; i < Math.Abs(di); i++)
                {
                    var index = controlList.Count();
                    var record = controlList[index - 1];
                    
                    controlList.RemoveAt(index - 1);
                    tpPhaseRecords.Controls.Remove(record);
                    // index equals the old card count, which is the row of the last card. Removing
                    // that row after the spare row is gone keeps the rows contiguous.
                    tpPhaseRecords.Rows.RemoveAt(index);
                    record.Dispose();
                }
                tpPhaseRecords.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow());
            }

            // scale adjusts the height for the screen width and DPI, and height is the per-card
            // height in pixels. For example, on a 1366-wide screen at 1.25 DPI, 3 cards with
            // resolutionRate 1 give 3*130*1*0.78+20 = 324.
            var scale = 1.0;
            var resolutionRate = LvPrimaryScreen.ResolutionRate;
            var height = 120;
            // Screens wider than 2560 only scale, for example DPI 1.5 gives 1.5*1.12/1.25 = 1.344,
            // and keep height 120. Widths not listed here keep scale 1 and height 120.
            if (LvPrimaryScreen.WorkingArea.Width > 2560)
            {
                scale = scale * LvPrimaryScreen.DPIRate * 1.12 / 1.25;
            }
            else if (LvPrimaryScreen.WorkingArea.Width == 1366)
            {
                scale = 0.78;
                if (LvPrimaryScreen.DPIRate == 1.25)
                {
                    height = 130;
                }
                else
                {
                    height = 110;
                }

            }
            else if (LvPrimaryScreen.WorkingArea.Width == 1440)
            {
                scale = 0.80;
                if (LvPrimaryScreen.DPIRate == 1.25)
                {
                    height = 130;
                }
                else
                {
                    height = 110;
                }
            }
            else if (LvPrimaryScreen.WorkingArea.Width == 1920)
            {
                // At 1920 wide with DPI other than 1.0, resolutionRate is forced to 1. DPI up to
                // 1.25 gives 110, above 1.5 gives 143, and values in between keep 120.
                if (LvPrimaryScreen.DPIRate != 1.0)
                {
                    resolutionRate = 1.0;
                }
                if (LvPrimaryScreen.DPIRate <= 1.25)
                {
                    height = 110;
                }
                else if (LvPrimaryScreen.DPIRate > 1.5)
                {
                    height = 143;
                }
            }
            else if (LvPrimaryScreen.WorkingArea.Width == 2560)
            {
                if (LvPrimaryScreen.DPIRate == 1.25)
                {
                    scale *= LvPrimaryScreen.DPIRate / 1.25;
                }
                else if (LvPrimaryScreen.DPIRate == 1.5)
                {
                    // For example, DPI 1.5 on a 2560-wide screen gives scale 1.5*1.03/1.25 =
                    // 1.236. DPI 1.25 leaves scale at 1.
                    scale = scale * LvPrimaryScreen.DPIRate * 1.03 / 1.25;
                }
                else if (LvPrimaryScreen.DPIRate == 1.75)
                {
                    scale = scale * LvPrimaryScreen.DPIRate * 1.06 / 1.25;
                }
                else if (LvPrimaryScreen.DPIRate == 2.0)
                {
                    scale = scale * LvPrimaryScreen.DPIRate * 1.09 / 1.25;
                }

                if (LvPrimaryScreen.DPIRate > 1.5)
                {
                    height = 143;
                }
                else if (LvPrimaryScreen.DPIRate <= 1.25)
                {
                    height = 120;
                }
            }
            tpPhaseRecords.Height = (int)(controlList.Count * height * resolutionRate * scale) + 20;
            // Recording the new count makes the next call's difference relative to what is on
            // screen now.
            lastNum = currentNum;
        }

        /// <summary>
        /// Unlike DoFocus, this checks both indexes against the card count, so an index of -1 or
        /// one past the end is skipped. lastRecordIndex is still updated in that case.
        /// </summary>
        private void ControlFocus()
        {
            if (lastRecordIndex != currentRecordIndex && lastRecordIndex < controlList.Count && lastRecordIndex > -1)
                ChangeRecordState(controlList[lastRecordIndex], false);
            if (currentRecordIndex < controlList.Count && currentRecordIndex > -1)
            {
                // On the first selection the remark box holds no record's text, so isStart skips
                // saving it. After that, the box is written into the previous record.
                if (isStart)
                {
                    isStart = false;
                }
                else if (lastRecordIndex >= 0)
                {
                    recordsList[lastRecordIndex].Remark = mmeRemark.Text;
                }
                ChangeRecordState(controlList[currentRecordIndex], true);
                var detailStr = recordsList[currentRecordIndex].CheckInfo;
                labelCheckInfo.Text = detailStr.GetSimpleStr();
                if (!string.IsNullOrEmpty(detailStr) && detailStr.Length > 120) labelCheckInfo.ToolTip = detailStr;
                mmeRemark.Text = recordsList[currentRecordIndex].Remark;
            }
            lastRecordIndex = currentRecordIndex;
        }

        #endregion

        /// <summary>
        /// Shows a prompt when the remark box is clicked and no stage card exists yet.
        /// </summary>
        private void mmeRemark_Click(object sender, EventArgs e)
        {
            if (controlList == null | controlList.Count() < 1)
            {
                XtraMessageBox.Show(I18N.I18N._("请先选择或添加治疗阶段"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Edits the current stage's check info and note in FrmCheckInfo. Only a Yes result copies
        /// them into the labels and into recordsList. Nothing here writes them to StageService.
        /// </summary>
        private void btnAddCheckInfoDetails_Click(object sender, EventArgs e)
        {
            if (recordsList == null || recordsList.Count() < 1)
                return;
            using (FrmCheckInfo ci = new FrmCheckInfo(recordsList[currentRecordIndex]))
            {
                if (ci.ShowDialog() == DialogResult.Yes)
                {
                    labelCheckInfo.Text = ci.DetailStr.GetSimpleStr();
                    if (!string.IsNullOrEmpty(ci.DetailStr) && ci.DetailStr.Length > 120) labelCheckInfo.ToolTip = ci.DetailStr;
                    mmeRemark.Text = ci.NoteStr;
                    recordsList[currentRecordIndex].CheckInfo = ci.DetailStr;
                    recordsList[currentRecordIndex].Remark = ci.NoteStr;
                }
            }
        }

        /// <summary>
        /// Finds the enum value whose translated description equals the given text, then maps by
        /// its position in Enum.GetValues order, not by the value itself. Positions 0–3 give Front,
        /// Mid, AfterTooth and Retention. No match (-1) or any later position gives Front.
        /// </summary>
        private PhaseEnum GetPhaseEnum(string phase)
        {
            var phases = (Enum.GetValues(typeof(PhaseEnum)) as PhaseEnum[]).Distinct().ToArray();
            switch (phases.ToList().FindIndex(i => I18N.I18N._(i.GetPhaseDescription()) == phase))
            {
                case 0: return PhaseEnum.Front;
                case 1: return PhaseEnum.Mid;
                case 2: return PhaseEnum.AfterTooth;
                case 3: return PhaseEnum.Retention;
            }
            return PhaseEnum.Front;
        }

        /// <summary>
        /// Takes the drive root of the directory, for example "D:\Data\x" becomes "D:\" and then
        /// "D:" after trimming. Returns true when config.LocalDisk does not contain it.
        /// </summary>
        private bool IsCopyData(string directory)
        {
            var str = Path.GetPathRoot(directory).Trim('\\');

            return !config.LocalDisk.Contains(str);
        }
    }
}
