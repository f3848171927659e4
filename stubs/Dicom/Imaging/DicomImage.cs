// Stands in for fo-dicom's DicomImage: renders a frame to a 32-bit Bitmap. Grayscale goes through
// the rescale slope and intercept and the dataset's first window (center/width), or, with none,
// a window over the frame's whole range; MONOCHROME1 is inverted. 8-bit RGB is drawn as it is.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Dicom.Imaging.Render;

namespace Dicom.Imaging
{
    public class DicomImage
    {
        private readonly DicomDataset dataset;
        private readonly int frame;

        public DicomImage(DicomDataset dataset, int frame = 0)
        {
            this.dataset = dataset;
            this.frame = frame;
        }

        public IImage RenderImage(int frame = 0)
        {
            var pixelData = DicomPixelData.Create(dataset);
            var index = frame == 0 ? this.frame : frame;
            int width = pixelData.Width, height = pixelData.Height;
            var bgra = new byte[width * height * 4];
            if (pixelData.SamplesPerPixel == 3 && pixelData.BitsAllocated == 8)
            {
                var rgb = pixelData.GetFrame(index);
                for (var i = 0; i < width * height; i++)
                {
                    bgra[i * 4] = rgb[i * 3 + 2];
                    bgra[i * 4 + 1] = rgb[i * 3 + 1];
                    bgra[i * 4 + 2] = rgb[i * 3];
                    bgra[i * 4 + 3] = 255;
                }
            }
            else
            {
                var values = Samples(PixelDataFactory.Create(pixelData, index));
                var slope = dataset.Get(DicomTag.RescaleSlope, 1.0);
                var intercept = dataset.Get(DicomTag.RescaleIntercept, 0.0);
                for (var i = 0; i < values.Length; i++) values[i] = values[i] * slope + intercept;
                double center, windowWidth;
                if (dataset.Contains(DicomTag.WindowCenter) && dataset.Contains(DicomTag.WindowWidth))
                {
                    center = dataset.Get<double>(DicomTag.WindowCenter);
                    windowWidth = dataset.Get<double>(DicomTag.WindowWidth);
                }
                else
                {
                    double min = values.Length == 0 ? 0 : values.Min(), max = values.Length == 0 ? 0 : values.Max();
                    windowWidth = max - min + 1;
                    center = min + windowWidth / 2;
                }
                var invert = pixelData.PhotometricInterpretation.Trim() == "MONOCHROME1";
                for (var i = 0; i < values.Length; i++)
                {
                    var gray = Window(values[i], center, Math.Max(windowWidth, 1));
                    if (invert) gray = (byte)(255 - gray);
                    bgra[i * 4] = bgra[i * 4 + 1] = bgra[i * 4 + 2] = gray;
                    bgra[i * 4 + 3] = 255;
                }
            }
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            var bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (var y = 0; y < height; y++)
                Marshal.Copy(bgra, y * width * 4, bits.Scan0 + y * bits.Stride, width * 4);
            bitmap.UnlockBits(bits);
            return new RenderedImage(bitmap);
        }

        /// <summary>The linear VOI function of PS3.3 C.11.2.1.2, to 0..255.</summary>
        private static byte Window(double x, double center, double width)
        {
            if (x <= center - 0.5 - (width - 1) / 2) return 0;
            if (x > center - 0.5 + (width - 1) / 2) return 255;
            return (byte)Math.Round(((x - (center - 0.5)) / (width - 1) + 0.5) * 255);
        }

        private static double[] Samples(IPixelData pixels)
        {
            if (pixels is GrayscalePixelDataU8 u8) return u8.Data.Select(v => (double)v).ToArray();
            if (pixels is GrayscalePixelDataU16 u16) return u16.Data.Select(v => (double)v).ToArray();
            if (pixels is GrayscalePixelDataS16 s16) return s16.Data.Select(v => (double)v).ToArray();
            if (pixels is GrayscalePixelDataU32 u32) return u32.Data.Select(v => (double)v).ToArray();
            return ((GrayscalePixelDataS32)pixels).Data.Select(v => (double)v).ToArray();
        }

        private class RenderedImage : IImage
        {
            private readonly Image image;

            public RenderedImage(Image image)
            {
                this.image = image;
            }

            public T As<T>() => (T)(object)image;
        }
    }
}
