namespace QuanoVio.Interface.DataType.ScsDpc
{
    /// <summary>
    /// How an image was reconstructed; JpegType is what a plain image gets.
    /// </summary>
    public enum ReconType
    {
        JpegType = 0,
        ScsDx,
        ScsPq,
        MarImage,
        HdImage,
        NORMALTEETH_THREE
    }
}
