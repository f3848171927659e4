// Stands in for the DevExpress library (DevExpress.XtraEditors): a drop-down of check boxes. Its
// EditValue lists the checked items' values: as a List<object> or as comma-separated text.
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

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly = true;
        }

        protected override void OnEditValueChanged()
        {
            var values = EditValue is IEnumerable<object> list ? list.Select(v => Convert.ToString(v)).ToList()
                : Convert.ToString(EditValue).Split(Separator).Select(s => s.Trim()).ToList();
            foreach (var item in Properties.Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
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

        /// <summary>Takes the checked items as the value.</summary>
        protected override void OnPopupClosing()
        {
            var values = Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
            EditValue = Properties.EditValueType == EditValueTypeCollection.List
                ? (object)values
                : string.Join(Separator + " ", values.Select(v => Convert.ToString(v)));
        }
    }
}
