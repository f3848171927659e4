// Stands in for the DevExpress library (DevExpress.XtraEditors): a drop-down of check boxes. Its
// EditValue lists the checked items' values: as a List<object> or as comma-separated text. It
// follows the items as they are added checked or removed, and the checks made in the popup.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum EditValueTypeCollection { CSV, List }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private const char Separator = ',';

        public CheckedComboBoxEdit()
        {
            Properties.Items.CollectionChanged += (s, e) => TakeCheckedItems();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly = true;
        }

        protected override void OnEditValueChanged()
        {
            var list = EditValue as IEnumerable<object>;
            var values = Convert.ToString(EditValue).Split(Separator).Select(s => s.Trim()).ToList();
            foreach (var item in Properties.Items)
                item.CheckState = (list != null ? list.Any(v => Equals(v, item.Value)) : values.Contains(Convert.ToString(item.Value)))
                    ? CheckState.Checked : CheckState.Unchecked;
            base.OnEditValueChanged();
        }

        protected override string DisplayText(object value)
        {
            var text = string.Join(Separator + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
            return Properties.HasCustomDisplayText ? Properties.GetDisplayText(value) : text;
        }

        /// <summary>The popup: a container holding the list of the items' check boxes.</summary>
        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBoxControl { Dock = DockStyle.Fill, Items = Properties.Items };
            Properties.AppearanceDropDown.ApplyTo(list);
            var container = new PopupContainerControl { Height = Math.Max(1, Math.Min(Properties.Items.Count, 10)) * list.ItemHeight + 6 };
            container.Controls.Add(list);
            return container;
        }

        protected override void OnPopupClosing() => TakeCheckedItems();

        /// <summary>Takes the checked items as the value.</summary>
        private void TakeCheckedItems()
        {
            var values = Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
            EditValue = Properties.EditValueType == EditValueTypeCollection.List
                ? (object)values
                : string.Join(Separator + " ", values.Select(v => Convert.ToString(v)));
        }
    }
}
