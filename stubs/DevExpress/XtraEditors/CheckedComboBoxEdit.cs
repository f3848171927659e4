// Stands in for the DevExpress library (DevExpress.XtraEditors): a drop-down of check boxes. Its
// EditValue lists the checked items' values: as a List<object> or as separated text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum EditValueTypeCollection { CSV, List }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly = true;
        }

        /// <summary>Sets EditValue from the checked items.</summary>
        public void RefreshEditValue()
        {
            var values = Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
            EditValue = Properties.EditValueType == EditValueTypeCollection.List
                ? (object)values
                : string.Join(Properties.SeparatorChar + " ", values.Select(v => Convert.ToString(v)));
        }

        public void SetEditValue(object value) => EditValue = value;

        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; RefreshEditValue(); }

        protected override void OnEditValueChanged()
        {
            var values = EditValue is IEnumerable<object> list ? list.Select(v => Convert.ToString(v)).ToList()
                : Convert.ToString(EditValue).Split(Properties.SeparatorChar).Select(s => s.Trim()).ToList();
            foreach (var item in Properties.Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            base.OnEditValueChanged();
        }

        protected override string DisplayText(object value)
        {
            var text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            return Properties.HasCustomDisplayText ? Properties.GetDisplayText(value) : text;
        }

        /// <summary>The popup: a container holding the list of the items' check boxes.</summary>
        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBoxControl { Dock = DockStyle.Fill, Items = Properties.Items };
            Properties.AppearanceDropDown.ApplyTo(list);
            list.ItemCheck += (s, e) => Properties.RaiseItemCheck(this, e);
            var container = new PopupContainerControl { Height = Math.Max(1, Math.Min(Properties.Items.Count, 10)) * list.ItemHeight + 6 };
            container.Controls.Add(list);
            return container;
        }

        protected override void OnPopupClosing(PopupCloseMode mode) => RefreshEditValue();
    }
}
