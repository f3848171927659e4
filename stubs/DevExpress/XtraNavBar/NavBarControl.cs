// Stands in for the DevExpress library (DevExpress.XtraNavBar): a navigation bar drawn by the
// stand-in: each group's caption with its links below; clicking a link selects it, raising
// SelectedLinkChanged.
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
    [Flags] public enum NavBarDragDrop { None = 0, AllowDrag = 1, AllowDrop = 2, AllowOuterDrop = 4, Default = 8 }
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public class NavBarAppearances
    {
        public AppearanceObject Item { get; } = new AppearanceObject();
    }

    public class NavPaneOptions
    {
        public bool ShowExpandButton { get; set; } = true;
        public bool ShowHeaderText { get; set; } = true;
        public bool ShowOverflowButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowSplitter { get; set; } = true;
    }

    public class NavBarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string ItemName => Item.Name;
    }

    public class NavBarGroup : Component
    {
        public NavBarGroup() { ItemLinks.CollectionChanged += (s, e) => { foreach (var l in ItemLinks) l.Group = this; }; }

        public string Caption { get; set; }
        public NotifyingCollection<NavBarItemLink> ItemLinks { get; } = new NotifyingCollection<NavBarItemLink>();
        public bool Expanded { get; set; } = true;
        public bool NavigationPaneVisible { get; set; } = true;
        public DefaultBoolean ShowIcons { get; set; }
    }

    public class NavBarControl : Control, ISupportInitialize
    {
        private NavBarItemLink selected;
        private readonly List<KeyValuePair<Rectangle, object>> areas = new List<KeyValuePair<Rectangle, object>>();

        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Groups.CollectionChanged += (s, e) => Invalidate();
        }

        public event NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;

        public NotifyingCollection<NavBarGroup> Groups { get; } = new NotifyingCollection<NavBarGroup>();
        public NotifyingCollection<NavBarItem> Items { get; } = new NotifyingCollection<NavBarItem>();
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarDragDrop DragDropFlags { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public DefaultBoolean ShowIcons { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }

        public NavBarItemLink SelectedLink
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Invalidate();
                SelectedLinkChanged?.Invoke(this, new NavBarSelectedLinkChangedEventArgs(value));
            }
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            areas.Clear();
            int y = 0;
            var itemFont = Appearance.Item.Options.UseFont && Appearance.Item.Font != null ? Appearance.Item.Font : Font;
            foreach (var group in Groups)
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
                foreach (var link in group.ItemLinks)
                {
                    var r = new Rectangle(0, y, Width, itemFont.Height + 12);
                    if (link == selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                    var image = ShowIcons != DefaultBoolean.False && group.ShowIcons != DefaultBoolean.False ? link.Item.ImageOptions.GetImage() : null;
                    int x = 8;
                    if (image != null) { e.Graphics.DrawImage(image, x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height); x += image.Width + 4; }
                    TextRenderer.DrawText(e.Graphics, XtraEditors.HtmlText.Strip(link.Item.Caption), itemFont, new Rectangle(x, r.Y, Width - x, r.Height),
                        link == selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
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
                else if (area.Value is NavBarItemLink link && LinkSelectionMode != LinkSelectionModeType.None) SelectedLink = link;
                return;
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);

    public class NavBarSelectedLinkChangedEventArgs : EventArgs
    {
        public NavBarSelectedLinkChangedEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
}
