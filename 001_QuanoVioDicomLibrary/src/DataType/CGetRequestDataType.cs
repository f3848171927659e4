namespace QuanoVio.DicomLibrary.DataType
{
    /// <summary>
    /// The study a C-GET retrieves.
    /// </summary>
    public class CGetRequestDataType
    {
        public string StudyUID { get; set; }
    }
}
