// Stands in for the DevExpress Printing library (XtraPrinting), which no registry serves: the
// printing system, the component link and the PDF export options. A link asks its printable
// component for a PDF; the printing system keeps it and renders its pages (Docnet.Core) for the
// preview and for printing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;

namespace DevExpress.XtraPrinting
{
    public enum PdfJpegImageQuality { Lowest = 10, Low = 25, Medium = 50, High = 75, Highest = 100 }

    public class PdfDocumentOptions
    {
        public string Author { get; set; }
        public string Title { get; set; }
    }

    public class PdfExportOptions
    {
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
        public bool Compressed { get; set; } = true;
        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;
    }

    /// <summary>A component that can be printed: it writes itself as PDF.</summary>
    public interface IPrintable
    {
        void ExportToPdf(Stream stream, PdfExportOptions options);
    }

    public class PrintingSystem : Component
    {
        private readonly List<Bitmap> pages = new List<Bitmap>();

        /// <summary>The PDF the last CreateDocument made, or null.</summary>
        internal byte[] Pdf { get; private set; }

        public event EventHandler DocumentChanged;

        internal IReadOnlyList<Bitmap> Pages
        {
            get
            {
                if (pages.Count == 0 && Pdf != null) RenderPages();
                return pages;
            }
        }

        internal void SetDocument(byte[] pdf)
        {
            Pdf = pdf;
            foreach (var p in pages) p.Dispose();
            pages.Clear();
            DocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Renders every page at 96 dpi.</summary>
        private void RenderPages()
        {
            using (var reader = DocLib.Instance.GetDocReader(Pdf, new PageDimensions(1.3333)))
                for (int i = 0; i < reader.GetPageCount(); i++)
                    using (var page = reader.GetPageReader(i))
                        pages.Add(ToBitmap(page.GetImage(), page.GetPageWidth(), page.GetPageHeight()));
        }

        internal static Bitmap ToBitmap(byte[] bgra, int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int row = 0; row < height; row++)
                Marshal.Copy(bgra, row * width * 4, data.Scan0 + row * data.Stride, width * 4);
            bmp.UnlockBits(data);
            // pdfium leaves the paper transparent: put it on white
            var white = new Bitmap(width, height);
            using (var g = Graphics.FromImage(white))
            {
                g.Clear(Color.White);
                g.DrawImage(bmp, 0, 0, width, height);
            }
            bmp.Dispose();
            return white;
        }

        /// <summary>Prints the pages on the default printer.</summary>
        public void Print()
        {
            int next = 0;
            using (var doc = new PrintDocument())
            {
                doc.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawImage(Pages[next], e.MarginBounds);
                    e.HasMorePages = ++next < Pages.Count;
                };
                if (Pages.Count > 0) doc.Print();
            }
        }

        public void ExportToPdf(string filePath)
        {
            if (Pdf != null) File.WriteAllBytes(filePath, Pdf);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var p in pages) p.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() { }

        public PrintableComponentLink(PrintingSystem ps)
        {
            PrintingSystem = ps;
        }

        public PrintingSystem PrintingSystem { get; set; }

        public IPrintable Component { get; set; }

        /// <summary>Has the component write itself into the printing system.</summary>
        public void CreateDocument()
        {
            if (Component == null || PrintingSystem == null) return;
            using (var ms = new MemoryStream())
            {
                Component.ExportToPdf(ms, new PdfExportOptions());
                PrintingSystem.SetDocument(ms.ToArray());
            }
        }

        public void CreateDocument(PrintingSystem ps)
        {
            PrintingSystem = ps;
            CreateDocument();
        }
    }
}
