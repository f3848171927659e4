/*
 * Lets the user edit the colours, sizes and line width used for measurement marks, and writes each
 * change straight into the shared GlobalConfig.IpsConfig. The constructor builds the controls,
 * translates their captions, and then copies the current config values into the colour swatches
 * and combo boxes. Clicking a swatch opens the single shared ColorDialog. An accepted colour
 * updates both the swatch and the config, and the dialog's custom colour palette is saved back as
 * a comma-separated string that the next constructor reloads. The three combo boxes commit their
 * values only when focus leaves them.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using TelteRel;

using QuanoVio.CephPro.Config;
using System.Drawing;

namespace QuanoVio.CephPro.ConfigurationUI
{
    public partial class MeasureMarkControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Static, so every instance of this control reads and writes the same GlobalConfig object.
        /// Edits made here take effect at once; this class has no apply or cancel step.
        /// </summary>
        private static GlobalConfig config = GlobalConfig.GetInstance(false);
        public MeasureMarkControl()
        {
            // InitializeComponent must run first, because DesignerI18N and BindingConfig both
            // write to controls it creates.
            InitializeComponent();
            DesignerI18N();
            BindingConfig();

            // CustomColors holds the palette that the click handlers save as comma-joined
            // integers, for example "255,65280". An empty or null value keeps the dialog's default
            // palette, while an entry that is not an integer makes int.Parse throw here.
            if (!string.IsNullOrEmpty(config.IpsConfig.CustomColors))
            {
                this.colorPick.CustomColors = Array.ConvertAll(config.IpsConfig.CustomColors.Split(','), int.Parse);
            }
            // The mask accepts 6 to 9 through [6-9], 10 to 69 through [1-6]\d, and 70 to 72
            // through 7[0-2], which matches the 6–72 span of the designer's size list. Inputs such
            // as 5 or 73 do not match. cbxTagFontSize_Leave adds its own reset for values under 6.
            this.cbxTagFontSize.Properties.Mask.EditMask = @"[1-6]\d|[6-9]|7[0-2]";
            this.cbxTagFontSize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.cbxTagFontSize.Properties.Mask.ShowPlaceHolders = false;
        }



        /// <summary>
        /// Passes each designer caption through I18N.I18N._ and assigns the result. The "px" unit
        /// labels are not included and keep their designer text.
        /// </summary>
        private void DesignerI18N()
        {
            this.groupControl4.Text = I18N.I18N._("头影测量");
            this.lvLabelControl15.Text = I18N.I18N._("上传描迹图");
            this.lvLabelControl14.Text = I18N.I18N._("旋转工具");
            this.lvLabelControl13.Text = I18N.I18N._("牙齿");
            this.lvLabelControl12.Text = I18N.I18N._("软组织轮廓");
            this.lvLabelControl11.Text = I18N.I18N._("轮廓线");

            this.groupControl2.Text = I18N.I18N._("通用设置");
            this.lvLabelControl1.Text = I18N.I18N._("点显示");
            this.lvLabelControl2.Text = I18N.I18N._("线显示");
            this.lvLabelControl3.Text = I18N.I18N._("文本显示");
            this.lvLabelControl4.Text = I18N.I18N._("点选中");
            this.lvLabelControl5.Text = I18N.I18N._("线选中");
            this.lvLabelControl6.Text = I18N.I18N._("文本选中");
            this.lvLabelControl7.Text = I18N.I18N._("点大小");
            this.lvLabelControl8.Text = I18N.I18N._("文本大小");

            this.lvLabelControl16.Text = I18N.I18N._("线条宽度");
        }

        /// <summary>
        /// Copies the current config into the UI: each swatch's BackColor shows its stored colour,
        /// and each combo shows its stored number as text. The hidden soft-line, spin-tool and
        /// trace swatches are filled too. The combo texts set here are the strings the Leave
        /// handlers later compare against.
        /// </summary>
        private void BindingConfig()
        {
            this.pctPoint.BackColor = config.IpsConfig.ColorPoint;
            this.pctPointSelect.BackColor = config.IpsConfig.ColorPointSelect;

            this.pctLine.BackColor = config.IpsConfig.ColorLine;
            this.pctLineSelect.BackColor = config.IpsConfig.ColorLineSelect;

            this.pctText.BackColor = config.IpsConfig.ColorText;
            this.pctTextSelect.BackColor = config.IpsConfig.ColorTextSelect;

            this.pctZoneGraph.BackColor = config.IpsConfig.ColorZoneGraph;
            this.pctSoftLine.BackColor = config.IpsConfig.ColorSoftLine;

            this.pctTooth.BackColor = config.IpsConfig.ColorTooth;
            this.pctSpinTool.BackColor = config.IpsConfig.ColorSpinTool;
            this.pctTrace.BackColor = config.IpsConfig.ColorWebTrace;

            this.cbxTagFontSize.Text = config.IpsConfig.TagFontSize.ToString();
            this.cbxTagPoint.Text = config.IpsConfig.TagPointSize.ToString();

            this.cbxTagLineWidth.Text = config.IpsConfig.TagLineWidth.ToString();
        }

        #region 点击事件

        /// <summary>
        /// Every swatch handler follows this pattern. Only a left click opens the dialog, and only
        /// an OK result is acted on. The colour is written only when it differs from the stored
        /// one, while the custom palette is saved on every OK even if the colour is unchanged. The
        /// dialog's Color is not preset from the swatch, so it opens on whatever was last picked in
        /// any swatch.
        /// </summary>
        private void pctPoint_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorPoint != this.colorPick.Color)
                    {
                        this.pctPoint.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorPoint = this.colorPick.Color;
                    }

                    // Saving the palette here is what lets the next constructor call restore the
                    // same custom colours into the dialog.
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctSoftLine_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorSoftLine != this.colorPick.Color)
                    {
                        this.pctSoftLine.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorSoftLine = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctSpinTool_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorSpinTool != this.colorPick.Color)
                    {
                        this.pctSpinTool.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorSpinTool = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }

        private void pctPointSelect_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorPointSelect != this.colorPick.Color)
                    {
                        this.pctPointSelect.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorPointSelect = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }

        private void pctTextSelect_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorTextSelect != this.colorPick.Color)
                    {
                        this.pctTextSelect.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorTextSelect = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctTooth_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorTooth != this.colorPick.Color)
                    {
                        this.pctTooth.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorTooth = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctZoneGraph_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorZoneGraph != this.colorPick.Color)
                    {
                        this.pctZoneGraph.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorZoneGraph = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctLine_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorLine != this.colorPick.Color)
                    {
                        this.pctLine.BackColor = this.colorPick.Color;
                        // One pick sets five colours. The change test compares only with
                        // ColorLine, so if ColorLine already equals the pick, the other four keep
                        // their old values even when they differ.
                        config.IpsConfig.ColorLine = config.IpsConfig.ColorCurve = config.IpsConfig.ColorRectangle
                        = config.IpsConfig.ColorAngle = config.IpsConfig.ColorDistance = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctText_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorText != this.colorPick.Color)
                    {
                        this.pctText.BackColor = this.colorPick.Color;
                        // ColorTag is set together with ColorText. As in the line handler, the
                        // change test looks only at ColorText.
                        config.IpsConfig.ColorTag = config.IpsConfig.ColorText = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        private void pctLineSelect_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (config.IpsConfig.ColorLineSelect != this.colorPick.Color)
                    {
                        this.pctLineSelect.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorLineSelect = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }

        private void pctTrace_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.colorPick.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // ColorWebTrace is the value BindingConfig shows in this swatch, so the two
                    // stay in step after a pick.
                    if (config.IpsConfig.ColorWebTrace != this.colorPick.Color)
                    {
                        this.pctTrace.BackColor = this.colorPick.Color;
                        config.IpsConfig.ColorWebTrace = this.colorPick.Color;
                    }
                    config.IpsConfig.CustomColors = string.Join(",", this.colorPick.CustomColors);
                }
            }
        }
        /// <summary>
        /// Runs on focus loss, not on each selection. The designer disables the text editor, so the
        /// text is either one of the listed odd sizes 1 to 15 or the value BindingConfig set. It is
        /// compared as a string with the stored size and parsed only when the two differ.
        /// </summary>
        private void cbxTagPoint_Leave(object sender, EventArgs e)
        {

            if (this.cbxTagPoint.Text != config.IpsConfig.TagPointSize.ToString()) {
            config.IpsConfig.TagPointSize = Convert.ToInt32(this.cbxTagPoint.Text);
            }
        }


        /// <summary>
        /// Commits the font size on focus loss, after resetting to the stored value in two cases:
        /// blank text, or a number under 6. Example with 12 stored: typing "3" parses to 3 and is
        /// reset to "12", which matches the store, so nothing is written. Choosing "24" differs
        /// from the store, so 24 is stored.
        /// </summary>
        private void cbxTagFontSize_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.cbxTagFontSize.Text))
            {
                this.cbxTagFontSize.Text = config.IpsConfig.TagFontSize.ToString();
            }
            else
            {
                int s;
                if (int.TryParse(this.cbxTagFontSize.Text, out s) && s < 6)
                {
                    this.cbxTagFontSize.Text = config.IpsConfig.TagFontSize.ToString();
                }
            }

            // The comparison uses the text as it stands after any reset above, so a reset value
            // always equals the stored string and causes no write.
            if (this.cbxTagFontSize.Text != config.IpsConfig.TagFontSize.ToString())
            {
                config.IpsConfig.TagFontSize = Convert.ToInt32(this.cbxTagFontSize.Text);
            }
        }

        /// <summary>
        /// Uses the same string comparison as the point-size handler. The list limits the width to
        /// 1 to 5 and the text editor is disabled, so the text parses as one of those values or as
        /// the stored value.
        /// </summary>
        private void cbxTagLineWidth_Leave(object sender, EventArgs e)
        {
            if (this.cbxTagLineWidth.Text != config.IpsConfig.TagLineWidth.ToString())
            {
                config.IpsConfig.TagLineWidth = Convert.ToInt32(this.cbxTagLineWidth.Text);
            }
        }
        #endregion
    }
}
