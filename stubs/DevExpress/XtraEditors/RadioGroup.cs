// Stands in for the DevExpress library (DevExpress.XtraEditors): radio buttons for
// Properties.Items, laid out in Properties.Columns columns; EditValue is the chosen item's value.
// Items may share a value (null, say): the index chosen is kept, so SelectedIndex still tells them apart.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private bool showing;
        private int lastIndex = -1;
        private int chosenIndex = -1;

        public RadioGroup()
        {
            AttachInner(table);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged
        {
            add => Properties.SelectedIndexChanged += value;
            remove => Properties.SelectedIndexChanged -= value;
        }

        public int SelectedIndex
        {
            get
            {
                if (chosenIndex >= 0 && chosenIndex < Properties.Items.Count && Equals(Properties.Items[chosenIndex].Value, EditValue)) return chosenIndex;
                for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set
            {
                chosenIndex = value;
                var newValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                if (Equals(newValue, EditValue)) { UpdateDisplay(); RaiseIfMoved(); }
                else EditValue = newValue;
            }
        }

        private void RaiseIfMoved()
        {
            int i = SelectedIndex;
            if (i == lastIndex) return;
            lastIndex = i;
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            RaiseIfMoved();
        }

        protected override void OnPropertiesChanged()
        {
            table.SuspendLayout();
            table.Controls.Clear();
            table.ColumnStyles.Clear();
            table.RowStyles.Clear();
            int count = Properties.Items.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, count);
            int rows = Math.Max(1, (count + columns - 1) / columns);
            table.ColumnCount = columns;
            table.RowCount = rows;
            for (int c = 0; c < columns; c++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++) table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < count; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, Dock = DockStyle.Fill, Tag = i, AutoCheck = false };
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = (int)((RadioButton)s).Tag; };
                table.Controls.Add(rb, i % columns, i / columns);
            }
            table.ResumeLayout();
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplay()
        {
            if (showing) return;
            showing = true;
            int selected = SelectedIndex;
            foreach (Control c in table.Controls) if (c is RadioButton rb) rb.Checked = (int)rb.Tag == selected;
            showing = false;
        }
    }
}
