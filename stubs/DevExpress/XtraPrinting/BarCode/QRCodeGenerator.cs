// Stands in for the DevExpress Printing library (XtraPrinting.BarCode), which no registry serves:
// the QR code symbology settings the designer gives a BarCodeControl.
namespace DevExpress.XtraPrinting.BarCode
{
    public enum QRCodeCompactionMode { AlphaNumeric, Numeric, Byte }

    public enum QRCodeVersion
    {
        AutoVersion, Version1, Version2, Version3, Version4, Version5, Version6, Version7, Version8, Version9, Version10
    }

    public abstract class BarCodeGeneratorBase { }

    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeVersion Version { get; set; }
    }
}
