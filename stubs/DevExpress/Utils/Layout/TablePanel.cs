// Stands in for the DevExpress library (DevExpress.Utils.Layout): a table of rows and columns on a
// WinForms TableLayoutPanel. Relative sizes share the room left by absolute and auto sizes; a
// hidden row or column takes none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Relative, Absolute, AutoSize }

    public abstract class TablePanelEntity
    {
        private TablePanelEntityStyle style;
        private float size;
        private bool visible = true;

        protected TablePanelEntity(TablePanelEntityStyle style, float size) { this.style = style; this.size = size; }

        internal event EventHandler Changed;

        public TablePanelEntityStyle Style { get => style; set { style = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        protected float Size { get => size; set { size = value; Changed?.Invoke(this, EventArgs.Empty); } }
        internal float SizeValue => size;
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn() : this(TablePanelEntityStyle.Relative, 1f) { }
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
        public TablePanelColumn(TablePanelEntityStyle style, float width, bool visible) : base(style, width) { Visible = visible; }
        public float Width { get => Size; set => Size = value; }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow() : this(TablePanelEntityStyle.Relative, 1f) { }
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }
        public TablePanelRow(TablePanelEntityStyle style, float height, bool visible) : base(style, height) { Visible = visible; }
        public float Height { get => Size; set => Size = value; }
    }

    public class TablePanelEntityCollection<T> : NotifyingCollection<T> where T : TablePanelEntity
    {
        private readonly EventHandler onItemChanged;

        internal TablePanelEntityCollection(EventHandler onItemChanged) { this.onItemChanged = onItemChanged; }

        protected override void InsertItem(int index, T item)
        {
            item.Changed += onItemChanged;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= onItemChanged;
            base.RemoveItem(index);
        }
    }

    public class TablePanel : TableLayoutPanel, System.ComponentModel.ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelEntityCollection<TablePanelColumn>((s, e) => ApplyColumns());
            Rows = new TablePanelEntityCollection<TablePanelRow>((s, e) => ApplyRows());
            Columns.CollectionChanged += (s, e) => ApplyColumns();
            Rows.CollectionChanged += (s, e) => ApplyRows();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public TablePanelEntityCollection<TablePanelColumn> Columns { get; }
        public TablePanelEntityCollection<TablePanelRow> Rows { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowTouchScroll { get; set; }
        public bool FireScrollEventOnMouseWheel { get; set; }
        public bool InvertTouchScroll { get; set; }

        /// <summary>A picture shown in the middle of the panel.</summary>
        public System.Drawing.Image ContentImage
        {
            get => BackgroundImage;
            set { BackgroundImage = value; BackgroundImageLayout = ImageLayout.Center; }
        }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public void SetCell(Control control, int row, int column)
        {
            SetRow(control, row);
            SetColumn(control, column);
        }

        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout(true);

        /// <summary>Places each control in its cell as WinForms' table layout does: stretched over an axis
        /// where it is anchored to both sides (or docked), else at its own size, aligned by its anchors
        /// (Mono's layout shrinks a control to its cell).</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            var own = Controls.Cast<Control>().ToDictionary(c => c, c => c.Size);
            base.OnLayout(levent);
            int[] widths = GetColumnWidths(), heights = GetRowHeights();
            foreach (Control c in Controls)
            {
                var cell = GetPositionFromControl(c);
                if (cell.Column < 0 || cell.Row < 0) continue;
                int x = DisplayRectangle.X + widths.Take(cell.Column).Sum() + c.Margin.Left, width = widths.Skip(cell.Column).Take(GetColumnSpan(c)).Sum() - c.Margin.Horizontal;
                int y = DisplayRectangle.Y + heights.Take(cell.Row).Sum() + c.Margin.Top, height = heights.Skip(cell.Row).Take(GetRowSpan(c)).Sum() - c.Margin.Vertical;
                // A docked control is held at the sides of its dock.
                var held = c.Dock switch
                {
                    DockStyle.None => c.Anchor,
                    DockStyle.Top => AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    DockStyle.Bottom => AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                    DockStyle.Left => AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom,
                    DockStyle.Right => AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom,
                    _ => AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                };
                var h = Place(x, width, own[c].Width, (held & AnchorStyles.Left) != 0, (held & AnchorStyles.Right) != 0);
                var v = Place(y, height, own[c].Height, (held & AnchorStyles.Top) != 0, (held & AnchorStyles.Bottom) != 0);
                c.SetBounds(h.at, v.at, h.length, v.length);
            }
        }

        /// <summary>A control's place on one axis of its cell: over all of it when held at both ends, else its own length at the start, the end or the middle.</summary>
        private static (int at, int length) Place(int start, int cell, int own, bool atStart, bool atEnd) =>
            atStart && atEnd ? (start, cell) : atStart ? (start, own) : atEnd ? (start + cell - own, own) : (start + (cell - own) / 2, own);

        private void ApplyColumns()
        {
            ColumnCount = Math.Max(1, Columns.Count);
            ColumnStyles.Clear();
            foreach (var c in Columns) ColumnStyles.Add(new ColumnStyle(Kind(c, Columns), Measure(c, Columns)));
        }

        private void ApplyRows()
        {
            RowCount = Math.Max(1, Rows.Count);
            RowStyles.Clear();
            foreach (var r in Rows) RowStyles.Add(new RowStyle(Kind(r, Rows), Measure(r, Rows)));
        }

        private static SizeType Kind(TablePanelEntity e, IEnumerable<TablePanelEntity> all) =>
            !e.Visible ? SizeType.Absolute : e.Style == TablePanelEntityStyle.Absolute ? SizeType.Absolute
            : e.Style == TablePanelEntityStyle.AutoSize ? SizeType.AutoSize : SizeType.Percent;

        private static float Measure(TablePanelEntity e, IEnumerable<TablePanelEntity> all)
        {
            if (!e.Visible) return 0;
            if (e.Style != TablePanelEntityStyle.Relative) return e.SizeValue;
            float total = all.Where(x => x.Visible && x.Style == TablePanelEntityStyle.Relative).Sum(x => x.SizeValue);
            return total > 0 ? e.SizeValue * 100f / total : 0;
        }
    }

    public class StackPanel : FlowLayoutPanel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public StackPanel() { WrapContents = false; }
    }
}
