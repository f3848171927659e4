// Stands in for the DevExpress Rich Text Editor (XtraRichEdit.UI) library, which no registry
// serves: the controller that ties the rich edit bar items to their RichEditControl.
using System.ComponentModel;

namespace DevExpress.XtraRichEdit.UI
{
    public partial class RichEditBarController : Component, ISupportInitialize
    {
        public RichEditControl Control { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
