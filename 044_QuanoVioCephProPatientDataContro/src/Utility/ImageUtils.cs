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
        /// 读取图像文件，返回一份不占用文件的位图
        /// </summary>
        public static Bitmap ReadImageFile(string path)
        {
            using (var ms = new MemoryStream(File.ReadAllBytes(path)))
            using (var image = Image.FromStream(ms))
            {
                return new Bitmap(image);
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
    }
}
