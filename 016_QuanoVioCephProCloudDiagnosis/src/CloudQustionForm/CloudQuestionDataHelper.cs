using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NLog;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// Prepares a stage image for a cloud question: the online image takes the record's file,
    /// header and tracing, and a face photo leaves the machine with its eyes masked (the mosaic
    /// service finds them; the masking is done here).
    /// </summary>
    public class CloudQuestionDataHelper
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>The photos that show the patient's face.</summary>
        private static readonly ImageTypeEnum[] faceTypes =
        {
            ImageTypeEnum.Face, ImageTypeEnum.FaceSmile, ImageTypeEnum.FaceRight45,
            ImageTypeEnum.FaceLeft45, ImageTypeEnum.FaceRight, ImageTypeEnum.FaceLeft
        };

        /// <summary>
        /// Fills the online image from the stage file. A raw 2D image is the folder's single.raw
        /// with its header.xml, a DICOM one the folder's .dcm file; a face photo is replaced by its
        /// masked copy (the one the patient screen made, the service's, else the one
        /// mosaicHandler(source, target) lets the user draw), and keeps its own when none can be had.
        /// </summary>
        public void FileProcress(FileInfoVO file, ref OnlineImage onlineImage, PatientVO patient, Func<string, string, string> mosaicHandler)
        {
            onlineImage.ImageType = (ImageTypeEnum)file.Type;
            onlineImage.DataType = (FileGroup)(file.FileGroup ?? 0);
            onlineImage.PatientID = patient.Id;
            onlineImage.Thumbnail = file.Thumbnail;
            onlineImage.ImagePath = file.Path;
            if (file.FileIpsExpansionVO != null)
            {
                onlineImage.HistoryPath = file.FileIpsExpansionVO.HistoryPath;
                onlineImage.AutoSoftline = file.FileIpsExpansionVO.AutoSoftline;
                onlineImage.Is3D = file.FileIpsExpansionVO.Is3d == true;
                onlineImage.XSpacing = file.FileIpsExpansionVO.XSpacing ?? 0;
                onlineImage.YSpacing = file.FileIpsExpansionVO.YSpacing ?? 0;
            }
            if (onlineImage.DataType == FileGroup.Image2DAndRawFile)
            {
                onlineImage.ImagePath = Path.Combine(file.Path, "single.raw");
                onlineImage.HeaderPath = Path.Combine(file.Path, "header.xml");
            }
            else if (onlineImage.DataType == FileGroup.Image2DAndDcmFile)
            {
                onlineImage.ImagePath = Directory.GetFiles(file.Path, "*.dcm").FirstOrDefault();
            }
            else if (faceTypes.Contains(onlineImage.ImageType))
            {
                if (file.IsMosaic == true && File.Exists(file.LocalMosaicPath))
                {
                    onlineImage.ImagePath = file.LocalMosaicPath;
                    return;
                }
                Directory.CreateDirectory(tempPath);
                var target = Path.Combine(tempPath, "Mosaic" + Guid.NewGuid().ToString("N") + Path.GetExtension(file.Path));
                if (MosaicProcess(file.Path, target, file.Md5))
                {
                    onlineImage.ImagePath = target;
                }
                else if (mosaicHandler != null)
                {
                    mosaicHandler(file.Path, target);
                    if (File.Exists(target))
                    {
                        onlineImage.ImagePath = target;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the image with the eyes the mosaic service finds pixelated to targetPath; false
        /// when the service gives no answer. A photo in which it finds no eyes is copied as it is.
        /// </summary>
        public bool MosaicProcess(string sourcePath, string targetPath, string md5)
        {
            try
            {
                Directory.CreateDirectory(tempPath);
                var response = LvMosaicHelper.GetMosaicPoints(sourcePath, md5);
                if (response.State != 0)
                {
                    logger.Error("打码失败：" + response.Message);
                    return false;
                }
                using (var source = ImageUtils.ReadImageFile(sourcePath))
                using (var bitmap = new Bitmap(source))
                {
                    foreach (var point in response.Points ?? Enumerable.Empty<PointInfo>())
                    {
                        Pixelate(bitmap, new Rectangle(point.X, point.Y, point.Width, point.Height));
                    }
                    bitmap.Save(targetPath, Format(targetPath));
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "打码异常");
                return false;
            }
        }

        /// <summary>
        /// The image with its eyes pixelated, or null when the mosaic service gives no answer.
        /// </summary>
        public Image MosaicProcess(Image image, string extension, string md5)
        {
            Directory.CreateDirectory(tempPath);
            var source = Path.Combine(tempPath, Guid.NewGuid().ToString("N") + extension);
            var target = Path.Combine(tempPath, "Mosaic" + Path.GetFileName(source));
            image.Save(source, Format(source));
            try
            {
                return MosaicProcess(source, target, md5) ? ImageUtils.ReadImageFile(target) : null;
            }
            finally
            {
                File.Delete(source);
            }
        }

        /// <summary>Fills the area, in blocks of an eighth of its width, with each block's middle colour.</summary>
        private static void Pixelate(Bitmap bitmap, Rectangle area)
        {
            area.Intersect(new Rectangle(Point.Empty, bitmap.Size));
            int block = Math.Max(4, area.Width / 8);
            using (var g = Graphics.FromImage(bitmap))
            {
                for (int x = area.Left; x < area.Right; x += block)
                {
                    for (int y = area.Top; y < area.Bottom; y += block)
                    {
                        var cell = Rectangle.Intersect(new Rectangle(x, y, block, block), area);
                        using (var brush = new SolidBrush(bitmap.GetPixel(cell.X + cell.Width / 2, cell.Y + cell.Height / 2)))
                        {
                            g.FillRectangle(brush, cell);
                        }
                    }
                }
            }
        }

        private static ImageFormat Format(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png": return ImageFormat.Png;
                case ".bmp": return ImageFormat.Bmp;
                default: return ImageFormat.Jpeg;
            }
        }
    }
}
