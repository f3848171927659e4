// Stands in for the DevExpress library (DevExpress.XtraNavBar): a navigation bar drawn by the
// stand-in: each group's caption with its links below; clicking a link selects it, raising
// LinkClicked and SelectedLinkChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarDragDrop { None = 0, AllowDrag = 1, AllowDrop = 2, AllowOuterDrop = 4, Default = 8 }
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public class NavBarAppearances
    {
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemActive { get; } = new AppearanceObject();
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
    }

    public class NavPaneOptions
    {
        public bool ShowExpandButton { get; set; } = true;
        public bool ShowHeaderText { get; set; } = true;
        public bool ShowOverflowButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowSplitter { get; set; } = true;
    }

    public class NavElement : Component
    {
        private string caption;
        internal event EventHandler Changed;

        public string Name { get; set; }
        public object Tag { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public string Caption { get => caption; set { caption = value; OnChanged(); } }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class NavBarItem : NavElement
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;

        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseLinkClicked(object sender, NavBarItemLink link) => LinkClicked?.Invoke(sender, new NavBarLinkEventArgs(link));
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item, NavBarGroup group) { Item = item; Group = group; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; }
        public string Caption => Item.Caption;
        public string ItemName => Item.Name;
    }

    public class NavLinkCollection : NotifyingCollection<NavBarItemLink>
    {
        private readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item) { var link = new NavBarItemLink(item, group); Add(link); return link; }
    }

    public class NavBarGroup : NavElement
    {
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); ItemLinks.CollectionChanged += (s, e) => OnChanged(); }
        public NavBarGroup(string caption) : this() { Caption = caption; }

        public NavLinkCollection ItemLinks { get; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool NavigationPaneVisible { get; set; } = true;
        public DefaultBoolean ShowIcons { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarControl NavBar { get; internal set; }

        public LinksInfo ItemLinksPersist => new LinksInfo(ItemLinks);
    }

    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class LinksInfo
    {
        private readonly NavLinkCollection links;
        internal LinksInfo(NavLinkCollection links) { this.links = links; }
        public void AddRange(IEnumerable<NavBarItem> items) { foreach (var i in items) links.Add(i); }
    }

    public class NavBarControl : Control, ISupportInitialize
    {
        private NavBarItemLink selected;
        private readonly List<KeyValuePair<Rectangle, object>> areas = new List<KeyValuePair<Rectangle, object>>();

        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Groups.CollectionChanged += (s, e) => { foreach (var g in Groups) { g.NavBar = this; g.Changed -= OnElementChanged; g.Changed += OnElementChanged; } Invalidate(); };
            Items.CollectionChanged += (s, e) => { foreach (var i in Items) { i.Changed -= OnElementChanged; i.Changed += OnElementChanged; } Invalidate(); };
        }

        public event NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;
        public event NavBarLinkEventHandler LinkClicked;

        public NotifyingCollection<NavBarGroup> Groups { get; } = new NotifyingCollection<NavBarGroup>();
        public NotifyingCollection<NavBarItem> Items { get; } = new NotifyingCollection<NavBarItem>();
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarDragDrop DragDropFlags { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public DefaultBoolean ShowIcons { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public NavBarGroup ActiveGroup { get; set; }

        public NavBarItemLink SelectedLink
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Invalidate();
                SelectedLinkChanged?.Invoke(this, new NavBarSelectedLinkChangedEventArgs(value?.Group, value));
            }
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        private void OnElementChanged(object sender, EventArgs e) => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            areas.Clear();
            int y = 0;
            var itemFont = Appearance.Item.Options.UseFont && Appearance.Item.Font != null ? Appearance.Item.Font : Font;
            foreach (var group in Groups.Where(g => g.Visible))
            {
                if (PaintStyleKind != NavBarViewKind.NavigationPane || group.NavigationPaneVisible)
                {
                    var header = new Rectangle(0, y, Width, Font.Height + 10);
                    e.Graphics.FillRectangle(SystemBrushes.ControlDark, header);
                    TextRenderer.DrawText(e.Graphics, XtraEditors.HtmlText.Strip(group.Caption), Font, Rectangle.Inflate(header, -6, 0), SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    areas.Add(new KeyValuePair<Rectangle, object>(header, group));
                    y = header.Bottom;
                }
                if (!group.Expanded) continue;
                foreach (var link in group.ItemLinks.Where(l => l.Item.Visible))
                {
                    var r = new Rectangle(0, y, Width, itemFont.Height + 12);
                    if (link == selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                    var image = ShowIcons != DefaultBoolean.False && group.ShowIcons != DefaultBoolean.False ? link.Item.ImageOptions.GetImage() ?? link.Item.SmallImage : null;
                    int x = 8;
                    if (image != null) { e.Graphics.DrawImage(image, x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height); x += image.Width + 4; }
                    TextRenderer.DrawText(e.Graphics, XtraEditors.HtmlText.Strip(link.Caption), itemFont, new Rectangle(x, r.Y, Width - x, r.Height),
                        link == selected ? SystemColors.HighlightText : link.Item.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    areas.Add(new KeyValuePair<Rectangle, object>(r, link));
                    y = r.Bottom;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var area in areas)
            {
                if (!area.Key.Contains(e.Location)) continue;
                if (area.Value is NavBarGroup group) { group.Expanded = !group.Expanded; Invalidate(); }
                else if (area.Value is NavBarItemLink link && link.Item.Enabled)
                {
                    link.Item.RaiseLinkClicked(this, link);
                    LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
                    if (LinkSelectionMode != LinkSelectionModeType.None) SelectedLink = link;
                }
                return;
            }
        }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);

    public class NavBarSelectedLinkChangedEventArgs : EventArgs
    {
        public NavBarSelectedLinkChangedEventArgs(NavBarGroup group, NavBarItemLink link) { Group = group; Link = link; }
        public NavBarGroup Group { get; }
        public NavBarItemLink Link { get; }
    }
}
