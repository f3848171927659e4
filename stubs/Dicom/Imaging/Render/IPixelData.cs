// Stands in for fo-dicom's IPixelData: one frame's samples.
namespace Dicom.Imaging.Render
{
    public interface IPixelData
    {
        int Width { get; }
        int Height { get; }
    }
}
