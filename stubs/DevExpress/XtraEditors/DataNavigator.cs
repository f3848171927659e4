// Stands in for the DevExpress library (DevExpress.XtraEditors): a navigator bar. Its visible
// buttons and custom buttons raise ButtonClick; TextStringFormat is shown beside them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButtonBase
    {
        private static readonly string[] Glyphs = { "|◀", "◀◀", "◀", "▶", "▶▶", "▶|", "+", "-", "✎", "✓", "✗" };

        internal event EventHandler Changed;
        private bool visible = true, enabled = true;

        public virtual NavigatorButtonType ButtonType => NavigatorButtonType.Custom;
        public int ImageIndex { get; set; } = -1;
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }

        internal string GlyphText => ImageIndex >= 0 && ImageIndex < Glyphs.Length ? Glyphs[ImageIndex] : Hint ?? "";
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        private readonly NavigatorButtonType type;
        internal NavigatorButton(NavigatorButtonType type, int imageIndex) { this.type = type; ImageIndex = imageIndex; }
        public override NavigatorButtonType ButtonType => type;
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton() { }
        public NavigatorCustomButton(int imageIndex) { ImageIndex = imageIndex; }

        public NavigatorCustomButton(int imageIndex, int defaultImageIndex, bool enabled, bool visible, string hint, object tag)
        {
            ImageIndex = imageIndex >= 0 ? imageIndex : defaultImageIndex;
            Enabled = enabled; Visible = visible; Hint = hint; Tag = tag;
        }
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton(NavigatorButtonType.First, 0);
        public NavigatorButton PrevPage { get; } = new NavigatorButton(NavigatorButtonType.PrevPage, 1);
        public NavigatorButton Prev { get; } = new NavigatorButton(NavigatorButtonType.Prev, 2);
        public NavigatorButton Next { get; } = new NavigatorButton(NavigatorButtonType.Next, 3);
        public NavigatorButton NextPage { get; } = new NavigatorButton(NavigatorButtonType.NextPage, 4);
        public NavigatorButton Last { get; } = new NavigatorButton(NavigatorButtonType.Last, 5);
        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append, 6);
        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove, 7);
        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit, 8);
        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit, 9);
        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit, 10);

        internal IEnumerable<NavigatorButton> All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; }
        public NavigatorButtonBase Button { get; }
    }

    public class DataNavigator : Control
    {
        private readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Label label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, TextAlign = ContentAlignment.MiddleLeft };
        private string textStringFormat = "";

        public DataNavigator()
        {
            Controls.Add(bar);
            foreach (var b in Buttons.All) b.Changed += (s, e) => Rebuild();
            CustomButtons.CollectionChanged += (s, e) => Rebuild();
            Rebuild();
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NotifyingCollection<NavigatorCustomButton> CustomButtons { get; } = new NotifyingCollection<NavigatorCustomButton>();
        public bool ShowToolTips { get; set; }
        private NavigatorButtonsTextLocation textLocation = NavigatorButtonsTextLocation.Center;
        public NavigatorButtonsTextLocation TextLocation { get => textLocation; set { textLocation = value; Rebuild(); } }

        public string TextStringFormat
        {
            get => textStringFormat;
            set { textStringFormat = value ?? ""; label.Text = textStringFormat; }
        }

        private void PerformClick(NavigatorButtonBase button) => ButtonClick?.Invoke(this, new NavigatorButtonClickEventArgs(button));

        private void Rebuild()
        {
            bar.SuspendLayout();
            foreach (Control c in bar.Controls.Cast<Control>().ToList()) if (c != label) c.Dispose();
            bar.Controls.Clear();
            var buttons = Buttons.All.Cast<NavigatorButtonBase>().Concat(CustomButtons).Where(b => b.Visible).ToList();
            if (TextLocation == NavigatorButtonsTextLocation.Begin) bar.Controls.Add(label);
            foreach (var b in buttons)
            {
                var button = new Button { Text = b.GlyphText, Enabled = b.Enabled, Tag = b, AutoSize = true, FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) => PerformClick((NavigatorButtonBase)((Button)s).Tag);
                bar.Controls.Add(button);
            }
            if (TextLocation != NavigatorButtonsTextLocation.Begin && TextLocation != NavigatorButtonsTextLocation.None) bar.Controls.Add(label);
            bar.ResumeLayout();
        }
    }
}
