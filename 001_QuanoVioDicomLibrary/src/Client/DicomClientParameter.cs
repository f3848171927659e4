namespace QuanoVio.DicomLibrary.Client
{
    /// <summary>
    /// Where and as whom a client connects: the remote node's address and port, the local (calling)
    /// and remote (called) AE titles, and whether TLS is used.
    /// </summary>
    public class DicomClientParameter
    {
        public string IPAddr { get; set; }
        public int Port { get; set; }
        public string CallingAE { get; set; }
        public string CalledAE { get; set; }
        public bool IsUseTLS { get; set; }
    }
}
