// Stands in for the DevExpress library (DevExpress.XtraEditors): panels. A PanelControl draws its
// border; a GroupControl draws a caption bar (with optional header buttons) above its children.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle == BorderStyles.NoBorder) return;
            var color = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark;
            using (var pen = new Pen(color)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class GroupControl : PanelControl
    {
        private readonly List<Rectangle> buttonBounds = new List<Rectangle>();

        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
            CustomHeaderButtons.CollectionChanged += (s, e) => Invalidate();
        }

        public event BaseButtonEventHandler CustomButtonClick;

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public GroupStyle GroupStyle { get; set; }
        public bool ShowCaption { get; set; } = true;
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public NotifyingCollection<IBaseButton> CustomHeaderButtons { get; } = new NotifyingCollection<IBaseButton>();

        private int CaptionHeight => ShowCaption ? (AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font).Height + 8 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = base.DisplayRectangle;
                int h = CaptionHeight;
                return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = CaptionHeight;
            if (h == 0) return;
            var caption = new Rectangle(0, 0, Width, h);
            var back = AppearanceCaption.Options.UseBackColor && !AppearanceCaption.BackColor.IsEmpty ? AppearanceCaption.BackColor : SystemColors.ControlLight;
            using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, caption);
            var font = AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font;
            var fore = AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty ? AppearanceCaption.ForeColor : ForeColor;
            var textRect = new Rectangle(6, 0, Width - 12, h);
            TextRenderer.DrawText(e.Graphics, Text, font, textRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            buttonBounds.Clear();
            int x = CustomHeaderButtonsLocation == GroupElementLocation.AfterText
                ? 12 + TextRenderer.MeasureText(Text, font).Width : Width - 6;
            foreach (var b in CustomHeaderButtons)
            {
                int size = h - 6;
                var r = CustomHeaderButtonsLocation == GroupElementLocation.AfterText ? new Rectangle(x, 3, size, size) : new Rectangle(x - size, 3, size, size);
                x = CustomHeaderButtonsLocation == GroupElementLocation.AfterText ? x + size + 4 : x - size - 4;
                buttonBounds.Add(r);
                if (!b.Properties.Visible) continue;
                var image = b.Properties.ImageOptions?.GetImage();
                if (image != null) e.Graphics.DrawImage(image, r);
                else ControlPaint.DrawButton(e.Graphics, r, b.Properties.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                if (!string.IsNullOrEmpty(b.Properties.Caption)) TextRenderer.DrawText(e.Graphics, b.Properties.Caption, Font, r, fore);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < buttonBounds.Count && i < CustomHeaderButtons.Count; i++)
            {
                var b = CustomHeaderButtons[i];
                if (buttonBounds[i].Contains(e.Location) && b.Properties.Visible && b.Properties.Enabled)
                    CustomButtonClick?.Invoke(this, new BaseButtonEventArgs(b));
            }
        }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
    }

    public interface IButtonProperties
    {
        string Caption { get; set; }
        int VisibleIndex { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool Checked { get; set; }
        object Tag { get; set; }
        DevExpress.Utils.ImageOptions ImageOptions { get; }
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    using DevExpress.XtraEditors.ButtonPanel;

    public class GroupBoxButton : IBaseButton, IButtonProperties
    {
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions, ButtonStyle style, string toolTip,
            int visibleIndex, bool enabled, Utils.SuperToolTip superTip, bool visible, bool isChecked, bool useImage, object tag, int groupIndex)
        {
            Caption = caption; ImageOptions = imageOptions ?? new ButtonImageOptions(); VisibleIndex = visibleIndex;
            Enabled = enabled; Visible = visible; Checked = isChecked; Tag = tag;
        }

        public IButtonProperties Properties => this;
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool Checked { get; set; }
        public object Tag { get; set; }
        public Utils.ImageOptions ImageOptions { get; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(DevExpress.XtraEditors.ButtonPanel.IBaseButton button) { Button = button; }
        public DevExpress.XtraEditors.ButtonPanel.IBaseButton Button { get; }
    }
}
