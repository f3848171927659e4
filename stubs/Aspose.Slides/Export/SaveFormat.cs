// Stands in for Aspose.Slides' export formats and PDF options (not to be used).
namespace Aspose.Slides.Export
{
    public enum SaveFormat
    {
        Pptx,
        Pdf
    }

    public class PdfOptions
    {
        /// <summary>Dots per inch the pictures need at least; they go into the PDF as they are.</summary>
        public float SufficientResolution { get; set; } = 150;
    }
}
