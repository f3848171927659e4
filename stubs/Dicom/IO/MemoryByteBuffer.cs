// Stands in for fo-dicom's MemoryByteBuffer: a value held in memory.
namespace Dicom.IO.Buffer
{
    public class MemoryByteBuffer : IByteBuffer
    {
        public MemoryByteBuffer(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }
}
