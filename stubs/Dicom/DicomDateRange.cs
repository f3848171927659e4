// Stands in for fo-dicom's DicomDateRange: a date range as a query key ("yyyyMMdd-yyyyMMdd").
using System;

namespace Dicom
{
    public class DicomDateRange
    {
        public DicomDateRange(DateTime minimum, DateTime maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public DateTime Minimum { get; }
        public DateTime Maximum { get; }

        public override string ToString() => Minimum.ToString("yyyyMMdd") + "-" + Maximum.ToString("yyyyMMdd");
    }
}
