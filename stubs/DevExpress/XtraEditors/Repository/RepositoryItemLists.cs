// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): the settings of the
// look-up, checked combo and radio editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum GridLookUpSearchMode { None, AutoFilter, AutoSearch, AutoSuggest }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch, AutoSuggest }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;

        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public string KeyMember { get; set; } = "";
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }

        public event LookUpEditAutoSearchEventHandler AutoSearch;

        internal void RaiseAutoSearch(object sender, LookUpEditAutoSearchEventArgs e) => AutoSearch?.Invoke(sender, e);

        /// <summary>The rows of the data source.</summary>
        public IList GetRows() => Data.ListSourceHelper.GetList(dataSource);

        /// <summary>The value of a member of a data-source row.</summary>
        public object GetRowValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row)[member];
            return p?.GetValue(row);
        }

        public object GetRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
                if (Equals(GetRowValue(row, ValueMember), keyValue)) return row;
            return null;
        }

        public object GetDataSourceValue(string member, int index)
        {
            var rows = GetRows();
            return index >= 0 && index < rows.Count ? GetRowValue(rows[index], member) : null;
        }

        public override string GetDisplayText(object value)
        {
            var row = GetRowByKeyValue(value);
            return row != null ? Convert.ToString(GetRowValue(row, DisplayMember)) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private XtraGrid.Views.Grid.GridView view;

        public XtraGrid.Views.Grid.GridView View { get => view ?? (view = new XtraGrid.Views.Grid.GridView()); set => view = value; }
        public XtraGrid.Views.Grid.GridView PopupView { get => View; set => View = value; }
        public GridLookUpSearchMode SearchMode { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public event ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public EditValueTypeCollection EditValueType { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ShowButtons { get; set; } = true;

        internal void RaiseItemCheck(object sender, ItemCheckEventArgs e) => ItemCheck?.Invoke(sender, e);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public event EventHandler CheckedChanged;

        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AllowGrayed { get; set; }
        public bool FullFocusRect { get; set; }

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public bool ShowText { get; set; } = true;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public event EventHandler SelectedIndexChanged;

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnChanged(); } }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public bool EnableFocusRect { get; set; }
        public Size GlyphSize { get; set; }

        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);

        public override string GetDisplayText(object value)
        {
            foreach (var item in Items) if (Equals(item.Value, value)) return item.Description;
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public bool FocusPopupControl { get; set; }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public bool ShowSearchButton { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowMRUButton { get; set; }
        public int FindDelay { get; set; } = 1000;
    }
}
