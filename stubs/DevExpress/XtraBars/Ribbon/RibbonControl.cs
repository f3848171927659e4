// Stands in for the DevExpress library (DevExpress.XtraBars.Ribbon): a ribbon, shown as a tool
// strip of the first page's visible groups, their items separated group by group.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup
    {
        private bool visible = true;
        internal event System.EventHandler Changed;

        public RibbonPageGroup(string text)
        {
            Text = text;
            ItemLinks.CollectionChanged += (s, e) => Changed?.Invoke(this, e);
        }

        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, System.EventArgs.Empty); } }
    }

    public class RibbonPage
    {
        public RibbonPage(string text) { Text = text; }

        public string Text { get; set; }
        public NotifyingCollection<RibbonPageGroup> Groups { get; } = new NotifyingCollection<RibbonPageGroup>();
    }

    public class RibbonControl : ToolStrip
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            Pages.CollectionChanged += (s, e) => Rebuild();
        }

        public NotifyingCollection<RibbonPage> Pages { get; } = new NotifyingCollection<RibbonPage>();

        /// <summary>Shows the first visible page's visible groups again.</summary>
        public void Rebuild()
        {
            Items.Clear();
            var page = Pages.FirstOrDefault();
            if (page == null) return;
            foreach (var group in page.Groups)
            {
                group.Changed -= OnGroupChanged;
                group.Changed += OnGroupChanged;
                if (!group.Visible) continue;
                if (Items.Count > 0) Items.Add(new ToolStripSeparator());
                foreach (ToolStripItem item in PopupMenu.BuildItems(group.ItemLinks).ToList())
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    Items.Add(item);
                }
            }
        }

        private void OnGroupChanged(object sender, System.EventArgs e) => Rebuild();
    }
}
