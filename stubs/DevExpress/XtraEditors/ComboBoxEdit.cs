// Stands in for the DevExpress library (DevExpress.XtraEditors): a combo box. Its popup lists
// Properties.Items; choosing one sets EditValue and raises SelectedIndexChanged.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int lastIndex = -1;

        public ComboBoxEdit()
        {
            TextBox.KeyDown += (s, e) =>
            {
                if (e.Alt || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) || Properties.ReadOnly) return;
                int i = Math.Max(-1, Math.Min(Items.Count - 1, SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
                if (i >= 0) SelectedIndex = i;
                e.Handled = true;
            };
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged
        {
            add => Properties.SelectedIndexChanged += value;
            remove => Properties.SelectedIndexChanged -= value;
        }

        private IList Items => Properties.Items;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(Items[i], EditValue) || (EditValue is string s && s == Convert.ToString(Items[i]) && s != "")) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Items.Count ? Items[value] : null;
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Items[i] : EditValue; }
            set { int i = Items.IndexOf(value); EditValue = i >= 0 ? value : value; }
        }

        protected override string DisplayText(object value)
        {
            foreach (var item in Items)
                if (Equals(item, value)) return Properties.HasCustomDisplayText ? Properties.GetDisplayText(value) : Convert.ToString(item);
            return base.DisplayText(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i == lastIndex) return;
            lastIndex = i;
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override Control CreatePopupControl()
        {
            var list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, IntegralHeight = false };
            Properties.AppearanceDropDown.ApplyTo(list);
            foreach (var item in Items) list.Items.Add(Properties.GetItemDisplayText(this, item));
            list.SelectedIndex = SelectedIndex;
            list.Height = Math.Max(1, Math.Min(Items.Count, 7)) * list.ItemHeight + 4;
            list.MouseClick += (s, e) =>
            {
                int i = list.IndexFromPoint(e.Location);
                if (i < 0) return;
                SelectedIndex = i;
                ClosePopup();
            };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) { SelectedIndex = list.SelectedIndex; ClosePopup(); }
                else if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            return list;
        }
    }
}
