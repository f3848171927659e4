// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): what the 3D view is
// handed with a CT volume. Compiled into the program, as it takes the program's ReconType.
using System;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.SmartVPro.IPRS.CGL;

namespace QuanoVio.SmartVPro.IPRS
{
    public class IPSImageIOArgs
    {
        public string PatientName { get; set; }
        public uint PatientAge { get; set; }
        public string szPatientSex { get; set; }
        public string szPatientID { get; set; }
        public float fScankVp { get; set; }
        public float fScanmA { get; set; }
        public string RecordID { get; set; }

        /// <summary>
        /// The volume: ImageSize[0] × [1] × [2] signed 16-bit values, slice after slice.
        /// </summary>
        public IntPtr ImageDataPtr { get; set; }
        public uint[] ImageSize { get; set; }
        public float[] Spacing { get; set; }
        public bool HasProjFiles { get; set; }
        public string szScanDate { get; set; }
        public string szScanTime { get; set; }
        public string szSceneFilePath { get; set; }
        public ReconType ReconType { get; set; }
        public bool AlignFound { get; set; }
        public Matrix AlignMatrix { get; set; }
    }
}
