// Stands in for fo-dicom's IByteBuffer: the bytes of an element's value.
namespace Dicom.IO.Buffer
{
    public interface IByteBuffer
    {
        byte[] Data { get; }
    }
}
