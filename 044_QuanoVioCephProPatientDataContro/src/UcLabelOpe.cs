/*
 * Shows one TagVO as a small tag chip: a read-only label, an editable DevExpress TextEdit, or a
 * selectable label, with a "×" delete label docked on the right. The mode is chosen once in the
 * Load handler from the public flags, so callers set them between construction and first display.
 * Edits are written back into the TagVO held in Tag and set WhetherDataChanged, and leaving the
 * editor raises CheckWhetherExist so the host can check the name. The delete label asks TagService
 * whether the tag is bound to patient labels. It deletes with confirmation, raises
 * LabelDeleteHander and hides the chip.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using I18N = QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// Width is 78 by 30 pixels with 1 pixel padding: a 20 pixel delete label on the right and a 56
    /// pixel content panel filling the rest.
    /// </summary>
    public class UcLabelOpe : XtraUserControl
    {
        /// <summary>
        /// Tag supplied by the constructor; Load copies it into Tag, and lblDelete_Click uses its
        /// Id.
        /// </summary>
        private TagVO dataInfo;
        /// <summary>
        /// 是否数据有过改变
        /// </summary>
        public bool WhetherDataChanged { get; set; }
        /// <summary>
        /// 是否选择数据
        /// </summary>
        public bool ChoiseData { get; set; }
        /// <summary>
        /// 是否点击加号创建
        /// </summary>
        public bool WhetherIsCreateItem { get; set; }
        /// <summary>
        /// 是否展示删除按钮
        /// </summary>
        public bool WhetherShowDeleteBtn { get; set; }
        /// <summary>
        /// 是否主诉
        /// </summary>
        public bool WhetherChiefComplaint { get; set; }
        /// <summary>
        /// Raised from TextEdit_Leave with the editor that lost focus; only the editable mode wires
        /// it, and it is skipped when nobody subscribes.
        /// </summary>
        public event Action<TextEdit> CheckWhetherExist;
        /// <summary>
        /// 是否注册点击事件
        /// </summary>
        public bool WhetherRegisterClickEvent { get; set; }
        /// <summary>
        /// 删除按钮
        /// </summary>
        public DevExpress.XtraEditors.LabelControl LblDelete => lblDelete;
        /// <summary>
        /// Only stores the tag; the child control is built in UcLabelOpe_Load, so flags changed
        /// after the first Load have no effect on the layout.
        /// </summary>
        public UcLabelOpe(TagVO dataInfo)
        {
            InitializeComponent();
            this.dataInfo = dataInfo;
        }

        private void UcLabelOpe_Load(object sender, EventArgs e)
        {
            // Exposes the same TagVO instance through Tag so TextEditEditValueChanged can write
            // the edited text straight into it.
            this.Tag = dataInfo;
            if (WhetherShowDeleteBtn)
            {
                // Chief complaint tags stay read-only even when deletion is enabled: the delete
                // label is hidden and no click or hover handlers are attached.
                if (WhetherChiefComplaint)
                {
                    lblDelete.Visible = false;
                    // The chained assignments give lblDelete the same back and fore colors, so the
                    // delete area blends with the content.
                    LabelControl ucLable = new LabelControl()
                    {
                        Text = dataInfo.Text
                        ,
                        Appearance =
                        {
                            Options = { UseFont = true },
                            TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center }
                        }
                        ,
                        AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                        BackColor = lblDelete.BackColor = System.Drawing.Color.FromArgb(241, 241, 244),
                        ForeColor = lblDelete.ForeColor = System.Drawing.Color.FromArgb(179, 178, 179)
                    };
                    pnlContainer.Controls.Add(ucLable);
                    ucLable.Dock = DockStyle.Fill;
                }
                else
                {
                    lblDelete.Visible = true;
                    TextEdit ucTextEdit = new TextEdit
                    {
                        Text = dataInfo.Text,
                        Properties =
                        {
                            Appearance =
                            {
                                Options = { UseFont = true },
                                TextOptions = {HAlignment = DevExpress.Utils.HorzAlignment.Center},
                            },
                        },
                        BackColor = lblDelete.BackColor = System.Drawing.Color.FromArgb(241, 241, 244),
                        ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A"),
                        BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                    };
                    // Turning off AutoHeight lets Dock Fill stretch the editor to the full panel
                    // height.
                    ucTextEdit.Properties.AutoHeight = false;
                    // Focus shows a flat blue border on mainContainer; LostFocus restores no
                    // border, default look and feel and a transparent border color, which also
                    // clears a red border from SetControlStyle().
                    ucTextEdit.GotFocus += (s, o) =>
                    {
                        this.mainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                        this.mainContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                        this.mainContainer.LookAndFeel.UseDefaultLookAndFeel = false;
                        this.mainContainer.Appearance.BorderColor = System.Drawing.Color.FromArgb(84, 120, 186);
                    };
                    ucTextEdit.LostFocus += (s, o) =>
                    {
                        this.mainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                        this.mainContainer.LookAndFeel.UseDefaultLookAndFeel = true;
                        this.mainContainer.Appearance.BorderColor = System.Drawing.Color.Transparent;
                    };
                    // Value changes are written back, over-long input is rejected, and leaving
                    // triggers the host's existence check.
                    ucTextEdit.EditValueChanged += TextEditEditValueChanged;
                    ucTextEdit.EditValueChanging += TextEditEditValueChanging;
                    ucTextEdit.Leave += TextEdit_Leave;
                    pnlContainer.Controls.Add(ucTextEdit);
                    ucTextEdit.Dock = DockStyle.Fill;
                    // NullText is the placeholder the editor shows while its value is empty.
                    ucTextEdit.Properties.NullText = "请输入标签名称";
                }
            }
            else
            {
                lblDelete.Visible = false;
                LabelControl ucLable = new LabelControl
                {
                    Text = dataInfo.Text
                    ,
                    Appearance =
                    {
                        Options = { UseFont = true },
                        TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center }
                    }
                    ,
                    AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                    BackColor = lblDelete.BackColor = System.Drawing.Color.FromArgb(241, 241, 244),
                    ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A"),
                };
                // A tag that is already selected starts with the blue highlight and white text.
                if (ChoiseData)
                {
                    ucLable.BackColor = lblDelete.BackColor = System.Drawing.ColorTranslator.FromHtml("#8caede");
                    ucLable.ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                }
                // With click registration, each click toggles selection through
                // SetControlStyle(Control); otherwise the highlight only follows the mouse, and
                // ChoiseData is never changed.
                if (WhetherRegisterClickEvent)
                {
                    ucLable.Click += (s, eventArgs) =>
                    {
                        SetControlStyle(ucLable);
                    };
                }
                else
                {
                    ucLable.MouseEnter += (s, eventArgs) =>
                    {
                        ucLable.BackColor = lblDelete.BackColor = System.Drawing.ColorTranslator.FromHtml("#8caede");
                        ucLable.ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    };

                    ucLable.MouseLeave += (s, eventArgs) =>
                    {
                        ucLable.BackColor = lblDelete.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1f1f4");
                        ucLable.ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A");
                    };
                }
                pnlContainer.Controls.Add(ucLable);
                ucLable.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 限制标签输入长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEditEditValueChanging(object sender, ChangingEventArgs e)
        {

            // Convert.ToString turns a null value into an empty string, so clearing the field
            // passes. A change that would reach 31 characters, such as pasting a long name, is
            // cancelled as a whole and the old text stays.
            if (Convert.ToString(e.NewValue).Length > 30)
            {
                e.Cancel = true;
                XtraMessageBox.Show(I18N.I18N.@_("标签名称长度不能超过30个字符。"), I18N.I18N.@_("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Acts on the instance passed in, not on this one. It focuses only when that chip's first
        /// content child is a TextEdit, so it does nothing before Load or for label modes.
        /// </summary>
        public void SetFocus(UcLabelOpe ucLabelOpe)
        {
            if (ucLabelOpe.pnlContainer.Controls.Count > 0 && ucLabelOpe.pnlContainer.Controls[0] is TextEdit)
            {
                (ucLabelOpe.pnlContainer.Controls[0] as TextEdit).Focus();
            }
        }
        /// <summary>
        /// 标签管理中更改数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEdit_Leave(object sender, EventArgs e)
        {
            TextEdit textEdit = sender as TextEdit;
            CheckWhetherExist?.Invoke(textEdit);
        }
        /// <summary>
        /// 设置标签管理中文本框的样式
        /// </summary>
        public void SetControlStyle()
        {
            this.mainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.mainContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mainContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mainContainer.Appearance.BorderColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// 标签管理编辑更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextEditEditValueChanged(object sender, EventArgs e)
        {

            // Once set, this flag stays true; nothing in this control clears it.
            WhetherDataChanged = true;
            // Tag holds the TagVO only after Load has run, hence the type check before writing the
            // text back.
            if (this.Tag is TagVO)
            {
                (this.Tag as TagVO).Text = (sender as TextEdit).Text;
            }
        }

        /// <summary>
        /// Toggles selection by reading the current back color. For example, a label showing
        /// #8caede turns grey with #77808A text and ChoiseData becomes false, while any other color
        /// turns it blue and sets ChoiseData true. Chips created with the plus button ignore clicks
        /// entirely.
        /// </summary>
        private void SetControlStyle(System.Windows.Forms.Control control)
        {
            if (WhetherIsCreateItem)
            {
                return;
            }
            // Equality holds because every highlight assignment in this class uses the same
            // FromHtml value.
            if (control.BackColor == System.Drawing.ColorTranslator.FromHtml("#8caede"))
            {
                control.BackColor = lblDelete.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1f1f4");
                control.ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A");
                ChoiseData = false;
            }
            else
            {
                control.BackColor = lblDelete.BackColor = System.Drawing.ColorTranslator.FromHtml("#8caede");
                control.ForeColor = lblDelete.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                ChoiseData = true;
            }
        }
        /// <summary>
        /// 检查是否与用户绑定关系
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            // Looks up patient labels bound to this tag's Id. Only when some exist does it ask for
            // confirmation (Cancel is the default button) and call the service delete.
            // LabelDeleteHander runs only after that delete reports success.
            if ((TagService.GetDicLabelsByIdList(new List<string>() { dataInfo.Id })).ResultInfo.Count > 0)
            {
                if (XtraMessageBox.Show("确定要删除选中标签吗？" + Environment.NewLine + "删除后已添加标签会全部清空。", "提示"
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    if ((TagService.DeleteLabelAndPatientLabels(dataInfo.Id)).ResultInfo)
                    {
                        LabelDeleteHander?.Invoke();
                        // Focus moves to the parent before the chip is hidden.
                        this.Parent.Focus();
                        this.Visible = false;
                    }
                }
            }
            else
            {
                // An unbound tag is only hidden here; no service delete runs and LabelDeleteHander
                // is not invoked.
                this.Parent.Focus();
                this.Visible = false;
            }
        }
        /// <summary>
        /// Callback the host assigns directly; it is invoked only on a confirmed, successful
        /// deletion of a bound tag.
        /// </summary>
        public Action LabelDeleteHander;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblDelete;
        /// <summary>
        /// Holds the single child that Load adds; SetFocus reads it as Controls[0].
        /// </summary>
        public DevExpress.XtraEditors.PanelControl pnlContainer;
        /// <summary>
        /// Outer panel whose border shows editor focus (blue) and the SetControlStyle() mark (red).
        /// </summary>
        private DevExpress.XtraEditors.PanelControl mainContainer;

        /// <summary>
        /// Releases the designer component container, if one exists, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblDelete is added after pnlContainer, so its Dock Right is laid out first and the
        /// panel's Dock Fill takes the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDelete = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.mainContainer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDelete
            // 
            this.lblDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.lblDelete.Appearance.Options.UseFont = true;
            this.lblDelete.Appearance.Options.UseTextOptions = true;
            this.lblDelete.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDelete.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblDelete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDelete.Location = new System.Drawing.Point(56, 0);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Padding = new System.Windows.Forms.Padding(0, 0, 4, 5);
            this.lblDelete.Size = new System.Drawing.Size(20, 28);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.Text = "×";
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(56, 28);
            this.pnlContainer.TabIndex = 2;
            // 
            // mainContainer
            // 
            this.mainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainContainer.Controls.Add(this.pnlContainer);
            this.mainContainer.Controls.Add(this.lblDelete);
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.Location = new System.Drawing.Point(1, 1);
            this.mainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Size = new System.Drawing.Size(76, 28);
            this.mainContainer.TabIndex = 3;
            // 
            // UcLabelOpe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainContainer);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcLabelOpe";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(78, 30);
            this.Load += new System.EventHandler(this.UcLabelOpe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
