namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// How and where an image header's data is stored (local raw files, DICOM, the database...).
    /// </summary>
    public enum LvDataStorageType
    {
        Local,
        Raw,
        Dcm,
        Database_Dicom,
        Database_Raw,
        File3d,
        File3dDcm,
        Dicom3d,
        DCM_SERISE,
        DcmMode,
        FilesMode,
        LAYER,
        ZVOLUME_3D,
        ChunkCompressHuffmanRawData,
        NOT_SUPPORT
    }
}
