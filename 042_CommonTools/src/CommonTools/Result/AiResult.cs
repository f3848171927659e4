/*
 * Holds a result identifier, an Md5 value, a query string and a result.
 */
namespace CommonTools.Result
{
    public class AiResult
    {
        public string ResultId { get; set; }
        public string Md5 { get; set; }
        public string QueryString { get; set; }
        public string Result { get; set; }
    }
}
