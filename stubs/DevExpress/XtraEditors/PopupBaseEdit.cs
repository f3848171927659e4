// Stands in for the DevExpress library (DevExpress.XtraEditors): an editor whose drop-down button
// opens a popup (a ToolStripDropDown hosting the list, calendar or grid the editor chooses from).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor with a popup window.</summary>
    public interface IPopupControl
    {
        Control PopupWindow { get; }
    }

    public class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        private ToolStripDropDown dropDown;

        public PopupBaseEdit()
        {
            TextBox.Click += (s, e) => { if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && !IsPopupOpen) ShowPopup(); };
            TextBox.KeyDown += (s, e) =>
            {
                if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
            };
            Disposed += (s, e) => dropDown?.Dispose();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public event ClosedEventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        /// <summary>The window the popup is shown in, while it is open.</summary>
        public Control PopupWindow => dropDown;

        /// <summary>The control the popup shows; null for no popup.</summary>
        protected virtual Control CreatePopupControl() => null;

        /// <summary>Whether the popup's control is dropped with it (not a panel the form owns).</summary>
        protected virtual bool DisposesPopupControl => true;

        /// <summary>Called as the popup closes, before Closed is raised.</summary>
        protected virtual void OnPopupClosing() { }

        public void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var content = CreatePopupControl();
            if (content == null) return;
            var size = Properties.PopupFormSize;
            content.Size = new Size(size.Width > 0 ? size.Width : Math.Max(Width, content.Width), size.Height > 0 ? size.Height : content.Height);
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            // The last popup, closed, goes now: Mono's message loop keeps a popup closed by a pick as its
            // keyboard capture until the next click, and a disposed one there ends the program.
            dropDown?.Dispose();
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = Properties.CloseOnOuterMouseClick };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) =>
            {
                OnPopupClosing();
                if (!DisposesPopupControl) { content.Visible = false; content.Parent = null; }
                Properties.RaiseClosed(this);
            };
            dropDown.Show(this, new Point(0, Height));
            Properties.RaisePopup(this);
        }

        public void ClosePopup()
        {
            if (IsPopupOpen) dropDown.Close();
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                return;
            }
            base.OnClickButton(button);
        }
    }
}
