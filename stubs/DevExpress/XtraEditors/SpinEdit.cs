// Stands in for the DevExpress library (DevExpress.XtraEditors): a number editor on a NumericUpDown.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown spin = new NumericUpDown();
        private bool showing;

        public SpinEdit()
        {
            AttachInner(spin);
            spin.ValueChanged += (s, e) => { if (!showing) EditValue = spin.Value; };
            base.EditValue = 0m;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value { get => Convert.ToDecimal(EditValue ?? 0m); set => EditValue = value; }

        protected override void UpdateDisplay()
        {
            showing = true;
            spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, Value));
            showing = false;
        }

        protected override void OnPropertiesChanged()
        {
            bool bounded = Properties.MinValue != 0 || Properties.MaxValue != 0;
            spin.Minimum = bounded ? Properties.MinValue : decimal.MinValue;
            spin.Maximum = bounded ? Properties.MaxValue : decimal.MaxValue;
            spin.Increment = Properties.Increment;
            spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            spin.ReadOnly = Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }
}
