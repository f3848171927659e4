// Stands in for the DevExpress library (DevExpress.XtraEditors): a list of check boxes on a
// WinForms CheckedListBox. Its items are CheckedListBoxItems; a disabled item keeps its state;
// ItemCheck is raised after an item's state changed, and what the handlers set is shown.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : BaseControl
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        private bool syncing;

        public CheckedListBoxControl()
        {
            Controls.Add(list);
            list.ItemCheck += (s, e) =>
            {
                if (syncing) return;
                if (!items[e.Index].Enabled) e.NewValue = e.CurrentValue;
            };
            list.MouseUp += (s, e) => AfterUserCheck();
            list.KeyUp += (s, e) => { if (e.KeyCode == Keys.Space) AfterUserCheck(); };
            Items = items;
        }

        public event Controls.ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items
        {
            get => items;
            set
            {
                items.CollectionChanged -= OnItemsChanged;
                items = value ?? new CheckedListBoxItemCollection();
                items.CollectionChanged += OnItemsChanged;
                OnItemsChanged(this, EventArgs.Empty);
            }
        }

        public int ItemHeight => list.ItemHeight;

        private void OnItemsChanged(object sender, EventArgs e)
        {
            syncing = true;
            list.Items.Clear();
            foreach (var item in items) list.Items.Add(item.ToString(), item.CheckState);
            syncing = false;
        }

        /// <summary>Takes the states the user set into the items, raising ItemCheck for each change.</summary>
        private void AfterUserCheck()
        {
            for (int i = 0; i < items.Count && i < list.Items.Count; i++)
            {
                var state = list.GetItemCheckState(i);
                if (items[i].CheckState == state) continue;
                items[i].CheckState = state;
                ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(i, state));
            }
            syncing = true;
            for (int i = 0; i < items.Count && i < list.Items.Count; i++) list.SetItemCheckState(i, items[i].CheckState);
            syncing = false;
        }
    }
}
