// Stands in for fo-dicom's DicomServer: listens on the port for as long as it is not disposed, as
// the real server does (so the port is taken), but with no DICOM upper layer it closes each
// connection it accepts: no association is made and the service class T is never run.
using System;
using System.Net;
using System.Net.Sockets;

namespace Dicom.Network
{
    public sealed class DicomServer : IDisposable
    {
        private readonly TcpListener listener;

        private DicomServer(int port)
        {
            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            listener.BeginAcceptTcpClient(OnAccept, null);
        }

        public static DicomServer Create<T>(int port) where T : DicomService
        {
            return new DicomServer(port);
        }

        private void OnAccept(IAsyncResult result)
        {
            try
            {
                listener.EndAcceptTcpClient(result).Close();
                listener.BeginAcceptTcpClient(OnAccept, null);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
