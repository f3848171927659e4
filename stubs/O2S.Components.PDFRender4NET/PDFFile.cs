// Stands in for O2S.Components.PDFRender4NET's PDFFile (a PDF renderer, not served): it hands the
// rendering on to Docnet.Core (pdfium) and returns each page as a bitmap on a white background.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        private readonly string path;

        private PDFFile(string path)
        {
            this.path = path;
            using (var reader = DocLib.Instance.GetDocReader(path, new PageDimensions(1.0)))
            {
                PageCount = reader.GetPageCount();
            }
        }

        public int PageCount { get; }

        public static PDFFile Open(string pdfPath)
        {
            return new PDFFile(pdfPath);
        }

        /// <summary>The page (0-based) at the given resolution in dots per inch.</summary>
        public Bitmap GetPageImage(int pageIndex, float dpi)
        {
            using (var reader = DocLib.Instance.GetDocReader(path, new PageDimensions(dpi / 72.0)))
            using (var page = reader.GetPageReader(pageIndex))
            {
                int width = page.GetPageWidth(), height = page.GetPageHeight();
                var bgra = page.GetImage();
                var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                var row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // pdfium leaves the paper transparent: each pixel is laid over white.
                        int i = (y * width + x) * 4, alpha = bgra[i + 3];
                        for (int c = 0; c < 3; c++)
                        {
                            row[x * 3 + c] = (byte)((bgra[i + c] * alpha + 255 * (255 - alpha)) / 255);
                        }
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
                }
                bitmap.UnlockBits(data);
                return bitmap;
            }
        }

        public void Dispose()
        {
        }
    }
}
