/*
 * Handles the patient grid's selection, its right-click menu, the tag strip of the focused
 * patient, and the create, edit, details and delete actions of the patient control. A selection
 * change goes through BindUiDataInfo, which binds the patient panel, rebuilds the tag strip and
 * loads stage or image data, or clears everything when nothing is selected. The right-click
 * handler picks which bar items and which popup to show from the cloud state of the selection.
 * Deletion sorts the selected patients by cloud state and asks where to delete. It then removes
 * cloud data, local files and database rows on a worker task while a modal progress form is shown.
 * The handlers share the cached selectPatient and several lock flags with the rest of the partial
 * class.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.PatientDataControl.Bonus;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.Database;
using TelteRel;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using QuanoVio.CephPro.CloudStore;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Drawing;
using QuanoVio.CephPro.CloudDiagnosis;
using System.Diagnostics.Eventing.Reader;
using Microsoft.WindowsAPICodePack.Shell;
using DevExpress.XtraPdfViewer;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.CephNex.Common;
using DevExpress.XtraPrinting;
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using QuanoVio.CephPro.UserCenter;
using System.Drawing;
using static QuanoVio.CephNex.Common.Constant.GlobalVariable;
using System.Security.Cryptography;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {

        /// <summary>
        /// 设置检查标签内容
        /// </summary>
        private void BindGridLabels()
        {
            // Any exception from the lookups or from building controls is caught and ignored, so
            // the strip can be left empty or partly filled.
            try
            {
                // The strip is emptied first so every call rebuilds it from scratch; the add and
                // modify buttons below call this method again after their dialogs change the
                // labels.
                flpPtLabel.Controls.Clear();
                List<TagVO> tempTagVos = new List<TagVO>();
                // With no selected row, or a focused row that is not a PatientVO, the strip stays
                // empty.
                if (bandedGridMain.GetSelectedRows().Length < 1)
                {
                    return;
                }
                if (!(bandedGridMain.GetFocusedRow() is PatientVO))
                {
                    return;
                }
                else
                {
                    // A null PatientLabels list is treated as an empty one.
                    List<PatientTagsVO> currentPatientlabels = selectPatient.PatientLabels ?? new List<PatientTagsVO>();
                    // A cloud patient with no local label rows takes its tags straight from
                    // TagInfo on the patient. Otherwise any label rows are resolved to full TagVO
                    // entries by id through TagService.
                    if (currentPatientlabels.Count <= 0 && selectPatient.CloudState == (int)PatientCloudState.Cloud)
                    {
                        tempTagVos = selectPatient.TagInfo;
                    }
                    else if (currentPatientlabels.Any())
                    {
                        Result<List<TagVO>> result = TagService.GetDicLabelsByIdList(currentPatientlabels.Select(t => t.TagId).ToList());
                        // On a failed tag lookup the message is shown and the strip stays empty.
                        if (!result.Success)
                        {
                            XtraMessageBox.Show(QuanoVio.I18N.I18N._(result.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        List<TagVO> curentPatientTags = result.ResultInfo;
                        tempTagVos = curentPatientTags;
                    }
                }
                // With no tags, only the add button is shown.
                if (!tempTagVos.Any())
                {
                    foreach (var item in flpPtLabel.Controls)
                    {
                        if (item is SimpleButton)
                        {
                            return;
                        }
                    }

                    // The button is kept in the simpleButton field, and both lambdas below read
                    // that field.
                    simpleButton = new SimpleButton();
                    // The button is two pixels taller than labelControl6, and its minimum height
                    // is two pixels more again.
                    simpleButton.Size = new Size(110, labelControl6.Height + 2);
                    simpleButton.MinimumSize = new Size(0, simpleButton.Size.Height + 2);
                    simpleButton.AutoSize = false;
                    simpleButton.Text = "+添加标签";
                    simpleButton.Paint += (o, e) =>
                    {
                        // Draws a one-pixel dotted light-grey border on all four sides.
                        ControlPaint.DrawBorder(e.Graphics, simpleButton.ClientRectangle, System.Drawing.Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dotted, System.Drawing.Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dotted, System.Drawing.Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dotted, System.Drawing.Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dotted);
                    };
                    simpleButton.Click += (s, e) =>
                    {

                        // The dialog starts with an empty tag list because the patient has no tags
                        // yet.
                        var frmOpe = new FrmPatientLabelOpe(new List<TagVO>(), selectPatient);
                        if (frmOpe.ShowDialog() == DialogResult.OK)
                        {
                            // After OK the labels are reloaded from PatientTagsService. A failed
                            // reload still shows its message and assigns ResultInfo. The row and
                            // the strip are then refreshed.
                            Result<List<PatientTagsVO>> currentPatientlabels = PatientTagsService.GetPatientLabelsByPtId(selectPatient.Id);
                            if (!currentPatientlabels.Success)
                            {
                                XtraMessageBox.Show(QuanoVio.I18N.I18N._(currentPatientlabels.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            selectPatient.PatientLabels = currentPatientlabels.ResultInfo;
                            bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                            BindGridLabels();
                        }
                        //防止出现在标签里添加了标签，但是标签管理界面标签颜色库没有更新的情况
                        BindTagQueryDataSource();
                    };
                    // The button is enabled only when IsLocalForSelectRow reports the selected row
                    // as local.
                    simpleButton.Enabled = IsLocalForSelectRow();
                    flpPtLabel.Controls.Add(simpleButton);
                }
                else
                {
                    // The tag labels are collected first and added in one AddRange call.
                    List<LabelControl> nameControls = new List<LabelControl>();
                    foreach (var item in tempTagVos)
                    {
                        LabelControl labelControl = new LabelControl();
                        labelControl.Text = item.Text;
                        labelControl.Appearance.Font = new Font("微软雅黑", 10.5f);
                        labelControl.AutoSizeMode = LabelAutoSizeMode.None;
                        labelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        labelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                        labelControl.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
                        
                        //使文字与到标签左右两端的距离相同
                        Size textSize = TextRenderer.MeasureText(item.Text, labelControl.Appearance.Font);
                        // The label is 10 pixels wider than the measured text, and the text is
                        // centred, so each side gets 5 pixels; for example, text measuring 40
                        // pixels gives a 50-pixel label.
                        labelControl.Width = textSize.Width + 10;
                        labelControl.Height = ShowPatientCount;
                        // The tag colour is an HTML colour string for ColorTranslator.FromHtml. A
                        // tag without a colour gets #FFCBBB. A string FromHtml cannot parse
                        // throws, and the outer catch swallows it.
                        if (!string.IsNullOrEmpty(item.Color))
                        {
                            labelControl.BackColor = ColorTranslator.FromHtml(item.Color);
                        }
                        else
                        {
                            labelControl.BackColor = ColorTranslator.FromHtml("#FFCBBB");
                        }
                        nameControls.Add(labelControl);
                    }
                    flpPtLabel.Controls.AddRange(nameControls.ToArray());
                            // The modify button copies the height of flpPtLabel.Controls[0], which
                            // is the first tag label because AddRange ran before this button is
                            // added.
                            SimpleButton btnAddLabel = new SimpleButton();
                            btnAddLabel.Text = "修改";
                            btnAddLabel.AutoSize = false;
                            btnAddLabel.Appearance.Font = new Font("微软雅黑", 10);
                            btnAddLabel.Size =new Size(80, flpPtLabel.Controls[0].Height);
                            btnAddLabel.Click += (s, eventArgs) =>
                            {
                                // The dialog receives the tags currently shown, so it can edit
                                // them.
                                FrmPatientLabelOpe frmOpe = new FrmPatientLabelOpe(tempTagVos, selectPatient);
                                // Whenever the dialog raises LabelDeleteHander, the labels are
                                // reloaded and the strip is rebuilt, whatever result the dialog
                                // closes with.
                                frmOpe.LabelDeleteHander += new Action(() =>
                                {
                                    selectPatient.PatientLabels = PatientTagsService.GetPatientLabelsByPtId(selectPatient.Id).ResultInfo;
                                    bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                                    BindGridLabels();
                                });
                                // After OK the same reload, row refresh and rebuild run.
                                if (frmOpe.ShowDialog() == DialogResult.OK)
                                {
                                    selectPatient.PatientLabels = PatientTagsService.GetPatientLabelsByPtId(selectPatient.Id).ResultInfo;
                                    bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                                    BindGridLabels();
                                }
                            };
                            flpPtLabel.Controls.Add(btnAddLabel);
                }

            }
            catch (System.Exception)
            {
            }
        }

        #region PopUpMenu Handler

        //这样实现能解决CloudState在实体属性类的描述问题，但是连续多次右键，状态会叠加，以最后一次为准
        private void bandedGridMain_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only a hit on a data row opens a menu; negative handles, such as group rows, get
            // none.
            if (e.HitInfo.RowHandle >= 0)
            {
                gridMain.Focus();
                bandedGridMain.Focus();
                // state comes from the call with false and totalState from the call with true. The
                // second call also overwrites isExistOrderPatient, so HandlePatientOrderMenu sees
                // the value from the true call.
                int state = GetSelectRowState(out int cloudCount, out bool isExistOrderPatient, false);
                int totalState = GetSelectRowState(out int totalCloudCount, out isExistOrderPatient, true);
                // While the state is one of the synchronizing states, no menu opens at all.
                if (synchronizingStatusList.Contains(state))
                {
                    return;
                }
                // For state 1, upload, export, move and delete are shown. Move is then kept only
                // when cloudCount is exactly 1.
                if (state == 1)
                {
                    barBtnUpload.Visibility = BarItemVisibility.Always;
                    barBtnExportAllRecord.Visibility = BarItemVisibility.Always;
                    barBtnMove.Visibility = BarItemVisibility.Always;
                    barBtnDelete.Visibility = BarItemVisibility.Always;
                    if (cloudCount == 1)
                    {
                        barBtnMove.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barBtnMove.Visibility = BarItemVisibility.Never;
                    }



                    // Called after each branch has set its items, so the hiding done for ordered
                    // patients always overrides them.
                    HandlePatientOrderMenu(isExistOrderPatient);
                    ppmMainForm.ShowPopup(Control.MousePosition);
                }
                else if (totalState == 0 || totalState == 1)
                {
                    barBtnExportAllRecord.Visibility = BarItemVisibility.Always;
                    barBtnUpload.Visibility = BarItemVisibility.Never;
                    barBtnMove.Visibility = BarItemVisibility.Never;
                    barBtnDelete.Visibility = BarItemVisibility.Always;
                    if (cloudCount == 1)
                    {
                        barBtnMove.Visibility = BarItemVisibility.Always;
                    }
                    HandlePatientOrderMenu(isExistOrderPatient);
                    ppmMainForm.ShowPopup(Control.MousePosition);
                }

                else if (state == 0)
                {
                    barBtnUpload.Visibility = BarItemVisibility.Never;
                    barBtnMove.Visibility = BarItemVisibility.Never;
                    barBtnDelete.Visibility = BarItemVisibility.Always;
                    if (cloudCount == 1)
                    {
                        barBtnMove.Visibility = BarItemVisibility.Always;
                    }
                    HandlePatientOrderMenu(isExistOrderPatient);
                    ppmMainForm.ShowPopup(Control.MousePosition);
                }
                else if (state == 2)
                {
                    // State 2 uses the separate cloud popup ppmMainCloud, with cloud delete and
                    // barButtonItem1 shown.
                    barBtnDeleteCloud.Visibility = BarItemVisibility.Always;
                    barButtonItem1.Visibility = BarItemVisibility.Always;
                    barBtnDelete.Visibility = BarItemVisibility.Always;
                    if (cloudCount == 1)
                    {
                        barBtnMove.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barBtnMove.Visibility = BarItemVisibility.Never;
                    }
                    HandlePatientOrderMenu(isExistOrderPatient);
                    ppmMainCloud.ShowPopup(Control.MousePosition);
                }

                else
                {
                    // Any other state leaves only delete, plus move when cloudCount is 1.
                    barBtnUpload.Visibility = BarItemVisibility.Never;
                    barBtnExportAllRecord.Visibility = BarItemVisibility.Never;
                    barBtnMove.Visibility = BarItemVisibility.Never;
                    barBtnDelete.Visibility = BarItemVisibility.Always;
                    if (cloudCount == 1)
                    {
                        barBtnMove.Visibility = BarItemVisibility.Always;
                    }
                    HandlePatientOrderMenu(isExistOrderPatient);
                    ppmMainForm.ShowPopup(Control.MousePosition);
                    
                }
            }
        }
        /// <summary>
        /// 判断所选记录中的有序列表患者的情况
        /// </summary>
        /// <param name="isExistOrderPatient"></param>
        private void HandlePatientOrderMenu(bool isExistOrderPatient)
        {
            // When false, nothing changes and the visibility set by the caller stands; bar item
            // visibility persists across popups.
            if (isExistOrderPatient)
            {
                barBtnMove.Visibility = BarItemVisibility.Never;
                barBtnDelete.Visibility = BarItemVisibility.Never;
                barBtnDeleteCloud.Visibility = BarItemVisibility.Never;
                barButtonItem1.Visibility = BarItemVisibility.Never;
            }
        }

        #endregion

        /// <summary>
        /// 患者详情单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrthodonticInfo_Click(object sender, EventArgs e)
        {
            // An empty name label means no patient is bound to the panel.
            if (string.IsNullOrEmpty(labelName.Text) || bandedGridMain.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("请选中一位患者！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A multi-row selection is rejected with the same message, so the form always gets
            // exactly one patient.
            int[] selectedRows = bandedGridMain.GetSelectedRows();
            if (selectedRows.Length > 1)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("请选中一位患者！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The form is opened with the Id of the focused row's patient and is disposed by the
            // using block.
            using (FrmPatientDetails patientDetails = new FrmPatientDetails(GetPatientByRowHandle(bandedGridMain.FocusedRowHandle).Id))
            {
                patientDetails.ShowDialog();
            }
        }

        private void ClearPatientInfo(bool fullClear = false)
        {
            // Nothing happens before the control's handle exists, since BeginInvoke needs one.
            if (IsHandleCreated)
            {
                // The reset is posted to the UI thread, so this method can be called from the
                // delete worker task. It returns before the reset has run.
                BeginInvoke(new Action(() =>
                {
                    labelUID.Text = string.Empty;
                    labelAge.Text = string.Empty;
                    labelCheckTime.Text = string.Empty;
                    labelName.Text = string.Empty;
                    labelTeethAge.Text = string.Empty;
                    labelAttendingPhysician.Text = string.Empty;
                    gridAvatar.DataSource = null;
                    gridAvatar.DataSource = Resources.MaleAvatar;
                    btnQRCode.Enabled = false;
                    flpPtLabel.Controls.Clear();
                    // A full clear also drops the phase records and image thumbnails.
                    if (fullClear)
                    {
                        ClearRecordAndImages();
                    }

                }));
            }
        }

        private void ClearRecordAndImages()
        {
            tpPhaseRecords.Controls.Clear();
            badgeRecords.Visible = false;
            recordList.Clear();
            flpMainContainer.Controls.Clear();
            imagePathList.Clear();
            // These run after the lists are emptied, so the phase count and the phase grid reflect
            // the empty state.
            CustomPhase_CountChanged();
            RefreshGridPhase();
        }

        /// <summary>
        /// GridControl选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridMain_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The refresh flag is set before binding.
            GlobalVariable.WhetherRefreshPatientList = true;
            BindUiDataInfo(e);
        }

        private void BindUiDataInfo(DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // With no selection, the cached patient is dropped and the panel, records and
                // images are cleared.
                if (bandedGridMain.GetSelectedRows().Count() < 1)
                {
                    selectPatient = null;//没有患者选中，置空
                    ClearPatientInfo(true);
                    return;
                }
                // The empty-grid badge is shown, with the count label set to 0, only when the grid
                // has no rows.
                if (bandedGridMain.RowCount > 0)
                {
                    badgeGridMain.Visible = false;
                }
                else
                {
                    badgeGridMain.Visible = true;
                    labelpcont.Text = "0" + QuanoVio.I18N.I18N._("人");
                }
                // mainChangedLock is true while the patient panel, the tag strip and the stage or
                // image data are bound. It is reset before the toolbar is switched.
                mainChangedLock = true;
                BindPatientData();
                BindGridLabels();
                LoadDatasByStageOrImage();
                mainChangedLock = false;
                // The toolbar is switched to local or cloud mode for the selected row.
                LocalCloudSwitchRow(IsLocalForSelectRow());
            }
            catch (System.Exception ex)
            {
                // The exception message is passed through the translation lookup and shown.
                XtraMessageBox.Show(QuanoVio.I18N.I18N._(ex.Message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 刷新患者影像
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="flipFlag"></param>
        public void RefreshPatientImages(QuanoVio.CephNex.EntityVO.FileInfoVO fileInfo, bool flipFlag)
        {
            // The update is posted to the UI thread, so callers on other threads can use this
            // method.
            BeginInvoke(new Action(() =>
            {
                // Only the first editor whose image Id matches fileInfo.Id is updated, and the
                // loop stops there.
                foreach (var imageControl in flpMainContainer.Controls)
                {
                    UcMainFileImageEditor fileImageEditor = imageControl as UcMainFileImageEditor;
                    if (fileImageEditor != null && fileImageEditor.CephProImage != null && fileImageEditor.CephProImage.Id == fileInfo.Id)
                    {
                        // The display name is derived from the new type, the type is copied, and
                        // the title is redrawn with the flip flag.
                        fileImageEditor.CephProImage.DisplayType = ImageTypeExtend.GetImageTypeName(fileInfo.Type);
                        fileImageEditor.CephProImage.Type = fileInfo.Type;
                        fileImageEditor.RefreshImageTitle(fileImageEditor.CephProImage, flipFlag);
                        break;
                    }
                }
            }));
        }

        /// <summary>
        /// 创建患者按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void buttonCreatePatient_Click(object sender, EventArgs e)
        {
            // changedLock and CreatePatientButtonLock stay set while the dialog is open and are
            // cleared after it closes. isCreatePatient is not cleared here.
            changedLock = true;
            CreatePatientButtonLock = true;
            isCreatePatient = true;
            // The button shows its pressed image, in the English or the default variant, while the
            // dialog is open; the normal image is restored afterwards.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.EnUS)
            {
                buttonCreatePatient.ImageOptions.Image = Resources.CreatePatientClickEn;
            }
            else
            {
                buttonCreatePatient.ImageOptions.Image = Resources.CreatePatientClick;
            }

            using (FrmPatientInfo frmInfo = new FrmPatientInfo())
            {
                // The grid is rebound only when the dialog returns Yes.
                if (frmInfo.ShowDialog() == DialogResult.Yes)
                {
                    BindGridMain();
                }
            }
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.EnUS)
            {
                buttonCreatePatient.ImageOptions.Image = Resources.CreatePatientNormalEn;
            }
            else
            {
                buttonCreatePatient.ImageOptions.Image = Resources.CreatePatientNormal;
            }
            CreatePatientButtonLock = false;
            changedLock = false;
        }

        /// <summary>
        /// 编辑患者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnEdit_Click(object sender, EventArgs e)
        {
            // Same guards as the details button: a bound patient and exactly one selected row.
            if (string.IsNullOrEmpty(labelName.Text) || bandedGridMain.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("请选中一位患者！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int[] selectRows = bandedGridMain.GetSelectedRows();
            if (selectRows.Count() > 1)
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("请选中一位患者！"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (FrmPatientInfoEdit frmEdit = new FrmPatientInfoEdit(GetPatientByRowHandle(bandedGridMain.FocusedRowHandle)))
            {
                if (frmEdit.ShowDialog() == DialogResult.Yes)
                {
                    // The row, the patient panel and the tag strip are refreshed only when the
                    // dialog returns Yes and reports IsDbSave.
                    if (frmEdit.IsDbSave)
                    {
                        bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                        BindPatientData();
                        BindGridLabels();
                    }
                }
            }
        }


        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnDelete_ItemPress(object sender, ItemClickEventArgs e)
        {
            // MouseButtons reports the buttons pressed at this moment, so only a left-button press
            // starts the delete.
            if (MouseButtons == MouseButtons.Left)
            {
                DoDeletePatient();
            }
        }


        private void DeleteFileInfos(string path)
        {
            // Null or empty paths are skipped. This covers the optional paths the delete loop
            // passes through the null-conditional operator.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                //有可能是指向文件夹
                if (Directory.Exists(path))
                {
                    // The path may be a folder, which is deleted with its whole contents.
                    Directory.Delete(path, true);
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
                else
                {
                    // A path that no longer exists is only logged.
                    logger.Error("删除患者操作时患者路径下的文件不存在,路径为：" + path + "。");
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged and not rethrown, so the caller's loop goes on with the
                // remaining paths.
                logger.Error("删除患者操作时删除文件失败,具体为：" + ex.Message + "。");
            }
        }

        /// <summary>
        /// 删除患者
        /// </summary>
        public void DoDeletePatient()
        {
            // When the patient view is not the focused view, the delete goes to DeleteRecord
            // instead.
            if (bandedGridMain.IsFocusedView == false)
            {
                DeleteRecord();
                return;
            }
            // Nothing is deleted without a focused row and at least one selected row.
            if (bandedGridMain.FocusedRowHandle < 0 || bandedGridMain.GetSelectedRows().Count() < 1)
            {
                return;
            }
            var selectedRows = bandedGridMain.GetSelectedRows();
            List<string> delPatientIds = new List<string>();
            List<string> delCloudPatientIds = new List<string>();
            // Local patients go into both id lists, waiting-upload patients only into the local
            // list, and cloud patients only into the cloud list. Other states go into neither. For
            // example, one Local and one Cloud patient give local [L] and cloud [L, C].
            foreach (var rowhandle in selectedRows)
            {
                PatientVO patientVO = GetPatientByRowHandle(rowhandle);
                if (patientVO.CloudState == (int)PatientCloudState.Local)
                {
                    delPatientIds.Add(patientVO.Id);
                    delCloudPatientIds.Add(patientVO.Id);
                }
                else if (patientVO.CloudState == (int)PatientCloudState.LocalWaitUpload)
                {
                    delPatientIds.Add(patientVO.Id);
                }
                else if (patientVO.CloudState == (int)PatientCloudState.Cloud)
                {
                    delCloudPatientIds.Add(patientVO.Id);
                }
            }

            //状态0，既有本地又有云端，询问删除哪里的
            //状态为1和2则仅提示删除
            bool deleteClould = false;
            // Both lists are non-empty whenever a Local patient is selected. In the dialog, Yes
            // also deletes in the cloud, OK deletes locally only, and any other result cancels.
            if (delPatientIds.Any() && delCloudPatientIds.Any())
            {
                FrmDeletePatientConfirm deletePatientConfirm = new FrmDeletePatientConfirm();
                DialogResult dr = deletePatientConfirm.ShowDialog();
                if (dr == DialogResult.Yes)
                {
                    deleteClould = true;

                }
                else if (dr == DialogResult.OK)
                {
                    deleteClould = false;
                }
                else
                {
                    return;
                }

            }
            else if (XtraMessageBox.Show(QuanoVio.I18N.I18N._("确定要删除选中的患者吗？"), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                deleteClould = true;

            }
            else
            {
                return;
            }
            // The cached selection is cleared once the delete is confirmed because the selected
            // patients are about to be deleted and must not be reused by other handlers while
            // deletion runs.
            selectPatient = null;
            using (LvProgressBar progressForm = new LvProgressBar())
            {
                // The work runs off the UI thread while the modal progress form is shown. The
                // finally sets ToBeClosed on every path, an exception too, so the dialog closes
                // and the Wait below can return.
                var t = Task.Factory.StartNew(() =>
                {
                    try
                    {
                    //临时变量，带示是否删除了云端数据，删除了就需更新空间数据
                    bool isDelCloud = false;
                    // The cloud call runs only when there are cloud ids and cloud deletion was
                    // chosen.
                    if (delCloudPatientIds.Count > 0 & deleteClould)
                    {
                        // The ids are posted as a JSON array to the service, together with the
                        // token.
                        var response = HttpWebHelper.Post<string>(baseUri + "api/CephNEXService/DeletePatientByIds", JsonConvert.SerializeObject(delCloudPatientIds), token, true);
                        if (!response.Success)
                        {
                            // A failure with an empty message or the "no patient data to delete"
                            // message lets local deletion go on, with isDelCloud left false. Any
                            // other failure stops the task.
                            if (!string.IsNullOrEmpty(response.Error.Message) && !response.Error.Message.Equals("未找到需要删除的患者数据"))
                            {
                                XtraMessageBox.Show(QuanoVio.I18N.I18N._("删除云端数据失败，具体信息为：" + response.Error.Message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            isDelCloud = true;
                            // Progress marks the stages: 0.42 after the cloud delete, 0.52 after
                            // the file lookup, 0.6 after the files, 0.88 after the database rows,
                            // and 1 at the end.
                            progressForm.Progress = 0.42;
                        }
                    }
                    // File records are looked up for the local ids only; for a selection of cloud
                    // patients only, this list is empty.
                    var listFileInfos = FileInfoService.GetFileInfoByPatientIdList(delPatientIds);
                    if (!listFileInfos.Success)
                    {
                        XtraMessageBox.Show(QuanoVio.I18N.I18N._("查询本地数据失败，具体信息为：" + listFileInfos.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    progressForm.Progress = 0.52;
                    foreach (var item in listFileInfos.ResultInfo ?? new List<FileInfoVO>())
                    {
                        // When DeletOriginal is off, only report files have their paths removed;
                        // files of the other types stay on disk.
                        if (!config.SystemConfig.DeletOriginal)
                        {
                            if (item.Type != (int)ImageTypeEnum.报告文件)
                            {
                                continue;
                            }
                        }
                        // Six paths are removed per file record; a missing FileIpsExpansionVO
                        // yields null, which DeleteFileInfos skips.
                        DeleteFileInfos(item.Path);
                        DeleteFileInfos(item.Thumbnail);
                        DeleteFileInfos(item.LocalMosaicThumbnail);
                        DeleteFileInfos(item.LocalMosaicPath);
                        DeleteFileInfos(item.FileIpsExpansionVO?.HistoryPath);
                        DeleteFileInfos(item.FileIpsExpansionVO?.MethodScreenshotPath);

                    }
                    progressForm.Progress = 0.6;
                    // The database rows are deleted only after the files have been removed.
                    var deleteResult = PatientService.BatchDeletePatientList(delPatientIds);
                    if (!deleteResult.Success)
                    {
                        XtraMessageBox.Show(QuanoVio.I18N.I18N._("删除本地数据失败，具体信息为：" + deleteResult.Error.message), QuanoVio.I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }
                    progressForm.Progress = 0.88;

                    // ClearReportAction is started asynchronously for each id through the
                    // delegate's BeginInvoke, so the worker does not wait for it.
                    foreach (var patientId in delPatientIds)
                    {
                        //更新清除报表消息
                        ClearReportAction?.BeginInvoke(patientId, null, null);
                    }
                    progressForm.Progress = 1;
                    // The grid is rebound. If a count with a default SearchParameter then finds no
                    // patients, the panel is fully cleared.
                    BindGridMain();
                    if (PatientService.GetPatientCount(new CephPro.Entity.PatientManage.SearchParameter()).ResultInfo == 0)
                    {
                        ClearPatientInfo(true);
                    }
                    //更新空间数据
                    if (isDelCloud)
                    {
                        RefreshSpace();
                    }
                    }
                    finally
                    {
                        progressForm.ToBeClosed = true;
                    }
                });
                // ShowDialog blocks until ToBeClosed closes the form. Wait then rethrows any
                // exception from the task, wrapped in an AggregateException.
                progressForm.ShowDialog(this);
                t.Wait();
            }
        }



    }
}
