/*
 * A scrollable DevExpress form that holds patient correction fields: tooth pictures, paired
 * hold/improve check boxes, measurement text boxes and navigation buttons with captions. The
 * constructor sizes the inner table panel to the scroll area and limits the form height to the
 * primary screen. It then attaches hover handlers to the navigation buttons and labels, except the
 * pair whose names contain "Corre". Each handler finds its partner control by swapping the "btn"
 * and "label" name prefixes and searching the whole control tree. Entering highlights both
 * controls and leaving sets fixed colours and images, so a button and its label always change
 * together.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmPatientCorrection : XtraForm
    {
        /// <summary>
        /// Container disposed in Dispose only when it is non-null; the constructor never reads it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The scroll host whose current Width and Height set the size of tablePanel1 in the
        /// constructor.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// Root layout panel, moved to the host's top-left corner and made 25 pixels narrower than
        /// the host.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton btnGenerateOrder;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel13;
        private DevExpress.Utils.Layout.TablePanel tablePanel20;
        private DevExpress.Utils.Layout.TablePanel tablePanel31;
        private DevExpress.Utils.Layout.TablePanel tablePanel37;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.TextEdit teMPFH3Measurement;
        private DevExpress.XtraEditors.TextEdit teMPFH3StandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel36;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit teMPFH2Measurement;
        private DevExpress.XtraEditors.TextEdit teMPFH2StandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel35;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit teMPFH1Measurement;
        private DevExpress.XtraEditors.TextEdit teMPFH1StandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel34;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit teANBMeasurement;
        private DevExpress.XtraEditors.TextEdit teANBStandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel33;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit teSNBMeasurement;
        private DevExpress.XtraEditors.TextEdit teSNBStandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel32;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit teSNAMeasurement;
        private DevExpress.XtraEditors.TextEdit teSNAStandardValue;
        private DevExpress.Utils.Layout.TablePanel tablePanel19;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.Utils.Layout.TablePanel tablePanel18;
        private DevExpress.XtraEditors.ComboBoxEdit cbeAddHeadSideResult;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.Utils.Layout.TablePanel tablePanel17;
        private DevExpress.XtraEditors.TextEdit teOther;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.Utils.Layout.TablePanel tablePanel30;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit teLowerGap;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.Utils.Layout.TablePanel tablePanel29;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit teUpperGap;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.Utils.Layout.TablePanel tablePanel28;
        private DevExpress.XtraEditors.TextEdit teMolarLowerRightMoveLength;
        private DevExpress.XtraEditors.TextEdit teMolarLowerLeftMoveLength;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.Utils.Layout.TablePanel tablePanel27;
        private DevExpress.XtraEditors.TextEdit teMolarUpperRightMoveLength;
        private DevExpress.XtraEditors.TextEdit teMolarUpperLeftMoveLength;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.Utils.Layout.TablePanel tablePanel26;
        private DevExpress.XtraEditors.CheckEdit ceLowerExpansion;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.Utils.Layout.TablePanel tablePanel23;
        private DevExpress.XtraEditors.CheckEdit ceUpperExpansion;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.Layout.TablePanel tablePanel25;
        private DevExpress.XtraEditors.CheckEdit ceLowerLabialLip;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.Utils.Layout.TablePanel tablePanel22;
        private DevExpress.XtraEditors.CheckEdit ceUpperLabialLip;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel24;
        private DevExpress.XtraEditors.CheckEdit ceLowerAdjacentGlaze;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel21;
        private DevExpress.XtraEditors.CheckEdit ceUpperAdjacentGlaze;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.Utils.Layout.TablePanel tablePanel16;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.Utils.Layout.TablePanel tablePanel15;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftThirdMolar;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftSecondMolar;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftFirstMolar;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftSecondPremolar;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftFirstPremolar;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftCanine;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftLateralIncisor;
        private DevExpress.XtraEditors.PictureEdit peLowerLeftCentralIncisor;
        private DevExpress.XtraEditors.PictureEdit peLowerRightCentralIncisor;
        private DevExpress.XtraEditors.PictureEdit peLowerRightLateralIncisor;
        private DevExpress.XtraEditors.PictureEdit peLowerRightCanine;
        private DevExpress.XtraEditors.PictureEdit peLowerRightFirstPremolar;
        private DevExpress.XtraEditors.PictureEdit peLowerRightSecondPremolar;
        private DevExpress.XtraEditors.PictureEdit peLowerRightFirstMolar;
        private DevExpress.XtraEditors.PictureEdit peLowerRightSecondMolar;
        private DevExpress.XtraEditors.PictureEdit peLowerRightThirdMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftThirdMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftSecondMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftFirstMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftSecondPremolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftFirstPremolar;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftCanine;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftLateralIncisor;
        private DevExpress.XtraEditors.PictureEdit peUpperLeftCentralIncisor;
        private DevExpress.XtraEditors.PictureEdit peUpperRightCentralIncisor;
        private DevExpress.XtraEditors.PictureEdit peUpperRightLateralIncisor;
        private DevExpress.XtraEditors.PictureEdit peUpperRightCanine;
        private DevExpress.XtraEditors.PictureEdit peUpperRightFirstPremolar;
        private DevExpress.XtraEditors.PictureEdit peUpperRightSecondPremolar;
        private DevExpress.XtraEditors.PictureEdit peUpperRightFirstMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperRightSecondMolar;
        private DevExpress.XtraEditors.PictureEdit peUpperRightThirdMolar;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.Utils.Layout.TablePanel tablePanel14;
        private DevExpress.XtraEditors.CheckEdit ceMandibularCorrection;
        private DevExpress.XtraEditors.CheckEdit ceMaxillaryCorrection;
        private DevExpress.XtraEditors.CheckEdit ceFullMouthCorrection;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.ComboBoxEdit cbeReceiptAddress;
        private DevExpress.XtraEditors.ComboBoxEdit cbeOrderType;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit teOvercorrectionLength;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.CheckEdit ceTractionNeed;
        private DevExpress.XtraEditors.CheckEdit ceTractionNoNeed;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.CheckEdit cePosteriorImprove;
        private DevExpress.XtraEditors.CheckEdit cePosteriorHold;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.XtraEditors.CheckEdit ceMidlineImprove;
        private DevExpress.XtraEditors.CheckEdit ceMidlineHold;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.CheckEdit ceSpeedCurveImprove;
        private DevExpress.XtraEditors.CheckEdit ceSpeedCurveHold;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.CheckEdit ceCoveringImprove;
        private DevExpress.XtraEditors.CheckEdit ceCoveringHold;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.CheckEdit ceAnteriorImprove;
        private DevExpress.XtraEditors.CheckEdit ceAnteriorHold;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.CheckEdit ceCanineImprove;
        private DevExpress.XtraEditors.CheckEdit ceCanineHold;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.CheckEdit ceMolarImprove;
        private DevExpress.XtraEditors.CheckEdit ceMolarHold;
        private DevExpress.XtraEditors.TextEdit teSpecialNeeds;
        private DevExpress.XtraEditors.TextEdit teCorrectionTarget;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel38;
        /// <summary>
        /// Holds the caption labels; only its direct LabelControl children get label hover
        /// handlers.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tablePanel39;
        /// <summary>
        /// Excluded from hover handling because its name contains "Corre"; it also partners
        /// btnCorrection by name.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelCorrection;
        private DevExpress.XtraEditors.LabelControl labelOrthodonticInfo;
        private DevExpress.XtraEditors.LabelControl labelPhotos;
        private DevExpress.XtraEditors.LabelControl labelTreatmentStage;
        /// <summary>
        /// Each caption name is "label" plus the same suffix as its button, for example
        /// labelBaseInfo and btnBaseInfo; renaming one side breaks the lookup in the hover
        /// handlers.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelBaseInfo;
        /// <summary>
        /// Holds the navigation buttons; only its direct SimpleButton children get button hover
        /// handlers.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tablePanel40;
        /// <summary>
        /// Skipped by the "Corre" filter, so hovering it or labelCorrection changes neither
        /// control.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCorrection;
        private DevExpress.XtraEditors.SimpleButton btnOrthodonticInfo;
        private DevExpress.XtraEditors.SimpleButton btnTreatmentStage;
        private DevExpress.XtraEditors.SimpleButton btnPhotos;
        private DevExpress.XtraEditors.SimpleButton btnBaseInfo;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Order matters: components are created first, then layout and height are fixed, then
        /// handlers are wired using the now-populated panels.
        /// </summary>
        public FrmPatientCorrection()
        {
            // Must run before any other line here, because the following statements read
            // tablePanel1, xtraScrollableControl1, tablePanel39 and tablePanel40.
            InitializeComponent();

            // Size is taken from the host once, at construction; later resizing of the host does
            // not resize this panel.
            tablePanel1.Location = new Point(0, 0);
            // Example: a host 800 pixels wide gives a panel 775 pixels wide.
            tablePanel1.Width = xtraScrollableControl1.Width - 25;
            tablePanel1.Height = xtraScrollableControl1.Height;
            // 限制窗体的高度
            var _maxHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100;
            // Example: on a 1080-pixel-high primary screen the limit is 980, so a 1200-pixel form
            // shrinks to 980 while a 700-pixel form keeps its height. Only the primary screen is
            // measured, even if the form opens on another monitor.
            this.Height = this.Height > _maxHeight ?
                _maxHeight : this.Height;
            // 给TablePanel的Button添加事件
            foreach (var item in tablePanel40.Controls.OfType<DevExpress.XtraEditors.SimpleButton>())
            {
                // string.Contains is an ordinal, case-sensitive match, so "btnCorrection" is
                // skipped while "btnBaseInfo", "btnPhotos", "btnTreatmentStage" and
                // "btnOrthodonticInfo" are wired. A button named with lowercase "corre" would
                // still be wired.
                if (!item.Name.Contains("Corre"))
                {
                    // Enter and leave are wired together, so each highlight has a matching reset
                    // when the pointer moves off.
                    item.MouseEnter += tablePanelButtons_MouseEnter;
                    item.MouseLeave += tablePanelButtons_MouseLeave;
                }
            }

            // Same filter for the labels, so labelCorrection stays unwired, matching its skipped
            // button.
            foreach (var item in tablePanel39.Controls.OfType<DevExpress.XtraEditors.LabelControl>())
            {
                // Keeping this test identical to the button test keeps the pairs symmetric: a
                // label is wired exactly when its button is.
                if (!item.Name.Contains("Corre"))
                {
                    // Hovering a label gives the same result as hovering its button, because the
                    // label handlers also update the partner button.
                    item.MouseEnter += tablePanelLabels_MouseEnter;
                    item.MouseLeave += tablePanelLabels_MouseLeave;
                }
            }
        }

        // 鼠标进入当前panel的button
        private void tablePanelButtons_MouseEnter(object sender, EventArgs e)
        {
            // The constructor attaches this only to SimpleButtons, so the as-cast yields the
            // button there; a sender of another type would give null and throw on the next line.
            DevExpress.XtraEditors.SimpleButton _button = sender as DevExpress.XtraEditors.SimpleButton;
            // Shows the enter background image on the hovered button; the leave handler later
            // replaces it with the other resource.
            _button.BackgroundImage = Properties.Resources.当前所在圆背景;
            // 找到label
            string _name = "label" + _button.Name.Replace("btn", "");
            ((DevExpress.XtraEditors.LabelControl)this.Controls.Find(_name, true)[0]).ForeColor =
                Color.FromArgb(137, 128, 68);
        }
        // 鼠标离开当前panel的button
        private void tablePanelButtons_MouseLeave(object sender, EventArgs e)
        {
            // Mirror of the enter handler, with the same cast and the same name-derived lookup.
            DevExpress.XtraEditors.SimpleButton _button = sender as DevExpress.XtraEditors.SimpleButton;
            // Sets the leave image instead of restoring whatever image the button had before
            // hovering; the image left after hover is always this resource.
            _button.BackgroundImage = Properties.Resources.常规圆背景;
            // 找到label
            string _name = "label" + _button.Name.Replace("btn", "");
            ((DevExpress.XtraEditors.LabelControl)this.Controls.Find(_name, true)[0]).ForeColor =
                Color.FromArgb(208, 222, 240);
        }

        // 鼠标进入当前panel的label
        private void tablePanelLabels_MouseEnter(object sender, EventArgs e)
        {
            // The partner name is "btn" plus the label name with every "label" removed, for
            // example labelTreatmentStage gives btnTreatmentStage. Controls.Find with true
            // searches all nested panels, and the [0] index throws if no control has that name.
            DevExpress.XtraEditors.LabelControl _label = sender as DevExpress.XtraEditors.LabelControl;
            // Same enter colour that the button handler gives the label, so hovering either
            // control of a pair looks the same.
            _label.ForeColor = Color.FromArgb(137, 128, 68);
            // 找到button
            string _name = "btn" + _label.Name.Replace("label", "");
            ((DevExpress.XtraEditors.SimpleButton)this.Controls.Find(_name, true)[0]).BackgroundImage =
                Properties.Resources.当前所在圆背景;
        }
        // 鼠标离开当前panel的label
        private void tablePanelLabels_MouseLeave(object sender, EventArgs e)
        {
            // Cast and name lookup work as in the enter handler, so the same naming rule applies.
            DevExpress.XtraEditors.LabelControl _label = sender as DevExpress.XtraEditors.LabelControl;
            // Sets the fixed leave colour, not the label's earlier colour, so any colour set
            // elsewhere is lost after the first hover.
            _label.ForeColor = Color.FromArgb(208, 222, 240);
            // 找到button
            string _name = "btn" + _label.Name.Replace("label", "");
            ((DevExpress.XtraEditors.SimpleButton)this.Controls.Find(_name, true)[0]).BackgroundImage =
                Properties.Resources.常规圆背景;
        }

        /// <summary>
        /// Standard form disposal: the component container is released only on explicit disposal,
        /// not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check allows disposal even when the container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, whether or not the container existed, so the form's own handle and
            // child controls are released.
            base.Dispose(disposing);
        }

    }
}
