using System.Drawing;
using System.IO;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephPro.Utility
{
    /// <summary>
    /// 图像文件工具
    /// </summary>
    public class ImageUtils
    {
        /// <summary>
        /// 文件的哈希（小写的 MD5；文件不存在时为空串）
        /// </summary>
        public static string GetHashString(string filePath)
        {
            return MD5Helper.MD5File(filePath);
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
    }
}
