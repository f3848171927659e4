// Stands in for the DevExpress library (DevExpress.XtraEditors): the form and user control bases,
// WinForms Form and UserControl with an appearance, icon options and look-and-feel.
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            IconOptions.Changed += (s, e) =>
            {
                if (IconOptions.Icon != null) Icon = IconOptions.Icon;
                else if (IconOptions.Image is Bitmap b) Icon = System.Drawing.Icon.FromHandle(b.GetHicon());
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Scaled in size too, not only moved, when the window or control it sits in scales itself
        /// to its font, as .NET scales a user control (Mono moves it only).</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) =>
            base.ScaleControl(factor, specified == BoundsSpecified.Location ? BoundsSpecified.All : specified);
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>Message boxes: the WinForms MessageBox, returning the user's answer. Asked from a worker
    /// while a window of the program's is shown modally (a progress window), the box is shown on the thread
    /// of the program's windows, over the last one shown: from the worker's own thread it may come up under
    /// that window. A worker started just before its progress window is shown waits a moment for it.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(owner => MessageBox.Show(owner, HtmlText.Strip(text)));
        public static DialogResult Show(string text, string caption) => Show(owner => MessageBox.Show(owner, HtmlText.Strip(text), caption));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(owner => MessageBox.Show(owner, HtmlText.Strip(text), caption, buttons));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner => MessageBox.Show(owner, HtmlText.Strip(text), caption, buttons, icon));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Show(owner => MessageBox.Show(owner, HtmlText.Strip(text), caption, buttons, icon, defaultButton));
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon);

        private static DialogResult Show(Func<IWin32Window, DialogResult> show)
        {
            var windows = Forms().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed);
            if (windows == null || !windows.InvokeRequired) return show(null);
            for (int waited = 0; !Forms().Any(f => f.Modal && f.Visible); waited += 20)
            {
                if (waited >= 1000) return show(null);
                Thread.Sleep(20);
            }
            return (DialogResult)windows.Invoke(new Func<DialogResult>(() => show(Forms().LastOrDefault(f => f.Visible && !f.IsDisposed))));
        }

        /// <summary>The program's open windows; none while another thread changes them.</summary>
        private static Form[] Forms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return new Form[0]; }
        }
    }
}
