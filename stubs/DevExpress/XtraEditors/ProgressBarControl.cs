// Stands in for the DevExpress library (DevExpress.XtraEditors): a progress bar on a WinForms ProgressBar.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            ProgressBar = new ProgressBar();
            AttachInner(ProgressBar);
            base.EditValue = 0;
        }

        protected ProgressBar ProgressBar { get; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public int Position
        {
            get => Convert.ToInt32(EditValue ?? 0);
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        protected override void UpdateDisplay() => ProgressBar.Value = Math.Max(ProgressBar.Minimum, Math.Min(ProgressBar.Maximum, Position));

        protected override void OnPropertiesChanged()
        {
            ProgressBar.Minimum = Properties.Minimum;
            ProgressBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            base.OnPropertiesChanged();
        }
    }
}
