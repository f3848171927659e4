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
        CT,
        DataCT,
        Data3D,
        FullMouth,
        Image2DCompressed,
        // The stage dialog's names for what the loader reads: a volume (kept as a 3D image) and a
        // 2D slice.
        ImageType = Volume,
        MosaicType = Slice
    }
}
