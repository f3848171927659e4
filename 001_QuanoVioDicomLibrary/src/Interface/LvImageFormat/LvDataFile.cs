namespace QuanoVio.Interface.LvImageFormat
{
    /// <summary>
    /// A raw data file that a header names, beside the header; DataOffset bytes come before the samples.
    /// </summary>
    public class LvDataFile
    {
        public string FileName { get; set; }
        public long DataOffset { get; set; }
    }
}
