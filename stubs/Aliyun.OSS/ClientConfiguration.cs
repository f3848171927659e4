// Stands in for the Aliyun OSS SDK's ClientConfiguration (object storage, not served): the
// connection settings the program sets; a local folder needs none of them.
namespace Aliyun.OSS.Common
{
    public class ClientConfiguration
    {
        public int ConnectionTimeout { get; set; }
        public int MaxErrorRetry { get; set; }
    }
}
