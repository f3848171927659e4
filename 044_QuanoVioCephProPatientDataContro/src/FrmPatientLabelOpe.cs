/*
 * Lets the user pick tags for one patient and, in a second mode, edit the tag groups and tags
 * themselves. The constructor turns the patient's current tags into a map from group Id to tag
 * Ids, and Load builds one UcLabelSetting per group in selection mode, using TagTypeService and
 * TagService. The caption link, the create-group button and the confirm button each first run the
 * out-parameter GetAndSaveChangedData, which checks the panels and saves changed groups and tags.
 * The caption link and the create-group button then rebuild the panels from the selection that
 * call returns, so checked tags survive a mode switch. Confirm then writes the patient's tag links
 * and closes with OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.I18N;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Common;
using System.Drawing;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmPatientLabelOpe : XtraForm
    {
        /// <summary>
        /// Patient whose tag links are written on confirm; only its Id is used, to reload it before
        /// saving.
        /// </summary>
        PatientVO patient;
        /// <summary>
        /// Group Id to selected tag Ids, built once in the constructor and used only for the first
        /// build in Load; later rebuilds take the map returned by the save step instead.
        /// </summary>
        Dictionary<string, List<string>> patientLabels;
        /// <summary>
        /// Raised whenever any group control raises its own LabelDeleteHander, so the owner can
        /// react to a tag being deleted inside this dialog.
        /// </summary>
        public Action LabelDeleteHander;

        /// <summary>
        /// Shows nothing until Load; the constructor only records the incoming tags and the
        /// patient.
        /// </summary>
        public FrmPatientLabelOpe(List<TagVO> patientLabels, PatientVO patient)
        {
            // Must run before anything touches the designer controls.
            InitializeComponent();

            this.patientLabels = GetChoiseLabels(patientLabels);
            this.patient = patient;
        }

        /// <summary>
        /// 反显患者已选择标签
        /// </summary>
        /// <param name="patientLabels"></param>
        private Dictionary<string, List<string>> GetChoiseLabels(List<TagVO> patientLabels)
        {
            // Groups tag Ids by their TagsTypeId, so the lookup matches the group Id that
            // InitUiAndData keys on; for example, tags (A in group 1), (B in group 1), (C in group
            // 2) give {1: [A, B], 2: [C]}.
            Dictionary<string, List<string>> resDic = new Dictionary<string, List<string>>();

            foreach (TagVO item in patientLabels)
            {
                // Duplicate tags are not merged; the same Id appears twice in the list, which is
                // harmless for the Contains lookup later.
                if (resDic.ContainsKey(item.TagsTypeId))
                {
                    resDic[item.TagsTypeId].Add(item.Id);
                }
                else
                {
                    resDic.Add(item.TagsTypeId, new List<string> { item.Id });
                }
            }

            return resDic;
        }

        /// <summary>
        /// 初始化UI及数据
        /// </summary>
        /// <param name="choiseDataDic">初始化的标签数据（即控件做多选操作时的回显）</param>
        /// <param name="isShowDel">是否展示删除按钮</param>
        private void InitUiAndData(Dictionary<string, List<string>> choiseDataDic, bool isShowDel = false)
        {
            // Edit mode shows the create-group button and hides confirm and cancel; selection mode
            // does the reverse. The caption text set here is what lblSaveAndEdit_Click later
            // compares to decide which mode to switch to.
            if (isShowDel)
            {
                this.Text = "标签设置";
                btnCreateGroup.Visible = true;
                lblSaveAndEdit.Text = "保存设置";
                lblSaveAndEdit.ImageOptions.SvgImage = Properties.Resources.Baocunshezhi;
                btnSure.Visible = false;
                btnCancel.Visible = false;
            }
            else
            {
                this.Text = "标签选择";
                btnCreateGroup.Visible = false;
                lblSaveAndEdit.Text = "标签设置";
                lblSaveAndEdit.ImageOptions.SvgImage = Properties.Resources.Biaoqianshezhi;
                btnSure.Visible = true;
                btnCancel.Visible = true;
            }

            // Every call rebuilds all group panels from the services, so anything not yet saved
            // through GetAndSaveChangedData is lost here.
            flpContainer.Controls.Clear();
            // A null group list is treated as empty, giving an empty panel rather than an
            // exception.
            List<TagTypeVO> labelGroups = TagTypeService.GetDicLabelGroups().ResultInfo ?? new List<TagTypeVO>();
            foreach (TagTypeVO item in labelGroups)
            {
                bool isHasAdd = false;
                // The group whose text is "主诉" is built with isHasAdd set and never gets the
                // "+添加标签" entry below, even in edit mode.
                if (item.Text == "主诉")
                    isHasAdd = true;
                UcLabelSetting ucLabelGroup = new UcLabelSetting(item, isShowDel, isHasAdd);
                ucLabelGroup.LabelDeleteHander += () =>
                {
                    this.LabelDeleteHander?.Invoke();                   
                };
                // Sized against the form rather than the container, leaving 50 pixels of slack;
                // the row arithmetic below uses this width.
                ucLabelGroup.Width = this.Width - 50;
                ucLabelGroup.BackColor = Color.White;
                int rowWidth = 0;
                int rowHeight = 1;
                Result<List<TagVO>> result = TagService.GetDicLabelsByGroupId(item.Id);
                // A failed tag lookup only shows the service message; the loop goes on with
                // whatever ResultInfo holds and still adds the group panel.
                if (!result.Success)
                {
                    XtraMessageBox.Show(I18N.I18N._(result.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                List<TagVO> labels = result.ResultInfo;

                // In edit mode an extra entry with Id "0" is appended so the group ends with an
                // add-tag control; a null list becomes a list holding only that entry.
                if (isShowDel && !isHasAdd)
                {
                    if (labels == null)
                        labels = new List<TagVO>();
                    labels.Add(new TagVO() { Text = "+添加标签", Id = "0" });
                }

                // Each label control is created and counted into rows of width ucLabelGroup.Width
                // to size the group panel. With width 600 and tags 250 wide including margins:
                // 250, 500, then 750 ≥ 600 starts row 2 with 250 carried, so rowHeight is 2 and
                // rowWidth is 250.
                foreach (TagVO label in labels ?? new List<TagVO>())
                {
                    bool isHasChoise = false;
                    // A tag is checked only when its group Id is in the selection map and its own
                    // Id is in that group's list.
                    if (choiseDataDic != null && choiseDataDic.ContainsKey(item.Id))
                    {
                        isHasChoise = choiseDataDic[item.Id].Contains(label.Id);
                    }

                    Control ctr;
                    // The placeholder is replaced by a fresh TagVO with the add text, built
                    // unchecked and with the add flag set.
                    if (label.Id == "0")
                    {
                        ctr = ucLabelGroup.InitLabelData(new TagVO() { Text = $"添加标签" }, false, true);
                    }
                    else
                    {
                        ctr = ucLabelGroup.InitLabelData(label, isHasChoise, false);
                    }
                    rowWidth += ctr.Width + ctr.Margin.Left + ctr.Margin.Right;
                    if (rowWidth >= ucLabelGroup.Width)
                    {
                        rowHeight += 1;
                        // An exact fit closes the row with nothing carried; an overflow carries
                        // the tag that did not fit into the new row.
                        if (rowWidth == ucLabelGroup.Width)
                        {
                            rowWidth = 0;
                        }
                        else
                        {
                            rowWidth = ctr.Width + ctr.Margin.Left + ctr.Margin.Right;
                        }
                    }
                }

                // The 80-pixel height applies only when no control was counted at all (rowHeight
                // 1, rowWidth 0), giving an empty group visible room; otherwise rows are 35. For
                // the 600/250 example above: (2 + 1) × 35 = 105, plus PanelHeight.
                int flpRowHeight = rowHeight == 1 && rowWidth == 0 ? 80 : 35;
                int flpContainerHeight = (rowHeight + (rowWidth > 0 ? 1 : 0)) * flpRowHeight;
                ucLabelGroup.Height = flpContainerHeight + ucLabelGroup.PanelHeight;
                flpContainer.Controls.Add(ucLabelGroup);
            }
        }

        /// <summary>
        /// The first build uses the constructor's selection map in selection mode, since isShowDel
        /// defaults to false.
        /// </summary>
        private void FrmPatientLabelOpe_Load(object sender, EventArgs e)
        {
            btnCreateGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            InitUiAndData(patientLabels);
        }

        /// <summary>
        /// Changes are saved before switching modes; if validation or the save fails, the dialog
        /// stays in its current mode.
        /// </summary>
        private void lblSaveAndEdit_Click(object sender, EventArgs e)
        {
            if (!GetAndSaveChangedData(out Dictionary<string, List<string>> dicChoiseData))
            {
                return;
            }

            // The edit-mode caption switches to selection mode and the other caption to edit mode;
            // both rebuild from the selection just read, so checked tags are kept.
            if (lblSaveAndEdit.Text == "保存设置")
            {
                InitUiAndData(dicChoiseData);
                btnSure.Visible = true;
            }
            else
            {
                InitUiAndData(dicChoiseData, true);
                btnSure.Visible = false;
            }
        }

        /// <summary>
        /// 将光标定位至文本框为空的文本框控件(避免在取数时再次定位)
        /// </summary>
        private void SetControlFocus()
        {
            // Stops at the first visible tag control with empty text in any visible group, in
            // container order.
            foreach (Control ctr in flpContainer.Controls)
            {
                if (ctr is UcLabelSetting ucLabelSet && ucLabelSet.Visible)
                {
                    foreach (Control labelCtr in ucLabelSet.FlpContainer.Controls)
                    {
                        if (labelCtr is UcLabelOpe ucLabel && ucLabel.Visible && (string.IsNullOrEmpty(((TagVO)ucLabel.Tag).Text)))
                        {
                            ucLabel.SetFocus(ucLabel);

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取修改后的数据
        /// </summary>
        /// <param name="choiseData"></param>
        /// <returns></returns>
        private bool GetAndSaveChangedData(out Dictionary<string, List<string>> choiseData)
        {
            //标签选中数据
            Dictionary<string, List<string>> dicChoiseData = new Dictionary<string, List<string>>();
            //标签组新增数据
            List<TagTypeVO> newGroupLabels = new List<TagTypeVO>();
            //标签组未改变情况下标签数据
            List<TagVO> origGroupLabels = new List<TagVO>();
            //标签是否有改变
            bool checkTip = false;
            //是否取消操作
            bool canClose = true;

            // Only visible group panels are read. A group with an empty name stops the whole pass
            // before anything is saved.
            foreach (Control item in flpContainer.Controls)
            {
                if (item is UcLabelSetting ucLabelGroup && ucLabelGroup.Visible)
                {
                    if (string.IsNullOrEmpty(ucLabelGroup.TextGroupInput.Text?.Trim()))
                    {
                        XtraMessageBox.Show(I18N.I18N._("请输入标签组名称！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ucLabelGroup.TextGroupInput.Focus();
                        choiseData = dicChoiseData;
                        return false;
                    }

                    TagTypeVO tagType = null;
                    // A changed group is sent as a new TagTypeVO whose Id comes from the name
                    // box's Tag, carrying the group's tags; an unchanged group only contributes
                    // the tags that changed themselves.
                    if (ucLabelGroup.WhetherGroupDataChanged)
                    {
                        tagType = new TagTypeVO();
                        tagType.Id = ucLabelGroup.TextGroupInput.Tag.ToString();
                        tagType.Text = ucLabelGroup.TextGroupInput.Text.Trim();
                    }

                    int count = 0;
                    List<TagVO> dicLabels = new List<TagVO>();
                    foreach (Control ctr in ucLabelGroup.FlpContainer.Controls)
                    {
                        if (ctr is UcLabelOpe ucLabelOpe && ucLabelOpe.Visible)
                        {
                            // An empty tag text does not stop the pass; it is flagged and styled,
                            // and the decision is left to the prompt after the loop.
                            if (string.IsNullOrEmpty(((TagVO)ucLabelOpe.Tag).Text?.Trim()))
                            {
                                checkTip = true;

                                ucLabelOpe.SetControlStyle();
                                choiseData = dicChoiseData;
                            }
                            // Selection is keyed by the group's Tag Id, matching the keys
                            // InitUiAndData looks up when it rebuilds.
                            if (ucLabelOpe.ChoiseData)
                            {
                                //标签选中数据添加
                                if (dicChoiseData.ContainsKey(ucLabelGroup.TextGroupInput.Tag.ToString()))
                                {
                                    dicChoiseData[ucLabelGroup.TextGroupInput.Tag.ToString()].Add(((TagVO)(ucLabelOpe.Tag)).Id);
                                }
                                else
                                {
                                    dicChoiseData.Add(ucLabelGroup.TextGroupInput.Tag.ToString(), new List<string> { ((TagVO)(ucLabelOpe.Tag)).Id });
                                }
                            }

                            // In a changed group every visible tag is sent, since the group itself
                            // is being rewritten.
                            if (ucLabelGroup.WhetherGroupDataChanged || ucLabelOpe.WhetherDataChanged)
                            {
                                TagVO label = ucLabelOpe.Tag as TagVO;
                                if (label != null)
                                {
                                    dicLabels.Add(label);
                                }
                            }
                        }
                        else
                        {
                            // Counts controls that are not visible UcLabelOpe; when this equals
                            // the panel's control count the group holds no visible tags.
                            count++;
                        }
                    }
                    if (ucLabelGroup.FlpContainer.Controls.Count == count && lblSaveAndEdit.Text == "保存")
                    {
                        XtraMessageBox.Show(I18N.I18N._("请添加标签！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ucLabelGroup.TextGroupInput.Focus();
                        choiseData = dicChoiseData;
                        return false;
                    }

                    if (ucLabelGroup.WhetherGroupDataChanged && tagType != null)
                    {
                        tagType.DicLabels = dicLabels;
                        newGroupLabels.Add(tagType);
                    }
                    else
                    {
                        origGroupLabels.AddRange(dicLabels);
                    }
                }
            }

            // Choosing OK returns to the form and focuses the first empty tag; choosing Cancel
            // lets the save go ahead with those empty tags included.
            if (checkTip && XtraMessageBox.Show(I18N.I18N._("请完成标签文本设置！"), I18N.I18N._("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                canClose = false;
                SetControlFocus();
            }

            if (!canClose)
            {
                choiseData = dicChoiseData;
                return canClose;
            }

            // Nothing is sent when no group or tag changed; the selection map is still returned
            // with true.
            if (newGroupLabels.Any() || origGroupLabels.Any())
            {
                try
                {
                    // New groups and changed tags of unchanged groups go in one call; a failed
                    // result, a false result or an exception all return false, so the caller
                    // neither rebuilds nor closes.
                    Result<bool> saveLabelResult = TagTypeService.BatchSaveOrUpdate(newGroupLabels, origGroupLabels);
                    if (!saveLabelResult.Success)
                    {
                        XtraMessageBox.Show(I18N.I18N._(saveLabelResult.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        choiseData = dicChoiseData;
                        return false;
                    }
                    else
                    {
                        if (!saveLabelResult.ResultInfo)
                        {
                            choiseData = dicChoiseData;
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(I18N.I18N._(ex.Message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    choiseData = dicChoiseData;
                    return false;
                }
            }

            choiseData = dicChoiseData;
            return true;
        }

        /// <summary>
        /// 获取修改后的数据
        /// </summary>
        /// <param name="choiseData"></param>
        /// <returns></returns>
        private bool GetAndSaveChangedData(PatientVO patient)
        {
            // Reloads the patient by Id into the parameter only; the field keeps the original
            // object, and the Id and IsSynchro written below come from this fresh copy.
            patient = PatientService.GetPatientById(patient.Id).ResultInfo;
            List<PatientTagsVO> patientTags = new List<PatientTagsVO>();

            foreach (Control item in flpContainer.Controls)
            {
                if (item is UcLabelSetting ucLabelGroup && ucLabelGroup.Visible)
                {
                    if (string.IsNullOrEmpty(ucLabelGroup.TextGroupInput.Text?.Trim()))
                    {
                        XtraMessageBox.Show(I18N.I18N._("请输入标签组名称！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ucLabelGroup.TextGroupInput.Focus();
                        return false;
                    }

                    foreach (Control ctr in ucLabelGroup.FlpContainer.Controls)
                    {
                        // Unlike the out-parameter overload, an empty tag text here stops at once
                        // and focuses the first TextEdit inside that tag control.
                        if (ctr is UcLabelOpe ucLabelOpe && ucLabelOpe.Visible)
                        {
                            if (string.IsNullOrEmpty(((TagVO)ucLabelOpe.Tag).Text?.Trim()))
                            {
                                XtraMessageBox.Show(I18N.I18N._("请输入标签名称！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                foreach (Control sctr in ucLabelOpe.Controls)
                                {
                                    if (sctr is TextEdit)
                                    {
                                        sctr.Focus();
                                        break;
                                    }
                                }

                                return false;
                            }
                            // Each checked visible tag becomes one patient-tag link built from the
                            // tag's group Id and Id.
                            if (ucLabelOpe.ChoiseData)
                            {
                                TagVO tag = ucLabelOpe.Tag as TagVO;
                                PatientTagsVO patientTag=new PatientTagsVO
                                { 
                                    TagTypeId=tag.TagsTypeId,
                                    TagId=tag.Id,
                                    PatientId=patient.Id,
                                    IsSynchro=patient.IsSynchro,
                                };
                                patientTags.Add(patientTag);
                            }
                        }
                    }
                }
            }

            // With at least one checked tag the links are saved in one batch; with none, all of
            // the patient's tag links are deleted instead.
            if (patientTags.Any())
            {
                Result<bool> res = PatientTagsService.BatchSavePatientLabels(patientTags);
                if (res.Success)
                    return true;
                else
                {
                    XtraMessageBox.Show(I18N.I18N._(res.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                var res = PatientTagsService.DeletePatientLabels(patient.Id);
                if (res.Success)
                    return true;
                XtraMessageBox.Show(I18N.I18N._("保存患者标签信息失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Tag and group edits are saved first; patient links are written only if that step
        /// succeeds, and only success of both sets DialogResult to OK, which closes the modal
        /// dialog.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (!GetAndSaveChangedData(out Dictionary<string, List<string>> dicChoiseData))
            {
                return;
            }

            if (GetAndSaveChangedData(patient))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes without saving anything more; changes already saved by the caption link or
        /// create-group button remain saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCreateGroup_Click(object sender, EventArgs e)
        {
            // Pending edits are saved first because the rebuild after creating a group would
            // discard them.
            if (!GetAndSaveChangedData(out Dictionary<string, List<string>> dicChoiseData))
            {
                return;
            }

            string currentGroupText = string.Empty;
            FrmCreateLabelGroup frmCreateGp = new FrmCreateLabelGroup();
            if (frmCreateGp.ShowDialog() == DialogResult.OK)
            {
                // After a confirmed dialog the panels are rebuilt in edit mode with the current
                // selection, and the view scrolls to the last group panel.
                currentGroupText = frmCreateGp.txtGroupName.Text;
                InitUiAndData(dicChoiseData, true);
                if (flpContainer.Controls.Count > 0)
                {
                    flpContainer.ScrollControlIntoView(flpContainer.Controls[flpContainer.Controls.Count - 1]);
                }
            }
            else
            {
                return;
            }
            // The group is found by matching its name text to what was typed in the dialog; only
            // the first match gets a blank tag through DefaultCreateTag, and nothing happens if
            // none matches.
            foreach (Control item in flpContainer.Controls)
            {
                if (item is UcLabelSetting ucLabelGroup && ucLabelGroup.Visible && ucLabelGroup.txtLabelGroup.Text == currentGroupText)
                {
                    ucLabelGroup.DefaultCreateTag();
                    return;
                }
            }
        }

        /// <summary>
        /// Focus is moved once the form first appears, after Load has built the panels.
        /// </summary>
        private void FrmPatientLabelOpe_Shown(object sender, EventArgs e)
        {
            btnSure.Focus();
        }
    }
}
