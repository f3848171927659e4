/*
 * Adds a QR flag and QR text to the file record, and hides the base Clone so it returns QRImage
 * directly.
 */
namespace QuanoVio.CephNex.EntityVO
{
    public class QRImage: FileInfoVO
    {
        /// <summary>
        /// 是否是二维码图片
        /// </summary>
        public bool IsQRCode { get; set; }

        /// <summary>
        /// 二维码内容
        /// </summary>
        public string QRCode { get; set; }

        public new QRImage Clone()
        {
            return MemberwiseClone() as QRImage;
        }

    }


}
