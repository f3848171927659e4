/*
 * Wraps a file record for report display, exposing its id, formatted creation time and image-type
 * description. Only local records get a thumbnail, read from disk on first Screenshot access;
 * others return null.
 */
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.ReporterLib.Properties;
using System;
using System.Drawing;

namespace QuanoVio.CephPro.ReporterLib.Model
{
    public class ReportImage
    {
        private readonly FileInfoVO data;
        private readonly Lazy<Image> thumbnail;
        private readonly bool local;

        public ReportImage(FileInfoVO data, bool local)
        {
            this.local = local;
            this.data = data;
            if (local)
            {
                // Lazy defers the disk read until Screenshot is first read, then reuses that
                // image; non-local instances leave thumbnail null.
                this.thumbnail = new Lazy<Image>(() => LoadThumbnail(this.data));
            }
        }

        public FileInfoVO CephImage 
        {
            get => data;
        }

        private static Image LoadThumbnail(FileInfoVO cephProImage)
        {
            try
            {
                using (var image = Image.FromFile(cephProImage.Thumbnail, false))
                {
                    // Copying into a new Bitmap lets the file-backed image be disposed, releasing
                    // the file, while the copy stays usable.
                    return new Bitmap(image);
                }
            }
            catch (Exception)
            {
                // Any load failure falls back to the placeholder resource instead of throwing.
                return Resources.NoThumbnail;
            }
        }

        public string ImageUid => data.Id;

        public Image Screenshot
        {
            get
            {
                if (local)
                {
                    return thumbnail.Value;
                }

                return null;
            }
        }

        public string CreateTime => Convert.ToDateTime(data.Createtime).ToString("yyyy-MM-dd HH:mm:ss");

        public string ResliceName => ((ImageTypeEnum)data.Type).GetImageTypeDescription();
    }
}
