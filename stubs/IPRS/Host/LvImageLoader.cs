// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): loads a CT volume
// into native memory, handing on to the program's DICOM library: a device's raw data through its
// header.xml (LVData2DcmHelper), a DICOM series through DicomReader. Compiled into the program, as
// it takes the program's item paths and storage types.
using System;
using System.Runtime.InteropServices;
using QuanoVio.DicomLibrary;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.Serialize;

namespace QuanoVio.SmartVPro.IPRS
{
    public static class LvImageLoader
    {
        /// <summary>
        /// Null for a storage type other than raw files or DICOM, or an empty DICOM folder.
        /// </summary>
        /// <param name="scaleTo">raw values are scaled so that the header's histogram maximum becomes this</param>
        public static LvImage ReadLvImage(ItemPathBase path, ushort scaleTo, Action<float> progress, LvDataStorageType storageType)
        {
            if (storageType == LvDataStorageType.FilesMode && path is ImageItemPath raw)
            {
                var header = LvXmlSerializer.Deserialize<LvImageHeader>(raw.HeaderFile);
                IntPtr data = LVData2DcmHelper.LoadInt16DataFromXMLHeader(raw.HeaderFile, scaleTo);
                progress?.Invoke(1f);
                return new LvImage
                {
                    RawDataPtr = data, Width = header.nx, Height = header.ny, Depth = header.nz,
                    XSpacing = header.dx, YSpacing = header.dy, ZSpacing = header.dz
                };
            }
            if (storageType == LvDataStorageType.DcmMode && path is DcmItemPath dcm && dcm.DcmFiles.Length > 0)
            {
                var reader = new DicomReader();
                reader.GetDcmItem(dcm.DcmFiles[0]);
                int depth = dcm.DcmFiles.Length;
                IntPtr data = Marshal.AllocHGlobal(new IntPtr((long)reader.DcmWidth * reader.DcmHeight * depth * sizeof(short)));
                reader.LoadDcmToPtr(dcm.Directory, data, progress);
                float spacing = reader.PixelSpacing != null && reader.PixelSpacing.Length > 1 ? reader.PixelSpacing[0] : 1f;
                return new LvImage
                {
                    RawDataPtr = data, Width = reader.DcmWidth, Height = reader.DcmHeight, Depth = depth,
                    XSpacing = spacing, YSpacing = reader.PixelSpacing != null && reader.PixelSpacing.Length > 1 ? reader.PixelSpacing[1] : 1f,
                    ZSpacing = spacing
                };
            }
            return null;
        }
    }
}
