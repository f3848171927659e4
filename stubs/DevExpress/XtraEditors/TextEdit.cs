// Stands in for the DevExpress library (DevExpress.XtraEditors): a text editor on a TextBox. Its
// EditValue is the text typed, or the value set, shown through the display format; an empty
// editor shows Properties.NullValuePrompt in grey.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private readonly Label prompt = new Label { Dock = DockStyle.Fill, ForeColor = SystemColors.GrayText, BackColor = Color.Transparent, Visible = false };
        private bool showing;
        private string acceptedText = "";

        public TextEdit()
        {
            TextBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            AttachInner(TextBox);
            TextBox.TextChanged += OnInnerTextChanged;
            TextBox.Controls.Add(prompt);
            prompt.Click += (s, e) => TextBox.Focus();
            TextBox.GotFocus += (s, e) => ShowPrompt();
            TextBox.LostFocus += (s, e) => ShowPrompt();
        }

        /// <summary>The TextBox that holds the text.</summary>
        protected TextBox TextBox { get; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string Text
        {
            get => TextBox.Text;
            set => TextBox.Text = value ?? "";
        }

        public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
        public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            ShowPrompt();
            if (showing) { OnTextChanged(e); return; }
            if (!Properties.Mask.Accepts(TextBox.Text))
            {
                int caret = Math.Max(0, TextBox.SelectionStart - (TextBox.Text.Length - acceptedText.Length));
                showing = true;
                TextBox.Text = acceptedText;
                TextBox.SelectionStart = Math.Min(caret, acceptedText.Length);
                showing = false;
                return;
            }
            acceptedText = TextBox.Text;
            if (!SetEditValue(TextValue(TextBox.Text), false)) return;
            OnTextChanged(e);
        }

        private void ShowPrompt()
        {
            prompt.Text = Properties.NullValuePrompt ?? "";
            prompt.Font = TextBox.Font;
            prompt.Visible = prompt.Text.Length > 0 && TextBox.Text.Length == 0 && !TextBox.Focused;
        }

        /// <summary>The value the typed text stands for.</summary>
        protected virtual object TextValue(string text) => text;

        protected override void UpdateDisplay()
        {
            var text = DisplayText(EditValue);
            if (TextBox.Text == text) return;
            showing = true;
            TextBox.Text = text;
            acceptedText = text;
            showing = false;
        }

        /// <summary>The text shown for a value.</summary>
        protected virtual string DisplayText(object value)
        {
            if (value is string s && !Properties.HasCustomDisplayText) return s;
            return Properties.GetDisplayText(value);
        }

        protected override void OnPropertiesChanged()
        {
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            TextBox.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            TextBox.ReadOnly = Properties.ReadOnly;
            TextBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            base.OnPropertiesChanged();
            ShowPrompt();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            TextBox.Multiline = true;
            TextBox.AcceptsReturn = true;
            TextBox.ScrollBars = ScrollBars.Vertical;
            TextBox.WordWrap = true;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            TextBox.ScrollBars = Properties.ScrollBars;
            base.OnPropertiesChanged();
        }

        protected override Size DefaultSize => new Size(100, 96);
    }
}
