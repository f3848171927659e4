/*
 * Holds an AI result text along with its identifier, MD5 and query string.
 */
namespace TordaVan.Common.Result
{
    public class AiResult
    {
        public string ResultId { get; set; }
        public string Md5 { get; set; }
        public string QueryString { get; set; }
        public string Result { get; set; }
    }
}
