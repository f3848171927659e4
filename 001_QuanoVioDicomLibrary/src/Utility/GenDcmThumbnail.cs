/*
 * Renders a DICOM file to an image and saves a scaled thumbnail beside it, named thumbnail.jpg or
 * after a series UID; both Process overloads share GetThumbnailDicomImage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Dicom;
using DicomImage = Dicom.Imaging.DicomImage;

namespace QuanoVio.DicomLibrary.Utility

{
    public class GenDcmThumbnail
    {
        #region 生成缩略图

        public static void Process(string filepath)
        {
            var bitmap = GetThumbnailDicomImage(filepath);
            if (bitmap != null)
            {
                var imgOutputPath = Path.Combine(Path.GetDirectoryName(filepath), "thumbnail.jpg");
                using (bitmap)
                    bitmap.Save(imgOutputPath);
            }
        }

        public static void Process(string filepath, string seriesUID)
        {
            // The UID becomes a file name, so an empty value, or one with directory parts that
            // Path.GetFileName would change, is rejected before any rendering.
            if (string.IsNullOrEmpty(seriesUID) || Path.GetFileName(seriesUID) != seriesUID)
                throw new ArgumentException("Invalid series UID for file name", nameof(seriesUID));
            var bitmap = GetThumbnailDicomImage(filepath);
            if (bitmap != null)
            {
                var imgOutputPath = Path.Combine(Path.GetDirectoryName(filepath), seriesUID + ".jpg");
                using (bitmap)
                    bitmap.Save(imgOutputPath);
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="filepath">Dicom文件详细路径</param>
        /// <returns></returns>
        private static Image GetThumbnailDicomImage(string filepath)
        {
            Image bitmap = new DicomImage(DicomFile.Open(filepath).Dataset).RenderImage().As<Image>();
            int outputHeight, outputWidth, maxLength = 256;
            // Images under 256 pixels on both sides are returned unscaled; otherwise the longer
            // side becomes 256 and the other is scaled with integer division, e.g. 1000 by 600
            // gives 256 by 153.
            if (bitmap.Width < maxLength && bitmap.Height < maxLength) return bitmap;
            if (bitmap.Height > bitmap.Width)
            {
                outputHeight = maxLength;
                outputWidth = bitmap.Width * outputHeight / bitmap.Height;
            }
            else
            {
                outputWidth = maxLength;
                outputHeight = bitmap.Height * outputWidth / bitmap.Width;
            }

            // The full-size render is disposed once the thumbnail is made.
            using (bitmap)
                return bitmap.GetThumbnailImage(outputWidth, outputHeight, null, IntPtr.Zero);
        }

        #endregion
    }
}
