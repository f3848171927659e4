namespace QuanoVio.Interface.DataType.Database
{
    /// <summary>
    /// What an image header's data is: a 2D image or slice, a volume, or the kinds the patient
    /// screen files images under.
    /// </summary>
    public enum LvDataType
    {
        Image,
        Slice,
        Volume,
        // The folder import's and the record import's names for the same: a volume (filed as 3D
        // data) and a 2D slice (filed as a picture).
        CT = Volume,
        DataCT = Volume,
        Data3D = Slice,
        FullMouth = Slice,
        Image2DCompressed = 7,
        // The stage dialog's names for what the loader reads: a volume (kept as a 3D image) and a
        // 2D slice.
        ImageType = Volume,
        MosaicType = Slice
    }
}
