// Stands in for the DevExpress library (DevExpress.XtraTab): a tab control drawn by the stand-in.
// The header strip shows the visible pages' captions (and images) with their appearances and the
// custom header buttons; a click selects a page, raising Selecting/SelectedPageChanging (which may
// cancel) and SelectedPageChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabMiddleClickFiringMode { Default, None, MouseDown, MouseUp }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPageCollection : NotifyingCollection<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            owner.OnPageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var page = this[index];
            base.RemoveItem(index);
            owner.OnPageRemoved(page);
        }

        protected override void ClearItems()
        {
            var pages = this.ToList();
            base.ClearItems();
            foreach (var p in pages) owner.OnPageRemoved(p);
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage selected;
        private TabHeaderLocation headerLocation;
        private readonly List<KeyValuePair<Rectangle, object>> hitAreas = new List<KeyValuePair<Rectangle, object>>();

        public XtraTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabPages = new XtraTabPageCollection(this);
            CustomHeaderButtons.CollectionChanged += (s, e) => Invalidate();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); PerformLayout(); Invalidate(); };
        }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageCancelEventHandler Selecting;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        public XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabMiddleClickFiringMode TabMiddleClickFiringMode { get; set; }
        public int TabPageWidth { get; set; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();

        public TabHeaderLocation HeaderLocation { get => headerLocation; set { headerLocation = value; PerformLayout(); Invalidate(); } }

        public XtraTabPage SelectedTabPage
        {
            get => selected;
            set { if (value != null && value != selected && TabPages.Contains(value)) Select(value); }
        }

        public int SelectedTabPageIndex
        {
            get => selected == null ? -1 : TabPages.IndexOf(selected);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private bool Vertical => headerLocation == TabHeaderLocation.Left || headerLocation == TabHeaderLocation.Right;

        private Font HeaderFont(XtraTabPage page, bool active)
        {
            foreach (var a in new[] { active ? page.Appearance.HeaderActive : null, page.Appearance.Header, active ? AppearancePage.HeaderActive : null, AppearancePage.Header, Appearance })
                if (a != null && a.Options.UseFont && a.Font != null) return a.Font;
            return Font;
        }

        private Size HeaderSize(XtraTabPage page)
        {
            var font = HeaderFont(page, page == selected);
            var text = TextRenderer.MeasureText(page.Text ?? "", font);
            var image = page.Image;
            int w = TabPageWidth > 0 ? TabPageWidth : text.Width + 16 + (image != null ? image.Width + 4 : 0);
            int h = Math.Max(text.Height, image?.Height ?? 0) + 10;
            return new Size(w, h);
        }

        /// <summary>The strip's thickness: its height, or for side headers its width.</summary>
        private int StripSize
        {
            get
            {
                if (ShowTabHeader == DefaultBoolean.False) return 0;
                var sizes = TabPages.Where(p => p.PageVisible).Select(HeaderSize).ToList();
                if (sizes.Count == 0) return Font.Height + 10;
                return Vertical ? sizes.Max(s => s.Width) : sizes.Max(s => s.Height);
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var r = ClientRectangle;
                int s = StripSize;
                switch (headerLocation)
                {
                    case TabHeaderLocation.Bottom: return new Rectangle(r.X, r.Y, r.Width, Math.Max(0, r.Height - s));
                    case TabHeaderLocation.Left: return new Rectangle(r.X + s, r.Y, Math.Max(0, r.Width - s), r.Height);
                    case TabHeaderLocation.Right: return new Rectangle(r.X, r.Y, Math.Max(0, r.Width - s), r.Height);
                    default: return new Rectangle(r.X, r.Y + s, r.Width, Math.Max(0, r.Height - s));
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var area = DisplayRectangle;
            foreach (var page in TabPages) page.Bounds = area;
            base.OnLayout(levent);
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Visible = false;
            page.Bounds = DisplayRectangle;
            Controls.Add(page);
            if (selected == null && page.PageVisible) Select(page);
            Invalidate();
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (selected == page)
            {
                selected = null;
                var next = TabPages.FirstOrDefault(p => p.PageVisible);
                if (next != null) Select(next);
            }
            Invalidate();
        }

        internal void OnPageChanged(XtraTabPage page)
        {
            if (!page.PageVisible && page == selected)
            {
                var next = TabPages.FirstOrDefault(p => p.PageVisible && p != page);
                if (next != null) Select(next); else { page.Visible = false; selected = null; }
            }
            else if (page.PageVisible && selected == null) Select(page);
            PerformLayout();
            Invalidate();
        }

        private void Select(XtraTabPage page)
        {
            var prev = selected;
            var changing = new TabPageChangingEventArgs(prev, page);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            var selecting = new TabPageCancelEventArgs(page);
            Selecting?.Invoke(this, selecting);
            if (selecting.Cancel) return;
            selected = page;
            page.Visible = true;
            page.BringToFront();
            if (prev != null && prev != page) prev.Visible = false;
            Invalidate();
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            hitAreas.Clear();
            int strip = StripSize;
            if (strip == 0) return;
            var g = e.Graphics;
            var client = ClientRectangle;
            var stripRect = headerLocation == TabHeaderLocation.Bottom ? new Rectangle(0, client.Height - strip, client.Width, strip)
                : headerLocation == TabHeaderLocation.Left ? new Rectangle(0, 0, strip, client.Height)
                : headerLocation == TabHeaderLocation.Right ? new Rectangle(client.Width - strip, 0, strip, client.Height)
                : new Rectangle(0, 0, client.Width, strip);
            int pos = 2;
            foreach (var page in TabPages.Where(p => p.PageVisible))
            {
                var size = HeaderSize(page);
                var r = Vertical ? new Rectangle(stripRect.X, stripRect.Y + pos, stripRect.Width, size.Height) : new Rectangle(stripRect.X + pos, stripRect.Y, size.Width, stripRect.Height);
                pos += (Vertical ? r.Height : r.Width) + 2;
                bool active = page == selected;
                var look = active ? (page.Appearance.HeaderActive.Options.UseBackColor ? page.Appearance.HeaderActive : AppearancePage.HeaderActive)
                                  : (page.Appearance.Header.Options.UseBackColor ? page.Appearance.Header : AppearancePage.Header);
                var back = look.Options.UseBackColor ? look.BackColor : active ? SystemColors.Window : SystemColors.Control;
                using (var brush = new SolidBrush(back)) g.FillRectangle(brush, r);
                using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                var foreLook = active ? (AppearancePage.HeaderActive.Options.UseForeColor ? AppearancePage.HeaderActive : AppearancePage.Header) : AppearancePage.Header;
                var fore = foreLook.Options.UseForeColor ? foreLook.ForeColor : ForeColor;
                var textRect = r;
                var image = page.Image;
                if (image != null)
                {
                    g.DrawImage(image, r.X + 6, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                    textRect = new Rectangle(r.X + image.Width + 6, r.Y, r.Width - image.Width - 6, r.Height);
                }
                TextRenderer.DrawText(g, page.Text ?? "", HeaderFont(page, active), textRect, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                hitAreas.Add(new KeyValuePair<Rectangle, object>(r, page));
            }
            int end = Vertical ? stripRect.Bottom - 2 : stripRect.Right - 2;
            foreach (var button in CustomHeaderButtons.Where(b => b.Visible).Reverse())
            {
                int side = Vertical ? stripRect.Width - 4 : stripRect.Height - 4;
                var r = Vertical ? new Rectangle(stripRect.X + 2, end - side, side, side) : new Rectangle(end - side, stripRect.Y + 2, side, side);
                end -= side + 2;
                var image = button.ImageOptions.GetImage();
                if (image != null) g.DrawImage(image, r);
                else TextRenderer.DrawText(g, button.GlyphText(), Font, r, button.Enabled ? ForeColor : SystemColors.GrayText);
                hitAreas.Add(new KeyValuePair<Rectangle, object>(r, button));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var area in hitAreas)
            {
                if (!area.Key.Contains(e.Location)) continue;
                if (area.Value is XtraTabPage page) SelectedTabPage = page;
                else if (area.Value is CustomHeaderButton button && button.Enabled)
                    CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(button));
                return;
            }
        }
    }

    public class XtraTabPage : Panel
    {
        private bool pageVisible = true;
        private Image image;

        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => Appearance.PageClient.ApplyTo(this);
        }

        public PageAppearance Appearance { get; } = new PageAppearance();

        public Image Image { get => image; set { image = value; (Parent as XtraTabControl)?.Invalidate(); } }

        public bool PageVisible
        {
            get => pageVisible;
            set { pageVisible = value; (Parent as XtraTabControl)?.OnPageChanged(this); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            (Parent as XtraTabControl)?.PerformLayout();
            (Parent as XtraTabControl)?.Invalidate();
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class TabPageCancelEventArgs : CancelEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
    }

    public class CustomHeaderButtonCollection : NotifyingCollection<CustomHeaderButton> { }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);

    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(Buttons.CustomHeaderButton button) { Button = button; }
        public Buttons.CustomHeaderButton Button { get; }
    }
}
