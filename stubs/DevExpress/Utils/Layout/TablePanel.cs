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
