// Stands in for Aspose.Slides' Presentation (not to be used): a .pptx held in memory through
// DocumentFormat.OpenXml, saved as .pptx or as PDF (by PDFsharp).
using System;
using System.IO;
using Aspose.Slides.Export;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Aspose.Slides
{
    public class Presentation : IDisposable
    {
        private readonly PresentationDocument document;

        /// <summary>Reads the whole stream; the presentation is then edited in memory.</summary>
        public Presentation(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            document = PresentationDocument.Open(copy, true);
            Slides = new SlideCollection(document.PresentationPart);
            Images = new ImageCollection();
        }

        public SlideCollection Slides { get; }

        public ImageCollection Images { get; }

        public void Save(string fname, SaveFormat format)
        {
            Save(fname, format, null);
        }

        /// <summary>As PDF, each slide becomes one page of its size, its shapes drawn on it (text as text).</summary>
        public void Save(string fname, SaveFormat format, PdfOptions options)
        {
            if (format == SaveFormat.Pptx)
            {
                document.Clone(fname).Dispose();
                return;
            }
            var size = document.PresentationPart.Presentation.SlideSize;
            using (var pdf = new PdfDocument())
            {
                foreach (Slide slide in Slides)
                {
                    var page = pdf.AddPage();
                    page.Width = XUnit.FromPoint(size.Cx / Shape.EmuPerPoint);
                    page.Height = XUnit.FromPoint(size.Cy / Shape.EmuPerPoint);
                    using (var gfx = XGraphics.FromPdfPage(page))
                    {
                        SlideRenderer.Draw(gfx, slide.Part);
                    }
                }
                pdf.Save(fname);
            }
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }
}
