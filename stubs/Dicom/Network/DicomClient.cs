// Stands in for fo-dicom's DicomClient (the 4.x Send/SendAsync form). A PACS is a server that
// can't be had here and this stand-in has no DICOM upper layer: Send opens the TCP connection, so
// a host where nothing listens gives the SocketException of a refused connection; when something
// does listen, no association can be negotiated and Send throws DicomAssociationRejectedException.
// Either way no request gets a response.
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Dicom.Network
{
    public class DicomClient
    {
        private readonly List<DicomRequest> requests = new List<DicomRequest>();

        public void AddRequest(DicomRequest request)
        {
            requests.Add(request);
        }

        /// <summary>The asynchronous operations window to propose (0 = the default, one at a time).</summary>
        public void NegotiateAsyncOps(int invoked = 0, int performed = 0)
        {
        }

        public void Send(string remoteHost, int remotePort, bool useTls, string callingAe, string calledAe)
        {
            using (var connection = new TcpClient())
            {
                connection.Connect(remoteHost, remotePort);
            }
            throw new DicomAssociationRejectedException(string.Format(
                "{0} -> {1} at {2}:{3}: the fo-dicom stand-in has no DICOM upper layer; {4} request(s) not sent",
                callingAe, calledAe, remoteHost, remotePort, requests.Count));
        }

        public Task SendAsync(string remoteHost, int remotePort, bool useTls, string callingAe, string calledAe)
        {
            return Task.Run(() => Send(remoteHost, remotePort, useTls, callingAe, calledAe));
        }
    }
}
