// Stands in for fo-dicom's DicomAssociationRejectedException: the remote side did not accept the association.
using System;

namespace Dicom.Network
{
    public class DicomAssociationRejectedException : Exception
    {
        public DicomAssociationRejectedException(string message) : base(message)
        {
        }
    }
}
