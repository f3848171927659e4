/*
 * Lets the user view and edit a stage record's orthodontic check findings as radio-group choices,
 * an overjet value in millimetres and a free-text remark. The record constructor loads stored
 * selection indices into the controls. The save handler then writes the indices back onto the same
 * Record object and builds a readable summary into DetailStr and the record's CheckInfo. It
 * persists the record through StageService.UpdateRecord and closes the dialog with
 * DialogResult.Yes. Cancel closes it without touching the record. Selections travel as the item's
 * position, stored as a string, so item order in the designer is part of the stored format.
 */
using QuanoVio.CephNex.EntityVO;
using System;
using System.Windows.Forms;
using QuanoVio.CephPro.Config;
using DevExpress.XtraEditors;
using QuanoVio.I18N;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 检查信息编辑页
    /// </summary>
    public partial class FrmCheckInfo : XtraForm
    {
        #region 属性
        /// <summary>
        /// 当前病历
        /// </summary>
        public StageVO Record { get; set; }

        /// <summary>
        /// 检查信息描述
        /// </summary>
        public string DetailStr { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string NoteStr { get; set; }
        #endregion

        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCheckInfo()
        {
            // Creates the controls, so it must run before DesignerI18N and the size change, which
            // both touch controls or form size built here.
            InitializeComponent();
            // Replaces the designer's Chinese captions with translated text at runtime.
            DesignerI18N();

            // English labels are longer, so both dimensions grow by 15%, the cast truncating: a
            // 728-pixel width becomes (int)837.2 = 837.
            if (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage == QuanoVio.Interface.DataType.Database.CultureLanguageEnum.English)
            {
                this.Width = (int)(this.Width * 1.15);
                this.Height = (int)(this.Height * 1.15);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Chains to the parameterless constructor first, so the radio groups exist and are
        /// translated before their selections are set.
        /// </summary>
        public FrmCheckInfo(StageVO record)
            : this()
        {
            // Kept so the save handler updates this same object; a null record fails on the next
            // line after this assignment.
            Record = record;
            // Each stored field is a selection index written as a string by the save handler; an
            // empty field leaves the group unselected, and text that is not an integer makes
            // int.Parse throw.
            if (!string.IsNullOrEmpty(record.LeftAngleType))
            {
                this.rgLeftAngleType.SelectedIndex = int.Parse(record.LeftAngleType);
            }

            if (!string.IsNullOrEmpty(record.RightAngleType))
            {
                this.rgRightAngleType.SelectedIndex = int.Parse(record.RightAngleType);
            }

            if (!string.IsNullOrEmpty(record.LeftCanineRelationship))
            {
                this.rgLeftCanineRelationship.SelectedIndex = int.Parse(record.LeftCanineRelationship);
            }

            if (!string.IsNullOrEmpty(record.RightCanineRelationship))
            {
                this.rgRightCanineRelationship.SelectedIndex = int.Parse(record.RightCanineRelationship);
            }

            if (!string.IsNullOrEmpty(record.UpperMidlineRelationship))
            {
                this.rgUpperMidlineRelationship.SelectedIndex = int.Parse(record.UpperMidlineRelationship);
            }

            if (!string.IsNullOrEmpty(record.LowerMidlineRelationship))
            {
                this.rgLowerMidlineRelationship.SelectedIndex = int.Parse(record.LowerMidlineRelationship);
            }

            if (!string.IsNullOrEmpty(record.FaceType))
            {
                this.rgFaceType.SelectedIndex = int.Parse(record.FaceType);
            }

            // A null CoveringLength yields null text, leaving the edit empty, which the save
            // handler treats as no value entered.
            this.teCoveringLength.Text = record.CoveringLength?.ToString();
            if (!string.IsNullOrEmpty(record.AnteriorTeeth))
            {
                this.rgAnteriorTeeth.SelectedIndex = int.Parse(record.AnteriorTeeth);
            }

            // Loaded without a check, so a null remark shows an empty memo.
            this.mmeRemark.Text = record.Remark;
        }
        #endregion

        #region 界面多语言
        /// <summary>
        /// Item indices here must match the item order in the designer; reordering items there
        /// breaks both the captions and every stored index.
        /// </summary>
        private void DesignerI18N()
        {
            this.groupMolarRelationship.Text = I18N.I18N._("安氏类型");
            this.rgRightAngleType.Properties.Items[0].Description = I18N.I18N._("Ⅰ类");
            this.rgRightAngleType.Properties.Items[1].Description = I18N.I18N._("Ⅱ类");
            this.rgRightAngleType.Properties.Items[2].Description = I18N.I18N._("Ⅲ类");
            this.rgLeftAngleType.Properties.Items[0].Description = I18N.I18N._("Ⅰ类");
            this.rgLeftAngleType.Properties.Items[1].Description = I18N.I18N._("Ⅱ类");
            this.rgLeftAngleType.Properties.Items[2].Description = I18N.I18N._("Ⅲ类");
            this.labelControl2.Text = I18N.I18N._("右侧：");
            this.labelControl1.Text = I18N.I18N._("左侧：");

            this.groupFaceType.Text = I18N.I18N._("面型");
            this.rgFaceType.Properties.Items[0].Description = I18N.I18N._("直面型");
            this.rgFaceType.Properties.Items[1].Description = I18N.I18N._("凸面型");
            this.rgFaceType.Properties.Items[2].Description = I18N.I18N._("凹面型");

            this.groupCanineRelationship.Text = I18N.I18N._("尖牙关系");
            this.rgRightCanineRelationship.Properties.Items[0].Description = I18N.I18N._("中性");
            this.rgRightCanineRelationship.Properties.Items[1].Description = I18N.I18N._("近中");
            this.rgRightCanineRelationship.Properties.Items[2].Description = I18N.I18N._("远中");
            this.rgLeftCanineRelationship.Properties.Items[0].Description = I18N.I18N._("中性");
            this.rgLeftCanineRelationship.Properties.Items[1].Description = I18N.I18N._("近中");
            this.rgLeftCanineRelationship.Properties.Items[2].Description = I18N.I18N._("远中");
            this.labelControl3.Text = I18N.I18N._("右侧：");
            this.labelControl4.Text = I18N.I18N._("左侧：");

            this.groupCoveringLength.Text = I18N.I18N._("前牙覆盖");
            this.labelControl7.Text = I18N.I18N._("覆盖");

            this.groupMidlineRelationship.Text = I18N.I18N._("中线关系");
            this.rgLowerMidlineRelationship.Properties.Items[0].Description = I18N.I18N._("正中");
            this.rgLowerMidlineRelationship.Properties.Items[1].Description = I18N.I18N._("右偏");
            this.rgLowerMidlineRelationship.Properties.Items[2].Description = I18N.I18N._("左偏");
            this.rgUpperMidlineRelationship.Properties.Items[0].Description = I18N.I18N._("正中");
            this.rgUpperMidlineRelationship.Properties.Items[1].Description = I18N.I18N._("右偏");
            this.rgUpperMidlineRelationship.Properties.Items[2].Description = I18N.I18N._("左偏");
            this.labelControl5.Text = I18N.I18N._("下颌：");
            this.labelControl6.Text = I18N.I18N._("上颌：");

            this.groupAnteriorTeeth.Text = I18N.I18N._("前牙覆合");
            this.rgAnteriorTeeth.Properties.Items[0].Description = I18N.I18N._("I度");
            this.rgAnteriorTeeth.Properties.Items[1].Description = I18N.I18N._("II度");
            this.rgAnteriorTeeth.Properties.Items[2].Description = I18N.I18N._("III度");
            this.rgAnteriorTeeth.Properties.Items[3].Description = I18N.I18N._("反覆合");
            // Runs after item 3 got its translated text, so in English the fixed caption overrides
            // it, and two columns give the longer captions room.
            if (GlobalConfig.GetInstance(false).SystemConfig.CultureLanguage == QuanoVio.Interface.DataType.Database.CultureLanguageEnum.English)
            {
                this.rgAnteriorTeeth.Properties.Columns = 2;
                this.rgAnteriorTeeth.Properties.Items[3].Description = "Repetitive Jaw";
            }
            this.rgAnteriorTeeth.Properties.Items[4].Description = I18N.I18N._("开颌");

            this.groupControl7.Text = I18N.I18N._("备注");
            this.btnSave.Text = I18N.I18N._("保存");
            this.btnCancel.Text = I18N.I18N._("取消");
            this.Text = I18N.I18N._("检查信息");
        }
        #endregion

        #region 事件
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reset on every click so a second save does not append to the previous summary.
            DetailStr = string.Empty;

            // Face type comes first and ends with a comma, e.g. index 1 adds the second item's
            // caption and ",".
            if (this.rgFaceType.SelectedIndex > -1)
            {
                DetailStr += this.rgFaceType.Properties.Items[this.rgFaceType.SelectedIndex].Description + ",";
            }

            // When both sides hold the same index, one combined entry replaces the two per-side
            // entries. Two unselected sides also match (-1 == -1), but the inner check then adds
            // nothing.
            if (CheckDouble(rgLeftAngleType, rgRightAngleType))
            {
                if (this.rgLeftAngleType.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("双侧安氏") + this.rgLeftAngleType.Properties.Items[this.rgLeftAngleType.SelectedIndex].Description + ";";
                }

            }
            else
            {
                // Sides differ: left entry ends with "、" and right with ";". If only the left is
                // chosen (0 vs -1), the text ends with "、" and no right entry follows.
                if (this.rgLeftAngleType.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("安氏左侧") + this.rgLeftAngleType.Properties.Items[this.rgLeftAngleType.SelectedIndex].Description + "、";
                }

                if (this.rgRightAngleType.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("安氏右侧") + this.rgRightAngleType.Properties.Items[this.rgRightAngleType.SelectedIndex].Description + ";";
                }
            }

            // Same combine-or-split rule as the Angle types, applied to the canine groups.
            if (CheckDouble(rgLeftCanineRelationship, rgRightCanineRelationship))
            {
                if (this.rgLeftCanineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("双侧尖牙") + this.rgLeftCanineRelationship.Properties.Items[this.rgLeftCanineRelationship.SelectedIndex].Description + ";";
                }

            }
            else
            {
                if (this.rgLeftCanineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("尖牙左侧") + this.rgLeftCanineRelationship.Properties.Items[this.rgLeftCanineRelationship.SelectedIndex].Description + "、";
                }

                if (this.rgRightCanineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("尖牙右侧") + this.rgRightCanineRelationship.Properties.Items[this.rgRightCanineRelationship.SelectedIndex].Description + ";";
                }
            }

            // Same rule for the upper and lower midline groups, with the upper group taking the
            // role of the first side.
            if (CheckDouble(rgUpperMidlineRelationship, rgLowerMidlineRelationship))
            {
                if (this.rgUpperMidlineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("两颌中线") + this.rgUpperMidlineRelationship.Properties.Items[this.rgUpperMidlineRelationship.SelectedIndex].Description + ";";
                }

            }
            else
            {
                if (this.rgUpperMidlineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("上颌中线") + this.rgUpperMidlineRelationship.Properties.Items[this.rgUpperMidlineRelationship.SelectedIndex].Description + "、";
                }

                if (this.rgLowerMidlineRelationship.SelectedIndex > -1)
                {
                    DetailStr += I18N.I18N._("下颌中线") + this.rgLowerMidlineRelationship.Properties.Items[this.rgLowerMidlineRelationship.SelectedIndex].Description + ";";
                }
            }
            // Index 3 is the reverse-overbite item; it adds a fixed translated phrase instead of
            // its caption, so the English override of that caption never reaches the summary.
            if (this.rgAnteriorTeeth.SelectedIndex == 3)
            {
                DetailStr += I18N.I18N._("前牙反覆合");
            }
            else if (this.rgAnteriorTeeth.SelectedIndex > -1)
            {
                // Replace only changes captions still containing the character 度, turning e.g.
                // "II度" into "II°"; no separator is appended after this entry.
                DetailStr += I18N.I18N._("前牙覆合") + this.rgAnteriorTeeth.Properties.Items[this.rgAnteriorTeeth.SelectedIndex].Description.Replace("度", "°");
            }

            // The ";" is written before the label, so when nothing earlier was added the summary
            // begins with it.
            if (!string.IsNullOrEmpty(this.teCoveringLength.Text))
            {
                DetailStr += ";" + I18N.I18N._("前牙覆盖") + this.teCoveringLength.Text + "mm";
            }

            // NoteStr is only assigned for non-empty text, so an empty memo leaves any value it
            // already held.
            if (!string.IsNullOrEmpty(this.mmeRemark.Text))
            {
                NoteStr = this.mmeRemark.Text;
            }

            // Record fields are only overwritten for groups with a selection; an unselected group
            // keeps whatever the record already had.
            if (this.rgLeftAngleType.SelectedIndex > -1)
            {
                Record.LeftAngleType = this.rgLeftAngleType.SelectedIndex.ToString();
            }

            if (this.rgRightAngleType.SelectedIndex > -1)
            {
                Record.RightAngleType = this.rgRightAngleType.SelectedIndex.ToString();
            }

            if (this.rgLeftCanineRelationship.SelectedIndex > -1)
            {
                Record.LeftCanineRelationship = this.rgLeftCanineRelationship.SelectedIndex.ToString();
            }

            if (this.rgRightCanineRelationship.SelectedIndex > -1)
            {
                Record.RightCanineRelationship = this.rgRightCanineRelationship.SelectedIndex.ToString();
            }

            if (this.rgUpperMidlineRelationship.SelectedIndex > -1)
            {
                Record.UpperMidlineRelationship = this.rgUpperMidlineRelationship.SelectedIndex.ToString();
            }

            if (this.rgLowerMidlineRelationship.SelectedIndex > -1)
            {
                Record.LowerMidlineRelationship = this.rgLowerMidlineRelationship.SelectedIndex.ToString();
            }

            if (this.rgFaceType.SelectedIndex > -1)
            {
                Record.FaceType = this.rgFaceType.SelectedIndex.ToString();
            }

            if (!string.IsNullOrEmpty(this.teCoveringLength.Text))
            {
                // The edit's regex mask limits input to forms such as 5, 12, 3.5, 120 or 12.5,
                // which decimal.Parse accepts under a culture using "." as the decimal separator.
                Record.CoveringLength = decimal.Parse(this.teCoveringLength.Text);
            }

            if (this.rgAnteriorTeeth.SelectedIndex > -1)
            {
                Record.AnteriorTeeth = this.rgAnteriorTeeth.SelectedIndex.ToString();
            }
            // Unlike the per-field values, the summary and remark are always written, so an empty
            // memo stores an empty remark.
            Record.CheckInfo = DetailStr;
            Record.Remark = this.mmeRemark.Text;

            // The form both mutates the caller's Record instance and hands it to
            // StageService.UpdateRecord.
            StageService.UpdateRecord(Record);

            // Setting DialogResult on a modal form closes it; Yes, not OK, is what this form
            // returns after a save.
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves Record, DetailStr and NoteStr untouched.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 检查两个选项是否相同
        /// </summary>
        /// <param name="group1"></param>
        /// <param name="group2"></param>
        /// <returns></returns>
        private bool CheckDouble(RadioGroup group1, RadioGroup group2)
        {
            // Compares positions only, so groups match when the same-position item is chosen, or
            // when neither has a selection (both -1).
            return group1.SelectedIndex == group2.SelectedIndex;
        }
        #endregion
    }
}
