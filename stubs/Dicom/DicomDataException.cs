// Stands in for fo-dicom's DicomDataException: a tag, value or file that can't be read as asked.
using System;

namespace Dicom
{
    public class DicomDataException : Exception
    {
        public DicomDataException(string message) : base(message)
        {
        }
    }
}
