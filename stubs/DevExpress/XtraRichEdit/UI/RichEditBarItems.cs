// Stands in for the DevExpress Rich Text Editor (XtraRichEdit.UI) library, which no registry
// serves: bar items that run rich edit commands on the controller's RichEditControl.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI
{
    public partial class RichEditBarController
    {
        public void AddItem(RichEditCommandBarButtonItem item) => item.Controller = this;

        public void AddRange(RichEditCommandBarButtonItem[] items)
        {
            foreach (var item in items) AddItem(item);
        }
    }

    public abstract class RichEditCommandBarButtonItem : BarButtonItem
    {
        protected RichEditCommandBarButtonItem()
        {
            // runs after the other ItemClick handlers, which may prepare the command (file names)
            ItemClick += (s, e) =>
            {
                var control = RichEditControl;
                if (control != null && control.IsHandleCreated) control.BeginInvoke(new System.Action(() => Run(control)));
                else if (control != null) Run(control);
            };
        }

        internal RichEditBarController Controller { get; set; }

        public RichEditControl RichEditControl => Controller?.Control;

        protected abstract void Run(RichEditControl control);
    }

    /// <summary>Asks for a colour and runs ChangePageColor through the control's command factory service.</summary>
    public class ChangePageColorItem : RichEditCommandBarButtonItem
    {
        /// <summary>The named colour with the picked value, as a palette gives it (else the value).</summary>
        private static Color Named(Color c)
        {
            foreach (KnownColor k in System.Enum.GetValues(typeof(KnownColor)))
            {
                var known = Color.FromKnownColor(k);
                if (!known.IsSystemColor && known.ToArgb() == c.ToArgb()) return known;
            }
            return c;
        }

        protected override void Run(RichEditControl control)
        {
            using (var dialog = new ColorDialog { Color = control.Document.PageBackColor.IsEmpty ? Color.White : control.Document.PageBackColor })
                if (dialog.ShowDialog() == DialogResult.OK)
                    control.ExecuteCommand(RichEditCommandId.ChangePageColor, Named(dialog.Color));
        }
    }

    /// <summary>Saves the document under a name the user picks, starting from the save options' names.</summary>
    public class FileSaveAsItem : RichEditCommandBarButtonItem
    {
        protected override void Run(RichEditControl control)
        {
            var options = control.Options.DocumentSaveOptions;
            using (var dialog = new SaveFileDialog { Filter = "Word Document (*.docx)|*.docx", DefaultExt = "docx" })
            {
                dialog.FileName = string.IsNullOrEmpty(options.CurrentFileName) ? options.DefaultFileName : options.CurrentFileName;
                if (dialog.ShowDialog() == DialogResult.OK)
                    control.SaveDocument(dialog.FileName, DocumentFormat.OpenXml);
            }
        }
    }

    /// <summary>Header editing: the plain view shows the body only, so the item has nothing to open.</summary>
    public class EditPageHeaderItem : RichEditCommandBarButtonItem
    {
        protected override void Run(RichEditControl control) { }
    }
}
