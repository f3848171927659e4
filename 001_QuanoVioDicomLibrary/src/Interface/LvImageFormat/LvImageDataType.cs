namespace QuanoVio.Interface.LvImageFormat
{
    /// <summary>
    /// The sample type of a raw data file.
    /// </summary>
    public enum LvImageDataType
    {
        UnsignedInt16,
        Float
    }
}
