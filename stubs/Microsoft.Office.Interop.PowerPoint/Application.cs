// Stands in for the PowerPoint interop's Application (COM automation of PowerPoint, not served):
// no PowerPoint runs; the presentations it opens are read by the Aspose.Slides stand-in.
namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        public Presentations Presentations { get; } = new Presentations();

        public void Quit()
        {
        }
    }
}
