// Stands in for the DevExpress library (DevExpress.XtraEditors): a colour editor. Its button opens
// the colour dialog; the chosen colour is the EditValue and the editor's background.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color
        {
            get => EditValue is Color c ? c : EditValue is int i ? Color.FromArgb(i) : Color.Empty;
            set => EditValue = value;
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            var c = Color;
            TextBox.BackColor = c.IsEmpty ? SystemColors.Window : Color.FromArgb(255, c);
            TextBox.ForeColor = c.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        public override void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            using (var dialog = new ColorDialog { Color = Color.IsEmpty ? Properties.AutomaticColor : Color, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
            Properties.RaiseClosed(this, PopupCloseMode.Normal);
        }

        protected override object TextValue(string text) => EditValue;
    }

    public class ColorPickEdit : ColorEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();

        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;
    }
}
