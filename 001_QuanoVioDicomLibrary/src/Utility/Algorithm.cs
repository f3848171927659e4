/*
 * Holds small integer and float 2D vectors and two operations on 16-bit single-channel images
 * passed as raw pointers, both indexing pixels row-major as y * width + x. ImageOperatorResample
 * writes a bilinearly interpolated copy of one buffer into another of a given size; MedianFilter
 * replaces the interior pixels of one buffer in place.
 */
using System;

namespace QuanoVio.DicomLibrary.Utility
{
    public class Algorithm
    {
        public struct ivec2
        {
            public int x;
            public int y;
            public ivec2(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
            /// <summary>
            /// The float and double constructors truncate toward zero through the cast, so (2.9,
            /// -0.5) becomes (2, 0).
            /// </summary>
            public ivec2(float x, float y)
            {
                this.x = (int)x;
                this.y = (int)y;
            }
            public ivec2(double x, double y)
            {
                this.x = (int)x;
                this.y = (int)y;
            }
        }
        public struct vec2
        {
            public float x;
            public float y;
            public vec2(float x, float y)
            {
                this.x = x;
                this.y = y;
            }
            public vec2(int x, int y)
            {
                this.x = (float)x;
                this.y = (float)y;
            }
        }
        public static class visImageUtility
        {
            private static int calcPos(ivec2 dimensions, int x, int y)
            {
                return y * dimensions.x + x;
            }
            //把输入图像缩放成为长宽输出为outSize的大小，放入out中
            public unsafe static void ImageOperatorResample(ushort* inData, ushort* outData, ivec2 inSize, ivec2 outSize)
            {
                if (inData == null)
                {
                    return;
                }
                ivec2 p = new ivec2(0, 0);
                vec2 d;
                d.x = 0;
                d.y = 0;
                // fZoom maps an output coordinate back to input space; resizing a 2-pixel-wide
                // input to 4, fZoom.x is 0.5, so output x 1 samples input x 0.5.
                vec2 fZoom = new vec2((inSize.x) / (float)(outSize.x), (inSize.y) / (float)(outSize.y));
                for (p.y = 0; p.y < outSize.y; p.y++)
                {
                    d.y = p.y * fZoom.y;
                    for (p.x = 0; p.x < outSize.x; p.x++)
                    {
                        d.x = p.x * fZoom.x;
                        vec2 f;
                        f.x = d.x - (float)Math.Floor(d.x);
                        f.y = d.y - (float)Math.Floor(d.y);
                        // s is the floor sample and e the ceiling sample; e is clamped to the last
                        // row and column so a ceiling past the edge stays inside inData, while s
                        // needs no clamp because d stays below inSize.
                        ivec2 s = new ivec2(d.x, d.y);
                        ivec2 e = new ivec2(Math.Ceiling(d.x), Math.Ceiling(d.y));
                        e.x = Math.Min(e.x, inSize.x - 1);
                        e.y = Math.Min(e.y, inSize.y - 1);
                        int nPos = calcPos(outSize, p.x, p.y);
                        // Each neighbour is weighted by the opposite fractional distance, so f =
                        // (0.5, 0) gives the mean of columns s.x and e.x on row s.y; the ushort
                        // cast truncates the sum.
                        outData[nPos] = (ushort)(
                        inData[calcPos(inSize, s.x, s.y)] * (1 - f.x) * (1 - f.y)
                        + inData[calcPos(inSize, e.x, s.y)] * f.x * (1 - f.y)
                        + inData[calcPos(inSize, e.x, e.y)] * f.x * f.y
                        + inData[calcPos(inSize, s.x, e.y)] * (1 - f.x) * f.y
                            );
                    }
                }
            }
            
            public unsafe static void MedianFilter(ushort* image, int dx, int dy, int kernelSize = 3)
            {
                // Windows are read from image itself and medians written to the copy in data, so
                // already filtered pixels never feed later windows; data is copied back at the
                // end.
                var size = dx * dy;
                var data = new ushort[size];
                var data2 = image;
                for (int i = 0; i < size; i++)
                {
                    data[i] = data2[i];
                }
                int n = kernelSize / 2; //卷积核中心位置
                ushort[] colorTemp = new ushort[kernelSize * kernelSize];
                // kernelSize must be odd so the 2n+1 window per side fills colorTemp exactly;
                // pixels within n of an edge are skipped and keep their values.
                for (int x = n; x < dx - n; x++)
                {
                    for (int y = n; y < dy - n; y++)
                    {
                        int nFilterLen = 0;
                        for (int col = x - n; col <= x + n; col++)
                        {
                            for (int row = y - n; row <= y + n; row++)
                            {
                                colorTemp[nFilterLen++] = data2[col + row * dx];
                            }
                        }
                        Array.Sort(colorTemp);
                        // After sorting, the median sits at the middle index, 4 for a 3x3 window.
                        data[x + y * dx] = colorTemp[(kernelSize * kernelSize) / 2];
                    }
                }
                for (int i = 0; i < size; i++)
                {
                    data2[i] = data[i];
                }
            }
        }
    }
}
