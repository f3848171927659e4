// Stands in for the PowerPoint interop's Presentation (COM automation of PowerPoint, not served):
// an opened .pptx that saves itself as PDF through the Aspose.Slides stand-in.
using System.IO;
using Aspose.Slides.Export;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Presentation
    {
        private readonly Aspose.Slides.Presentation presentation;

        internal Presentation(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                presentation = new Aspose.Slides.Presentation(stream);
            }
        }

        /// <summary>PDF is the one format the program saves in.</summary>
        public void SaveAs(string fileName, PpSaveAsFileType fileFormat, MsoTriState embedTrueTypeFonts)
        {
            presentation.Save(fileName, SaveFormat.Pdf);
        }

        public void Close()
        {
            presentation.Dispose();
        }
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsPDF
    }
}
