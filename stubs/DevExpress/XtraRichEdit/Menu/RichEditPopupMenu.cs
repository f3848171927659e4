// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the context menu of the RichEditControl (cut, copy, paste), shown unless a PopupMenuShowing
// handler sets it to null.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.Menu
{
    public class RichEditPopupMenu
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public RichEditPopupMenu(RichEditControl control)
        {
            var box = control.Box;
            strip.Items.Add("Cut", null, (s, e) => box.Cut()).Enabled = !box.ReadOnly;
            strip.Items.Add("Copy", null, (s, e) => box.Copy());
            strip.Items.Add("Paste", null, (s, e) => box.Paste()).Enabled = !box.ReadOnly;
        }

        public void Show(Control control, Point location) => strip.Show(control, location);
    }
}
