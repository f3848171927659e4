// Stands in for fo-dicom's grayscale pixel data classes: one frame's samples as a typed array
// (8-bit, 16-bit and 32-bit, unsigned or signed as PixelRepresentation says).
namespace Dicom.Imaging.Render
{
    public abstract class GrayscalePixelData<T> : IPixelData
    {
        internal GrayscalePixelData(int width, int height, byte[] frame)
        {
            Width = width;
            Height = height;
            Data = new T[width * height];
            System.Buffer.BlockCopy(frame, 0, Data, 0, System.Math.Min(frame.Length, System.Buffer.ByteLength(Data)));
        }

        public int Width { get; }
        public int Height { get; }
        public T[] Data { get; }
    }

    public class GrayscalePixelDataU8 : GrayscalePixelData<byte>
    {
        internal GrayscalePixelDataU8(int width, int height, byte[] frame) : base(width, height, frame) { }
    }

    public class GrayscalePixelDataU16 : GrayscalePixelData<ushort>
    {
        internal GrayscalePixelDataU16(int width, int height, byte[] frame) : base(width, height, frame) { }
    }

    public class GrayscalePixelDataS16 : GrayscalePixelData<short>
    {
        internal GrayscalePixelDataS16(int width, int height, byte[] frame) : base(width, height, frame) { }
    }

    public class GrayscalePixelDataU32 : GrayscalePixelData<uint>
    {
        internal GrayscalePixelDataU32(int width, int height, byte[] frame) : base(width, height, frame) { }
    }

    public class GrayscalePixelDataS32 : GrayscalePixelData<int>
    {
        internal GrayscalePixelDataS32(int width, int height, byte[] frame) : base(width, height, frame) { }
    }
}
