// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Grid): a table view, shown by a
// DataGridView in virtual mode. Cells show the rows' fields through the columns (check boxes,
// pictures or text); a header click sorts; a right click raises PopupMenuShowing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridView : ColumnView
    {
        private DataGridView grid;
        private List<GridColumn> shown = new List<GridColumn>();
        private bool syncing;

        public GridView() { }
        public GridView(GridControl ownerGrid) { ownerGrid.MainView = this; }

        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public int DetailVerticalIndent { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridColumn AutoFillColumn { get; set; }

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        protected internal override Control CreateDisplay()
        {
            grid = new DataGridView
            {
                VirtualMode = true,
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnEnter,
            };
            grid.CellValueNeeded += OnCellValueNeeded;
            grid.CellValuePushed += (s, e) => SetRowCellValue(e.RowIndex, shown[e.ColumnIndex], e.Value);
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.CurrentCellChanged += (s, e) => OnDisplaySelectionChanged();
            grid.SelectionChanged += (s, e) => OnDisplaySelectionChanged();
            grid.CellMouseClick += OnCellMouseClick;
            grid.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
                ToggleSort(shown[e.ColumnIndex]);
                for (int i = 0; i < shown.Count && i < grid.Columns.Count; i++)
                {
                    var order = SortOrderOf(shown[i]);
                    grid.Columns[i].HeaderCell.SortGlyphDirection = order == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : order == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            };
            grid.MouseDown += OnGridMouseDown;
            grid.Scroll += (s, e) => CheckLastRowShown();
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.HandleCreated += (s, e) => { if (NeedsFirstServerPage) ReloadServerRows(); };
            ForwardInput(grid);
            OnColumnsChanged();
            RefreshDisplay();
            return grid;
        }

        protected internal override void OnColumnsChanged()
        {
            if (grid == null) return;
            syncing = true;
            grid.Columns.Clear();
            shown = VisibleColumns.ToList();
            foreach (var c in shown) grid.Columns.Add(CreateGridColumn(c));
            ApplyViewLook();
            syncing = false;
            RefreshDisplay();
        }

        private DataGridViewColumn CreateGridColumn(GridColumn c)
        {
            DataGridViewColumn col;
            switch (c.ColumnEdit)
            {
                case RepositoryItemCheckEdit _: col = new DataGridViewCheckBoxColumn(); break;
                case RepositoryItemPictureEdit _: col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }; break;
                case RepositoryItemImageComboBox ic when ic.SmallImages != null: col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal }; break;
                case RepositoryItemButtonEdit be when be.TextEditStyle == TextEditStyles.HideTextEditor:
                    col = new DataGridViewButtonColumn { FlatStyle = FlatStyle.Flat }; break;
                default: col = new DataGridViewTextBoxColumn(); break;
            }
            col.HeaderText = c.OptionsColumn.ShowCaption ? HtmlStrip(c.Caption) : "";
            col.Name = c.Name;
            col.Width = Math.Max(c.MinWidth, c.Width);
            col.MinimumWidth = Math.Max(2, c.MinWidth);
            col.FillWeight = Math.Max(1, c.Width);
            col.ReadOnly = !c.OptionsColumn.AllowEdit || c.ColumnEdit?.ReadOnly == true;
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            var cell = c.AppearanceCell;
            if (cell.Options.UseFont && cell.Font != null) col.DefaultCellStyle.Font = cell.Font;
            if (cell.Options.UseForeColor) col.DefaultCellStyle.ForeColor = cell.ForeColor;
            if (cell.Options.UseBackColor) col.DefaultCellStyle.BackColor = cell.BackColor;
            col.DefaultCellStyle.Alignment = ToCellAlignment(cell.TextOptions.ToContentAlignment(ContentAlignment.MiddleLeft));
            var header = c.AppearanceHeader;
            if (header.Options.UseFont && header.Font != null) col.HeaderCell.Style.Font = header.Font;
            col.HeaderCell.Style.Alignment = ToCellAlignment(header.TextOptions.ToContentAlignment(ContentAlignment.MiddleLeft));
            return col;
        }

        private static string HtmlStrip(string s) => System.Text.RegularExpressions.Regex.Replace(s ?? "", "<[^>]*>", "");

        private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment a) => (DataGridViewContentAlignment)(int)a;

        private void ApplyViewLook()
        {
            var a = Appearance;
            if (a.Row.Options.UseFont && a.Row.Font != null) grid.DefaultCellStyle.Font = a.Row.Font;
            if (a.Row.Options.UseForeColor) grid.DefaultCellStyle.ForeColor = a.Row.ForeColor;
            if (a.Row.Options.UseBackColor) grid.DefaultCellStyle.BackColor = a.Row.BackColor;
            var focus = a.FocusedRow.Options.UseBackColor ? a.FocusedRow : a.SelectedRow;
            if (focus.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = focus.BackColor;
            if (focus.Options.UseForeColor) grid.DefaultCellStyle.SelectionForeColor = focus.ForeColor;
            if (a.HeaderPanel.Options.UseFont && a.HeaderPanel.Font != null) grid.ColumnHeadersDefaultCellStyle.Font = a.HeaderPanel.Font;
            if (a.EmptySpace.Options.UseBackColor) grid.BackgroundColor = a.EmptySpace.BackColor;
            if (RowHeight > 0) grid.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0) { grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; grid.ColumnHeadersHeight = ColumnPanelRowHeight; }
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 0) grid.RowHeadersWidth = IndicatorWidth;
            grid.CellBorderStyle = OptionsView.ShowVerticalLines != DefaultBoolean.False ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.AllowUserToResizeRows = false;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= shown.Count) return;
            if (e.RowIndex == RowCount - 1) OnLastRowShown();
            var column = shown[e.ColumnIndex];
            var row = GetRow(e.RowIndex);
            switch (column.ColumnEdit)
            {
                case RepositoryItemCheckEdit _:
                    e.Value = Equals(GetFieldValue(row, column.FieldName), true);
                    break;
                case RepositoryItemPictureEdit _:
                    var value = GetFieldValue(row, column.FieldName);
                    e.Value = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? TryImage(bytes) : null);
                    break;
                case RepositoryItemImageComboBox ic when ic.SmallImages != null:
                    e.Value = ic.GetItemImage(GetFieldValue(row, column.FieldName));
                    break;
                case RepositoryItemButtonEdit be when be.TextEditStyle == TextEditStyles.HideTextEditor:
                    e.Value = be.Buttons.Count > 0 ? be.Buttons[0].Caption : "";
                    break;
                default:
                    e.Value = GetDisplayText(row, column);
                    break;
            }
        }

        private static Image TryImage(byte[] bytes)
        {
            try { return Image.FromStream(new MemoryStream(bytes)); }
            catch (ArgumentException) { return null; }
        }

        protected override void RefreshDisplay()
        {
            if (grid == null) return;
            syncing = true;
            if (grid.Columns.Count > 0 && grid.RowCount != RowCount)
            {
                if (RowCount == 0) grid.Rows.Clear();
                grid.RowCount = RowCount;
            }
            grid.Invalidate();
            syncing = false;
            CheckLastRowShown();
        }

        protected override void RefreshDisplayRow(int rowHandle)
        {
            if (grid != null && rowHandle >= 0 && rowHandle < grid.RowCount) grid.InvalidateRow(rowHandle);
        }

        protected override void ShowFocusedRow(int rowHandle)
        {
            if (grid == null || grid.Columns.Count == 0) return;
            syncing = true;
            if (rowHandle >= 0 && rowHandle < grid.RowCount)
            {
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != rowHandle) grid.CurrentCell = grid[0, rowHandle];
            }
            else if (grid.RowCount == 0 || rowHandle < 0) grid.CurrentCell = null;
            syncing = false;
            ShowSelection();
        }

        protected override void ShowSelection()
        {
            if (grid == null) return;
            syncing = true;
            var rows = GetSelectedRows();
            grid.ClearSelection();
            foreach (var h in rows) if (h < grid.RowCount) grid.Rows[h].Selected = true;
            syncing = false;
        }

        private void OnDisplaySelectionChanged()
        {
            if (syncing || grid.RowCount != RowCount) return;
            int handle = grid.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
            var selection = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            if (selection.Count == 0 && handle >= 0) selection.Add(handle);
            OnUserFocusChanged(handle, selection);
            if (handle == RowCount - 1) OnLastRowShown();
        }

        private void CheckLastRowShown()
        {
            if (grid == null || !grid.IsHandleCreated) return;
            int first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex);
            if (grid.RowCount == 0 || first + grid.DisplayedRowCount(true) >= grid.RowCount) OnLastRowShown();
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var column = e.ColumnIndex >= 0 && e.ColumnIndex < shown.Count ? shown[e.ColumnIndex] : null;
            var bounds = grid.GetCellDisplayRectangle(Math.Max(0, e.ColumnIndex), e.RowIndex, false);
            var location = new Point(bounds.X + e.X + grid.Left, bounds.Y + e.Y + grid.Top);
            if (column?.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0 && !(column.ColumnEdit is RepositoryItemPopupBase))
                be.RaiseButtonClick(this, be.Buttons[0]);
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, 0), e.RowIndex));
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, 0), e.RowIndex));
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = grid.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0 && !IsRowSelected(hit.RowIndex)) FocusedRowHandle = hit.RowIndex;
            var p = new Point(e.X + grid.Left, e.Y + grid.Top);
            var args = new PopupMenuShowingEventArgs(CalcHitInfo(p));
            PopupMenuShowing?.Invoke(this, args);
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (grid == null) return info;
            var hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            if (hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count) info.Column = shown[hit.ColumnIndex];
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader) info.RowHandle = hit.RowIndex;
            return info;
        }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellClickEventArgs : DXMouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo) { HitInfo = hitInfo; }

        public GridHitInfo HitInfo { get; }
        public Utils.Menu.DXPopupMenu Menu { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
    }
}
