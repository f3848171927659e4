// Stands in for the DevExpress library (DevExpress.XtraEditors): buttons on a WinForms Button,
// showing their appearance and image; CheckButton stays pressed while Checked.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private static readonly ToolTip tips = new ToolTip();
        private string toolTip;
        private bool allowFocus = true;
        private BorderStyles buttonStyle;

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => ApplyImage();
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public new BorderStyles BorderStyle { get => buttonStyle; set => ButtonStyle = value; }

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.NoBorder || value == BorderStyles.Flat || value == BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard;
                if (FlatStyle == FlatStyle.Flat) FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }

        public bool AllowFocus
        {
            get => allowFocus;
            set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; tips.SetToolTip(this, value); }
        }

        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) UseVisualStyleBackColor = false;
            if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty) {
                FlatStyle = FlatStyle.Flat;
                // WinForms has no transparent border colour: a transparent border is none.
                if (Appearance.BorderColor.A == 0) FlatAppearance.BorderSize = 0; else FlatAppearance.BorderColor = Appearance.BorderColor;
            }
            TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.MiddleCenter);
        }

        private void ApplyImage()
        {
            base.Image = ImageOptions.GetImage();
            switch (ImageOptions.Location)
            {
                case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (AppearanceHovered.Options.UseBackColor) BackColor = AppearanceHovered.BackColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (AppearanceHovered.Options.UseBackColor) ApplyAppearance();
        }

        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;
    }

    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; } = -1;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c is CheckButton other && other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value ? 2 : 1;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Checked || GroupIndex < 0) Checked = !Checked;
            base.OnClick(e);
        }
    }
}
