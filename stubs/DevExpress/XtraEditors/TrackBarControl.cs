// Stands in for the DevExpress library (DevExpress.XtraEditors): a track bar on a WinForms TrackBar.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : BaseEdit
    {
        private bool showing;

        public TrackBarControl()
        {
            TrackBar = new TrackBar();
            AttachInner(TrackBar);
            TrackBar.ValueChanged += (s, e) => { if (!showing) EditValue = TrackBar.Value; };
            base.EditValue = 0;
        }

        protected TrackBar TrackBar { get; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        public event EventHandler ValueChanged;

        public int Value
        {
            get => Convert.ToInt32(EditValue ?? 0);
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            showing = true;
            TrackBar.Value = Math.Max(TrackBar.Minimum, Math.Min(TrackBar.Maximum, Value));
            showing = false;
        }

        protected override void OnPropertiesChanged()
        {
            showing = true;
            TrackBar.Minimum = Properties.Minimum;
            TrackBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            TrackBar.TickStyle = Properties.TickStyle;
            TrackBar.Orientation = Properties.Orientation;
            TrackBar.Enabled = !Properties.ReadOnly;
            showing = false;
            base.OnPropertiesChanged();
        }
    }
}
