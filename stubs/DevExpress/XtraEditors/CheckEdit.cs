// Stands in for the DevExpress library (DevExpress.XtraEditors): a check box (CheckEdit) and an
// on/off switch (ToggleSwitch), on a WinForms CheckBox; EditValue is whether it is checked.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private bool showing;

        public CheckEdit()
        {
            CheckBox = new CheckBox { AutoSize = false, UseVisualStyleBackColor = true };
            AttachInner(CheckBox);
            CheckBox.CheckedChanged += (s, e) => { if (!showing) EditValue = CheckBox.Checked; };
            base.EditValue = false;
        }

        protected CheckBox CheckBox { get; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged
        {
            add => Properties.CheckedChanged += value;
            remove => Properties.CheckedChanged -= value;
        }

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }

        protected override void UpdateDisplay()
        {
            showing = true;
            CheckBox.Checked = Checked;
            showing = false;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            CheckBox.Text = Properties.Caption;
            CheckBox.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }

    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch()
        {
            CheckBox.Appearance = Appearance.Button;
            CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemToggleSwitch();

        public event EventHandler Toggled;

        public bool IsOn { get => Checked; set => Checked = value; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Toggled?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            CheckBox.Text = IsOn ? "On" : "Off";
        }
    }
}
