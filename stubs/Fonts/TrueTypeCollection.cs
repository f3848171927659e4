// Shared by the stand-ins that write PDFs with PDFsharp (the Aspose.Slides stand-in and the DevExpress
// rich edit PDF export), compiled into each: a system font file as PDFsharp can read it.
using System;
using System.Linq;

namespace Fonts
{
    internal static class TrueTypeCollection
    {
        /// <summary>A TrueType collection's (.ttc) first font as a font file of its own, as PDFsharp
        /// reads single fonts only; a single font as it is. Table offsets in a collection count from
        /// the start of the collection, so the tables are copied behind the font's own directory.</summary>
        public static byte[] FirstFont(byte[] data)
        {
            if (data.Length < 16 || data[0] != 't' || data[1] != 't' || data[2] != 'c' || data[3] != 'f')
            {
                return data;
            }
            int Int(int at) => data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
            int dir = Int(12), tables = data[dir + 4] << 8 | data[dir + 5], head = 12 + 16 * tables;
            var font = new byte[head + Enumerable.Range(0, tables).Sum(i => (Int(dir + 24 + 16 * i) + 3) & ~3)];
            Array.Copy(data, dir, font, 0, head);
            for (int i = 0, at = head; i < tables; i++)
            {
                int record = 12 + 16 * i, length = Int(dir + record + 12);
                Array.Copy(data, Int(dir + record + 8), font, at, length);
                for (int b = 0; b < 4; b++)
                {
                    font[record + 8 + b] = (byte)(at >> (24 - 8 * b));
                }
                at += (length + 3) & ~3;
            }
            return font;
        }
    }
}
