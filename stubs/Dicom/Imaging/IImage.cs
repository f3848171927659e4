// Stands in for fo-dicom's IImage: a rendered frame, handed on as a System.Drawing image.
namespace Dicom.Imaging
{
    public interface IImage
    {
        T As<T>();
    }
}
