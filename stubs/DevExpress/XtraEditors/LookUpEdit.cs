// Stands in for the DevExpress library (DevExpress.XtraEditors): editors that pick a row of
// Properties.DataSource. EditValue is the row's ValueMember (the row itself without one); the
// text is its DisplayMember. LookUpEdit lists the rows; GridLookUpEdit shows them in its grid view.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        public int ItemIndex
        {
            get => Properties.GetRows().IndexOf(Properties.GetRowByKeyValue(EditValue));
            set
            {
                var rows = Properties.GetRows();
                EditValue = value >= 0 && value < rows.Count ? RepositoryItemLookUpEditBase.GetRowValue(rows[value], Properties.ValueMember) : null;
            }
        }

        protected override string DisplayText(object value) => Properties.GetDisplayText(value);

        /// <summary>Typed text is the value when the editor accepts it so, else the row it names.</summary>
        protected override object TextValue(string text)
        {
            if (Properties.AcceptEditorTextAsNewValue == Utils.DefaultBoolean.True) return text;
            foreach (var row in Properties.GetRows())
                if (Convert.ToString(RepositoryItemLookUpEditBase.GetRowValue(row, Properties.DisplayMember)) == text)
                    return RepositoryItemLookUpEditBase.GetRowValue(row, Properties.ValueMember);
            return EditValue;
        }

        /// <summary>Picks a row and closes the popup.</summary>
        protected void PickRow(object row)
        {
            EditValue = RepositoryItemLookUpEditBase.GetRowValue(row, Properties.ValueMember);
            ClosePopup();
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly = true;
        }

        protected override Control CreatePopupControl()
        {
            var rows = Properties.GetRows();
            var list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, IntegralHeight = false };
            Properties.AppearanceDropDown.ApplyTo(list);
            foreach (var row in rows) list.Items.Add(Convert.ToString(RepositoryItemLookUpEditBase.GetRowValue(row, Properties.DisplayMember)));
            list.SelectedIndex = ItemIndex;
            list.Height = Math.Max(1, Math.Min(rows.Count, 7)) * list.ItemHeight + 4;
            list.MouseClick += (s, e) =>
            {
                int i = list.IndexFromPoint(e.Location);
                if (i >= 0) PickRow(rows[i]);
            };
            return list;
        }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        private string searchText;

        public GridLookUpEdit()
        {
            TextBox.TextChanged += (s, e) =>
            {
                if (!TextBox.Focused || Properties.SearchMode != GridLookUpSearchMode.AutoSearch) return;
                var args = new LookUpEditAutoSearchEventArgs(TextBox.Text);
                Properties.RaiseAutoSearch(this, args);
                searchText = args.SearchText;
            };
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();

        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        protected override Control CreatePopupControl()
        {
            var view = Properties.PopupView;
            var grid = new XtraGrid.GridControl { Size = new System.Drawing.Size(Math.Max(Width, 200), 240) };
            grid.MainView = view;
            grid.DataSource = Properties.DataSource;
            view.FindFilterText = searchText ?? "";
            view.RowClick += OnPopupRowClick;
            grid.Disposed += (s, e) => view.RowClick -= OnPopupRowClick;
            return grid;
        }

        private void OnPopupRowClick(object sender, XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            var row = Properties.PopupView.GetRow(e.RowHandle);
            if (row != null) PickRow(row);
        }
    }
}
