// Stands in for the PowerPoint interop's Presentations (COM automation of PowerPoint, not served).
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Presentations
    {
        /// <summary>Opens the file; the window and read-only flags have no meaning without PowerPoint.</summary>
        public Presentation Open(string fileName, MsoTriState readOnly, MsoTriState untitled, MsoTriState withWindow)
        {
            return new Presentation(fileName);
        }
    }
}
