// Stands in for the DevExpress library (DevExpress.Utils): the base of the stand-in's item
// collections, telling its owner when items come and go.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    public class NotifyingCollection<T> : Collection<T>
    {
        private int updating;

        public event EventHandler CollectionChanged;

        public void AddRange(IEnumerable<T> items)
        {
            BeginUpdate();
            foreach (var item in items) Add(item);
            EndUpdate();
        }

        public void BeginUpdate() => updating++;

        public void EndUpdate()
        {
            if (--updating <= 0) { updating = 0; OnChanged(); }
        }

        protected virtual void OnChanged()
        {
            if (updating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}
