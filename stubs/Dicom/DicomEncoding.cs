// Stands in for fo-dicom's DicomEncoding: the .NET encoding for a Specific Character Set value
// (GB18030 and GBK need Mono's I18N.CJK, part of mono-complete).
using System;
using System.Text;

namespace Dicom
{
    public static class DicomEncoding
    {
        public static Encoding GetEncoding(string charset)
        {
            switch ((charset ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "":
                case "ISO_IR 6":
                    return Encoding.ASCII;
                case "ISO_IR 100":
                    return Encoding.GetEncoding(28591);
                case "ISO_IR 192":
                    return Encoding.UTF8;
                case "GB18030":
                    return Encoding.GetEncoding("GB18030");
                case "GBK":
                    return Encoding.GetEncoding(936);
                default:
                    throw new ArgumentException("Unknown specific character set: " + charset);
            }
        }
    }
}
