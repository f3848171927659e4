using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using QuanoVio.CephPro.Utility;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.Serialize;

namespace QuanoVio.ImageUtility
{
    /// <summary>
    /// 数据项的缩略图（thumbnail.jpg）和位图
    /// </summary>
    public static class ThumbnailHelper
    {
        /// <summary>
        /// Writes thumbnail.jpg in the item's folder: from the first file of a DICOM series, or
        /// from raw data's picture. Nothing is written when the folder holds no data.
        /// </summary>
        public static void GenThumbnail(ItemPathBase itemPath)
        {
            if (itemPath is DcmItemPath dcmItemPath)
            {
                var file = dcmItemPath.DcmFiles.FirstOrDefault();
                if (file != null) GenDcmThumbnail.Process(file);
                return;
            }
            using (var bitmap = GenBitmap((ImageItemPath)itemPath))
            {
                if (bitmap == null) return;
                using (var thumbnail = ImageUtils.GetThumbnailImage(bitmap, 256))
                {
                    thumbnail.Save(itemPath.ThumbnailFile, ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>
        /// The picture of raw data: its middle slice, the samples between HistMin and HistMax as
        /// grey levels (the whole range of the slice when the header gives none). Null without
        /// header.xml or readable data.
        /// </summary>
        public static Bitmap GenBitmap(ImageItemPath itemPath)
        {
            if (!File.Exists(itemPath.HeaderFile)) return null;
            var header = LvXmlSerializer.Deserialize<LvImageHeader>(itemPath.HeaderFile);
            var data = LVData2DcmHelper.LoadInt16DataFromXMLHeader(itemPath.HeaderFile);
            if (data == IntPtr.Zero) return null;
            try
            {
                int count = header.nx * header.ny;
                var samples = new short[count];
                Marshal.Copy(new IntPtr(data.ToInt64() + (long)(header.nz / 2) * count * sizeof(short)), samples, 0, count);
                // The loader has shifted every sample down by 1000.
                float min = header.HistMin - 1000, max = header.HistMax - 1000;
                if (max <= min)
                {
                    min = samples.Min();
                    max = samples.Max() + 1;
                }
                var pixels = new int[count];
                for (int i = 0; i < count; i++)
                {
                    var grey = (int)Math.Max(0, Math.Min(255, (samples[i] - min) * 255 / (max - min)));
                    pixels[i] = grey * 0x010101;
                }
                var bitmap = new Bitmap(header.nx, header.ny, PixelFormat.Format32bppRgb);
                var bits = bitmap.LockBits(new Rectangle(0, 0, header.nx, header.ny), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                Marshal.Copy(pixels, 0, bits.Scan0, count);
                bitmap.UnlockBits(bits);
                return bitmap;
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }
    }
}
