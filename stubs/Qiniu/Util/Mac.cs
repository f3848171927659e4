// Stands in for the Qiniu SDK's Mac (object storage, not served): the account's key pair.
namespace Qiniu.Util
{
    public class Mac
    {
        public Mac(string accessKey, string secretKey)
        {
            AccessKey = accessKey;
            SecretKey = secretKey;
        }

        public string AccessKey { get; }
        public string SecretKey { get; }
    }
}
