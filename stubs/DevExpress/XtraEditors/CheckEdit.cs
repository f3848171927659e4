// Stands in for the DevExpress library (DevExpress.XtraEditors): a check box (CheckEdit) and an
// on/off switch (ToggleSwitch), on a WinForms CheckBox.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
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
            CheckBox.CheckStateChanged += (s, e) =>
            {
                if (showing) return;
                EditValue = CheckBox.CheckState == CheckState.Checked ? Properties.ValueChecked
                    : CheckBox.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked;
            };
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

        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked;
        }

        public CheckState CheckState
        {
            get => Equals(EditValue, Properties.ValueChecked) ? CheckState.Checked
                : Properties.AllowGrayed && Equals(EditValue, Properties.ValueGrayed) ? CheckState.Indeterminate : CheckState.Unchecked;
            set => EditValue = value == CheckState.Checked ? Properties.ValueChecked : value == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked;
        }

        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }

        protected override void UpdateDisplay()
        {
            showing = true;
            CheckBox.CheckState = CheckState;
            showing = false;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            CheckBox.Text = Properties.Caption;
            CheckBox.ThreeState = Properties.AllowGrayed;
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

        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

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
            CheckBox.Text = Properties.ShowText ? (IsOn ? Properties.OnText : Properties.OffText) : "";
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateDisplay();
        }
    }
}
