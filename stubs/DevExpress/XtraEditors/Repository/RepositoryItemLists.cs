// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): the settings of the
// look-up, checked combo, check and radio editors.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum GridLookUpSearchMode { None, AutoFilter, AutoSearch, AutoSuggest }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;

        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public string KeyMember { get; set; } = "";
        public bool ShowFooter { get; set; } = true;
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }

        public event LookUpEditAutoSearchEventHandler AutoSearch;

        internal void RaiseAutoSearch(object sender, LookUpEditAutoSearchEventArgs e) => AutoSearch?.Invoke(sender, e);

        /// <summary>The rows of the data source.</summary>
        internal IList GetRows() => Data.ListSourceHelper.GetList(dataSource);

        /// <summary>The value of a member of a data-source row; the row itself for no member.</summary>
        internal static object GetRowValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }

        internal object GetRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
                if (Equals(GetRowValue(row, ValueMember), keyValue)) return row;
            return null;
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
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        private XtraGrid.Views.Grid.GridView view;

        public XtraGrid.Views.Grid.GridView PopupView { get => view ?? (view = new XtraGrid.Views.Grid.GridView()); set => view = value; }
        public GridLookUpSearchMode SearchMode { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public EditValueTypeCollection EditValueType { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public event EventHandler CheckedChanged;

        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public bool FullFocusRect { get; set; }

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit { }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public event EventHandler SelectedIndexChanged;

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnChanged(); } }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }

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
        public bool FocusPopupControl { get; set; }
    }
}
