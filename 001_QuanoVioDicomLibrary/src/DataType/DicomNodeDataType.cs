namespace QuanoVio.DicomLibrary.DataType
{
    /// <summary>
    /// A configured DICOM node (PACS or worklist server): address, port, AE titles and TLS.
    /// </summary>
    public class DicomNodeDataType
    {
        public string IPAddr { get; set; }
        public int Port { get; set; }
        public string CallingAE { get; set; }
        public string CalledAE { get; set; }
        public bool isUseTLS { get; set; }
    }
}
