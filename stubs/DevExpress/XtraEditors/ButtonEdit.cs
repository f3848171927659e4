// Stands in for the DevExpress library (DevExpress.XtraEditors): a text editor with buttons at its
// side, each raising ButtonClick.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttons = new List<Button>();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        protected override void OnPropertiesChanged()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < Properties.Buttons.Count; i++)
            {
                var eb = Properties.Buttons[i];
                eb.Index = i;
                if (!eb.Visible) continue;
                var image = eb.ImageOptions.GetImage();
                var b = new Button
                {
                    Text = image == null ? eb.GlyphText() : "",
                    Image = image,
                    Enabled = eb.Enabled,
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : 22,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                    Tag = eb,
                };
                b.FlatAppearance.BorderSize = 0;
                b.Click += (s, e) => OnClickButton((EditorButton)((Button)s).Tag);
                buttons.Add(b);
                Controls.Add(b);
            }
            TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            base.OnPropertiesChanged();
            TextBox.ReadOnly |= Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
        }

        /// <summary>Raises ButtonClick for a button; popup editors open their popup instead.</summary>
        protected virtual void OnClickButton(EditorButton button) => Properties.RaiseButtonClick(this, button);
    }
}
