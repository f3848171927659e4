// Stands in for fo-dicom's DicomVR: the value representations that the program's tags use.
using System.Collections.Generic;

namespace Dicom
{
    public sealed class DicomVR
    {
        private static readonly Dictionary<string, DicomVR> ByCode = new Dictionary<string, DicomVR>();

        public static readonly DicomVR AE = new DicomVR("AE", true, false, ' ');
        public static readonly DicomVR AS = new DicomVR("AS", true, false, ' ');
        public static readonly DicomVR CS = new DicomVR("CS", true, false, ' ');
        public static readonly DicomVR DA = new DicomVR("DA", true, false, ' ');
        public static readonly DicomVR DS = new DicomVR("DS", true, false, ' ');
        public static readonly DicomVR DT = new DicomVR("DT", true, false, ' ');
        public static readonly DicomVR IS = new DicomVR("IS", true, false, ' ');
        public static readonly DicomVR LO = new DicomVR("LO", true, false, ' ');
        public static readonly DicomVR LT = new DicomVR("LT", true, false, ' ');
        public static readonly DicomVR PN = new DicomVR("PN", true, false, ' ');
        public static readonly DicomVR SH = new DicomVR("SH", true, false, ' ');
        public static readonly DicomVR ST = new DicomVR("ST", true, false, ' ');
        public static readonly DicomVR TM = new DicomVR("TM", true, false, ' ');
        public static readonly DicomVR UI = new DicomVR("UI", true, false, '\0');
        public static readonly DicomVR UT = new DicomVR("UT", true, true, ' ');
        public static readonly DicomVR US = new DicomVR("US", false, false, '\0', 2);
        public static readonly DicomVR SS = new DicomVR("SS", false, false, '\0', 2);
        public static readonly DicomVR UL = new DicomVR("UL", false, false, '\0', 4);
        public static readonly DicomVR SL = new DicomVR("SL", false, false, '\0', 4);
        public static readonly DicomVR FL = new DicomVR("FL", false, false, '\0', 4);
        public static readonly DicomVR FD = new DicomVR("FD", false, false, '\0', 8);
        public static readonly DicomVR AT = new DicomVR("AT", false, false, '\0', 4);
        public static readonly DicomVR OB = new DicomVR("OB", false, true, '\0');
        public static readonly DicomVR OW = new DicomVR("OW", false, true, '\0');
        public static readonly DicomVR OF = new DicomVR("OF", false, true, '\0');
        public static readonly DicomVR SQ = new DicomVR("SQ", false, true, '\0');
        public static readonly DicomVR UN = new DicomVR("UN", false, true, '\0');

        private DicomVR(string code, bool isString, bool hasLongLength, char paddingValue, int numberSize = 0)
        {
            Code = code;
            IsString = isString;
            HasLongLength = hasLongLength;
            PaddingValue = paddingValue;
            NumberSize = numberSize;
            ByCode[code] = this;
        }

        public string Code { get; }

        /// <summary>Text values, several of them joined by a backslash.</summary>
        internal bool IsString { get; }

        /// <summary>Explicit VR uses two reserved bytes and a 4-byte length.</summary>
        internal bool HasLongLength { get; }

        internal char PaddingValue { get; }

        /// <summary>Size of one binary number (US, SS, UL, SL, FL, FD, AT); 0 for the others.</summary>
        internal int NumberSize { get; }

        /// <summary>Text that the specific character set decodes (the others are plain ASCII).</summary>
        internal bool IsEncodedText => this == PN || this == LO || this == SH || this == LT || this == ST || this == UT;

        internal static DicomVR Parse(string code)
        {
            DicomVR vr;
            return ByCode.TryGetValue(code, out vr) ? vr : UN;
        }

        public override string ToString() => Code;
    }
}
