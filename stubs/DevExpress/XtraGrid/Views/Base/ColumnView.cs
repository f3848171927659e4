// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Base): a view with columns. Row
// handles number the shown rows (after the search text and the sort) from 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        private IList list = new object[0];
        private IBindingList bindingList;
        private VirtualServerModeSource serverSource;
        private List<int> order = new List<int>();
        private readonly SortedSet<int> selected = new SortedSet<int>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private string findFilterText = "";
        private GridColumn sortColumn;
        private ColumnSortOrder sortOrder;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public int DetailHeight { get; set; } = 350;
        public System.Drawing.Color FocusBorderColor { get; set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewOptionsBehavior OptionsBehavior { get; } = new ViewOptionsBehavior();
        public ViewOptionsSelection OptionsSelection { get; } = new ViewOptionsSelection();
        public ViewOptionsView OptionsView { get; } = new ViewOptionsView();
        public ViewOptionsFind OptionsFind { get; } = new ViewOptionsFind();
        public ViewOptionsFilter OptionsFilter { get; } = new ViewOptionsFilter();
        public ViewOptionsCustomization OptionsCustomization { get; } = new ViewOptionsCustomization();
        public ViewOptionsMenu OptionsMenu { get; } = new ViewOptionsMenu();
        public ViewOptions OptionsHint { get; } = new ViewOptions();
        public ViewOptions OptionsDetail { get; } = new ViewOptions();
        public ViewOptions OptionsEditForm { get; } = new ViewOptions();
        public ViewOptions OptionsPrint { get; } = new ViewOptions();
        public ViewOptions OptionsDragDrop { get; } = new ViewOptions();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler EndSorting;

        internal int NextVisibleIndex() => Columns.Count == 0 ? 0 : Columns.Max(c => c.VisibleIndex) + 1;

        /// <summary>The sort a header click set, for the display's sort mark.</summary>
        internal ColumnSortOrder SortOrderOf(GridColumn column) => column == sortColumn ? sortOrder : ColumnSortOrder.None;

        /// <summary>The visible columns in their order.</summary>
        internal IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public int RowCount => order.Count;
        public int DataRowCount => order.Count;

        public string FindFilterText
        {
            get => findFilterText;
            set { findFilterText = value ?? ""; RefreshData(); }
        }

        // ---- rows ----

        protected internal override void OnDataSourceChanged()
        {
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            if (serverSource != null) serverSource.RowsChanged -= OnServerRowsChanged;
            var source = GridControl?.DataSource;
            serverSource = source as VirtualServerModeSource;
            list = ListSourceHelper.GetList(source);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            if (serverSource != null) serverSource.RowsChanged += OnServerRowsChanged;
            selected.Clear();
            RefreshData();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => RefreshData();
        private void OnServerRowsChanged(object sender, EventArgs e) => RefreshData();

        /// <summary>Asks a server-mode source for its first page (again, after a refresh or sort).</summary>
        internal void ReloadServerRows()
        {
            if (serverSource == null) return;
            var sort = sortColumn == null || sortOrder == ColumnSortOrder.None ? null
                : new[] { new ServerModeOrderDescriptor(sortColumn.FieldName, sortOrder == ColumnSortOrder.Descending) };
            serverSource.Reload(new VirtualServerModeConfigurationInfo(sort));
        }

        /// <summary>Called as the display shows its last row: a server-mode source fetches more.</summary>
        protected void OnLastRowShown()
        {
            if (serverSource != null && serverSource.HasMoreRows) serverSource.FetchMore();
        }

        internal bool NeedsFirstServerPage => serverSource != null && list.Count == 0 && serverSource.HasMoreRows;

        public override void RefreshData()
        {
            var rows = Enumerable.Range(0, list.Count);
            if (findFilterText.Length > 0)
            {
                var text = findFilterText.ToLowerInvariant();
                var shown = VisibleColumns;
                rows = rows.Where(i => shown.Any(c => (GetDisplayText(list[i], c) ?? "").ToLowerInvariant().Contains(text)));
            }
            if (sortColumn != null && sortOrder != ColumnSortOrder.None && serverSource == null)
            {
                var col = sortColumn;
                var sorted = rows.OrderBy(i => GetFieldValue(list[i], col.FieldName), ValueComparer.Instance);
                rows = sortOrder == ColumnSortOrder.Descending
                    ? rows.OrderByDescending(i => GetFieldValue(list[i], col.FieldName), ValueComparer.Instance) : sorted;
            }
            order = rows.ToList();
            selected.RemoveWhere(h => h >= order.Count);
            int focus = focusedRowHandle;
            if (order.Count == 0) focus = GridControl.InvalidRowHandle;
            else if (focus < 0) focus = 0;
            else if (focus >= order.Count) focus = order.Count - 1;
            RefreshDisplay();
            SetFocusedRow(focus, true);
        }

        public void RefreshRow(int rowHandle) => RefreshDisplayRow(rowHandle);
        public void UpdateCurrentRow() => RefreshDisplayRow(focusedRowHandle);

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < order.Count;

        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? order[rowHandle] : -1;

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? list[order[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(focusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetFieldValue(GetRow(rowHandle), column?.FieldName);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            var p = TypeDescriptor.GetProperties(row)[column.FieldName];
            if (p == null || p.IsReadOnly) return;
            try { p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException) { return; }
            RefreshDisplayRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        /// <summary>The value of a field of a row: a property, or a column of a DataRowView.</summary>
        public static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var p = TypeDescriptor.GetProperties(row)[fieldName];
            // A dotted name ("RefRole.Name") reads through the row's nested objects.
            int dot = fieldName.IndexOf('.');
            if (p == null && dot > 0) return GetFieldValue(GetFieldValue(row, fieldName.Substring(0, dot)), fieldName.Substring(dot + 1));
            return p?.GetValue(row);
        }

        /// <summary>The text a cell shows: its editor's or its format's text.</summary>
        protected internal string GetDisplayText(object row, GridColumn column)
        {
            var value = GetFieldValue(row, column.FieldName);
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
        }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set => SetFocusedRow(value < 0 ? value : Math.Min(value, order.Count - 1), false);
        }

        private void SetFocusedRow(int handle, bool keepSelection)
        {
            if (handle >= order.Count) handle = GridControl.InvalidRowHandle;
            int old = focusedRowHandle;
            // The focus moves first: selection handlers read the focused row.
            focusedRowHandle = handle;
            if (!keepSelection || selected.Count == 0)
            {
                bool changed = selected.Count != (handle >= 0 ? 1 : 0) || (handle >= 0 && !selected.Contains(handle));
                selected.Clear();
                if (handle >= 0) selected.Add(handle);
                if (changed) OnSelectionChanged();
            }
            ShowFocusedRow(handle);
            if (old != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, handle));
        }

        /// <summary>The display moved the focus (and, with multi-select, the selection) as the user asked.</summary>
        protected void OnUserFocusChanged(int handle, IEnumerable<int> selection)
        {
            int old = focusedRowHandle;
            var now = new SortedSet<int>(selection.Where(IsValidRowHandle));
            if (!OptionsSelection.MultiSelect) { now.Clear(); if (handle >= 0) now.Add(handle); }
            bool changed = !now.SetEquals(selected);
            selected.Clear();
            selected.UnionWith(now);
            focusedRowHandle = handle;
            if (changed) OnSelectionChanged();
            if (old != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, handle));
        }

        private void OnSelectionChanged()
        {
            ShowSelection();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        public int[] GetSelectedRows() => selected.Where(IsValidRowHandle).ToArray();
        public bool IsRowSelected(int rowHandle) => selected.Contains(rowHandle);

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle) || selected.Contains(rowHandle)) return;
            if (!OptionsSelection.MultiSelect) { FocusedRowHandle = rowHandle; return; }
            selected.Add(rowHandle);
            OnSelectionChanged();
        }

        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            if (!OptionsSelection.MultiSelect) { FocusedRowHandle = endRowHandle; return; }
            for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++)
                if (IsValidRowHandle(h)) selected.Add(h);
            OnSelectionChanged();
        }

        public void ClearSelection()
        {
            if (selected.Count == 0) return;
            selected.Clear();
            OnSelectionChanged();
        }

        // ---- sorting ----

        /// <summary>Sorts by a column (a header click), raising EndSorting.</summary>
        private void SortBy(GridColumn column, ColumnSortOrder sortOrder)
        {
            sortColumn = column;
            this.sortOrder = sortOrder;
            if (serverSource != null) ReloadServerRows(); else RefreshData();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The order a header click asks for: ascending, then descending.</summary>
        protected internal void ToggleSort(GridColumn column)
        {
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            SortBy(column, column == sortColumn && sortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
        }

        public void ClearSorting()
        {
            if (sortColumn == null) return;
            SortBy(null, ColumnSortOrder.None);
        }

        // ---- display ----

        /// <summary>Shows all rows again.</summary>
        protected abstract void RefreshDisplay();

        protected abstract void RefreshDisplayRow(int rowHandle);

        /// <summary>Moves the display's focus mark to the row.</summary>
        protected abstract void ShowFocusedRow(int rowHandle);

        protected abstract void ShowSelection();

        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || x is DBNull) return y == null || y is DBNull ? 0 : -1;
                if (y == null || y is DBNull) return 1;
                if (x is IComparable c && x.GetType() == y.GetType()) return c.CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }
    }
}
