// Stands in for the DevExpress Printing library (XtraPrinting.BarCode), which no registry serves:
// the QR code symbology. The code itself is made by ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace DevExpress.XtraPrinting.BarCode
{
    public enum QRCodeCompactionMode { AlphaNumeric, Numeric, Byte }

    public enum QRCodeVersion
    {
        AutoVersion, Version1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10
    }

    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }

    public abstract class BarCodeGeneratorBase
    {
        /// <summary>The code for text as a bitmap of about size x size pixels (null for no text).</summary>
        internal abstract Bitmap Render(string text, int size);
    }

    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeVersion Version { get; set; }
        public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.M;

        internal override Bitmap Render(string text, int size)
        {
            if (string.IsNullOrEmpty(text) || size <= 0) return null;
            var options = new QrCodeEncodingOptions { Width = size, Height = size, Margin = 1, CharacterSet = "UTF-8" };
            options.ErrorCorrection = ErrorCorrectionLevel == QRCodeErrorCorrectionLevel.L ? ZXing.QrCode.Internal.ErrorCorrectionLevel.L
                : ErrorCorrectionLevel == QRCodeErrorCorrectionLevel.Q ? ZXing.QrCode.Internal.ErrorCorrectionLevel.Q
                : ErrorCorrectionLevel == QRCodeErrorCorrectionLevel.H ? ZXing.QrCode.Internal.ErrorCorrectionLevel.H
                : ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
            return new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = options }.Write(text);
        }
    }
}
