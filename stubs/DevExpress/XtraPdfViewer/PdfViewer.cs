// Stands in for the DevExpress PDF Viewer (XtraPdfViewer), which no registry serves: the pages of
// a PDF file are rendered with Docnet.Core (pdfium) and shown one under another in a scrolling
// panel. The file is read into memory, so it is not held open while shown.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Docnet.Core;
using Docnet.Core.Models;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfNavigationPaneVisibility { Default, Visible, Collapsed, Expanded, Hidden }

    public enum PdfZoomMode { Custom, ActualSize, PageLevel, FitToWidth, FitToVisible }

    /// <summary>The viewer's context menu (zoom modes); DisposeManager removes it.</summary>
    public class PdfViewerMenuManager
    {
        private readonly PdfViewer viewer;
        internal PdfViewerMenuManager(PdfViewer viewer) { this.viewer = viewer; }

        public void DisposeManager()
        {
            viewer.Pages.ContextMenuStrip?.Dispose();
            viewer.Pages.ContextMenuStrip = null;
        }
    }

    public class PdfViewer : Control
    {
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray
        };
        private byte[] document;

        public PdfViewer()
        {
            Controls.Add(pages);
            MenuManager = new PdfViewerMenuManager(this);
            var menu = new ContextMenuStrip();
            foreach (var mode in new[] { PdfZoomMode.ActualSize, PdfZoomMode.PageLevel, PdfZoomMode.FitToWidth })
                menu.Items.Add(mode.ToString(), null, (s, e) => { ZoomMode = mode; ShowPages(); });
            pages.ContextMenuStrip = menu;
        }

        internal FlowLayoutPanel Pages => pages;

        public PdfViewerMenuManager MenuManager { get; }

        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }
        public bool ReadOnly { get; set; }
        public PdfZoomMode ZoomMode { get; set; } = PdfZoomMode.PageLevel;

        /// <summary>The file shown, or null.</summary>
        public string DocumentFilePath { get; private set; }

        public void LoadDocument(string path)
        {
            document = File.ReadAllBytes(path);
            DocumentFilePath = path;
            ShowPages();
        }

        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            document = ms.ToArray();
            ShowPages();
        }

        public void CloseDocument()
        {
            document = null;
            DocumentFilePath = null;
            ClearPages();
        }

        /// <summary>Removes the pages shown; each page's box goes before its picture, so that no
        /// paint still queued for it draws a disposed picture.</summary>
        private void ClearPages()
        {
            var shown = pages.Controls.OfType<PictureBox>().ToList();
            pages.Controls.Clear();
            foreach (var box in shown)
            {
                box.Dispose();
                box.Image?.Dispose();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (document != null && ZoomMode != PdfZoomMode.ActualSize) ShowPages();
        }

        /// <summary>Renders each page to fit the width (PageLevel: the whole page in view). Docnet
        /// fits a page by its shorter and longer sides, whatever its orientation, so each page's
        /// scale is worked out here from its own width and height.</summary>
        private void ShowPages()
        {
            ClearPages();
            if (document == null) return;
            int w = Math.Max(100, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 12);
            int h = ZoomMode == PdfZoomMode.PageLevel ? Math.Max(100, ClientSize.Height - 12) : int.MaxValue;
            using (var sizes = DocLib.Instance.GetDocReader(document, new PageDimensions(1.0)))
                for (int i = 0; i < sizes.GetPageCount(); i++)
                {
                    double scale;
                    using (var size = sizes.GetPageReader(i))
                        scale = ZoomMode == PdfZoomMode.ActualSize ? 1.3333 : Math.Min((double)w / size.GetPageWidth(), (double)h / size.GetPageHeight());
                    using (var reader = DocLib.Instance.GetDocReader(document, new PageDimensions(scale)))
                    using (var page = reader.GetPageReader(i))
                    {
                        var bmp = PrintingSystem.ToBitmap(page.GetImage(), page.GetPageWidth(), page.GetPageHeight());
                        pages.Controls.Add(new PictureBox { Image = bmp, Size = bmp.Size, Margin = new Padding(6) });
                    }
                }
        }
    }
}
