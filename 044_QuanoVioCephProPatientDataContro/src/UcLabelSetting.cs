/*
 * Builds one label-group block: a header strip showing the group name with a delete action, and a
 * flow panel holding one tile per tag plus an optional add tile. A caller constructs it with a
 * TagTypeVO and then calls InitLabelData once per tag. The add tile's click, or DefaultCreateTag,
 * runs SimpleButtonClick, which adds a new blank UcLabelOpe only when no visible tag text box is
 * empty or still shows the placeholder. Each new tile reports its name through CheckWhetherExist,
 * which clears duplicates. Renaming the group writes into labelGroup.Text, and deleting it calls
 * the service, hides the block and raises LabelDeleteHander.
 */
using System;
using System.Windows.Forms;
using QuanoVio.CephNex.EntityVO;
using DevExpress.XtraEditors;
using System.Drawing;
using QuanoVio.CephPro.PatientDataControl.Properties;
using QuanoVio.CephNex.Service;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class UcLabelSetting:XtraUserControl
    {
        /// <summary>
        /// The edited group: its Id keys the delete call and every new TagVO, and its Text receives
        /// each header edit.
        /// </summary>
        TagTypeVO labelGroup;
        /// <summary>
        /// Copied onto every tag tile built by InitLabelData's normal branch.
        /// </summary>
        bool whetherChiefComplaint = false;
        /// <summary>
        /// Set to true only by header edits made while isShowDel is true; nothing here resets it.
        /// </summary>
        public bool WhetherGroupDataChanged { get; set; }
        /// <summary>
        /// When false, the header becomes read-only with the delete icon hidden; each normal tile
        /// also receives it as WhetherShowDeleteBtn.
        /// </summary>
        public bool isShowDel { get; set; }

        public FlowLayoutPanel FlpContainer
        {
            get
            {
                return flpContainer;
            }
        }

        public TextEdit TextGroupInput
        {
            get
            {
                return txtLabelGroup;
            }
        }

        /// <summary>
        /// Height of the header strip that sits above the tag flow panel.
        /// </summary>
        public int PanelHeight
        {
            get
            {
                return pnlTop.Height;
            }
        }

        /// <summary>
        /// Raised after a successful group delete and also forwarded from each normal tile's own
        /// LabelDeleteHander, so one subscriber hears both kinds of deletion.
        /// </summary>
        public Action LabelDeleteHander;
        /// <summary>
        /// Only stores the arguments; the header text and styling are applied later in
        /// UcLabelSetting_Load, from labelGroup as it is at that moment.
        /// </summary>
        public UcLabelSetting(TagTypeVO labelGroup,bool isShowDel, bool whetherChiefComplaint)
        {
            InitializeComponent();
            this.labelGroup = labelGroup;
            this.isShowDel = isShowDel;
            this.whetherChiefComplaint = whetherChiefComplaint;
        }

        /// <summary>
        /// The confirm box defaults to Cancel; after OK the group and its patient labels are
        /// deleted by Id, and the block is hidden and LabelDeleteHander raised only when ResultInfo
        /// is true.
        /// </summary>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("确定要删除选中标签组吗？" + Environment.NewLine + "删除后已添加标签会全部清空。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                var result = TagTypeService.DeleteLabelGroupAndPatientLabels(labelGroup.Id);
                if (result.ResultInfo == true)
                {
                    this.Visible = false;
                    if (LabelDeleteHander != null)
                        LabelDeleteHander();
                }
            }
        }

        /// <summary>
        /// Adds one tile to flpContainer and returns it: isSpecalItem builds a 115-pixel-wide add
        /// tile, otherwise a UcLabelOpe for dataInfo.
        /// </summary>
        public Control InitLabelData(TagVO dataInfo,bool isChoise, bool isSpecalItem)
        {
            if (isSpecalItem)
            {
                PanelControl panelControl = new PanelControl();
                LabelControl labelControl1 = new LabelControl();
                labelControl1.Text = dataInfo.Text;
                labelControl1.Tag = dataInfo.Id;
                labelControl1.Appearance.Options.UseFont = true;
                labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                labelControl1.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                labelControl1.ImageOptions.SvgImage = Resources.Xinjian;
                labelControl1.ImageOptions.SvgImageSize = new Size(16, 16);
                labelControl1.ImageAlignToText = ImageAlignToText.LeftCenter;
                labelControl1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A");
                // Clicking the add tile runs the same validation and creation path as
                // DefaultCreateTag.
                labelControl1.Click += SimpleButtonClick; ;
                labelControl1.GotFocus += (s, o) =>
                {
                    // While focused the text turns blue; on losing focus it goes back to grey.
                    labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb((int)((byte)(84)), (int)((byte)(120)), (int)((byte)(186)));
                    labelControl1.Appearance.Options.UseForeColor = true;
                };
                labelControl1.LostFocus += (s, o) =>
                {
                    labelControl1.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#77808A");
                    labelControl1.Appearance.Options.UseForeColor = true;
                };
                panelControl.Controls.Add(labelControl1);
                labelControl1.Dock = DockStyle.Fill;
                labelControl1.BackColor = Color.White;
                panelControl.Margin = new Padding(5);
                panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                panelControl.Appearance.BorderColor = Color.FromArgb(84, 120, 186);
                panelControl.Appearance.Options.UseBorderColor = true;
                // The add tile copies the height of the first child so it lines up with the tag
                // tiles.
                if (flpContainer.Controls.Count > 0)
                {
                    UcLabelOpe ucGroupLabel = flpContainer.Controls[0] as UcLabelOpe;
                    if (ucGroupLabel != null)
                    {
                        panelControl.Size = new Size(115,ucGroupLabel.Size.Height);
                        panelControl.MinimumSize = panelControl.Size;
                    }
                }
                else
                {
                    // With an empty panel, a hidden UcLabelOpe with a minimum height of 30 is
                    // added first so a tile height can be measured; it stays in the panel as index
                    // 0.
                    UcLabelOpe temp = new UcLabelOpe(dataInfo);
                    temp.Visible = false;
                    temp.MinimumSize = new Size(0, 30);
                    flpContainer.Controls.Add(temp);
                    UcLabelOpe ucGroupLabel = flpContainer.Controls[0] as UcLabelOpe;
                    if (ucGroupLabel != null)
                    {
                        panelControl.Size = new Size(115, ucGroupLabel.Size.Height);
                        panelControl.MinimumSize = panelControl.Size;
                    }
                }
                flpContainer.Controls.Add(panelControl);
                return panelControl;
            }
            else
            {
                UcLabelOpe ucGroupLabel = new UcLabelOpe(dataInfo);
                // The tile's delete button follows the header's deletable state, and its own
                // delete event is forwarded through this control's LabelDeleteHander.
                ucGroupLabel.WhetherShowDeleteBtn = isShowDel;
                ucGroupLabel.WhetherChiefComplaint = whetherChiefComplaint;
                ucGroupLabel.LabelDeleteHander += () =>
                      {
                          if (LabelDeleteHander != null)
                          {
                              LabelDeleteHander();
                          }
                      };
                ucGroupLabel.WhetherRegisterClickEvent = true;
                // Widens the tile when its text does not fit. Example: text 120 wide, tile 100,
                // delete label 20 and shown: 130 >= 80, so the width becomes 120+12+20=152. When
                // the delete label is hidden, the text is compared against the full width.
                Size size = System.Windows.Forms.TextRenderer.MeasureText(dataInfo.Text, ucGroupLabel.Font);
                if (size.Width + 10 >= (ucGroupLabel.WhetherShowDeleteBtn ? ucGroupLabel.Width - ucGroupLabel.LblDelete.Width : ucGroupLabel.Width))
                {
                    ucGroupLabel.Width = size.Width + 12 + ucGroupLabel.LblDelete.Width;
                }
                ucGroupLabel.MinimumSize = new Size(0, 30);
                if (isChoise)
                {
                    // Marks the tile as already chosen.
                    ucGroupLabel.ChoiseData = true;
                }
                flpContainer.Controls.Add(ucGroupLabel);
                return ucGroupLabel;
            }
        }
        /// <summary>
        /// 默认创建主诉组的标签
        /// </summary>
        public void DefaultCreateTag()
        {
            SimpleButtonClick(null,  null);
        }
        private void SimpleButtonClick(object sender, EventArgs e)
        {
            // Checks every visible TextEdit inside each tile's pnlContainer; the first one that is
            // blank, whitespace-only or still holds the placeholder text gets a message and focus,
            // and no tile is added.
            foreach (Control c in flpContainer.Controls)
            {
                if (c is UcLabelOpe)
                {
                    foreach (Control item in (c as UcLabelOpe).pnlContainer.Controls)
                    {
                        if(item.Visible==true&&item is TextEdit)
                        {
                            if(string.IsNullOrEmpty((item as TextEdit).Text?.Trim())||(item as TextEdit).Text=="请输入标签名称")
                            {
                                XtraMessageBox.Show(I18N.I18N._("请输入标签名称！"),I18N.I18N._("提示"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                                item.Focus();
                                return;
                            }
                        }
                    }
                }
            }
            // The new tag carries only its group Id; its text is entered in the tile.
            var ucGroupLabel = new UcLabelOpe(new TagVO() { TagsTypeId=labelGroup.Id});

            ucGroupLabel.CheckWhetherExist += ucGroupLabel_CheckWhetherExist;
            ucGroupLabel.WhetherShowDeleteBtn = true;
            ucGroupLabel.WhetherRegisterClickEvent = true;
            flpContainer.Controls.Add(ucGroupLabel);

            ucGroupLabel.SetFocus(ucGroupLabel);
            // Moves the new tile in front of the control that was last. Example: A, B and the add
            // tile, then Add gives A, B, add, new (Count 4), and index 2 yields A, B, new, add.
            flpContainer.Controls.SetChildIndex(ucGroupLabel, flpContainer.Controls.Count - 2);
        }

        /// <summary>
        /// Compares the trimmed text with every other visible tile text box, telling the sender
        /// apart by window handle; on the first match the input is cleared and refocused.
        /// </summary>
        private void ucGroupLabel_CheckWhetherExist(TextEdit inPut)
        {
            foreach (Control c in flpContainer.Controls)
            {
                if (c is UcLabelOpe)
                {
                    foreach (Control item in (c as UcLabelOpe).pnlContainer.Controls)
                    {
                        if (item.Visible == true && item is TextEdit)
                        {
                            if ((item as TextEdit).Text?.Trim() == inPut.Text.Trim() && (item as TextEdit).Handle != inPut.Handle)
                            {
                                XtraMessageBox.Show(I18N.I18N._("存在重复的标签名称！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                inPut.Text = null;
                                inPut.Focus();
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void txtLabelGroup_EditValueChanged(object sender, EventArgs e)
        {
            // Only deletable groups flag a change, but the name is copied into labelGroup in both
            // cases.
            if (isShowDel)
            {
                WhetherGroupDataChanged = true;
            }
            labelGroup.Text = txtLabelGroup.Text;
        }

        private void UcLabelSetting_Load(object sender, EventArgs e)
        {
            lblDelete.ImageOptions.SvgImage = Resources.ShanchuX;
            lblDelete.ImageOptions.SvgImageSize = new Size(18, 18);

            // Detaching the handler keeps the initial fill from flagging a change or writing back
            // into labelGroup.
            txtLabelGroup.EditValueChanged -= txtLabelGroup_EditValueChanged;
            txtLabelGroup.Text = labelGroup.Text;
            txtLabelGroup.EditValueChanged += txtLabelGroup_EditValueChanged;
            txtLabelGroup.Tag = labelGroup.Id;
            txtLabelGroup.BorderStyle = BorderStyles.NoBorder;
            // The box only grows: its width becomes the text width plus 6 when the text is wider
            // than the box.
            Size size = System.Windows.Forms.TextRenderer.MeasureText(txtLabelGroup.Text, txtLabelGroup.Font);
            if (size.Width + 6 > txtLabelGroup.Width)
            {
                txtLabelGroup.Width = size.Width + 6;
            }
            // A non-deletable group, or one named 主诉, gets a read-only name box moved onto the
            // caption's spot with the caption and delete icon hidden; any other group gets an
            // editable, bordered box.
            if (!isShowDel)
            {
                txtLabelGroup.ReadOnly = true;
                lblDelete.Visible = false;
                txtLabelGroup.Location = lblGroup.Location;
                lblGroup.Visible = false;
            }
            else
            {
                if (txtLabelGroup.Text == "主诉")
                {
                    txtLabelGroup.ReadOnly = true;
                    lblDelete.Visible = false;
                    txtLabelGroup.Location = lblGroup.Location;
                    lblGroup.Visible = false;
                }
                else
                {
                    txtLabelGroup.ReadOnly = false;
                    lblDelete.Visible = true;
                    txtLabelGroup.BorderStyle = BorderStyles.Default ;
                    txtLabelGroup.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb((int)((byte)(0xc0)), (int)((byte)(0xc7)), (int)((byte)(0xce)));
                    txtLabelGroup.ForeColor = System.Drawing.Color.FromArgb((int)((byte)(0x77)), (int)((byte)(0x80)), (int)((byte)(0x8d)));

                    // On focus the box gets a flat blue border; on losing focus the border is
                    // removed and the grey border colour restored.
                    txtLabelGroup.GotFocus += (s, o) =>
                    {
                        txtLabelGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default ;
                        txtLabelGroup.LookAndFeel.Style = LookAndFeelStyle.Flat;
                        txtLabelGroup.LookAndFeel.UseDefaultLookAndFeel = false;
                        txtLabelGroup.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb((int)((byte)(84)), (int)((byte)(120)), (int)((byte)(186)));
                    };

                    txtLabelGroup.LostFocus += (s, o) =>
                    {
                        txtLabelGroup.BorderStyle = BorderStyles.NoBorder;
                        txtLabelGroup.LookAndFeel.UseDefaultLookAndFeel = true;
                        txtLabelGroup.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb((int)((byte)(0xc0)), (int)((byte)(0xc7)), (int)((byte)(0xce)));
                    };

                }
            }

        }

        /// <summary>
        /// Cancels any new value longer than 30 characters and explains why, matching the editor's
        /// MaxLength of 30; null values pass.
        /// </summary>
        private void txtLabelGroup_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string newText = e.NewValue as string;
            if (newText != null && newText.Length > 30)
            {
                e.Cancel = true;
                XtraMessageBox.Show(I18N.I18N._("标签组名称长度不能超过30个字符。"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
