using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephPro.Utility
{
    /// <summary>
    /// 图像工具：文件的哈希值与缩略图
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// 文件内容的 MD5（32 位小写，文件不存在时为空）；文件夹（如 CT 序列）取其下各文件按路径排序后依次连接的内容的 MD5
        /// </summary>
        /// <param name="path">文件或文件夹路径</param>
        public static string GetHashString(string path)
        {
            if (!Directory.Exists(path))
            {
                return MD5Helper.MD5File(path);
            }
            using (var md5 = MD5.Create())
            {
                foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    var bytes = File.ReadAllBytes(file);
                    md5.TransformBlock(bytes, 0, bytes.Length, null, 0);
                }
                md5.TransformFinalBlock(new byte[0], 0, 0);
                return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// 生成缩略图：宽 480（小图不放大），按缩略图路径的扩展名保存，文件夹不存在时创建
        /// </summary>
        /// <param name="sourceImagePath">原图片路径</param>
        /// <param name="thumbnailPath">缩略图路径</param>
        public static void GetThumbnailImage(string sourceImagePath, string thumbnailPath)
        {
            Bitmap source;
            using (var stream = new MemoryStream(File.ReadAllBytes(sourceImagePath)))
            {
                source = new Bitmap(stream);
            }
            using (source)
            using (var thumbnail = GetThumbnailImage(source, 480))
            {
                var dir = Path.GetDirectoryName(thumbnailPath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                var ext = Path.GetExtension(thumbnailPath).ToLowerInvariant();
                var format = ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg;
                thumbnail.Save(thumbnailPath, format);
            }
        }

        /// <summary>
        /// 按宽度等比缩放的缩略图（宽度不超过原图）
        /// </summary>
        /// <param name="image">原图</param>
        /// <param name="width">缩略图宽度</param>
        public static Bitmap GetThumbnailImage(Image image, int width)
        {
            width = Math.Min(width, image.Width);
            int height = Math.Max(1, (int)Math.Round((double)image.Height * width / image.Width));
            var thumbnail = new Bitmap(width, height);
            using (var g = Graphics.FromImage(thumbnail))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return thumbnail;
        }

        /// <summary>
        /// 按指定尺寸生成缩略图：长边不超过 size（小图不放大），EXIF 方向摆正，按目标扩展名保存；失败返回 false
        /// </summary>
        public static bool GetThumbnailImageBySpecifySize(string sourceImagePath, string thumbnailPath, int size)
        {
            try
            {
                using (var source = OrientationImage(ReadImageFile(sourceImagePath)))
                {
                    var width = source.Width >= source.Height ? Math.Min(size, source.Width) : source.Width * Math.Min(size, source.Height) / source.Height;
                    using (var thumbnail = GetThumbnailImage(source, Math.Max(1, width)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(thumbnailPath)));
                        thumbnail.Save(thumbnailPath, GetImageFormat(thumbnailPath));
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取图片，不锁定文件；文件不存在或不是图片时返回 null
        /// </summary>
        public static Bitmap ReadImageFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            try
            {
                // The bitmap reads from the stream while it lives, so the stream stays open.
                return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// 按 EXIF 方向（0x0112）把图片转正，并去掉该标记；返回同一图片
        /// </summary>
        public static Image OrientationImage(Image image)
        {
            if (image == null || !image.PropertyIdList.Contains(0x0112))
            {
                return image;
            }
            var flips = new[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate180FlipX,
                RotateFlipType.Rotate90FlipX, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate270FlipNone };
            int orientation = BitConverter.ToUInt16(image.GetPropertyItem(0x0112).Value, 0);
            if (orientation >= 1 && orientation <= 8)
            {
                image.RotateFlip(flips[orientation - 1]);
            }
            image.RemovePropertyItem(0x0112);
            return image;
        }

        /// <summary>
        /// 加文字水印，返回新图片（原图不变）；文字在右下角，isCenter 时居中。image 为 null 时返回 null
        /// </summary>
        public static Image SetImageWaterMark(Image image, string text, Color color, int fontSize = 18, bool isCenter = false)
        {
            if (image == null)
            {
                return null;
            }
            var result = new Bitmap(image.Width, image.Height);
            using (var g = Graphics.FromImage(result))
            using (var font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(color))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
                var textSize = g.MeasureString(text, font);
                var x = isCenter ? (image.Width - textSize.Width) / 2 : image.Width - textSize.Width - fontSize;
                var y = isCenter ? (image.Height - textSize.Height) / 2 : image.Height - textSize.Height - fontSize;
                g.DrawString(text, font, brush, Math.Max(0, x), Math.Max(0, y));
            }
            return result;
        }

        /// <summary>
        /// 旋转或翻转图片文件并保存到 destPath（可与源文件相同）：按目标扩展名的格式，keepFormat 时按原图格式
        /// </summary>
        public static void ImageRotate(string sourcePath, string destPath, RotateFlipType rotateFlipType, bool keepFormat = false)
        {
            using (var image = ReadImageFile(sourcePath))
            {
                var format = keepFormat ? image.RawFormat : GetImageFormat(destPath);
                image.RotateFlip(rotateFlipType);
                image.Save(destPath, format);
            }
        }

        /// <summary>
        /// 按扩展名判断是否图片文件
        /// </summary>
        public static bool IsImage(string path)
        {
            var ext = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
            return new[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" }.Contains(ext);
        }

        private static ImageFormat GetImageFormat(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png": return ImageFormat.Png;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Jpeg;
            }
        }
    }
}
