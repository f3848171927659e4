// Stands in for fo-dicom's PixelDataFactory: a frame as the grayscale class its bits and sign call for.
using System;

namespace Dicom.Imaging.Render
{
    public static class PixelDataFactory
    {
        public static IPixelData Create(DicomPixelData pixelData, int frame)
        {
            if (pixelData.SamplesPerPixel != 1)
                throw new NotSupportedException("Only grayscale pixel data is read as samples");
            var bytes = pixelData.GetFrame(frame);
            int w = pixelData.Width, h = pixelData.Height;
            var signed = pixelData.PixelRepresentation == 1;
            switch (pixelData.BitsAllocated)
            {
                case 8: return new GrayscalePixelDataU8(w, h, bytes);
                case 16: return signed ? (IPixelData)new GrayscalePixelDataS16(w, h, bytes) : new GrayscalePixelDataU16(w, h, bytes);
                case 32: return signed ? (IPixelData)new GrayscalePixelDataS32(w, h, bytes) : new GrayscalePixelDataU32(w, h, bytes);
                default: throw new NotSupportedException("Bits allocated not supported: " + pixelData.BitsAllocated);
            }
        }
    }
}
