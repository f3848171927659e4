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
        /// <summary>Dots per inch at which the slides are drawn into the PDF.</summary>
        public float SufficientResolution { get; set; } = 150;
    }
}
