// Stand-in for WrapperQRCodeImageClassify.LvQRCodeImageClassifier, a native classifier that no
// registry serves: it tells which pictures of a batch are QR code separator sheets and keeps the
// code's region. ZXing.Net finds the code: a picture is a sheet where ZXing finds a QR code in it,
// and the region is the code's points with a margin, its pixels kept for LvGetROIImage.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using ZXing;

namespace WrapperQRCodeImageClassify
{
    public class LvQRCodeImageClassifier
    {
        private readonly BarcodeReader reader = new BarcodeReader();
        /// <summary>The last sheet's code region: blue, green and red a pixel, rows without padding.</summary>
        private short[] roi = new short[0];
        private int roiWidth;
        private int roiHeight;

        public LvQRCodeImageClassifier()
        {
            reader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
            reader.Options.TryHarder = true;
        }

        /// <summary>True where ZXing finds a QR code in the picture; its region is kept.</summary>
        public bool LvClassifyQRCodeImage(string imagePath)
        {
            roi = new short[0];
            roiWidth = roiHeight = 0;
            using (var picture = new Bitmap(imagePath))
            {
                var result = reader.Decode(picture);
                if (result == null || result.ResultPoints.Length == 0)
                {
                    return false;
                }
                // The points are the centres of the finder patterns, 3.5 modules inside the code's
                // edges: half their span more on each side takes in the code and a quiet zone.
                float left = result.ResultPoints.Min(p => p.X), right = result.ResultPoints.Max(p => p.X);
                float top = result.ResultPoints.Min(p => p.Y), bottom = result.ResultPoints.Max(p => p.Y);
                float margin = Math.Max(right - left, bottom - top) / 2;
                var region = Rectangle.Intersect(new Rectangle(0, 0, picture.Width, picture.Height),
                    Rectangle.FromLTRB((int)(left - margin), (int)(top - margin), (int)Math.Ceiling(right + margin), (int)Math.Ceiling(bottom + margin)));
                using (var code = picture.Clone(region, PixelFormat.Format24bppRgb))
                {
                    var data = code.LockBits(new Rectangle(0, 0, code.Width, code.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    var row = new byte[code.Width * 3];
                    roi = new short[row.Length * code.Height];
                    for (int y = 0; y < code.Height; y++)
                    {
                        Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                        Array.Copy(Array.ConvertAll(row, b => (short)b), 0, roi, y * row.Length, row.Length);
                    }
                    code.UnlockBits(data);
                    roiWidth = code.Width;
                    roiHeight = code.Height;
                }
            }
            return true;
        }

        /// <summary>The width and height of the last sheet's code region (0 x 0 when none was found).</summary>
        public void LvGetROIDim(int[] dim)
        {
            dim[0] = roiWidth;
            dim[1] = roiHeight;
        }

        /// <summary>Copies the region's pixels into the buffer: three 16-bit samples a pixel, each holding a byte.</summary>
        public void LvGetROIImage(IntPtr image)
        {
            Marshal.Copy(roi, 0, image, roi.Length);
        }
    }
}
