/*
 * Holds the upload state, message and identifier for a file.
 */
namespace QuanoVio.CephNex.Common.Result
{
    public class ResultData
    {
        public bool repeat { get; set; }
        public bool complete { get; set; }
        public string msg { get; set; }
        public string fileId { get; set; }
        public string fileName { get; set; }
    }
}
