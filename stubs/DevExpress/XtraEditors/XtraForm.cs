// Stands in for the DevExpress library (DevExpress.XtraEditors): the form and user control bases,
// WinForms Form and UserControl with an appearance, icon options and look-and-feel.
using System.Drawing;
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
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>Message boxes: the WinForms MessageBox, returning the user's answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(HtmlText.Strip(text));
        public static DialogResult Show(string text, string caption) => MessageBox.Show(HtmlText.Strip(text), caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(HtmlText.Strip(text), caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(HtmlText.Strip(text), caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(HtmlText.Strip(text), caption, buttons, icon, defaultButton);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(HtmlText.Strip(text), caption, buttons, icon);
    }
}
