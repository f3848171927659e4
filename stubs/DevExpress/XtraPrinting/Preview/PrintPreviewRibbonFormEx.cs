// Stands in for the DevExpress Printing library (XtraPrinting.Preview), which no registry serves:
// the print preview form. The printing system's pages are shown one under another; the ribbon's
// first page has the groups Print, Page Setup, Navigation, Zoom, Page Background, Export and Close.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewRibbonFormEx : XtraForm
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray
        };
        private PrintingSystem printingSystem;

        public PrintPreviewRibbonFormEx()
        {
            RibbonControl = new RibbonControl();
            var page = new RibbonPage("Print Preview");
            page.Groups.Add(Group("Print", "Print", (s, e) => printingSystem?.Print()));
            page.Groups.Add(Group("Page Setup", "Page Setup", (s, e) => { using (var d = new PageSetupDialog { PageSettings = new System.Drawing.Printing.PageSettings() }) d.ShowDialog(this); }));
            page.Groups.Add(new RibbonPageGroup("Navigation"));
            page.Groups.Add(new RibbonPageGroup("Zoom"));
            page.Groups.Add(new RibbonPageGroup("Page Background"));
            page.Groups.Add(Group("Export", "PDF File", (s, e) => ExportPdf()));
            page.Groups.Add(Group("Close", "Close Print Preview", (s, e) => Close()));
            Controls.Add(pages);
            Controls.Add(RibbonControl);
            RibbonControl.Pages.Add(page);
        }

        public RibbonControl RibbonControl { get; }

        public PrintingSystem PrintingSystem
        {
            get => printingSystem;
            set
            {
                printingSystem = value;
                ShowPages();
            }
        }

        private static RibbonPageGroup Group(string text, string caption, ItemClickEventHandler click)
        {
            var item = new BarButtonItem { Caption = caption };
            item.ItemClick += click;
            var group = new RibbonPageGroup(text);
            group.ItemLinks.Add(item);
            return group;
        }

        private void ShowPages()
        {
            foreach (Control c in pages.Controls) c.Dispose();
            pages.Controls.Clear();
            if (printingSystem == null) return;
            foreach (var bmp in printingSystem.Pages)
                pages.Controls.Add(new PictureBox { Image = bmp, Size = bmp.Size, Margin = new Padding(8) });
        }

        private void ExportPdf()
        {
            using (var dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", DefaultExt = "pdf" })
                if (dialog.ShowDialog(this) == DialogResult.OK) printingSystem?.ExportToPdf(dialog.FileName);
        }
    }
}
