// Stands in for the DevExpress library (DevExpress.XtraLayout): a layout of items, each holding a
// control at the place the designer gave it; the places scale with the layout control's size.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point location;
        private Size size;

        internal event EventHandler Changed;

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }

        public Point Location { get => location; set { location = value; OnChanged(); } }
        public Size Size { get => size; set { size = value; OnChanged(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Control Control { get => control; set { control = value; OnChanged(); } }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public NotifyingCollection<BaseLayoutItem> Items { get; } = new NotifyingCollection<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;

        public LayoutControl() { Root = new LayoutControlGroup(); }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                root = value;
                root.Changed += (s, e) => Hook();
                Hook();
            }
        }

        private void Hook()
        {
            foreach (var item in root.Items) { item.Changed -= OnItemChanged; item.Changed += OnItemChanged; }
            PerformLayout();
        }

        private void OnItemChanged(object sender, EventArgs e) => PerformLayout();

        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout(true);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            var items = root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null).ToList();
            if (items.Count == 0) return;
            int designWidth = Math.Max(1, items.Max(i => i.Location.X + i.Width));
            int designHeight = Math.Max(1, items.Max(i => i.Location.Y + i.Height));
            var area = ClientRectangle;
            double sx = (double)area.Width / designWidth, sy = (double)area.Height / designHeight;
            foreach (var item in items)
            {
                int x = (int)Math.Round(item.Location.X * sx), y = (int)Math.Round(item.Location.Y * sy);
                int r = (int)Math.Round((item.Location.X + item.Width) * sx), b = (int)Math.Round((item.Location.Y + item.Height) * sy);
                item.Control.Bounds = new Rectangle(area.X + x, area.Y + y, r - x, b - y);
            }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
