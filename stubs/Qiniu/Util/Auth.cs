// Stands in for the Qiniu SDK's Auth (object storage, not served): upload tokens that carry their
// put policy, signed with the secret key.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Qiniu.Util
{
    public static class Auth
    {
        /// <summary>"accessKey:signature:policy", the policy JSON and the signature in URL-safe base64.</summary>
        public static string CreateUploadToken(Mac mac, string putPolicy)
        {
            var policy = Base64(Encoding.UTF8.GetBytes(putPolicy));
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(mac.SecretKey ?? "")))
            {
                return mac.AccessKey + ":" + Base64(hmac.ComputeHash(Encoding.UTF8.GetBytes(policy))) + ":" + policy;
            }
        }

        /// <summary>The put policy JSON an upload token carries.</summary>
        internal static string PolicyOf(string uploadToken)
        {
            var policy = uploadToken.Substring(uploadToken.LastIndexOf(':') + 1).Replace('-', '+').Replace('_', '/');
            return Encoding.UTF8.GetString(Convert.FromBase64String(policy));
        }

        internal static string Hash(string text)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        private static string Base64(byte[] data)
        {
            return Convert.ToBase64String(data).Replace('+', '-').Replace('/', '_');
        }
    }
}
