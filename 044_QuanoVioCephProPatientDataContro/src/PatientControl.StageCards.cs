/*
 * Builds and drives the strip of treatment-stage cards for the patient focused in bandedGridMain,
 * and handles the hover images of the import buttons. BindStageDatasInfo loads the stages into
 * recordList, from the web API for cloud patients or from StageService otherwise.
 * CustomPhase_CountChanged then creates one ControlCustomRecord per stage in customList, plus a
 * trailing unclassified card, and RefreshGridPhase sets each card's image and name and picks the
 * starting selection. customList[i] always stands for recordList[i], and each card's Tag holds i,
 * which the mouse handlers use to set currentRecordIndex. ControlFocus and ChangeRecordState use
 * currentRecordIndex and lastRecordIndex to swap each card between its normal and focused image.
 * The add-stage and merge dialogs change stages and then trigger a reload through
 * LoadDatasByStageOrImage or BindGridMain.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.RESTResult;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephPro.PatientDataControl.UI;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.Database;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 患者列表
    /// </summary>
    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {        
        /// <summary>
        /// 一键读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadDatafromXmls_MouseLeave(object sender, EventArgs e)
        {
            // While ImportDataButtonLock is set, the handler returns without touching the button,
            // so an image set elsewhere during the locked state is not replaced by the normal
            // image on mouse leave.
            if (ImportDataButtonLock)
            {
                return;
            }
            // The sender is cast with as, so this handler must only be attached to a SimpleButton;
            // any other sender gives null and the image assignment below throws.
            DevExpress.XtraEditors.SimpleButton btnLoadDataFromXmls = (sender as DevExpress.XtraEditors.SimpleButton);
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnLoadDataFromXmls.ImageOptions.Image = Resources.ImportDataNormalEn;
            }
            else
            {
                btnLoadDataFromXmls.ImageOptions.Image = Resources.ImportDataNormal;
            }
        }

        /// <summary>
        /// 智能读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSmartLoadData_MouseEnter(object sender, EventArgs e)
        {
            // Unlike the import-data and import-record handlers, no lock flag is checked here, so
            // the hover image of the smart-import button always changes.
            DevExpress.XtraEditors.SimpleButton btnSmartLoadData = (sender as DevExpress.XtraEditors.SimpleButton);
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnSmartLoadData.ImageOptions.Image = Resources.SmartImportEnterEn;
            }
            else
            {
                btnSmartLoadData.ImageOptions.Image = Resources.SmartImportEnter;
            }
        }

        /// <summary>
        /// 智能读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSmartLoadData_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btnSmartLoadData = (sender as DevExpress.XtraEditors.SimpleButton);
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnSmartLoadData.ImageOptions.Image = Resources.SmartImportNormalEn;
            }
            else
            {
                btnSmartLoadData.ImageOptions.Image = Resources.SmartImportNormal;
            }
        }

        /// <summary>
        /// 导入记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportRecord_MouseEnter(object sender, EventArgs e)
        {
            // While ImportRecordLock is set, hovering leaves the button image unchanged; the
            // matching leave handler below checks the same flag.
            if (ImportRecordLock)
            {
                return;
            }
            DevExpress.XtraEditors.SimpleButton btnImportRecord = (sender as DevExpress.XtraEditors.SimpleButton);
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordEnterEn;
            }
            else
            {
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordEnter;
            }
        }

        /// <summary>
        /// 鼠标离开导入记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportRecord_MouseLeave(object sender, EventArgs e)
        {
            if (ImportRecordLock)
            {
                return;
            }
            DevExpress.XtraEditors.SimpleButton btnImportRecord = (sender as DevExpress.XtraEditors.SimpleButton);
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
            {
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordNormalEn;
            }
            else
            {
                btnImportRecord.ImageOptions.Image = Resources.ImportRecordNormal;
            }
        }

        /// <summary>
        /// 添加治疗阶段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTreatmentStage_Click(object sender, EventArgs e)
        {
            // A patient must be both named in labelName and focused in the grid; a negative
            // FocusedRowHandle means no data row is focused.
            if (string.IsNullOrEmpty(labelName.Text) || bandedGridMain.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show(I18N.I18N._("请选中一位患者！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A date still being typed on the current stage card is committed before the dialog
            // opens. If the card's active control is a non-empty DateEdit, its date is copied into
            // deCheckTime. A date later than now, or earlier than the Birthday of the first
            // selected patient, is replaced by the current time minus 5 seconds. For example, a
            // typed date of tomorrow is stored as now minus 5 seconds.
            if (currentRecordIndex > -1 && currentRecordIndex < customList.Count())              
            {          
                Control tempControlPre = customList[currentRecordIndex].ActiveControl;
                if (tempControlPre != null)
                {
                    if (!string.IsNullOrEmpty(tempControlPre.Text))
                    {
                        if (tempControlPre is DateEdit)
                        {
                            DateTime changeTime = (tempControlPre as DateEdit).DateTime;
                            if (changeTime > DateTime.Now || changeTime<GetPatientByRowHandle(bandedGridMain.GetSelectedRows()[0]).Birthday)
                                changeTime=DateTime.Now.AddSeconds(-5);
                            customList[currentRecordIndex].deCheckTime.DateTime = changeTime;         
                        }
                    }                
                }
            }
            // changedLock stays true while the dialog and the refresh below run, and it is set
            // back to false at the end of the method.
            changedLock = true;
            PatientVO patient = bandedGridMain.GetFocusedRow() as PatientVO;
            // stageId is the Id of the selected stage, or an empty string when currentRecordIndex
            // does not point into recordList, for example -1 when no stage has been chosen.
            string stageId = (currentRecordIndex > -1 && currentRecordIndex < recordList.Count()) ? recordList[currentRecordIndex].Id : string.Empty;
            using (FrmAddTreatmentStageNew frmAddTreatmentStage = new FrmAddTreatmentStageNew(patient, false, stageId))
            {
                // Upload progress from the dialog is passed on to CountAiResult, which shows or
                // hides the AI panel.
                frmAddTreatmentStage.UploadCallBackHandle += (isCount, data, isOver) =>
                                 {
                                     CountAiResult(isCount, data, isOver);
                                 };
                frmAddTreatmentStage.ShowDialog();
                // The patient's Visittime is read from the dialog after it closes, so it reflects
                // the stages that were added.
                patient.Visittime = frmAddTreatmentStage.MaxDateTime;
                // The database update time is compared with the LocalUpdate value held in the grid
                // row. A different value means the patient changed since the row was loaded, so
                // the whole grid is rebound. Otherwise only the focused row and the stage and
                // patient data are refreshed. LocalUpdate is overwritten before saving, so the
                // save carries the current database time.
                DateTime dbUpdateTime = PatientService.GetPatientUpdateTime(patient.Id).ResultInfo;
                bool isUpdateNodePatientList = dbUpdateTime != patient.LocalUpdate;
                patient.LocalUpdate = dbUpdateTime;
                // The Id the dialog reports is kept in treatmentFormId, so RefreshGridPhase
                // selects that stage after the reload.
                treatmentFormId = frmAddTreatmentStage.OutControlId;
                // The stage and patient data are reloaded on both paths; a failed base-info update
                // only skips the grid-level refresh.
                if (PatientService.UpdatePatientBaseInfo(patient).ResultInfo)
                {
                    if (isUpdateNodePatientList)
                    {
                        BindGridMain();
                    }
                    else
                    {
                        bandedGridMain.RefreshRow(bandedGridMain.FocusedRowHandle);
                        LoadDatasByStageOrImage();
                        BindPatientData();
                    }
                }
                else
                {
                    LoadDatasByStageOrImage();
                    BindPatientData();
                }          
                // Subscribers are told the patient's Id whether or not the update succeeded.
                RefreshReportRecordAction?.Invoke(patient.Id);
            }
            changedLock = false;
        }

        /// <summary>
        /// Receives the add-stage dialog's progress callback and marshals the visibility change
        /// onto the UI thread with BeginInvoke. Only isOver decides the result: true shows tpAiShow
        /// and column 11 of tablePanel2, and false hides both. BeginInvoke queues the work and
        /// returns without waiting, and any exception from queuing it is dropped by the empty
        /// catch.
        /// </summary>
        public void CountAiResult(bool isCount, List<string> fileIds, bool isOver)
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (isOver)
                    {
                        tpAiShow.Visible = true;
                        tablePanel2.Columns[11].Visible = true;
                    }
                    else
                    {
                        tpAiShow.Visible = false;
                        tablePanel2.Columns[11].Visible = false;
                    }
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绑定阶段数据
        /// </summary>
        private void BindStageDatasInfo()
        {
            // Rebuilds the stage cards for the focused patient. The stages are fetched, the cards
            // are created, images and names are applied with the selection, and the images are
            // bound. With no selected row, or no stages, ClearRecordAndImages runs instead and the
            // method stops.
            try
            {
                if (bandedGridMain.GetSelectedRows().Length < 1)
                {
                    ClearRecordAndImages();
                    return;
                }
                // recordList, customList and the card panel are cleared together so that card
                // indices stay in step with stage indices.
                recordList.Clear();
                customList.Clear();
                this.tpPhaseRecords.Controls.Clear();
                List<StageVO> recordVOList = new List<StageVO>();
                PatientVO selectVO = bandedGridMain.GetFocusedRow() as PatientVO;
                if (selectVO != null)
                {
                    // Cloud patients are read through an HTTP GET to the CephNEX service with the
                    // patient Id in the path and the session token. The elapsed time is written to
                    // the console.
                    if (selectVO.CloudState == (int)PatientCloudState.Cloud)
                    {
                        string getStagesUrl = baseUri + string.Format("api/CephNEXService/GetStageListByPid/{0}", selectVO.Id);
                        Stopwatch watch = new Stopwatch();
                        watch.Start();
                        ResponseResult<List<StageVO>> response = QuanoVio.CephNex.Common.Helper.HttpWebHelper.HttpWebRequestGet<List<StageVO>>(getStagesUrl, null, token, -1);
                        watch.Stop();
                        Console.WriteLine("获取阶段数据耗时:" + watch.ElapsedMilliseconds);
                        // A failed response leaves recordVOList empty, which leads to the cleared
                        // state below.
                        if (response.Success)
                        {
                            recordVOList = response.ResultInfo;
                            // A stage named "未分类" in the cloud result is dropped, so it does not
                            // appear next to the separate card that CreateUnclassifiedControl
                            // builds.
                            recordVOList.RemoveAll(t => t.Name == "未分类");
                        }
                    }
                    else
                    {
                        recordVOList = StageService.GetRecords(selectVO.Id).ResultInfo.ToList();
                    }                    
                }                
                // A null stage list is stored as an empty list, so later code can read
                // recordList.Count without a null check.
                recordList = recordVOList ?? new List<StageVO>();
                if (recordVOList == null || recordVOList.Count() < 1)
                {
                    ClearRecordAndImages();
                    return;
                }
                // The cards must exist before RefreshGridPhase runs, because it indexes customList
                // by stage position.
                CustomPhase_CountChanged();
                RefreshGridPhase();
                BindPatientImages();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, so the panel may be left partly cleared.
                logger.Error("查询阶段数据发生异常，具体为：" + ex.Message);
            }
        }

        /// <summary>
        /// Fills the image-type filter strip once and then rebinds the patient images on every
        /// call. With no selected row, the image container is cleared and nothing else happens.
        /// </summary>
        private void BindImageTypeDataFromSmartV()
        {
            try
            {
                if (bandedGridMain.GetSelectedRows().Length < 1)
                {
                    flpMainContainer.Controls.Clear();
                    return;
                }
                // The strip is built only while it holds at most one control. With two or more
                // controls, the existing buttons and their focus state are kept.
                if (flpImageType.Controls.Count <= 1)
                {
                    flpImageType.Controls.Clear();
                    Result<List<DictTypeClassVO>> rResult = DictTypeClassService.GetDicTypeClasssList();
                    // If the type list cannot be fetched, a message is shown and the images are
                    // not rebound.
                    if (!rResult.Success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(I18N.I18N._(rResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    List<DictTypeClassVO> listTypes = rResult.ResultInfo;//全部类型
                    List<CtlSmartVFileType> listSVTypes = new List<CtlSmartVFileType>();
                    foreach (DictTypeClassVO itemType in listTypes)
                    {
                        CtlSmartVFileType smartVType = new CtlSmartVFileType(itemType.Id, itemType.Name);
                        smartVType.MouseClickHandle += SmartVControlFileTypeClick;
                        smartVType.SetChoiseTypeImage();
                        listSVTypes.Add(smartVType);
                    }
                    // A "全部" button is added using the integer value of SmartVFileGroupType.All as
                    // its type. It is inserted at position 0 and starts focused.
                    CtlSmartVFileType svType = new CtlSmartVFileType(CephNex.Common.Enumeration.SmartVFileGroupType.All.GetHashCode(), "全部");
                    svType.WhetherFocus = true;
                    svType.MouseClickHandle += SmartVControlFileTypeClick;
                    svType.SetChoiseTypeImage();
                    listSVTypes.Insert(0, svType);
                    flpImageType.Controls.AddRange(listSVTypes.ToArray());
                }
                BindPatientImages();
            }
            catch (Exception ex)
            {
                logger.Error("查询阶段数据发生异常，具体为：" + ex.Message);
            }
        }

        /// <summary>
        /// Marks as focused each type button whose SmartVType matches the clicked value and
        /// unfocuses the others, then rebinds the images. If two buttons share a type, both end up
        /// focused.
        /// </summary>
        private void SmartVControlFileTypeClick(int SmartVType)
        {
            foreach (var item in flpImageType.Controls)
            {
                if (item is CtlSmartVFileType)
                {
                    CtlSmartVFileType typeControl = item as CtlSmartVFileType;
                    if (SmartVType == typeControl.SmartVType)
                    {
                        typeControl.WhetherFocus = true;
                    }
                    else
                    {
                        typeControl.WhetherFocus = false;
                    }
                    typeControl.SetChoiseTypeImage();
                }
            }
            BindPatientImages();
        }
       
        /// <summary>
        /// 阶段数量改变后，调整界面显示
        /// </summary>
        private void CustomPhase_CountChanged()
        {
            // Creates one card per stage in recordList and appends the cards to both customList
            // and tpPhaseRecords, so the caller must clear those first. The card and its
            // deCheckTime get the stage index as Tag. Control_MouseDown reads it through
            // Parent.Tag and PicMergeRecord_Click reads it three parents up.
            List<ControlCustomRecord> objs = new List<ControlCustomRecord>();
            for (int i = 0; i < recordList.Count; i++)
            {
                var temp = new ControlCustomRecord();        
                temp.deCheckTime.Tag = i;        
                temp.Tag = i;

                temp.tpBackgroud.MouseDown += Control_MouseDown;
                temp.pePhase.MouseDown += PhaseImage_MouseDown;
                temp.peExportRecord.Visible = true;

                //合并阶段按钮
                if (recordList.Count == 1)
                {
                    // Merging needs at least two stages, so the merge button is disabled when
                    // there is exactly one.
                    temp.picMergeRecord.Enabled = false;
                }
                else
                {
                    temp.picMergeRecord.Enabled = true;
                }               

                temp.tpBackgroud.MouseDoubleClick += Control_MouseDoubleClick;
                temp.pePhase.MouseDoubleClick += Control_MouseDoubleClick;

                //阶段时间修改事件
                temp.deCheckTime.Enter += DeCheckTime_Enter;
                // The date editor's Enter, EditValueChanged and Leave events are used to edit the
                // stage time; RefreshGridPhase detaches EditValueChanged while it writes the name.
                temp.deCheckTime.EditValueChanged += DeCheckTime_EditValueChanged;
                temp.deCheckTime.Leave += DeCheckTime_Leave;
                temp.peCheckInfo.Click += PeCheckInfo_Click;
                temp.peExportRecord.Click += PeExportRecord_Click;
                temp.peClose.Click += PeClose_Click;
                temp.picMergeRecord.Click += PicMergeRecord_Click;
                customList.Add(temp);
                objs.Add(temp);
            }
            // The stage cards are added in one batch before the unclassified card, so the
            // unclassified card always comes after them and is not in customList.
            tpPhaseRecords.Controls.AddRange(objs.ToArray());
            CreateUnclassifiedControl();
            //添加未分类控件。
            bool localEnable = IsLocalForSelectRow();
            // IsLocalForSelectRow decides whether the card controls can be edited. This pass
            // overrides the merge setting from the loop, so merge is disabled again for a single
            // stage.
            customList.ForEach(i =>
            {
                i.deCheckTime.Enabled = localEnable;
                i.peClose.Enabled = localEnable;
                i.peCheckInfo.Enabled = localEnable;
                i.peExportRecord.Enabled = localEnable;
                i.picMergeRecord.Enabled = localEnable;
                if (recordList.Count == 1)
                {
                    i.picMergeRecord.Enabled = false;
                }
            });
        }

        private void PicMergeRecord_Click(object sender, EventArgs e)
        {
            if (CheckSelectPatientUpload())
                return;
            // The clicked PictureEdit sits three parent levels below its card, and that card's Tag
            // holds the stage index. Any change to the card layout changes this chain.
            int getNewestFormIndex = (int)(sender as PictureEdit).Parent.Parent.Parent.Tag;
            currentRecordIndex = getNewestFormIndex;
            // DoFocus runs before the dialog so that the selection matches the stage being merged.
            DoFocus();      // 此处设置用作删除该阶段
            var CurrentCustomRecord = recordList[currentRecordIndex];
            // The dialog receives the selected stage and the patient Id. Only an OK result
            // triggers a reload and a refocus.
            var frm = new FrmMergeTreatPhase(CurrentCustomRecord, selectPatient.Id);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDatasByStageOrImage();
                DoFocus();
            }
        }
        
        /// <summary>
        /// Appends the unclassified card to tpPhaseRecords. It returns false without a card when no
        /// patient is selected or when the uncategorized-image query fails, after showing its
        /// message. The card hides the date, info, merge, export and close controls. It has no
        /// index Tag and is not added to customList, so the index-based handlers never reach it.
        /// </summary>
        private bool CreateUnclassifiedControl()
        {            
            if (selectPatient == null)
            {
                return false;
            }
            Result<List<FileInfoVO>> unclassifiedImages = FileInfoService.GetUncategorizedImages(selectPatient.Id);
            if (!unclassifiedImages.Success)
            {
                XtraMessageBox.Show(I18N.I18N._(unclassifiedImages.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            #region 未分类控件 
            ControlCustomRecord tempUnCategorized = new ControlCustomRecord();            
            tempUnCategorized.pePhase.Image = null;
            tempUnCategorized.pePhase.Image = Resources.UnclassifiedNormal;
            tempUnCategorized.deCheckTime.Visible = false;
            tempUnCategorized.peCheckInfo.Visible = false;
            tempUnCategorized.picMergeRecord.Visible = false;
            tempUnCategorized.peExportRecord.Visible = false;
            tempUnCategorized.peClose.Visible = false;
            // Row 3 of the card's table panel is made visible with a height of 36 so it can hold
            // the centered label, which spans 7 columns from column 1.
            tempUnCategorized.tpBackgroud.Rows[3].Visible = true;
            tempUnCategorized.tpBackgroud.Rows[3].Height = 36;
            tempUnCategorized.Margin = new Padding(0, 8, 0, 0);
            LabelControl label = new LabelControl();
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label.Location = tempUnCategorized.deCheckTime.Location;
            tempUnCategorized.tpBackgroud.SetColumn(label, 1);
            tempUnCategorized.tpBackgroud.SetColumnSpan(label, 7);
            tempUnCategorized.tpBackgroud.SetRow(label, 3);            
            label.Text = "未分类";
            label.Appearance.Font = new Font("微软雅黑", 10F);
            label.Appearance.Options.UseFont = true;
            label.Appearance.Options.UseTextOptions = true;
            tempUnCategorized.tpBackgroud.Controls.Add(label);
            label.Dock = DockStyle.Fill;
            #region 事件
            //配置事件            
            tempUnCategorized.tpBackgroud.MouseDown += (s, e) =>
            {
                // Clicking the card unfocuses the current stage card but leaves currentRecordIndex
                // unchanged. ChangeRecordState with false picks the image by lastRecordIndex,
                // which ControlFocus keeps equal to currentRecordIndex. The Any check skips this
                // for a patient with no stages.
                if (customList.Any())
                {
                    ChangeRecordState(customList[currentRecordIndex], false);
                }
                tempUnCategorized.pePhase.Image = Resources.UnclassifiedFocus;
                tempUnCategorized.WhetherFocus = true;
                BindPatientImages();
            };            
            // This handler does the same as the background handler so that a click on the image
            // selects the card too.
            tempUnCategorized.pePhase.MouseDown += (s, e) =>
            {
                if (customList.Any())
                {
                    ChangeRecordState(customList[currentRecordIndex], false);
                }
                tempUnCategorized.WhetherFocus = true;
                tempUnCategorized.pePhase.Image = Resources.UnclassifiedFocus;
                BindPatientImages();
            };           
            tpPhaseRecords.Controls.Add(tempUnCategorized);            
            #endregion
            // Only the label follows the local/remote state; the card itself stays clickable.
            bool localEnable = IsLocalForSelectRow();
            label.Enabled = localEnable;
            #endregion           
            return true;
        }    
        /// <summary>
        /// 刷新阶段
        /// </summary>
        private void RefreshGridPhase()
        {
            // For each stage this sets the card's image from StageType and the UI language,
            // re-applies the index Tag, and writes the stage name into deCheckTime. A StageType
            // outside the four cases keeps the card's current image.
            for (int i = 0; i < recordList.Count; i++)
            {
                ControlCustomRecord controlCustomRecord = customList[i];
                controlCustomRecord.Tag = i;
                switch ((PhaseEnum)recordList[i].StageType.Value)
                {
                    case PhaseEnum.Cephalometric:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            controlCustomRecord.pePhase.Image = Resources.FrontNormalEn;
                        }
                        else
                        {
                            controlCustomRecord.pePhase.Image = Resources.FrontNormal;
                        }
                        break;
                    case PhaseEnum.EndOfTreatment:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            controlCustomRecord.pePhase.Image = Resources.MiddleNormalEn;
                        }
                        else
                        {
                            controlCustomRecord.pePhase.Image = Resources.MiddleNormal;
                        }
                        break;
                    case PhaseEnum.ROM:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            controlCustomRecord.pePhase.Image = Resources.BackNormalEn;
                        }
                        else
                        {
                            controlCustomRecord.pePhase.Image = Resources.BackNormal;
                        }
                        break;
                    case PhaseEnum.Retainer:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            controlCustomRecord.pePhase.Image = Resources.RetainNormal;
                        }
                        else
                        {
                            controlCustomRecord.pePhase.Image = Resources.RetainNormal;
                        }
                        break;
                }               
                // The change handler is detached while the stored name is written, so this
                // assignment is not treated as a user edit, and it is attached again afterwards.
                controlCustomRecord.deCheckTime.EditValueChanged -= DeCheckTime_EditValueChanged;
                controlCustomRecord.deCheckTime.EditValue = recordList[i].Name;
                controlCustomRecord.deCheckTime.EditValueChanged += DeCheckTime_EditValueChanged;
            }
            #region 界面选中
            //默认选中第一个阶段
            if (recordList != null && recordList.Count() > 0)
            {
                // Selection defaults to the first stage. If treatmentFormId was set by the
                // add-stage dialog, the stage with that Id is selected instead, falling back to 0
                // when it is not found, and the Id is then cleared so it applies once. For
                // example, with three stages and the Id matching the third, the index becomes 2.
                currentRecordIndex = 0;
                if (!string.IsNullOrEmpty(treatmentFormId))
                {
                    currentRecordIndex = recordList.FindIndex(i => i.Id == treatmentFormId);
                    if (currentRecordIndex < 0)
                        currentRecordIndex = 0;
                    treatmentFormId = string.Empty;
                }
                ControlFocus();
            }
            else//没有阶段选择未分类
            {
                // With no stages, the first control in the panel is treated as the unclassified
                // card, given its focused image and its images bound.
                if (tpPhaseRecords.Controls.Count > 0)
                {
                    ControlCustomRecord tempCustomRecord = tpPhaseRecords.Controls[0] as ControlCustomRecord;
                    tempCustomRecord.WhetherFocus = true;
                    tempCustomRecord.pePhase.Image = Resources.UnclassifiedFocus;
                    BindPatientImages();
                }
            }
            #endregion
        }
        /// <summary>
        /// 阶段选中
        /// </summary>
        private void ControlFocus()
        {
            // Unfocuses the previous card when the selection changed and the old index is still
            // valid, focuses the new card, and then records the current index as the last one. For
            // example, last 1 and current 3 turn card 1 normal and card 3 focused, and set last to
            // 3.
            if (lastRecordIndex != currentRecordIndex && CheckIndexAvailable(lastRecordIndex))
            {
                ChangeRecordState(customList[lastRecordIndex], false);
            }
            if (CheckIndexAvailable(currentRecordIndex))
            {
                ChangeRecordState(customList[currentRecordIndex], true);
            }
            lastRecordIndex = currentRecordIndex;
        }
        /// <summary>
        /// 切换阶段状态
        /// </summary>
        /// <param name="control">阶段控件</param>
        /// <param name="isFocus">是否选中</param>
        private void ChangeRecordState(ControlCustomRecord control, bool isFocus)
        {
            // The stage type comes from currentRecordIndex when focusing and from lastRecordIndex
            // when unfocusing, not from the control passed in. Callers must therefore pass the
            // card at that same index. This method only requires the index to be non-negative and
            // the list to be non-empty, and ControlFocus checks the index before calling it.
            int recordIndex = isFocus ? currentRecordIndex : lastRecordIndex;
            if (recordIndex >= 0 && recordList.Count > 0)
            {
                switch ((PhaseEnum)recordList[recordIndex].StageType.Value)
                {
                    case PhaseEnum.Cephalometric:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            control.pePhase.Image = isFocus ? Resources.FrontFocusEn : Resources.FrontNormalEn;
                        }
                        else
                        {
                            control.pePhase.Image = isFocus ? Resources.FrontFocus : Resources.FrontNormal;
                        }
                        break;
                    case PhaseEnum.EndOfTreatment:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            control.pePhase.Image = isFocus ? Resources.MiddleFocusEn : Resources.MiddleNormalEn;
                        }
                        else
                        {
                            control.pePhase.Image = isFocus ? Resources.MiddleFocus : Resources.MiddleNormal;
                        }
                        break;
                    case PhaseEnum.ROM:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            control.pePhase.Image = isFocus ? Resources.BackFocusEn : Resources.BackNormalEn;
                        }
                        else
                        {
                            control.pePhase.Image = isFocus ? Resources.BackFocus : Resources.BackNormal;
                        }
                        break;
                    case PhaseEnum.Retainer:
                        if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.English)
                        {
                            control.pePhase.Image = isFocus ? Resources.RetainFocus : Resources.RetainNormal;
                        }
                        else
                        {
                            control.pePhase.Image = isFocus ? Resources.RetainFocus : Resources.RetainNormal;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 选中当前阶段，重新加载当前阶段影像资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // The check uses the static Control.MouseButtons state rather than e.Button. Focusing
            // the card's panel first moves focus away from any open date editor, which raises its
            // Leave event before the selection changes.
            if (MouseButtons == MouseButtons.Left)
            {
                (sender as TablePanel).Focus();
                // The panel's parent is the card, and its Tag is the stage index set in
                // CustomPhase_CountChanged and RefreshGridPhase.
                currentRecordIndex = (int)(sender as TablePanel).Parent.Tag;
                DoFocus();      // 此处设置用作删除该阶段
            }
        }

        private void Control_MouseDoubleClick(object sender, MouseEventArgs e)
        {            
            // Double-clicking a card opens the add-stage dialog only for a local patient. Null
            // arguments are passed because btnAddTreatmentStage_Click does not read sender or e.
            if (IsLocalForSelectRow())
                btnAddTreatmentStage_Click(null, null);
        }
    }
}
